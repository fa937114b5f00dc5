#pragma warning disable 1591 // Missing XML Comment

using System;
using System.Collections.Generic;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// A class that describes the DirectoryType Object.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class DirectoryState : FolderState
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public DirectoryState(NodeState parent) : base(parent)
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The Applications from the AddressSpace.
        /// </summary>
        public FolderState Applications
        {
            get
            {
                return m_applications;
            }

            set
            {
                if (!Object.ReferenceEquals(m_applications, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_applications = value;
            }
        }

        /// <summary>
        /// The FindApplications from the AddressSpace.
        /// </summary>
        public FindApplicationsMethodState FindApplications
        {
            get
            {
                return m_findApplicationsMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_findApplicationsMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_findApplicationsMethod = value;
            }
        }

        /// <summary>
        /// The RegisterApplication from the AddressSpace.
        /// </summary>
        public RegisterApplicationMethodState RegisterApplication
        {
            get
            {
                return m_registerApplicationMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_registerApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_registerApplicationMethod = value;
            }
        }

        /// <summary>
        /// The UpdateApplication from the AddressSpace.
        /// </summary>
        public UpdateApplicationMethodState UpdateApplication
        {
            get
            {
                return m_updateApplicationMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_updateApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_updateApplicationMethod = value;
            }
        }

        /// <summary>
        /// The UnregisterApplication from the AddressSpace.
        /// </summary>
        public UnregisterApplicationMethodState UnregisterApplication
        {
            get
            {
                return m_unregisterApplicationMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_unregisterApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_unregisterApplicationMethod = value;
            }
        }

        /// <summary>
        /// The GetApplication from the AddressSpace.
        /// </summary>
        public GetApplicationMethodState GetApplication
        {
            get
            {
                return m_getApplicationMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_getApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_getApplicationMethod = value;
            }
        }

        /// <summary>
        /// The QueryApplications from the AddressSpace.
        /// </summary>
        public QueryApplicationsMethodState QueryApplications
        {
            get
            {
                return m_queryApplicationsMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_queryApplicationsMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_queryApplicationsMethod = value;
            }
        }

        /// <summary>
        /// The QueryServers from the AddressSpace.
        /// </summary>
        public QueryServersMethodState QueryServers
        {
            get
            {
                return m_queryServersMethod;
            }

            set
            {
                if (!Object.ReferenceEquals(m_queryServersMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_queryServersMethod = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true if the both nodes are the same (have the same value).
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            var value = node as DirectoryState;

            if (value == null || !base.DeepEquals(value))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.Applications, Applications))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.FindApplications, FindApplications))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.RegisterApplication, RegisterApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.UpdateApplication, UpdateApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.UnregisterApplication, UnregisterApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.GetApplication, GetApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.QueryApplications, QueryApplications))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(value.QueryServers, QueryServers))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a hash code for the node (used for duplicate detection).
        /// </summary>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            hash = (hash * 0x01000193) ^ NodeStateComparer.Default.GetHashCode(Applications);
            hash = (hash * 0x01000193) ^ NodeStateComparer.Default.GetHashCode(FindApplications);
            hash = (hash * 0x01000193) ^ NodeStateComparer.Default.GetHashCode(RegisterApplication);
            hash = (hash * 0x01000193) ^ NodeStateComparer.Default.GetHashCode(UpdateApplication);
            hash = (hash * 0x01000193) ^ NodeStateComparer.Default.GetHashCode(UnregisterApplication);
            hash = (hash * 0x01000193) ^ NodeStateComparer.Default.GetHashCode(GetApplication);
            hash = (hash * 0x01000193) ^ NodeStateComparer.Default.GetHashCode(QueryApplications);
            hash = (hash * 0x01000193) ^ NodeStateComparer.Default.GetHashCode(QueryServers);

            return hash;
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
            if (m_applications != null)
            {
                children.Add(m_applications);
            }

            if (m_findApplicationsMethod != null)
            {
                children.Add(m_findApplicationsMethod);
            }

            if (m_registerApplicationMethod != null)
            {
                children.Add(m_registerApplicationMethod);
            }

            if (m_updateApplicationMethod != null)
            {
                children.Add(m_updateApplicationMethod);
            }

            if (m_unregisterApplicationMethod != null)
            {
                children.Add(m_unregisterApplicationMethod);
            }

            if (m_getApplicationMethod != null)
            {
                children.Add(m_getApplicationMethod);
            }

            if (m_queryApplicationsMethod != null)
            {
                children.Add(m_queryApplicationsMethod);
            }

            if (m_queryServersMethod != null)
            {
                children.Add(m_queryServersMethod);
            }

            base.GetChildren(context, children);
        }

        /// <summary>
        /// Creates the Applications or replaces the placeholder used to construct it.
        /// </summary>
        public FolderState CreateOrReplaceApplications(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is FolderState r)
            {
                Applications = r;
            }
            else if (Applications == null)
            {
                Applications = new FolderState(this);
                Applications.SymbolicName = "Applications";
                Applications.DisplayName = new LocalizedText("Applications");
                if (context.NamespaceUris != null)
                {
                    Applications.BrowseName = new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
                }
                if (replacement != null)
                {
                    Applications.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                Applications.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = Applications;

                if (node.NodeId.IsNull || node.NodeId == Opc.Ua.NodeId.Create(14, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris))
                {
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId, this);
                }
            }

            return Applications;
        }

        /// <summary>
        /// Creates the FindApplications or replaces the placeholder used to construct it.
        /// </summary>
        public FindApplicationsMethodState CreateOrReplaceFindApplications(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is FindApplicationsMethodState r)
            {
                FindApplications = r;
            }
            else if (FindApplications == null)
            {
                FindApplications = new FindApplicationsMethodState(this);
                FindApplications.SymbolicName = "FindApplications";
                FindApplications.DisplayName = new LocalizedText("FindApplications");
                if (context.NamespaceUris != null)
                {
                    FindApplications.BrowseName = new QualifiedName("FindApplications", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
                }
                if (replacement != null)
                {
                    FindApplications.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                FindApplications.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = FindApplications;

                if (node.NodeId.IsNull || node.NodeId == Opc.Ua.NodeId.Create(15, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris))
                {
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId, this);
                }
            }

            return FindApplications;
        }

        /// <summary>
        /// Creates the RegisterApplication or replaces the placeholder used to construct it.
        /// </summary>
        public RegisterApplicationMethodState CreateOrReplaceRegisterApplication(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is RegisterApplicationMethodState r)
            {
                RegisterApplication = r;
            }
            else if (RegisterApplication == null)
            {
                RegisterApplication = new RegisterApplicationMethodState(this);
                RegisterApplication.SymbolicName = "RegisterApplication";
                RegisterApplication.DisplayName = new LocalizedText("RegisterApplication");
                if (context.NamespaceUris != null)
                {
                    RegisterApplication.BrowseName = new QualifiedName("RegisterApplication", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
                }
                if (replacement != null)
                {
                    RegisterApplication.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                RegisterApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = RegisterApplication;

                if (node.NodeId.IsNull || node.NodeId == Opc.Ua.NodeId.Create(18, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris))
                {
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId, this);
                }
            }

            return RegisterApplication;
        }

        /// <summary>
        /// Creates the UpdateApplication or replaces the placeholder used to construct it.
        /// </summary>
        public UpdateApplicationMethodState CreateOrReplaceUpdateApplication(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is UpdateApplicationMethodState r)
            {
                UpdateApplication = r;
            }
            else if (UpdateApplication == null)
            {
                UpdateApplication = new UpdateApplicationMethodState(this);
                UpdateApplication.SymbolicName = "UpdateApplication";
                UpdateApplication.DisplayName = new LocalizedText("UpdateApplication");
                if (context.NamespaceUris != null)
                {
                    UpdateApplication.BrowseName = new QualifiedName("UpdateApplication", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
                }
                if (replacement != null)
                {
                    UpdateApplication.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                UpdateApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = UpdateApplication;

                if (node.NodeId.IsNull || node.NodeId == Opc.Ua.NodeId.Create(188, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris))
                {
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId, this);
                }
            }

            return UpdateApplication;
        }

        /// <summary>
        /// Creates the UnregisterApplication or replaces the placeholder used to construct it.
        /// </summary>
        public UnregisterApplicationMethodState CreateOrReplaceUnregisterApplication(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is UnregisterApplicationMethodState r)
            {
                UnregisterApplication = r;
            }
            else if (UnregisterApplication == null)
            {
                UnregisterApplication = new UnregisterApplicationMethodState(this);
                UnregisterApplication.SymbolicName = "UnregisterApplication";
                UnregisterApplication.DisplayName = new LocalizedText("UnregisterApplication");
                if (context.NamespaceUris != null)
                {
                    UnregisterApplication.BrowseName = new QualifiedName("UnregisterApplication", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
                }
                if (replacement != null)
                {
                    UnregisterApplication.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                UnregisterApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = UnregisterApplication;

                if (node.NodeId.IsNull || node.NodeId == Opc.Ua.NodeId.Create(21, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris))
                {
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId, this);
                }
            }

            return UnregisterApplication;
        }

        /// <summary>
        /// Creates the GetApplication or replaces the placeholder used to construct it.
        /// </summary>
        public GetApplicationMethodState CreateOrReplaceGetApplication(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is GetApplicationMethodState r)
            {
                GetApplication = r;
            }
            else if (GetApplication == null)
            {
                GetApplication = new GetApplicationMethodState(this);
                GetApplication.SymbolicName = "GetApplication";
                GetApplication.DisplayName = new LocalizedText("GetApplication");
                if (context.NamespaceUris != null)
                {
                    GetApplication.BrowseName = new QualifiedName("GetApplication", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
                }
                if (replacement != null)
                {
                    GetApplication.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                GetApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = GetApplication;

                if (node.NodeId.IsNull || node.NodeId == Opc.Ua.NodeId.Create(210, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris))
                {
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId, this);
                }
            }

            return GetApplication;
        }

        /// <summary>
        /// Creates the QueryApplications or replaces the placeholder used to construct it.
        /// </summary>
        public QueryApplicationsMethodState CreateOrReplaceQueryApplications(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is QueryApplicationsMethodState r)
            {
                QueryApplications = r;
            }
            else if (QueryApplications == null)
            {
                QueryApplications = new QueryApplicationsMethodState(this);
                QueryApplications.SymbolicName = "QueryApplications";
                QueryApplications.DisplayName = new LocalizedText("QueryApplications");
                if (context.NamespaceUris != null)
                {
                    QueryApplications.BrowseName = new QualifiedName("QueryApplications", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
                }
                if (replacement != null)
                {
                    QueryApplications.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                QueryApplications.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = QueryApplications;

                if (node.NodeId.IsNull || node.NodeId == Opc.Ua.NodeId.Create(868, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris))
                {
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId, this);
                }
            }

            return QueryApplications;
        }

        /// <summary>
        /// Creates the QueryServers or replaces the placeholder used to construct it.
        /// </summary>
        public QueryServersMethodState CreateOrReplaceQueryServers(ISystemContext context, BaseInstanceState replacement, bool assignInstanceNodeIds = true)
        {
            if (replacement is QueryServersMethodState r)
            {
                QueryServers = r;
            }
            else if (QueryServers == null)
            {
                QueryServers = new QueryServersMethodState(this);
                QueryServers.SymbolicName = "QueryServers";
                QueryServers.DisplayName = new LocalizedText("QueryServers");
                if (context.NamespaceUris != null)
                {
                    QueryServers.BrowseName = new QualifiedName("QueryServers", context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Gds.Namespaces.OpcUaGds));
                }
                if (replacement != null)
                {
                    QueryServers.Create(context, replacement);
                }
            }
            else if (replacement != null)
            {
                QueryServers.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                var node = QueryServers;

                if (node.NodeId.IsNull || node.NodeId == Opc.Ua.NodeId.Create(23, global::Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris))
                {
                    var nodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, nodeId, this);
                }
            }

            return QueryServers;
        }
        #endregion

        #region Protected Members
        /// <summary>
        /// Finds the child with the specified browse name.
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
                case global::Opc.Ua.Gds.BrowseNames.Applications:
                {
                    instance = (createOrReplace) ? CreateOrReplaceApplications(context, replacement, assignInstanceNodeIds) : Applications;
                    break;
                }
                case global::Opc.Ua.Gds.BrowseNames.FindApplications:
                {
                    instance = (createOrReplace) ? CreateOrReplaceFindApplications(context, replacement, assignInstanceNodeIds) : FindApplications;
                    break;
                }
                case global::Opc.Ua.Gds.BrowseNames.RegisterApplication:
                {
                    instance = (createOrReplace) ? CreateOrReplaceRegisterApplication(context, replacement, assignInstanceNodeIds) : RegisterApplication;
                    break;
                }
                case global::Opc.Ua.Gds.BrowseNames.UpdateApplication:
                {
                    instance = (createOrReplace) ? CreateOrReplaceUpdateApplication(context, replacement, assignInstanceNodeIds) : UpdateApplication;
                    break;
                }
                case global::Opc.Ua.Gds.BrowseNames.UnregisterApplication:
                {
                    instance = (createOrReplace) ? CreateOrReplaceUnregisterApplication(context, replacement, assignInstanceNodeIds) : UnregisterApplication;
                    break;
                }
                case global::Opc.Ua.Gds.BrowseNames.GetApplication:
                {
                    instance = (createOrReplace) ? CreateOrReplaceGetApplication(context, replacement, assignInstanceNodeIds) : GetApplication;
                    break;
                }
                case global::Opc.Ua.Gds.BrowseNames.QueryApplications:
                {
                    instance = (createOrReplace) ? CreateOrReplaceQueryApplications(context, replacement, assignInstanceNodeIds) : QueryApplications;
                    break;
                }
                case global::Opc.Ua.Gds.BrowseNames.QueryServers:
                {
                    instance = (createOrReplace) ? CreateOrReplaceQueryServers(context, replacement, assignInstanceNodeIds) : QueryServers;
                    break;
                }
            }

            if (instance != null)
            {
                return instance;
            }

            return base.FindChild(context, browseName, createOrReplace, replacement, assignInstanceNodeIds);
        }

        /// <summary>
        /// Removes a child from the node.
        /// </summary>
        protected override void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
            if (ReferenceEquals(m_applications, child))
            {
                m_applications = null;
                return;
            }

            if (ReferenceEquals(m_findApplicationsMethod, child))
            {
                m_findApplicationsMethod = null;
                return;
            }

            if (ReferenceEquals(m_registerApplicationMethod, child))
            {
                m_registerApplicationMethod = null;
                return;
            }

            if (ReferenceEquals(m_updateApplicationMethod, child))
            {
                m_updateApplicationMethod = null;
                return;
            }

            if (ReferenceEquals(m_unregisterApplicationMethod, child))
            {
                m_unregisterApplicationMethod = null;
                return;
            }

            if (ReferenceEquals(m_getApplicationMethod, child))
            {
                m_getApplicationMethod = null;
                return;
            }

            if (ReferenceEquals(m_queryApplicationsMethod, child))
            {
                m_queryApplicationsMethod = null;
                return;
            }

            if (ReferenceEquals(m_queryServersMethod, child))
            {
                m_queryServersMethod = null;
                return;
            }

            base.RemoveExplicitlyDefinedChild(child);
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Copies the members of a NodeState object.
        /// </summary>
        /// <param name="target">The target node to copy members to.</param>
        protected override void CopyTo(NodeState target)
        {
            DirectoryState tnode = target as DirectoryState;

            if (tnode == null)
            {
                return;
            }

            tnode.Applications = CoreUtils.Clone(this.Applications);
            tnode.FindApplications = CoreUtils.Clone(this.FindApplications);
            tnode.RegisterApplication = CoreUtils.Clone(this.RegisterApplication);
            tnode.UpdateApplication = CoreUtils.Clone(this.UpdateApplication);
            tnode.UnregisterApplication = CoreUtils.Clone(this.UnregisterApplication);
            tnode.GetApplication = CoreUtils.Clone(this.GetApplication);
            tnode.QueryApplications = CoreUtils.Clone(this.QueryApplications);
            tnode.QueryServers = CoreUtils.Clone(this.QueryServers);

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new copy of an object that is of the same type as the object.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new DirectoryState(null);
        }

        /// <summary>
        /// Gets the ID of the type definition node.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(13, global::Opc.Ua.Gds.Namespaces.OpcUaGds, namespaceUris);
        }

        /// <summary>
        /// Initializes the node with default values.
        /// </summary>
        /// <param name="context">The context to use.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, global::Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfDirectoryType(context, null, default));

            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the node with values from another node.
        /// </summary>
        /// <param name="context">The context to use.</param>
        /// <param name="source">The source to initialize the node from</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes any instance children with their default values.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion

        #region Private Fields
        private FolderState m_applications;
        private FindApplicationsMethodState m_findApplicationsMethod;
        private RegisterApplicationMethodState m_registerApplicationMethod;
        private UpdateApplicationMethodState m_updateApplicationMethod;
        private UnregisterApplicationMethodState m_unregisterApplicationMethod;
        private GetApplicationMethodState m_getApplicationMethod;
        private QueryApplicationsMethodState m_queryApplicationsMethod;
        private QueryServersMethodState m_queryServersMethod;
        #endregion
    }
#if (!OPCUA_EXCLUDE_ApplicationRegistrationChangedAuditEventState)
    /// <summary>
    /// A description for the ApplicationRegistrationChangedAuditEventType Object Type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ApplicationRegistrationChangedAuditEventState : AuditUpdateMethodEventState
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public ApplicationRegistrationChangedAuditEventState(NodeState parent) : base(parent)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true if the both nodes are the same (have the same value).
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            var value = node as ApplicationRegistrationChangedAuditEventState;

            if (value == null || !base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a hash code for the node (used for duplicate detection).
        /// </summary>
        public override int DeepGetHashCode()
        {
            int hash = base.DeepGetHashCode();
            return hash;
        }
        #endregion

        #region Protected Members
        /// <summary>
        /// Copies the members of a NodeState object.
        /// </summary>
        /// <param name="target">The target node to copy members to.</param>
        protected override void CopyTo(NodeState target)
        {
            if (target is not ApplicationRegistrationChangedAuditEventState)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new copy of an object that is of the same type as the object.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new ApplicationRegistrationChangedAuditEventState(null);
        }

        /// <summary>
        /// Gets the ID of the type definition node.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return global::Opc.Ua.NodeId.Create(26, global::Opc.Ua.Gds.Namespaces.OpcUaGds, namespaceUris);
        }

        /// <summary>
        /// Initializes the node with default values.
        /// </summary>
        /// <param name="context">The context to use.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, global::Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfApplicationRegistrationChangedAuditEventType(context, null, default));

            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the node with values from another node.
        /// </summary>
        /// <param name="context">The context to use.</param>
        /// <param name="source">The source to initialize the node from</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }

        /// <summary>
        /// Initializes any instance children with their default values.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion
    }
#endif
}
#pragma warning restore 1591
