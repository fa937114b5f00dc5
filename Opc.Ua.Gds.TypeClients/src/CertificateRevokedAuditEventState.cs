namespace Opc.Ua.Gds
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Opc.Ua;

    /// <summary>
    /// Stores an instance of the CertificateRevokedAuditEventType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    public class CertificateRevokedAuditEventState : AuditUpdateMethodEventState
    {
        #region Constructors

        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public CertificateRevokedAuditEventState(NodeState parent) : base(parent)
        {
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Does a deep comparison of properties between two <see cref="NodeState"/> instances.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            CertificateRevokedAuditEventState value = node as CertificateRevokedAuditEventState;

            if (value == null)
            {
                return false;
            }

            if (!base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Calculates the hash code of all properties.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }

        #region Copy Methods
        /// <summary>
        /// Assigns the values from another object to the fields defined by the type.
        /// </summary>
        /// <param name="target">The target.</param>
        protected override void CopyTo(NodeState target)
        {
            CertificateRevokedAuditEventState clone = target as CertificateRevokedAuditEventState;

            if (clone == null)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new instance of the same type.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new CertificateRevokedAuditEventState(null);
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Returns the NodeId of the default type definition of the instance.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(27u, Namespaces.OpcUaGds, namespaceUris);
        }

        /// <summary>
        /// Initializes the instance with the defaults of the CertificateRevokedAuditEventType ObjectType.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfCertificateRevokedAuditEventType(context));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the instance with the defaults for the node type.
        /// </summary>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
        #endregion
    }
}
