namespace Opc.Ua.Gds
{
    #region KeyCredentialManagementFolderState Class
    #if (!OPCUA_EXCLUDE_KeyCredentialManagementFolderState)
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class KeyCredentialManagementFolderState : Opc.Ua.FolderState
    {
        public KeyCredentialManagementFolderState(Opc.Ua.NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Creates a new ServiceName_Placeholder.
        /// </summary>
        /// <summary xml:lang="el">
        /// Δημιουργήστε ένα νέο ServiceName_Placeholder 
        /// </summary>
        public Opc.Ua.Gds.KeyCredentialServiceState AddServiceName_Placeholder(
            Opc.Ua.ISystemContext context,
            Opc.Ua.QualifiedName browseName)
        {
            var child = global::Opc.Ua.Gds.OpcUaGdsExtensions.CreateKeyCredentialManagementFolderType_ServiceName_Placeholder(context, this, browseName, false);
            ReplaceChild(context, child);
            return child;
        }

        #region Overridden Methods

        /// <summary>
        /// Deep compare for equality.
        /// </summary>
        public override bool DeepEquals(Opc.Ua.NodeState node)
        {
            KeyCredentialManagementFolderState value = node as KeyCredentialManagementFolderState;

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
            KeyCredentialManagementFolderState clone = target as KeyCredentialManagementFolderState;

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
            return new KeyCredentialManagementFolderState(null);
        }

        /// <inheritdoc/>
        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(Opc.Ua.NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(55u, "http://opcfoundation.org/UA/GDS/", namespaceUris);
        }

        #endregion

        #region Protected Explicitly-declared initialize methods
        /// <inheritdoc/>
        protected override void Initialize(Opc.Ua.ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, global::Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfKeyCredentialManagementFolderType(context, null));
            InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override void Initialize(Opc.Ua.ISystemContext context, Opc.Ua.NodeState source)
        {
            InitializeOptionalChildren(context);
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
