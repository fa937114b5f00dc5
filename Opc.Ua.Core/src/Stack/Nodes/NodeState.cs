using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// What changed in a node since its change masks were last cleared.
    /// </summary>
    [Flags]
    public enum NodeStateChangeMasks
    {
        None = 0,
        Children = 1,
        References = 2,
        NonValue = 4,
        Value = 8,
        Deleted = 16
    }

    /// <summary>
    /// Called when a node's change masks are cleared after a change.
    /// </summary>
    public delegate void NodeStateChangedHandler(ISystemContext context, NodeState node, NodeStateChangeMasks changes);

    /// <summary>
    /// Called when a node's change masks are cleared after a change, asynchronously.
    /// </summary>
    public delegate ValueTask NodeStateChangedAsyncHandler(ISystemContext context, NodeState node, NodeStateChangeMasks changes, CancellationToken cancellationToken);

    /// <summary>
    /// Called when an attribute is read; may change the value returned.
    /// </summary>
    public delegate ServiceResult NodeAttributeEventHandler<T>(ISystemContext context, NodeState node, ref T value);

    /// <summary>
    /// Called when a node reports an event.
    /// </summary>
    public delegate void NodeStateReportEventHandler(ISystemContext context, NodeState node, BaseEventState e);

    /// <summary>
    /// Called when a node reports an event, asynchronously.
    /// </summary>
    public delegate ValueTask NodeStateReportEventAsyncHandler(ISystemContext context, NodeState node, BaseEventState e, CancellationToken cancellationToken);

    /// <summary>
    /// A node of the address space held in memory: its attributes, its children and its
    /// references. Subclasses add the attributes of their node class.
    /// </summary>
    public abstract partial class NodeState : ICloneable
    {
        private readonly NodeClass m_nodeClass;
        private NodeId m_nodeId;
        private QualifiedName m_browseName;
        private LocalizedText m_displayName;
        private LocalizedText m_description;
        private AttributeWriteMask m_writeMask;
        private AttributeWriteMask m_userWriteMask;
        private ArrayOf<RolePermissionType> m_rolePermissions;
        private ArrayOf<RolePermissionType> m_userRolePermissions;
        private AccessRestrictionType? m_accessRestrictions;
        private long m_permissionVersion;
        private NodeId m_modellingRuleId;
        private readonly List<BaseInstanceState> m_children = [];
        private readonly ReferenceDictionary<NodeState> m_references = new();
        private readonly ReferenceDictionary<NodeState> m_notifiers = new();
        private bool m_initialized;

        /// <summary>
        /// Creates a node of a node class.
        /// </summary>
        protected NodeState(NodeClass nodeClass)
        {
            m_nodeClass = nodeClass;
        }

        /// <summary>
        /// The node class.
        /// </summary>
        public NodeClass NodeClass => m_nodeClass;

        /// <summary>
        /// The name the model gives the node in code.
        /// </summary>
        public string SymbolicName { get; set; }

        /// <summary>
        /// The node id.
        /// </summary>
        public NodeId NodeId
        {
            get => m_nodeId;
            set
            {
                if (m_nodeId != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_nodeId = value;
            }
        }

        /// <summary>
        /// The browse name.
        /// </summary>
        public QualifiedName BrowseName
        {
            get => m_browseName;
            set
            {
                if (m_browseName != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_browseName = value;
            }
        }

        /// <summary>
        /// The display name.
        /// </summary>
        public LocalizedText DisplayName
        {
            get => m_displayName;
            set
            {
                if (m_displayName != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_displayName = value;
            }
        }

        /// <summary>
        /// The description.
        /// </summary>
        public LocalizedText Description
        {
            get => m_description;
            set
            {
                if (m_description != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_description = value;
            }
        }

        /// <summary>
        /// The attributes any client may write.
        /// </summary>
        public AttributeWriteMask WriteMask
        {
            get => m_writeMask;
            set
            {
                if (m_writeMask != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_writeMask = value;
            }
        }

        /// <summary>
        /// The attributes the current user may write.
        /// </summary>
        public AttributeWriteMask UserWriteMask
        {
            get => m_userWriteMask;
            set
            {
                if (m_userWriteMask != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.NonValue;
                }
                m_userWriteMask = value;
            }
        }

        /// <summary>
        /// The permissions of the roles on the node; null when the namespace defaults apply.
        /// </summary>
        public ArrayOf<RolePermissionType> RolePermissions
        {
            get => m_rolePermissions;
            set
            {
                m_rolePermissions = value;
                PermissionsChanged();
            }
        }

        /// <summary>
        /// The permissions of the current user's roles on the node.
        /// </summary>
        public ArrayOf<RolePermissionType> UserRolePermissions
        {
            get => m_userRolePermissions;
            set
            {
                m_userRolePermissions = value;
                PermissionsChanged();
            }
        }

        /// <summary>
        /// The restrictions on access to the node; null when the namespace defaults apply.
        /// </summary>
        public AccessRestrictionType? AccessRestrictions
        {
            get => m_accessRestrictions;
            set
            {
                m_accessRestrictions = value;
                PermissionsChanged();
            }
        }

        /// <summary>
        /// Counts the changes of the permissions and restrictions, so cached access decisions can
        /// tell they are stale.
        /// </summary>
        public long PermissionVersion => Interlocked.Read(ref m_permissionVersion);

        /// <summary>
        /// The modelling rule, set on the declarations of a type.
        /// </summary>
        public NodeId ModellingRuleId
        {
            get => m_modellingRuleId;
            set
            {
                if (m_modellingRuleId != value)
                {
                    ChangeMasks |= NodeStateChangeMasks.References;
                }
                m_modellingRuleId = value;
            }
        }

        /// <summary>
        /// The numeric identifier the model gives the node.
        /// </summary>
        public uint NumericId { get; set; }

        /// <summary>
        /// An object the application attaches to the node.
        /// </summary>
        public object Handle { get; set; }

        /// <summary>
        /// The specification that defines the node.
        /// </summary>
        public string Specification { get; set; }

        /// <summary>
        /// The release status of the node in its model.
        /// </summary>
        public Opc.Ua.Export.ReleaseStatus ReleaseStatus { get; set; }

        /// <summary>
        /// True when the node is part of a type definition rather than of an instance.
        /// </summary>
        public bool IsPartOfTypeHierarchy { get; set; }

        /// <summary>
        /// What changed since the masks were last cleared.
        /// </summary>
        public NodeStateChangeMasks ChangeMasks { get; set; }

        /// <summary>
        /// Called by ClearChangeMasks when something changed.
        /// </summary>
        public NodeStateChangedHandler OnStateChanged;

        /// <summary>
        /// Called by ClearChangeMasksAsync when something changed.
        /// </summary>
        public NodeStateChangedAsyncHandler OnStateChangedAsync;

        /// <summary>
        /// Called when the RolePermissions attribute is read.
        /// </summary>
        public NodeAttributeEventHandler<ArrayOf<RolePermissionType>> OnReadRolePermissions;

        /// <summary>
        /// Called when the UserRolePermissions attribute is read.
        /// </summary>
        public NodeAttributeEventHandler<ArrayOf<RolePermissionType>> OnReadUserRolePermissions;

        /// <summary>
        /// Called when the AccessRestrictions attribute is read.
        /// </summary>
        public NodeAttributeEventHandler<AccessRestrictionType?> OnReadAccessRestrictions;

        /// <summary>
        /// Called when the node reports an event, before the event goes to its notifiers.
        /// </summary>
        public NodeStateReportEventHandler OnReportEvent;

        /// <summary>
        /// Called when the node reports an event asynchronously.
        /// </summary>
        public NodeStateReportEventAsyncHandler OnReportEventAsync;

        private void PermissionsChanged()
        {
            Interlocked.Increment(ref m_permissionVersion);
            ChangeMasks |= NodeStateChangeMasks.NonValue;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return $"{m_nodeClass} {(m_displayName.IsNull ? m_browseName.ToString() : m_displayName.ToString())} [{m_nodeId}]";
        }

        #region Create and initialize
        /// <summary>
        /// Initializes the node from another that serves as its template.
        /// </summary>
        public void Create(ISystemContext context, NodeState source)
        {
            m_initialized = true;
            if (source != null && !ReferenceEquals(source, this))
            {
                Initialize(context, source);
            }
        }

        /// <summary>
        /// Initializes the node from its type model, with the ids and names given; null values
        /// keep the model's. With assignNodeIds the node id factory names the node and its
        /// children.
        /// </summary>
        public void Create(
            ISystemContext context,
            NodeId nodeId,
            QualifiedName browseName,
            LocalizedText displayName,
            bool assignNodeIds)
        {
            m_initialized = true;
            if (!nodeId.IsNull)
            {
                NodeId = nodeId;
            }
            if (!browseName.IsNull)
            {
                BrowseName = browseName;
            }
            if (!displayName.IsNull)
            {
                DisplayName = displayName;
            }
            Initialize(context);
            InitializeOptionalChildren(context);
            if (!nodeId.IsNull)
            {
                NodeId = nodeId;
            }
            if (!browseName.IsNull)
            {
                BrowseName = browseName;
                if (displayName.IsNull && !string.IsNullOrEmpty(browseName.Name))
                {
                    DisplayName = new LocalizedText(browseName.Name);
                }
            }
            if (!displayName.IsNull)
            {
                DisplayName = displayName;
            }
            if (assignNodeIds && context?.NodeIdFactory != null)
            {
                if (nodeId.IsNull)
                {
                    NodeInstanceExtensions.AssignInstanceNodeId(context, this);
                }
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, this, NodeId, null);
            }
            ClearChangeMasks(context, true);
        }

        /// <summary>
        /// Marks the node as part of a server's predefined address space and clears its masks.
        /// </summary>
        public void CreateAsPredefinedNode(ISystemContext context)
        {
            m_initialized = true;
            ClearChangeMasks(context, true);
        }

        /// <summary>
        /// Sets the defaults of the node class; subclasses build their type's children.
        /// </summary>
        protected virtual void Initialize(ISystemContext context)
        {
        }

        /// <summary>
        /// Copies the attributes and children of the template; ids and names the node already
        /// has are kept.
        /// </summary>
        protected virtual void Initialize(ISystemContext context, NodeState source)
        {
            if (m_nodeId.IsNull)
            {
                NodeId = source.m_nodeId;
            }
            SymbolicName ??= source.SymbolicName;
            if (m_browseName.IsNull)
            {
                BrowseName = source.m_browseName;
            }
            if (m_displayName.IsNull)
            {
                DisplayName = source.m_displayName;
            }
            if (m_description.IsNull)
            {
                Description = source.m_description;
            }
            WriteMask = source.m_writeMask;
            UserWriteMask = source.m_userWriteMask;
            if (m_rolePermissions.IsNull && !source.m_rolePermissions.IsNull)
            {
                RolePermissions = source.m_rolePermissions;
            }
            if (m_accessRestrictions == null && source.m_accessRestrictions != null)
            {
                AccessRestrictions = source.m_accessRestrictions;
            }
            if (NumericId == 0)
            {
                NumericId = source.NumericId;
            }
            Specification ??= source.Specification;

            foreach (IReference reference in source.GetExplicitReferences())
            {
                AddReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
            }

            var children = new List<BaseInstanceState>();
            source.GetChildren(context, children);
            foreach (BaseInstanceState sourceChild in children)
            {
                BaseInstanceState child = FindChild(context, sourceChild.BrowseName, false, null, false)
                    ?? FindChild(context, sourceChild.BrowseName, true, null, false);
                if (child == null)
                {
                    child = (BaseInstanceState)sourceChild.Clone();
                    child.Parent = this;
                    AddChild(child);
                    continue;
                }
                child.Create(context, sourceChild);
            }
        }

        /// <summary>
        /// Builds the optional children that were added but not yet initialized from their
        /// type model.
        /// </summary>
        protected virtual void InitializeOptionalChildren(ISystemContext context)
        {
            List<BaseInstanceState> children;
            lock (m_children)
            {
                children = m_children.FindAll(NeedsOptionalInitialization);
            }
            foreach (BaseInstanceState child in children)
            {
                child.m_initialized = true;
                child.Initialize(context);
            }
        }

        /// <summary>
        /// True when a child was added but not yet initialized from its model.
        /// </summary>
        public static bool NeedsOptionalInitialization(NodeState child)
        {
            return child != null && !child.m_initialized;
        }
        #endregion

        #region Children
        /// <summary>
        /// Adds a child; it becomes the child's parent when it has none.
        /// </summary>
        public void AddChild(BaseInstanceState child)
        {
            if (child == null)
            {
                throw new ArgumentNullException(nameof(child));
            }
            child.Parent ??= this;
            lock (m_children)
            {
                if (!m_children.Contains(child))
                {
                    m_children.Add(child);
                }
            }
            ChangeMasks |= NodeStateChangeMasks.Children;
        }

        /// <summary>
        /// Removes a child.
        /// </summary>
        public void RemoveChild(BaseInstanceState child)
        {
            if (child == null)
            {
                return;
            }
            RemoveExplicitlyDefinedChild(child);
            lock (m_children)
            {
                m_children.Remove(child);
            }
            if (ReferenceEquals(child.Parent, this))
            {
                child.Parent = null;
            }
            ChangeMasks |= NodeStateChangeMasks.Children;
        }

        /// <summary>
        /// Puts the child in place of the child with the same browse name, or adds it.
        /// </summary>
        public void ReplaceChild(ISystemContext context, BaseInstanceState child)
        {
            if (child == null)
            {
                throw new ArgumentNullException(nameof(child));
            }
            BaseInstanceState existing = FindChild(context, child.BrowseName, false, null, false);
            if (existing != null && !ReferenceEquals(existing, child))
            {
                RemoveChild(existing);
            }
            if (FindChild(context, child.BrowseName, true, child, false) != child)
            {
                AddChild(child);
            }
            child.Parent ??= this;
        }

        /// <summary>
        /// Clears the field of a child that a subclass declares.
        /// </summary>
        protected virtual void RemoveExplicitlyDefinedChild(BaseInstanceState child)
        {
        }

        /// <summary>
        /// Adds the children of the node to the list.
        /// </summary>
        public virtual void GetChildren(ISystemContext context, IList<BaseInstanceState> children)
        {
            lock (m_children)
            {
                foreach (BaseInstanceState child in m_children)
                {
                    children.Add(child);
                }
            }
        }

        /// <summary>
        /// The direct children of the node, for walks over the predefined nodes.
        /// </summary>
        public List<BaseInstanceState> GetPredefinedChildren(ISystemContext context)
        {
            var children = new List<BaseInstanceState>();
            GetChildren(context, children);
            return children;
        }

        /// <summary>
        /// Finds a child by browse name.
        /// </summary>
        public BaseInstanceState FindChild(ISystemContext context, QualifiedName browseName)
        {
            return FindChild(context, browseName, false, null, false);
        }

        /// <summary>
        /// Follows a path of browse names down the children.
        /// </summary>
        public BaseInstanceState FindChild(ISystemContext context, IReadOnlyList<QualifiedName> browsePath)
        {
            NodeState node = this;
            BaseInstanceState child = null;
            for (int ii = 0; browsePath != null && ii < browsePath.Count; ii++)
            {
                child = node.FindChild(context, browsePath[ii]);
                if (child == null)
                {
                    return null;
                }
                node = child;
            }
            return child;
        }

        /// <summary>
        /// Follows a path of browse names down the children.
        /// </summary>
        public BaseInstanceState FindChild(ISystemContext context, ArrayOf<QualifiedName> browsePath)
        {
            return FindChild(context, (IReadOnlyList<QualifiedName>)browsePath);
        }

        /// <summary>
        /// Finds a child whose browse name matches in name and namespace.
        /// </summary>
        public BaseInstanceState FindChildWithQualifiedName(ISystemContext context, QualifiedName browseName)
        {
            var children = new List<BaseInstanceState>();
            GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                if (child.BrowseName == browseName)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the optional child the type declares under the browse name, or returns the
        /// existing one.
        /// </summary>
        public BaseInstanceState CreateChild(ISystemContext context, QualifiedName browseName, bool assignNodeIds = true)
        {
            return FindChild(context, browseName, true, null, assignNodeIds);
        }

        /// <summary>
        /// Finds a child. With createOrReplace, a child the type declares is created when missing,
        /// or replaced by (or initialized from) the replacement.
        /// </summary>
        protected virtual BaseInstanceState FindChild(
            ISystemContext context,
            QualifiedName browseName,
            bool createOrReplace,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds = true)
        {
            if (browseName.IsNull)
            {
                return null;
            }
            BaseInstanceState found = FindDynamicChild(browseName);
            if (!createOrReplace)
            {
                return found;
            }
            MethodInfo method = FindCreateOrReplaceMethod(GetType(), browseName.Name);
            if (method != null && typeof(BaseInstanceState).IsAssignableFrom(method.ReturnType))
            {
                return (BaseInstanceState)method.Invoke(this, [context, replacement, assignInstanceNodeIds]);
            }
            if (replacement == null)
            {
                return found;
            }
            if (found != null && !ReferenceEquals(found, replacement))
            {
                RemoveChild(found);
            }
            replacement.Parent ??= this;
            AddChild(replacement);
            return replacement;
        }

        /// <summary>
        /// The most derived public CreateOrReplace method of a declared child.
        /// </summary>
        private static MethodInfo FindCreateOrReplaceMethod(Type type, string name)
        {
            for (Type current = type; current != null && current != typeof(NodeState); current = current.BaseType)
            {
                MethodInfo method = current.GetMethod(
                    "CreateOrReplace" + name,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly,
                    null,
                    [typeof(ISystemContext), typeof(BaseInstanceState), typeof(bool)],
                    null);
                if (method != null)
                {
                    return method;
                }
            }
            return null;
        }

        private BaseInstanceState FindDynamicChild(QualifiedName browseName)
        {
            BaseInstanceState byName = null;
            lock (m_children)
            {
                foreach (BaseInstanceState child in m_children)
                {
                    if (child.BrowseName == browseName)
                    {
                        return child;
                    }
                    if (byName == null && child.BrowseName.Name == browseName.Name)
                    {
                        byName = child;
                    }
                }
            }
            return byName;
        }

        /// <summary>
        /// The child the type declares under a name of the OPC UA namespace.
        /// </summary>
        protected T GetChild<T>(string name) where T : BaseInstanceState
        {
            return FindDynamicChild(new QualifiedName(name)) as T;
        }

        /// <summary>
        /// Puts a child the type declares under a name of the OPC UA namespace.
        /// </summary>
        protected void SetChild<T>(string name, T value) where T : BaseInstanceState
        {
            BaseInstanceState existing = FindDynamicChild(new QualifiedName(name));
            if (ReferenceEquals(existing, value))
            {
                return;
            }
            if (existing != null)
            {
                RemoveChild(existing);
            }
            if (value != null)
            {
                if (value.BrowseName.IsNull)
                {
                    value.BrowseName = new QualifiedName(name);
                }
                if (value.DisplayName.IsNull)
                {
                    value.DisplayName = new LocalizedText(name);
                }
                value.SymbolicName ??= name;
                AddChild(value);
            }
            ChangeMasks |= NodeStateChangeMasks.Children;
        }

        /// <summary>
        /// Creates, replaces or initializes a child the type declares. A replacement of the
        /// child's class takes its place; any other replacement is its template.
        /// </summary>
        protected T CreateOrReplaceChild<T>(
            ISystemContext context,
            string name,
            BaseInstanceState replacement,
            bool assignInstanceNodeIds,
            Func<T> create)
            where T : BaseInstanceState
        {
            T child = GetChild<T>(name);
            if (replacement is T typed)
            {
                typed.Parent ??= this;
                SetChild(name, typed);
                child = typed;
            }
            else
            {
                if (child == null)
                {
                    child = create();
                    child.Parent ??= this;
                    SetChild(name, child);
                    child.Initialize(context);
                    child.m_initialized = true;
                }
                if (replacement != null)
                {
                    child.Create(context, replacement);
                }
            }
            if (assignInstanceNodeIds && context?.NodeIdFactory != null && child.NodeId.IsNull)
            {
                NodeId id = NodeInstanceExtensions.AssignInstanceNodeId(context, child);
                NodeInstanceExtensions.AssignInstanceChildNodeIds(context, child, id, this);
            }
            return child;
        }

        /// <summary>
        /// A new property of a child the type declares, holding values of T.
        /// </summary>
        protected PropertyState<T> NewProperty<T>(NodeId dataTypeId, int valueRank = ValueRanks.Scalar)
        {
            return DeclareVariable(PropertyState<T>.With<VariantBuilder>(this), dataTypeId, valueRank, VariableTypeIds.PropertyType, ReferenceTypeIds.HasProperty);
        }

        /// <summary>
        /// A new property of a child the type declares, holding values of any type.
        /// </summary>
        protected PropertyState NewProperty(uint dataTypeId = (uint)BuiltInType.Variant, int valueRank = ValueRanks.Scalar)
        {
            return DeclareVariable(new PropertyState(this), dataTypeId, valueRank, VariableTypeIds.PropertyType, ReferenceTypeIds.HasProperty);
        }

        /// <summary>
        /// A new method of a child the type declares, with its arguments.
        /// </summary>
        protected MethodState NewMethod(ArrayOf<Argument> inputArguments = default, ArrayOf<Argument> outputArguments = default)
        {
            var method = new MethodState(this) { ReferenceTypeId = ReferenceTypeIds.HasComponent };
            method.DeclareArguments(null, inputArguments, outputArguments);
            return method;
        }

        /// <summary>
        /// Gives a variable of a child the type declares its data type, rank, type definition
        /// and reference from the parent.
        /// </summary>
        protected static T DeclareVariable<T>(T variable, NodeId dataTypeId, int valueRank, NodeId typeDefinitionId, NodeId referenceTypeId)
            where T : BaseVariableState
        {
            variable.DataType = dataTypeId;
            variable.ValueRank = valueRank;
            if (valueRank >= ValueRanks.OneDimension)
            {
                variable.ArrayDimensions = new ArrayOf<uint>(new uint[valueRank]);
            }
            if (!typeDefinitionId.IsNull)
            {
                variable.TypeDefinitionId = typeDefinitionId;
            }
            variable.ReferenceTypeId = referenceTypeId;
            return variable;
        }

        /// <summary>
        /// Gives an object or method of a child the type declares its type definition and
        /// reference from the parent.
        /// </summary>
        protected static T DeclareInstance<T>(T instance, NodeId typeDefinitionId, NodeId referenceTypeId)
            where T : BaseInstanceState
        {
            if (!typeDefinitionId.IsNull)
            {
                instance.TypeDefinitionId = typeDefinitionId;
            }
            instance.ReferenceTypeId = referenceTypeId;
            return instance;
        }

        /// <summary>
        /// Gives an added optional child the node id asked for, if any.
        /// </summary>
        protected static void SetRequestedNodeId(NodeState child, NodeId nodeId)
        {
            if (!nodeId.IsNull)
            {
                child.NodeId = nodeId;
            }
        }

        /// <summary>
        /// Sets the value of a child variable. A node as the value gives its value and the values
        /// of its children with the same names.
        /// </summary>
        public void SetChildValue(ISystemContext context, QualifiedName browseName, object value, bool copy)
        {
            if (FindChild(context, browseName) is not BaseVariableState child)
            {
                return;
            }
            if (value is BaseVariableState source)
            {
                child.CopyValuesFrom(context, source, copy);
                return;
            }
            Variant variant = value is Variant v ? v : Variant.FromObject(value);
            if (copy && variant.Value is ICloneable cloneable)
            {
                variant = Variant.FromObject(cloneable.Clone());
            }
            child.WrappedValue = variant;
        }
        #endregion

        #region References
        /// <summary>
        /// Adds a reference to another node.
        /// </summary>
        public void AddReference(NodeId referenceTypeId, bool isInverse, ExpandedNodeId targetId)
        {
            var reference = new NodeStateReference(referenceTypeId, isInverse, targetId);
            lock (m_references)
            {
                if (!m_references.ContainsKey(reference))
                {
                    m_references.Add(reference, null);
                    ChangeMasks |= NodeStateChangeMasks.References;
                }
            }
        }

        /// <summary>
        /// Adds references to other nodes.
        /// </summary>
        public void AddReferences(IEnumerable<IReference> references)
        {
            foreach (IReference reference in references ?? [])
            {
                AddReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
            }
        }

        /// <summary>
        /// Removes a reference; false when the node does not hold it.
        /// </summary>
        public bool RemoveReference(NodeId referenceTypeId, bool isInverse, ExpandedNodeId targetId)
        {
            lock (m_references)
            {
                if (m_references.Remove(new NodeStateReference(referenceTypeId, isInverse, targetId)))
                {
                    ChangeMasks |= NodeStateChangeMasks.References;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the node holds the reference.
        /// </summary>
        public bool ReferenceExists(NodeId referenceTypeId, bool isInverse, ExpandedNodeId targetId)
        {
            lock (m_references)
            {
                return m_references.ContainsKey(new NodeStateReference(referenceTypeId, isInverse, targetId));
            }
        }

        /// <summary>
        /// The references added to the node, without those its attributes and children imply.
        /// </summary>
        public ArrayOf<IReference> GetExplicitReferences()
        {
            lock (m_references)
            {
                var references = new IReference[m_references.Count];
                m_references.Keys.CopyTo(references, 0);
                return references;
            }
        }

        /// <summary>
        /// Adds all references of the node to the list: those added to it, those to its children,
        /// its notifiers and those its attributes imply (type definition, modelling rule,
        /// parent, super type).
        /// </summary>
        public virtual void GetReferences(ISystemContext context, IList<IReference> references)
        {
            var found = new List<IReference>();
            lock (m_notifiers)
            {
                foreach (KeyValuePair<IReference, NodeState> notifier in m_notifiers)
                {
                    found.Add(new NodeStateReference(notifier.Key.ReferenceTypeId, notifier.Key.IsInverse, notifier.Value));
                }
            }
            var children = new List<BaseInstanceState>();
            GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                NodeId referenceTypeId = child.ReferenceTypeId.IsNull ? child.GetDefaultReferenceTypeId() : child.ReferenceTypeId;
                found.Add(new NodeStateReference(referenceTypeId, false, child));
            }
            GetImpliedReferences(context, found);
            found.AddRange(GetExplicitReferences());
            // A reference the node holds and one its attributes imply are reported once.
            var reported = new HashSet<IReference>(ReferenceComparer.Default);
            foreach (IReference reference in found)
            {
                if (reported.Add(reference))
                {
                    references.Add(reference);
                }
            }
        }

        /// <summary>
        /// Adds the references the attributes of the node imply.
        /// </summary>
        protected virtual void GetImpliedReferences(ISystemContext context, IList<IReference> references)
        {
        }

        /// <summary>
        /// Replaces the targets of the references of the node and its children by the mapped
        /// ids.
        /// </summary>
        public void UpdateReferenceTargets(ISystemContext context, IDictionary<NodeId, NodeId> mappingTable)
        {
            if (mappingTable == null)
            {
                return;
            }
            foreach (IReference reference in GetExplicitReferences())
            {
                if (reference.TargetId.IsAbsolute || reference.TargetId.NamespaceUri != null)
                {
                    continue;
                }
                if (mappingTable.TryGetValue(reference.TargetId.InnerNodeId, out NodeId target) && target != reference.TargetId.InnerNodeId)
                {
                    RemoveReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
                    AddReference(reference.ReferenceTypeId, reference.IsInverse, target);
                }
            }
            var children = new List<BaseInstanceState>();
            GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                child.UpdateReferenceTargets(context, mappingTable);
            }
        }

        /// <summary>
        /// Makes a node a notifier of this one: events reported by an inverse notifier's source
        /// reach this node. The target gets the reference of the other direction.
        /// </summary>
        public void AddNotifier(ISystemContext context, NodeId referenceTypeId, bool isInverse, NodeState target)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }
            lock (m_notifiers)
            {
                m_notifiers[new NodeStateReference(referenceTypeId, isInverse, target)] = target;
            }
            lock (target.m_notifiers)
            {
                target.m_notifiers[new NodeStateReference(referenceTypeId, !isInverse, this)] = this;
            }
            ChangeMasks |= NodeStateChangeMasks.References;
            target.ChangeMasks |= NodeStateChangeMasks.References;
        }

        /// <summary>
        /// Removes a node as notifier; bidirectional removes this node from the target too.
        /// </summary>
        public void RemoveNotifier(ISystemContext context, NodeState target, bool bidirectional)
        {
            if (target == null)
            {
                return;
            }
            RemoveNotifierEntries(target);
            if (bidirectional)
            {
                target.RemoveNotifierEntries(this);
            }
        }

        private void RemoveNotifierEntries(NodeState target)
        {
            lock (m_notifiers)
            {
                var remove = new List<IReference>();
                foreach (KeyValuePair<IReference, NodeState> entry in m_notifiers)
                {
                    if (ReferenceEquals(entry.Value, target))
                    {
                        remove.Add(entry.Key);
                    }
                }
                foreach (IReference key in remove)
                {
                    m_notifiers.Remove(key);
                }
                if (remove.Count > 0)
                {
                    ChangeMasks |= NodeStateChangeMasks.References;
                }
            }
        }

        /// <summary>
        /// Reports an event: the handler of the node sees it, then every node that this node is
        /// an inverse notifier of.
        /// </summary>
        public void ReportEvent(ISystemContext context, BaseEventState e)
        {
            ReportEvent(context, e, []);
        }

        private void ReportEvent(ISystemContext context, BaseEventState e, HashSet<NodeState> visited)
        {
            if (!visited.Add(this))
            {
                return;
            }
            OnReportEvent?.Invoke(context, this, e);
            foreach (NodeState notifier in GetInverseNotifiers())
            {
                notifier.ReportEvent(context, e, visited);
            }
        }

        /// <summary>
        /// Reports an event asynchronously, as ReportEvent does.
        /// </summary>
        public async ValueTask ReportEventAsync(ISystemContext context, BaseEventState e, CancellationToken cancellationToken = default)
        {
            var visited = new HashSet<NodeState>();
            var pending = new Queue<NodeState>();
            pending.Enqueue(this);
            while (pending.Count > 0)
            {
                NodeState node = pending.Dequeue();
                if (!visited.Add(node))
                {
                    continue;
                }
                cancellationToken.ThrowIfCancellationRequested();
                node.OnReportEvent?.Invoke(context, node, e);
                if (node.OnReportEventAsync != null)
                {
                    await node.OnReportEventAsync(context, node, e, cancellationToken).ConfigureAwait(false);
                }
                foreach (NodeState notifier in node.GetInverseNotifiers())
                {
                    pending.Enqueue(notifier);
                }
            }
        }

        private List<NodeState> GetInverseNotifiers()
        {
            var notifiers = new List<NodeState>();
            lock (m_notifiers)
            {
                foreach (KeyValuePair<IReference, NodeState> entry in m_notifiers)
                {
                    if (entry.Key.IsInverse)
                    {
                        notifiers.Add(entry.Value);
                    }
                }
            }
            return notifiers;
        }

        /// <summary>
        /// Prepares a change of the references of the node whose images before and after can be
        /// published before the change is made.
        /// </summary>
        public ReferenceUpdate PrepareReferenceUpdate(IEnumerable<IReference> referencesToAdd, IEnumerable<IReference> referencesToRemove)
        {
            ArrayOf<IReference> before = GetExplicitReferences();
            var after = new List<IReference>(before);
            foreach (IReference reference in referencesToRemove ?? [])
            {
                after.RemoveAll(x => NodeStateReference.AreEqual(x, reference));
            }
            foreach (IReference reference in referencesToAdd ?? [])
            {
                if (!after.Exists(x => NodeStateReference.AreEqual(x, reference)))
                {
                    after.Add(reference);
                }
            }
            return new ReferenceUpdate(this, before, after);
        }

        /// <summary>
        /// A prepared change of a node's references with its images before and after.
        /// </summary>
        public sealed class ReferenceUpdate
        {
            private int m_state;

            internal ReferenceUpdate(NodeState owner, ArrayOf<IReference> before, ArrayOf<IReference> after)
            {
                Owner = owner;
                Before = before;
                After = after;
            }

            /// <summary>
            /// The node whose references change.
            /// </summary>
            public NodeState Owner { get; }

            /// <summary>
            /// The references before the change.
            /// </summary>
            public ArrayOf<IReference> Before { get; }

            /// <summary>
            /// The references after the change.
            /// </summary>
            public ArrayOf<IReference> After { get; }

            /// <summary>
            /// Removes from the node the references the change withdraws.
            /// </summary>
            public void Remove()
            {
                if (Interlocked.CompareExchange(ref m_state, 1, 0) != 0)
                {
                    return;
                }
                foreach (IReference reference in Before)
                {
                    if (!Contains(After, reference))
                    {
                        Owner.RemoveReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
                    }
                }
            }

            /// <summary>
            /// Adds to the node the references the change brings; removes the withdrawn ones if
            /// Remove was not called.
            /// </summary>
            public void Complete()
            {
                Remove();
                if (Interlocked.Exchange(ref m_state, 2) == 2)
                {
                    return;
                }
                foreach (IReference reference in After)
                {
                    if (!Contains(Before, reference))
                    {
                        Owner.AddReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
                    }
                }
            }

            private static bool Contains(ArrayOf<IReference> references, IReference reference)
            {
                foreach (IReference item in references)
                {
                    if (NodeStateReference.AreEqual(item, reference))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region Change masks
        /// <summary>
        /// Tells OnStateChanged what changed and clears the masks, of the children too when asked.
        /// </summary>
        public void ClearChangeMasks(ISystemContext context, bool includeChildren)
        {
            if (includeChildren)
            {
                var children = new List<BaseInstanceState>();
                GetChildren(context, children);
                foreach (BaseInstanceState child in children)
                {
                    child.ClearChangeMasks(context, true);
                }
            }
            NodeStateChangeMasks changes = ChangeMasks;
            if (changes != NodeStateChangeMasks.None)
            {
                ChangeMasks = NodeStateChangeMasks.None;
                OnStateChanged?.Invoke(context, this, changes);
            }
        }
        /// <summary>
        /// Tells OnStateChanged and OnStateChangedAsync what changed and clears the masks, of
        /// the children too when asked.
        /// </summary>
        public async ValueTask ClearChangeMasksAsync(ISystemContext context, bool includeChildren, CancellationToken cancellationToken = default)
        {
            if (includeChildren)
            {
                var children = new List<BaseInstanceState>();
                GetChildren(context, children);
                foreach (BaseInstanceState child in children)
                {
                    await child.ClearChangeMasksAsync(context, true, cancellationToken).ConfigureAwait(false);
                }
            }
            NodeStateChangeMasks changes = ChangeMasks;
            if (changes != NodeStateChangeMasks.None)
            {
                ChangeMasks = NodeStateChangeMasks.None;
                OnStateChanged?.Invoke(context, this, changes);
                if (OnStateChangedAsync != null)
                {
                    await OnStateChangedAsync(context, this, changes, cancellationToken).ConfigureAwait(false);
                }
            }
        }
        #endregion

        #region Copy and compare
        /// <summary>
        /// A deep copy of the node and its children.
        /// </summary>
        public virtual object Clone()
        {
            NodeState clone = CreateCopy();
            CopyTo(clone);
            return clone;
        }

        /// <summary>
        /// A clone of a child that belongs to another parent.
        /// </summary>
        public static T CloneChild<T>(T child, NodeState parent) where T : BaseInstanceState
        {
            if (child == null)
            {
                return null;
            }
            var clone = (T)child.Clone();
            clone.Parent = parent;
            return clone;
        }

        /// <summary>
        /// Creates an empty node of the same class.
        /// </summary>
        protected virtual NodeState CreateCopy()
        {
            Type type = GetType();
            ConstructorInfo constructor = type.GetConstructor([typeof(NodeState)]);
            if (constructor != null)
            {
                return (NodeState)constructor.Invoke([null]);
            }
            return (NodeState)Activator.CreateInstance(type, true);
        }

        /// <summary>
        /// Copies the attributes, references and children into another node.
        /// </summary>
        protected virtual void CopyTo(NodeState target)
        {
            target.m_nodeId = m_nodeId;
            target.SymbolicName = SymbolicName;
            target.m_browseName = m_browseName;
            target.m_displayName = m_displayName;
            target.m_description = m_description;
            target.m_writeMask = m_writeMask;
            target.m_userWriteMask = m_userWriteMask;
            target.m_rolePermissions = m_rolePermissions;
            target.m_userRolePermissions = m_userRolePermissions;
            target.m_accessRestrictions = m_accessRestrictions;
            target.m_modellingRuleId = m_modellingRuleId;
            target.NumericId = NumericId;
            target.Handle = Handle;
            target.Specification = Specification;
            target.ReleaseStatus = ReleaseStatus;
            target.IsPartOfTypeHierarchy = IsPartOfTypeHierarchy;
            target.m_initialized = m_initialized;
            target.OnReadRolePermissions = OnReadRolePermissions;
            target.OnReadUserRolePermissions = OnReadUserRolePermissions;
            target.OnReadAccessRestrictions = OnReadAccessRestrictions;
            foreach (IReference reference in GetExplicitReferences())
            {
                target.AddReference(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId);
            }
            lock (m_children)
            {
                foreach (BaseInstanceState child in m_children)
                {
                    BaseInstanceState clone = CloneChild(child, target);
                    lock (target.m_children)
                    {
                        target.m_children.RemoveAll(x => x.BrowseName == clone.BrowseName);
                        target.m_children.Add(clone);
                    }
                }
            }
            target.ChangeMasks = NodeStateChangeMasks.None;
        }

        /// <summary>
        /// True when the other node has the same attributes, references and children.
        /// </summary>
        public virtual bool DeepEquals(NodeState node)
        {
            if (ReferenceEquals(this, node))
            {
                return true;
            }
            if (node == null ||
                node.m_nodeClass != m_nodeClass ||
                node.m_nodeId != m_nodeId ||
                node.m_browseName != m_browseName ||
                node.m_displayName != m_displayName ||
                node.m_description != m_description ||
                node.m_writeMask != m_writeMask ||
                node.m_modellingRuleId != m_modellingRuleId ||
                node.m_userWriteMask != m_userWriteMask ||
                node.m_rolePermissions.Count != m_rolePermissions.Count ||
                node.m_accessRestrictions != m_accessRestrictions)
            {
                return false;
            }
            ArrayOf<IReference> references = GetExplicitReferences();
            ArrayOf<IReference> others = node.GetExplicitReferences();
            if (references.Count != others.Count)
            {
                return false;
            }
            foreach (IReference reference in references)
            {
                if (!node.ReferenceExists(reference.ReferenceTypeId, reference.IsInverse, reference.TargetId))
                {
                    return false;
                }
            }
            var children = new List<BaseInstanceState>();
            var otherChildren = new List<BaseInstanceState>();
            lock (m_children)
            {
                children.AddRange(m_children);
            }
            lock (node.m_children)
            {
                otherChildren.AddRange(node.m_children);
            }
            if (children.Count != otherChildren.Count)
            {
                return false;
            }
            foreach (BaseInstanceState child in children)
            {
                if (!NodeStateComparer.Default.Equals(child, node.FindDynamicChild(child.BrowseName)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A hash of the attributes DeepEquals compares.
        /// </summary>
        public virtual int DeepGetHashCode()
        {
            return HashCode.Combine(m_nodeClass, m_nodeId, m_browseName, m_displayName, m_description, m_writeMask, m_accessRestrictions);
        }
        #endregion
    }

    /// <summary>
    /// Compares node states by their attributes, references and children.
    /// </summary>
    public sealed class NodeStateComparer : IEqualityComparer<NodeState>
    {
        /// <summary>
        /// The shared instance.
        /// </summary>
        public static readonly NodeStateComparer Default = new();

        /// <inheritdoc/>
        public bool Equals(NodeState x, NodeState y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            return x != null && y != null && x.DeepEquals(y);
        }

        /// <inheritdoc/>
        public int GetHashCode(NodeState obj) => obj?.DeepGetHashCode() ?? 0;
    }
}

namespace Opc.Ua.Export
{
    /// <summary>
    /// The release status of a node in its model.
    /// </summary>
    public enum ReleaseStatus
    {
        Released = 0,
        Draft = 1,
        Deprecated = 2
    }
}
