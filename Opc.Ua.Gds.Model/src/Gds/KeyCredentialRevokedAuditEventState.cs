using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    #region KeyCredentialRevokedAuditEventState Class
    #if (!OPCUA_EXCLUDE_KeyCredentialRevokedAuditEventState)
    /// <summary>
    /// Stores an instance of the KeyCredentialRevokedAuditEventType ObjectType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class KeyCredentialRevokedAuditEventState : KeyCredentialAuditEventState
    {
        /// <summary>
        /// Initializes the node.
        /// </summary>
        /// <param name="parent">The parent node.</param>
        public KeyCredentialRevokedAuditEventState(NodeState parent) : base(parent)
        {
        }

        #region Public Properties
        #endregion

        #region DeepEquals and DeepGetHashCode Methods

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="node">The object to compare to this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not KeyCredentialRevokedAuditEventState instance) return false;
            return base.DeepEquals(node);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Copy, Clone and Reset Functions
        /// <summary>
        /// Populates a copy of the node.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not KeyCredentialRevokedAuditEventState instance)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new KeyCredentialRevokedAuditEventState(default);
        }
        #endregion

        #region Initialization String
        /// <summary>
        /// Initialize the node's type definition.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(1075u, "http://opcfoundation.org/UA/GDS/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfKeyCredentialRevokedAuditEventType(context, default, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes an instance based on the source (used when overriding optional children).
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="source">The source.</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
    }
    #endif
    #endregion
}
