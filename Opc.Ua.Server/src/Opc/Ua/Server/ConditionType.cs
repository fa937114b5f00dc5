using System;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of the ConditionType ObjectType.
    /// </summary>    
    public class ConditionType : ObjectTypeSource
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its defintion.
        /// </summary>
        /// <param name="server">The server.</param>
        public ConditionType(IServerInternal server)
        :
            base(server)
        {
            // The supertype is given as a bare numeric id in the core namespace rather than a
            // named constant, so it must be kept in step with the core type table by hand.
            Initialize(
                new NodeId(Opc.Ua.ObjectTypes.ConditionType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), // NodeId
                new QualifiedName(Opc.Ua.BrowseNames.ConditionType, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), // BrowseName
                new NodeId(2779u, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa))); // SuperType

            // Registering here is what lets FindSource return this object later; an instance
            // built through this constructor, such as a clone, leaves an entry already registered
            // for the same NodeId in place.
            if (!(server.TypeSources.FindTypeSource(this.NodeId) is ConditionType)) server.TypeSources.SetTypeSource(this.NodeId, this);
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Returns the singleton instance from the server.
        /// </summary>
        public static ConditionType FindSource(IServerInternal server)
        {
            ConditionType source = null;

            // The lookup and the creation share one lock so two callers cannot both miss and each
            // build and register a separate type source.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the core namespace URI to the table if it is absent, so
                // this call can change the server's namespace table.
                NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.ConditionType, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
                source = server.TypeSources.FindTypeSource(typeId) as ConditionType;

                if (source != null)
                {
                    return source;
                }
                
                // creates a new instance.
                // note that this type source will register itself with the server so
                // the object does not need to be saved.
                source = new ConditionType(server);
            }

            // Reached only when no type source was registered; the new instance registered itself
            // in its constructor.
            return source;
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
            ConditionType source = null;

            // The copy is made under this node's lock so its children cannot be swapped while
            // Initialize walks them.
            lock (DataLock)
            {
                // Building the clone runs the constructor, which leaves the server's type source
                // for this NodeId in place.
                source = new ConditionType(Server);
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
                    // The old child is detached before the field is overwritten; otherwise both
                    // the old and new nodes would stay as children.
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
            // The node manager state is checked before any child is removed, so a rejected call
            // leaves the existing State in place.
            CheckNodeManagerState();

            lock (DataLock)
            {
                // The setter drops the old child first; Create then attaches the replacement under
                // this node with the HasComponent reference and the State browse name.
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
                    // As with State, the previous property is removed as a child before the
                    // reference is replaced.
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
                // GroupingId is a property, so it is linked with HasProperty rather than
                // HasComponent.
                NodeId referenceTypeId = new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa));
                GroupingId.Create(this.NodeId, referenceTypeId, null, new QualifiedName(Opc.Ua.BrowseNames.GroupingId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)), Opc.Ua.ObjectTypes.ConditionType_GroupingId, null);
            }
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the AddCommentByEventIds method.
        /// </summary>
        /// <value>The AddCommentByEventIds.</value>
        public AddCommentByEventIdsMethodSource AddCommentByEventIdsMethod
        {
            get
            {
                lock (DataLock)
                {
                    return m_addCommentByEventIdsMethod;
                }
            }

            protected set
            {
                lock (DataLock)
                {
                    if (m_addCommentByEventIdsMethod != null)
                    {
                        RemoveChild(m_addCommentByEventIdsMethod);
                    }

                    m_addCommentByEventIdsMethod = value;
                }
            }
        }
        
        /// <summary>
        /// Invokes the AddCommentByEventIds method.
        /// </summary>
        /// <param name="context">The context to used by the call.</param>
        /// <param name="eventIds">The eventIds.</param>
        /// <param name="comment">The comment.</param>
        /// <returns>The result to return to the client.</returns>
        public StatusResult[] AddCommentByEventIds(
            OperationContext context,
            byte[][] eventIds,
            LocalizedText comment
        )
        {
            // The call runs under this node's lock, so the registered callback, including
            // OnAddCommentByEventIds, executes while the lock is held.
            lock (DataLock)
            {            
                return AddCommentByEventIdsMethod.Call(
                    context,
                    this,
                    eventIds,
                    comment);
            }
        }
                
        /// <summary>
        /// Sets the method callback.
        /// </summary>
        public void SetAddCommentByEventIdsCallback(AddCommentByEventIdsMethodHandler callback)
        {
            lock (DataLock)
            {                
                // Passing this node as the owner binds the callback to this type rather than to an
                // instance.
                AddCommentByEventIdsMethod.SetCallback(this, callback);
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
                base.Initialize(source);
                
                // copy the State component
                ConditionType sourceInstance = source as ConditionType;

                // Each child is copied only when the source is a ConditionType that has it;
                // otherwise the defaults built by InitializeChildren remain.
                if (sourceInstance != null && sourceInstance.State != null)
                {
                    // Clone is given this node as parent, and Initialize then copies the source
                    // child's contents into the clone.
                    State = (ConditionStateMachine)sourceInstance.State.Clone(this);
                    State.Initialize(sourceInstance.State);
                }

                // copy the GroupingId component
                if (sourceInstance != null && sourceInstance.GroupingId != null)
                {
                    GroupingId = (Property<NodeId>)sourceInstance.GroupingId.Clone(this);
                    GroupingId.Initialize(sourceInstance.GroupingId);
                }

                // copy the AddCommentByEventIds method
                if (sourceInstance != null && sourceInstance.AddCommentByEventIdsMethod != null)
                {
                    AddCommentByEventIdsMethod = (AddCommentByEventIdsMethodSource)sourceInstance.AddCommentByEventIdsMethod.Clone(this);
                    AddCommentByEventIdsMethod.Initialize(sourceInstance.AddCommentByEventIdsMethod);
                }
            }
        }

        /// <summary>
        /// Initializes the children with default values.
        /// </summary>
        protected override void InitializeChildren()
        {
            // The base children are created first so that the components below are added after the
            // inherited ones.
            base.InitializeChildren();
        
            // create the State component.
            m_state = ConditionStateMachine.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                new NodeId(Opc.Ua.ObjectTypes.ConditionType_State, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.State, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                Opc.Ua.ObjectTypes.ConditionType_State);

            // create the GroupingId component.
            m_groupingId = Property<NodeId>.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                new NodeId(Opc.Ua.ObjectTypes.ConditionType_GroupingId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.GroupingId, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                Opc.Ua.ObjectTypes.ConditionType_GroupingId);

            // create the AddCommentByEventIds method.
            m_addCommentByEventIdsMethod = AddCommentByEventIdsMethodSource.Construct(
                this.Server,
                this,
                new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                new NodeId(Opc.Ua.ObjectTypes.ConditionType_AddCommentByEventIds, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                new QualifiedName(Opc.Ua.BrowseNames.AddCommentByEventIds, GetNamespaceIndex(Opc.Ua.Namespaces.OpcUa)),
                Opc.Ua.ObjectTypes.ConditionType_AddCommentByEventIds);

        }
        #endregion

        #region Private Members
        private ConditionStateMachine m_state;
        private Property<NodeId> m_groupingId;
        private AddCommentByEventIdsMethodSource m_addCommentByEventIdsMethod;
        private IConditionArchive m_archive;
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the archive used to store history for conditions of this type.
        /// </summary>
        /// <value>The archive.</value>
        public IConditionArchive Archive
        {
            get
            {
                lock (DataLock)
                {
                    return m_archive;
                }
            }
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Assigns an archive.
        /// </summary>
        /// <param name="archive">The archive.</param>
        public virtual void SetConditionArchive(IConditionArchive archive)
        {
            // The archive is stored without taking DataLock, unlike the Archive getter.
            m_archive = archive;
            // Assigning an archive also routes AddCommentByEventIds to this type's handler, so
            // comments go to the archive from then on.
            SetAddCommentByEventIdsCallback(new AddCommentByEventIdsMethodHandler(OnAddCommentByEventIds));
        }
        #endregion

        #region Event Callback
        /// <summary>
        /// Called when a AddCommentByEventIds method invoked.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="target">The target.</param>
        /// <param name="eventIds">The eventIds.</param>
        /// <param name="comment">The comment.</param>
        public StatusResult[] OnAddCommentByEventIds(
            OperationContext context,
            NodeSource target,
            byte[][] eventIds,
            LocalizedText comment
        )
        {
            lock (DataLock)
            {
                // A call with no event ids or an empty comment is rejected as a whole instead of
                // returning an empty result array.
                if (eventIds == null || eventIds.Length == 0 || LocalizedText.IsNullOrEmpty(comment))
                {
                    throw new ServiceResultException(StatusCodes.BadNothingToDo);
                }

                // One result per event id, in the same order as the request, as the method's
                // output requires.
                StatusResult[] results = new StatusResult[eventIds.Length];

                for (int ii = 0; ii < eventIds.Length; ii++)
                {
                    results[ii] = new StatusResult();
                    // Each entry starts as BadEventIdUnknown and is overwritten below.
                    results[ii].StatusCode = StatusCodes.BadEventIdUnknown;

                    ServiceResult result = null;
                    
                    // A failure for one id is caught and recorded for that id only, so the
                    // remaining ids are still processed.
                    try
                    {
                        // No archive check is made here; this handler is installed only by
                        // SetConditionArchive.
                        result = Archive.AddComment(context, null, eventIds[ii], comment);
                    }
                    catch (Exception e)
                    {
                        result = new ServiceResult(StatusCodes.BadUnexpectedError, e);
                    }

                    // Diagnostic details are attached only to failing entries; good entries carry
                    // just the Good status.
                    if (ServiceResult.IsBad(result))
                    {                
                        results[ii].StatusCode     = result.StatusCode;
                        results[ii].DiagnosticInfo = new DiagnosticInfo(result, context.DiagnosticsMask, false, context.StringTable);
                    }
                    else
                    {
                        results[ii].StatusCode = StatusCodes.Good;
                    }
                }

                return results;
            }
        }
        #endregion
    }
}
