using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;


#pragma warning disable 1591
#pragma warning disable 0108

namespace Opc.Ua.Gds
{
    #region KeyCredentialServiceState Class

    /// <summary>
    /// Stores an instance of the KeyCredentialServiceType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class KeyCredentialServiceState : BaseObjectState
    {
        #region Constructors

        /// <summary>
        /// Initializes the instance with its default attribute values.
        /// </summary>
        public KeyCredentialServiceState(NodeState parent) : base(parent)
        {
        }


        #endregion

        #region Public Properties

        /// <summary>
        /// An identifier for the resource that the application wants to access.
        /// </summary>
        /// <value>
        /// The resource URI.
        /// </value>
        public PropertyState<string> ResourceUri
        {
            get
            {
                return m_resourceUri;
            }

            set
            {
                if (!ReferenceEquals(m_resourceUri, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_resourceUri = value;
            }
        }

        /// <summary>
        /// The profile URIs.
        /// </summary>
        /// <value>
        /// The profile URIs.
        /// </value>
        public PropertyState<ArrayOf<string>> ProfileUris
        {
            get
            {
                return m_profileUris;
            }

            set
            {
                if (!ReferenceEquals(m_profileUris, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_profileUris = value;
            }
        }

        /// <summary>
        /// A list of the security policies that the server supports.
        /// </summary>
        /// <value>
        /// The security policy URIs.
        /// </value>
        public PropertyState<ArrayOf<string>> SecurityPolicyUris
        {
            get
            {
                return m_securityPolicyUris;
            }

            set
            {
                if (!ReferenceEquals(m_securityPolicyUris, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_securityPolicyUris = value;
            }
        }

        /// <summary>
        /// Sign-in using a key.
        /// </summary>
        public KeyCredentialStartRequestMethodState StartRequest
        {
            get
            {
                return m_startRequestMethod;
            }

            set
            {
                if (!ReferenceEquals(m_startRequestMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_startRequestMethod = value;
            }
        }

        /// <summary>
        /// Finishes Sign-in using a key.
        /// </summary>
        public KeyCredentialFinishRequestMethodState FinishRequest
        {
            get
            {
                return m_finishRequestMethod;
            }

            set
            {
                if (!ReferenceEquals(m_finishRequestMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_finishRequestMethod = value;
            }
        }

        /// <summary>
        /// Unregisters a credentials
        /// </summary>
        public KeyCredentialRevokeMethodState Revoke
        {
            get
            {
                return m_revokeMethod;
            }

            set
            {
                if (!ReferenceEquals(m_revokeMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_revokeMethod = value;
            }
        }

        #endregion

        #region Instance management methods

        /// <summary>
        /// Creates the SecurityPolicyUris property if it doesn't exist and uses the given nodeId if not null or empty.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(ISystemContext context, NodeId nodeId = default)
        {
            if (SecurityPolicyUris == null)
            {
                var property = OpcUaGdsExtensions.CreateKeyCredentialServiceType_SecurityPolicyUris(context, this, true);

                SecurityPolicyUris = property;

                var node = (NodeState)property;
                var orgNodeId = node.NodeId;

                if (!nodeId.IsNull)
                {
                    node.NodeId = nodeId;
                    // assign to children
                    context.AssignInstanceChildNodeIds(property, orgNodeId, this);
                }
                else if (context.NodeIdFactory != null)
                {
#pragma warning disable 612, 618
                    if (node.NodeId.Equals(Opc.Ua.NodeId.Create(495u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
#pragma warning restore 612, 618
                    {
                        orgNodeId = context.AssignInstanceNodeId(property);
                        // assign to children
                        context.AssignInstanceChildNodeIds(property, orgNodeId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                SecurityPolicyUris.NodeId = nodeId;
            }

            return this;
        }

        /// <summary>
        /// Creates the SecurityPolicyUris property if it doesn't exist and uses the given nodeId if not null or empty, and performs the configure action.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(ISystemContext context, System.Action<PropertyState<ArrayOf<string>>> configure, NodeId nodeId = default)
        {
            AddSecurityPolicyUris(context, nodeId);
            configure(SecurityPolicyUris);
            return this;
        }

        /// <summary>
        /// Creates the SecurityPolicyUris property if the condition is true, if it doesn't exist and uses the given nodeId if not null or empty, and performs the configure action.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(ISystemContext context, bool condition, System.Action<PropertyState<ArrayOf<string>>> configure, NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddSecurityPolicyUris(context, nodeId);
            configure(SecurityPolicyUris);
            return this;
        }

        /// <summary>
        /// Creates the SecurityPolicyUris property if it doesn't exist and uses the given nodeId if not null or empty, and performs the configure action.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(ISystemContext context, System.Func<PropertyState<ArrayOf<string>>, PropertyState<ArrayOf<string>>> configure, NodeId nodeId = default)
        {
            AddSecurityPolicyUris(context, nodeId);
            SecurityPolicyUris = configure(SecurityPolicyUris);
            return this;
        }

        /// <summary>
        /// Creates the SecurityPolicyUris property if the condition is true, if it doesn't exist and uses the given nodeId if not null or empty, and performs the configure action.
        /// </summary>
        public KeyCredentialServiceState AddSecurityPolicyUris(ISystemContext context, bool condition, System.Func<PropertyState<ArrayOf<string>>, PropertyState<ArrayOf<string>>> configure, NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddSecurityPolicyUris(context, nodeId);
            SecurityPolicyUris = configure(SecurityPolicyUris);
            return this;
        }

        /// <summary>
        /// Creates the Revoke method if it doesn't exist and uses the given nodeId if not null or empty.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(ISystemContext context, NodeId nodeId = default)
        {
            if (Revoke == null)
            {
                var method = OpcUaGdsExtensions.CreateKeyCredentialServiceType_Revoke(context, this, true);

                Revoke = method;

                var node = (NodeState)method;
                var orgNodeId = node.NodeId;

                if (!nodeId.IsNull)
                {
                    node.NodeId = nodeId;
                    context.AssignInstanceChildNodeIds(method, orgNodeId, this);
                }
                else if (context.NodeIdFactory != null)
                {
#pragma warning disable 612, 618
                    if (node.NodeId.Equals(Opc.Ua.NodeId.Create(1029u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
#pragma warning restore 612, 618
                    {
                        orgNodeId = context.AssignInstanceNodeId(method);
                        context.AssignInstanceChildNodeIds(method, orgNodeId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                Revoke.NodeId = nodeId;
            }

            return this;
        }

        /// <summary>
        /// Creates the Revoke method if it doesn't exist and uses the given nodeId if not null or empty, and performs the configure action.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(ISystemContext context, System.Action<KeyCredentialRevokeMethodState> configure, NodeId nodeId = default)
        {
            AddRevoke(context, nodeId);
            configure(Revoke);
            return this;
        }

        /// <summary>
        /// Creates the Revoke method if the condition is true, if it doesn't exist and uses the given nodeId if not null or empty, and performs the configure action.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(ISystemContext context, bool condition, System.Action<KeyCredentialRevokeMethodState> configure, NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddRevoke(context, nodeId);
            configure(Revoke);
            return this;
        }

        /// <summary>
        /// Creates the Revoke method if it doesn't exist and uses the given nodeId if not null or empty, and performs the configure action.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(ISystemContext context, System.Func<KeyCredentialRevokeMethodState, KeyCredentialRevokeMethodState> configure, NodeId nodeId = default)
        {
            AddRevoke(context, nodeId);
            Revoke = configure(Revoke);
            return this;
        }

        /// <summary>
        /// Creates the Revoke method if the condition is true, if it doesn't exist and uses the given nodeId if not null or empty, and performs the configure action.
        /// </summary>
        public KeyCredentialServiceState AddRevoke(ISystemContext context, bool condition, System.Func<KeyCredentialRevokeMethodState, KeyCredentialRevokeMethodState> configure, NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddRevoke(context, nodeId);
            Revoke = configure(Revoke);
            return this;
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Deep equality comparison.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            var other = node as KeyCredentialServiceState;

            if (other == null || !base.DeepEquals(node))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(other.ResourceUri, ResourceUri))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(other.ProfileUris, ProfileUris))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(other.SecurityPolicyUris, SecurityPolicyUris))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(other.StartRequest, StartRequest))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(other.FinishRequest, FinishRequest))
            {
                return false;
            }

            if (!Opc.Ua.NodeStateComparer.Default.Equals(other.Revoke, Revoke))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deep hash code generator.
        /// </summary>
        public override int DeepGetHashCode()
        {
            var hashCode = base.DeepGetHashCode();

            hashCode = hashCode * 16777619 ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(ResourceUri);
            hashCode = hashCode * 16777619 ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(ProfileUris);
            hashCode = hashCode * 16777619 ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(SecurityPolicyUris);
            hashCode = hashCode * 16777619 ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(StartRequest);
            hashCode = hashCode * 16777619 ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(FinishRequest);
            hashCode = hashCode * 16777619 ^ Opc.Ua.NodeStateComparer.Default.GetHashCode(Revoke);

            return hashCode;
        }

        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="children">The children.</param>
        public override void GetChildren(
            ISystemContext context,
            IList<BaseInstanceState> children)
        {
            if (m_resourceUri != null)
            {
                children.Add(m_resourceUri);
            }

            if (m_profileUris != null)
            {
                children.Add(m_profileUris);
            }

            if (m_securityPolicyUris != null)
            {
                children.Add(m_securityPolicyUris);
            }

            if (m_startRequestMethod != null)
            {
                children.Add(m_startRequestMethod);
            }

            if (m_finishRequestMethod != null)
            {
                children.Add(m_finishRequestMethod);
            }

            if (m_revokeMethod != null)
            {
                children.Add(m_revokeMethod);
            }

            base.GetChildren(context, children);
        }

        public PropertyState<string> CreateOrReplaceResourceUri(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            PropertyState<string> property = replacement as PropertyState<string>;

            if (property != null)
            {
                ResourceUri = property;
            }
            else if (ResourceUri == null)
            {
                property = PropertyState<string>.With<VariantBuilder>(this);
                property.SymbolicName = "ResourceUri";
                property.DisplayName = new LocalizedText("ResourceUri");

                if (context.NamespaceUris != null)
                {
                    property.BrowseName = new QualifiedName("ResourceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                { 
                    property.Create(context, replacement);
                }

                ResourceUri = property;
            }
            else if (replacement != null)
            {
                ResourceUri.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = ResourceUri;
                if (node.NodeId.IsNull || node.NodeId.Equals(Opc.Ua.NodeId.Create(1021u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
#pragma warning disable 612, 618
                    var orgNodeId = context.AssignInstanceNodeId(node);
#pragma warning restore 612, 618
                    context.AssignInstanceChildNodeIds(node, orgNodeId, this);
                }
            }

            return ResourceUri;
        }

        public PropertyState<ArrayOf<string>> CreateOrReplaceProfileUris(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            PropertyState<ArrayOf<string>> property = replacement as PropertyState<ArrayOf<string>>;

            if (property != null)
            {
                ProfileUris = property;
            }
            else if (ProfileUris == null)
            {
                property = PropertyState<ArrayOf<string>>.With<VariantBuilder>(this);
                property.SymbolicName = "ProfileUris";
                property.DisplayName = new LocalizedText("ProfileUris");

                if (context.NamespaceUris != null)
                {
                    property.BrowseName = new QualifiedName("ProfileUris", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                { 
                    property.Create(context, replacement);
                }

                ProfileUris = property;
            }
            else if (replacement != null)
            {
                ProfileUris.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = ProfileUris;
                if (node.NodeId.IsNull || node.NodeId.Equals(Opc.Ua.NodeId.Create(1022u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
#pragma warning disable 612, 618
                    var orgNodeId = context.AssignInstanceNodeId(node);
#pragma warning restore 612, 618
                    context.AssignInstanceChildNodeIds(node, orgNodeId, this);
                }
            }

            return ProfileUris;
        }

        public PropertyState<ArrayOf<string>> CreateOrReplaceSecurityPolicyUris(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            PropertyState<ArrayOf<string>> property = replacement as PropertyState<ArrayOf<string>>;

            if (property != null)
            {
                SecurityPolicyUris = property;
            }
            else if (SecurityPolicyUris == null)
            {
                property = PropertyState<ArrayOf<string>>.With<VariantBuilder>(this);
                property.SymbolicName = "SecurityPolicyUris";
                property.DisplayName = new LocalizedText("SecurityPolicyUris");

                if (context.NamespaceUris != null)
                {
                    property.BrowseName = new QualifiedName("SecurityPolicyUris", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                { 
                    property.Create(context, replacement);
                }

                SecurityPolicyUris = property;
            }
            else if (replacement != null)
            {
                SecurityPolicyUris.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = SecurityPolicyUris;
                if (node.NodeId.IsNull || node.NodeId.Equals(Opc.Ua.NodeId.Create(495u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
#pragma warning disable 612, 618
                    var orgNodeId = context.AssignInstanceNodeId(node);
#pragma warning restore 612, 618
                    context.AssignInstanceChildNodeIds(node, orgNodeId, this);
                }
            }

            return SecurityPolicyUris;
        }

        public KeyCredentialStartRequestMethodState CreateOrReplaceStartRequest(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            KeyCredentialStartRequestMethodState method = replacement as KeyCredentialStartRequestMethodState;

            if (method != null)
            {
                StartRequest = method;
            }
            else if (StartRequest == null)
            {
                method = new KeyCredentialStartRequestMethodState(this);
                method.SymbolicName = "StartRequest";
                method.DisplayName = new LocalizedText("StartRequest");

                if (context.NamespaceUris != null)
                {
                    method.BrowseName = new QualifiedName("StartRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                { 
                    method.Create(context, replacement);
                }

                StartRequest = method;
            }
            else if (replacement != null)
            {
                StartRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = StartRequest;
                if (node.NodeId.IsNull || node.NodeId.Equals(Opc.Ua.NodeId.Create(1023u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
#pragma warning disable 612, 618
                    var orgNodeId = context.AssignInstanceNodeId(node);
#pragma warning restore 612, 618
                    context.AssignInstanceChildNodeIds(node, orgNodeId, this);
                }
            }

            return StartRequest;
        }

        public KeyCredentialFinishRequestMethodState CreateOrReplaceFinishRequest(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            KeyCredentialFinishRequestMethodState method = replacement as KeyCredentialFinishRequestMethodState;

            if (method != null)
            {
                FinishRequest = method;
            }
            else if (FinishRequest == null)
            {
                method = new KeyCredentialFinishRequestMethodState(this);
                method.SymbolicName = "FinishRequest";
                method.DisplayName = new LocalizedText("FinishRequest");

                if (context.NamespaceUris != null)
                {
                    method.BrowseName = new QualifiedName("FinishRequest", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                { 
                    method.Create(context, replacement);
                }

                FinishRequest = method;
            }
            else if (replacement != null)
            {
                FinishRequest.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = FinishRequest;
                if (node.NodeId.IsNull || node.NodeId.Equals(Opc.Ua.NodeId.Create(1026u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
#pragma warning disable 612, 618
                    var orgNodeId = context.AssignInstanceNodeId(node);
#pragma warning restore 612, 618
                    context.AssignInstanceChildNodeIds(node, orgNodeId, this);
                }
            }

            return FinishRequest;
        }

        public KeyCredentialRevokeMethodState CreateOrReplaceRevoke(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            KeyCredentialRevokeMethodState method = replacement as KeyCredentialRevokeMethodState;

            if (method != null)
            {
                Revoke = method;
            }
            else if (Revoke == null)
            {
                method = new KeyCredentialRevokeMethodState(this);
                method.SymbolicName = "Revoke";
                method.DisplayName = new LocalizedText("Revoke");

                if (context.NamespaceUris != null)
                {
                    method.BrowseName = new QualifiedName("Revoke", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }

                if (replacement != null)
                { 
                    method.Create(context, replacement);
                }

                Revoke = method;
            }
            else if (replacement != null)
            {
                Revoke.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = Revoke;
                if (node.NodeId.IsNull || node.NodeId.Equals(Opc.Ua.NodeId.Create(1029u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
#pragma warning disable 612, 618
                    var orgNodeId = context.AssignInstanceNodeId(node);
#pragma warning restore 612, 618
                    context.AssignInstanceChildNodeIds(node, orgNodeId, this);
                }
            }

            return Revoke;
        }
        #endregion

        #region Overridden Methods

        /// <inheritdoc/>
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
                case "ResourceUri":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceResourceUri(context, replacement, assignInstanceNodeIds);
                        break;
                    }

                    instance = ResourceUri;
                    break;
                }

                case "ProfileUris":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceProfileUris(context, replacement, assignInstanceNodeIds);
                        break;
                    }

                    instance = ProfileUris;
                    break;
                }

                case "SecurityPolicyUris":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceSecurityPolicyUris(context, replacement, assignInstanceNodeIds);
                        break;
                    }

                    instance = SecurityPolicyUris;
                    break;
                }

                case "StartRequest":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceStartRequest(context, replacement, assignInstanceNodeIds);
                        break;
                    }

                    instance = StartRequest;
                    break;
                }

                case "FinishRequest":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceFinishRequest(context, replacement, assignInstanceNodeIds);
                        break;
                    }

                    instance = FinishRequest;
                    break;
                }

                case "Revoke":
                {
                    if (createOrReplace)
                    {
                        instance = CreateOrReplaceRevoke(context, replacement, assignInstanceNodeIds);
                        break;
                    }

                    instance = Revoke;
                    break;
                }
            }

            if (instance != null)
            {
                return instance;
            }

            return base.FindChild(context, browseName, createOrReplace, replacement, assignInstanceNodeIds);
        }

        /// <inheritdoc/>
        protected override void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
            if (ReferenceEquals(m_resourceUri, child))
            {
                m_resourceUri = null;
                return;
            }

            if (ReferenceEquals(m_profileUris, child))
            {
                m_profileUris = null;
                return;
            }

            if (ReferenceEquals(m_securityPolicyUris, child))
            {
                m_securityPolicyUris = null;
                return;
            }

            if (ReferenceEquals(m_startRequestMethod, child))
            {
                m_startRequestMethod = null;
                return;
            }

            if (ReferenceEquals(m_finishRequestMethod, child))
            {
                m_finishRequestMethod = null;
                return;
            }

            if (ReferenceEquals(m_revokeMethod, child))
            {
                m_revokeMethod = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            var typedTarget = target as KeyCredentialServiceState;

            if (typedTarget == null)
            {
                return;
            }

            typedTarget.ResourceUri = NodeState.CloneChild<PropertyState<string>>(ResourceUri, typedTarget);
            typedTarget.ProfileUris = NodeState.CloneChild<PropertyState<ArrayOf<string>>>(ProfileUris, typedTarget);
            typedTarget.SecurityPolicyUris = NodeState.CloneChild<PropertyState<ArrayOf<string>>>(SecurityPolicyUris, typedTarget);
            typedTarget.StartRequest = NodeState.CloneChild<KeyCredentialStartRequestMethodState>(StartRequest, typedTarget);
            typedTarget.FinishRequest = NodeState.CloneChild<KeyCredentialFinishRequestMethodState>(FinishRequest, typedTarget);
            typedTarget.Revoke = NodeState.CloneChild<KeyCredentialRevokeMethodState>(Revoke, typedTarget);
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new KeyCredentialServiceState(null);
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(1020u, "http://opcfoundation.org/UA/GDS/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfKeyCredentialServiceType(context, null));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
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

            if (SecurityPolicyUris != null)
            {
                if (NeedsOptionalInitialization(this.SecurityPolicyUris))
                {
                    this.SecurityPolicyUris.Create(context, OpcUaGdsExtensions.CreateKeyCredentialServiceType_SecurityPolicyUris(context, this, true));
                }
            }

            if (Revoke != null)
            {
                if (NeedsOptionalInitialization(this.Revoke))
                {
                    this.Revoke.Create(context, OpcUaGdsExtensions.CreateKeyCredentialServiceType_Revoke(context, this, true));
                }
            }
        }

        #endregion

        #region Private Fields
        private PropertyState<string> m_resourceUri;
        private PropertyState<ArrayOf<string>> m_profileUris;
        private PropertyState<ArrayOf<string>> m_securityPolicyUris;
        private KeyCredentialStartRequestMethodState m_startRequestMethod;
        private KeyCredentialFinishRequestMethodState m_finishRequestMethod;
        private KeyCredentialRevokeMethodState m_revokeMethod;
        #endregion
    }
    #endregion
}
