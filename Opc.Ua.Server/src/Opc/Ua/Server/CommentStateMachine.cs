using System;
using System.Collections.Concurrent;
using Opc.Ua;

namespace Opc.Ua.Server
{
    /// <summary>
    /// A machine that manages the state of a comment.
    /// </summary>
    public class CommentStateMachine : BaseConditionStateMachine
    {
        #region Constructors, Destructor, Initialization
        /// <summary>
        /// Protected constructor.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent node.</param>
        protected CommentStateMachine(IServerInternal server, NodeSource parent) : base(server, parent)
        {
           // The type definition is resolved before any Initialize call, because both factory
           // functions pass its NodeId as the type definition of the new node.
           m_typeDefinition = CommentStateMachineType.FindSource(server);
        }
        #endregion
        #region Public Factory Functions
        /// <summary>
        /// Constructs an instance of the source.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="parent">The parent node.</param>
        /// <param name="referenceTypeId">The reference that connects the parent with node</param>
        /// <param name="nodeId">The node id for the root node.</param>
        /// <param name="browseName">The browse name for the root node.</param>
        /// <param name="numericId">The numeric identifier.</param>
        public static CommentStateMachine Construct(IServerInternal server, NodeSource parent, NodeId referenceTypeId, NodeId nodeId, QualifiedName browseName, uint numericId)
        {
            CommentStateMachine node = new CommentStateMachine(server, parent);
            node.Initialize(referenceTypeId, nodeId, browseName, numericId, node.m_typeDefinition.NodeId);
            return node;
        }

		/// <summary>
		/// Builds a detached instance with no parent, reference type, node id or browse name and a
		/// numeric id of zero, so the caller is expected to attach or create it afterwards.
		/// </summary>
		public static CommentStateMachine Construct(IServerInternal server)
		{
			CommentStateMachine node = new CommentStateMachine(server, null);
			node.Initialize(null, null, null, 0, node.m_typeDefinition.NodeId);
			return node;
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
            // Cloning holds this node's lock so the children copied by Initialize cannot be
            // swapped by a concurrent Replace call halfway through.
            lock (DataLock)
            {
                CommentStateMachine clone = new CommentStateMachine(Server, parent);
                clone.Initialize(this);
                return clone;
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
                    // The old child is detached before the field is overwritten; otherwise it
                    // would stay in the child list next to its replacement.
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
                // The setter removes the previous child, then Create registers the replacement
                // under this node with reference type 46 and numeric id 2813, which must match the
                // values used in InitializeChildren.
                Comment = replacement;
                Comment.Create(NodeId, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("Comment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2813, null);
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
                // Same ordering as ReplaceComment: detach the old node, then create the
                // replacement with numeric id 2814 so it keeps the identity of the original child.
                ClientUserId = replacement;
                ClientUserId.Create(NodeId, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ClientUserId", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2814, null);
            }
        }
        /// <summary>
        /// Gets or sets the source for the AddComment node.
        /// </summary>
        public AddCommentMethodSource AddCommentMethod
        {
            get { lock (DataLock) { return m_addCommentMethod; } }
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
        ///  Invokes the method and returns the result
        /// </summary>
        public void AddComment(OperationContext context, LocalizedText comment)
        {
            lock (DataLock)
            {
                // Routes through the method source rather than OnAddComment directly, so whatever
                // callback was installed with SetAddCommentCallback is the one that runs.
                AddCommentMethod.Call(context, this, comment);
            }
        }
        /// <summary>
        /// Sets the callback for the AddComment method.
        /// </summary>
        public void SetAddCommentCallback(AddCommentMethodHandler callback)
        {
            lock (DataLock)
            {
                AddCommentMethod.SetCallback(this, callback);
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
                CommentStateMachine node = source as CommentStateMachine;
                // The base initializer only runs when the source is another instance of this
                // class; a type source skips it and only contributes the three children below.
                if (node != null) base.Initialize(source);
                CommentStateMachineType typePtr = source as CommentStateMachineType;
                // A type definition takes precedence over an instance; the instance branch is used
                // only when the source is not a CommentStateMachineType or lacks that child.
                if ((typePtr != null) && (typePtr.Comment != null))
                {
                    // Each child is cloned with this node as parent and then initialized from the
                    // original, so the copy carries the source's attribute values rather than
                    // defaults.
                    Comment = (Property<LocalizedText>)typePtr.Comment.Clone(this);
                    Comment.Initialize(typePtr.Comment);
                }
                else if ((node != null) && (node.Comment != null))
                {
                    Comment = (Property<LocalizedText>)node.Comment.Clone(this);
                    Comment.Initialize(node.Comment);
                }
                if ((typePtr != null) && (typePtr.ClientUserId != null))
                {
                    ClientUserId = (Property<string>)typePtr.ClientUserId.Clone(this);
                    ClientUserId.Initialize(typePtr.ClientUserId);
                }
                else if ((node != null) && (node.ClientUserId != null))
                {
                    ClientUserId = (Property<string>)node.ClientUserId.Clone(this);
                    ClientUserId.Initialize(node.ClientUserId);
                }
                if ((typePtr != null) && (typePtr.AddCommentMethod != null))
                {
                    AddCommentMethod = (AddCommentMethodSource)typePtr.AddCommentMethod.Clone(this);
                    AddCommentMethod.Initialize(typePtr.AddCommentMethod);
                }
                else if ((node != null) && (node.AddCommentMethod != null))
                {
                    AddCommentMethod = (AddCommentMethodSource)node.AddCommentMethod.Clone(this);
                    AddCommentMethod.Initialize(node.AddCommentMethod);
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
            base.InitializeChildren();
            // Reference type 46 is used for the two properties and 47 for the method; the numeric
            // ids 2813, 2814 and 2819 must stay in step with the ids passed in the Replace
            // methods.
            m_comment = Property<LocalizedText>.Construct(Server, this, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("Comment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2813);
            m_clientUserId = Property<string>.Construct(Server, this, new NodeId(46, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("ClientUserId", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2814);
            m_addCommentMethod = AddCommentMethodSource.Construct(Server, this, new NodeId(47, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("AddComment", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2819);
        }
        #endregion
        #region Event Callbacks
        /// <summary>
        /// Called after create.
        /// </summary>
        protected override void OnAfterCreate(object configuration)
        {
            base.OnAfterCreate(configuration);
            // The default AddComment handler is wired only after creation, once the method child
            // exists; a later SetAddCommentCallback call replaces it.
            SetAddCommentCallback(OnAddComment);
        }
        /// <summary>
        /// Reports any effect caused by a transition.
        /// </summary>
        protected override void ReportEffect(OperationContext context, StateMachine.Transition transition, QualifiedName cause, NodeId effectId)
        {
            // Without an owning condition there is nothing to attach the message to, so the base
            // report is used unchanged.
            if (Condition == null)
            {
                base.ReportEffect(context, transition, cause, effectId);
                return;
            }

            // The condition's lock is taken because the message reads the comment and user id
            // through the condition's state, not through this node's fields.
            lock (Condition.DataLock)
            {
                // The format arguments are reversed relative to their use: placeholder one is the
                // user id and placeholder zero is the comment text, so a comment "Checked" by
                // "op1" reads: Comment has been added by user 'op1': "Checked".
                LocalizedText message = (LocalizedText)Utils.Format("Comment has been added by user '{1}': \"{0}\".", Condition.State.Comment.Comment.Value, Condition.State.Comment.ClientUserId.Value);
                Condition.ReportEffect(context, this, cause, effectId, message, true);
            }
        }
        /// <summary>
        /// Called when the transition causes a report. Creates an event.
        /// </summary>
        protected override AuditUpdateStateEvent CreateAuditEvent(OperationContext context, StateMachine.Transition transition, QualifiedName cause, System.Exception exception)
        {
            // Every transition of this machine reports the same comment audit event type,
            // regardless of the cause or of any exception passed in.
            return AuditConditionCommentEvent.Construct(Server);
        }
        #endregion
        #region Private Members
        /// <summary>
        /// Accesses the external data source for the method.
        /// </summary>
        public void OnAddComment(
            OperationContext context,
            NodeSource target,
            LocalizedText comment)
        {
            lock (DataLock)
            {
                // The cause is recorded before the values change, so the transition triggered at
                // the end is attributed to AddComment.
                OnCauseInvoked(context, new QualifiedName("AddComment", 0));

                // set the comment.
                Comment.Value = comment;

                // update the client user id.
                if ((context != null) && (context.UserIdentity != null))
                {
                    ClientUserId.Value = Utils.Format("{0}", context.UserIdentity.DisplayName);
                }

                // force a report.
                SetState(context, (QualifiedName)"LastComment");
            }
        }
        #endregion
        #region Private Fields
        private CommentStateMachineType    m_typeDefinition;
        private Property<LocalizedText>    m_comment;
        private Property<string>           m_clientUserId;
        private AddCommentMethodSource     m_addCommentMethod;
        #endregion
    }
}
