namespace Opc.Ua.Gds
{
#region CertificateDirectoryState Class
#if (!OPCUA_EXCLUDE_CertificateDirectoryState)
    /// <summary>
    /// Stores an instance of the CertificateDirectoryType ObjectType.
    /// </summary>
    /// <exclude />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class CertificateDirectoryState : DirectoryState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public CertificateDirectoryState(NodeState parent) : base(parent)
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// A folder to persist groupd certificates.
        /// </summary>
        public CertificateGroupFolderState CertificateGroups
        {
            get
            {
                return this.m_certificateGroups;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_certificateGroups, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_certificateGroups = value;
            }
        }

        /// <summary>
        /// Starts the request for a signed certificate.
        /// </summary>
        public StartSigningRequestMethodState StartSigningRequest
        {
            get
            {
                return this.m_startSigningRequestMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_startSigningRequestMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_startSigningRequestMethod = value;
            }
        }

        /// <summary>
        /// Starts the request for a private/public key pair and signed certificate.
        /// </summary>
        public StartNewKeyPairRequestMethodState StartNewKeyPairRequest
        {
            get
            {
                return this.m_startNewKeyPairRequestMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_startNewKeyPairRequestMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_startNewKeyPairRequestMethod = value;
            }
        }

        /// <summary>
        /// Finishes a certificate request.
        /// </summary>
        public FinishRequestMethodState FinishRequest
        {
            get
            {
                return this.m_finishRequestMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_finishRequestMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_finishRequestMethod = value;
            }
        }

        /// <summary>
        /// Marks a certificate as revoked.
        /// </summary>
        public RevokeCertificateMethodState RevokeCertificate
        {
            get
            {
                return this.m_revokeCertificateMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_revokeCertificateMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_revokeCertificateMethod = value;
            }
        }

        /// <summary>
        /// Returns the certificate groups of a system.
        /// </summary>
        public GetCertificateGroupsMethodState GetCertificateGroups
        {
            get
            {
                return this.m_getCertificateGroupsMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_getCertificateGroupsMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_getCertificateGroupsMethod = value;
            }
        }

        /// <summary>
        /// Returns the certificates of a system.
        /// </summary>
        public GetCertificatesMethodState GetCertificates
        {
            get
            {
                return this.m_getCertificatesMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_getCertificatesMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_getCertificatesMethod = value;
            }
        }

        /// <summary>
        /// Returns the trustlist of a group.
        /// </summary>
        public GetTrustListMethodState GetTrustList
        {
            get
            {
                return this.m_getTrustListMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_getTrustListMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_getTrustListMethod = value;
            }
        }

        /// <summary>
        /// Returns the status of a certificate.
        /// </summary>
        public GetCertificateStatusMethodState GetCertificateStatus
        {
            get
            {
                return this.m_getCertificateStatusMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_getCertificateStatusMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_getCertificateStatusMethod = value;
            }
        }

        /// <summary>
        /// Checks the revocation status for certificates of the system using the Certificate Revocation List (CRL).
        /// </summary>
        public CheckRevocationStatusMethodState CheckRevocationStatus
        {
            get
            {
                return this.m_checkRevocationStatusMethod;
            }

            set
            {
                if (!object.ReferenceEquals(this.m_checkRevocationStatusMethod, value))
                {
                    this.ChangeMasks |= NodeStateChangeMasks.Children;
                }

                this.m_checkRevocationStatusMethod = value;
            }
        }
        #endregion

        #region Method Helpers
        /// <summary>
        /// Adds the RevokeCertificate method to the instance using default values.
        /// </summary>
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (this.RevokeCertificate == null)
            {
                var method = OpcUaGdsExtensions.CreateCertificateDirectoryType_RevokeCertificate(
                    context, this, createChildren: true);
                this.RevokeCertificate = method;
                NodeState state = method;
                NodeId original = state.NodeId;
                if (!nodeId.IsNull)
                {
                    state.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    if (state.NodeId.Equals(Opc.Ua.NodeId.Create(
                        15003,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                    {
                        original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                this.RevokeCertificate.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// Adds the RevokeCertificate method to the instance.
        /// </summary>
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            System.Action<RevokeCertificateMethodState> configure,
            NodeId nodeId = default)
        {
            AddRevokeCertificate(context, nodeId);
            configure.Invoke(this.RevokeCertificate);
            return this;
        }

        /// <summary>
        /// Adds the RevokeCertificate method to the instance if condition is true.
        /// </summary>
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            bool condition,
            System.Action<RevokeCertificateMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddRevokeCertificate(context, nodeId);
            configure.Invoke(this.RevokeCertificate);
            return this;
        }

        /// <summary>
        /// Adds the RevokeCertificate method to the instance with custom configuration.
        /// </summary>
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            System.Func<RevokeCertificateMethodState, RevokeCertificateMethodState> configure,
            NodeId nodeId = default)
        {
            AddRevokeCertificate(context, nodeId);
            this.RevokeCertificate = configure.Invoke(this.RevokeCertificate);
            return this;
        }

        /// <summary>
        /// Adds the RevokeCertificate method to the instance with custom configuration if condition is true.
        /// </summary>
        public CertificateDirectoryState AddRevokeCertificate(
            ISystemContext context,
            bool condition,
            System.Func<RevokeCertificateMethodState, RevokeCertificateMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddRevokeCertificate(context, nodeId);
            this.RevokeCertificate = configure.Invoke(this.RevokeCertificate);
            return this;
        }

        /// <summary>
        /// Adds the GetCertificates method to the instance using default values.
        /// </summary>
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (this.GetCertificates == null)
            {
                var method = OpcUaGdsExtensions.CreateCertificateDirectoryType_GetCertificates(
                    context, this, createChildren: true);
                this.GetCertificates = method;
                NodeState state = method;
                NodeId original = state.NodeId;
                if (!nodeId.IsNull)
                {
                    state.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    if (state.NodeId.Equals(Opc.Ua.NodeId.Create(
                        89,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                    {
                        original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                this.GetCertificates.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// Adds the GetCertificates method to the instance.
        /// </summary>
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            System.Action<GetCertificatesMethodState> configure,
            NodeId nodeId = default)
        {
            AddGetCertificates(context, nodeId);
            configure.Invoke(this.GetCertificates);
            return this;
        }

        /// <summary>
        /// Adds the GetCertificates method to the instance if condition is true.
        /// </summary>
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            bool condition,
            System.Action<GetCertificatesMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddGetCertificates(context, nodeId);
            configure.Invoke(this.GetCertificates);
            return this;
        }

        /// <summary>
        /// Adds the GetCertificates method to the instance with custom configuration.
        /// </summary>
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            System.Func<GetCertificatesMethodState, GetCertificatesMethodState> configure,
            NodeId nodeId = default)
        {
            AddGetCertificates(context, nodeId);
            this.GetCertificates = configure.Invoke(this.GetCertificates);
            return this;
        }

        /// <summary>
        /// Adds the GetCertificates method to the instance with custom configuration if condition is true.
        /// </summary>
        public CertificateDirectoryState AddGetCertificates(
            ISystemContext context,
            bool condition,
            System.Func<GetCertificatesMethodState, GetCertificatesMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddGetCertificates(context, nodeId);
            this.GetCertificates = configure.Invoke(this.GetCertificates);
            return this;
        }

        /// <summary>
        /// Adds the CheckRevocationStatus method to the instance using default values.
        /// </summary>
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (this.CheckRevocationStatus == null)
            {
                var method = OpcUaGdsExtensions.CreateCertificateDirectoryType_CheckRevocationStatus(
                    context, this, createChildren: true);
                this.CheckRevocationStatus = method;
                NodeState state = method;
                NodeId original = state.NodeId;
                if (!nodeId.IsNull)
                {
                    state.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    if (state.NodeId.Equals(Opc.Ua.NodeId.Create(
                        126,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris)))
                    {
                        original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                this.CheckRevocationStatus.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// Adds the CheckRevocationStatus method to the instance.
        /// </summary>
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            System.Action<CheckRevocationStatusMethodState> configure,
            NodeId nodeId = default)
        {
            AddCheckRevocationStatus(context, nodeId);
            configure.Invoke(this.CheckRevocationStatus);
            return this;
        }

        /// <summary>
        /// Adds the CheckRevocationStatus method to the instance if condition is true.
        /// </summary>
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            bool condition,
            System.Action<CheckRevocationStatusMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddCheckRevocationStatus(context, nodeId);
            configure.Invoke(this.CheckRevocationStatus);
            return this;
        }

        /// <summary>
        /// Adds the CheckRevocationStatus method to the instance with custom configuration.
        /// </summary>
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            System.Func<CheckRevocationStatusMethodState, CheckRevocationStatusMethodState> configure,
            NodeId nodeId = default)
        {
            AddCheckRevocationStatus(context, nodeId);
            this.CheckRevocationStatus = configure.Invoke(this.CheckRevocationStatus);
            return this;
        }

        /// <summary>
        /// Adds the CheckRevocationStatus method to the instance with custom configuration if condition is true.
        /// </summary>
        public CertificateDirectoryState AddCheckRevocationStatus(
            ISystemContext context,
            bool condition,
            System.Func<CheckRevocationStatusMethodState, CheckRevocationStatusMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddCheckRevocationStatus(context, nodeId);
            this.CheckRevocationStatus = configure.Invoke(this.CheckRevocationStatus);
            return this;
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Determines whether the specified node is equal to the current node.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            if (!(node is CertificateDirectoryState target) || !base.DeepEquals(target))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.CertificateGroups, target.CertificateGroups))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.StartSigningRequest, target.StartSigningRequest))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.StartNewKeyPairRequest, target.StartNewKeyPairRequest))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.FinishRequest, target.FinishRequest))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.RevokeCertificate, target.RevokeCertificate))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.GetCertificateGroups, target.GetCertificateGroups))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.GetCertificates, target.GetCertificates))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.GetTrustList, target.GetTrustList))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.GetCertificateStatus, target.GetCertificateStatus))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(this.CheckRevocationStatus, target.CheckRevocationStatus))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hashcode for the instance.
        /// </summary>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.CertificateGroups);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.StartSigningRequest);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.StartNewKeyPairRequest);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.FinishRequest);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.RevokeCertificate);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.GetCertificateGroups);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.GetCertificates);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.GetTrustList);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.GetCertificateStatus);
            hash = (hash * 16777619) ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(this.CheckRevocationStatus);
            return hash;
        }

        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="children">The children.</param>
        public override void GetChildren(
            ISystemContext context,
            System.Collections.Generic.IList<BaseInstanceState> children)
        {
            if (this.m_certificateGroups != null)
            {
                children.Add(this.m_certificateGroups);
            }

            if (this.m_startSigningRequestMethod != null)
            {
                children.Add(this.m_startSigningRequestMethod);
            }

            if (this.m_startNewKeyPairRequestMethod != null)
            {
                children.Add(this.m_startNewKeyPairRequestMethod);
            }

            if (this.m_finishRequestMethod != null)
            {
                children.Add(this.m_finishRequestMethod);
            }

            if (this.m_revokeCertificateMethod != null)
            {
                children.Add(this.m_revokeCertificateMethod);
            }

            if (this.m_getCertificateGroupsMethod != null)
            {
                children.Add(this.m_getCertificateGroupsMethod);
            }

            if (this.m_getCertificatesMethod != null)
            {
                children.Add(this.m_getCertificatesMethod);
            }

            if (this.m_getTrustListMethod != null)
            {
                children.Add(this.m_getTrustListMethod);
            }

            if (this.m_getCertificateStatusMethod != null)
            {
                children.Add(this.m_getCertificateStatusMethod);
            }

            if (this.m_checkRevocationStatusMethod != null)
            {
                children.Add(this.m_checkRevocationStatusMethod);
            }

            base.GetChildren(context, children);
        }
        #endregion

        #region Protected Members
        /// <summary>
        /// Creates or replaces the CertificateGroups child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public CertificateGroupFolderState CreateOrReplaceCertificateGroups(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is CertificateGroupFolderState cast)
            {
                this.CertificateGroups = cast;
            }
            else if (this.CertificateGroups == null)
            {
                CertificateGroupFolderState srcInstance = new CertificateGroupFolderState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "CertificateGroups";
                state.DisplayName = new LocalizedText("CertificateGroups");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("CertificateGroups", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.CertificateGroups = srcInstance;
            }
            else if (replacement != null)
            {
                this.CertificateGroups.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var certificateGroupsDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    511,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.CertificateGroups;
                if (state.NodeId.IsNull || state.NodeId.Equals(certificateGroupsDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.CertificateGroups;
        }

        /// <summary>
        /// Creates or replaces the StartSigningRequest child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public StartSigningRequestMethodState CreateOrReplaceStartSigningRequest(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is StartSigningRequestMethodState cast)
            {
                this.StartSigningRequest = cast;
            }
            else if (this.StartSigningRequest == null)
            {
                StartSigningRequestMethodState srcInstance = new StartSigningRequestMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "StartSigningRequest";
                state.DisplayName = new LocalizedText("StartSigningRequest");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("StartSigningRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.StartSigningRequest = srcInstance;
            }
            else if (replacement != null)
            {
                this.StartSigningRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var startSigningRequestDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    79,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.StartSigningRequest;
                if (state.NodeId.IsNull || state.NodeId.Equals(startSigningRequestDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.StartSigningRequest;
        }

        /// <summary>
        /// Creates or replaces the StartNewKeyPairRequest child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public StartNewKeyPairRequestMethodState CreateOrReplaceStartNewKeyPairRequest(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is StartNewKeyPairRequestMethodState cast)
            {
                this.StartNewKeyPairRequest = cast;
            }
            else if (this.StartNewKeyPairRequest == null)
            {
                StartNewKeyPairRequestMethodState srcInstance = new StartNewKeyPairRequestMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "StartNewKeyPairRequest";
                state.DisplayName = new LocalizedText("StartNewKeyPairRequest");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("StartNewKeyPairRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.StartNewKeyPairRequest = srcInstance;
            }
            else if (replacement != null)
            {
                this.StartNewKeyPairRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var startNewKeyPairRequestDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    76,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.StartNewKeyPairRequest;
                if (state.NodeId.IsNull || state.NodeId.Equals(startNewKeyPairRequestDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.StartNewKeyPairRequest;
        }

        /// <summary>
        /// Creates or replaces the FinishRequest child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public FinishRequestMethodState CreateOrReplaceFinishRequest(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is FinishRequestMethodState cast)
            {
                this.FinishRequest = cast;
            }
            else if (this.FinishRequest == null)
            {
                FinishRequestMethodState srcInstance = new FinishRequestMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "FinishRequest";
                state.DisplayName = new LocalizedText("FinishRequest");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.FinishRequest = srcInstance;
            }
            else if (replacement != null)
            {
                this.FinishRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var finishRequestDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    85,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.FinishRequest;
                if (state.NodeId.IsNull || state.NodeId.Equals(finishRequestDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.FinishRequest;
        }

        /// <summary>
        /// Creates or replaces the RevokeCertificate child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public RevokeCertificateMethodState CreateOrReplaceRevokeCertificate(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is RevokeCertificateMethodState cast)
            {
                this.RevokeCertificate = cast;
            }
            else if (this.RevokeCertificate == null)
            {
                RevokeCertificateMethodState srcInstance = new RevokeCertificateMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "RevokeCertificate";
                state.DisplayName = new LocalizedText("RevokeCertificate");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("RevokeCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.RevokeCertificate = srcInstance;
            }
            else if (replacement != null)
            {
                this.RevokeCertificate.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var revokeCertificateDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    15003,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.RevokeCertificate;
                if (state.NodeId.IsNull || state.NodeId.Equals(revokeCertificateDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.RevokeCertificate;
        }

        /// <summary>
        /// Creates or replaces the GetCertificateGroups child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public GetCertificateGroupsMethodState CreateOrReplaceGetCertificateGroups(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is GetCertificateGroupsMethodState cast)
            {
                this.GetCertificateGroups = cast;
            }
            else if (this.GetCertificateGroups == null)
            {
                GetCertificateGroupsMethodState srcInstance = new GetCertificateGroupsMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "GetCertificateGroups";
                state.DisplayName = new LocalizedText("GetCertificateGroups");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("GetCertificateGroups", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.GetCertificateGroups = srcInstance;
            }
            else if (replacement != null)
            {
                this.GetCertificateGroups.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var getCertificateGroupsDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    369,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.GetCertificateGroups;
                if (state.NodeId.IsNull || state.NodeId.Equals(getCertificateGroupsDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.GetCertificateGroups;
        }

        /// <summary>
        /// Creates or replaces the GetCertificates child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public GetCertificatesMethodState CreateOrReplaceGetCertificates(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is GetCertificatesMethodState cast)
            {
                this.GetCertificates = cast;
            }
            else if (this.GetCertificates == null)
            {
                GetCertificatesMethodState srcInstance = new GetCertificatesMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "GetCertificates";
                state.DisplayName = new LocalizedText("GetCertificates");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("GetCertificates", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.GetCertificates = srcInstance;
            }
            else if (replacement != null)
            {
                this.GetCertificates.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var getCertificatesDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    89,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.GetCertificates;
                if (state.NodeId.IsNull || state.NodeId.Equals(getCertificatesDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.GetCertificates;
        }

        /// <summary>
        /// Creates or replaces the GetTrustList child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public GetTrustListMethodState CreateOrReplaceGetTrustList(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is GetTrustListMethodState cast)
            {
                this.GetTrustList = cast;
            }
            else if (this.GetTrustList == null)
            {
                GetTrustListMethodState srcInstance = new GetTrustListMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "GetTrustList";
                state.DisplayName = new LocalizedText("GetTrustList");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("GetTrustList", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.GetTrustList = srcInstance;
            }
            else if (replacement != null)
            {
                this.GetTrustList.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var getTrustListDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    197,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.GetTrustList;
                if (state.NodeId.IsNull || state.NodeId.Equals(getTrustListDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.GetTrustList;
        }

        /// <summary>
        /// Creates or replaces the GetCertificateStatus child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public GetCertificateStatusMethodState CreateOrReplaceGetCertificateStatus(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is GetCertificateStatusMethodState cast)
            {
                this.GetCertificateStatus = cast;
            }
            else if (this.GetCertificateStatus == null)
            {
                GetCertificateStatusMethodState srcInstance = new GetCertificateStatusMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "GetCertificateStatus";
                state.DisplayName = new LocalizedText("GetCertificateStatus");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("GetCertificateStatus", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.GetCertificateStatus = srcInstance;
            }
            else if (replacement != null)
            {
                this.GetCertificateStatus.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var getCertificateStatusDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    222,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.GetCertificateStatus;
                if (state.NodeId.IsNull || state.NodeId.Equals(getCertificateStatusDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.GetCertificateStatus;
        }

        /// <summary>
        /// Creates or replaces the CheckRevocationStatus child.
        /// </summary>
        /// <param name='context'>The context.</param>
        /// <param name='replacement'>The replacement.</param>
        /// <param name='assignInstanceNodeIds'>Whether to assign instance node IDs.</param>
        public CheckRevocationStatusMethodState CreateOrReplaceCheckRevocationStatus(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is CheckRevocationStatusMethodState cast)
            {
                this.CheckRevocationStatus = cast;
            }
            else if (this.CheckRevocationStatus == null)
            {
                CheckRevocationStatusMethodState srcInstance = new CheckRevocationStatusMethodState(this);
                NodeState state = srcInstance;
                state.SymbolicName = "CheckRevocationStatus";
                state.DisplayName = new LocalizedText("CheckRevocationStatus");
                if (context.NamespaceUris != null)
                {
                    state.BrowseName = new QualifiedName("CheckRevocationStatus", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                {
                    srcInstance.Create(context, replacement);
                }

                this.CheckRevocationStatus = srcInstance;
            }
            else if (replacement != null)
            {
                this.CheckRevocationStatus.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var checkRevocationStatusDefaultTypeDefinitionId = Opc.Ua.NodeId.Create(
                    126,
                    "http://opcfoundation.org/UA/GDS/",
                    context.NamespaceUris);
                var state = this.CheckRevocationStatus;
                if (state.NodeId.IsNull || state.NodeId.Equals(checkRevocationStatusDefaultTypeDefinitionId))
                {
                    var original = NodeInstanceExtensions.AssignInstanceNodeId(context, state);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, state, original, this);
                }
            }
            return this.CheckRevocationStatus;
        }

        /// <summary>
        /// Finds a child by its browse name using only explicitly typed declarations.
        /// </summary>
        protected override BaseInstanceState FindChild(
            ISystemContext context,
            QualifiedName browseName,
            bool createOrReplace,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            BaseInstanceState instance = null;

            switch (browseName.Name)
            {
                case "CertificateGroups":
                    instance = createOrReplace
                        ? this.CreateOrReplaceCertificateGroups(context, replacement, assignInstanceNodeIds)
                        : this.CertificateGroups;
                    break;
                case "StartSigningRequest":
                    instance = createOrReplace
                        ? this.CreateOrReplaceStartSigningRequest(context, replacement, assignInstanceNodeIds)
                        : this.StartSigningRequest;
                    break;
                case "StartNewKeyPairRequest":
                    instance = createOrReplace
                        ? this.CreateOrReplaceStartNewKeyPairRequest(context, replacement, assignInstanceNodeIds)
                        : this.StartNewKeyPairRequest;
                    break;
                case "FinishRequest":
                    instance = createOrReplace
                        ? this.CreateOrReplaceFinishRequest(context, replacement, assignInstanceNodeIds)
                        : this.FinishRequest;
                    break;
                case "RevokeCertificate":
                    instance = createOrReplace
                        ? this.CreateOrReplaceRevokeCertificate(context, replacement, assignInstanceNodeIds)
                        : this.RevokeCertificate;
                    break;
                case "GetCertificateGroups":
                    instance = createOrReplace
                        ? this.CreateOrReplaceGetCertificateGroups(context, replacement, assignInstanceNodeIds)
                        : this.GetCertificateGroups;
                    break;
                case "GetCertificates":
                    instance = createOrReplace
                        ? this.CreateOrReplaceGetCertificates(context, replacement, assignInstanceNodeIds)
                        : this.GetCertificates;
                    break;
                case "GetTrustList":
                    instance = createOrReplace
                        ? this.CreateOrReplaceGetTrustList(context, replacement, assignInstanceNodeIds)
                        : this.GetTrustList;
                    break;
                case "GetCertificateStatus":
                    instance = createOrReplace
                        ? this.CreateOrReplaceGetCertificateStatus(context, replacement, assignInstanceNodeIds)
                        : this.GetCertificateStatus;
                    break;
                case "CheckRevocationStatus":
                    instance = createOrReplace
                        ? this.CreateOrReplaceCheckRevocationStatus(context, replacement, assignInstanceNodeIds)
                        : this.CheckRevocationStatus;
                    break;
            }

            if (instance != null)
            {
                return instance;
            }

            return base.FindChild(context, browseName, createOrReplace, replacement, assignInstanceNodeIds);
        }

        /// <summary>
        /// Removes an explicitly defined child from internal storage and references.
        /// </summary>
        protected override void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
            if (this.m_certificateGroups == child)
            {
                this.m_certificateGroups = null;
                return;
            }

            if (this.m_startSigningRequestMethod == child)
            {
                this.m_startSigningRequestMethod = null;
                return;
            }

            if (this.m_startNewKeyPairRequestMethod == child)
            {
                this.m_startNewKeyPairRequestMethod = null;
                return;
            }

            if (this.m_finishRequestMethod == child)
            {
                this.m_finishRequestMethod = null;
                return;
            }

            if (this.m_revokeCertificateMethod == child)
            {
                this.m_revokeCertificateMethod = null;
                return;
            }

            if (this.m_getCertificateGroupsMethod == child)
            {
                this.m_getCertificateGroupsMethod = null;
                return;
            }

            if (this.m_getCertificatesMethod == child)
            {
                this.m_getCertificatesMethod = null;
                return;
            }

            if (this.m_getTrustListMethod == child)
            {
                this.m_getTrustListMethod = null;
                return;
            }

            if (this.m_getCertificateStatusMethod == child)
            {
                this.m_getCertificateStatusMethod = null;
                return;
            }

            if (this.m_checkRevocationStatusMethod == child)
            {
                this.m_checkRevocationStatusMethod = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }

        /// <summary>
        /// Copies all node values (including children) to another instance.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (!(target is CertificateDirectoryState instance))
            {
                return;
            }

            instance.CertificateGroups = CoreUtils.Clone(this.CertificateGroups);
            instance.StartSigningRequest = CoreUtils.Clone(this.StartSigningRequest);
            instance.StartNewKeyPairRequest = CoreUtils.Clone(this.StartNewKeyPairRequest);
            instance.FinishRequest = CoreUtils.Clone(this.FinishRequest);
            instance.RevokeCertificate = CoreUtils.Clone(this.RevokeCertificate);
            instance.GetCertificateGroups = CoreUtils.Clone(this.GetCertificateGroups);
            instance.GetCertificates = CoreUtils.Clone(this.GetCertificates);
            instance.GetTrustList = CoreUtils.Clone(this.GetTrustList);
            instance.GetCertificateStatus = CoreUtils.Clone(this.GetCertificateStatus);
            instance.CheckRevocationStatus = CoreUtils.Clone(this.CheckRevocationStatus);

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new instance of the same type for copy initialization.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new CertificateDirectoryState(null);
        }

        /// <summary>
        /// Returns the default type definition node id for the instance.
        /// </summary>
        protected override Opc.Ua.NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(
                63,
                "http://opcfoundation.org/UA/GDS/",
                namespaceUris);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <remarks>
        /// This method initializes the instance with the default values defined in the ModelDesign.
        /// </remarks>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            this.Initialize(
                context,
                OpcUaGdsExtensions.CreateInstanceOfCertificateDirectoryType(context));
            this.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <remarks>
        /// This method changes the instance to match provided template node.
        /// This is an internal method that should not be called directly except by advanced applications.
        /// </remarks>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            this.InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes any instance children (including optional children) with default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
            if (this.RevokeCertificate != null)
            {
                this.RevokeCertificate.Create(
                    context,
                    OpcUaGdsExtensions.CreateCertificateDirectoryType_RevokeCertificate(
                        context, this, createChildren: true));
            }

            if (this.GetCertificates != null)
            {
                this.GetCertificates.Create(
                    context,
                    OpcUaGdsExtensions.CreateCertificateDirectoryType_GetCertificates(
                        context, this, createChildren: true));
            }

            if (this.CheckRevocationStatus != null)
            {
                this.CheckRevocationStatus.Create(
                    context,
                    OpcUaGdsExtensions.CreateCertificateDirectoryType_CheckRevocationStatus(
                        context, this, createChildren: true));
            }
        }
        #endregion

        #region Private Fields
        private CertificateGroupFolderState m_certificateGroups;
        private StartSigningRequestMethodState m_startSigningRequestMethod;
        private StartNewKeyPairRequestMethodState m_startNewKeyPairRequestMethod;
        private FinishRequestMethodState m_finishRequestMethod;
        private RevokeCertificateMethodState m_revokeCertificateMethod;
        private GetCertificateGroupsMethodState m_getCertificateGroupsMethod;
        private GetCertificatesMethodState m_getCertificatesMethod;
        private GetTrustListMethodState m_getTrustListMethod;
        private GetCertificateStatusMethodState m_getCertificateStatusMethod;
        private CheckRevocationStatusMethodState m_checkRevocationStatusMethod;
        #endregion
    }
#endif
#endregion
}
