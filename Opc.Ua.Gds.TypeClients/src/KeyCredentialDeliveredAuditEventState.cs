#pragma warning disable 1591

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using Opc.Ua;

namespace Opc.Ua.Gds
{
    #region KeyCredentialDeliveredAuditEventState Class
    #if (!OPCUA_EXCLUDE_KeyCredentialDeliveredAuditEventState)
    /// <summary>
    /// Stores an instance of the KeyCredentialDeliveredAuditEventType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    public class KeyCredentialDeliveredAuditEventState : KeyCredentialAuditEventState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public KeyCredentialDeliveredAuditEventState(NodeState parent) : base(parent)
        {
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            if (!(node is KeyCredentialDeliveredAuditEventState typedNode && base.DeepEquals(node)))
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

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is not KeyCredentialDeliveredAuditEventState instance)
            {
                return;
            }

            base.CopyTo(target);
        }
        #endregion

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new KeyCredentialDeliveredAuditEventState(null);
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(1057u, "http://opcfoundation.org/UA/GDS/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance with the CreateInstanceOfKeyCredentialDeliveredAuditEventType values.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfKeyCredentialDeliveredAuditEventType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }
        /// <summary>
        /// Initializes any instance children with its default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
    }
    #endif
    #endregion
}
#pragma warning restore 1591
