using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;

#pragma warning disable CS8618, CS8625, CS0419, CS1591
namespace Opc.Ua.Onboarding
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class DeviceRegistrarState : BaseObjectState
    {
        public DeviceRegistrarState(NodeState? parent) : base(parent)
        {
        }

        private ProvideIdentitiesMethodState? m_provideIdentitiesMethod;
        private UpdateSoftwareStatusMethodState? m_updateSoftwareStatusMethod;
        private RegisterDeviceEndpointMethodState? m_registerDeviceEndpointMethod;
        private GetManagersMethodState? m_getManagersMethod;
        private RegisterManagedApplicationMethodState? m_registerManagedApplicationMethod;
        private DeviceRegistrarAdminState? m_administration;

        public ProvideIdentitiesMethodState? ProvideIdentities
        {
            get => m_provideIdentitiesMethod;

            set
            {
                if (!ReferenceEquals(m_provideIdentitiesMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_provideIdentitiesMethod = value;
            }
        }

        public UpdateSoftwareStatusMethodState? UpdateSoftwareStatus
        {
            get => m_updateSoftwareStatusMethod;

            set
            {
                if (!ReferenceEquals(m_updateSoftwareStatusMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_updateSoftwareStatusMethod = value;
            }
        }

        public RegisterDeviceEndpointMethodState? RegisterDeviceEndpoint
        {
            get => m_registerDeviceEndpointMethod;

            set
            {
                if (!ReferenceEquals(m_registerDeviceEndpointMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_registerDeviceEndpointMethod = value;
            }
        }

        public GetManagersMethodState? GetManagers
        {
            get => m_getManagersMethod;

            set
            {
                if (!ReferenceEquals(m_getManagersMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_getManagersMethod = value;
            }
        }

        public RegisterManagedApplicationMethodState? RegisterManagedApplication
        {
            get => m_registerManagedApplicationMethod;

            set
            {
                if (!ReferenceEquals(m_registerManagedApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_registerManagedApplicationMethod = value;
            }
        }

        public DeviceRegistrarAdminState? Administration
        {
            get => m_administration;

            set
            {
                if (!ReferenceEquals(m_administration, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_administration = value;
            }
        }

        public DeviceRegistrarState AddAdministration(
            ISystemContext context,
            NodeId nodeId = default)
        {
            if (Administration == null)
            {
                var component = OpcUaOnboardingExtensions.CreateDeviceRegistrarType_Administration(context, this, true);
                Administration = component;
                var state = (NodeState)component;
                var oldId = state.NodeId;
                if (!nodeId.IsNull)
                {
                    state.NodeId = nodeId;
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, component, oldId, this);
                }
                else if (context.NodeIdFactory != null)
                {
                    if (state.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                    {
                        oldId = NodeInstanceExtensions.AssignInstanceNodeId(context, component);
                        NodeInstanceExtensions.AssignInstanceChildNodeIds(context, component, oldId, this);
                    }
                }
            }
            else if (!nodeId.IsNull)
            {
                Administration.NodeId = nodeId;
            }

            return this;
        }

        public DeviceRegistrarState AddAdministration(
            ISystemContext context,
            Action<DeviceRegistrarAdminState> configure,
            NodeId nodeId = default)
        {
            AddAdministration(context, nodeId);
            configure(Administration);
            return this;
        }

        public DeviceRegistrarState AddAdministration(
            ISystemContext context,
            bool condition,
            Action<DeviceRegistrarAdminState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddAdministration(context, nodeId);
            configure(Administration);
            return this;
        }

        public DeviceRegistrarState AddAdministration(
            ISystemContext context,
            Func<DeviceRegistrarAdminState, DeviceRegistrarAdminState> configure,
            NodeId nodeId = default)
        {
            AddAdministration(context, nodeId);
            Administration = configure(Administration);
            return this;
        }

        public DeviceRegistrarState AddAdministration(
            ISystemContext context,
            bool condition,
            Func<DeviceRegistrarAdminState, DeviceRegistrarAdminState> configure,
            NodeId nodeId = default)
        {
            if (!condition)
            {
                return this;
            }

            AddAdministration(context, nodeId);
            Administration = configure(Administration);
            return this;
        }

        public override bool DeepEquals(NodeState? node)
        {
            if (node is not DeviceRegistrarState state || !base.DeepEquals(state))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.ProvideIdentities, ProvideIdentities))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.UpdateSoftwareStatus, UpdateSoftwareStatus))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.RegisterDeviceEndpoint, RegisterDeviceEndpoint))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.GetManagers, GetManagers))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.RegisterManagedApplication, RegisterManagedApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(state.Administration, Administration))
            {
                return false;
            }

            return true;
        }

        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(ProvideIdentities);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(UpdateSoftwareStatus);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(RegisterDeviceEndpoint);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(GetManagers);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(RegisterManagedApplication);
            hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(Administration);
            return hash;
        }

        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        public override void GetChildren(
            ISystemContext context,
            IList<BaseInstanceState> children)
        {
            if (m_provideIdentitiesMethod != null)
            {
                children.Add(m_provideIdentitiesMethod);
            }

            if (m_updateSoftwareStatusMethod != null)
            {
                children.Add(m_updateSoftwareStatusMethod);
            }

            if (m_registerDeviceEndpointMethod != null)
            {
                children.Add(m_registerDeviceEndpointMethod);
            }

            if (m_getManagersMethod != null)
            {
                children.Add(m_getManagersMethod);
            }

            if (m_registerManagedApplicationMethod != null)
            {
                children.Add(m_registerManagedApplicationMethod);
            }

            if (m_administration != null)
            {
                children.Add(m_administration);
            }

            base.GetChildren(context, children);
        }

        public ProvideIdentitiesMethodState CreateOrReplaceProvideIdentities(
           ISystemContext context,
            BaseInstanceState? replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is ProvideIdentitiesMethodState typedReplacement)
            {
                ProvideIdentities = typedReplacement;
            }
            else if (ProvideIdentities == null)
            {
                ProvideIdentities = new ProvideIdentitiesMethodState(this)
                {
                    SymbolicName = "ProvideIdentities",
                    DisplayName = "ProvideIdentities"
                };

                if (context.NamespaceUris != null)
                {
                    ProvideIdentities.BrowseName = new QualifiedName("ProvideIdentities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    ProvideIdentities.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                ProvideIdentities.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var component = ProvideIdentities;
                if (component.NodeId.IsNull ||
                    component.NodeId.Equals(Opc.Ua.NodeId.Create(1260u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    var oldId = NodeInstanceExtensions.AssignInstanceNodeId(context, component);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, component, oldId, this);
                }
            }

            return ProvideIdentities;
        }

        public UpdateSoftwareStatusMethodState CreateOrReplaceUpdateSoftwareStatus(
           ISystemContext context,
            BaseInstanceState? replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is UpdateSoftwareStatusMethodState typedReplacement)
            {
                UpdateSoftwareStatus = typedReplacement;
            }
            else if (UpdateSoftwareStatus == null)
            {
                UpdateSoftwareStatus = new UpdateSoftwareStatusMethodState(this)
                {
                    SymbolicName = "UpdateSoftwareStatus",
                    DisplayName = "UpdateSoftwareStatus"
                };

                if (context.NamespaceUris != null)
                {
                    UpdateSoftwareStatus.BrowseName = new QualifiedName("UpdateSoftwareStatus", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    UpdateSoftwareStatus.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                UpdateSoftwareStatus.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var component = UpdateSoftwareStatus;
                if (component.NodeId.IsNull ||
                    component.NodeId.Equals(Opc.Ua.NodeId.Create(1503u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    var oldId = NodeInstanceExtensions.AssignInstanceNodeId(context, component);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, component, oldId, this);
                }
            }

            return UpdateSoftwareStatus;
        }

        public RegisterDeviceEndpointMethodState CreateOrReplaceRegisterDeviceEndpoint(
           ISystemContext context,
            BaseInstanceState? replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is RegisterDeviceEndpointMethodState typedReplacement)
            {
                RegisterDeviceEndpoint = typedReplacement;
            }
            else if (RegisterDeviceEndpoint == null)
            {
                RegisterDeviceEndpoint = new RegisterDeviceEndpointMethodState(this)
                {
                    SymbolicName = "RegisterDeviceEndpoint",
                    DisplayName = "RegisterDeviceEndpoint"
                };

                if (context.NamespaceUris != null)
                {
                    RegisterDeviceEndpoint.BrowseName = new QualifiedName("RegisterDeviceEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    RegisterDeviceEndpoint.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                RegisterDeviceEndpoint.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var component = RegisterDeviceEndpoint;
                if (component.NodeId.IsNull ||
                    component.NodeId.Equals(Opc.Ua.NodeId.Create(1263u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    var oldId = NodeInstanceExtensions.AssignInstanceNodeId(context, component);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, component, oldId, this);
                }
            }

            return RegisterDeviceEndpoint;
        }

        public GetManagersMethodState CreateOrReplaceGetManagers(
           ISystemContext context,
            BaseInstanceState? replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is GetManagersMethodState typedReplacement)
            {
                GetManagers = typedReplacement;
            }
            else if (GetManagers == null)
            {
                GetManagers = new GetManagersMethodState(this)
                {
                    SymbolicName = "GetManagers",
                    DisplayName = "GetManagers"
                };

                if (context.NamespaceUris != null)
                {
                    GetManagers.BrowseName = new QualifiedName("GetManagers", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    GetManagers.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                GetManagers.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var component = GetManagers;
                if (component.NodeId.IsNull ||
                    component.NodeId.Equals(Opc.Ua.NodeId.Create(1505u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    var oldId = NodeInstanceExtensions.AssignInstanceNodeId(context, component);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, component, oldId, this);
                }
            }

            return GetManagers;
        }

        public RegisterManagedApplicationMethodState CreateOrReplaceRegisterManagedApplication(
           ISystemContext context,
            BaseInstanceState? replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is RegisterManagedApplicationMethodState typedReplacement)
            {
                RegisterManagedApplication = typedReplacement;
            }
            else if (RegisterManagedApplication == null)
            {
                RegisterManagedApplication = new RegisterManagedApplicationMethodState(this)
                {
                    SymbolicName = "RegisterManagedApplication",
                    DisplayName = "RegisterManagedApplication"
                };

                if (context.NamespaceUris != null)
                {
                    RegisterManagedApplication.BrowseName = new QualifiedName("RegisterManagedApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    RegisterManagedApplication.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                RegisterManagedApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var component = RegisterManagedApplication;
                if (component.NodeId.IsNull ||
                    component.NodeId.Equals(Opc.Ua.NodeId.Create(1507u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    var oldId = NodeInstanceExtensions.AssignInstanceNodeId(context, component);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, component, oldId, this);
                }
            }

            return RegisterManagedApplication;
        }

        public DeviceRegistrarAdminState CreateOrReplaceAdministration(
           ISystemContext context,
            BaseInstanceState? replacement,
            bool assignInstanceNodeIds = true)
        {
            if (replacement is DeviceRegistrarAdminState typedReplacement)
            {
                Administration = typedReplacement;
            }
            else if (Administration == null)
            {
                Administration = new DeviceRegistrarAdminState(this)
                {
                    SymbolicName = "Administration",
                    DisplayName = "Administration"
                };

                if (context.NamespaceUris != null)
                {
                    Administration.BrowseName = new QualifiedName("Administration", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
                }

                if (replacement != null)
                {
                    Administration.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                Administration.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var component = Administration;
                if (component.NodeId.IsNull ||
                    component.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    var oldId = NodeInstanceExtensions.AssignInstanceNodeId(context, component);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, component, oldId, this);
                }
            }

            return Administration;
        }

        protected override BaseInstanceState? FindChild(
            ISystemContext context,
            QualifiedName browseName,
            bool createOrReplace,
            BaseInstanceState? replacement,
            bool assignInstanceNodeIds = true)
        {
            BaseInstanceState instance = null;
            switch (browseName.Name)
            {
                case "ProvideIdentities":
                {
                    if (createOrReplace)
                    {
                        ProvideIdentities = CreateOrReplaceProvideIdentities(context, replacement, assignInstanceNodeIds);
                    }

                    instance = ProvideIdentities;
                    break;
                }
                case "UpdateSoftwareStatus":
                {
                    if (createOrReplace)
                    {
                        UpdateSoftwareStatus = CreateOrReplaceUpdateSoftwareStatus(context, replacement, assignInstanceNodeIds);
                    }

                    instance = UpdateSoftwareStatus;
                    break;
                }
                case "RegisterDeviceEndpoint":
                {
                    if (createOrReplace)
                    {
                        RegisterDeviceEndpoint = CreateOrReplaceRegisterDeviceEndpoint(context, replacement, assignInstanceNodeIds);
                    }

                    instance = RegisterDeviceEndpoint;
                    break;
                }
                case "GetManagers":
                {
                    if (createOrReplace)
                    {
                        GetManagers = CreateOrReplaceGetManagers(context, replacement, assignInstanceNodeIds);
                    }

                    instance = GetManagers;
                    break;
                }
                case "RegisterManagedApplication":
                {
                    if (createOrReplace)
                    {
                        RegisterManagedApplication = CreateOrReplaceRegisterManagedApplication(context, replacement, assignInstanceNodeIds);
                    }

                    instance = RegisterManagedApplication;
                    break;
                }
                case "Administration":
                {
                    if (createOrReplace)
                    {
                        Administration = CreateOrReplaceAdministration(context, replacement, assignInstanceNodeIds);
                    }

                    instance = Administration;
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
            if (m_provideIdentitiesMethod == child)
            {
                m_provideIdentitiesMethod = null;
                return;
            }

            if (m_updateSoftwareStatusMethod == child)
            {
                m_updateSoftwareStatusMethod = null;
                return;
            }

            if (m_registerDeviceEndpointMethod == child)
            {
                m_registerDeviceEndpointMethod = null;
                return;
            }

            if (m_getManagersMethod == child)
            {
                m_getManagersMethod = null;
                return;
            }

            if (m_registerManagedApplicationMethod == child)
            {
                m_registerManagedApplicationMethod = null;
                return;
            }

            if (m_administration == child)
            {
                m_administration = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }

        protected override void CopyTo(NodeState target)
        {
            if (target is not DeviceRegistrarState typedTarget)
            {
                return;
            }

            typedTarget.ProvideIdentities = CloneChild(ProvideIdentities, typedTarget);
            typedTarget.UpdateSoftwareStatus = CloneChild(UpdateSoftwareStatus, typedTarget);
            typedTarget.RegisterDeviceEndpoint = CloneChild(RegisterDeviceEndpoint, typedTarget);
            typedTarget.GetManagers = CloneChild(GetManagers, typedTarget);
            typedTarget.RegisterManagedApplication = CloneChild(RegisterManagedApplication, typedTarget);
            typedTarget.Administration = CloneChild(Administration, typedTarget);
            base.CopyTo(target);
        }

        protected override NodeState CreateCopy()
        {
            return new DeviceRegistrarState(null);
        }

        /// <summary>
        /// Gets the default type definition id for instances of the type.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(1259u, "http://opcfoundation.org/UA/Onboarding/", namespaceUris);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaOnboardingExtensions.CreateInstanceOfDeviceRegistrarType(context));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        protected override void Initialize(
            ISystemContext context,
            NodeState source)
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

            if (Administration != null && NeedsOptionalInitialization(Administration))
            {
                Administration.Create(context, OpcUaOnboardingExtensions.CreateDeviceRegistrarType_Administration(context, this, true));
            }
        }
    }
}
