#pragma warning disable 1591 // Disable warnings for missing XML comments in the generated code.

using System;

using System.Collections.Generic;




using Opc.Ua;



using Opc.Ua.Gds;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// A node OPC UA that represents an instance of the AuthorizationServiceType ObjectType.
    /// </summary>
    /// <exclude />
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AuthorizationServiceState : BaseObjectState
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizationServiceState"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <remarks>
        /// This function is used when the node is created.
        /// </remarks>
        public AuthorizationServiceState(NodeState parent) : base(parent) { }

        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(966u, Opc.Ua.Gds.Namespaces.OpcUaGds, namespaceUris);
        }

        /// <summary>
        /// Initializes any instance fields with default values declared in the model.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfAuthorizationServiceType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the optional children that are present.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
            if (UserTokenPolicies != null)
            {
                if (NodeState.NeedsOptionalInitialization(UserTokenPolicies))
                {
                    UserTokenPolicies.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_UserTokenPolicies(context, this, true));
                }
            }
            if (SupportedRoles != null)
            {
                if (NodeState.NeedsOptionalInitialization(SupportedRoles))
                {
                    SupportedRoles.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_SupportedRoles(context, this, true));
                }
            }
            if (RequestAccessToken != null)
            {
                if (NodeState.NeedsOptionalInitialization(RequestAccessToken))
                {
                    RequestAccessToken.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_RequestAccessToken(context, this, true));
                }
            }
            if (StartRequestToken != null)
            {
                if (NodeState.NeedsOptionalInitialization(StartRequestToken))
                {
                    StartRequestToken.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_StartRequestToken(context, this, true));
                }
            }
            if (FinishRequestToken != null)
            {
                if (NodeState.NeedsOptionalInitialization(FinishRequestToken))
                {
                    FinishRequestToken.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_FinishRequestToken(context, this, true));
                }
            }
            if (RefreshToken != null)
            {
                if (NodeState.NeedsOptionalInitialization(RefreshToken))
                {
                    RefreshToken.Create(context, OpcUaGdsExtensions.CreateAuthorizationServiceType_RefreshToken(context, this, true));
                }
            }
        }

        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// A description for the ServiceUri Property.
        /// </summary>
        public PropertyState<string> ServiceUri
        {
            get
            {
                return m_serviceUri;
            }

            set
            {
                if (!ReferenceEquals(m_serviceUri, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_serviceUri = value;
            }
        }

        /// <summary>
        /// A description for the ServiceCertificate Property.
        /// </summary>
        public PropertyState<ByteString> ServiceCertificate
        {
            get
            {
                return m_serviceCertificate;
            }

            set
            {
                if (!ReferenceEquals(m_serviceCertificate, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_serviceCertificate = value;
            }
        }

        /// <summary>
        /// A description for the UserTokenPolicies Property.
        /// </summary>
        public PropertyState<ArrayOf<UserTokenPolicy>> UserTokenPolicies
        {
            get
            {
                return m_userTokenPolicies;
            }

            set
            {
                if (!ReferenceEquals(m_userTokenPolicies, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_userTokenPolicies = value;
            }
        }

        /// <summary>
        /// The list of permissions that are requested.
        /// </summary>
        public PropertyState<ArrayOf<string>> SupportedRoles
        {
            get
            {
                return m_supportedRoles;
            }

            set
            {
                if (!ReferenceEquals(m_supportedRoles, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_supportedRoles = value;
            }
        }

        /// <summary>
        /// A description for the GetServiceDescription Method.
        /// </summary>
        public GetServiceDescriptionMethodState GetServiceDescription
        {
            get
            {
                return m_getServiceDescriptionMethod;
            }

            set
            {
                if (!ReferenceEquals(m_getServiceDescriptionMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_getServiceDescriptionMethod = value;
            }
        }

        /// <summary>
        /// The method used by a client to request an access token directly.
        /// </summary>
        public RequestAccessTokenMethodState RequestAccessToken
        {
            get
            {
                return m_requestAccessTokenMethod;
            }

            set
            {
                if (!ReferenceEquals(m_requestAccessTokenMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_requestAccessTokenMethod = value;
            }
        }

        /// <summary>
        /// The method used by a client to request an access token asynchronously.
        /// </summary>
        public StartRequestTokenMethodState StartRequestToken
        {
            get
            {
                return m_startRequestTokenMethod;
            }

            set
            {
                if (!ReferenceEquals(m_startRequestTokenMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_startRequestTokenMethod = value;
            }
        }

        /// <summary>
        /// The method used by a client to poll for results of an asynchronout request.
        /// </summary>
        public FinishRequestTokenMethodState FinishRequestToken
        {
            get
            {
                return m_finishRequestTokenMethod;
            }

            set
            {
                if (!ReferenceEquals(m_finishRequestTokenMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_finishRequestTokenMethod = value;
            }
        }

        /// <summary>
        /// A description for the RefreshToken Method.
        /// </summary>
        public RefreshTokenMethodState RefreshToken
        {
            get
            {
                return m_refreshTokenMethod;
            }

            set
            {
                if (!ReferenceEquals(m_refreshTokenMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_refreshTokenMethod = value;
            }
        }

        /// <summary>
        /// A description for the UserTokenPolicies Property and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddUserTokenPolicies(ISystemContext context, NodeId nodeId = default)
        {
            if (UserTokenPolicies == null)
            {
                UserTokenPolicies = OpcUaGdsExtensions.CreateAuthorizationServiceType_UserTokenPolicies(context, this, true);
                var oldNodeId = UserTokenPolicies.NodeId;
                if (!nodeId.IsNull)
                {
                    UserTokenPolicies.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, UserTokenPolicies, oldNodeId, this);
                }
                else if ((context.NodeIdFactory != null) && 
                    UserTokenPolicies.NodeId.Equals(Opc.Ua.NodeId.Create(967u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, UserTokenPolicies);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, UserTokenPolicies, oldNodeId, this);
                }
                return this;
            }
            if (!nodeId.IsNull)
            {
                UserTokenPolicies.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// A description for the UserTokenPolicies Property.
        /// </summary>
        public AuthorizationServiceState AddUserTokenPolicies(ISystemContext context, Action<PropertyState<ArrayOf<UserTokenPolicy>>> configure, NodeId nodeId = default)
        {
            AddUserTokenPolicies(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(UserTokenPolicies);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// A description for the UserTokenPolicies Property.
        /// </summary>
        public AuthorizationServiceState AddUserTokenPolicies(ISystemContext context, bool condition, Action<PropertyState<ArrayOf<UserTokenPolicy>>> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddUserTokenPolicies(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(UserTokenPolicies);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// A description for the UserTokenPolicies Property and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddUserTokenPolicies(ISystemContext context, Func<PropertyState<ArrayOf<UserTokenPolicy>>, PropertyState<ArrayOf<UserTokenPolicy>>> configure, NodeId nodeId = default)
        {
            AddUserTokenPolicies(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            UserTokenPolicies = configure.Invoke(UserTokenPolicies);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// A description for the UserTokenPolicies Property and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddUserTokenPolicies(ISystemContext context, bool condition, Func<PropertyState<ArrayOf<UserTokenPolicy>>, PropertyState<ArrayOf<UserTokenPolicy>>> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddUserTokenPolicies(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            UserTokenPolicies = configure.Invoke(UserTokenPolicies);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The list of permissions that are requested and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddSupportedRoles(ISystemContext context, NodeId nodeId = default)
        {
            if (SupportedRoles == null)
            {
                SupportedRoles = OpcUaGdsExtensions.CreateAuthorizationServiceType_SupportedRoles(context, this, true);
                var oldNodeId = SupportedRoles.NodeId;
                if (!nodeId.IsNull)
                {
                    SupportedRoles.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, SupportedRoles, oldNodeId, this);
                }
                else if ((context.NodeIdFactory != null) && 
                    SupportedRoles.NodeId.Equals(Opc.Ua.NodeId.Create(110u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, SupportedRoles);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, SupportedRoles, oldNodeId, this);
                }
                return this;
            }
            if (!nodeId.IsNull)
            {
                SupportedRoles.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// The list of permissions that are requested.
        /// </summary>
        public AuthorizationServiceState AddSupportedRoles(ISystemContext context, Action<PropertyState<ArrayOf<string>>> configure, NodeId nodeId = default)
        {
            AddSupportedRoles(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(SupportedRoles);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The list of permissions that are requested.
        /// </summary>
        public AuthorizationServiceState AddSupportedRoles(ISystemContext context, bool condition, Action<PropertyState<ArrayOf<string>>> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddSupportedRoles(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(SupportedRoles);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The list of permissions that are requested and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddSupportedRoles(ISystemContext context, Func<PropertyState<ArrayOf<string>>, PropertyState<ArrayOf<string>>> configure, NodeId nodeId = default)
        {
            AddSupportedRoles(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            SupportedRoles = configure.Invoke(SupportedRoles);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The list of permissions that are requested and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddSupportedRoles(ISystemContext context, bool condition, Func<PropertyState<ArrayOf<string>>, PropertyState<ArrayOf<string>>> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddSupportedRoles(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            SupportedRoles = configure.Invoke(SupportedRoles);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token directly and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddRequestAccessToken(ISystemContext context, NodeId nodeId = default)
        {
            if (RequestAccessToken == null)
            {
                RequestAccessToken = OpcUaGdsExtensions.CreateAuthorizationServiceType_RequestAccessToken(context, this, true);
                var oldNodeId = RequestAccessToken.NodeId;
                if (!nodeId.IsNull)
                {
                    RequestAccessToken.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, RequestAccessToken, oldNodeId, this);
                }
                else if ((context.NodeIdFactory != null) && 
                    RequestAccessToken.NodeId.Equals(Opc.Ua.NodeId.Create(969u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, RequestAccessToken);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, RequestAccessToken, oldNodeId, this);
                }
                return this;
            }
            if (!nodeId.IsNull)
            {
                RequestAccessToken.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token directly.
        /// </summary>
        public AuthorizationServiceState AddRequestAccessToken(ISystemContext context, Action<RequestAccessTokenMethodState> configure, NodeId nodeId = default)
        {
            AddRequestAccessToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(RequestAccessToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token directly.
        /// </summary>
        public AuthorizationServiceState AddRequestAccessToken(ISystemContext context, bool condition, Action<RequestAccessTokenMethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddRequestAccessToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(RequestAccessToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token directly and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddRequestAccessToken(ISystemContext context, Func<RequestAccessTokenMethodState, RequestAccessTokenMethodState> configure, NodeId nodeId = default)
        {
            AddRequestAccessToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            RequestAccessToken = configure.Invoke(RequestAccessToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token directly and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddRequestAccessToken(ISystemContext context, bool condition, Func<RequestAccessTokenMethodState, RequestAccessTokenMethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddRequestAccessToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            RequestAccessToken = configure.Invoke(RequestAccessToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token asynchronously and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddStartRequestToken(ISystemContext context, NodeId nodeId = default)
        {
            if (StartRequestToken == null)
            {
                StartRequestToken = OpcUaGdsExtensions.CreateAuthorizationServiceType_StartRequestToken(context, this, true);
                var oldNodeId = StartRequestToken.NodeId;
                if (!nodeId.IsNull)
                {
                    StartRequestToken.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, StartRequestToken, oldNodeId, this);
                }
                else if ((context.NodeIdFactory != null) && 
                    StartRequestToken.NodeId.Equals(Opc.Ua.NodeId.Create(95u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, StartRequestToken);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, StartRequestToken, oldNodeId, this);
                }
                return this;
            }
            if (!nodeId.IsNull)
            {
                StartRequestToken.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token asynchronously.
        /// </summary>
        public AuthorizationServiceState AddStartRequestToken(ISystemContext context, Action<StartRequestTokenMethodState> configure, NodeId nodeId = default)
        {
            AddStartRequestToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(StartRequestToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token asynchronously.
        /// </summary>
        public AuthorizationServiceState AddStartRequestToken(ISystemContext context, bool condition, Action<StartRequestTokenMethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddStartRequestToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(StartRequestToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token asynchronously and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddStartRequestToken(ISystemContext context, Func<StartRequestTokenMethodState, StartRequestTokenMethodState> configure, NodeId nodeId = default)
        {
            AddStartRequestToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            StartRequestToken = configure.Invoke(StartRequestToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to request an access token asynchronously and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddStartRequestToken(ISystemContext context, bool condition, Func<StartRequestTokenMethodState, StartRequestTokenMethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddStartRequestToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            StartRequestToken = configure.Invoke(StartRequestToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to poll for results of an asynchronout request and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddFinishRequestToken(ISystemContext context, NodeId nodeId = default)
        {
            if (FinishRequestToken == null)
            {
                FinishRequestToken = OpcUaGdsExtensions.CreateAuthorizationServiceType_FinishRequestToken(context, this, true);
                var oldNodeId = FinishRequestToken.NodeId;
                if (!nodeId.IsNull)
                {
                    FinishRequestToken.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, FinishRequestToken, oldNodeId, this);
                }
                else if ((context.NodeIdFactory != null) && 
                    FinishRequestToken.NodeId.Equals(Opc.Ua.NodeId.Create(98u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, FinishRequestToken);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, FinishRequestToken, oldNodeId, this);
                }
                return this;
            }
            if (!nodeId.IsNull)
            {
                FinishRequestToken.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// The method used by a client to poll for results of an asynchronout request.
        /// </summary>
        public AuthorizationServiceState AddFinishRequestToken(ISystemContext context, Action<FinishRequestTokenMethodState> configure, NodeId nodeId = default)
        {
            AddFinishRequestToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(FinishRequestToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to poll for results of an asynchronout request.
        /// </summary>
        public AuthorizationServiceState AddFinishRequestToken(ISystemContext context, bool condition, Action<FinishRequestTokenMethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddFinishRequestToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(FinishRequestToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to poll for results of an asynchronout request and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddFinishRequestToken(ISystemContext context, Func<FinishRequestTokenMethodState, FinishRequestTokenMethodState> configure, NodeId nodeId = default)
        {
            AddFinishRequestToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            FinishRequestToken = configure.Invoke(FinishRequestToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// The method used by a client to poll for results of an asynchronout request and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddFinishRequestToken(ISystemContext context, bool condition, Func<FinishRequestTokenMethodState, FinishRequestTokenMethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddFinishRequestToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            FinishRequestToken = configure.Invoke(FinishRequestToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// A description for the RefreshToken Method and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddRefreshToken(ISystemContext context, NodeId nodeId = default)
        {
            if (RefreshToken == null)
            {
                RefreshToken = OpcUaGdsExtensions.CreateAuthorizationServiceType_RefreshToken(context, this, true);
                var oldNodeId = RefreshToken.NodeId;
                if (!nodeId.IsNull)
                {
                    RefreshToken.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, RefreshToken, oldNodeId, this);
                }
                else if ((context.NodeIdFactory != null) && 
                    RefreshToken.NodeId.Equals(Opc.Ua.NodeId.Create(64u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, RefreshToken);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, RefreshToken, oldNodeId, this);
                }
                return this;
            }
            if (!nodeId.IsNull)
            {
                RefreshToken.NodeId = nodeId;
            }
            return this;
        }

        /// <summary>
        /// A description for the RefreshToken Method.
        /// </summary>
        public AuthorizationServiceState AddRefreshToken(ISystemContext context, Action<RefreshTokenMethodState> configure, NodeId nodeId = default)
        {
            AddRefreshToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(RefreshToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// A description for the RefreshToken Method.
        /// </summary>
        public AuthorizationServiceState AddRefreshToken(ISystemContext context, bool condition, Action<RefreshTokenMethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddRefreshToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            configure.Invoke(RefreshToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// A description for the RefreshToken Method and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddRefreshToken(ISystemContext context, Func<RefreshTokenMethodState, RefreshTokenMethodState> configure, NodeId nodeId = default)
        {
            AddRefreshToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            RefreshToken = configure.Invoke(RefreshToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        /// <summary>
        /// A description for the RefreshToken Method and Fluent Configuration delegate.
        /// </summary>
        public AuthorizationServiceState AddRefreshToken(ISystemContext context, bool condition, Func<RefreshTokenMethodState, RefreshTokenMethodState> configure, NodeId nodeId = default)
        {
            if (!condition) return this;
            AddRefreshToken(context, nodeId);
#pragma warning disable CS0618 // Type or member is obsolete
            RefreshToken = configure.Invoke(RefreshToken);
#pragma warning restore CS0618 // Type or member is obsolete
            return this;
        }

        #endregion

        #region Overrides

        /// <inheritdoc />
        public override bool DeepEquals(NodeState node)
        {
            AuthorizationServiceState value = node as AuthorizationServiceState;

            if (value == null)
            {
                return false;
            }

            if (!base.DeepEquals(value)) return false;
            if (!NodeStateComparer.Default.Equals(ServiceUri, value.ServiceUri)) return false;
            if (!NodeStateComparer.Default.Equals(ServiceCertificate, value.ServiceCertificate)) return false;
            if (!NodeStateComparer.Default.Equals(UserTokenPolicies, value.UserTokenPolicies)) return false;
            if (!NodeStateComparer.Default.Equals(SupportedRoles, value.SupportedRoles)) return false;
            if (!NodeStateComparer.Default.Equals(GetServiceDescription, value.GetServiceDescription)) return false;
            if (!NodeStateComparer.Default.Equals(RequestAccessToken, value.RequestAccessToken)) return false;
            if (!NodeStateComparer.Default.Equals(StartRequestToken, value.StartRequestToken)) return false;
            if (!NodeStateComparer.Default.Equals(FinishRequestToken, value.FinishRequestToken)) return false;
            if (!NodeStateComparer.Default.Equals(RefreshToken, value.RefreshToken)) return false;
            return true;
        }

        /// <inheritdoc />
        public override int DeepGetHashCode()
        {
            int hashCode = (base.DeepGetHashCode() * 0x1000193);
            hashCode = ((hashCode ^ NodeStateComparer.Default.GetHashCode(ServiceUri))*0x1000193);
            hashCode = ((hashCode ^ NodeStateComparer.Default.GetHashCode(ServiceCertificate))*0x1000193);
            hashCode = ((hashCode ^ NodeStateComparer.Default.GetHashCode(UserTokenPolicies))*0x1000193);
            hashCode = ((hashCode ^ NodeStateComparer.Default.GetHashCode(SupportedRoles))*0x1000193);
            hashCode = ((hashCode ^ NodeStateComparer.Default.GetHashCode(GetServiceDescription))*0x1000193);
            hashCode = ((hashCode ^ NodeStateComparer.Default.GetHashCode(RequestAccessToken))*0x1000193);
            hashCode = ((hashCode ^ NodeStateComparer.Default.GetHashCode(StartRequestToken))*0x1000193);
            hashCode = ((hashCode ^ NodeStateComparer.Default.GetHashCode(FinishRequestToken))*0x1000193);
            hashCode = (hashCode ^ NodeStateComparer.Default.GetHashCode(RefreshToken));
            return hashCode;
        }
        #endregion

        #region Child Node Support

        /// <inheritdoc />
        public override void GetChildren(ISystemContext context, IList<BaseInstanceState> children)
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

        /// <summary>
        /// Creates or replaces the <see cref="ServiceUri" /> Property.
        /// </summary>
        public PropertyState<string> CreateOrReplaceServiceUri(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<string> casted)
            {
                ServiceUri = casted;
            }

            else if (ServiceUri == null)
            {
                ServiceUri = PropertyState<string>.With<VariantBuilder>(this);
                ServiceUri.SymbolicName = "ServiceUri";
                ServiceUri.DisplayName = new LocalizedText("ServiceUri");
                if (context.NamespaceUris != null)
                {
                    ServiceUri.BrowseName = new QualifiedName("ServiceUri", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    ServiceUri.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                ServiceUri.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = ServiceUri;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(1003u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return ServiceUri;
        }

        /// <summary>
        /// Creates or replaces the <see cref="ServiceCertificate" /> Property.
        /// </summary>
        public PropertyState<ByteString> CreateOrReplaceServiceCertificate(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<ByteString> casted)
            {
                ServiceCertificate = casted;
            }

            else if (ServiceCertificate == null)
            {
                ServiceCertificate = PropertyState<ByteString>.With<VariantBuilder>(this);
                ServiceCertificate.SymbolicName = "ServiceCertificate";
                ServiceCertificate.DisplayName = new LocalizedText("ServiceCertificate");
                if (context.NamespaceUris != null)
                {
                    ServiceCertificate.BrowseName = new QualifiedName("ServiceCertificate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    ServiceCertificate.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                ServiceCertificate.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = ServiceCertificate;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(968u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return ServiceCertificate;
        }

        /// <summary>
        /// Creates or replaces the <see cref="UserTokenPolicies" /> Property.
        /// </summary>
        public PropertyState<ArrayOf<UserTokenPolicy>> CreateOrReplaceUserTokenPolicies(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<ArrayOf<UserTokenPolicy>> casted)
            {
                UserTokenPolicies = casted;
            }

            else if (UserTokenPolicies == null)
            {
                UserTokenPolicies = PropertyState<ArrayOf<UserTokenPolicy>>.With<StructureBuilder<UserTokenPolicy>>(this);
                UserTokenPolicies.SymbolicName = "UserTokenPolicies";
                UserTokenPolicies.DisplayName = new LocalizedText("UserTokenPolicies");
                if (context.NamespaceUris != null)
                {
                    UserTokenPolicies.BrowseName = new QualifiedName("UserTokenPolicies", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    UserTokenPolicies.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                UserTokenPolicies.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = UserTokenPolicies;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(967u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return UserTokenPolicies;
        }

        /// <summary>
        /// Creates or replaces the <see cref="SupportedRoles" /> Property.
        /// </summary>
        public PropertyState<ArrayOf<string>> CreateOrReplaceSupportedRoles(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is PropertyState<ArrayOf<string>> casted)
            {
                SupportedRoles = casted;
            }

            else if (SupportedRoles == null)
            {
                SupportedRoles = PropertyState<ArrayOf<string>>.With<VariantBuilder>(this);
                SupportedRoles.SymbolicName = "SupportedRoles";
                SupportedRoles.DisplayName = new LocalizedText("SupportedRoles");
                if (context.NamespaceUris != null)
                {
                    SupportedRoles.BrowseName = new QualifiedName("SupportedRoles", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    SupportedRoles.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                SupportedRoles.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = SupportedRoles;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(110u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return SupportedRoles;
        }

        /// <summary>
        /// Creates or replaces the <see cref="GetServiceDescription" /> Method.
        /// </summary>
        public GetServiceDescriptionMethodState CreateOrReplaceGetServiceDescription(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is GetServiceDescriptionMethodState casted)
            {
                GetServiceDescription = casted;
            }

            else if (GetServiceDescription == null)
            {
                GetServiceDescription = new GetServiceDescriptionMethodState(this);
                GetServiceDescription.SymbolicName = "GetServiceDescription";
                GetServiceDescription.DisplayName = new LocalizedText("GetServiceDescription");
                if (context.NamespaceUris != null)
                {
                    GetServiceDescription.BrowseName = new QualifiedName("GetServiceDescription", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    GetServiceDescription.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                GetServiceDescription.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = GetServiceDescription;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(1004u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return GetServiceDescription;
        }

        /// <summary>
        /// Creates or replaces the <see cref="RequestAccessToken" /> Method.
        /// </summary>
        public RequestAccessTokenMethodState CreateOrReplaceRequestAccessToken(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is RequestAccessTokenMethodState casted)
            {
                RequestAccessToken = casted;
            }

            else if (RequestAccessToken == null)
            {
                RequestAccessToken = new RequestAccessTokenMethodState(this);
                RequestAccessToken.SymbolicName = "RequestAccessToken";
                RequestAccessToken.DisplayName = new LocalizedText("RequestAccessToken");
                if (context.NamespaceUris != null)
                {
                    RequestAccessToken.BrowseName = new QualifiedName("RequestAccessToken", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    RequestAccessToken.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                RequestAccessToken.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = RequestAccessToken;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(969u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return RequestAccessToken;
        }

        /// <summary>
        /// Creates or replaces the <see cref="StartRequestToken" /> Method.
        /// </summary>
        public StartRequestTokenMethodState CreateOrReplaceStartRequestToken(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is StartRequestTokenMethodState casted)
            {
                StartRequestToken = casted;
            }

            else if (StartRequestToken == null)
            {
                StartRequestToken = new StartRequestTokenMethodState(this);
                StartRequestToken.SymbolicName = "StartRequestToken";
                StartRequestToken.DisplayName = new LocalizedText("StartRequestToken");
                if (context.NamespaceUris != null)
                {
                    StartRequestToken.BrowseName = new QualifiedName("StartRequestToken", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    StartRequestToken.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                StartRequestToken.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = StartRequestToken;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(95u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return StartRequestToken;
        }

        /// <summary>
        /// Creates or replaces the <see cref="FinishRequestToken" /> Method.
        /// </summary>
        public FinishRequestTokenMethodState CreateOrReplaceFinishRequestToken(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is FinishRequestTokenMethodState casted)
            {
                FinishRequestToken = casted;
            }

            else if (FinishRequestToken == null)
            {
                FinishRequestToken = new FinishRequestTokenMethodState(this);
                FinishRequestToken.SymbolicName = "FinishRequestToken";
                FinishRequestToken.DisplayName = new LocalizedText("FinishRequestToken");
                if (context.NamespaceUris != null)
                {
                    FinishRequestToken.BrowseName = new QualifiedName("FinishRequestToken", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    FinishRequestToken.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                FinishRequestToken.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = FinishRequestToken;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(98u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return FinishRequestToken;
        }

        /// <summary>
        /// Creates or replaces the <see cref="RefreshToken" /> Method.
        /// </summary>
        public RefreshTokenMethodState CreateOrReplaceRefreshToken(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is RefreshTokenMethodState casted)
            {
                RefreshToken = casted;
            }

            else if (RefreshToken == null)
            {
                RefreshToken = new RefreshTokenMethodState(this);
                RefreshToken.SymbolicName = "RefreshToken";
                RefreshToken.DisplayName = new LocalizedText("RefreshToken");
                if (context.NamespaceUris != null)
                {
                    RefreshToken.BrowseName = new QualifiedName("RefreshToken", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
                }

                if (replacement != null)
                {
                    RefreshToken.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                RefreshToken.Create(context, replacement);
            }

            if (assignInstanceNodeIds && (context.NodeIdFactory != null))
            {  
                NodeState newChild = RefreshToken;
                if (newChild.NodeId.IsNull || newChild.NodeId.Equals(Opc.Ua.NodeId.Create(64u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    var oldNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, newChild);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, newChild, oldNodeId, this);
                }
            }

            return RefreshToken;
        }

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
                case "ServiceUri":
                {
                    instance = (createOrReplace) ? CreateOrReplaceServiceUri(context, replacement, assignInstanceNodeIds) : ServiceUri;
                    break;
                }

                case "ServiceCertificate":
                {
                    instance = (createOrReplace) ? CreateOrReplaceServiceCertificate(context, replacement, assignInstanceNodeIds) : ServiceCertificate;
                    break;
                }

                case "UserTokenPolicies":
                {
                    instance = (createOrReplace) ? CreateOrReplaceUserTokenPolicies(context, replacement, assignInstanceNodeIds) : UserTokenPolicies;
                    break;
                }

                case "SupportedRoles":
                {
                    instance = (createOrReplace) ? CreateOrReplaceSupportedRoles(context, replacement, assignInstanceNodeIds) : SupportedRoles;
                    break;
                }

                case "GetServiceDescription":
                {
                    instance = (createOrReplace) ? CreateOrReplaceGetServiceDescription(context, replacement, assignInstanceNodeIds) : GetServiceDescription;
                    break;
                }

                case "RequestAccessToken":
                {
                    instance = (createOrReplace) ? CreateOrReplaceRequestAccessToken(context, replacement, assignInstanceNodeIds) : RequestAccessToken;
                    break;
                }

                case "StartRequestToken":
                {
                    instance = (createOrReplace) ? CreateOrReplaceStartRequestToken(context, replacement, assignInstanceNodeIds) : StartRequestToken;
                    break;
                }

                case "FinishRequestToken":
                {
                    instance = (createOrReplace) ? CreateOrReplaceFinishRequestToken(context, replacement, assignInstanceNodeIds) : FinishRequestToken;
                    break;
                }

                case "RefreshToken":
                {
                    instance = (createOrReplace) ? CreateOrReplaceRefreshToken(context, replacement, assignInstanceNodeIds) : RefreshToken;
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
            if (ReferenceEquals(m_serviceUri, child))
            {
                m_serviceUri = null;
                return;
            }

            if (ReferenceEquals(m_serviceCertificate, child))
            {
                m_serviceCertificate = null;
                return;
            }

            if (ReferenceEquals(m_userTokenPolicies, child))
            {
                m_userTokenPolicies = null;
                return;
            }

            if (ReferenceEquals(m_supportedRoles, child))
            {
                m_supportedRoles = null;
                return;
            }

            if (ReferenceEquals(m_getServiceDescriptionMethod, child))
            {
                m_getServiceDescriptionMethod = null;
                return;
            }

            if (ReferenceEquals(m_requestAccessTokenMethod, child))
            {
                m_requestAccessTokenMethod = null;
                return;
            }

            if (ReferenceEquals(m_startRequestTokenMethod, child))
            {
                m_startRequestTokenMethod = null;
                return;
            }

            if (ReferenceEquals(m_finishRequestTokenMethod, child))
            {
                m_finishRequestTokenMethod = null;
                return;
            }

            if (ReferenceEquals(m_refreshTokenMethod, child))
            {
                m_refreshTokenMethod = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }

        protected override void CopyTo(NodeState target)
        {
            var typedTarget = target as AuthorizationServiceState;

            if (typedTarget == null)
            {
                return;
            }

            typedTarget.ServiceUri = (PropertyState<string>)CloneChild<PropertyState<string>>(this.ServiceUri, typedTarget);
            typedTarget.ServiceCertificate = (PropertyState<ByteString>)CloneChild<PropertyState<ByteString>>(this.ServiceCertificate, typedTarget);
            typedTarget.UserTokenPolicies = (PropertyState<ArrayOf<UserTokenPolicy>>)CloneChild<PropertyState<ArrayOf<UserTokenPolicy>>>(this.UserTokenPolicies, typedTarget);
            typedTarget.SupportedRoles = (PropertyState<ArrayOf<string>>)CloneChild<PropertyState<ArrayOf<string>>>(this.SupportedRoles, typedTarget);
            typedTarget.GetServiceDescription = (GetServiceDescriptionMethodState)CloneChild<GetServiceDescriptionMethodState>(this.GetServiceDescription, typedTarget);
            typedTarget.RequestAccessToken = (RequestAccessTokenMethodState)CloneChild<RequestAccessTokenMethodState>(this.RequestAccessToken, typedTarget);
            typedTarget.StartRequestToken = (StartRequestTokenMethodState)CloneChild<StartRequestTokenMethodState>(this.StartRequestToken, typedTarget);
            typedTarget.FinishRequestToken = (FinishRequestTokenMethodState)CloneChild<FinishRequestTokenMethodState>(this.FinishRequestToken, typedTarget);
            typedTarget.RefreshToken = (RefreshTokenMethodState)CloneChild<RefreshTokenMethodState>(this.RefreshToken, typedTarget);
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new AuthorizationServiceState(null);
        }
        #endregion

        #region Private Fields
        private PropertyState<string> m_serviceUri;
        private PropertyState<ByteString> m_serviceCertificate;
        private PropertyState<ArrayOf<UserTokenPolicy>> m_userTokenPolicies;
        private PropertyState<ArrayOf<string>> m_supportedRoles;
        private GetServiceDescriptionMethodState m_getServiceDescriptionMethod;
        private RequestAccessTokenMethodState m_requestAccessTokenMethod;
        private StartRequestTokenMethodState m_startRequestTokenMethod;
        private FinishRequestTokenMethodState m_finishRequestTokenMethod;
        private RefreshTokenMethodState m_refreshTokenMethod;
        #endregion
    }
}
