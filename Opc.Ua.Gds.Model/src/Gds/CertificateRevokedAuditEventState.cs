namespace Opc.Ua.Gds
{
    #region CertificateRevokedAuditEventState Class
    #if (!OPCUA_EXCLUDE_CertificateRevokedAuditEventState)
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class CertificateRevokedAuditEventState : Opc.Ua.AuditUpdateMethodEventState
    {
        public CertificateRevokedAuditEventState(Opc.Ua.NodeState parent) : base(parent)
        {
        }

        #region Overridden Methods

        /// <summary>
        /// Deep compare for equality.
        /// </summary>
        public override bool DeepEquals(Opc.Ua.NodeState node)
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

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            return hash;
        }

        /// <inheritdoc/>
        protected override void CopyTo(Opc.Ua.NodeState target)
        {
            CertificateRevokedAuditEventState clone = target as CertificateRevokedAuditEventState;

            if (clone == null)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        protected override Opc.Ua.NodeState CreateCopy()
        {
            return new CertificateRevokedAuditEventState(null);
        }

        /// <inheritdoc/>
        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(27u, "http://opcfoundation.org/UA/GDS/", namespaceUris);
        }

        #endregion

        #region Protected Explicitly-declared initialize methods
        /// <inheritdoc/>
        protected override void Initialize(Opc.Ua.ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, global::Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfCertificateRevokedAuditEventType(context, null));
            this.InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override void Initialize(Opc.Ua.ISystemContext context, NodeState source)
        {
            this.InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(Opc.Ua.ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
    }
    #endif
    #endregion
}
