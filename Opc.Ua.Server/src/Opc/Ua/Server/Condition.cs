using System;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the BaseCondition ObjectType.
    /// </summary>    
    public class Condition : BaseCondition
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent.</param>
        protected Condition(IServerInternal server, NodeSource parent)
        :
            base(server, parent)
        {
            // Every instance shares the server-wide ConditionType; its Archive is where
            // ReportConditionEvent logs events.
            m_typeDefinition = ConditionType.FindSource(server);
        }
        /// <summary>
        /// A factory method for constructing new instances.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="referenceTypeId">The reference type id used to reference the parent.</param>
        /// <param name="nodeId">The id to assign to the node.</param>
        /// <param name="browseName">The browse name to assign to the node instance.</param>
        /// <param name="numericId">A numeric id used to identify the node instance.</param>
        /// <returns>The new instance.</returns>
        public static Condition Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            Condition instance = new Condition(server, parent);
            // The instance takes its type definition from the shared ConditionType registered for
            // the server.
            instance.Initialize(referenceTypeId, nodeId, browseName, numericId, instance.m_typeDefinition.NodeId);
            return instance;
        }

        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        public static Condition Construct(IServerInternal server)
        {
            Condition instance = new Condition(server, null);
            // Builds a node with no parent, reference, id or browse name, typed only by the
            // ConditionType definition.
            instance.Initialize(null, null, null, 0, instance.m_typeDefinition.NodeId);
            return instance;
        }
        #endregion
        

        #region Overridden Methods
        /// <summary>
        /// Clones the node source.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>A clone of the parent.</returns>
        /// <remarks>
        /// Creates a deep copy of the source and its children.
        /// </remarks>
        public override NodeSource Clone(NodeSource parent)
        {
            Condition source = null;

            lock (DataLock)
            {
                // The clone keeps the same server but is attached to the parent passed in, and
                // Initialize then copies this node into it.
                source = new Condition(Server, parent);
                source.Initialize(this);
            }

            return source;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the state component.
        /// </summary>
        /// <value>The state.</value>
        public ConditionStateMachine State
        {
            get
            {
                lock (DataLock)
                {
                    return m_state;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_state != null)
                    {
                        RemoveChild(m_state);
                    }

                    m_state = value;
                }
            }
        }

        /// <summary>
        /// Replaces the default State component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceState(ConditionStateMachine replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                State = replacement;
                NodeId referenceTypeId = new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa));
                State.Create(this.NodeId, referenceTypeId, null, new QualifiedName(Opc.Ua.BrowseNames.State, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), Opc.Ua.ObjectTypes.ConditionType_State, null);
            }
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the GroupingId component.
        /// </summary>
        /// <value>The GroupingId.</value>
        public Property<NodeId> GroupingId
        {
            get
            {
                lock (DataLock)
                {
                    return m_groupingId;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_groupingId != null)
                    {
                        RemoveChild(m_groupingId);
                    }

                    m_groupingId = value;
                }
            }
        }

        /// <summary>
        /// Replaces the default GroupingId component.
        /// </summary>
        /// <param name="replacement">The replacement.</param>
        public void ReplaceGroupingId(Property<NodeId> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                GroupingId = replacement;
                NodeId referenceTypeId = new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa));
                GroupingId.Create(this.NodeId, referenceTypeId, null, new QualifiedName(Opc.Ua.BrowseNames.GroupingId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), Opc.Ua.ObjectTypes.ConditionType_GroupingId, null);
            }
        }
        #endregion
                
        #region Overridden Methods
        /// <summary>
        /// Initializes the node with the supplied instance declaration.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <remarks>
        /// A deep copy of the source declaration including all children is made.
        /// </remarks>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                Condition instance = source as Condition;

                // Base state is copied only from another Condition; a ConditionType source
                // supplies only the children below.
                if (instance != null)
                {
                    base.Initialize(source);
                }
                
                // copy the State component
                ConditionType typeInstance = source as ConditionType;

                // A ConditionType source is preferred for State; another Condition is used only
                // when the source is not a type.
                if (typeInstance != null && typeInstance.State != null)
                {
                    State = (ConditionStateMachine)typeInstance.State.Clone(this);
                    State.Initialize(typeInstance.State);
                }
                else if (instance != null && instance.State != null)
                {
                    State = (ConditionStateMachine)instance.State.Clone(this);
                    State.Initialize(instance.State);
                }

                // copy the GroupingId component
                if (typeInstance != null && typeInstance.GroupingId != null)
                {
                    GroupingId = (Property<NodeId>)typeInstance.GroupingId.Clone(this);
                    GroupingId.Initialize(typeInstance.GroupingId);
                }

                else if (instance != null && instance.GroupingId != null)
                {
                    GroupingId = (Property<NodeId>)instance.GroupingId.Clone(this);
                    GroupingId.Initialize(instance.GroupingId);
                }

            }
        }

        /// <summary>
        /// Initializes the children with default values.
        /// </summary>
        protected override void InitializeChildren()
        {
            base.InitializeChildren();
        
            // create the State component.
            m_state = ConditionStateMachine.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                null,
                new QualifiedName(Opc.Ua.BrowseNames.State, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                Opc.Ua.ObjectTypes.ConditionType_State);

            // create the GroupingId component.
            m_groupingId = Property<NodeId>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                null,
                new QualifiedName(Opc.Ua.BrowseNames.GroupingId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                Opc.Ua.ObjectTypes.ConditionType_GroupingId);
        }
        
        /// <summary>
        /// Called when the node initializa and creation is completed (including children).
        /// </summary>
        /// <param name="configuration">The node manager configuration.</param>
        protected override void OnAfterCreate(object configuration)
        {
            base.OnAfterCreate(configuration);
        
            // set default conditions state.
            State.ReportEventsToParent = true;
            // Conditions start with effects suppressed and transitions reported to the parent;
            // callers must change this after creation if they want otherwise.
            State.SuppressEffects = true;
        }
        #endregion
        
        #region Private Members
        private ConditionType m_typeDefinition;
        private ConditionStateMachine m_state;
        private Property<NodeId> m_groupingId;
        private bool m_reportable;
        private int m_maxEventsInArchive;
        private Condition m_masterCondition;
        
        #endregion
        #region Public Methods
        /// <summary>
        /// Creates an event for the condition.
        /// </summary>
        public Condition CreateConditionEvent()
        {
            lock (DataLock)
            {
                // The event is a snapshot clone of the condition, so later changes to the
                // condition do not alter an event already reported.
                Condition e = (Condition)this.Clone();
                e.InitializeNewEvent();
                // The link back to the live condition is set after InitializeNewEvent so that step
                // cannot reset it.
                e.m_masterCondition = this;
                return e;
            } 
        }

        /// <summary>
        /// Reports that an event for the condition has occurred.
        /// </summary>
        /// <param name="e">The event being reported.</param>
        /// <param name="updateCondition">if set to <c>true</c> the condition instance is updated with the event.</param>
        /// <remarks>
        /// All events are reported on the node manager. The default node manager will forward the event to all
        /// MonitoredItems that have subscribed to events for this Node.
        /// </remarks>
        public virtual void ReportConditionEvent(Condition e, bool updateCondition)
        {
            // check if corresponding instance should be updated.
            if (updateCondition)
            {
                // These fields are copied without taking DataLock; callers such as ReportEffect
                // already hold it.
                EventId.Value = e.EventId.Value;
                EventType.Value = e.EventType.Value;
                SourceName.Value = e.SourceName.Value;
                SourceNode.Value = e.SourceNode.Value;
                Message.Value = e.Message.Value;
                ReceiveTime.Value = e.ReceiveTime.Value;
                Severity.Value = e.Severity.Value;
                Time.Value = e.Time.Value;
                TimeZone.Value = e.TimeZone.Value;
                DaylightSavingTime.Value = e.DaylightSavingTime.Value;
                State.Comment.Comment.Value = e.State.Comment.Comment.Value;
                State.Comment.ClientUserId.Value = e.State.Comment.ClientUserId.Value;

                // A condition that already had a comment added to an earlier event marks this
                // event as reportable.
                if (State.CommentPreviousSpecified)
                {
                    e.Reportable = true;
                }
            }

            // The archive is optional; when none is set, events are reported to clients but not
            // logged.
            IConditionArchive archive = m_typeDefinition.Archive;

            if (archive != null)
            {
                archive.LogEvent(e);
            }

            // report the event.
            ReportEvent(e);
        }

        /// <summary>
        /// Sets the condition status.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="statusCode">The status code.</param>
        public void UpdateStatus(OperationContext context, StatusCode statusCode)
        {
            lock (DataLock)
            {
                // An unchanged status is ignored, so no Change transition fires for a repeat
                // value.
                if (m_state.Status.Status.Value == statusCode)
                {
                    return;
                }

                // The new status is stored even when the machine is not Enabled; only the
                // transition is skipped.
                m_state.Status.Status.Value = statusCode;

                // can only start the ConditionState::Change sub state machine from the 'Enabled' state.
                if (m_state.CurrentStateBrowseName == "Enabled")
                {
                    m_state.Status.SetState(context, "Change");
                }
            }
        }
		
        /// <summary>
        /// Sets the severity of the condition.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="severity">The severity.</param>
        public void UpdateSeverity(OperationContext context, ushort severity)
        {
            lock (DataLock)
            {
                if (this.Severity.Value == severity)
                {
                    return;
                }

                // The current severity is saved as LastSeverity before it is overwritten, so both
                // values are available.
                m_state.Severity.LastSeverity.Value = (ushort)Severity;
                this.Severity.Value = severity;

                // can only change severity from the 'Enabled' state.
                if (m_state.CurrentStateBrowseName == "Enabled")
                {
                    m_state.Severity.SetState(context, "Change");
                }
            }
        }

        /// <summary>
        /// Adds a comment to the condition.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="e">The event previously supplied to the client.</param>
        /// <param name="comment">The comment.</param>
        public ServiceResult AddComment(OperationContext context, Condition e, LocalizedText comment)
        {
            lock (DataLock)
            {
                // A comment is accepted only for an event cloned from this condition, which shares
                // its NodeId.
                if (e == null || e.NodeId != this.NodeId)
                {
                    return StatusCodes.BadEventIdUnknown;
                }

                // A comment on the current event goes to the live comment; one on an older event
                // goes to CommentPrevious.
                if (Utils.IsEqual(e.EventId.Value, EventId.Value))
                {
                    State.Comment.AddComment(context, comment);
                    return Opc.Ua.ServiceResult.Good;
                }
                
                State.CommentPrevious.AddComment(context, e, comment);
                return Opc.Ua.ServiceResult.Good;
            }
        }

        /// <summary>
        /// Updates the comment for the condition.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="comment">The comment.</param>
        public void UpdateComment(OperationContext context, LocalizedText comment)
        {
            lock (DataLock)
            {
                this.State.Comment.Comment.Value = comment;

                // The user id is updated only when the context has an identity; otherwise the
                // previous ClientUserId is kept.
                if (context != null && context.UserIdentity != null)
                {
                    this.State.Comment.ClientUserId.Value = context.UserIdentity.DisplayName;
                }
            }
        }
        
        /// <summary>
        /// Generates a notification that an effect has occured.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="machine">The state machine that caused the effect.</param>
        /// <param name="cause">The cause.</param>
        /// <param name="effectId">The nodeId for the object that generated the notification.</param>
        /// <param name="message">The message.</param>
        /// <param name="updateCondition">if set to <c>true</c> the condition instance will be updated with the effect.</param>
        public virtual void ReportEffect(
            OperationContext context,
            StateMachine   machine,
            QualifiedName  cause,
            NodeId         effectId,
            LocalizedText  message,
            bool           updateCondition)
        {
            lock (DataLock)
            {
                Condition e = CreateConditionEvent();

                // When no message is given, one is built from the machine's display name and
                // current state.
                if (LocalizedText.IsNullOrEmpty(message))
                {
                    e.Message.Value = Utils.Format("A transition moved the '{0}' machine to the '{1}' state.", machine.DisplayName, machine.CurrentState.Value);
                }
                else
                {
                    e.Message.Value = message;
                }

                // Runs under DataLock, so the condition is updated and the event reported as one
                // step with respect to other callers.
                ReportConditionEvent(e, updateCondition);
            }
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets a flag indicating whether a condition recently had a comment added.
        /// </summary>
        /// <value><c>true</c> if the event should be reported; otherwise, <c>false</c>.</value>
        public bool Reportable
        {
            // Set by ReportConditionEvent when the condition has a comment on an earlier event.
            get { lock (DataLock) { return m_reportable; } }
            set { lock (DataLock) { m_reportable = value; } }
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the maximum number of events stored in the archive.
        /// </summary>
        /// <value>The max events in archive.</value>
        public int MaxEventsInArchive
        {
            get { lock (DataLock) { return m_maxEventsInArchive; } }
            set { lock (DataLock) { m_maxEventsInArchive = value; } }
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets the master condition.
        /// </summary>
        public Condition MasterCondition
        {
            // Null on the condition itself; set only on event clones made by CreateConditionEvent.
            get { lock (DataLock) { return m_masterCondition; } }
        }
        #endregion
    }
}
