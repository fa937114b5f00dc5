using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Opc.Ua;


#pragma warning disable 1591              // Missing XML Comment
#pragma warning disable 1573              // Missing param on comment
#pragma warning disable 0108              // new keyword hiding
#pragma warning disable 0114              // new keyword hiding
#pragma warning disable CS1998            // Missing AWAIT
#pragma warning disable CS0612            // Obsolete
#pragma warning disable CA1707            // Remove the underscores
#pragma warning disable CS9113            // Parameter is unread

namespace Opc.Ua.Onboarding
{
    #region DeviceRegistrarAdminState Class

#if (!OPCUA_EXCLUDE_DeviceRegistrarAdminState)
    /// <summary>
    /// Stores an instance of the DeviceRegistrarAdminType ObjectType.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class DeviceRegistrarAdminState : BaseObjectState
    {
        #region Constructors

        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public DeviceRegistrarAdminState(NodeState parent) : base(parent) { }
        #endregion

        #region Public Properties

        /// <summary>
        /// A description for the RegisterTickets Property.
        /// </summary>
        public RegisterTicketsMethodState RegisterTickets
        {
            get
            {
                return m_registerTicketsMethod;
            }

            set
            {
                if (!ReferenceEquals(m_registerTicketsMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_registerTicketsMethod = value;
            }
        }

        /// <summary>
        /// A description for the UnregisterTickets Property.
        /// </summary>
        public UnregisterTicketsMethodState UnregisterTickets
        {
            get
            {
                return m_unregisterTicketsMethod;
            }

            set
            {
                if (!ReferenceEquals(m_unregisterTicketsMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_unregisterTicketsMethod = value;
            }
        }

        /// <summary>
        /// A description for the TicketAuthorities Property.
        /// </summary>
        public TrustListState TicketAuthorities
        {
            get
            {
                return m_ticketAuthorities;
            }

            set
            {
                if (!ReferenceEquals(m_ticketAuthorities, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_ticketAuthorities = value;
            }
        }

        /// <summary>
        /// A description for the DeviceIdentityAuthorities Variable.
        /// </summary>
        public TrustListState DeviceIdentityAuthorities
        {
            get
            {
                return m_deviceIdentityAuthorities;
            }

            set
            {
                if (!ReferenceEquals(m_deviceIdentityAuthorities, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_deviceIdentityAuthorities = value;
            }
        }

        #endregion

        #region Overridden Methods

#pragma warning disable CS0618 // Type or member is obsolete
        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            var state = node as DeviceRegistrarAdminState;

            if (state == null || !base.DeepEquals(node))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.RegisterTickets, RegisterTickets))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.UnregisterTickets, UnregisterTickets))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.TicketAuthorities, TicketAuthorities))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.DeviceIdentityAuthorities, DeviceIdentityAuthorities))
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(RegisterTickets);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(UnregisterTickets);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(TicketAuthorities);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(DeviceIdentityAuthorities);
            return hash;
        }
#pragma warning restore CS0618 // Type or member is obsolete
        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override void GetChildren(ISystemContext context, IList<BaseInstanceState> children)
        {
            if (m_registerTicketsMethod != null)
            {
                children.Add(m_registerTicketsMethod);
            }

            if (m_unregisterTicketsMethod != null)
            {
                children.Add(m_unregisterTicketsMethod);
            }

            if (m_ticketAuthorities != null)
            {
                children.Add(m_ticketAuthorities);
            }

            if (m_deviceIdentityAuthorities != null)
            {
                children.Add(m_deviceIdentityAuthorities);
            }

            base.GetChildren(context, children);
        }

        /// <summary>
        /// Replaces the specified node instance by creating
        /// it if required.
        /// </summary>
        public RegisterTicketsMethodState CreateOrReplaceRegisterTickets(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is RegisterTicketsMethodState state)
            {
                RegisterTickets = state;
            }
            else if (RegisterTickets == null)
            {
                var instance = new RegisterTicketsMethodState(this)
                {
                    SymbolicName = "RegisterTickets",
                    DisplayName = new LocalizedText("RegisterTickets")
                };

                if (context.NamespaceUris != null)
                {
                    instance.BrowseName = new QualifiedName(
                        "RegisterTickets", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    instance.Create(context, replacement);
                }

                RegisterTickets = instance;
            }
            else if (replacement != null)
            {
                RegisterTickets.Create(context, replacement);
            }

            // assign an instance node ids to this instance.
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = RegisterTickets;

                if (child.NodeId.IsNull || Equals(child.NodeId, NodeId.Create(
                    1176u,
                    "http://opcfoundation.org/UA/Onboarding/",
                    context.NamespaceUris)))
                {
                    var childId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);

                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, childId, this);
                }
            }

            return RegisterTickets;
        }

        /// <summary>
        /// Replaces the specified node instance by creating
        /// it if required.
        /// </summary>
        public UnregisterTicketsMethodState CreateOrReplaceUnregisterTickets(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is UnregisterTicketsMethodState state)
            {
                UnregisterTickets = state;
            }
            else if (UnregisterTickets == null)
            {
                var instance = new UnregisterTicketsMethodState(this)
                {
                    SymbolicName = "UnregisterTickets",
                    DisplayName = new LocalizedText("UnregisterTickets")
                };

                if (context.NamespaceUris != null)
                {
                    instance.BrowseName = new QualifiedName(
                        "UnregisterTickets", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    instance.Create(context, replacement);
                }

                UnregisterTickets = instance;
            }
            else if (replacement != null)
            {
                UnregisterTickets.Create(context, replacement);
            }

            // assign an instance node ids to this instance.
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = UnregisterTickets;

                if (child.NodeId.IsNull || Equals(child.NodeId, NodeId.Create(
                    1179u,
                    "http://opcfoundation.org/UA/Onboarding/",
                    context.NamespaceUris)))
                {
                    var childId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);

                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, childId, this);
                }
            }

            return UnregisterTickets;
        }

        /// <summary>
        /// Replaces the specified node instance by creating
        /// it if required.
        /// </summary>
        public TrustListState CreateOrReplaceTicketAuthorities(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is TrustListState state)
            {
                TicketAuthorities = state;
            }
            else if (TicketAuthorities == null)
            {
                var instance = new TrustListState(this)
                {
                    SymbolicName = "TicketAuthorities",
                    DisplayName = new LocalizedText("TicketAuthorities")
                };

                if (context.NamespaceUris != null)
                {
                    instance.BrowseName = new QualifiedName(
                        "TicketAuthorities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    instance.Create(context, replacement);
                }

                TicketAuthorities = instance;
            }
            else if (replacement != null)
            {
                TicketAuthorities.Create(context, replacement);
            }

            // assign an instance node ids to this instance.
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = TicketAuthorities;

                if (child.NodeId.IsNull || Equals(child.NodeId, NodeId.Create(
                    1182u,
                    "http://opcfoundation.org/UA/Onboarding/",
                    context.NamespaceUris)))
                {
                    var childId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);

                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, childId, this);
                }
            }

            return TicketAuthorities;
        }

        /// <summary>
        /// Replaces the specified node instance by creating
        /// it if required.
        /// </summary>
        public TrustListState CreateOrReplaceDeviceIdentityAuthorities(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is TrustListState state)
            {
                DeviceIdentityAuthorities = state;
            }
            else if (DeviceIdentityAuthorities == null)
            {
                var instance = new TrustListState(this)
                {
                    SymbolicName = "DeviceIdentityAuthorities",
                    DisplayName = new LocalizedText("DeviceIdentityAuthorities")
                };

                if (context.NamespaceUris != null)
                {
                    instance.BrowseName = new QualifiedName(
                        "DeviceIdentityAuthorities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    instance.Create(context, replacement);
                }

                DeviceIdentityAuthorities = instance;
            }
            else if (replacement != null)
            {
                DeviceIdentityAuthorities.Create(context, replacement);
            }

            // assign an instance node ids to this instance.
            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState child = DeviceIdentityAuthorities;

                if (child.NodeId.IsNull || Equals(child.NodeId, NodeId.Create(
                    1218u,
                    "http://opcfoundation.org/UA/Onboarding/",
                    context.NamespaceUris)))
                {
                    var childId = NodeInstanceExtensions.AssignInstanceNodeId(context, child);

                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, childId, this);
                }
            }

            return DeviceIdentityAuthorities;
        }
        #endregion

        #region Protected Members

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
                case "RegisterTickets":
                {
                    if (createOrReplace)
                    {
                        RegisterTickets = CreateOrReplaceRegisterTickets(context, replacement, assignInstanceNodeIds);
                    }

                    instance = RegisterTickets;
                    break;
                }

                case "UnregisterTickets":
                {
                    if (createOrReplace)
                    {
                        UnregisterTickets = CreateOrReplaceUnregisterTickets(context, replacement, assignInstanceNodeIds);
                    }

                    instance = UnregisterTickets;
                    break;
                }

                case "TicketAuthorities":
                {
                    if (createOrReplace)
                    {
                        TicketAuthorities = CreateOrReplaceTicketAuthorities(context, replacement, assignInstanceNodeIds);
                    }

                    instance = TicketAuthorities;
                    break;
                }

                case "DeviceIdentityAuthorities":
                {
                    if (createOrReplace)
                    {
                        DeviceIdentityAuthorities = CreateOrReplaceDeviceIdentityAuthorities(context, replacement, assignInstanceNodeIds);
                    }

                    instance = DeviceIdentityAuthorities;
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
            if (ReferenceEquals(m_registerTicketsMethod, child))
            {
                m_registerTicketsMethod = null;
                return;
            }

            if (ReferenceEquals(m_unregisterTicketsMethod, child))
            {
                m_unregisterTicketsMethod = null;
                return;
            }

            if (ReferenceEquals(m_ticketAuthorities, child))
            {
                m_ticketAuthorities = null;
                return;
            }

            if (ReferenceEquals(m_deviceIdentityAuthorities, child))
            {
                m_deviceIdentityAuthorities = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is not DeviceRegistrarAdminState state)
            {
                return;
            }

            state.RegisterTickets = NodeState.CloneChild(RegisterTickets, state);
            state.UnregisterTickets = NodeState.CloneChild(UnregisterTickets, state);
            state.TicketAuthorities = NodeState.CloneChild(TicketAuthorities, state);
            state.DeviceIdentityAuthorities = NodeState.CloneChild(DeviceIdentityAuthorities, state);
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new DeviceRegistrarAdminState(default);
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return NodeId.Create(1175u, "http://opcfoundation.org/UA/Onboarding/", namespaceUris);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaOnboardingExtensions.CreateInstanceOfDeviceRegistrarAdminType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion

        #region Private Fields
        private RegisterTicketsMethodState m_registerTicketsMethod;
        private UnregisterTicketsMethodState m_unregisterTicketsMethod;
        private TrustListState m_ticketAuthorities;
        private TrustListState m_deviceIdentityAuthorities;
        #endregion
    }
#endif
    #endregion

    #region ProvideIdentitiesMethodState Class

#if (!OPCUA_EXCLUDE_ProvideIdentitiesMethodState)
    /// <summary>
    /// Represents an instance of the ProvideIdentitiesMethodType method node.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class ProvideIdentitiesMethodState : MethodState
    {
        #region Constructors

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public ProvideIdentitiesMethodState(NodeState parent) : base(parent) { }

        /// <summary>
        /// Constructs an instance that can be used as a model for other instances.
        /// </summary>
        public static NodeState Construct(NodeState parent)
        {
            return new ProvideIdentitiesMethodState(parent);
        }
        #endregion

        #region Overridden Methods

#pragma warning disable CS0618 // Type or member is obsolete
        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            var state = node as ProvideIdentitiesMethodState;

            if (state == null || !base.DeepEquals(node))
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
#pragma warning restore CS0618 // Type or member is obsolete
        #endregion

        #region Protected Members
        #region Public Methods

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is not ProvideIdentitiesMethodState state)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new ProvideIdentitiesMethodState(default);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaOnboardingExtensions.CreateInstanceOfProvideIdentitiesMethodType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult result = null;

            ArrayOf<ByteString> issuedIdentityThumbprints = default;
            _inputArguments[0].TryGetValue(ref issuedIdentityThumbprints);
            ArrayOf<ByteString> applicableIdentityIssuerThumbprints = default;
            _inputArguments[1].TryGetValue(ref applicableIdentityIssuerThumbprints);
            ArrayOf<string> ticketRoles = default;
            _inputArguments[2].TryGetValue(ref ticketRoles);

            ByteString selectedIdentity = default;
            _outputArguments[0].TryGetValue(ref selectedIdentity);
            _outputArguments[1].TryGetValue(out BaseTicketType matchingTicket, _context.AsMessageContext());
            NodeId applicationId = default;
            _outputArguments[2].TryGetValue(ref applicationId);
            _outputArguments[3].TryGetValue(out ManagerDescription softwareUpdateManager, _context.AsMessageContext());

            if (OnCall != null)
            {
                result = OnCall(
                    _context,
                    this,
                    _objectId,
                    issuedIdentityThumbprints,
                    applicableIdentityIssuerThumbprints,
                    ticketRoles,
                    ref selectedIdentity,
                    ref matchingTicket,
                    ref applicationId,
                    ref softwareUpdateManager);
            }

            _outputArguments[0] = Variant.From(selectedIdentity);
            _outputArguments[1] = Variant.FromStructure(matchingTicket, false);
            _outputArguments[2] = Variant.From(applicationId);
            _outputArguments[3] = Variant.FromStructure(softwareUpdateManager, false);

            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            ProvideIdentitiesMethodStateResult outputs = null;

            ArrayOf<ByteString> issuedIdentityThumbprints = default;
            _inputArguments[0].TryGetValue(ref issuedIdentityThumbprints);
            ArrayOf<ByteString> applicableIdentityIssuerThumbprints = default;
            _inputArguments[1].TryGetValue(ref applicableIdentityIssuerThumbprints);
            ArrayOf<string> ticketRoles = default;
            _inputArguments[2].TryGetValue(ref ticketRoles);

            if (OnCallAsync != null)
            {
                outputs = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    issuedIdentityThumbprints,
                    applicableIdentityIssuerThumbprints,
                    ticketRoles,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(outputs.SelectedIdentity);
            _outputArguments[1] = Variant.FromStructure(outputs.MatchingTicket, false);
            _outputArguments[2] = Variant.From(outputs.ApplicationId);
            _outputArguments[3] = Variant.FromStructure(outputs.SoftwareUpdateManager, false);

            return outputs?.ServiceResult;
        }
        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        /// The handler for the ProvideIdentitiesMethodState.OnCall method.
        /// </summary>
        public ProvideIdentitiesMethodStateMethodCallHandler OnCall;
        /// <summary>
        /// The async handler for the ProvideIdentitiesMethodState.OnCall method.
        /// </summary>
        public ProvideIdentitiesMethodStateMethodAsyncCallHandler OnCallAsync;

        #endregion
    }

    /// <summary>
    /// Output argument structure for the ProvideIdentitiesMethodState.OnCall method.
    /// </summary>
    public class ProvideIdentitiesMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; } = default;
        public ByteString SelectedIdentity { get; set; } = default;
        public BaseTicketType MatchingTicket { get; set; } = default;
        public NodeId ApplicationId { get; set; } = default;
        public ManagerDescription SoftwareUpdateManager { get; set; } = default;
    }

#endif
    #endregion

    #region UpdateSoftwareStatusMethodState Class

#if (!OPCUA_EXCLUDE_UpdateSoftwareStatusMethodState)
    /// <summary>
    /// Represents an instance of the UpdateSoftwareStatusMethodType method node.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class UpdateSoftwareStatusMethodState : MethodState
    {
        #region Constructors

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public UpdateSoftwareStatusMethodState(NodeState parent) : base(parent) { }

        /// <summary>
        /// Constructs an instance that can be used as a model for other instances.
        /// </summary>
        public static NodeState Construct(NodeState parent)
        {
            return new UpdateSoftwareStatusMethodState(parent);
        }
        #endregion

        #region Overridden Methods

#pragma warning disable CS0618 // Type or member is obsolete
        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            var state = node as UpdateSoftwareStatusMethodState;

            if (state == null || !base.DeepEquals(node))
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
#pragma warning restore CS0618 // Type or member is obsolete
        #endregion

        #region Protected Members
        #region Public Methods

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is not UpdateSoftwareStatusMethodState state)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new UpdateSoftwareStatusMethodState(default);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaOnboardingExtensions.CreateInstanceOfUpdateSoftwareStatusMethodType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult result = null;

            _inputArguments[0].TryGetValue(out string issuedIdentityThumbprint);
            _inputArguments[1].TryGetValue(out bool latestVersionInstalled);
            _inputArguments[2].TryGetValue(out string lastUpdateError);

            if (OnCall != null)
            {
                result = OnCall(
                    _context,
                    this,
                    _objectId,
                    issuedIdentityThumbprint,
                    latestVersionInstalled,
                    lastUpdateError);
            }

            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            UpdateSoftwareStatusMethodStateResult outputs = null;

            _inputArguments[0].TryGetValue(out string issuedIdentityThumbprint);
            _inputArguments[1].TryGetValue(out bool latestVersionInstalled);
            _inputArguments[2].TryGetValue(out string lastUpdateError);

            if (OnCallAsync != null)
            {
                outputs = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    issuedIdentityThumbprint,
                    latestVersionInstalled,
                    lastUpdateError,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            return outputs?.ServiceResult;
        }
        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        /// The handler for the UpdateSoftwareStatusMethodState.OnCall method.
        /// </summary>
        public UpdateSoftwareStatusMethodStateMethodCallHandler OnCall;
        /// <summary>
        /// The async handler for the UpdateSoftwareStatusMethodState.OnCall method.
        /// </summary>
        public UpdateSoftwareStatusMethodStateMethodAsyncCallHandler OnCallAsync;

        #endregion
    }

    /// <summary>
    /// Output argument structure for the UpdateSoftwareStatusMethodState.OnCall method.
    /// </summary>
    public class UpdateSoftwareStatusMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; } = default;
    }

#endif
    #endregion
}
