using System;
using Opc.Ua;
using Opc.Ua.Server;

namespace Opc.Ua.Server
{
    /// <summary>
    /// State machine that records an operator comment against a previously reported event, storing
    /// it in the condition archive and exposing the last comment, event id and user as properties.
    /// </summary>
    public class CommentPreviousStateMachine : BaseConditionStateMachine
    {
        #region Public Constructors
        /// <summary>
        /// Protected so instances are created only through Construct or Clone, which both call
        /// Initialize before the node is used.
        /// </summary>
        protected CommentPreviousStateMachine(IServerInternal server, NodeSource parent) : base(server, parent)
        {
            // Looked up in the constructor because Construct passes this type definition's NodeId
            // to Initialize straight afterwards.
            m_typeDefinition = CommentPreviousStateMachineType.FindSource(server);
        }

        public static CommentPreviousStateMachine Construct(
            IServerInternal server,
            NodeSource parent,
            NodeId referenceTypeId,
            NodeId nodeId,
            QualifiedName browseName,
            uint numericId)
        {
            CommentPreviousStateMachine instance = new CommentPreviousStateMachine(server, parent);

            instance.Initialize(
                referenceTypeId, 
                nodeId, 
                browseName,  
                numericId,
				instance.m_typeDefinition.NodeId);

            return instance;
        }

        /// <summary>
        /// Builds an instance with no parent, reference, node id or browse name, and a numeric id
        /// of zero.
        /// </summary>
        public static CommentPreviousStateMachine Construct(IServerInternal server)
        {
            CommentPreviousStateMachine instance = new CommentPreviousStateMachine(server, null);

            instance.Initialize(
                null, 
                null, 
                null, 
                0,
				instance.m_typeDefinition.NodeId);

            return instance;
        }
        #endregion
        
        #region Public Methods

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns></returns>
        public override NodeSource Clone(NodeSource parent)
        {
            // Holding the source's lock keeps its children from being replaced while the clone
            // copies them.
            lock (DataLock)
            {
                CommentPreviousStateMachine clone = new CommentPreviousStateMachine(Server, parent);
                clone.Initialize(this);
                return clone;
            }
        }        
		#region EventId Property

		/// <summary>
		/// Gets the event id.
		/// </summary>
		/// <value>
		/// The event id.
		/// </value>
		public Property<byte[]> EventId
		{
			// The setter removes the old child before storing the new one, so a child is never
			// registered twice under the same browse name.
			get { lock (DataLock) { return m_eventId; } }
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
		/// Replaces the event id.
		/// </summary>
		/// <param name="replacement">The replacement.</param>
		public void ReplaceEventId(Property<byte[]> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}

			// Runs before the lock is taken, so the node manager state is checked first.
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Assigning through the setter removes the old child first; Create then attaches
				// the replacement under this node with the same browse name and numeric id used in
				// InitializeChildren.
				EventId = replacement;
				
				EventId.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.EventId, GetNamespaceIndex("http://opcfoundation.org/UA/")), 
					2821u,
					null);
			}
		}
		#endregion
		#region Comment Property

		/// <summary>
		/// Gets the comment.
		/// </summary>
		/// <value>
		/// The comment.
		/// </value>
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
		/// Replaces the comment.
		/// </summary>
		/// <param name="replacement">The replacement.</param>
		public void ReplaceComment(Property<LocalizedText> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}

			CheckNodeManagerState();

			lock (DataLock)
			{
				Comment = replacement;
				
				Comment.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.Comment, GetNamespaceIndex("http://opcfoundation.org/UA/")), 
					2822u,
					null);
			}
		}
		#endregion
		#region ClientUserId Property

		/// <summary>
		/// Gets the client user id.
		/// </summary>
		/// <value>
		/// The client user id.
		/// </value>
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
		/// Replaces the client user id.
		/// </summary>
		/// <param name="replacement">The replacement.</param>
		public void ReplaceClientUserId(Property<string> replacement)
		{
			if (replacement == null)
			{
				throw new ArgumentNullException("replacement");
			}

			CheckNodeManagerState();

			lock (DataLock)
			{
				ClientUserId = replacement;
				
				ClientUserId.Create(
					NodeId, 
					new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")),
					null, 
					new QualifiedName(Opc.Ua.BrowseNames.ClientUserId, GetNamespaceIndex("http://opcfoundation.org/UA/")), 
					2823u,
					null);
			}
		}
		#endregion
		#region AddCommentByEventIds Method

		/// <summary>
        /// Gets the Add comment by event ids method instance.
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
		/// Invokes Add comment by event ids.
		/// </summary>
        /// <param name="context">The context.</param>
        /// <param name="eventIds">The event ids.</param>
        /// <param name="comment">The comment.</param>
        /// <returns></returns>
		public StatusResult[] AddCommentByEventIds(
			OperationContext context,
			byte[][] eventIds,
			LocalizedText comment)
		{
			lock (DataLock)
			{
				// Throws NullReferenceException if the method child was removed and never
				// replaced.
				return AddCommentByEventIdsMethod.Call(context, this, eventIds, comment);
			}
		}
        
        /// <summary>
		/// Sets the OnCallMethod callback for the Add comment by event ids method.
		/// </summary>
        /// <param name="callback">The method callback.</param>
		public void SetAddCommentByEventIdsCallback(
            AddCommentByEventIdsMethodHandler callback)
		{
			lock (DataLock)
			{
				AddCommentByEventIdsMethod.SetCallback(this, callback);
			}
        }
        #endregion
        
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="source">The source.</param>
        public override void Initialize(NodeSource source)
        {
            // Copies from either an instance of this class or the type definition. The type
            // definition wins when both could supply a child, and a child is kept as it is when
            // neither has it.
            lock (DataLock)
            {
                CommentPreviousStateMachine s = source as CommentPreviousStateMachine;

                // The base state is copied only from a peer instance; a type definition supplies
                // children alone.
                if (s != null)
                {
                    base.Initialize(source);
                }

                CommentPreviousStateMachineType t = source as CommentPreviousStateMachineType;

                if (t != null && t.EventId != null)
                {
					EventId = (Property<byte[]>)t.EventId.Clone(this);
					EventId.Initialize(t.EventId);
                }
                else if (s != null && s.EventId != null)
                {
					EventId = (Property<byte[]>)s.EventId.Clone(this);
					EventId.Initialize(s.EventId);
                }
				
                if (t != null && t.Comment != null)
                {
					Comment = (Property<LocalizedText>)t.Comment.Clone(this);
					Comment.Initialize(t.Comment);
                }
                else if (s != null && s.Comment != null)
                {
					Comment = (Property<LocalizedText>)s.Comment.Clone(this);
					Comment.Initialize(s.Comment);
                }
				
                if (t != null && t.ClientUserId != null)
                {
					ClientUserId = (Property<string>)t.ClientUserId.Clone(this);
					ClientUserId.Initialize(t.ClientUserId);
                }
                else if (s != null && s.ClientUserId != null)
                {
					ClientUserId = (Property<string>)s.ClientUserId.Clone(this);
					ClientUserId.Initialize(s.ClientUserId);
                }
				
                if (t != null && t.AddCommentByEventIdsMethod != null)
                {
					AddCommentByEventIdsMethod = (AddCommentByEventIdsMethodSource)t.AddCommentByEventIdsMethod.Clone(this);
					AddCommentByEventIdsMethod.Initialize(t.AddCommentByEventIdsMethod);
                }
                else if (s != null && s.AddCommentByEventIdsMethod != null)
                {
					AddCommentByEventIdsMethod = (AddCommentByEventIdsMethodSource)s.AddCommentByEventIdsMethod.Clone(this);
					AddCommentByEventIdsMethod.Initialize(s.AddCommentByEventIdsMethod);
                }
            }
        }        
        #endregion
           
        #region Overridden Methods
		
		/// <summary>
		/// Does any initialization required before the instance can be used.
		/// </summary>
		protected override void InitializeChildren()
        {   
            base.InitializeChildren();
            
            // The numeric ids 2821, 2822, 2823 and 2828 must match the ones passed to Create in
            // the Replace methods, or a replaced child would get a different identity.
            m_eventId = Property<byte[]>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName(Opc.Ua.BrowseNames.EventId, GetNamespaceIndex("http://opcfoundation.org/UA/")), 2821u);
            m_comment = Property<LocalizedText>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName(Opc.Ua.BrowseNames.Comment, GetNamespaceIndex("http://opcfoundation.org/UA/")), 2822u);
            m_clientUserId = Property<string>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName(Opc.Ua.BrowseNames.ClientUserId, GetNamespaceIndex("http://opcfoundation.org/UA/")), 2823u);
            m_addCommentByEventIdsMethod = AddCommentByEventIdsMethodSource.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex("http://opcfoundation.org/UA/")), null, new QualifiedName("AddCommentByEventIds", GetNamespaceIndex("http://opcfoundation.org/UA/")), 2828u);
        }
        
		/// <summary>
        /// Called after the root instances have created the children.
        /// </summary>
        /// <param name="configuration">The configuration used when the root node was created.</param>
        protected override void OnAfterCreate(object configuration)
        {            
            base.OnAfterCreate(configuration);

            // The callback is bound only after the children exist, because
            // SetAddCommentByEventIdsCallback dereferences the method child.
            SetAddCommentByEventIdsCallback(OnAddCommentByEventIds);
        }
        
        /// <summary>
        /// Reports the effect of a transition.
        /// </summary>
        protected override void ReportEffect(
			OperationContext context,
            Transition transition,
            QualifiedName cause,
            NodeId effectId)
        {
            // A state machine with no parent condition reports on its own; otherwise the condition
            // aggregates substate changes into one notification.
            if (Condition == null)
            {
                base.ReportEffect(context, transition, cause, effectId);
                return;
            }
            
            // must go via the parent condition which is responsible for aggregating substate changes.
            Condition.ReportEffect(context, this, cause, effectId, null, false);
        }      
		
        /// <summary>
        /// Creates an audit event to record a transition.
        /// </summary>
        /// <param name="context">The context.</param>        
        /// <param name="transition">The transition.</param>        
        /// <param name="cause">The cause.</param>        
        /// <param name="exception">The exception.</param>        
        /// <returns>An audit event.</returns>
        protected override AuditUpdateStateEvent CreateAuditEvent(OperationContext context, Transition transition, QualifiedName cause, Exception exception)
        {
            // Every transition of this machine is audited as a comment event, whatever the
            // transition or exception.
            return AuditConditionCommentEvent.Construct(Server);
        }
        #endregion

        #region Public Members
		
		/// <summary>
		/// Adds a comment for the condition.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="condition">The condition.</param> 
		/// <param name="comment">The comment.</param>
		public void AddComment(
			OperationContext context,
			Condition condition,
            LocalizedText comment)
		{
			// The state, comment, event id and user are updated under one lock so a reader never
			// sees a comment paired with another event's id.
			lock (DataLock)
			{
				// update state machine.
				SetState(context, "AddComment");
				
				// update comment.
				Comment.Value = comment;
                
				// update event id.
                EventId.Value = (byte[])condition.EventId.Value;

                // update audit information.
                if (context != null && context.UserIdentity != null)
                {
                    ClientUserId.Value = Utils.Format("{0}", context.UserIdentity.DisplayName);
                }                

                // force substate transition so that notification represents a complete event.
				SetState(context, "LastComment");
			}
		}
        
		/// <summary>
		/// Handles the OnCallMethod callback for the AddCommentByEventIds method.
		/// </summary>
        /// <param name="context">The context.</param>
        /// <param name="target">The target.</param>
        /// <param name="eventIds">The event ids.</param>
        /// <param name="comment">The comment.</param>
        /// <returns></returns>
		public StatusResult[] OnAddCommentByEventIds(
			OperationContext context,
			NodeSource target,
			byte[][] eventIds,
			LocalizedText comment)
		{
			// Archive writes run while DataLock is held, so a slow archive blocks other readers of
			// this node.
			lock (DataLock)
			{
				// validate parameters.
				if (eventIds == null || eventIds.Length == 0 || LocalizedText.IsNullOrEmpty(comment))
				{
					// A null or empty id list, or an empty comment, fails the whole call rather
					// than returning per-id results.
					throw new ServiceResultException(StatusCodes.BadNothingToDo);
				}

				// find the event source.
				ConditionType source = Server.TypeSources.FindTypeSource(Opc.Ua.ObjectTypes.ConditionType) as ConditionType;

				if (source == null)
				{
					throw new ServiceResultException(StatusCodes.BadInternalError);
				}

				// create the results array.
				StatusResult[] results = new StatusResult[eventIds.Length];

				// Each entry starts as BadEventIdUnknown, so ids the archive never reports on
				// still come back failed.
				for (int ii = 0; ii < eventIds.Length; ii++)
				{
					results[ii] = new StatusResult();
					results[ii].StatusCode = StatusCodes.BadEventIdUnknown;
				}

				// get archiving object.
				IConditionArchive archive = source.Archive;

				if (archive == null)
				{
					// With no archive, every id is returned as BadEventIdUnknown and no state
					// change or notification happens.
					return results;
				}

                Condition condition = (Condition)FindContainer(typeof(Condition));

                // call the on cause invoked.
                OnCauseInvoked(context, new QualifiedName("AddCommentByEventIds", 0));

				for (int ii = 0; ii < eventIds.Length; ii++)
				{
					ServiceResult result = null;

					// store the comment in the archive.
					try
					{
						// A thrown exception is turned into BadUnexpectedError for that id alone,
						// so one failure does not stop the others.
						result = archive.AddComment(context, condition.NodeId, eventIds[ii], comment);
					}
					catch (Exception e)
					{
						result = new ServiceResult(StatusCodes.BadUnexpectedError, e);
					}

					// save results.
					if (ServiceResult.IsBad(result))
					{
						results[ii].StatusCode = result.StatusCode;
						// Reads context without a null check, unlike the identity check below.
						results[ii].DiagnosticInfo = new DiagnosticInfo(result, context.DiagnosticsMask, false, context.StringTable);
						continue;
					}

		            // update comment. 
	                Comment.Value = comment;
                    
	                // update event id.
	                EventId.Value = eventIds[ii];

	                // update audit information.
	                if (context != null && context.UserIdentity != null)
	                {
	                    ClientUserId.Value = Utils.Format("{0}", context.UserIdentity.DisplayName);
	                }  

	                // success.
	                results[ii].StatusCode = StatusCodes.Good;
				}   

				// force notification.
				SetState(context, "LastComment");
                return results;
			}
		}
        #endregion

        #region Private Members
		private CommentPreviousStateMachineType m_typeDefinition;
        private Property<byte[]> m_eventId;
        private Property<LocalizedText> m_comment;
        private Property<string> m_clientUserId;
        private AddCommentByEventIdsMethodSource m_addCommentByEventIdsMethod;
        #endregion    
    }
}    
