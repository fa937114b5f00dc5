/*
 * Builds the server-side node for the ProgramStateMachineType object type and keeps one such
 * source registered in the server's type-source table. The constructor registers the new object
 * only when no ProgramStateMachineType is already stored for its NodeId, and FindSource returns
 * the stored one or constructs a new one under the table's SyncRoot. InitializeChildren fills 26
 * child fields: seven typed properties, a diagnostics component, four state nodes, nine transition
 * nodes and five method nodes, each numbered in the OPC UA namespace. Each Replace method first
 * swaps a child through its protected setter, which removes the old child, and then calls Create
 * to attach the new one. Clone and Initialize copy a node by cloning each non-null property, state
 * and transition child. The Start, Suspend, Resume, Halt and Reset wrappers call, or set callbacks
 * on, their MethodSource while holding DataLock.
 */
using System;
using Opc.Ua;
namespace Opc.Ua.Server
{
	/// <summary>
	/// Stores an instance of the ProgramStateMachineType ObjectType.
	/// </summary>
	public class ProgramStateMachineType : ObjectTypeSource
	{
		#region Constructors
		/// <remarks />
		public ProgramStateMachineType(IServerInternal server) :
			base(server)
		{
			// Gives this node its NodeId and browse name, both in the namespace index that
			// GetNamespaceIndex returns for the OPC UA URI. The registration check below reads
			// this.NodeId, so this call has to come before it.
			this.Initialize(
				new NodeId(Opc.Ua.ObjectTypes.ProgramStateMachineType, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("ProgramStateMachineType", GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2299u, this.GetNamespaceIndex(Namespaces.OpcUa))
			);

			// Registration happens in the constructor, but only while no ProgramStateMachineType is
			// registered for this NodeId. Clones and later instances leave the registered source
			// in place.
			if (!(server.TypeSources.FindTypeSource(this.NodeId) is ProgramStateMachineType)) server.TypeSources.SetTypeSource(this.NodeId, this);
		}

		/// <remarks />
		public static ProgramStateMachineType FindSource(IServerInternal server)
		{
			// The lookup and the construction both run inside one lock on the table's SyncRoot.
			// Two threads calling FindSource at the same time therefore cannot both miss and each
			// build their own source.
			lock (server.TypeSources.SyncRoot)
			{
				// construct an identifer that identifies the source in the node id.
				NodeId typeId = new NodeId(Opc.Ua.ObjectTypes.ProgramStateMachineType, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));

				// check to see if an object already exists for the reference.
				ProgramStateMachineType source = server.TypeSources.FindTypeSource(typeId) as ProgramStateMachineType;

				// The `as` cast turns an entry of some other NodeSource type into null. Such an
				// entry counts as a miss and leads to a new source being built below.
				if (source != null)
				{
					return source;
				}

				// The constructor stores the new object in TypeSources under its own NodeId. A
				// later FindSource call that builds the same NodeId gets this object back instead
				// of creating another.
				source = new ProgramStateMachineType(server);

				return source;
			}
		}
		#endregion
		
		#region Public Methods
		/// <remarks />
		public override NodeSource Clone(NodeSource parent)
		{
			// Holds this node's DataLock while the copy reads the children. A Replace call on this
			// node, which takes the same lock, cannot swap a child while the clone is being
			// filled.
			lock (DataLock)
			{
				// While a ProgramStateMachineType is still stored for this NodeId, the new
				// instance's constructor leaves the table alone, so FindSource keeps returning the
				// stored object rather than the clone.
				ProgramStateMachineType clone = new ProgramStateMachineType(this.Server);
				// Copies this node's base state into the new instance, then clones this node's
				// properties, diagnostics, states and transitions into it as its own children.
				clone.Initialize(this);
				return clone;
			}
		}

		#region Creatable Property
		/// <remarks />
		public Opc.Ua.Server.Property<bool> Creatable
		{
			// Reads under DataLock, so a caller never sees the field while ReplaceCreatable or
			// Initialize is changing it. The returned child is not locked once the getter returns.
			get { lock (DataLock) { return m_creatable; } }

			// Protected, so outside code can change this child only through ReplaceCreatable,
			// which also calls Create on the new child.
			protected set
			{
				lock (DataLock)
				{
					// The field is null on the first assignment, when there is nothing to remove.
					// Otherwise the old child is passed to RemoveChild before the field is
					// overwritten, so it is not left attached to this node.
					if (m_creatable != null)
					{
						RemoveChild(m_creatable);
					}

					m_creatable = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceCreatable(Opc.Ua.Server.Property<bool> replacement)
		{
			// A null replacement is rejected before CheckNodeManagerState runs and before any lock
			// is taken, so the call changes nothing.
			if (replacement == null) throw new ArgumentNullException("replacement");
			// Runs outside DataLock. If it throws, the method stops here and the current Creatable
			// child stays in place.
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Assigning through the setter removes the old child first. Create on the next
				// line then attaches the replacement, and both steps happen under one hold of
				// DataLock.
				this.Creatable = replacement;
				// Attaches the replacement under this node's NodeId with a HasProperty reference,
				// the browse name Creatable and the number 2392. InitializeChildren uses the same
				// values, so the replacement matches the child it took over from.
				this.Creatable.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Creatable", GetNamespaceIndex(Namespaces.OpcUa)), 2392u, null);
			}
		}
		#endregion

		#region Deletable Property
		/// <remarks />
		public Opc.Ua.Server.Property<bool> Deletable
		{
			// Same locking rule as the other getters: the read waits until any Replace or
			// Initialize on this node has released DataLock.
			get { lock (DataLock) { return m_deletable; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_deletable != null)
					{
						// The Deletable child being replaced is detached from this node here,
						// before the new one is stored.
						RemoveChild(m_deletable);
					}

					m_deletable = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceDeletable(Opc.Ua.Server.Property<bool> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.Deletable = replacement;
				// Uses HasProperty, the browse name Deletable and the number 2393, matching the
				// Construct call for m_deletable in InitializeChildren.
				this.Deletable.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Deletable", GetNamespaceIndex(Namespaces.OpcUa)), 2393u, null);
			}
		}
		#endregion

		#region AutoDelete Property
		/// <remarks />
		public Opc.Ua.Server.Property<bool> AutoDelete
		{
			get { lock (DataLock) { return m_autoDelete; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_autoDelete != null)
					{
						// The AutoDelete child being replaced is removed from this node before the
						// field takes the new value.
						RemoveChild(m_autoDelete);
					}

					m_autoDelete = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceAutoDelete(Opc.Ua.Server.Property<bool> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.AutoDelete = replacement;
				// Uses HasProperty, the browse name AutoDelete and the number 2394, the same
				// values InitializeChildren gives this child.
				this.AutoDelete.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AutoDelete", GetNamespaceIndex(Namespaces.OpcUa)), 2394u, null);
			}
		}
		#endregion

		#region RecycleCount Property
		/// <remarks />
		public Opc.Ua.Server.Property<int> RecycleCount
		{
			// RecycleCount is typed as Property<int>, while InstanceCount, MaxInstanceCount and
			// MaxRecycleCount are Property<uint>. Replacements must have the matching generic
			// type.
			get { lock (DataLock) { return m_recycleCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_recycleCount != null)
					{
						RemoveChild(m_recycleCount);
					}

					m_recycleCount = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceRecycleCount(Opc.Ua.Server.Property<int> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.RecycleCount = replacement;
				// Uses HasProperty, the browse name RecycleCount and the number 2395, matching
				// InitializeChildren.
				this.RecycleCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("RecycleCount", GetNamespaceIndex(Namespaces.OpcUa)), 2395u, null);
			}
		}
		#endregion

		#region InstanceCount Property
		/// <remarks />
		public Opc.Ua.Server.Property<uint> InstanceCount
		{
			get { lock (DataLock) { return m_instanceCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_instanceCount != null)
					{
						RemoveChild(m_instanceCount);
					}

					m_instanceCount = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceInstanceCount(Opc.Ua.Server.Property<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.InstanceCount = replacement;
				// Uses HasProperty, the browse name InstanceCount and the number 2396. Keep this
				// number in step with the m_instanceCount Construct call.
				this.InstanceCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("InstanceCount", GetNamespaceIndex(Namespaces.OpcUa)), 2396u, null);
			}
		}
		#endregion

		#region MaxInstanceCount Property
		/// <remarks />
		public Opc.Ua.Server.Property<uint> MaxInstanceCount
		{
			get { lock (DataLock) { return m_maxInstanceCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_maxInstanceCount != null)
					{
						RemoveChild(m_maxInstanceCount);
					}

					m_maxInstanceCount = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceMaxInstanceCount(Opc.Ua.Server.Property<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.MaxInstanceCount = replacement;
				// Uses HasProperty, the browse name MaxInstanceCount and the number 2397, matching
				// InitializeChildren.
				this.MaxInstanceCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("MaxInstanceCount", GetNamespaceIndex(Namespaces.OpcUa)), 2397u, null);
			}
		}
		#endregion

		#region MaxRecycleCount Property
		/// <remarks />
		public Opc.Ua.Server.Property<uint> MaxRecycleCount
		{
			get { lock (DataLock) { return m_maxRecycleCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_maxRecycleCount != null)
					{
						RemoveChild(m_maxRecycleCount);
					}

					m_maxRecycleCount = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceMaxRecycleCount(Opc.Ua.Server.Property<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.MaxRecycleCount = replacement;
				// Uses HasProperty, the browse name MaxRecycleCount and the number 2398. This is
				// the last of the seven properties attached with HasProperty.
				this.MaxRecycleCount.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasProperty, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("MaxRecycleCount", GetNamespaceIndex(Namespaces.OpcUa)), 2398u, null);
			}
		}
		#endregion

		#region ProgramDiagnostics Property
		/// <remarks />
		public Opc.Ua.Server.ProgramDiagnostic ProgramDiagnostics
		{
			// From here on the children are components rather than properties. Their Replace
			// methods pass HasComponent to Create.
			get { lock (DataLock) { return m_programDiagnostics; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_programDiagnostics != null)
					{
						RemoveChild(m_programDiagnostics);
					}

					m_programDiagnostics = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceProgramDiagnostics(Opc.Ua.Server.ProgramDiagnostic replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.ProgramDiagnostics = replacement;
				// Uses HasComponent, the browse name ProgramDiagnostics and the number 2399,
				// matching the ProgramDiagnostic.Construct call in InitializeChildren.
				this.ProgramDiagnostics.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ProgramDiagnostics", GetNamespaceIndex(Namespaces.OpcUa)), 2399u, null);
			}
		}
		#endregion

		#region Ready Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineState Ready
		{
			get { lock (DataLock) { return m_ready; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_ready != null)
					{
						// The Ready state node being replaced is detached here, so only the new
						// StateMachineState remains attached under this node.
						RemoveChild(m_ready);
					}

					m_ready = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceReady(Opc.Ua.Server.StateMachineState replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.Ready = replacement;
				// Uses HasComponent, the browse name Ready and the number 2400. The four state
				// nodes use 2400, 2402, 2404 and 2406, the same numbers InitializeChildren uses.
				this.Ready.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Ready", GetNamespaceIndex(Namespaces.OpcUa)), 2400u, null);
			}
		}
		#endregion

		#region Running Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineState Running
		{
			get { lock (DataLock) { return m_running; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_running != null)
					{
						RemoveChild(m_running);
					}

					m_running = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceRunning(Opc.Ua.Server.StateMachineState replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.Running = replacement;
				// Uses HasComponent, the browse name Running and the number 2402, matching
				// m_running in InitializeChildren.
				this.Running.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Running", GetNamespaceIndex(Namespaces.OpcUa)), 2402u, null);
			}
		}
		#endregion

		#region Suspended Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineState Suspended
		{
			get { lock (DataLock) { return m_suspended; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_suspended != null)
					{
						RemoveChild(m_suspended);
					}

					m_suspended = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceSuspended(Opc.Ua.Server.StateMachineState replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.Suspended = replacement;
				// Uses HasComponent, the browse name Suspended and the number 2404.
				this.Suspended.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Suspended", GetNamespaceIndex(Namespaces.OpcUa)), 2404u, null);
			}
		}
		#endregion

		#region Halted Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineState Halted
		{
			get { lock (DataLock) { return m_halted; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_halted != null)
					{
						RemoveChild(m_halted);
					}

					m_halted = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceHalted(Opc.Ua.Server.StateMachineState replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.Halted = replacement;
				// Uses HasComponent, the browse name Halted and the number 2406, the last of the
				// four state nodes.
				this.Halted.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("Halted", GetNamespaceIndex(Namespaces.OpcUa)), 2406u, null);
			}
		}
		#endregion

		#region HaltedToReady Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition HaltedToReady
		{
			get { lock (DataLock) { return m_haltedToReady; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_haltedToReady != null)
					{
						RemoveChild(m_haltedToReady);
					}

					m_haltedToReady = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceHaltedToReady(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.HaltedToReady = replacement;
				// Uses HasComponent, the browse name HaltedToReady and the number 2408. The nine
				// transitions run from 2408 to 2424 in steps of two, as in InitializeChildren.
				this.HaltedToReady.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("HaltedToReady", GetNamespaceIndex(Namespaces.OpcUa)), 2408u, null);
			}
		}
		#endregion

		#region ReadyToRunning Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition ReadyToRunning
		{
			get { lock (DataLock) { return m_readyToRunning; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_readyToRunning != null)
					{
						RemoveChild(m_readyToRunning);
					}

					m_readyToRunning = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceReadyToRunning(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.ReadyToRunning = replacement;
				// Uses HasComponent, the browse name ReadyToRunning and the number 2410.
				this.ReadyToRunning.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ReadyToRunning", GetNamespaceIndex(Namespaces.OpcUa)), 2410u, null);
			}
		}
		#endregion

		#region RunningToHalted Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition RunningToHalted
		{
			get { lock (DataLock) { return m_runningToHalted; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_runningToHalted != null)
					{
						RemoveChild(m_runningToHalted);
					}

					m_runningToHalted = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceRunningToHalted(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.RunningToHalted = replacement;
				// Uses HasComponent, the browse name RunningToHalted and the number 2412.
				this.RunningToHalted.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("RunningToHalted", GetNamespaceIndex(Namespaces.OpcUa)), 2412u, null);
			}
		}
		#endregion

		#region RunningToReady Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition RunningToReady
		{
			get { lock (DataLock) { return m_runningToReady; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_runningToReady != null)
					{
						RemoveChild(m_runningToReady);
					}

					m_runningToReady = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceRunningToReady(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.RunningToReady = replacement;
				// Uses HasComponent, the browse name RunningToReady and the number 2414.
				this.RunningToReady.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("RunningToReady", GetNamespaceIndex(Namespaces.OpcUa)), 2414u, null);
			}
		}
		#endregion

		#region RunningToSuspended Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition RunningToSuspended
		{
			get { lock (DataLock) { return m_runningToSuspended; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_runningToSuspended != null)
					{
						RemoveChild(m_runningToSuspended);
					}

					m_runningToSuspended = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceRunningToSuspended(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.RunningToSuspended = replacement;
				// Uses HasComponent, the browse name RunningToSuspended and the number 2416.
				this.RunningToSuspended.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("RunningToSuspended", GetNamespaceIndex(Namespaces.OpcUa)), 2416u, null);
			}
		}
		#endregion

		#region SuspendedToRunning Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition SuspendedToRunning
		{
			get { lock (DataLock) { return m_suspendedToRunning; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_suspendedToRunning != null)
					{
						RemoveChild(m_suspendedToRunning);
					}

					m_suspendedToRunning = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceSuspendedToRunning(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.SuspendedToRunning = replacement;
				// Uses HasComponent, the browse name SuspendedToRunning and the number 2418.
				this.SuspendedToRunning.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SuspendedToRunning", GetNamespaceIndex(Namespaces.OpcUa)), 2418u, null);
			}
		}
		#endregion

		#region SuspendedToHalted Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition SuspendedToHalted
		{
			get { lock (DataLock) { return m_suspendedToHalted; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_suspendedToHalted != null)
					{
						RemoveChild(m_suspendedToHalted);
					}

					m_suspendedToHalted = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceSuspendedToHalted(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.SuspendedToHalted = replacement;
				// Uses HasComponent, the browse name SuspendedToHalted and the number 2420.
				this.SuspendedToHalted.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SuspendedToHalted", GetNamespaceIndex(Namespaces.OpcUa)), 2420u, null);
			}
		}
		#endregion

		#region SuspendedToReady Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition SuspendedToReady
		{
			get { lock (DataLock) { return m_suspendedToReady; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_suspendedToReady != null)
					{
						RemoveChild(m_suspendedToReady);
					}

					m_suspendedToReady = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceSuspendedToReady(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.SuspendedToReady = replacement;
				// Uses HasComponent, the browse name SuspendedToReady and the number 2422.
				this.SuspendedToReady.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SuspendedToReady", GetNamespaceIndex(Namespaces.OpcUa)), 2422u, null);
			}
		}
		#endregion

		#region ReadyToHalted Property
		/// <remarks />
		public Opc.Ua.Server.StateMachineTransition ReadyToHalted
		{
			get { lock (DataLock) { return m_readyToHalted; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_readyToHalted != null)
					{
						RemoveChild(m_readyToHalted);
					}

					m_readyToHalted = value;
				}
			}
		}

		/// <remarks />
		public void ReplaceReadyToHalted(Opc.Ua.Server.StateMachineTransition replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				this.ReadyToHalted = replacement;
				// Uses HasComponent, the browse name ReadyToHalted and the number 2424, the last
				// transition.
				this.ReadyToHalted.Create(this.NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ReadyToHalted", GetNamespaceIndex(Namespaces.OpcUa)), 2424u, null);
			}
		}
		#endregion

		#region StartMethod Property
		/// <remarks />
		public Opc.Ua.Server.MethodSource StartMethod
		{
			// The five MethodSource children have protected setters but no Replace method, so
			// outside code can only invoke them or set their callbacks.
			get { lock (DataLock) { return m_startMethod; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_startMethod != null)
					{
						RemoveChild(m_startMethod);
					}

					m_startMethod = value;
				}
			}
		}

		/// <remarks />
		public void Start(OperationContext context)
		{
			// DataLock stays held for the whole Call, so any handler that the call runs executes
			// while this node's lock is held. Code in such a handler should not wait on another
			// thread that needs this lock.
			lock (DataLock)
			{
				// This node is passed as the object the method acts on. There is no null check
				// here, so StartMethod must already be assigned or the call throws
				// NullReferenceException.
				this.StartMethod.Call(context, this);
			}
		}

		/// <remarks />
		public void SetStartCallback(NoArgumentsMethodHandler callback)
		{
			lock (DataLock)
			{
				// Binds the handler to the Start method node, with this node as the owner passed
				// to SetCallback. A later Start call then goes through that MethodSource.
				this.StartMethod.SetCallback(this, callback);
			}
		}
		#endregion

		#region SuspendMethod Property
		/// <remarks />
		public Opc.Ua.Server.MethodSource SuspendMethod
		{
			get { lock (DataLock) { return m_suspendMethod; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_suspendMethod != null)
					{
						RemoveChild(m_suspendMethod);
					}

					m_suspendMethod = value;
				}
			}
		}

		/// <remarks />
		public void Suspend(OperationContext context)
		{
			lock (DataLock)
			{
				// Invokes the Suspend method node with this node as its target, under the same
				// lock and non-null precondition as Start.
				this.SuspendMethod.Call(context, this);
			}
		}

		/// <remarks />
		public void SetSuspendCallback(NoArgumentsMethodHandler callback)
		{
			lock (DataLock)
			{
				// Binds the handler to the Suspend method node for this object. It is taken under
				// DataLock, like the other callback setters.
				this.SuspendMethod.SetCallback(this, callback);
			}
		}
		#endregion

		#region ResumeMethod Property
		/// <remarks />
		public Opc.Ua.Server.MethodSource ResumeMethod
		{
			get { lock (DataLock) { return m_resumeMethod; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_resumeMethod != null)
					{
						RemoveChild(m_resumeMethod);
					}

					m_resumeMethod = value;
				}
			}
		}

		/// <remarks />
		public void Resume(OperationContext context)
		{
			lock (DataLock)
			{
				// Invokes the Resume method node on this node while DataLock is held. ResumeMethod
				// must be non-null.
				this.ResumeMethod.Call(context, this);
			}
		}

		/// <remarks />
		public void SetResumeCallback(NoArgumentsMethodHandler callback)
		{
			lock (DataLock)
			{
				// Binds the handler to the Resume method node for this object.
				this.ResumeMethod.SetCallback(this, callback);
			}
		}
		#endregion

		#region HaltMethod Property
		/// <remarks />
		public Opc.Ua.Server.MethodSource HaltMethod
		{
			get { lock (DataLock) { return m_haltMethod; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_haltMethod != null)
					{
						RemoveChild(m_haltMethod);
					}

					m_haltMethod = value;
				}
			}
		}

		/// <remarks />
		public void Halt(OperationContext context)
		{
			lock (DataLock)
			{
				// Invokes the Halt method node on this node while DataLock is held. HaltMethod
				// must be non-null.
				this.HaltMethod.Call(context, this);
			}
		}

		/// <remarks />
		public void SetHaltCallback(NoArgumentsMethodHandler callback)
		{
			lock (DataLock)
			{
				// Binds the handler to the Halt method node for this object.
				this.HaltMethod.SetCallback(this, callback);
			}
		}
		#endregion

		#region ResetMethod Property
		/// <remarks />
		public Opc.Ua.Server.MethodSource ResetMethod
		{
			get { lock (DataLock) { return m_resetMethod; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_resetMethod != null)
					{
						RemoveChild(m_resetMethod);
					}

					m_resetMethod = value;
				}
			}
		}

		/// <remarks />
		public void Reset(OperationContext context)
		{
			lock (DataLock)
			{
				// Invokes the Reset method node on this node while DataLock is held. ResetMethod
				// must be non-null.
				this.ResetMethod.Call(context, this);
			}
		}

		/// <remarks />
		public void SetResetCallback(NoArgumentsMethodHandler callback)
		{
			lock (DataLock)
			{
				// Binds the handler to the Reset method node for this object.
				this.ResetMethod.SetCallback(this, callback);
			}
		}
		#endregion

		/// <remarks />
		public override void Initialize(NodeSource source)
		{
			// The whole copy runs under this node's DataLock. A getter called on another thread
			// waits until every child below has been copied, so it never sees a half-copied node.
			lock (DataLock)
			{
				// Base state is copied first. The typed children below are copied only after it
				// has finished.
				base.Initialize(source);

				// The `as` cast yields null for any source that is not a ProgramStateMachineType.
				// In that case only the base part above is copied.
				ProgramStateMachineType instance = source as ProgramStateMachineType;

				if (instance != null)
				{
					// Each child is copied only when the source has one. A null child on the
					// source leaves this node's current child untouched.
					if (instance.Creatable != null)
					{
						// Clone(this) makes the copy a child of this node, and the setter removes
						// any child already held in this slot. The hard cast throws
						// InvalidCastException if Clone returns some other type.
						this.Creatable = (Opc.Ua.Server.Property<bool>)instance.Creatable.Clone(this);
						// The clone is then filled from the source child with Initialize, the same
						// build-then-copy order that Clone uses for this node.
						this.Creatable.Initialize(instance.Creatable);
					}

					if (instance.Deletable != null)
					{
						this.Deletable = (Opc.Ua.Server.Property<bool>)instance.Deletable.Clone(this);
						this.Deletable.Initialize(instance.Deletable);
					}

					if (instance.AutoDelete != null)
					{
						this.AutoDelete = (Opc.Ua.Server.Property<bool>)instance.AutoDelete.Clone(this);
						this.AutoDelete.Initialize(instance.AutoDelete);
					}

					if (instance.RecycleCount != null)
					{
						this.RecycleCount = (Opc.Ua.Server.Property<int>)instance.RecycleCount.Clone(this);
						this.RecycleCount.Initialize(instance.RecycleCount);
					}

					if (instance.InstanceCount != null)
					{
						this.InstanceCount = (Opc.Ua.Server.Property<uint>)instance.InstanceCount.Clone(this);
						this.InstanceCount.Initialize(instance.InstanceCount);
					}

					if (instance.MaxInstanceCount != null)
					{
						this.MaxInstanceCount = (Opc.Ua.Server.Property<uint>)instance.MaxInstanceCount.Clone(this);
						this.MaxInstanceCount.Initialize(instance.MaxInstanceCount);
					}

					if (instance.MaxRecycleCount != null)
					{
						this.MaxRecycleCount = (Opc.Ua.Server.Property<uint>)instance.MaxRecycleCount.Clone(this);
						this.MaxRecycleCount.Initialize(instance.MaxRecycleCount);
					}

					if (instance.ProgramDiagnostics != null)
					{
						// The diagnostics child is cast to ProgramDiagnostic and copied the same
						// way as the properties above.
						this.ProgramDiagnostics = (Opc.Ua.Server.ProgramDiagnostic)instance.ProgramDiagnostics.Clone(this);
						this.ProgramDiagnostics.Initialize(instance.ProgramDiagnostics);
					}

					if (instance.Ready != null)
					{
						// The state nodes are cloned as StateMachineState, and each is then
						// initialized from its counterpart on the source.
						this.Ready = (Opc.Ua.Server.StateMachineState)instance.Ready.Clone(this);
						this.Ready.Initialize(instance.Ready);
					}

					if (instance.Running != null)
					{
						this.Running = (Opc.Ua.Server.StateMachineState)instance.Running.Clone(this);
						this.Running.Initialize(instance.Running);
					}

					if (instance.Suspended != null)
					{
						this.Suspended = (Opc.Ua.Server.StateMachineState)instance.Suspended.Clone(this);
						this.Suspended.Initialize(instance.Suspended);
					}

					if (instance.Halted != null)
					{
						this.Halted = (Opc.Ua.Server.StateMachineState)instance.Halted.Clone(this);
						this.Halted.Initialize(instance.Halted);
					}

					if (instance.HaltedToReady != null)
					{
						// The nine transitions are cloned as StateMachineTransition, in the same
						// order as their fields.
						this.HaltedToReady = (Opc.Ua.Server.StateMachineTransition)instance.HaltedToReady.Clone(this);
						this.HaltedToReady.Initialize(instance.HaltedToReady);
					}

					if (instance.ReadyToRunning != null)
					{
						this.ReadyToRunning = (Opc.Ua.Server.StateMachineTransition)instance.ReadyToRunning.Clone(this);
						this.ReadyToRunning.Initialize(instance.ReadyToRunning);
					}

					if (instance.RunningToHalted != null)
					{
						this.RunningToHalted = (Opc.Ua.Server.StateMachineTransition)instance.RunningToHalted.Clone(this);
						this.RunningToHalted.Initialize(instance.RunningToHalted);
					}

					if (instance.RunningToReady != null)
					{
						this.RunningToReady = (Opc.Ua.Server.StateMachineTransition)instance.RunningToReady.Clone(this);
						this.RunningToReady.Initialize(instance.RunningToReady);
					}

					if (instance.RunningToSuspended != null)
					{
						this.RunningToSuspended = (Opc.Ua.Server.StateMachineTransition)instance.RunningToSuspended.Clone(this);
						this.RunningToSuspended.Initialize(instance.RunningToSuspended);
					}

					if (instance.SuspendedToRunning != null)
					{
						this.SuspendedToRunning = (Opc.Ua.Server.StateMachineTransition)instance.SuspendedToRunning.Clone(this);
						this.SuspendedToRunning.Initialize(instance.SuspendedToRunning);
					}

					if (instance.SuspendedToHalted != null)
					{
						this.SuspendedToHalted = (Opc.Ua.Server.StateMachineTransition)instance.SuspendedToHalted.Clone(this);
						this.SuspendedToHalted.Initialize(instance.SuspendedToHalted);
					}

					if (instance.SuspendedToReady != null)
					{
						this.SuspendedToReady = (Opc.Ua.Server.StateMachineTransition)instance.SuspendedToReady.Clone(this);
						this.SuspendedToReady.Initialize(instance.SuspendedToReady);
					}

					if (instance.ReadyToHalted != null)
					{
						// ReadyToHalted is the last child copied here. The five method fields are
						// not touched by this method.
						this.ReadyToHalted = (Opc.Ua.Server.StateMachineTransition)instance.ReadyToHalted.Clone(this);
						this.ReadyToHalted.Initialize(instance.ReadyToHalted);
					}
				}
			}
		}

		/// <remarks />
		protected override void InitializeChildren()
		{
			// Base children are built first. The fields below are then assigned directly rather
			// than through the setters, so no RemoveChild runs and no lock is taken here.
			base.InitializeChildren();

			// Each Construct call receives the server, this node as parent, the reference type, a
			// NodeId and browse name in the OPC UA namespace, and the same number again as the
			// last argument. For Creatable that number is 2392 in both places.
			m_creatable = Property<bool>.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2392u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Creatable", GetNamespaceIndex(Namespaces.OpcUa)),
				2392u);

			m_deletable = Property<bool>.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2393u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Deletable", GetNamespaceIndex(Namespaces.OpcUa)),
				2393u);

			m_autoDelete = Property<bool>.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2394u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("AutoDelete", GetNamespaceIndex(Namespaces.OpcUa)),
				2394u);

			// RecycleCount is the only Property<int>. The three count properties after it use
			// Property<uint>, and their Replace methods take the same types.
			m_recycleCount = Property<int>.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2395u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("RecycleCount", GetNamespaceIndex(Namespaces.OpcUa)),
				2395u);

			m_instanceCount = Property<uint>.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2396u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("InstanceCount", GetNamespaceIndex(Namespaces.OpcUa)),
				2396u);

			m_maxInstanceCount = Property<uint>.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2397u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("MaxInstanceCount", GetNamespaceIndex(Namespaces.OpcUa)),
				2397u);

			m_maxRecycleCount = Property<uint>.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasProperty, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2398u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("MaxRecycleCount", GetNamespaceIndex(Namespaces.OpcUa)),
				2398u);

			// The diagnostics child and every child after it use HasComponent instead of
			// HasProperty, matching what their Replace methods pass to Create.
			m_programDiagnostics = Opc.Ua.Server.ProgramDiagnostic.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2399u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("ProgramDiagnostics", GetNamespaceIndex(Namespaces.OpcUa)),
				2399u);

			// The state nodes use 2400, 2402, 2404 and 2406. Each number has to match the one in
			// the corresponding Replace method.
			m_ready = Opc.Ua.Server.StateMachineState.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2400u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Ready", GetNamespaceIndex(Namespaces.OpcUa)),
				2400u);

			m_running = Opc.Ua.Server.StateMachineState.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2402u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Running", GetNamespaceIndex(Namespaces.OpcUa)),
				2402u);

			m_suspended = Opc.Ua.Server.StateMachineState.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2404u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Suspended", GetNamespaceIndex(Namespaces.OpcUa)),
				2404u);

			m_halted = Opc.Ua.Server.StateMachineState.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2406u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Halted", GetNamespaceIndex(Namespaces.OpcUa)),
				2406u);

			// The transitions use 2408 through 2424, two apart, each matched by the number in its
			// Replace method.
			m_haltedToReady = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2408u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("HaltedToReady", GetNamespaceIndex(Namespaces.OpcUa)),
				2408u);

			m_readyToRunning = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2410u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("ReadyToRunning", GetNamespaceIndex(Namespaces.OpcUa)),
				2410u);

			m_runningToHalted = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2412u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("RunningToHalted", GetNamespaceIndex(Namespaces.OpcUa)),
				2412u);

			m_runningToReady = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2414u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("RunningToReady", GetNamespaceIndex(Namespaces.OpcUa)),
				2414u);

			m_runningToSuspended = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2416u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("RunningToSuspended", GetNamespaceIndex(Namespaces.OpcUa)),
				2416u);

			m_suspendedToRunning = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2418u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("SuspendedToRunning", GetNamespaceIndex(Namespaces.OpcUa)),
				2418u);

			m_suspendedToHalted = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2420u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("SuspendedToHalted", GetNamespaceIndex(Namespaces.OpcUa)),
				2420u);

			m_suspendedToReady = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2422u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("SuspendedToReady", GetNamespaceIndex(Namespaces.OpcUa)),
				2422u);

			m_readyToHalted = Opc.Ua.Server.StateMachineTransition.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2424u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("ReadyToHalted", GetNamespaceIndex(Namespaces.OpcUa)),
				2424u);

			// The method nodes use consecutive numbers, 2426 through 2430. The Start, Suspend,
			// Resume, Halt and Reset wrappers call through these fields.
			m_startMethod = Opc.Ua.Server.MethodSource.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2426u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Start", GetNamespaceIndex(Namespaces.OpcUa)),
				2426u);

			m_suspendMethod = Opc.Ua.Server.MethodSource.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2427u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Suspend", GetNamespaceIndex(Namespaces.OpcUa)),
				2427u);
				
			m_resumeMethod = Opc.Ua.Server.MethodSource.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2428u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Resume", GetNamespaceIndex(Namespaces.OpcUa)),
				2428u);
				
			m_haltMethod = Opc.Ua.Server.MethodSource.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2429u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Halt", GetNamespaceIndex(Namespaces.OpcUa)),
				2429u);
				
			// Reset is the last child built. After this line, every one of the 26 fields below has
			// been assigned from a Construct call.
			m_resetMethod = Opc.Ua.Server.MethodSource.Construct(this.Server,
				this,
				new NodeId(Opc.Ua.ReferenceTypes.HasComponent, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(2430u, this.GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("Reset", GetNamespaceIndex(Namespaces.OpcUa)),
				2430u);
		}
		#endregion
		
		#region Private Fields
		/// <summary>
		/// The seven property fields are read and swapped under DataLock through their properties.
		/// They are filled by InitializeChildren, Initialize or the Replace methods.
		/// </summary>
		private Opc.Ua.Server.Property<bool> m_creatable;
		private Opc.Ua.Server.Property<bool> m_deletable;
		private Opc.Ua.Server.Property<bool> m_autoDelete;
		private Opc.Ua.Server.Property<int> m_recycleCount;
		private Opc.Ua.Server.Property<uint> m_instanceCount;
		private Opc.Ua.Server.Property<uint> m_maxInstanceCount;
		private Opc.Ua.Server.Property<uint> m_maxRecycleCount;
		/// <summary>
		/// The diagnostics component has its own type, ProgramDiagnostic. It follows the same
		/// swap-and-Create pattern as the properties.
		/// </summary>
		private Opc.Ua.Server.ProgramDiagnostic m_programDiagnostics;
		/// <summary>
		/// The four state nodes are set by InitializeChildren, cloned by Initialize and swapped by
		/// their Replace methods.
		/// </summary>
		private Opc.Ua.Server.StateMachineState m_ready;
		private Opc.Ua.Server.StateMachineState m_running;
		private Opc.Ua.Server.StateMachineState m_suspended;
		private Opc.Ua.Server.StateMachineState m_halted;
		/// <summary>
		/// The nine transition nodes are handled the same way as the states: built, cloned and
		/// replaced through the matching members.
		/// </summary>
		private Opc.Ua.Server.StateMachineTransition m_haltedToReady;
		private Opc.Ua.Server.StateMachineTransition m_readyToRunning;
		private Opc.Ua.Server.StateMachineTransition m_runningToHalted;
		private Opc.Ua.Server.StateMachineTransition m_runningToReady;
		private Opc.Ua.Server.StateMachineTransition m_runningToSuspended;
		private Opc.Ua.Server.StateMachineTransition m_suspendedToRunning;
		private Opc.Ua.Server.StateMachineTransition m_suspendedToHalted;
		private Opc.Ua.Server.StateMachineTransition m_suspendedToReady;
		private Opc.Ua.Server.StateMachineTransition m_readyToHalted;
		/// <summary>
		/// These five method fields are set by InitializeChildren or through the protected setters.
		/// They have no Replace method and are not copied by Initialize.
		/// </summary>
		private Opc.Ua.Server.MethodSource m_startMethod;
		private Opc.Ua.Server.MethodSource m_suspendMethod;
		private Opc.Ua.Server.MethodSource m_resumeMethod;
		private Opc.Ua.Server.MethodSource m_haltMethod;
		private Opc.Ua.Server.MethodSource m_resetMethod;
		#endregion	
	}
}
