using System.Collections.Generic;

namespace Opc.Ua.Gds
{
    #region DirectoryState Class
#if !OPCUA_EXCLUDE_DirectoryState
    /// <summary>
    /// Stores an instance of the DirectoryType ObjectType.
    /// </summary>
    /// <exclude />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class DirectoryState : FolderState
    {
        private FolderState m_applications;
        private FindApplicationsMethodState m_findApplicationsMethod;
        private RegisterApplicationMethodState m_registerApplicationMethod;
        private UpdateApplicationMethodState m_updateApplicationMethod;
        private UnregisterApplicationMethodState m_unregisterApplicationMethod;
        private GetApplicationMethodState m_getApplicationMethod;
        private QueryApplicationsMethodState m_queryApplicationsMethod;
        private QueryServersMethodState m_queryServersMethod;

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryState"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public DirectoryState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// A description for the Applications Property.
        /// </summary>
        public FolderState Applications
        {
            get => m_applications;

            set
            {
                if (!ReferenceEquals(m_applications, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_applications = value;
            }
        }

        /// <summary>
        /// A description for the FindApplications Method.
        /// </summary>
        public FindApplicationsMethodState FindApplications
        {
            get => m_findApplicationsMethod;

            set
            {
                if (!ReferenceEquals(m_findApplicationsMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_findApplicationsMethod = value;
            }
        }

        /// <summary>
        /// A description for the RegisterApplication Method.
        /// </summary>
        public RegisterApplicationMethodState RegisterApplication
        {
            get => m_registerApplicationMethod;

            set
            {
                if (!ReferenceEquals(m_registerApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_registerApplicationMethod = value;
            }
        }

        /// <summary>
        /// A description for the UpdateApplication Method.
        /// </summary>
        public UpdateApplicationMethodState UpdateApplication
        {
            get => m_updateApplicationMethod;

            set
            {
                if (!ReferenceEquals(m_updateApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_updateApplicationMethod = value;
            }
        }

        /// <summary>
        /// A description for the UnregisterApplication Method.
        /// </summary>
        public UnregisterApplicationMethodState UnregisterApplication
        {
            get => m_unregisterApplicationMethod;

            set
            {
                if (!ReferenceEquals(m_unregisterApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_unregisterApplicationMethod = value;
            }
        }

        /// <summary>
        /// A description for the GetApplication Method.
        /// </summary>
        public GetApplicationMethodState GetApplication
        {
            get => m_getApplicationMethod;

            set
            {
                if (!ReferenceEquals(m_getApplicationMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_getApplicationMethod = value;
            }
        }

        /// <summary>
        /// A description for the QueryApplications Method.
        /// </summary>
        public QueryApplicationsMethodState QueryApplications
        {
            get => m_queryApplicationsMethod;

            set
            {
                if (!ReferenceEquals(m_queryApplicationsMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_queryApplicationsMethod = value;
            }
        }

        /// <summary>
        /// A description for the QueryServers Method.
        /// </summary>
        public QueryServersMethodState QueryServers
        {
            get => m_queryServersMethod;

            set
            {
                if (!ReferenceEquals(m_queryServersMethod, value))
                {
                    ChangeMasks |= NodeStateChangeMasks.Children;
                }

                m_queryServersMethod = value;
            }
        }

        /// <summary>
        /// Returns whether two NodeStates are equal in their content.
        /// </summary>
        /// <param name="node">Another state to compare against. The value must be 
        /// a NodeState with the same CLR type as the this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified node is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not DirectoryState target || !base.DeepEquals(target))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.Applications, Applications))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.FindApplications, FindApplications))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.RegisterApplication, RegisterApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.UpdateApplication, UpdateApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.UnregisterApplication, UnregisterApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.GetApplication, GetApplication))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.QueryApplications, QueryApplications))
            {
                return false;
            }

            if (!NodeStateComparer.Default.Equals(target.QueryServers, QueryServers))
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
            unchecked
            {
                int hash = base.DeepGetHashCode();

                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(Applications);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(FindApplications);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(RegisterApplication);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(UpdateApplication);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(UnregisterApplication);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(GetApplication);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(QueryApplications);
                hash = (hash * 16777619) ^ NodeStateComparer.Default.GetHashCode(QueryServers);
                return hash;
            }
        }

        #region Child Event Handlers
        #endregion

        #region State Management Support Functions
        /// <summary>
        /// Populates a list with the children that belong to the node.
        /// </summary>
        /// <param name="context">The context for the system being accessed.</param>
        /// <param name="children">The list of children to populate.</param>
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
        /// Finds the child with the specified browse name.
        /// </summary>
        protected override BaseInstanceState FindChild(
            ISystemContext context,
            QualifiedName browseName,
            bool createOrReplace,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            BaseInstanceState child = browseName.Name switch
            {
                "Applications" => createOrReplace
                    ? CreateOrReplaceApplications(context, replacement, assignInstanceNodeIds)
                    : Applications,
                "FindApplications" => createOrReplace
                    ? CreateOrReplaceFindApplications(context, replacement, assignInstanceNodeIds)
                    : FindApplications,
                "RegisterApplication" => createOrReplace
                    ? CreateOrReplaceRegisterApplication(context, replacement, assignInstanceNodeIds)
                    : RegisterApplication,
                "UpdateApplication" => createOrReplace
                    ? CreateOrReplaceUpdateApplication(context, replacement, assignInstanceNodeIds)
                    : UpdateApplication,
                "UnregisterApplication" => createOrReplace
                    ? CreateOrReplaceUnregisterApplication(context, replacement, assignInstanceNodeIds)
                    : UnregisterApplication,
                "GetApplication" => createOrReplace
                    ? CreateOrReplaceGetApplication(context, replacement, assignInstanceNodeIds)
                    : GetApplication,
                "QueryApplications" => createOrReplace
                    ? CreateOrReplaceQueryApplications(context, replacement, assignInstanceNodeIds)
                    : QueryApplications,
                "QueryServers" => createOrReplace
                    ? CreateOrReplaceQueryServers(context, replacement, assignInstanceNodeIds)
                    : QueryServers,
                _ => null,
            };

            return child ?? base.FindChild(context, browseName, createOrReplace, replacement, assignInstanceNodeIds);
        }

        /// <summary>
        /// Removes the specified child from the list of predefined children.
        /// </summary>
        /// <param name="child">The child.</param>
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

        #region Copy Support Functions
        /// <summary>
        /// Initializes the object with its default attribute values.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfDirectoryType(context, null, default(QualifiedName)));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the object with its default attribute values from a specified source.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="source">The source.</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }
        #endregion
        #region Overridden Methods
        /// <summary>
        /// Copies the children of this node to the target node.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not DirectoryState target2)
            {
                return;
            }

            target2.Applications = NodeState.CloneChild<FolderState>(Applications, target2);
            target2.FindApplications = NodeState.CloneChild<FindApplicationsMethodState>(FindApplications, target2);
            target2.RegisterApplication = NodeState.CloneChild<RegisterApplicationMethodState>(RegisterApplication, target2);
            target2.UpdateApplication = NodeState.CloneChild<UpdateApplicationMethodState>(UpdateApplication, target2);
            target2.UnregisterApplication = NodeState.CloneChild<UnregisterApplicationMethodState>(UnregisterApplication, target2);
            target2.GetApplication = NodeState.CloneChild<GetApplicationMethodState>(GetApplication, target2);
            target2.QueryApplications = NodeState.CloneChild<QueryApplicationsMethodState>(QueryApplications, target2);
            target2.QueryServers = NodeState.CloneChild<QueryServersMethodState>(QueryServers, target2);
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the node (copies all children and properties).
        /// </summary>
        protected override NodeState CreateCopy()
        {
            DirectoryState copy = new DirectoryState(null);
            return copy;
        }

        /// <summary>
        /// Gets the default type definition id for the instance.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(Opc.Ua.Gds.ObjectTypes.DirectoryType, Opc.Ua.Gds.Namespaces.OpcUaGds, namespaceUris);
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Create or replace Applications
        /// </summary>
        public FolderState CreateOrReplaceApplications(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // check for existing Applications instance by type.
            if (replacement is FolderState activeValue)
            {
                Applications = activeValue;
            }
            // create new Applications instance.
            else if (Applications == null)
            {
                Applications = new FolderState(this)
                {
                    SymbolicName = "Applications",
                    DisplayName = new LocalizedText("Applications"),
                    BrowseName = context.NamespaceUris != null ? new QualifiedName("Applications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)) : default,
                };

                if (replacement != null)
                {
                    Applications.Create(context, replacement);
                }
            }
            // update and delegate initialization of existing instance.
            else if (replacement != null)
            {
                Applications.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = Applications;
                if (node.NodeId.IsNull ||
                    node.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.ObjectIds.DirectoryType_Applications, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId newNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newNodeId, this);
                }
            }

            return Applications;
        }

        /// <summary>
        /// Create or replace FindApplications
        /// </summary>
        public FindApplicationsMethodState CreateOrReplaceFindApplications(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // check for existing FindApplications instance by type.
            if (replacement is FindApplicationsMethodState activeValue)
            {
                FindApplications = activeValue;
            }
            // create new FindApplications instance.
            else if (FindApplications == null)
            {
                FindApplications = new FindApplicationsMethodState(this)
                {
                    SymbolicName = "FindApplications",
                    DisplayName = new LocalizedText("FindApplications"),
                    BrowseName = context.NamespaceUris != null ? new QualifiedName("FindApplications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)) : default,
                };

                if (replacement != null)
                {
                    FindApplications.Create(context, replacement);
                }
            }
            // update and delegate initialization of existing instance.
            else if (replacement != null)
            {
                FindApplications.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = FindApplications;
                if (node.NodeId.IsNull ||
                    node.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.MethodIds.DirectoryType_FindApplications, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId newNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newNodeId, this);
                }
            }

            return FindApplications;
        }

        /// <summary>
        /// Create or replace RegisterApplication
        /// </summary>
        public RegisterApplicationMethodState CreateOrReplaceRegisterApplication(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // check for existing RegisterApplication instance by type.
            if (replacement is RegisterApplicationMethodState activeValue)
            {
                RegisterApplication = activeValue;
            }
            // create new RegisterApplication instance.
            else if (RegisterApplication == null)
            {
                RegisterApplication = new RegisterApplicationMethodState(this)
                {
                    SymbolicName = "RegisterApplication",
                    DisplayName = new LocalizedText("RegisterApplication"),
                    BrowseName = context.NamespaceUris != null ? new QualifiedName("RegisterApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)) : default,
                };

                if (replacement != null)
                {
                    RegisterApplication.Create(context, replacement);
                }
            }
            // update and delegate initialization of existing instance.
            else if (replacement != null)
            {
                RegisterApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = RegisterApplication;
                if (node.NodeId.IsNull ||
                    node.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.MethodIds.DirectoryType_RegisterApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId newNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newNodeId, this);
                }
            }

            return RegisterApplication;
        }

        /// <summary>
        /// Create or replace UpdateApplication
        /// </summary>
        public UpdateApplicationMethodState CreateOrReplaceUpdateApplication(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // check for existing UpdateApplication instance by type.
            if (replacement is UpdateApplicationMethodState activeValue)
            {
                UpdateApplication = activeValue;
            }
            // create new UpdateApplication instance.
            else if (UpdateApplication == null)
            {
                UpdateApplication = new UpdateApplicationMethodState(this)
                {
                    SymbolicName = "UpdateApplication",
                    DisplayName = new LocalizedText("UpdateApplication"),
                    BrowseName = context.NamespaceUris != null ? new QualifiedName("UpdateApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)) : default,
                };

                if (replacement != null)
                {
                    UpdateApplication.Create(context, replacement);
                }
            }
            // update and delegate initialization of existing instance.
            else if (replacement != null)
            {
                UpdateApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = UpdateApplication;
                if (node.NodeId.IsNull ||
                    node.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.MethodIds.DirectoryType_UpdateApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId newNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newNodeId, this);
                }
            }

            return UpdateApplication;
        }

        /// <summary>
        /// Create or replace UnregisterApplication
        /// </summary>
        public UnregisterApplicationMethodState CreateOrReplaceUnregisterApplication(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // check for existing UnregisterApplication instance by type.
            if (replacement is UnregisterApplicationMethodState activeValue)
            {
                UnregisterApplication = activeValue;
            }
            // create new UnregisterApplication instance.
            else if (UnregisterApplication == null)
            {
                UnregisterApplication = new UnregisterApplicationMethodState(this)
                {
                    SymbolicName = "UnregisterApplication",
                    DisplayName = new LocalizedText("UnregisterApplication"),
                    BrowseName = context.NamespaceUris != null ? new QualifiedName("UnregisterApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)) : default,
                };

                if (replacement != null)
                {
                    UnregisterApplication.Create(context, replacement);
                }
            }
            // update and delegate initialization of existing instance.
            else if (replacement != null)
            {
                UnregisterApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = UnregisterApplication;
                if (node.NodeId.IsNull ||
                    node.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.MethodIds.DirectoryType_UnregisterApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId newNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newNodeId, this);
                }
            }

            return UnregisterApplication;
        }

        /// <summary>
        /// Create or replace GetApplication
        /// </summary>
        public GetApplicationMethodState CreateOrReplaceGetApplication(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // check for existing GetApplication instance by type.
            if (replacement is GetApplicationMethodState activeValue)
            {
                GetApplication = activeValue;
            }
            // create new GetApplication instance.
            else if (GetApplication == null)
            {
                GetApplication = new GetApplicationMethodState(this)
                {
                    SymbolicName = "GetApplication",
                    DisplayName = new LocalizedText("GetApplication"),
                    BrowseName = context.NamespaceUris != null ? new QualifiedName("GetApplication", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)) : default,
                };

                if (replacement != null)
                {
                    GetApplication.Create(context, replacement);
                }
            }
            // update and delegate initialization of existing instance.
            else if (replacement != null)
            {
                GetApplication.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = GetApplication;
                if (node.NodeId.IsNull ||
                    node.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.MethodIds.DirectoryType_GetApplication, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId newNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newNodeId, this);
                }
            }

            return GetApplication;
        }

        /// <summary>
        /// Create or replace QueryApplications
        /// </summary>
        public QueryApplicationsMethodState CreateOrReplaceQueryApplications(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // check for existing QueryApplications instance by type.
            if (replacement is QueryApplicationsMethodState activeValue)
            {
                QueryApplications = activeValue;
            }
            // create new QueryApplications instance.
            else if (QueryApplications == null)
            {
                QueryApplications = new QueryApplicationsMethodState(this)
                {
                    SymbolicName = "QueryApplications",
                    DisplayName = new LocalizedText("QueryApplications"),
                    BrowseName = context.NamespaceUris != null ? new QualifiedName("QueryApplications", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)) : default,
                };

                if (replacement != null)
                {
                    QueryApplications.Create(context, replacement);
                }
            }
            // update and delegate initialization of existing instance.
            else if (replacement != null)
            {
                QueryApplications.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = QueryApplications;
                if (node.NodeId.IsNull ||
                    node.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.MethodIds.DirectoryType_QueryApplications, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId newNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newNodeId, this);
                }
            }

            return QueryApplications;
        }

        /// <summary>
        /// Create or replace QueryServers
        /// </summary>
        public QueryServersMethodState CreateOrReplaceQueryServers(
            ISystemContext context,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            // check for existing QueryServers instance by type.
            if (replacement is QueryServersMethodState activeValue)
            {
                QueryServers = activeValue;
            }
            // create new QueryServers instance.
            else if (QueryServers == null)
            {
                QueryServers = new QueryServersMethodState(this)
                {
                    SymbolicName = "QueryServers",
                    DisplayName = new LocalizedText("QueryServers"),
                    BrowseName = context.NamespaceUris != null ? new QualifiedName("QueryServers", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds)) : default,
                };

                if (replacement != null)
                {
                    QueryServers.Create(context, replacement);
                }
            }
            // update and delegate initialization of existing instance.
            else if (replacement != null)
            {
                QueryServers.Create(context, replacement);
            }

            if (assignInstanceNodeIds && context.NodeIdFactory != null)
            {
                NodeState node = QueryServers;
                if (node.NodeId.IsNull ||
                    node.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.MethodIds.DirectoryType_QueryServers, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
                {
                    NodeId newNodeId = NodeInstanceExtensions.AssignInstanceNodeId(context, node);
                    NodeInstanceExtensions.AssignInstanceChildNodeIds(context, node, newNodeId, this);
                }
            }

            return QueryServers;
        }
        #endregion
    }
#endif
    #endregion

    #region ApplicationRegistrationChangedAuditEventState Class
#if !OPCUA_EXCLUDE_ApplicationRegistrationChangedAuditEventState
    /// <summary>
    /// Stores an instance of the ApplicationRegistrationChangedAuditEventType ObjectType.
    /// </summary>
    /// <exclude />
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ApplicationRegistrationChangedAuditEventState : AuditUpdateMethodEventState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationRegistrationChangedAuditEventState"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public ApplicationRegistrationChangedAuditEventState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Returns whether two NodeStates are equal in their content.
        /// </summary>
        /// <param name="node">Another state to compare against. The value must be 
        /// a NodeState with the same CLR type as the this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified node is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not ApplicationRegistrationChangedAuditEventState target || !base.DeepEquals(target))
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
            unchecked
            {
                int hash = base.DeepGetHashCode();
                return hash;
            }
        }
        #region State Management Support Functions
        #endregion

        #region Copy Support Functions
        /// <summary>
        /// Initializes the object with its default attribute values.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfApplicationRegistrationChangedAuditEventType(context, null, default(QualifiedName)));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the object with its default attribute values from a specified source.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="source">The source.</param>
        protected override void Initialize(ISystemContext context, NodeState source)
        {
            InitializeOptionalChildren(context);
            base.Initialize(context, source);
        }
        #endregion
        #region Overridden Methods
        /// <summary>
        /// Copies the children of this node to the target node.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not ApplicationRegistrationChangedAuditEventState)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the node (copies all children and properties).
        /// </summary>
        protected override NodeState CreateCopy()
        {
            ApplicationRegistrationChangedAuditEventState copy = new ApplicationRegistrationChangedAuditEventState(null);
            return copy;
        }

        /// <summary>
        /// Gets the default type definition id for the instance.
        /// </summary>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris)
        {
            return Opc.Ua.NodeId.Create(Opc.Ua.Gds.ObjectTypes.ApplicationRegistrationChangedAuditEventType, Opc.Ua.Gds.Namespaces.OpcUaGds, namespaceUris);
        }
        #endregion
    }
#endif
    #endregion
}
