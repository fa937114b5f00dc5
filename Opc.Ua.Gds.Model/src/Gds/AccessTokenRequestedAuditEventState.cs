using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Stores an instance of the AccessTokenRequestedAuditEventType ObjectType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AccessTokenRequestedAuditEventState : AuditUpdateMethodEventState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public AccessTokenRequestedAuditEventState(NodeState parent)
        :
            base(parent)
        {
        }
        #endregion

        #region Public Members

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            AccessTokenRequestedAuditEventState other = node as AccessTokenRequestedAuditEventState;

            if (other == null)
            {
                return false;
            }

            if (!base.DeepEquals(other))
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Assigns the values for all children of the instance to the target instance.
        /// </summary>
        /// <param name="target">The target.</param>
        protected override void CopyTo(NodeState target)
        {
            if (target is not AccessTokenRequestedAuditEventState instance)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        /// <returns>The copy.</returns>
        protected override NodeState CreateCopy()
        {
            return new AccessTokenRequestedAuditEventState(null);
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return NodeId.Create(111u, "http://opcfoundation.org/UA/GDS/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfAccessTokenRequestedAuditEventType(context, null, default(QualifiedName)));

            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the instance with a set of predefined values.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="source">The source.</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes any instance children which are defined as optional.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
    }
}
