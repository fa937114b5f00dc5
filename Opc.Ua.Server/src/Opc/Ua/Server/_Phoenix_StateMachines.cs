/*
 * Defines server-side nodes for a condition state machine, its status sub state machine, and the
 * audit event raised when a condition is enabled or disabled, together with type-definition
 * classes for the status machine and the audit event. Each instance class's constructor gets its
 * type definition from that type's FindSource. FindSource looks the type up in server.TypeSources
 * and, if it is missing, builds one, whose constructor registers it. The static Construct methods
 * then pass that type's NodeId to Initialize. Children are built in InitializeChildren (mandatory)
 * and CreateChildren (optional), and Clone copies them through Initialize(NodeSource). Every
 * property accessor takes the node's DataLock.
 */
using System;
using System.Security.Principal;

using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    #region ConditionStateMachine Class
    /// <summary>
    /// An object that represents a condition.
    /// </summary>
    public class ConditionStateMachine : BaseConditionStateMachine
    {
        #region Private Fields
        /// <summary>
        /// Type definition that the constructor resolves through
        /// ConditionStateMachineType.FindSource. Both Construct methods read its NodeId, so it must
        /// be set before Initialize runs, and the constructor ensures that.
        /// </summary>
        private ConditionStateMachineType m_typeDefinition;
        /// <summary>
        /// The Enable and Disable method children come from InitializeChildren or Initialize.
        /// Enable, Disable and the Set*Callback methods use them without a null check, so they must
        /// be filled before those methods are called.
        /// </summary>
        private MethodSource m_enableMethod;
        private MethodSource m_disableMethod;
        /// <summary>
        /// Status, Severity and Comment are mandatory sub state machines. InitializeChildren builds
        /// them and the Replace methods swap them.
        /// </summary>
        private StatusStateMachine m_status;
        private SeverityStateMachine m_severity;
        private CommentStateMachine m_comment;
        /// <summary>
        /// Optional child. A null value means CommentPrevious is not specified, which is exactly
        /// what CommentPreviousSpecified reports.
        /// </summary>
        private CommentPreviousStateMachine m_commentPrevious;
        #endregion

        #region Constructors
        /// <remarks>
        /// Initializes the instance with its default type definition.
        /// </remarks>
        protected ConditionStateMachine(IServerInternal server, NodeSource parent) : base(server, parent) 
        {
            // Resolving the type definition here, before any Initialize call, lets the Construct
            // methods read m_typeDefinition.NodeId. The first FindSource call builds and registers
            // the type source.
            m_typeDefinition = ConditionStateMachineType.FindSource(server);
        }

        /// <summary>
        /// Constructs an instance of the ConditionStateMachine class.
        /// </summary>
        public static ConditionStateMachine Construct(
            IServerInternal server, 
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName, 
            uint numericId)
        {
            // The protected constructor resolves the type definition. Initialize then receives the
            // reference type, NodeId, browse name and numeric id, with the type definition's
            // NodeId as the last argument.
            ConditionStateMachine node = new ConditionStateMachine(server, parent);
            node.Initialize(
                referenceTypeId,
                nodeId,
                browseName, 
                numericId,
                node.m_typeDefinition.NodeId);
            return node;
        }

        /// <summary>
        /// Constructor for datatypes and encodings.
        /// </summary>
        public static ConditionStateMachine Construct(IServerInternal server)
        {
            // No parent, reference type, NodeId or browse name is given, and the numeric id is 0;
            // only the type definition NodeId is supplied.
            ConditionStateMachine node = new ConditionStateMachine(server, null);

            node.Initialize(
                null,
                null,
                (QualifiedName)null, 
                0,
                node.m_typeDefinition.NodeId);

            return node;
        }
        #endregion
        
        #region Public Members

        /// <remarks />
        public override NodeSource Clone(NodeSource parent)
        {
            // Holding DataLock during the copy keeps the fields and children that Initialize(this)
            // reads from being swapped by other locked mutators partway through.
            lock (DataLock)
            {
                // The clone resolves its own type definition in the constructor. Initialize(this)
                // then clones each child of this node under the clone.
                ConditionStateMachine clone = new ConditionStateMachine(Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }

        #region Properties

        /// <remarks />
        public MethodSource EnableMethod
        {
            get
            {
                lock (DataLock)
                {
                    return m_enableMethod;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    // The outgoing child is removed from this node before the field changes, and a
                    // null current value skips the removal. The setter only stores the incoming
                    // value and does not call Create on it. Every child setter in this file
                    // follows the same pattern.
                    if (!Object.ReferenceEquals(m_enableMethod, null))
                    {
                        RemoveChild(m_enableMethod);
                    }

                    m_enableMethod = value;
                }
            }
        }

        /// <remarks />
        public void Enable(OperationContext context)
        {
            // C# lock is re-entrant on the same thread, so a handler such as OnEnable that takes
            // DataLock again while Call runs on this thread does not block.
            lock (DataLock)
            {
                // EnableMethod must already be non-null here; InitializeChildren or Initialize
                // sets it.
                EnableMethod.Call(context, this);
            }
        }

        /// <remarks />
        public void SetEnableCallback(NoArgumentsMethodHandler callback)
        {
            lock (DataLock)
            {
                // Registers the callback with this node as the target. OnAfterCreate uses this to
                // attach OnEnable.
                EnableMethod.SetCallback(this, callback);
            }
        }

        /// <remarks />
        public MethodSource DisableMethod
        {
            get
            {
                lock (DataLock)
                {
                    return m_disableMethod;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_disableMethod, null))
                    {
                        RemoveChild(m_disableMethod);
                    }

                    m_disableMethod = value;
                }
            }
        }

        /// <remarks />
        public void Disable(OperationContext context)
        {
            lock (DataLock)
            {
                // Same precondition as Enable: DisableMethod must already be set.
                DisableMethod.Call(context, this);
            }
        }

        /// <remarks />
        public void SetDisableCallback(NoArgumentsMethodHandler callback)
        {
            lock (DataLock)
            {
                // OnAfterCreate uses this to attach OnDisable as the Disable method's callback.
                DisableMethod.SetCallback(this, callback);
            }
        }

        /// <remarks />
        public StatusStateMachine Status
        {
            get
            {
                lock (DataLock)
                {
                    return m_status;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_status, null))
                    {
                        RemoveChild(m_status);
                    }

                    m_status = value;
                }
            }
        }

        /// <remarks />
        public void ReplaceStatus(StatusStateMachine replacement)
        {
            // A null argument is rejected before the node-manager check and before DataLock is
            // taken, so it leaves the current Status untouched.
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            // Runs before any field changes. If this check throws, the old child stays in place.
            CheckNodeManagerState();

            lock (DataLock)
            {
                // The setter removes the old Status child first. Create then receives this node's
                // NodeId, reference type 47, no explicit NodeId, the Status browse name and
                // numeric id 2799. These are the same values InitializeChildren uses for the
                // original child.
                Status = replacement;

                Status.Create(
                    NodeId,
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Status, GetNamespaceIndex(Namespaces.OpcUa)),
                    2799,
                    null);

            }
        }

        /// <remarks />
        public SeverityStateMachine Severity
        {
            get
            {
                lock (DataLock)
                {
                    return m_severity;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_severity, null))
                    {
                        RemoveChild(m_severity);
                    }

                    m_severity = value;
                }
            }
        }

        /// <remarks />
        public void ReplaceSeverity(SeverityStateMachine replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // As with ReplaceStatus, the values match InitializeChildren's Severity child:
                // reference type 47, null NodeId, numeric id 2800.
                Severity = replacement;

                Severity.Create(
                    NodeId,
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Severity, GetNamespaceIndex(Namespaces.OpcUa)),
                    2800,
                    null);

            }
        }

        /// <remarks />
        public CommentStateMachine Comment
        {
            get
            {
                lock (DataLock)
                {
                    return m_comment;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_comment, null))
                    {
                        RemoveChild(m_comment);
                    }

                    m_comment = value;
                }
            }
        }

        /// <remarks />
        public void ReplaceComment(CommentStateMachine replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // Matches InitializeChildren's Comment child: reference type 47, null NodeId,
                // numeric id 2801.
                Comment = replacement;

                Comment.Create(
                    NodeId,
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Comment, GetNamespaceIndex(Namespaces.OpcUa)),
                    2801,
                    null);

            }
        }

        /// <remarks />
        public CommentPreviousStateMachine CommentPrevious
        {
            get
            {
                lock (DataLock)
                {
                    return m_commentPrevious;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_commentPrevious, null))
                    {
                        RemoveChild(m_commentPrevious);
                    }

                    m_commentPrevious = value;
                }
            }
        }
        /// <remarks />
        public bool CommentPreviousSpecified
        {
            get 
            {
                lock (DataLock)
                {
                    // "Specified" means only that the field is non-null; no other state is
                    // checked.
                    return !Object.ReferenceEquals(m_commentPrevious, null);
                }
            }
        }

        /// <remarks />
        public void SpecifyCommentPrevious(CommentPreviousStateMachine replacement)
        {
            // Unlike the Replace methods, null is accepted. Any existing child is passed to
            // DeleteChild, and no new child is created.
            CheckNodeManagerState();

            lock (DataLock)
            {
                if (CommentPreviousSpecified)
                {
                    // The field takes DeleteChild's result cast with "as", so a result that is not
                    // a CommentPreviousStateMachine is stored as null. The setter also runs its
                    // own removal step on the old field value before storing it.
                    CommentPrevious = DeleteChild(m_commentPrevious) as CommentPreviousStateMachine;
                }

                // A non-null replacement is stored and created with reference type 47, the
                // CommentPrevious browse name and numeric id 2802. These are the same values
                // CreateChildren uses for the optional child.
                if (replacement != null)
                {
                    CommentPrevious = replacement;

                    CommentPrevious.Create(
                        NodeId,
                        new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                        null,
                        new QualifiedName("CommentPrevious", GetNamespaceIndex(Namespaces.OpcUa)),
                        2802,
                        null);
                }
            }
        }

        #endregion

        /// <remarks />
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                #region Initialize any supertype
				
				// Base-class state is copied only when the source is itself a
				// ConditionStateMachine. Any other source, including a type definition, skips
				// base.Initialize.
				ConditionStateMachine sourceSubType = source as ConditionStateMachine;
				if (!Object.ReferenceEquals(sourceSubType, null))
                {
                    base.Initialize(source);
                }
                #endregion

                #region Initialize any declared type
                // For each child, a ConditionStateMachineType source wins. The child is copied
                // from a ConditionStateMachine source only when the source is not that type or
                // lacks the child. A child missing from both keeps its current value.
                ConditionStateMachineType instance = source as ConditionStateMachineType;
                if (!Object.ReferenceEquals(instance, null) && instance.EnableMethod != null)
                {
                    // Clone makes this node the copy's parent, and Initialize then copies the
                    // source child's state into it. Assigning through the setter first removes
                    // whatever child the field held before.
                    EnableMethod = (MethodSource)instance.EnableMethod.Clone(this);
                    EnableMethod.Initialize(instance.EnableMethod);
                }
                else if (!Object.ReferenceEquals(sourceSubType, null) && sourceSubType.EnableMethod != null)
                {
                    EnableMethod = (MethodSource)sourceSubType.EnableMethod.Clone(this);
                    EnableMethod.Initialize(sourceSubType.EnableMethod);
                }
                #endregion

                #region Initialize any declared type
                // The same cast is repeated at the start of each child block; the result is
                // identical in every block.
                instance = source as ConditionStateMachineType;
                if (!Object.ReferenceEquals(instance, null) && instance.DisableMethod != null)
                {
                    DisableMethod = (MethodSource)instance.DisableMethod.Clone(this);
                    DisableMethod.Initialize(instance.DisableMethod);
                }
                else if (!Object.ReferenceEquals(sourceSubType, null) && sourceSubType.DisableMethod != null)
                {
                    DisableMethod = (MethodSource)sourceSubType.DisableMethod.Clone(this);
                    DisableMethod.Initialize(sourceSubType.DisableMethod);
                }
                #endregion

                #region Initialize any declared type
                instance = source as ConditionStateMachineType;
                if (!Object.ReferenceEquals(instance, null) && instance.Status != null)
                {
                    Status = (StatusStateMachine)instance.Status.Clone(this);
                    Status.Initialize(instance.Status);
                }
                else if (!Object.ReferenceEquals(sourceSubType, null) && sourceSubType.Status != null)
                {
                    Status = (StatusStateMachine)sourceSubType.Status.Clone(this);
                    Status.Initialize(sourceSubType.Status);
                }
                #endregion

                #region Initialize any declared type
                instance = source as ConditionStateMachineType;
                if (!Object.ReferenceEquals(instance, null) && instance.Severity != null)
                {
                    Severity = (SeverityStateMachine)instance.Severity.Clone(this);
                    Severity.Initialize(instance.Severity);
                }
                else if (!Object.ReferenceEquals(sourceSubType, null) && sourceSubType.Severity != null)
                {
                    Severity = (SeverityStateMachine)sourceSubType.Severity.Clone(this);
                    Severity.Initialize(sourceSubType.Severity);
                }
                #endregion

                #region Initialize any declared type
                instance = source as ConditionStateMachineType;
                if (!Object.ReferenceEquals(instance, null) && instance.Comment != null)
                {
                    Comment = (CommentStateMachine)instance.Comment.Clone(this);
                    Comment.Initialize(instance.Comment);
                }
                else if (!Object.ReferenceEquals(sourceSubType, null) && sourceSubType.Comment != null)
                {
                    Comment = (CommentStateMachine)sourceSubType.Comment.Clone(this);
                    Comment.Initialize(sourceSubType.Comment);
                }
                #endregion

                #region Initialize any declared type
                instance = source as ConditionStateMachineType;
                // The optional CommentPrevious follows the same rule. A source without it leaves
                // this node's field as it was instead of clearing it.
                if (!Object.ReferenceEquals(instance, null) && instance.CommentPrevious != null)
                {
                    CommentPrevious = (CommentPreviousStateMachine)instance.CommentPrevious.Clone(this);
                    CommentPrevious.Initialize(instance.CommentPrevious);
                }
                else if (!Object.ReferenceEquals(sourceSubType, null) && sourceSubType.CommentPrevious != null)
                {
                    CommentPrevious = (CommentPreviousStateMachine)sourceSubType.CommentPrevious.Clone(this);
                    CommentPrevious.Initialize(sourceSubType.CommentPrevious);
                }
                #endregion
            }
        }
        #endregion

        #region Overridden Members

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void InitializeChildren()
        {
            // Base children are built first. Each mandatory child here gets reference type 47, a
            // null NodeId, its browse name in the OPC UA namespace index, and a fixed numeric id
            // from 2797 to 2801.
            base.InitializeChildren();

            #region Initialize mandatory children
            // The field is assigned directly rather than through the property setter, so no
            // earlier child is removed by this step.
            m_enableMethod = MethodSource.Construct(
                Server,
                this,
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                null,
                new QualifiedName(Opc.Ua.BrowseNames.Enable, GetNamespaceIndex(Namespaces.OpcUa)),
                2797);
            #endregion

            #region Initialize mandatory children
            m_disableMethod = MethodSource.Construct(
                Server,
                this,
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                null,
                new QualifiedName(Opc.Ua.BrowseNames.Disable, GetNamespaceIndex(Namespaces.OpcUa)),
                2798);
            #endregion

            #region Initialize mandatory children
            m_status = StatusStateMachine.Construct(
                Server,
                this,
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                null,
                new QualifiedName(Opc.Ua.BrowseNames.Status, GetNamespaceIndex(Namespaces.OpcUa)),
                2799);
            #endregion

            #region Initialize mandatory children
            m_severity = SeverityStateMachine.Construct(
                Server,
                this,
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                null,
                new QualifiedName(Opc.Ua.BrowseNames.Severity, GetNamespaceIndex(Namespaces.OpcUa)),
                2800);
            #endregion

            #region Initialize mandatory children
            m_comment = CommentStateMachine.Construct(
                Server,
                this,
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                null,
                new QualifiedName(Opc.Ua.BrowseNames.Comment, GetNamespaceIndex(Namespaces.OpcUa)),
                2801);
            #endregion
        }

        /// <summary>
        /// Creates the children for the instance.
        /// </summary>
        protected override void CreateChildren(object configuration)
        {
            // create base class children.
            base.CreateChildren(configuration);

            #region Initialize optional children
            // InitializeOptionalChild receives the Construct method and the configuration. The
            // direct cast throws InvalidCastException if a non-null result of another type comes
            // back. A null result stores null, which leaves CommentPrevious unspecified.
            CommentPrevious = (CommentPreviousStateMachine)InitializeOptionalChild(
                CommentPreviousStateMachine.Construct,
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)), 
                new QualifiedName("CommentPrevious", GetNamespaceIndex(Namespaces.OpcUa)), 
                2802, 
                configuration);
            #endregion
        }

        /// <summary>
        /// Called when CreateChildren completes - allows a node to perform post-creation operations.
        /// </summary>
        protected override void OnAfterCreate(object configuration)
        {
            // Base post-creation work runs first. The callbacks are attached afterwards because
            // EnableMethod and DisableMethod must already exist for SetCallback to be called on
            // them.
            base.OnAfterCreate(configuration);

            // setup any callbacks here.
            SetEnableCallback(OnEnable);
            // Registers OnDisable as the Disable method's callback, mirroring the Enable
            // registration just above.
            SetDisableCallback(OnDisable);
        }

        /// <summary>
        /// Called when the state has transitioned to a new value.
        /// </summary>
        protected override void EndTransition(OperationContext context, StateMachine.Transition transition, QualifiedName cause)
        {
            // Every sub state machine's value status is set before the base transition finishes.
            // One whose ParentState equals CurrentStateName gets Good, and any other gets the
            // fixed code 0x80990000. For example, with sub machines whose parents are A and B
            // while the current state is A, the first reads Good and the second reads 0x80990000.
            foreach (StateMachine substate in SubStateMachines)
            {
                if (substate.ParentState != CurrentStateName)
                {
                    substate.OverrideValueStatus(new StatusCode(0x80990000));
                }
                else
                {
                    substate.OverrideValueStatus(StatusCodes.Good);
                }
            }


            // Runs after the overrides, so the base transition finishes with the sub machine
            // statuses already matching the new current state.
            base.EndTransition(context, transition, cause);
        }

        /// <summary>
        /// Creates and returns the audit event for a specified transition.
        /// </summary>
        protected override AuditUpdateStateEvent CreateAuditEvent(OperationContext context, StateMachine.Transition transition, QualifiedName cause, Exception exception)
        {
            // Every transition produces a new AuditConditionEnableEvent built from the server
            // alone; the context, transition, cause and exception are not passed to it.
            return AuditConditionEnableEvent.Construct(Server);
        }
        #endregion

        #region State/Transition Event Handlers
        /// <summary>
        /// Called after the Enable method is called.
        /// </summary>
        /// <remarks>
        /// Transitions the state machine to the Enabled state.
        /// </remarks>
        public void OnEnable(OperationContext context, NodeSource target)
        {
            lock (DataLock)
            {
                // Passes the operation context and the Enable cause name, with namespace index 0,
                // to OnCauseInvoked. The target argument is not used.
                OnCauseInvoked(context, new QualifiedName(Opc.Ua.BrowseNames.Enable, 0));
            }
        }

        /// <summary>
        /// Called after the Disable method is called.
        /// </summary>
        /// <remarks>
        /// Transitions the state machine to the Disabled state.
        /// </remarks>
        public void OnDisable(OperationContext context, NodeSource target)
        {
            lock (DataLock)
            {
                // Same as OnEnable but with the Disable cause name, also with namespace index 0.
                OnCauseInvoked(context, new QualifiedName(Opc.Ua.BrowseNames.Disable, 0));
            }
        }
        #endregion
    }
    #endregion    
    
    #region AuditConditionEnableEventType Class
    /// <summary>
    /// An event raised when a condition is enabled or disabled.
    /// </summary>
    public class AuditConditionEnableEventType : ObjectTypeSource
    {
        /// <remarks>
        /// Initializes the type with the server so the default instance is registered.
        /// </remarks>
        public AuditConditionEnableEventType(IServerInternal server) : base(server)
        {        
            // Sets NodeId 2803, the browse name, and NodeId 2790 as the third Initialize argument,
            // all in the OPC UA namespace index.
            Initialize(
                new NodeId(2803, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.AuditConditionEnableEventType, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2790, GetNamespaceIndex(Namespaces.OpcUa)));
            
            // Registers this instance only when the table holds no AuditConditionEnableEventType
            // at that NodeId, so the first registered source stays the one lookups return.
            if (!(server.TypeSources.FindTypeSource(NodeId) is AuditConditionEnableEventType)) server.TypeSources.SetTypeSource(NodeId, this);
        }

        /// <summary>
        /// The default instance of an object containing the definition for the type.
        /// </summary>
        public static AuditConditionEnableEventType FindSource(IServerInternal server)
        {
            AuditConditionEnableEventType instance = null;
           
            // SyncRoot is held across both the lookup and the construction. A concurrent
            // FindSource call for this type therefore waits and then finds the registered source
            // instead of building its own.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the OPC UA namespace URI to the server's table if it is
                // missing, so the lookup always has an index to use.
                NodeId nodeId = new NodeId(2803, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                instance = server.TypeSources.FindTypeSource(nodeId) as AuditConditionEnableEventType;

                if (instance != null)
                {
                    return instance;
                }

                // The constructor registers the new instance in TypeSources, so the next
                // FindSource call returns it from the lookup above.
                instance = new AuditConditionEnableEventType(server);
                
            }

            return instance;
        }

        /// <remarks />
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The constructor leaves the source registered under the same NodeId, so cloning
                // does not change what FindSource returns afterwards.
                AuditConditionEnableEventType clone = new AuditConditionEnableEventType(Server);
                // Copies this type's state onto the clone through the base Initialize, since the
                // type declares no children of its own.
                clone.Initialize(this);
                return clone;
            }
        }

        /// <remarks />
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                base.Initialize(source);
            }
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
    }
    #endregion

    #region AuditConditionEnableEvent Class
    /// <summary>
    /// An event raised when a condition is enabled or disabled.
    /// </summary>
    public class AuditConditionEnableEvent : AuditConditionEvent
    {
        #region Private Fields
        /// <summary>
        /// Resolved by the constructor. Both Construct methods pass its NodeId to Initialize as the
        /// type definition.
        /// </summary>
        private AuditConditionEnableEventType m_typeDefinition;
        #endregion

        #region Constructors
        /// <remarks>
        /// Initializes the instance with its default type definition.
        /// </remarks>
        protected AuditConditionEnableEvent(IServerInternal server, NodeSource parent) : base(server, parent) 
        {
            // Must run before Initialize, because the Construct methods read
            // m_typeDefinition.NodeId.
            m_typeDefinition = AuditConditionEnableEventType.FindSource(server);
        }

        /// <summary>
        /// Constructs an instance of the AuditConditionEnableEvent class.
        /// </summary>
        public static AuditConditionEnableEvent Construct(
            IServerInternal server, 
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName, 
            uint numericId)
        {
            AuditConditionEnableEvent node = new AuditConditionEnableEvent(server, parent);
            node.Initialize(
                referenceTypeId,
                nodeId,
                browseName, 
                numericId,
                node.m_typeDefinition.NodeId);
            return node;
        }

        /// <summary>
        /// Constructor for datatypes and encodings.
        /// </summary>
        public static AuditConditionEnableEvent Construct(IServerInternal server)
        {
            // Parentless instance with a null reference type, NodeId and browse name and numeric
            // id 0; only the type definition NodeId is set.
            AuditConditionEnableEvent node = new AuditConditionEnableEvent(server, null);

            node.Initialize(
                null,
                null,
                (QualifiedName)null, 
                0,
                node.m_typeDefinition.NodeId);

            return node;
        }
        #endregion
        
        #region Public Members

        /// <remarks />
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The clone resolves its own type definition and copies this event's base state
                // through Initialize(this).
                AuditConditionEnableEvent clone = new AuditConditionEnableEvent(Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }

        /// <remarks />
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                #region Initialize any supertype
				
				// Base state is copied only from another AuditConditionEnableEvent. A source of
				// any other type leaves the node unchanged.
				AuditConditionEnableEvent sourceSubType = source as AuditConditionEnableEvent;
				if (!Object.ReferenceEquals(sourceSubType, null))
                {
                    base.Initialize(source);
                }
                #endregion
            }
        }
        #endregion

        #region Overridden Members

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        }
        #endregion
    }
    #endregion    
    
    #region StatusStateMachineType Class
    /// <summary>
    /// Defines the status of a condition.
    /// </summary>
    public class StatusStateMachineType : ObjectTypeSource
    {
        #region Private Fields
        /// <summary>
        /// Declared children of the status type: a StatusCode property under reference type 46, and
        /// a state and a transition under reference type 47. InitializeChildren builds them with
        /// fixed NodeIds 2805, 2806 and 2807.
        /// </summary>
        private Property<StatusCode> m_status;
        private StateMachineState m_change;
        private StateMachineTransition m_toChange;
        #endregion
        
        /// <remarks>
        /// Initializes the type with the server so the default instance is registered.
        /// </remarks>
        public StatusStateMachineType(IServerInternal server) : base(server)
        {        
            // NodeId 2804, browse name StatusStateMachineType, and 2791 as the third argument, all
            // in the OPC UA namespace index.
            Initialize(
                new NodeId(2804, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("StatusStateMachineType", GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2791, GetNamespaceIndex(Namespaces.OpcUa)));
            
            // As for the audit event type, an existing StatusStateMachineType at this NodeId stays
            // registered and this instance is not stored over it.
            if (!(server.TypeSources.FindTypeSource(NodeId) is StatusStateMachineType)) server.TypeSources.SetTypeSource(NodeId, this);
        }

        /// <summary>
        /// The default instance of an object containing the definition for the type.
        /// </summary>
        public static StatusStateMachineType FindSource(IServerInternal server)
        {
            StatusStateMachineType instance = null;
           
            lock (server.TypeSources.SyncRoot)
            {
                // The same SyncRoot pattern as AuditConditionEnableEventType.FindSource: look up
                // NodeId 2804, and construct (which registers) only if nothing is found.
                NodeId nodeId = new NodeId(2804, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
                instance = server.TypeSources.FindTypeSource(nodeId) as StatusStateMachineType;

                if (instance != null)
                {
                    return instance;
                }

                instance = new StatusStateMachineType(server);
                
            }

            return instance;
        }

        /// <remarks />
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The constructor leaves the source registered under the same NodeId, so cloning
                // does not change what FindSource returns afterwards.
                StatusStateMachineType clone = new StatusStateMachineType(Server);
                clone.Initialize(this);
                return clone;
            }
        }

        #region Properties

        /// <remarks />
        public Property<StatusCode> Status
        {
            get
            {
                lock (DataLock)
                {
                    return m_status;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_status, null))
                    {
                        RemoveChild(m_status);
                    }

                    m_status = value;
                }
            }
        }

        /// <remarks />
        public void ReplaceStatus(Property<StatusCode> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            // Runs after the null check and before the lock. If it throws, the previous Status
            // property stays in place.
            CheckNodeManagerState();

            lock (DataLock)
            {
                Status = replacement;

                // Recreates Status with reference type 46, no explicit NodeId and numeric id 2805.
                // InitializeChildren, by contrast, gives the original child the explicit NodeId
                // 2805.
                Status.Create(
                    NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Status, GetNamespaceIndex(Namespaces.OpcUa)),
                    2805,
                    null);

            }
        }

        /// <remarks />
        public StateMachineState Change
        {
            get
            {
                lock (DataLock)
                {
                    return m_change;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_change, null))
                    {
                        RemoveChild(m_change);
                    }

                    m_change = value;
                }
            }
        }

        /// <remarks />
        public void ReplaceChange(StateMachineState replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            // Same order as ReplaceStatus: argument check, node-manager check, then the locked
            // swap.
            CheckNodeManagerState();

            lock (DataLock)
            {
                Change = replacement;

                // Created under reference type 47 with browse name Change and numeric id 2806, but
                // without the explicit NodeId 2806 that InitializeChildren assigns.
                Change.Create(
                    NodeId,
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName("Change", GetNamespaceIndex(Namespaces.OpcUa)),
                    2806,
                    null);

            }
        }

        /// <remarks />
        public StateMachineTransition ToChange
        {
            get
            {
                lock (DataLock)
                {
                    return m_toChange;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_toChange, null))
                    {
                        RemoveChild(m_toChange);
                    }

                    m_toChange = value;
                }
            }
        }

        /// <remarks />
        public void ReplaceToChange(StateMachineTransition replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                ToChange = replacement;

                // Created under reference type 47 with browse name ToChange and numeric id 2807,
                // but without the explicit NodeId 2807 that InitializeChildren assigns.
                ToChange.Create(
                    NodeId,
                    new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName("ToChange", GetNamespaceIndex(Namespaces.OpcUa)),
                    2807,
                    null);

            }
        }

        #endregion

        /// <remarks />
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                #region Initialize any supertype
                // Unlike the instance classes, base.Initialize runs for every source. Each
                // declared child is copied only from a StatusStateMachineType source that has that
                // child, with no fallback source.
                base.Initialize(source);
                #endregion

                #region Initialize any declared type
                StatusStateMachineType instance = source as StatusStateMachineType;
                if (instance != null && instance.Status != null)
                {
                    // The cloned property is parented to this type node, then takes the source
                    // property's state. The setter first removes any Status this node already
                    // held.
                    Status = (Property<StatusCode>)instance.Status.Clone(this);
                    Status.Initialize(instance.Status);
                }
                #endregion

                #region Initialize any declared type
                instance = source as StatusStateMachineType;
                if (instance != null && instance.Change != null)
                {
                    Change = (StateMachineState)instance.Change.Clone(this);
                    Change.Initialize(instance.Change);
                }
                #endregion

                #region Initialize any declared type
                instance = source as StatusStateMachineType;
                if (instance != null && instance.ToChange != null)
                {
                    ToChange = (StateMachineTransition)instance.ToChange.Clone(this);
                    ToChange.Initialize(instance.ToChange);
                }
                #endregion
            }
        }
        #region Overridden Members

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();

            #region Initialize mandatory children
            // Unlike the instance classes, each mandatory child here gets an explicit NodeId equal
            // to its numeric id in the OPC UA namespace: 2805, 2806 and 2807. The fields are
            // assigned directly, so nothing is removed first.
            m_status = Property<StatusCode>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2805, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.Status, GetNamespaceIndex(Namespaces.OpcUa)),
                2805);
            #endregion

            #region Initialize mandatory children
            m_change = StateMachineState.Construct(
                Server,
                this,
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2806, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("Change", GetNamespaceIndex(Namespaces.OpcUa)),
                2806);
            #endregion

            #region Initialize mandatory children
            m_toChange = StateMachineTransition.Construct(
                Server,
                this,
                new NodeId(47, GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2807, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("ToChange", GetNamespaceIndex(Namespaces.OpcUa)),
                2807);
            #endregion
        }
        #endregion
    }
    #endregion
    
    #region StatusStateMachine Class
    /// <summary>
    /// Defines the status of a condition.
    /// </summary>
    public class StatusStateMachine : BaseConditionStateMachine
    {
        #region Private Fields
        /// <summary>
        /// Type definition resolved through StatusStateMachineType.FindSource; both Construct
        /// methods pass its NodeId to Initialize.
        /// </summary>
        private StatusStateMachineType m_typeDefinition;
        /// <summary>
        /// Mandatory StatusCode property child, built in InitializeChildren and swapped by
        /// ReplaceStatus or Initialize.
        /// </summary>
        private Property<StatusCode> m_status;
        #endregion

        #region Constructors
        /// <remarks>
        /// Initializes the instance with its default type definition.
        /// </remarks>
        protected StatusStateMachine(IServerInternal server, NodeSource parent) : base(server, parent) 
        {
            // The first call registers StatusStateMachineType in TypeSources; later instances
            // reuse that registered source.
            m_typeDefinition = StatusStateMachineType.FindSource(server);
        }

        /// <summary>
        /// Constructs an instance of the StatusStateMachine class.
        /// </summary>
        public static StatusStateMachine Construct(
            IServerInternal server, 
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName, 
            uint numericId)
        {
            // The same construction path as ConditionStateMachine: resolve the type definition,
            // then Initialize with its NodeId as the last argument.
            StatusStateMachine node = new StatusStateMachine(server, parent);
            node.Initialize(
                referenceTypeId,
                nodeId,
                browseName, 
                numericId,
                node.m_typeDefinition.NodeId);
            return node;
        }

        /// <summary>
        /// Constructor for datatypes and encodings.
        /// </summary>
        public static StatusStateMachine Construct(IServerInternal server)
        {
            StatusStateMachine node = new StatusStateMachine(server, null);

            node.Initialize(
                null,
                null,
                (QualifiedName)null, 
                0,
                node.m_typeDefinition.NodeId);

            return node;
        }
        #endregion
        
        #region Public Members

        /// <remarks />
        public override NodeSource Clone(NodeSource parent)
        {
            lock (DataLock)
            {
                // The clone looks up its own type definition and copies Status and base state from
                // this node through Initialize(this).
                StatusStateMachine clone = new StatusStateMachine(Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }

        #region Properties

        /// <remarks />
        public Property<StatusCode> Status
        {
            get
            {
                lock (DataLock)
                {
                    return m_status;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (!Object.ReferenceEquals(m_status, null))
                    {
                        RemoveChild(m_status);
                    }

                    m_status = value;
                }
            }
        }

        /// <remarks />
        public void ReplaceStatus(Property<StatusCode> replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException("replacement");
            }

            CheckNodeManagerState();

            lock (DataLock)
            {
                // Uses the same values as InitializeChildren's Status child: reference type 46,
                // null NodeId and numeric id 2805.
                Status = replacement;

                Status.Create(
                    NodeId,
                    new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                    null,
                    new QualifiedName(Opc.Ua.BrowseNames.Status, GetNamespaceIndex(Namespaces.OpcUa)),
                    2805,
                    null);

            }
        }

        #endregion

        /// <remarks />
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                #region Initialize any supertype
				
				// As in ConditionStateMachine, base state is copied only from a StatusStateMachine
				// source.
				StatusStateMachine sourceSubType = source as StatusStateMachine;
				if (!Object.ReferenceEquals(sourceSubType, null))
                {
                    base.Initialize(source);
                }
                #endregion

                #region Initialize any declared type
                // Status comes from a StatusStateMachineType source first and falls back to a
                // StatusStateMachine source. If neither has one, the current Status stays.
                StatusStateMachineType instance = source as StatusStateMachineType;
                if (!Object.ReferenceEquals(instance, null) && instance.Status != null)
                {
                    Status = (Property<StatusCode>)instance.Status.Clone(this);
                    Status.Initialize(instance.Status);
                }
                else if (!Object.ReferenceEquals(sourceSubType, null) && sourceSubType.Status != null)
                {
                    Status = (Property<StatusCode>)sourceSubType.Status.Clone(this);
                    Status.Initialize(sourceSubType.Status);
                }
                #endregion
            }
        }
        #endregion

        #region Overridden Members

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();

            #region Initialize mandatory children
            // Built with a null NodeId, whereas StatusStateMachineType gives its Status the
            // explicit NodeId 2805. Both use reference type 46 and numeric id 2805.
            m_status = Property<StatusCode>.Construct(
                Server,
                this,
                new NodeId(46, GetNamespaceIndex(Namespaces.OpcUa)),
                null,
                new QualifiedName(Opc.Ua.BrowseNames.Status, GetNamespaceIndex(Namespaces.OpcUa)),
                2805);
            #endregion
        }
        #endregion
    }
    #endregion
}
