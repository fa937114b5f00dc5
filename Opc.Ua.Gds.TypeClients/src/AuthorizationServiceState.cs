using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Gds
{
    #region AuthorizationServiceState Class
    /// <summary>
    /// Stores an instance of the AuthorizationServiceType ObjectType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    public class AuthorizationServiceState : BaseObjectState
    {
        public AuthorizationServiceState(NodeState parent)
            : base(parent)
        {
        }
        private PropertyState<string> m_serviceUri;
        private PropertyState<ByteString> m_serviceCertificate;
        private PropertyState<ArrayOf<UserTokenPolicy>> m_userTokenPolicies;
        private PropertyState<ArrayOf<string>> m_supportedRoles;
        private GetServiceDescriptionMethodState m_getServiceDescriptionMethod;
        private RequestAccessTokenMethodState m_requestAccessTokenMethod;
        private StartRequestTokenMethodState m_startRequestTokenMethod;
        private FinishRequestTokenMethodState m_finishRequestTokenMethod;
        private RefreshTokenMethodState m_refreshTokenMethod;

        #region Public Properties
        #region Standard Properties
        public PropertyState<string> ServiceUri
        {
            get
            {
                return m_serviceUri;
            }
            set
            {
                if (!Object.ReferenceEquals(m_serviceUri, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }
                m_serviceUri = value;
            }
        }
        public PropertyState<ByteString> ServiceCertificate
        {
            get
            {
                return m_serviceCertificate;
            }
            set
            {
                if (!Object.ReferenceEquals(m_serviceCertificate, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }
                m_serviceCertificate = value;
            }
        }

        public PropertyState<ArrayOf<UserTokenPolicy>> UserTokenPolicies
        {
            get 
            {
                return m_userTokenPolicies;
            }

            set
            {
                if (!Object.ReferenceEquals(m_userTokenPolicies, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_userTokenPolicies = value;
            }
        }

        /// <remarks />
        public AuthorizationServiceState AddUserTokenPolicies(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (UserTokenPolicies == null)
            {
                UserTokenPolicies = OpcUaGdsExtensions.CreateAuthorizationServiceType_UserTokenPolicies(context, this, true);
                NodeState child = UserTokenPolicies;
                var existingId = child.NodeId;
                if (!nodeId.IsNull)
                {
                    child.NodeId = nodeId;
                    context.AssignInstanceChildNodeIds(UserTokenPolicies, existingId, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    var defaultId = Opc.Ua.NodeId.Create(
                        (uint)967,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);

                    if (child.NodeId.Equals(defaultId))
                    {
                        existingId = context.AssignInstanceNodeId(child);
                        context.AssignInstanceChildNodeIds(UserTokenPolicies, existingId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                UserTokenPolicies.NodeId = nodeId;
            }
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddUserTokenPolicies(
            ISystemContext context,
            System.Action<PropertyState<ArrayOf<UserTokenPolicy>>> configure,
            NodeId nodeId = default)
        {
            AddUserTokenPolicies(context, nodeId);
            configure.Invoke(UserTokenPolicies);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddUserTokenPolicies(
            ISystemContext context,
            bool condition,
            System.Action<PropertyState<ArrayOf<UserTokenPolicy>>> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddUserTokenPolicies(context, nodeId);
            configure.Invoke(UserTokenPolicies);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddUserTokenPolicies(
            ISystemContext context,
            System.Func<PropertyState<ArrayOf<UserTokenPolicy>>, PropertyState<ArrayOf<UserTokenPolicy>>> configure,
            NodeId nodeId = default)
        {
            AddUserTokenPolicies(context, nodeId);
            UserTokenPolicies = configure.Invoke(UserTokenPolicies);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddUserTokenPolicies(
            ISystemContext context,
            bool condition,
            System.Func<PropertyState<ArrayOf<UserTokenPolicy>>, PropertyState<ArrayOf<UserTokenPolicy>>> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddUserTokenPolicies(context, nodeId);
            UserTokenPolicies = configure.Invoke(UserTokenPolicies);
            return this;
        }

        public PropertyState<ArrayOf<string>> SupportedRoles
        {
            get 
            {
                return m_supportedRoles;
            }

            set
            {
                if (!Object.ReferenceEquals(m_supportedRoles, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_supportedRoles = value;
            }
        }

        /// <remarks />
        public AuthorizationServiceState AddSupportedRoles(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (SupportedRoles == null)
            {
                SupportedRoles = OpcUaGdsExtensions.CreateAuthorizationServiceType_SupportedRoles(context, this, true);
                NodeState child = SupportedRoles;
                var existingId = child.NodeId;
                if (!nodeId.IsNull)
                {
                    child.NodeId = nodeId;
                    context.AssignInstanceChildNodeIds(SupportedRoles, existingId, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    var defaultId = Opc.Ua.NodeId.Create(
                        (uint)110,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);

                    if (child.NodeId.Equals(defaultId))
                    {
                        existingId = context.AssignInstanceNodeId(child);
                        context.AssignInstanceChildNodeIds(SupportedRoles, existingId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                SupportedRoles.NodeId = nodeId;
            }
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddSupportedRoles(
            ISystemContext context,
            System.Action<PropertyState<ArrayOf<string>>> configure,
            NodeId nodeId = default)
        {
            AddSupportedRoles(context, nodeId);
            configure.Invoke(SupportedRoles);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddSupportedRoles(
            ISystemContext context,
            bool condition,
            System.Action<PropertyState<ArrayOf<string>>> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddSupportedRoles(context, nodeId);
            configure.Invoke(SupportedRoles);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddSupportedRoles(
            ISystemContext context,
            System.Func<PropertyState<ArrayOf<string>>, PropertyState<ArrayOf<string>>> configure,
            NodeId nodeId = default)
        {
            AddSupportedRoles(context, nodeId);
            SupportedRoles = configure.Invoke(SupportedRoles);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddSupportedRoles(
            ISystemContext context,
            bool condition,
            System.Func<PropertyState<ArrayOf<string>>, PropertyState<ArrayOf<string>>> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddSupportedRoles(context, nodeId);
            SupportedRoles = configure.Invoke(SupportedRoles);
            return this;
        }
        #endregion
        #endregion

        #region Public Properties
        public GetServiceDescriptionMethodState GetServiceDescription
        {
            get
            {
                return m_getServiceDescriptionMethod;
            }
            set
            {
                if (!Object.ReferenceEquals(m_getServiceDescriptionMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }
                m_getServiceDescriptionMethod = value;
            }
        }

        public RequestAccessTokenMethodState RequestAccessToken
        {
            get
            {
                return m_requestAccessTokenMethod;
            }
            set
            {
                if (!Object.ReferenceEquals(m_requestAccessTokenMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }
                m_requestAccessTokenMethod = value;
            }
        }

        /// <remarks />
        public AuthorizationServiceState AddRequestAccessToken(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (RequestAccessToken == null)
            {
                RequestAccessToken = OpcUaGdsExtensions.CreateAuthorizationServiceType_RequestAccessToken(context, this, true);
                NodeState child = RequestAccessToken;
                var existingId = child.NodeId;
                if (!nodeId.IsNull)
                {
                    child.NodeId = nodeId;
                    context.AssignInstanceChildNodeIds(RequestAccessToken, existingId, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    var defaultId = Opc.Ua.NodeId.Create(
                        (uint)969,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);

                    if (child.NodeId.Equals(defaultId))
                    {
                        existingId = context.AssignInstanceNodeId(child);
                        context.AssignInstanceChildNodeIds(RequestAccessToken, existingId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                RequestAccessToken.NodeId = nodeId;
            }
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddRequestAccessToken(
            ISystemContext context,
            System.Action<RequestAccessTokenMethodState> configure,
            NodeId nodeId = default)
        {
            AddRequestAccessToken(context, nodeId);
            configure.Invoke(RequestAccessToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddRequestAccessToken(
            ISystemContext context,
            bool condition,
            System.Action<RequestAccessTokenMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddRequestAccessToken(context, nodeId);
            configure.Invoke(RequestAccessToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddRequestAccessToken(
            ISystemContext context,
            System.Func<RequestAccessTokenMethodState, RequestAccessTokenMethodState> configure,
            NodeId nodeId = default)
        {
            AddRequestAccessToken(context, nodeId);
            RequestAccessToken = configure.Invoke(RequestAccessToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddRequestAccessToken(
            ISystemContext context,
            bool condition,
            System.Func<RequestAccessTokenMethodState, RequestAccessTokenMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddRequestAccessToken(context, nodeId);
            RequestAccessToken = configure.Invoke(RequestAccessToken);
            return this;
        }
        #endregion
        #region Public Properties
        public StartRequestTokenMethodState StartRequestToken
        {
            get
            {
                return m_startRequestTokenMethod;
            }
            set
            {
                if (!Object.ReferenceEquals(m_startRequestTokenMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }
                m_startRequestTokenMethod = value;
            }
        }

        /// <remarks />
        public AuthorizationServiceState AddStartRequestToken(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (StartRequestToken == null)
            {
                StartRequestToken = OpcUaGdsExtensions.CreateAuthorizationServiceType_StartRequestToken(context, this, true);
                NodeState child = StartRequestToken;
                var existingId = child.NodeId;
                if (!nodeId.IsNull)
                {
                    child.NodeId = nodeId;
                    context.AssignInstanceChildNodeIds(StartRequestToken, existingId, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    var defaultId = Opc.Ua.NodeId.Create(
                        (uint)95,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);

                    if (child.NodeId.Equals(defaultId))
                    {
                        existingId = context.AssignInstanceNodeId(child);
                        context.AssignInstanceChildNodeIds(StartRequestToken, existingId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                StartRequestToken.NodeId = nodeId;
            }
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddStartRequestToken(
            ISystemContext context,
            System.Action<StartRequestTokenMethodState> configure,
            NodeId nodeId = default)
        {
            AddStartRequestToken(context, nodeId);
            configure.Invoke(StartRequestToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddStartRequestToken(
            ISystemContext context,
            bool condition,
            System.Action<StartRequestTokenMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddStartRequestToken(context, nodeId);
            configure.Invoke(StartRequestToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddStartRequestToken(
            ISystemContext context,
            System.Func<StartRequestTokenMethodState, StartRequestTokenMethodState> configure,
            NodeId nodeId = default)
        {
            AddStartRequestToken(context, nodeId);
            StartRequestToken = configure.Invoke(StartRequestToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddStartRequestToken(
            ISystemContext context,
            bool condition,
            System.Func<StartRequestTokenMethodState, StartRequestTokenMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddStartRequestToken(context, nodeId);
            StartRequestToken = configure.Invoke(StartRequestToken);
            return this;
        }
        #endregion
        #region Public Properties
        public FinishRequestTokenMethodState FinishRequestToken
        {
            get
            {
                return m_finishRequestTokenMethod;
            }
            set
            {
                if (!Object.ReferenceEquals(m_finishRequestTokenMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }
                m_finishRequestTokenMethod = value;
            }
        }

        /// <remarks />
        public AuthorizationServiceState AddFinishRequestToken(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (FinishRequestToken == null)
            {
                FinishRequestToken = OpcUaGdsExtensions.CreateAuthorizationServiceType_FinishRequestToken(context, this, true);
                NodeState child = FinishRequestToken;
                var existingId = child.NodeId;
                if (!nodeId.IsNull)
                {
                    child.NodeId = nodeId;
                    context.AssignInstanceChildNodeIds(FinishRequestToken, existingId, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    var defaultId = Opc.Ua.NodeId.Create(
                        (uint)98,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);

                    if (child.NodeId.Equals(defaultId))
                    {
                        existingId = context.AssignInstanceNodeId(child);
                        context.AssignInstanceChildNodeIds(FinishRequestToken, existingId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                FinishRequestToken.NodeId = nodeId;
            }
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddFinishRequestToken(
            ISystemContext context,
            System.Action<FinishRequestTokenMethodState> configure,
            NodeId nodeId = default)
        {
            AddFinishRequestToken(context, nodeId);
            configure.Invoke(FinishRequestToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddFinishRequestToken(
            ISystemContext context,
            bool condition,
            System.Action<FinishRequestTokenMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddFinishRequestToken(context, nodeId);
            configure.Invoke(FinishRequestToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddFinishRequestToken(
            ISystemContext context,
            System.Func<FinishRequestTokenMethodState, FinishRequestTokenMethodState> configure,
            NodeId nodeId = default)
        {
            AddFinishRequestToken(context, nodeId);
            FinishRequestToken = configure.Invoke(FinishRequestToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddFinishRequestToken(
            ISystemContext context,
            bool condition,
            System.Func<FinishRequestTokenMethodState, FinishRequestTokenMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddFinishRequestToken(context, nodeId);
            FinishRequestToken = configure.Invoke(FinishRequestToken);
            return this;
        }
        #endregion
        #region Public Properties
        public RefreshTokenMethodState RefreshToken
        {
            get
            {
                return m_refreshTokenMethod;
            }
            set
            {
                if (!Object.ReferenceEquals(m_refreshTokenMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }
                m_refreshTokenMethod = value;
            }
        }

        /// <remarks />
        public AuthorizationServiceState AddRefreshToken(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (RefreshToken == null)
            {
                RefreshToken = OpcUaGdsExtensions.CreateAuthorizationServiceType_RefreshToken(context, this, true);
                NodeState child = RefreshToken;
                var existingId = child.NodeId;
                if (!nodeId.IsNull)
                {
                    child.NodeId = nodeId;
                    context.AssignInstanceChildNodeIds(RefreshToken, existingId, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    var defaultId = Opc.Ua.NodeId.Create(
                        (uint)64,
                        "http://opcfoundation.org/UA/GDS/",
                        context.NamespaceUris);

                    if (child.NodeId.Equals(defaultId))
                    {
                        existingId = context.AssignInstanceNodeId(child);
                        context.AssignInstanceChildNodeIds(RefreshToken, existingId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                RefreshToken.NodeId = nodeId;
            }
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddRefreshToken(
            ISystemContext context,
            System.Action<RefreshTokenMethodState> configure,
            NodeId nodeId = default)
        {
            AddRefreshToken(context, nodeId);
            configure.Invoke(RefreshToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddRefreshToken(
            ISystemContext context,
            bool condition,
            System.Action<RefreshTokenMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddRefreshToken(context, nodeId);
            configure.Invoke(RefreshToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddRefreshToken(
            ISystemContext context,
            System.Func<RefreshTokenMethodState, RefreshTokenMethodState> configure,
            NodeId nodeId = default)
        {
            AddRefreshToken(context, nodeId);
            RefreshToken = configure.Invoke(RefreshToken);
            return this;
        }

        /// <remarks />
        public AuthorizationServiceState AddRefreshToken(
            ISystemContext context,
            bool condition,
            System.Func<RefreshTokenMethodState, RefreshTokenMethodState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }
            AddRefreshToken(context, nodeId);
            RefreshToken = configure.Invoke(RefreshToken);
            return this;
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Returns whether the children are identical.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            AuthorizationServiceState state = node as AuthorizationServiceState;

            if (state == null)
            {
                return false;
            }
            if (!base.DeepEquals(state))
            {
                return false;
            }
            if (!(NodeStateComparer.Default.Equals(state.ServiceUri, ServiceUri)))
            {
                return false;
            }
            if (!(NodeStateComparer.Default.Equals(state.ServiceCertificate, ServiceCertificate)))
            {
                return false;
            }
            if (!(NodeStateComparer.Default.Equals(state.UserTokenPolicies, UserTokenPolicies)))
            {
                return false;
            }

            if (!(NodeStateComparer.Default.Equals(state.SupportedRoles, SupportedRoles)))
            {
                return false;
            }

            if (!(NodeStateComparer.Default.Equals(state.GetServiceDescription, GetServiceDescription)))
            {
                return false;
            }
            if (!(NodeStateComparer.Default.Equals(state.RequestAccessToken, RequestAccessToken)))
            {
                return false;
            }
            if (!(NodeStateComparer.Default.Equals(state.StartRequestToken, StartRequestToken)))
            {
                return false;
            }
            if (!(NodeStateComparer.Default.Equals(state.FinishRequestToken, FinishRequestToken)))
            {
                return false;
            }
            if (!(NodeStateComparer.Default.Equals(state.RefreshToken, RefreshToken)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a unique hashcode for the node.
        /// </summary>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(ServiceUri);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(ServiceCertificate);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(UserTokenPolicies);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(SupportedRoles);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(GetServiceDescription);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(RequestAccessToken);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(StartRequestToken);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(FinishRequestToken);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(RefreshToken);
            return hash;
        }

        #region Private Methods

        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="children">The children.</param>
        public override void GetChildren(
            ISystemContext context,
            IList<BaseInstanceState> children)
        {
            if (m_serviceUri != null)
            {
                children.Add(m_serviceUri);
            }
            if (m_serviceCertificate != null)
            {
                children.Add(m_serviceCertificate);
            }
            if (m_userTokenPolicies != null)
            {
                children.Add(m_userTokenPolicies);
            }
            if (m_supportedRoles != null)
            {
                children.Add(m_supportedRoles);
            }
            if (m_getServiceDescriptionMethod != null)
            {
                children.Add(m_getServiceDescriptionMethod);
            }
            if (m_requestAccessTokenMethod != null)
            {
                children.Add(m_requestAccessTokenMethod);
            }
            if (m_startRequestTokenMethod != null)
            {
                children.Add(m_startRequestTokenMethod);
            }
            if (m_finishRequestTokenMethod != null)
            {
                children.Add(m_finishRequestTokenMethod);
            }
            if (m_refreshTokenMethod != null)
            {
                children.Add(m_refreshTokenMethod);
            }
            base.GetChildren(context, children);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a PropertyState with for the ServiceUri component.
        /// </summary>
        public PropertyState<string> CreateOrReplaceServiceUri(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<string> component)
            {
                ServiceUri = component;
            }
            else if (ServiceUri == null)
            {
                // create default.
                component = PropertyState<string>.With<VariantBuilder>(this);
                component.SymbolicName = "ServiceUri";
                component.DisplayName = new LocalizedText("ServiceUri");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("ServiceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                ServiceUri = component;
            }
            else if (replacement != null)
            {
                ServiceUri.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = ServiceUri;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)1003, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return ServiceUri;
        }

        /// <summary>
        /// Creates a PropertyState with for the ServiceCertificate component.
        /// </summary>
        public PropertyState<ByteString> CreateOrReplaceServiceCertificate(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<ByteString> component)
            {
                ServiceCertificate = component;
            }
            else if (ServiceCertificate == null)
            {
                // create default.
                component = PropertyState<ByteString>.With<VariantBuilder>(this);
                component.SymbolicName = "ServiceCertificate";
                component.DisplayName = new LocalizedText("ServiceCertificate");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("ServiceCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                ServiceCertificate = component;
            }
            else if (replacement != null)
            {
                ServiceCertificate.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = ServiceCertificate;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)968, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return ServiceCertificate;
        }

        /// <summary>
        /// Creates a PropertyState with for the UserTokenPolicies component.
        /// </summary>
        public PropertyState<ArrayOf<UserTokenPolicy>> CreateOrReplaceUserTokenPolicies(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<ArrayOf<UserTokenPolicy>> component)
            {
                UserTokenPolicies = component;
            }
            else if (UserTokenPolicies == null)
            {
                // create default.
                component = PropertyState<ArrayOf<UserTokenPolicy>>.With<StructureBuilder<UserTokenPolicy>>(this);
                component.SymbolicName = "UserTokenPolicies";
                component.DisplayName = new LocalizedText("UserTokenPolicies");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("UserTokenPolicies", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                UserTokenPolicies = component;
            }
            else if (replacement != null)
            {
                UserTokenPolicies.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = UserTokenPolicies;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)967, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return UserTokenPolicies;
        }

        /// <summary>
        /// Creates a PropertyState with for the SupportedRoles component.
        /// </summary>
        public PropertyState<ArrayOf<string>> CreateOrReplaceSupportedRoles(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<ArrayOf<string>> component)
            {
                SupportedRoles = component;
            }
            else if (SupportedRoles == null)
            {
                // create default.
                component = PropertyState<ArrayOf<string>>.With<VariantBuilder>(this);
                component.SymbolicName = "SupportedRoles";
                component.DisplayName = new LocalizedText("SupportedRoles");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("SupportedRoles", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                SupportedRoles = component;
            }
            else if (replacement != null)
            {
                SupportedRoles.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = SupportedRoles;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)110, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return SupportedRoles;
        }

        /// <summary>
        /// Creates a GetServiceDescriptionMethodState for the GetServiceDescription component.
        /// </summary>
        public GetServiceDescriptionMethodState CreateOrReplaceGetServiceDescription(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is GetServiceDescriptionMethodState component)
            {
                GetServiceDescription = component;
            }
            else if (GetServiceDescription == null)
            {
                // create default.
                component = new GetServiceDescriptionMethodState(this);
                component.SymbolicName = "GetServiceDescription";
                component.DisplayName = new LocalizedText("GetServiceDescription");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("GetServiceDescription", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                GetServiceDescription = component;
            }
            else if (replacement != null)
            {
                GetServiceDescription.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = GetServiceDescription;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)1004, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return GetServiceDescription;
        }

        /// <summary>
        /// Creates a RequestAccessTokenMethodState for the RequestAccessToken component.
        /// </summary>
        public RequestAccessTokenMethodState CreateOrReplaceRequestAccessToken(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is RequestAccessTokenMethodState component)
            {
                RequestAccessToken = component;
            }
            else if (RequestAccessToken == null)
            {
                // create default.
                component = new RequestAccessTokenMethodState(this);
                component.SymbolicName = "RequestAccessToken";
                component.DisplayName = new LocalizedText("RequestAccessToken");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("RequestAccessToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                RequestAccessToken = component;
            }
            else if (replacement != null)
            {
                RequestAccessToken.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = RequestAccessToken;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)969, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return RequestAccessToken;
        }

        /// <summary>
        /// Creates a StartRequestTokenMethodState for the StartRequestToken component.
        /// </summary>
        public StartRequestTokenMethodState CreateOrReplaceStartRequestToken(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is StartRequestTokenMethodState component)
            {
                StartRequestToken = component;
            }
            else if (StartRequestToken == null)
            {
                // create default.
                component = new StartRequestTokenMethodState(this);
                component.SymbolicName = "StartRequestToken";
                component.DisplayName = new LocalizedText("StartRequestToken");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("StartRequestToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                StartRequestToken = component;
            }
            else if (replacement != null)
            {
                StartRequestToken.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = StartRequestToken;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)95, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return StartRequestToken;
        }

        /// <summary>
        /// Creates a FinishRequestTokenMethodState for the FinishRequestToken component.
        /// </summary>
        public FinishRequestTokenMethodState CreateOrReplaceFinishRequestToken(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is FinishRequestTokenMethodState component)
            {
                FinishRequestToken = component;
            }
            else if (FinishRequestToken == null)
            {
                // create default.
                component = new FinishRequestTokenMethodState(this);
                component.SymbolicName = "FinishRequestToken";
                component.DisplayName = new LocalizedText("FinishRequestToken");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("FinishRequestToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                FinishRequestToken = component;
            }
            else if (replacement != null)
            {
                FinishRequestToken.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = FinishRequestToken;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)98, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return FinishRequestToken;
        }

        /// <summary>
        /// Creates a RefreshTokenMethodState for the RefreshToken component.
        /// </summary>
        public RefreshTokenMethodState CreateOrReplaceRefreshToken(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is RefreshTokenMethodState component)
            {
                RefreshToken = component;
            }
            else if (RefreshToken == null)
            {
                // create default.
                component = new RefreshTokenMethodState(this);
                component.SymbolicName = "RefreshToken";
                component.DisplayName = new LocalizedText("RefreshToken");
                if (context.NamespaceUris != null)
                {
                    component.BrowseName = new QualifiedName("RefreshToken", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
                }
                if (replacement != null)
                {
                    component.Create(context, replacement);
                }

                RefreshToken = component;
            }
            else if (replacement != null)
            {
                RefreshToken.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = RefreshToken;
                if (child.NodeId.IsNull || child.NodeId.Equals(Opc.Ua.NodeId.Create((uint)64, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    NodeId existingId = context.AssignInstanceNodeId(child);
                    context.AssignInstanceChildNodeIds(child, existingId, this);
                }
            }
            return RefreshToken;
        }
        #endregion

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
                case "ServiceUri":
                {
                    instance = createOrReplace ? CreateOrReplaceServiceUri(context, replacement, assignInstanceNodeIds) : ServiceUri;
                    break;
                }
                case "ServiceCertificate":
                {
                    instance = createOrReplace ? CreateOrReplaceServiceCertificate(context, replacement, assignInstanceNodeIds) : ServiceCertificate;
                    break;
                }
                case "UserTokenPolicies":
                {
                    instance = createOrReplace ? CreateOrReplaceUserTokenPolicies(context, replacement, assignInstanceNodeIds) : UserTokenPolicies;
                    break;
                }
                case "SupportedRoles":
                {
                    instance = createOrReplace ? CreateOrReplaceSupportedRoles(context, replacement, assignInstanceNodeIds) : SupportedRoles;
                    break;
                }
                case "GetServiceDescription":
                {
                    instance = createOrReplace ? CreateOrReplaceGetServiceDescription(context, replacement, assignInstanceNodeIds) : GetServiceDescription;
                    break;
                }
                case "RequestAccessToken":
                {
                    instance = createOrReplace
                        ? CreateOrReplaceRequestAccessToken(context, replacement, assignInstanceNodeIds)
                        : RequestAccessToken;

                    break;
                }
                case "StartRequestToken":
                {
                    instance = createOrReplace
                        ? CreateOrReplaceStartRequestToken(context, replacement, assignInstanceNodeIds)
                        : StartRequestToken;

                    break;
                }
                case "FinishRequestToken":
                {
                    instance = createOrReplace
                        ? CreateOrReplaceFinishRequestToken(context, replacement, assignInstanceNodeIds)
                        : FinishRequestToken;

                    break;
                }
                case "RefreshToken":
                {
                    instance = createOrReplace
                        ? CreateOrReplaceRefreshToken(context, replacement, assignInstanceNodeIds)
                        : RefreshToken;

                    break;
                }
            }

            if (instance != null)
            {
                return instance;
            }


            return base.FindChild(context, browseName, createOrReplace, replacement, assignInstanceNodeIds);
        }

        protected override void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
            if (Object.ReferenceEquals(m_serviceUri, child))
            {
                m_serviceUri = null;
                return;
            }
            if (Object.ReferenceEquals(m_serviceCertificate, child))
            {
                m_serviceCertificate = null;
                return;
            }
            if (Object.ReferenceEquals(m_userTokenPolicies, child))
            {
                m_userTokenPolicies = null;
                return;
            }

            if (Object.ReferenceEquals(m_supportedRoles, child))
            {
                m_supportedRoles = null;
                return;
            }

            if (Object.ReferenceEquals(m_getServiceDescriptionMethod, child))
            {
                m_getServiceDescriptionMethod = null;
                return;
            }
            if (Object.ReferenceEquals(m_requestAccessTokenMethod, child))
            {
                m_requestAccessTokenMethod = null;
                return;
            }
            if (Object.ReferenceEquals(m_startRequestTokenMethod, child))
            {
                m_startRequestTokenMethod = null;
                return;
            }
            if (Object.ReferenceEquals(m_finishRequestTokenMethod, child))
            {
                m_finishRequestTokenMethod = null;
                return;
            }
            if (Object.ReferenceEquals(m_refreshTokenMethod, child))
            {
                m_refreshTokenMethod = null;
                return;
            }
            base.RemoveExplicitlyDefinedChild(child);
        }

        protected override void CopyTo(NodeState target)
        {
            AuthorizationServiceState copy = target as AuthorizationServiceState;

            if (copy == null)
            {
                return;
            }

            copy.ServiceUri = CoreUtils.Clone<PropertyState<string>>(this.ServiceUri);
            copy.ServiceCertificate = CoreUtils.Clone<PropertyState<ByteString>>(this.ServiceCertificate);
            copy.UserTokenPolicies = CoreUtils.Clone<PropertyState<ArrayOf<UserTokenPolicy>>>(this.UserTokenPolicies);
            copy.SupportedRoles = CoreUtils.Clone<PropertyState<ArrayOf<string>>>(this.SupportedRoles);
            copy.GetServiceDescription = CoreUtils.Clone<GetServiceDescriptionMethodState>(this.GetServiceDescription);
            copy.RequestAccessToken = CoreUtils.Clone<RequestAccessTokenMethodState>(this.RequestAccessToken);
            copy.StartRequestToken = CoreUtils.Clone<StartRequestTokenMethodState>(this.StartRequestToken);
            copy.FinishRequestToken = CoreUtils.Clone<FinishRequestTokenMethodState>(this.FinishRequestToken);
            copy.RefreshToken = CoreUtils.Clone<RefreshTokenMethodState>(this.RefreshToken);
            base.CopyTo(target);
        }
        
        /// <summary>
        /// Creates a new copy of the node.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new AuthorizationServiceState(null);
        }
        
        /// <summary>
        /// Gets the NodeId of the TypeDefinition instance.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create((uint)966, "http://opcfoundation.org/UA/GDS/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfAuthorizationServiceType(context, null, default(QualifiedName)));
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

        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);

            if (UserTokenPolicies != null)
            {
                UserTokenPolicies.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_UserTokenPolicies(context, this, true));
            }
            if (SupportedRoles != null)
            {
                SupportedRoles.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_SupportedRoles(context, this, true));
            }
            if (RequestAccessToken != null)
            {
                RequestAccessToken.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_RequestAccessToken(context, this, true));
            }
            if (StartRequestToken != null)
            {
                StartRequestToken.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_StartRequestToken(context, this, true));
            }
            if (FinishRequestToken != null)
            {
                FinishRequestToken.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_FinishRequestToken(context, this, true));
            }
            if (RefreshToken != null)
            {
                RefreshToken.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_RefreshToken(context, this, true));
            }
        }
        #endregion

    }
    #endregion
}
