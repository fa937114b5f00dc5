using System;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Stores an instance of a ObjectType node.
    /// </summary>
    /// <remarks>
    /// This class provides default implementations for the reading and writing any variable attributes.
    /// </remarks>
    public class CommentPreviousStateMachineType : ObjectTypeSource
    {
        #region Constructors, Destructor, Initialization
        /// <summary>
        /// Constructs an instance of the class.
        /// </summary>
        /// <param name="server">The server.</param>
        public CommentPreviousStateMachineType(IServerInternal server) : base(server)
        {
            // Both NodeIds and the browse name use the namespace index found for the UA namespace
            // URI, so 2820 and 2791 resolve in that namespace rather than in namespace 0 by
            // default.
            Initialize(
                new NodeId(2820, GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new QualifiedName("CommentPreviousStateMachineType", GetNamespaceIndex("http://opcfoundation.org/UA/")),
                new NodeId(2791, GetNamespaceIndex("http://opcfoundation.org/UA/")));

            // associate this instance with type node.
            if (!(server.TypeSources.FindTypeSource(NodeId) is CommentPreviousStateMachineType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        /// <summary>
        /// Returns the shared instance for the type definition.
        /// </summary>
        public static CommentPreviousStateMachineType FindSource(IServerInternal server)
        {
            // Stays null only until the lock block assigns it; both return paths give a non-null
            // instance.
            CommentPreviousStateMachineType typeSource = null;

            // Lookup and construction share one SyncRoot lock. The constructor registers the new
            // instance while the lock is still held, so a second caller that waits here finds that
            // instance instead of building another.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the namespace URI when it is missing, so the index is
                // always valid here. The cast throws InvalidCastException if NamespaceUris is not
                // a StringTable.
                NodeId nodeId = new NodeId(2820, ((StringTable)server.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/"));

                // The 'as' cast yields null when nothing is registered under this NodeId and also
                // when some other type is registered there. In both cases a new instance is built,
                // and its constructor overwrites that entry because the existing entry is not a
                // CommentPreviousStateMachineType.
                typeSource = server.TypeSources.FindTypeSource(nodeId) as CommentPreviousStateMachineType;

                if (typeSource != null)
                {
                    return typeSource;
                }

                // Not registered here explicitly; the constructor calls SetTypeSource on itself.
                typeSource = new CommentPreviousStateMachineType(server);
            }

            return typeSource;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Clones the source.
        /// </summary>
        /// <param name="parent">The new parent for the cloned node tree.</param>
        /// <returns>A copy of the source tree.</returns>
        public override NodeSource Clone(NodeSource parent)
        {
            // Holding DataLock keeps this node's children from being replaced while Initialize
            // copies them into the clone.
            lock (DataLock)
            {
                // A clone takes no parent, and its constructor leaves the registered type source
                // for the same NodeId in place.
                CommentPreviousStateMachineType clone = new CommentPreviousStateMachineType(Server);
                // Copies the base state, then clones each non-null child of this node so that it
                // points to the clone as parent. The constructor's InitializeChildren defaults are
                // replaced one by one through the protected setters.
                clone.Initialize(this);
                return clone;
            }
        }
        /// <summary>
        /// Gets or sets the source for the EventId node.
        /// </summary>
        public Property<byte[]> EventId
        {
            get { lock (DataLock) { return m_eventId; } }
            // The setter only detaches the previous child through RemoveChild. Attaching the new
            // one is left to the caller: Create in the Replace methods, or Clone(this) in
            // Initialize.
            protected set
            {
                lock (DataLock)
                {
                    if (m_eventId != null)
                    {
                        RemoveChild(m_eventId);
                    }
                    m_eventId = value;
                }
            }
        }
        /// <summary>
        /// Replaces the EventId node.
        /// </summary>
        public void ReplaceEventId(Property<byte[]> replacement)
        {
            // The null check runs before CheckNodeManagerState, so a null argument fails with
            // ArgumentNullException whatever the node manager's state.
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();
            lock (DataLock)
            {
                EventId = replacement;
                // Create attaches the replacement under this node's NodeId with reference type 46
                // and browse name "EventId". It reuses numeric id 2821, the id that
                // InitializeChildren gives the default EventId, so the replacement keeps the same
                // identity.
                EventId.Create(NodeId, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("EventId", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2821, null);
            }
        }
        /// <summary>
        /// Gets or sets the source for the Comment node.
        /// </summary>
        public Property<LocalizedText> Comment
        {
            get { lock (DataLock) { return m_comment; } }
            protected set
            {
                lock (DataLock)
                {
                    if (m_comment != null)
                    {
                        RemoveChild(m_comment);
                    }
                    m_comment = value;
                }
            }
        }
        /// <summary>
        /// Replaces the Comment node.
        /// </summary>
        public void ReplaceComment(Property<LocalizedText> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();
            lock (DataLock)
            {
                Comment = replacement;
                // Same pattern as ReplaceEventId, with browse name "Comment" and numeric id 2822,
                // matching the default child built in InitializeChildren.
                Comment.Create(NodeId, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("Comment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2822, null);
            }
        }
        /// <summary>
        /// Gets or sets the source for the ClientUserId node.
        /// </summary>
        public Property<string> ClientUserId
        {
            get { lock (DataLock) { return m_clientUserId; } }
            protected set
            {
                lock (DataLock)
                {
                    if (m_clientUserId != null)
                    {
                        RemoveChild(m_clientUserId);
                    }
                    m_clientUserId = value;
                }
            }
        }
        /// <summary>
        /// Replaces the ClientUserId node.
        /// </summary>
        public void ReplaceClientUserId(Property<string> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();
            lock (DataLock)
            {
                ClientUserId = replacement;
                // Same pattern again, with browse name "ClientUserId" and numeric id 2823.
                ClientUserId.Create(NodeId, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ClientUserId", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2823, null);
            }
        }
        /// <summary>
        /// Gets or sets the source for the LastComment node.
        /// </summary>
        public StateMachineInitialState LastComment
        {
            get { lock (DataLock) { return m_lastComment; } }
            protected set
            {
                lock (DataLock)
                {
                    if (m_lastComment != null)
                    {
                        RemoveChild(m_lastComment);
                    }
                    m_lastComment = value;
                }
            }
        }
        /// <summary>
        /// Replaces the LastComment node.
        /// </summary>
        public void ReplaceLastComment(StateMachineInitialState replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();
            lock (DataLock)
            {
                LastComment = replacement;
                // The state and transition children are created with reference type 47, while the
                // three properties use 46. LastComment keeps numeric id 2824.
                LastComment.Create(NodeId, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("LastComment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2824, null);
            }
        }
        /// <summary>
        /// Gets or sets the source for the CommentAdded node.
        /// </summary>
        public StateMachineState CommentAdded
        {
            get { lock (DataLock) { return m_commentAdded; } }
            protected set
            {
                lock (DataLock)
                {
                    if (m_commentAdded != null)
                    {
                        RemoveChild(m_commentAdded);
                    }
                    m_commentAdded = value;
                }
            }
        }
        /// <summary>
        /// Replaces the CommentAdded node.
        /// </summary>
        public void ReplaceCommentAdded(StateMachineState replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();
            lock (DataLock)
            {
                CommentAdded = replacement;
                // CommentAdded is recreated with reference type 47 and numeric id 2825, as in
                // InitializeChildren.
                CommentAdded.Create(NodeId, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("CommentAdded", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2825, null);
            }
        }
        /// <summary>
        /// Gets or sets the source for the ToCommentAdded node.
        /// </summary>
        public StateMachineTransition ToCommentAdded
        {
            get { lock (DataLock) { return m_toCommentAdded; } }
            protected set
            {
                lock (DataLock)
                {
                    if (m_toCommentAdded != null)
                    {
                        RemoveChild(m_toCommentAdded);
                    }
                    m_toCommentAdded = value;
                }
            }
        }
        /// <summary>
        /// Replaces the ToCommentAdded node.
        /// </summary>
        public void ReplaceToCommentAdded(StateMachineTransition replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();
            lock (DataLock)
            {
                ToCommentAdded = replacement;
                // The transition keeps numeric id 2826; ToLastComment below uses 2827 in the same
                // way.
                ToCommentAdded.Create(NodeId, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ToCommentAdded", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2826, null);
            }
        }
        /// <summary>
        /// Gets or sets the source for the ToLastComment node.
        /// </summary>
        public StateMachineTransition ToLastComment
        {
            get { lock (DataLock) { return m_toLastComment; } }
            protected set
            {
                lock (DataLock)
                {
                    if (m_toLastComment != null)
                    {
                        RemoveChild(m_toLastComment);
                    }
                    m_toLastComment = value;
                }
            }
        }
        /// <summary>
        /// Replaces the ToLastComment node.
        /// </summary>
        public void ReplaceToLastComment(StateMachineTransition replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();
            lock (DataLock)
            {
                ToLastComment = replacement;
                ToLastComment.Create(NodeId, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ToLastComment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2827, null);
            }
        }
        /// <summary>
        /// Gets or sets the source for the AddCommentByEventIds node.
        /// </summary>
        public AddCommentByEventIdsMethodSource AddCommentByEventIdsMethod
        {
            get { lock (DataLock) { return m_addCommentByEventIdsMethod; } }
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
        ///  Invokes the method and returns the result
        /// </summary>
        public StatusResult[] AddCommentByEventIds(OperationContext context, byte[][] eventIds, LocalizedText comment)
        {
            lock (DataLock)
            {
                // The method source runs the call with this node as the target while DataLock is
                // held, so a callback registered through SetAddCommentByEventIdsCallback runs
                // under this node's lock. Its results array is returned unchanged.
                StatusResult[] results = AddCommentByEventIdsMethod.Call(context, this, eventIds, comment);

                return results;
            }
        }
        /// <summary>
        /// Sets the callback for the AddCommentByEventIds method.
        /// </summary>
        public void SetAddCommentByEventIdsCallback(AddCommentByEventIdsMethodHandler callback)
        {
            lock (DataLock)
            {
                // The callback is stored on the method source together with this node as its
                // target, so later calls through AddCommentByEventIds reach it.
                AddCommentByEventIdsMethod.SetCallback(this, callback);
            }
        }
        /// <summary>
        /// Initializes the data source.
        /// </summary>
        /// <param name="source">The source.</param>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // The base state is copied first. If the source is not a
                // CommentPreviousStateMachineType, typedInstance is null, every branch below is
                // skipped, and the children from InitializeChildren stay in place.
                base.Initialize(source);
                CommentPreviousStateMachineType typedInstance = source as CommentPreviousStateMachineType;
                if ((typedInstance != null) && (typedInstance.EventId != null))
                {
                    // Clone(this) builds a copy of the source's child whose parent is this node.
                    // Assigning it through the setter removes the child this node already had, and
                    // Initialize then copies the source child's state into the copy.
                    EventId = (Property<byte[]>)typedInstance.EventId.Clone(this);
                    EventId.Initialize(typedInstance.EventId);
                }
                if ((typedInstance != null) && (typedInstance.Comment != null))
                {
                    Comment = (Property<LocalizedText>)typedInstance.Comment.Clone(this);
                    Comment.Initialize(typedInstance.Comment);
                }
                if ((typedInstance != null) && (typedInstance.ClientUserId != null))
                {
                    ClientUserId = (Property<string>)typedInstance.ClientUserId.Clone(this);
                    ClientUserId.Initialize(typedInstance.ClientUserId);
                }
                if ((typedInstance != null) && (typedInstance.LastComment != null))
                {
                    // LastComment, CommentAdded and both transitions follow the same clone,
                    // assign, initialize sequence, each cast back to its declared type.
                    LastComment = (StateMachineInitialState)typedInstance.LastComment.Clone(this);
                    LastComment.Initialize(typedInstance.LastComment);
                }
                if ((typedInstance != null) && (typedInstance.CommentAdded != null))
                {
                    CommentAdded = (StateMachineState)typedInstance.CommentAdded.Clone(this);
                    CommentAdded.Initialize(typedInstance.CommentAdded);
                }
                if ((typedInstance != null) && (typedInstance.ToCommentAdded != null))
                {
                    ToCommentAdded = (StateMachineTransition)typedInstance.ToCommentAdded.Clone(this);
                    ToCommentAdded.Initialize(typedInstance.ToCommentAdded);
                }
                if ((typedInstance != null) && (typedInstance.ToLastComment != null))
                {
                    ToLastComment = (StateMachineTransition)typedInstance.ToLastComment.Clone(this);
                    ToLastComment.Initialize(typedInstance.ToLastComment);
                }
            }
        }
        #endregion
        #region Initialization
        /// <summary>
        /// Allocates memory for the source and its members.
        /// </summary>
        protected override void InitializeChildren()
        {
            // The base children are built first, then this type's eight children. Each child gets
            // a NodeId whose identifier equals its numeric id in the UA namespace; for example,
            // EventId gets NodeId 2821 and numeric id 2821.
            base.InitializeChildren();
            m_eventId = Property<byte[]>.Construct(Server, this, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2821, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("EventId", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2821);
            m_comment = Property<LocalizedText>.Construct(Server, this, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2822, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("Comment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2822);
            m_clientUserId = Property<string>.Construct(Server, this, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2823, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("ClientUserId", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2823);
            m_lastComment = StateMachineInitialState.Construct(Server, this, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2824, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("LastComment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2824);
            m_commentAdded = StateMachineState.Construct(Server, this, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2825, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("CommentAdded", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2825);
            m_toCommentAdded = StateMachineTransition.Construct(Server, this, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2826, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("ToCommentAdded", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2826);
            m_toLastComment = StateMachineTransition.Construct(Server, this, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2827, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("ToLastComment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2827);
            // The method source uses reference type 47 and id 2828. AddCommentByEventIds and
            // SetAddCommentByEventIdsCallback dereference this field and rely on it being set
            // here.
            m_addCommentByEventIdsMethod = AddCommentByEventIdsMethodSource.Construct(Server, this, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), new NodeId(2828, GetNamespaceIndex("http://opcfoundation.org/UA/")), new QualifiedName("AddCommentByEventIds", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2828);
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// Each field holds one child built by InitializeChildren. They are read and written only
        /// under DataLock through the matching property.
        /// </summary>
        private Property<byte[]> m_eventId;
        private Property<LocalizedText> m_comment;
        private Property<string> m_clientUserId;
        private StateMachineInitialState m_lastComment;
        private StateMachineState m_commentAdded;
        private StateMachineTransition m_toCommentAdded;
        private StateMachineTransition m_toLastComment;
        private AddCommentByEventIdsMethodSource m_addCommentByEventIdsMethod;
        #endregion
    }
}
