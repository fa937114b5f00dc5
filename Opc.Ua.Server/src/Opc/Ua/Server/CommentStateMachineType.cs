/*
 * Models one comment state machine type node per server. Its children are a LocalizedText Comment
 * property, a string ClientUserId property, two states, two transitions and an AddComment method.
 * FindSource returns the instance registered in the server's type table or builds one, and the
 * constructor registers itself when no instance of this class holds the id. InitializeChildren
 * builds the default children, Initialize copies them from another instance, and each Replace
 * method swaps one child and links it back to this node with Create. All child reads and writes
 * are serialized on DataLock. AddComment forwards to the method child's Call, which can be given a
 * handler through SetAddCommentCallback.
 */
using System;
using System.IO;

using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A class that implements the CommentStateMachineType type.
    /// </summary>
    /// <exclude />
    public class CommentStateMachineType : ObjectTypeSource
    {
        #region Private Fields
        /// <summary>
        /// Children built by InitializeChildren with numeric ids 2813 to 2819 in the OPC UA
        /// namespace; each is changed only through its protected setter, which detaches the
        /// previous child first.
        /// </summary>
        private Property<LocalizedText> m_comment;
        private Property<string> m_clientUserId;
        private StateMachineInitialState m_lastComment;
        private StateMachineState m_commentAdded;
        private StateMachineTransition m_toCommentAdded;
        private StateMachineTransition m_toLastComment;
        private AddCommentMethodSource m_addCommentMethod;
        #endregion
        
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the CommentStateMachineType class.
        /// </summary>
        /// <param name="server">The server.</param>
        public CommentStateMachineType(IServerInternal server) : base(server)
        {
            // Sets id 2812, the browse name and the id 2791 before the registration check below,
            // because that check keys on NodeId, which is only known after this call.
            Initialize(
                new NodeId(2812u, GetNamespaceIndex(Namespaces.OpcUa)),
                new QualifiedName("CommentStateMachineType", GetNamespaceIndex(Namespaces.OpcUa)),
                new NodeId(2791u, GetNamespaceIndex(Namespaces.OpcUa)));
            
            // The constructor registers itself, so FindSource finds this instance afterwards;
            // creating another one leaves the registered entry in place.
            if (!(server.TypeSources.FindTypeSource(NodeId) is CommentStateMachineType)) server.TypeSources.SetTypeSource(NodeId, this);
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Finds the type for the specified server.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <returns>The single instance for the server.</returns>
        public static CommentStateMachineType FindSource(IServerInternal server)
        {
            // One SyncRoot section covers both the lookup and a possible construction, so two
            // FindSource callers cannot both build an instance; C# locks are re-entrant for the
            // holding thread, so table access inside the constructor cannot deadlock on this lock.
            lock (server.TypeSources.SyncRoot)
            {
                // GetIndexOrAppend adds the OPC UA namespace URI when the table lacks it, so the
                // key 2812 can be built even before the URI is present; the cast throws
                // InvalidCastException if NamespaceUris is not a StringTable.
                NodeId nodeId = new NodeId(2812u, ((StringTable)server.NamespaceUris).GetIndexOrAppend(Namespaces.OpcUa));
                
                // The as cast gives null both when the id is unregistered and when a node of
                // another class sits under it.
                var typeSource = server.TypeSources.FindTypeSource(nodeId) as CommentStateMachineType;

                if (typeSource != null)
                {
                    return typeSource;
                }

                // In both null cases the new object's constructor takes the slot, so later calls
                // return this same instance.
                return new CommentStateMachineType(server);
            }
        }
        #endregion
        
        #region Public Properties
        /// <summary>
        /// Creates a copy of the node using the specified context.
        /// </summary>
        /// <param name="parent">The parent node (NULL for root nodes)/</param>
        /// <returns>The copy of the node.</returns>
        public override NodeSource Clone(NodeSource parent)
        {
            // DataLock keeps this node's children from being swapped while the copy reads them.
            lock (DataLock)
            {
                // The new instance's constructor leaves the server's type source registered under
                // the same NodeId in place.
                CommentStateMachineType clone = new CommentStateMachineType(Server);
                // Initialize(this) overwrites the clone's children with copies of this node's
                // children.
                clone.Initialize(this);
                return clone;
            }
        }
        
        /// <summary>
        /// Gets or sets the Comment component.
        /// </summary>
        public Property<LocalizedText> Comment
        {
            get 
            {
                // The reference is read under DataLock, so a caller never sees it partway through
                // a Replace call; the returned child itself is not guarded by this lock
                // afterwards.
                lock (DataLock)
                {
                    return m_comment;
                }
            }

            protected set 
            {
                lock (DataLock)
                {
                    // Detaching the old child first keeps at most one Comment child attached; the
                    // setter does not attach the new value, which ReplaceComment does through
                    // Create.
                    if (m_comment != null)
                    {
                        RemoveChild(m_comment);
                    }

                    m_comment = value;
                }
            }
        }

        /// <summary>
        /// Changes the Comment component.
        /// </summary>
        public void ReplaceComment(Property<LocalizedText> replacement)
        {
            // A null replacement throws before any state check or lock, so the current child stays
            // in place.
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            // The setter and Create run in one DataLock section, so getters never see the new
            // child before Create has run on it.
            lock (DataLock)
            {
                Comment = replacement;
                // Links the new child to this node with HasProperty, browse name Comment and
                // numeric id 2813, the same values InitializeChildren uses, so the replacement
                // takes the default child's place.
                Comment.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Comment", GetNamespaceIndex(Namespaces.OpcUa)), 2813u, null);
            }        
        }

        /// <summary>
        /// Gets or sets the ClientUserId component.
        /// </summary>
        public Property<string> ClientUserId
        {
            get 
            {
                lock (DataLock)
                {
                    return m_clientUserId;
                }
            }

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
        /// Changes the ClientUserId component.
        /// </summary>
        public void ReplaceClientUserId(Property<string> replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                ClientUserId = replacement;
                // Same steps as ReplaceComment, with browse name ClientUserId and numeric id 2814.
                ClientUserId.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ClientUserId", GetNamespaceIndex(Namespaces.OpcUa)), 2814u, null);
            }        
        }

        /// <summary>
        /// Gets or sets the LastComment component.
        /// </summary>
        public StateMachineInitialState LastComment
        {
            get 
            {
                lock (DataLock)
                {
                    return m_lastComment;
                }
            }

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
        /// Changes the LastComment component.
        /// </summary>
        public void ReplaceLastComment(StateMachineInitialState replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                LastComment = replacement;
                // States and transitions are linked with HasComponent where the two properties use
                // HasProperty; 2815 matches the id LastComment gets in InitializeChildren.
                LastComment.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("LastComment", GetNamespaceIndex(Namespaces.OpcUa)), 2815u, null);
            }        
        }

        /// <summary>
        /// Gets or sets the CommentAdded component.
        /// </summary>
        public StateMachineState CommentAdded
        {
            get 
            {
                lock (DataLock)
                {
                    return m_commentAdded;
                }
            }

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
        /// Changes the CommentAdded component.
        /// </summary>
        public void ReplaceCommentAdded(StateMachineState replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                CommentAdded = replacement;
                // Uses numeric id 2816, as InitializeChildren does for CommentAdded.
                CommentAdded.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CommentAdded", GetNamespaceIndex(Namespaces.OpcUa)), 2816u, null);
            }        
        }

        /// <summary>
        /// Gets or sets the ToCommentAdded component.
        /// </summary>
        public StateMachineTransition ToCommentAdded
        {
            get 
            {
                lock (DataLock)
                {
                    return m_toCommentAdded;
                }
            }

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
        /// Changes the ToCommentAdded component.
        /// </summary>
        public void ReplaceToCommentAdded(StateMachineTransition replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                ToCommentAdded = replacement;
                // Uses numeric id 2817, as InitializeChildren does for ToCommentAdded.
                ToCommentAdded.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ToCommentAdded", GetNamespaceIndex(Namespaces.OpcUa)), 2817u, null);
            }        
        }

        /// <summary>
        /// Gets or sets the ToLastComment component.
        /// </summary>
        public StateMachineTransition ToLastComment
        {
            get 
            {
                lock (DataLock)
                {
                    return m_toLastComment;
                }
            }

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
        /// Changes the ToLastComment component.
        /// </summary>
        public void ReplaceToLastComment(StateMachineTransition replacement)
        {
            if (replacement == null) throw new ArgumentNullException("replacement");
            CheckNodeManagerState();

            lock (DataLock)
            {
                ToLastComment = replacement;
                // Uses numeric id 2818, as InitializeChildren does for ToLastComment.
                ToLastComment.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ToLastComment", GetNamespaceIndex(Namespaces.OpcUa)), 2818u, null);
            }        
        }

        /// <summary>
        /// Gets or sets the AddCommentMethod component.
        /// </summary>
        public AddCommentMethodSource AddCommentMethod
        {
            get 
            {
                lock (DataLock)
                {
                    return m_addCommentMethod;
                }
            }

            // Only this class and its subclasses can swap the method child, and the old method
            // child is detached before the new one is stored.
            protected set 
            {
                lock (DataLock)
                {
                    if (m_addCommentMethod != null)
                    {
                        RemoveChild(m_addCommentMethod);
                    }

                    m_addCommentMethod = value;
                }
            }
        }

        /// <summary>
        /// Calls the AddComment method.
        /// </summary>
        public void AddComment(OperationContext context, LocalizedText comment)
        {
            lock (DataLock)
            {
                // Passes this node as the object the method runs on, and the whole Call holds
                // DataLock, so the method child cannot be swapped while it runs; a null
                // AddCommentMethod throws NullReferenceException.
                AddCommentMethod.Call(context, this, comment);
            }        
        }

        /// <summary>
        /// Sets the AddCommentMethod callback.
        /// </summary>
        public void SetAddCommentCallback(AddCommentMethodHandler callback)
        {
            lock (DataLock)
            {
                // Hands the handler to the method child together with this node, so the handler is
                // set for this object.
                AddCommentMethod.SetCallback(this, callback);
            }        
        }
        #endregion
        
        #region Public Methods        
        /// <summary>
        /// Initializes the instance with a source.
        /// </summary>
        /// <param name="source">The source to use during initialization.</param>
        public override void Initialize(NodeSource source)
        {
            lock (DataLock)
            {
                // Base fields are copied first; the children below are then cloned with this node
                // as parent and initialized from the matching child of source.
                base.Initialize(source);
                
                // When source is not a CommentStateMachineType, instance is null, every branch
                // below is skipped, and this node keeps its own children.
                CommentStateMachineType instance = source as CommentStateMachineType;
                
                if (instance != null && instance.Comment != null)
                {
                    // Assigning through the setter removes the child this node held before, so the
                    // copy takes its place rather than sitting beside it.
                    Comment = (Property<LocalizedText>)instance.Comment.Clone(this);
                    Comment.Initialize(instance.Comment);
                }

                if (instance != null && instance.ClientUserId != null)
                {
                    ClientUserId = (Property<string>)instance.ClientUserId.Clone(this);
                    ClientUserId.Initialize(instance.ClientUserId);
                }

                if (instance != null && instance.LastComment != null)
                {
                    LastComment = (StateMachineInitialState)instance.LastComment.Clone(this);
                    LastComment.Initialize(instance.LastComment);
                }

                if (instance != null && instance.CommentAdded != null)
                {
                    CommentAdded = (StateMachineState)instance.CommentAdded.Clone(this);
                    CommentAdded.Initialize(instance.CommentAdded);
                }

                if (instance != null && instance.ToCommentAdded != null)
                {
                    ToCommentAdded = (StateMachineTransition)instance.ToCommentAdded.Clone(this);
                    ToCommentAdded.Initialize(instance.ToCommentAdded);
                }

                if (instance != null && instance.ToLastComment != null)
                {
                    ToLastComment = (StateMachineTransition)instance.ToLastComment.Clone(this);
                    ToLastComment.Initialize(instance.ToLastComment);
                }
            }
        }
        #endregion

        #region Protected Members        
        /// <summary>
        /// Initializes the children.
        /// </summary>
        protected override void InitializeChildren()
        {
            // Base children are built first; then seven children are built with this node as
            // parent, with NodeIds and numeric ids from 2813 for Comment to 2819 for AddComment.
            base.InitializeChildren();

            // The two properties are linked by HasProperty; the states, transitions and method
            // below use HasComponent.
            m_comment = Property<LocalizedText>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2813u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("Comment", GetNamespaceIndex(Namespaces.OpcUa)), 2813u);
            m_clientUserId = Property<string>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2814u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ClientUserId", GetNamespaceIndex(Namespaces.OpcUa)), 2814u);
            m_lastComment = StateMachineInitialState.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2815u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("LastComment", GetNamespaceIndex(Namespaces.OpcUa)), 2815u);
            m_commentAdded = StateMachineState.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2816u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CommentAdded", GetNamespaceIndex(Namespaces.OpcUa)), 2816u);
            m_toCommentAdded = StateMachineTransition.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2817u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ToCommentAdded", GetNamespaceIndex(Namespaces.OpcUa)), 2817u);
            m_toLastComment = StateMachineTransition.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2818u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ToLastComment", GetNamespaceIndex(Namespaces.OpcUa)), 2818u);
            // The browse name here is AddComment, while the property that exposes this child is
            // named AddCommentMethod.
            m_addCommentMethod = AddCommentMethodSource.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2819u, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("AddComment", GetNamespaceIndex(Namespaces.OpcUa)), 2819u);
        }
        #endregion
  }
}
