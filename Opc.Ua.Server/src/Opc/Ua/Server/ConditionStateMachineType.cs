/*
 * Builds a server-side object type whose children are the Enabled and Disabled states, the
 * transitions between them, the Enable and Disable methods, and the Status, Severity, Comment and
 * CommentPrevious sub state machines. The constructor registers the instance in the server's type
 * source table unless a ConditionStateMachineType is already there, and FindSource returns the
 * registered instance or builds one under the table's lock. InitializeChildren builds each child
 * from fixed numeric ids in the OPC UA namespace. Initialize copies children from another instance
 * by cloning them, and the Replace methods swap one child for a caller-supplied one. The
 * properties read and write each child under DataLock.
 */
#pragma warning disable 1591

namespace Opc.Ua.Server
{
	using System;
	using Opc.Ua;
	using Opc.Ua.Server;

	
	/// <summary>
	/// The state of a condition instance.
	/// </summary>
	public class ConditionStateMachineType : ObjectTypeSource
	{
		#region Constructors
		/// <summary>
		/// The type constructor.
		/// </summary>
		public ConditionStateMachineType(IServerInternal server) : base(server)
		{
			// The three ids are fixed numbers in the OPC UA namespace. The first becomes
			// this.NodeId, which is the id the registration step below checks and the id
			// FindSource builds for its lookup.
			Initialize(
				new NodeId(2792u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("ConditionStateMachineType", GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2791u, GetNamespaceIndex(Namespaces.OpcUa)));
			
			// Registration happens last so that it uses the NodeId set by Initialize above, and
			// only while no ConditionStateMachineType is registered there, so a clone leaves the
			// registered instance in place. FindSource relies on this step to find an existing
			// instance.
			if (!(server.TypeSources.FindTypeSource(this.NodeId) is ConditionStateMachineType)) server.TypeSources.SetTypeSource(this.NodeId, this);
		}
		#endregion
			
		#region Public Properties
		/// <summary>
		/// Finds the type source for the specified server.
		/// </summary>
		public static ConditionStateMachineType FindSource(IServerInternal server)
		{
			// Holding SyncRoot across both the lookup and the construction keeps two callers from
			// each finding nothing and each creating and registering its own instance.
			lock (server.TypeSources.SyncRoot)
			{					  
				// GetIndexOrAppend adds the OPC UA namespace URI to the table when it is absent.
				// The id built here is expected to match the one Initialize gives a constructed
				// instance.
				NodeId typeId = new NodeId(2792u, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));
				
				// The cast gives null both when nothing is registered and when the entry is of
				// another type, and both cases fall through to construction.
				ConditionStateMachineType typeSource = server.TypeSources.FindTypeSource(typeId) as ConditionStateMachineType;
	
				if (typeSource != null)
				{
					return typeSource;
				}
				
				// No ConditionStateMachineType is registered at this point, so the constructor
				// registers the new instance and later calls return it from the lookup above.
				return new ConditionStateMachineType(server);
			}
		}

		/// <summary>
		/// Creates a clone of the source.
		/// </summary>
		public override NodeSource Clone(NodeSource parent)
		{
			// DataLock is held for the whole copy, and the Replace methods take the same lock, so
			// no child can be swapped partway through.
			lock (DataLock)
			{
				// The constructor leaves the registered instance in place; Initialize then copies
				// this instance's state and children into the new one.
				ConditionStateMachineType clone = new ConditionStateMachineType(Server);
				// The constructor registers nothing here, because this instance already holds that
				// NodeId in the table.
				clone.Initialize(this);
				return clone;
			}
		}
		#endregion

		#region Source Instance Properties
		/// <summary>
		/// The Enabled state.
		/// </summary>
		public StateMachineState Enabled
		{
			get
			{
				lock (DataLock)
				{
					return m_enabled;
				}
			}

			// The setter only detaches the old child through RemoveChild and stores the new
			// reference; it does not call Create. Assigning null removes the current child and
			// leaves the field empty.
			protected set			
			{
				lock (DataLock)
				{
					if (m_enabled != null)
					{
						RemoveChild(m_enabled);
					}
					
					m_enabled = value;
				}
			}
		}

		/// <summary>
		/// Replaces the Enabled state.
		/// </summary>
		public void ReplaceEnabled(StateMachineState replacement)
		{
			// The null check runs before CheckNodeManagerState and before any state changes, so a
			// null replacement leaves the current child attached.
			if (replacement == null) throw new ArgumentNullException("replacement");
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{					
				// Assigning through the setter detaches the previous Enabled child first, so
				// Create below runs only on the replacement.
				Enabled = replacement;
				
				// Create receives this node's NodeId, the reference id 47 and the browse name used
				// by InitializeChildren, and the number 2793, so the replacement gets the same
				// identifiers the constructed Enabled child had.
				Enabled.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Enabled", GetNamespaceIndex(Namespaces.OpcUa)), 2793u, null);
			}
		}
		
		/// <summary>
		/// The Disabled state.
		/// </summary>
		public StateMachineState Disabled
		{
			get
			{
				lock (DataLock)
				{
					return m_disabled;
				}
			}

			protected set			
			{
				lock (DataLock)
				{
					if (m_disabled != null)
					{
						RemoveChild(m_disabled);
					}
					
					m_disabled = value;
				}
			}
		}

		/// <summary>
		/// Replaces the Disabled state.
		/// </summary>
		public void ReplaceDisabled(StateMachineState replacement)
		{
			// The same order as ReplaceEnabled applies: validate, check the node manager, then
			// swap and create under DataLock.
			if (replacement == null) throw new ArgumentNullException("replacement");
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{					
				Disabled = replacement;
				
				// The number 2794 matches the NodeId that InitializeChildren gives the Disabled
				// child.
				Disabled.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Disabled", GetNamespaceIndex(Namespaces.OpcUa)), 2794u, null);
			}
		}
		
		/// <summary>
		/// The ToEnabled transition.
		/// </summary>
		public StateMachineTransition ToEnabled
		{
			get
			{
				lock (DataLock)
				{
					return m_toEnabled;
				}
			}

			protected set			
			{
				lock (DataLock)
				{
					if (m_toEnabled != null)
					{
						RemoveChild(m_toEnabled);
					}
					
					m_toEnabled = value;
				}
			}
		}

		/// <summary>
		/// Replaces the ToEnabled transition.
		/// </summary>
		public void ReplaceToEnabled(StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{					
				ToEnabled = replacement;
				
				// The number 2795 matches the ToEnabled transition that InitializeChildren builds.
				ToEnabled.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ToEnabled", GetNamespaceIndex(Namespaces.OpcUa)), 2795u, null);
			}
		}
		
		/// <summary>
		/// The ToDisabled transition.
		/// </summary>
		public StateMachineTransition ToDisabled
		{
			get
			{
				lock (DataLock)
				{
					return m_toDisabled;
				}
			}

			protected set			
			{
				lock (DataLock)
				{
					if (m_toDisabled != null)
					{
						RemoveChild(m_toDisabled);
					}
					
					m_toDisabled = value;
				}
			}
		}

		/// <summary>
		/// Replaces the ToDisabled transition.
		/// </summary>
		public void ReplaceToDisabled(StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{					
				ToDisabled = replacement;
				
				// The number 2796 matches the ToDisabled transition that InitializeChildren
				// builds.
				ToDisabled.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ToDisabled", GetNamespaceIndex(Namespaces.OpcUa)), 2796u, null);
			}
		}
		
		/// <summary>
		/// The Enable method.
		/// </summary>
		public MethodSource EnableMethod
		{
			get
			{
				lock (DataLock)
				{
					return m_enableMethod;
				}
			}

			// Because this setter is protected, only derived types can swap the Enable method
			// child other than through InitializeChildren. Initialize does not copy it.
			protected set			
			{
				lock (DataLock)
				{
					if (m_enableMethod != null)
					{
						RemoveChild(m_enableMethod);
					}
					
					m_enableMethod = value;
				}
			}
		}
		
		/// <summary>
		/// Invokes the Enable method.
		/// </summary>
		public void Enable(OperationContext context)	{					
			// The call runs while DataLock is held, so no Replace or Initialize on this instance
			// can interleave with it. EnableMethod must be non-null, which InitializeChildren
			// arranges.
			lock (DataLock)
			{
				EnableMethod.Call(context, this);
			}
		}
		
		/// <summary>
		/// Sets a user callback that is called when the Enable method is called.
		/// </summary>
		public void SetEnableCallback(NoArgumentsMethodHandler callback)
		{
			lock (DataLock)
			{
				// The callback is bound to the MethodSource that EnableMethod holds now, with this
				// instance passed as the owner.
				EnableMethod.SetCallback(this, callback);
			}
		}

		/// <summary>
		/// The Disable method.
		/// </summary>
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
					if (m_disableMethod != null)
					{
						RemoveChild(m_disableMethod);
					}
					
					m_disableMethod = value;
				}
			}
		}
		
		/// <summary>
		/// Invokes the Disable method.
		/// </summary>
		public void Disable(OperationContext context)	{					
			lock (DataLock)
			{
				// As with Enable, the call runs under DataLock and needs DisableMethod to have
				// been built by InitializeChildren.
				DisableMethod.Call(context, this);
			}
		}
		
		/// <summary>
		/// Sets a user callback that is called when the Disable method is called.
		/// </summary>
		public void SetDisableCallback(NoArgumentsMethodHandler callback)
		{
			lock (DataLock)
			{
				// The callback attaches to the current DisableMethod child only.
				DisableMethod.SetCallback(this, callback);
			}
		}

		/// <summary>
		/// The Status state.
		/// </summary>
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
					if (m_status != null)
					{
						RemoveChild(m_status);
					}
					
					m_status = value;
				}
			}
		}

		/// <summary>
		/// Replaces the Status state.
		/// </summary>
		public void ReplaceStatus(StatusStateMachine replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{					
				Status = replacement;
				
				// The number 2799 matches the NodeId that InitializeChildren gives Status, so the
				// replacement keeps that identity.
				Status.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Status", GetNamespaceIndex(Namespaces.OpcUa)), 2799u, null);
			}
		}
		
		/// <summary>
		/// The Severity state.
		/// </summary>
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
					if (m_severity != null)
					{
						RemoveChild(m_severity);
					}
					
					m_severity = value;
				}
			}
		}

		/// <summary>
		/// Replaces the Severity state.
		/// </summary>
		public void ReplaceSeverity(SeverityStateMachine replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{					
				Severity = replacement;
				
				// The number 2800 matches the Severity child that InitializeChildren builds.
				Severity.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Severity", GetNamespaceIndex(Namespaces.OpcUa)), 2800u, null);
			}
		}
		
		/// <summary>
		/// The Comment state.
		/// </summary>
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
					if (m_comment != null)
					{
						RemoveChild(m_comment);
					}
					
					m_comment = value;
				}
			}
		}

		/// <summary>
		/// Replaces the Comment state.
		/// </summary>
		public void ReplaceComment(CommentStateMachine replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{					
				Comment = replacement;
				
				// The number 2801 matches the Comment child that InitializeChildren builds.
				Comment.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Comment", GetNamespaceIndex(Namespaces.OpcUa)), 2801u, null);
			}
		}
		
		/// <summary>
		/// The CommentPrevious state.
		/// </summary>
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
					if (m_commentPrevious != null)
					{
						RemoveChild(m_commentPrevious);
					}
					
					m_commentPrevious = value;
				}
			}
		}

		/// <summary>
		/// Replaces the CommentPrevious state.
		/// </summary>
		public void ReplaceCommentPrevious(CommentPreviousStateMachine replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			
			CheckNodeManagerState();
			
			lock (DataLock)
			{					
				CommentPrevious = replacement;
				
				// The number 2802 matches the CommentPrevious child, the last id that
				// InitializeChildren assigns.
				CommentPrevious.Create(this.NodeId, new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CommentPrevious", GetNamespaceIndex(Namespaces.OpcUa)), 2802u, null);
			}
		}
		#endregion
		
		#region Protected Methods
		/// <summary>
		/// Initializes the Source.
		/// </summary>
		public override void Initialize(NodeSource source)
		{
			lock (DataLock)
			{
				// The base state is copied first. Then each child present on the source is cloned
				// with this instance as parent and initialized from the original.
				base.Initialize(source);

				// When source is not a ConditionStateMachineType, source2 is null and only the
				// base state is copied. A child that is null on the source leaves this instance's
				// matching field unchanged.
				ConditionStateMachineType source2 = source as ConditionStateMachineType;

				if (source2 != null && source2.Enabled != null)
				{
					// Assigning through the setter detaches any child this instance already had
					// before the clone takes its place.
					Enabled = (StateMachineState)source2.Enabled.Clone(this);
					Enabled.Initialize(source2.Enabled);
				}

				if (source2 != null && source2.Disabled != null)
				{
					Disabled = (StateMachineState)source2.Disabled.Clone(this);
					Disabled.Initialize(source2.Disabled);
				}

				if (source2 != null && source2.ToEnabled != null)
				{
					ToEnabled = (StateMachineTransition)source2.ToEnabled.Clone(this);
					ToEnabled.Initialize(source2.ToEnabled);
				}

				if (source2 != null && source2.ToDisabled != null)
				{
					ToDisabled = (StateMachineTransition)source2.ToDisabled.Clone(this);
					ToDisabled.Initialize(source2.ToDisabled);
				}

				if (source2 != null && source2.Status != null)
				{
					Status = (StatusStateMachine)source2.Status.Clone(this);
					Status.Initialize(source2.Status);
				}

				if (source2 != null && source2.Severity != null)
				{
					Severity = (SeverityStateMachine)source2.Severity.Clone(this);
					Severity.Initialize(source2.Severity);
				}

				if (source2 != null && source2.Comment != null)
				{
					Comment = (CommentStateMachine)source2.Comment.Clone(this);
					Comment.Initialize(source2.Comment);
				}

				// EnableMethod and DisableMethod are not copied here, so this instance keeps
				// whatever method children it already had.
				if (source2 != null && source2.CommentPrevious != null)
				{
					CommentPrevious = (CommentPreviousStateMachine)source2.CommentPrevious.Clone(this);
					CommentPrevious.Initialize(source2.CommentPrevious);
				}

			}
		}
		/// <summary>
		/// Initializes the children.
		/// </summary>
		protected override void InitializeChildren()
		{
			// The base children are built first. Each child below then gets this instance as
			// parent, reference id 47, and a NodeId whose number equals its last argument. For
			// example, Enabled gets 2793 in the OPC UA namespace, the same number ReplaceEnabled
			// passes to Create.
			base.InitializeChildren();

			
			// The fields are assigned directly, not through the setters, so RemoveChild does not
			// run for any child that was held before.
			m_enabled = StateMachineState.Construct(
				this.Server,
				this,
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), 
				new NodeId(2793u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Enabled", GetNamespaceIndex(Namespaces.OpcUa)),
				2793u);
			
			m_disabled = StateMachineState.Construct(
				this.Server,
				this,
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), 
				new NodeId(2794u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Disabled", GetNamespaceIndex(Namespaces.OpcUa)),
				2794u);
			
			m_toEnabled = StateMachineTransition.Construct(
				this.Server,
				this,
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), 
				new NodeId(2795u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("ToEnabled", GetNamespaceIndex(Namespaces.OpcUa)),
				2795u);
			
			m_toDisabled = StateMachineTransition.Construct(
				this.Server,
				this,
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), 
				new NodeId(2796u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("ToDisabled", GetNamespaceIndex(Namespaces.OpcUa)),
				2796u);
			
			// The Enable and Disable methods take 2797 and 2798, between the transitions' 2796 and
			// Status's 2799, so the ten children use the consecutive numbers 2793 to 2802.
			m_enableMethod = MethodSource.Construct(
				this.Server, 
				this, 
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2797u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Enable", GetNamespaceIndex(Namespaces.OpcUa)), 
				2797u);
							
			m_disableMethod = MethodSource.Construct(
				this.Server, 
				this, 
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2798u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Disable", GetNamespaceIndex(Namespaces.OpcUa)), 
				2798u);
			
			m_status = StatusStateMachine.Construct(
				this.Server,
				this,
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), 
				new NodeId(2799u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Status", GetNamespaceIndex(Namespaces.OpcUa)),
				2799u);
			
			m_severity = SeverityStateMachine.Construct(
				this.Server,
				this,
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), 
				new NodeId(2800u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Severity", GetNamespaceIndex(Namespaces.OpcUa)),
				2800u);
			
			m_comment = CommentStateMachine.Construct(
				this.Server,
				this,
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), 
				new NodeId(2801u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Comment", GetNamespaceIndex(Namespaces.OpcUa)),
				2801u);
			
			m_commentPrevious = CommentPreviousStateMachine.Construct(
				this.Server,
				this,
				new NodeId(47u, GetNamespaceIndex(Namespaces.OpcUa)), 
				new NodeId(2802u, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("CommentPrevious", GetNamespaceIndex(Namespaces.OpcUa)),
				2802u);
		}
		#endregion
		
		#region Private Fields
		/// <summary>
		/// Each field holds one child node. The public properties read and write them under
		/// DataLock, while InitializeChildren writes them directly.
		/// </summary>
		private StateMachineState m_enabled;
		private StateMachineState m_disabled;
		private StateMachineTransition m_toEnabled;
		private StateMachineTransition m_toDisabled;
		private MethodSource m_enableMethod;
		private MethodSource m_disableMethod;
		private StatusStateMachine m_status;
		private SeverityStateMachine m_severity;
		private CommentStateMachine m_comment;
		private CommentPreviousStateMachine m_commentPrevious;
		#endregion
	}

}
#pragma warning restore 1591
