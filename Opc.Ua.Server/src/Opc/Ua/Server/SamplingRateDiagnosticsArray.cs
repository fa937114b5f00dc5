/*
 * Builds server-side variable nodes whose value is a list of SamplingRateDiagnosticsDataType
 * records, each tied at construction to the SamplingRateDiagnosticsArrayType type source
 * registered for the server. The constructor fetches that type source, the Construct factories
 * then pass its NodeId into Initialize as the type definition, and Clone copies an existing node
 * onto a new parent while holding the source node's DataLock.
 */
using Opc.Ua;
using System.Collections.Generic;

namespace Opc.Ua.Server
{
    public class SamplingRateDiagnosticsArray : DataVariable<System.Collections.Generic.IList<SamplingRateDiagnosticsDataType>>
    {
        /// <summary>
        /// The constructor fills this before either Construct overload runs, so Initialize always
        /// receives a type definition NodeId; FindSource creates the type source when none is
        /// registered.
        /// </summary>
        private SamplingRateDiagnosticsArrayType m_typeDefinition;

        protected SamplingRateDiagnosticsArray(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            m_typeDefinition = SamplingRateDiagnosticsArrayType.FindSource(server);
        }

        public static SamplingRateDiagnosticsArray Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            SamplingRateDiagnosticsArray node = new SamplingRateDiagnosticsArray(server, parent);
            node.Initialize(referenceTypeId, nodeId, browseName, numericId, node.m_typeDefinition.NodeId);

            return node;
        }

        public static SamplingRateDiagnosticsArray Construct(IServerInternal server)
        {
            SamplingRateDiagnosticsArray node = new SamplingRateDiagnosticsArray(server, null);
            // With no parent, reference type, node id or browse name, only the type definition is
            // set and the numeric id is 0.
            node.Initialize(null, null, null, 0u, node.m_typeDefinition.NodeId);

            return node;
        }

        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                SamplingRateDiagnosticsArray clone = new SamplingRateDiagnosticsArray(this.Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }

        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // A source of any other type is ignored, and this node stays as it was.
                SamplingRateDiagnosticsArray child = source as SamplingRateDiagnosticsArray;
                if (child != null)
                {
                    base.Initialize(source);
                }
            }
        }

        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
    }
}
