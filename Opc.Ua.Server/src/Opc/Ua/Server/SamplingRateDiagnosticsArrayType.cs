/*
 * Supplies the variable type node with id 2164 in the standard OPC UA namespace, which list-valued
 * sampling-rate diagnostics variables use as their type definition. FindSource is the lookup path:
 * under the TypeSources lock it returns the registered instance or builds one, and the constructor
 * registers a new instance when no entry of this type exists yet. Clone and Initialize copy an
 * existing type source under its DataLock.
 */
using Opc.Ua;
using System.Collections.Generic;

namespace Opc.Ua.Server
{
    public class SamplingRateDiagnosticsArrayType : VariableTypeSource<System.Collections.Generic.IList<SamplingRateDiagnosticsDataType>>
    {
        public SamplingRateDiagnosticsArrayType(IServerInternal server) : base(server)
        {
            Initialize(new NodeId(2164u, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("SamplingRateDiagnosticsArrayType", GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(63u, GetNamespaceIndex("http://opcfoundation.org/UA/")));
            // Registration happens in the constructor, but a construction such as Clone leaves an
            // entry already stored for this NodeId in place.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is SamplingRateDiagnosticsArrayType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }

        public static SamplingRateDiagnosticsArrayType FindSource(IServerInternal server)
        {
            SamplingRateDiagnosticsArrayType type_source = null;
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the namespace URI to the server's namespace table when it
                // is not already there, then returns its index.
                NodeId node_id = new NodeId(2164u, server.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
                type_source = server.TypeSources.FindTypeSource(node_id) as SamplingRateDiagnosticsArrayType;
                if (type_source != null)
                {
                    return type_source;
                }
                // Construction stays inside the lock, so two concurrent FindSource calls cannot
                // both create and register an instance.
                type_source = new SamplingRateDiagnosticsArrayType(server);
            }
            return type_source;
        }

        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The parent argument is unused, because a type source is built from the server
                // alone.
                SamplingRateDiagnosticsArrayType clone = new SamplingRateDiagnosticsArrayType(this.Server);
                clone.Initialize(this);
                return clone;
            }
        }

        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                base.Initialize(source);
            }
        }

        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
    }
}
