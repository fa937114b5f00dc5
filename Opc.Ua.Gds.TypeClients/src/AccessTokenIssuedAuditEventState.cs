using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Gds 
{
    /// <summary>
    /// Stores an instance of the Opc.Ua.Gds.AccessTokenIssuedAuditEventState ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    public class AccessTokenIssuedAuditEventState : AuditUpdateMethodEventState 
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its default attribute values.
        /// </summary>
        public AccessTokenIssuedAuditEventState(NodeState parent) : base(parent)
        {
        }
        #endregion
        
        #region IEquatable<NodeState> Methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not AccessTokenIssuedAuditEventState value || !base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a hash code of the Opc.Ua.Gds.AccessTokenIssuedAuditEventState.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        
        /// <summary>
        /// Copies the content of current node to target node.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not AccessTokenIssuedAuditEventState instance)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new instance of the node.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new AccessTokenIssuedAuditEventState(null);
        }

        /// <summary>
        /// Returns a node id that identifies the built-in type.
        /// </summary>
        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(
            Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(975u, Opc.Ua.Gds.Namespaces.OpcUaGds, namespaceUris);
        }
        #endregion
        
        #region Initialization, Finalization
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfAccessTokenIssuedAuditEventType(context, null, default));
            InitializeOptionalChildren(context);
        }
    
        /// <summary>
        /// Initializes the instance from the typed counterpart.
        /// </summary>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            // NOTE: this pre-fetches children attributes in case they are optional
            InitializeOptionalChildren(context);

            base.Initialize(context, source);
        }
    
        /// <summary>
        /// Initializes any optional children defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
    }
}
