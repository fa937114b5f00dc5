/*
 * Represents the session diagnostics variable type in the server's address space as a node source
 * with 47 child data variables. Each child hangs off the type node by HasComponent, with a browse
 * name and number in the standard namespace. The constructor sets the type's identity and
 * registers the instance with the server's type sources when none is there. FindSource returns
 * that registered instance, or builds one under the registry lock. InitializeChildren fills the 47
 * private fields directly, while each Replace method swaps one child through a protected setter
 * that removes the old child and then calls Create on the new one; Clone and Initialize copy a
 * node by cloning every non-null child with the new node as parent, and every child field is read
 * and written under DataLock.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Opc.Ua.Server
{
	/// <summary>
	/// Stores an instance of the SessionDiagnosticsVariableType VariableType.
	/// </summary>
	public class SessionDiagnosticsVariableType : VariableTypeSource<SessionDiagnosticsDataType>
	{
		#region Constructors
		/// <remarks />
		public SessionDiagnosticsVariableType(IServerInternal server) : base(server)
		{
			// The type's own NodeId, its browse name and its supertype all live in the standard
			// namespace. The supertype is BaseDataVariableType.
			Initialize(
				new NodeId(Opc.Ua.VariableTypes.SessionDiagnosticsVariableType, GetNamespaceIndex(Namespaces.OpcUa)),
				new QualifiedName("SessionDiagnosticsVariableType", GetNamespaceIndex(Namespaces.OpcUa)),
				new NodeId(Opc.Ua.VariableTypes.BaseDataVariableType, GetNamespaceIndex(Namespaces.OpcUa))
			);

			// A constructor call registers this instance with the server's type sources under
			// NodeId unless an instance of this type is already registered there. FindSource
			// depends on this to find an existing instance, and Clone also reaches this line.
			if (!(server.TypeSources.FindTypeSource(NodeId) is SessionDiagnosticsVariableType)) server.TypeSources.SetTypeSource(NodeId, this);
		}
		#endregion

		#region FindSource Functions
		/// <summary>
		/// Finds the source for the SessionDiagnosticsVariableType.
		/// </summary>
		/// <param name="server">The server.</param>
		/// <returns>The Type source.</returns>
		public static SessionDiagnosticsVariableType FindSource(IServerInternal server)
		{
			// Stays null only until one of the two branches below assigns it. Both branches return
			// a non-null instance.
			SessionDiagnosticsVariableType source = null;

			// The lookup and the construction share one lock on the type-source registry. Two
			// threads therefore cannot both miss and each build a separate instance.
			lock (server.TypeSources.SyncRoot)
			{
				// GetIndexOrAppend adds the standard namespace URI if it is not yet in the table.
				// The index used here then matches the one the constructor resolves.
				NodeId sourceId = new NodeId(Opc.Ua.VariableTypes.SessionDiagnosticsVariableType, server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa));

				// check if already constructed.
				source = server.TypeSources.FindTypeSource(sourceId) as SessionDiagnosticsVariableType;

				// The as-cast yields null when the registered source has another type. A new
				// instance is then built and registered in its place.
				if (source != null)
				{
					// Leaving by return inside the lock block still releases SyncRoot, because the
					// lock statement frees the monitor on every exit path. That also holds when
					// the constructor call below throws.
					return source;
				}

				// construct a new instance.
				source = new SessionDiagnosticsVariableType(server);
			}

			// When an instance already exists, the method returns from inside the lock. Only a
			// newly constructed instance reaches this line.
			return source;
		}
		#endregion

		#region NodeSource Members
		/// <summary>
		/// Returns a clone of the node source.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <returns>
		/// A clone.
		/// </returns>
		public override NodeSource Clone(NodeSource parent)
		{
			// Holding DataLock keeps this node's children from being replaced while they are
			// copied into the clone.
			lock (DataLock)
			{
				// The constructor leaves the already registered type source in place, so the clone
				// does not replace it.
				SessionDiagnosticsVariableType clone = new SessionDiagnosticsVariableType(Server);
				// Copies this node's state and deep-clones each non-null child, with the clone as
				// the new parent.
				clone.Initialize(this);
				// DataLock is released as the method returns. clone.Initialize takes the clone's
				// own DataLock and, through the getters, this node's DataLock again. The same
				// thread may re-enter that lock because Monitor locks are reentrant. The clone
				// ends up in the registry only if no instance of this type was registered when it
				// was constructed.
				return clone;
			}
		}
		#endregion

		#region Properties
		/// <remarks />
		public DataVariable<NodeId> SessionId
		{
			// The lock makes the read consistent with a setter running on another thread. The
			// reference is used after the lock is released, though, so a caller may keep a child
			// that a later ReplaceSessionId call has already taken out of the node.
			get { lock (DataLock) { return m_sessionId; } }

			// Removes the child held before the assignment, so the node never keeps two SessionId
			// children. Assigning the instance already held also removes it as a child.
			protected set
			{
				// Protected, so code outside this class and its subclasses can change this child
				// only through ReplaceSessionId, which pairs the assignment with a Create call.
				lock (DataLock)
				{
					// The null test covers a field that was never set. After InitializeChildren
					// has run, the field is non-null, so the first replacement removes the child
					// built there.
					if (m_sessionId != null) RemoveChild(m_sessionId);
					// The setter only stores the reference, and it accepts null. Attaching the new
					// child is left to the caller: ReplaceSessionId calls Create on it, and
					// Initialize passes this node as parent to Clone.
					m_sessionId = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceSessionId(DataVariable<NodeId> replacement)
		{
			// Null is rejected before any state check or lock, so a null argument leaves the
			// current child untouched.
			if (replacement == null) throw new ArgumentNullException("replacement");
			// Runs before the lock is taken. Whatever it rejects leaves the old child in place.
			CheckNodeManagerState();

			// Setter and Create run in one critical section. A reader using the SessionId getter
			// therefore waits until both are done and never sees the field between the two steps.
			// The setter takes DataLock again on the same thread, which is allowed because Monitor
			// locks are reentrant.
			lock (DataLock)
			{
				// The setter detaches the old child first. Create then attaches the replacement
				// under this node by HasComponent, with browse name "SessionId" and number 2198.
				// InitializeChildren uses the same number for this child, so the two must be
				// changed together.
				SessionId = replacement; SessionId.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SessionId", GetNamespaceIndex(Namespaces.OpcUa)), 2198, null);
			}
		}

		/// <remarks />
		public DataVariable<string> SessionName
		{
			// Returns null only while the field was never set, or after a null went through the
			// setter. ReplaceSessionName itself never stores null.
			get { lock (DataLock) { return m_sessionName; } }

			protected set
			{
				// Removal and store share one lock, so two setters on different threads run one
				// after the other. The second one removes the value the first one stored.
				lock (DataLock)
				{
					// Detaches the previous SessionName child before the new one is stored.
					if (m_sessionName != null) RemoveChild(m_sessionName);
					m_sessionName = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceSessionName(DataVariable<string> replacement)
		{
			// Without this check the setter would remove the current SessionName child and store
			// null. The Create call would then throw, leaving the node with no SessionName child
			// at all.
			if (replacement == null) throw new ArgumentNullException("replacement");
			// A null argument is reported before this state check runs. A caller passing null
			// therefore sees ArgumentNullException even when the state check would also reject the
			// call.
			CheckNodeManagerState();

			// The browse name string "SessionName" is written out here and in InitializeChildren
			// rather than taken from the property, so renaming the property does not change the
			// browse name.
			lock (DataLock)
			{
				// Attaches under browse name "SessionName" with number 2199, matching
				// InitializeChildren.
				SessionName = replacement; SessionName.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SessionName", GetNamespaceIndex(Namespaces.OpcUa)), 2199, null);
			}
		}

		/// <remarks />
		public DataVariable<ApplicationDescription> ClientDescription
		{
			// Initialize on another node reads this getter on its source while holding that other
			// node's DataLock. This node's lock can therefore be taken while a second node's lock
			// is already held.
			get { lock (DataLock) { return m_clientDescription; } }

			protected set
			{
				// DataLock is held across removal and store, so the getter never returns a child
				// that this setter has removed but not yet overwritten.
				lock (DataLock)
				{
					if (m_clientDescription != null) RemoveChild(m_clientDescription);
					m_clientDescription = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceClientDescription(DataVariable<ApplicationDescription> replacement)
		{
			// ClientDescription is the only child whose value type is ApplicationDescription, so
			// the parameter type alone ties a replacement to this slot.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "ClientDescription" with number 2200, matching
				// InitializeChildren.
				ClientDescription = replacement; ClientDescription.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ClientDescription", GetNamespaceIndex(Namespaces.OpcUa)), 2200, null);
			}
		}

		/// <remarks />
		public DataVariable<string> ServerUri
		{
			// Shares the DataVariable<string> type with SessionName and EndpointUrl, so the
			// compiler cannot tell these three children apart.
			get { lock (DataLock) { return m_serverUri; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_serverUri != null) RemoveChild(m_serverUri);
					m_serverUri = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceServerUri(DataVariable<string> replacement)
		{
			// ReplaceServerUri gives any DataVariable<string> it receives the browse name
			// ServerUri and number 2201. A variable first built for SessionName or EndpointUrl is
			// therefore accepted here as well.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "ServerUri" with number 2201, matching
				// InitializeChildren.
				ServerUri = replacement; ServerUri.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ServerUri", GetNamespaceIndex(Namespaces.OpcUa)), 2201, null);
			}
		}

		/// <remarks />
		public DataVariable<string> EndpointUrl
		{
			// Like every getter here, it takes DataLock even for a single reference read. The read
			// therefore waits while a Replace call on another thread is between its setter and
			// Create.
			get { lock (DataLock) { return m_endpointUrl; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_endpointUrl != null) RemoveChild(m_endpointUrl);
					m_endpointUrl = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceEndpointUrl(DataVariable<string> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			// Create's first argument is this node's NodeId, so the replacement is placed under
			// this node and not under any clone made from it earlier.
			lock (DataLock)
			{
				// Attaches under browse name "EndpointUrl" with number 2202, matching
				// InitializeChildren.
				EndpointUrl = replacement; EndpointUrl.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("EndpointUrl", GetNamespaceIndex(Namespaces.OpcUa)), 2202, null);
			}
		}

		/// <remarks />
		public DataVariable<IList<string>> LocaleIds
		{
			// The child's value type is IList<string>, so its value is a list reference. This
			// getter returns the child variable, not the list.
			get { lock (DataLock) { return m_localeIds; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_localeIds != null) RemoveChild(m_localeIds);
					m_localeIds = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceLocaleIds(DataVariable<IList<string>> replacement)
		{
			// The compile-time check is on the whole DataVariable<IList<string>>, so a variable
			// typed on an array or another list type is rejected before the method runs.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "LocaleIds" with number 2203, matching
				// InitializeChildren.
				LocaleIds = replacement; LocaleIds.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("LocaleIds", GetNamespaceIndex(Namespaces.OpcUa)), 2203, null);
			}
		}

		/// <remarks />
		public DataVariable<double> ActualSessionTimeout
		{
			// The only child whose value type is double. The other primitive numeric children use
			// uint.
			get { lock (DataLock) { return m_actualSessionTimeout; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_actualSessionTimeout != null) RemoveChild(m_actualSessionTimeout);
					m_actualSessionTimeout = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceActualSessionTimeout(DataVariable<double> replacement)
		{
			// Throwing here keeps the setter from running, so m_actualSessionTimeout still refers
			// to the previous child.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "ActualSessionTimeout" with number 2204, matching
				// InitializeChildren.
				ActualSessionTimeout = replacement; ActualSessionTimeout.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ActualSessionTimeout", GetNamespaceIndex(Namespaces.OpcUa)), 2204, null);
			}
		}

		/// <remarks />
		public DataVariable<DateTime> ClientConnectionTime
		{
			// Shares DataVariable<DateTime> with ClientLastContactTime, so either variable
			// type-checks in the other's Replace method. Only the method called decides the browse
			// name and number.
			get { lock (DataLock) { return m_clientConnectionTime; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_clientConnectionTime != null) RemoveChild(m_clientConnectionTime);
					m_clientConnectionTime = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceClientConnectionTime(DataVariable<DateTime> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			// Browse name and number are literals here. They are not read from the current child,
			// so a replacement takes 2205 whatever number it was built with.
			lock (DataLock)
			{
				// Attaches under browse name "ClientConnectionTime" with number 2205, matching
				// InitializeChildren.
				ClientConnectionTime = replacement; ClientConnectionTime.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ClientConnectionTime", GetNamespaceIndex(Namespaces.OpcUa)), 2205, null);
			}
		}

		/// <remarks />
		public DataVariable<DateTime> ClientLastContactTime
		{
			// Number 2206 sits directly after ClientConnectionTime's 2205 in the run that starts
			// at 2198 with SessionId.
			get { lock (DataLock) { return m_clientLastContactTime; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_clientLastContactTime != null) RemoveChild(m_clientLastContactTime);
					m_clientLastContactTime = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceClientLastContactTime(DataVariable<DateTime> replacement)
		{
			// This runs outside DataLock, so other threads can still read the old
			// ClientLastContactTime child through the getter while it runs.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "ClientLastContactTime" with number 2206, matching
				// InitializeChildren.
				ClientLastContactTime = replacement; ClientLastContactTime.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ClientLastContactTime", GetNamespaceIndex(Namespaces.OpcUa)), 2206, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> CurrentSubscriptionsCount
		{
			// First of ten children whose value type is uint. They run from 2207 here to 2216 at
			// PublishingQueueOverflowCount.
			get { lock (DataLock) { return m_currentSubscriptionsCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_currentSubscriptionsCount != null) RemoveChild(m_currentSubscriptionsCount);
					m_currentSubscriptionsCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceCurrentSubscriptionsCount(DataVariable<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			// The reference type passed to Create is HasComponent in the standard namespace, the
			// same reference type InitializeChildren uses for this child.
			lock (DataLock)
			{
				// Attaches under browse name "CurrentSubscriptionsCount" with number 2207,
				// matching InitializeChildren.
				CurrentSubscriptionsCount = replacement; CurrentSubscriptionsCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CurrentSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2207, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> CurrentMonitoredItemsCount
		{
			// Sits at 2208, between CurrentSubscriptionsCount at 2207 and
			// CurrentPublishRequestsInQueue at 2209.
			get { lock (DataLock) { return m_currentMonitoredItemsCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_currentMonitoredItemsCount != null) RemoveChild(m_currentMonitoredItemsCount);
					m_currentMonitoredItemsCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceCurrentMonitoredItemsCount(DataVariable<uint> replacement)
		{
			// Same null-first order as the other Replace methods. The old
			// CurrentMonitoredItemsCount child is kept unless a non-null replacement arrives.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "CurrentMonitoredItemsCount" with number 2208,
				// matching InitializeChildren.
				CurrentMonitoredItemsCount = replacement; CurrentMonitoredItemsCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CurrentMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2208, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> CurrentPublishRequestsInQueue
		{
			// Not the same child as CurrentRepublishRequestsInQueue at 2212. Both hold uint and
			// differ only by the Re prefix in their names.
			get { lock (DataLock) { return m_currentPublishRequestsInQueue; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_currentPublishRequestsInQueue != null) RemoveChild(m_currentPublishRequestsInQueue);
					m_currentPublishRequestsInQueue = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceCurrentPublishRequestsInQueue(DataVariable<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			// The browse name here must stay "CurrentPublishRequestsInQueue" exactly, including
			// case, to match the child InitializeChildren builds under number 2209.
			lock (DataLock)
			{
				// Attaches under browse name "CurrentPublishRequestsInQueue" with number 2209,
				// matching InitializeChildren.
				CurrentPublishRequestsInQueue = replacement; CurrentPublishRequestsInQueue.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CurrentPublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)), 2209, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> CurrentPublishTimerExpirations
		{
			// uint child at 2210, between CurrentPublishRequestsInQueue at 2209 and KeepAliveCount
			// at 2211.
			get { lock (DataLock) { return m_currentPublishTimerExpirations; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_currentPublishTimerExpirations != null) RemoveChild(m_currentPublishTimerExpirations);
					m_currentPublishTimerExpirations = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceCurrentPublishTimerExpirations(DataVariable<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "CurrentPublishTimerExpirations" with number 2210,
				// matching InitializeChildren.
				CurrentPublishTimerExpirations = replacement; CurrentPublishTimerExpirations.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CurrentPublishTimerExpirations", GetNamespaceIndex(Namespaces.OpcUa)), 2210, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> KeepAliveCount
		{
			// uint child at 2211. Its name ends in Count, but unlike ReadCount and the other
			// service counters its value type is uint, not ServiceCounterDataType.
			get { lock (DataLock) { return m_keepAliveCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_keepAliveCount != null) RemoveChild(m_keepAliveCount);
					m_keepAliveCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceKeepAliveCount(DataVariable<uint> replacement)
		{
			// The parameter type is DataVariable<uint>, so a ServiceCounterDataType variable meant
			// for a service counter such as ReadCount is rejected at compile time.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "KeepAliveCount" with number 2211, matching
				// InitializeChildren.
				KeepAliveCount = replacement; KeepAliveCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("KeepAliveCount", GetNamespaceIndex(Namespaces.OpcUa)), 2211, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> CurrentRepublishRequestsInQueue
		{
			// uint child at 2212, paired by name with MaxRepublishRequestsInQueue at 2213.
			get { lock (DataLock) { return m_currentRepublishRequestsInQueue; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_currentRepublishRequestsInQueue != null) RemoveChild(m_currentRepublishRequestsInQueue);
					m_currentRepublishRequestsInQueue = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceCurrentRepublishRequestsInQueue(DataVariable<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "CurrentRepublishRequestsInQueue" with number 2212,
				// matching InitializeChildren.
				CurrentRepublishRequestsInQueue = replacement; CurrentRepublishRequestsInQueue.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CurrentRepublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)), 2212, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> MaxRepublishRequestsInQueue
		{
			// uint child at 2213. It sits between CurrentRepublishRequestsInQueue at 2212 and
			// RepublishCounter at 2214.
			get { lock (DataLock) { return m_maxRepublishRequestsInQueue; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_maxRepublishRequestsInQueue != null) RemoveChild(m_maxRepublishRequestsInQueue);
					m_maxRepublishRequestsInQueue = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceMaxRepublishRequestsInQueue(DataVariable<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "MaxRepublishRequestsInQueue" with number 2213,
				// matching InitializeChildren.
				MaxRepublishRequestsInQueue = replacement; MaxRepublishRequestsInQueue.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("MaxRepublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)), 2213, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> RepublishCounter
		{
			// uint child at 2214. RepublishCount at 2231 is a separate child of type
			// ServiceCounterDataType, so a change meant for one must not be made to the other.
			get { lock (DataLock) { return m_republishCounter; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_republishCounter != null) RemoveChild(m_republishCounter);
					m_republishCounter = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceRepublishCounter(DataVariable<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			// Number 2214 belongs to RepublishCounter. ReplaceRepublishCount uses 2231, and the
			// two methods are not interchangeable.
			lock (DataLock)
			{
				// Attaches under browse name "RepublishCounter" with number 2214, matching
				// InitializeChildren.
				RepublishCounter = replacement; RepublishCounter.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("RepublishCounter", GetNamespaceIndex(Namespaces.OpcUa)), 2214, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> PublishingCount
		{
			// uint child at 2215. It is distinct from PublishCount at 2230, which holds a
			// ServiceCounterDataType.
			get { lock (DataLock) { return m_publishingCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_publishingCount != null) RemoveChild(m_publishingCount);
					m_publishingCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplacePublishingCount(DataVariable<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "PublishingCount" with number 2215, matching
				// InitializeChildren.
				PublishingCount = replacement; PublishingCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("PublishingCount", GetNamespaceIndex(Namespaces.OpcUa)), 2215, null);
			}
		}

		/// <remarks />
		public DataVariable<uint> PublishingQueueOverflowCount
		{
			// Last of the uint children, at 2216. The next number, 2217, begins the
			// ServiceCounterDataType children.
			get { lock (DataLock) { return m_publishingQueueOverflowCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_publishingQueueOverflowCount != null) RemoveChild(m_publishingQueueOverflowCount);
					m_publishingQueueOverflowCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplacePublishingQueueOverflowCount(DataVariable<uint> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "PublishingQueueOverflowCount" with number 2216,
				// matching InitializeChildren.
				PublishingQueueOverflowCount = replacement; PublishingQueueOverflowCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("PublishingQueueOverflowCount", GetNamespaceIndex(Namespaces.OpcUa)), 2216, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> ReadCount
		{
			// First of 28 children typed ServiceCounterDataType: 26 numbered 2217 to 2242, and two
			// more at 2730 and 2731.
			get { lock (DataLock) { return m_readCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_readCount != null) RemoveChild(m_readCount);
					m_readCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceReadCount(DataVariable<ServiceCounterDataType> replacement)
		{
			// Any DataVariable<ServiceCounterDataType> passes this check. That is the same type
			// all 28 service counter Replace methods accept, so only the method called fixes
			// browse name and number.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "ReadCount" with number 2217. The service counters
				// from here on run in sequence up to 2242.
				ReadCount = replacement; ReadCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ReadCount", GetNamespaceIndex(Namespaces.OpcUa)), 2217, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> HistoryReadCount
		{
			// ServiceCounterDataType child at 2218, one after ReadCount.
			get { lock (DataLock) { return m_historyReadCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_historyReadCount != null) RemoveChild(m_historyReadCount);
					m_historyReadCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceHistoryReadCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "HistoryReadCount" with number 2218, matching
				// InitializeChildren.
				HistoryReadCount = replacement; HistoryReadCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("HistoryReadCount", GetNamespaceIndex(Namespaces.OpcUa)), 2218, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> WriteCount
		{
			// ServiceCounterDataType child at 2219.
			get { lock (DataLock) { return m_writeCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_writeCount != null) RemoveChild(m_writeCount);
					m_writeCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceWriteCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			// The browse name "WriteCount" and number 2219 go into Create. InitializeChildren uses
			// the same pair for m_writeCount.
			lock (DataLock)
			{
				// Attaches under browse name "WriteCount" with number 2219, matching
				// InitializeChildren.
				WriteCount = replacement; WriteCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("WriteCount", GetNamespaceIndex(Namespaces.OpcUa)), 2219, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> HistoryUpdateCount
		{
			// ServiceCounterDataType child at 2220, after WriteCount at 2219 and before CallCount
			// at 2221.
			get { lock (DataLock) { return m_historyUpdateCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_historyUpdateCount != null) RemoveChild(m_historyUpdateCount);
					m_historyUpdateCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceHistoryUpdateCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "HistoryUpdateCount" with number 2220, matching
				// InitializeChildren.
				HistoryUpdateCount = replacement; HistoryUpdateCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("HistoryUpdateCount", GetNamespaceIndex(Namespaces.OpcUa)), 2220, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> CallCount
		{
			// ServiceCounterDataType child at 2221.
			get { lock (DataLock) { return m_callCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_callCount != null) RemoveChild(m_callCount);
					m_callCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceCallCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			// As in every Replace method, the setter and Create share this lock, so the CallCount
			// getter waits until the new child has been created.
			lock (DataLock)
			{
				// Attaches under browse name "CallCount" with number 2221, matching
				// InitializeChildren.
				CallCount = replacement; CallCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CallCount", GetNamespaceIndex(Namespaces.OpcUa)), 2221, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> CreateMonitoredItemsCount
		{
			// Starts the monitored item counters: CreateMonitoredItems 2222, ModifyMonitoredItems
			// 2223, SetMonitoringMode 2224, SetTriggering 2225 and DeleteMonitoredItems 2226.
			get { lock (DataLock) { return m_createMonitoredItemsCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_createMonitoredItemsCount != null) RemoveChild(m_createMonitoredItemsCount);
					m_createMonitoredItemsCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceCreateMonitoredItemsCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "CreateMonitoredItemsCount" with number 2222,
				// matching InitializeChildren.
				CreateMonitoredItemsCount = replacement; CreateMonitoredItemsCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CreateMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2222, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> ModifyMonitoredItemsCount
		{
			// ServiceCounterDataType child at 2223.
			get { lock (DataLock) { return m_modifyMonitoredItemsCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_modifyMonitoredItemsCount != null) RemoveChild(m_modifyMonitoredItemsCount);
					m_modifyMonitoredItemsCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceModifyMonitoredItemsCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "ModifyMonitoredItemsCount" with number 2223,
				// matching InitializeChildren.
				ModifyMonitoredItemsCount = replacement; ModifyMonitoredItemsCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ModifyMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2223, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> SetMonitoringModeCount
		{
			// ServiceCounterDataType child at 2224.
			get { lock (DataLock) { return m_setMonitoringModeCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_setMonitoringModeCount != null) RemoveChild(m_setMonitoringModeCount);
					m_setMonitoringModeCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceSetMonitoringModeCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "SetMonitoringModeCount" with number 2224, matching
				// InitializeChildren.
				SetMonitoringModeCount = replacement; SetMonitoringModeCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SetMonitoringModeCount", GetNamespaceIndex(Namespaces.OpcUa)), 2224, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> SetTriggeringCount
		{
			// ServiceCounterDataType child at 2225.
			get { lock (DataLock) { return m_setTriggeringCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_setTriggeringCount != null) RemoveChild(m_setTriggeringCount);
					m_setTriggeringCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceSetTriggeringCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "SetTriggeringCount" with number 2225, matching
				// InitializeChildren.
				SetTriggeringCount = replacement; SetTriggeringCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SetTriggeringCount", GetNamespaceIndex(Namespaces.OpcUa)), 2225, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> DeleteMonitoredItemsCount
		{
			// ServiceCounterDataType child at 2226, the last of the monitored item counters.
			get { lock (DataLock) { return m_deleteMonitoredItemsCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_deleteMonitoredItemsCount != null) RemoveChild(m_deleteMonitoredItemsCount);
					m_deleteMonitoredItemsCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceDeleteMonitoredItemsCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "DeleteMonitoredItemsCount" with number 2226,
				// matching InitializeChildren.
				DeleteMonitoredItemsCount = replacement; DeleteMonitoredItemsCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("DeleteMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2226, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> CreateSubscriptionCount
		{
			// Starts the subscription counters: CreateSubscription 2227, ModifySubscription 2228,
			// SetPublishingMode 2229, Publish 2230, Republish 2231, TransferSubscriptions 2232 and
			// DeleteSubscriptions 2233.
			get { lock (DataLock) { return m_createSubscriptionCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_createSubscriptionCount != null) RemoveChild(m_createSubscriptionCount);
					m_createSubscriptionCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceCreateSubscriptionCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			// The browse names spell Subscription in the singular here and in
			// ModifySubscriptionCount, but in the plural in TransferSubscriptionsCount and
			// DeleteSubscriptionsCount. The strings must be kept exactly as written.
			lock (DataLock)
			{
				// Attaches under browse name "CreateSubscriptionCount" with number 2227, matching
				// InitializeChildren.
				CreateSubscriptionCount = replacement; CreateSubscriptionCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("CreateSubscriptionCount", GetNamespaceIndex(Namespaces.OpcUa)), 2227, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> ModifySubscriptionCount
		{
			// ServiceCounterDataType child at 2228.
			get { lock (DataLock) { return m_modifySubscriptionCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_modifySubscriptionCount != null) RemoveChild(m_modifySubscriptionCount);
					m_modifySubscriptionCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceModifySubscriptionCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "ModifySubscriptionCount" with number 2228, matching
				// InitializeChildren.
				ModifySubscriptionCount = replacement; ModifySubscriptionCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("ModifySubscriptionCount", GetNamespaceIndex(Namespaces.OpcUa)), 2228, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> SetPublishingModeCount
		{
			// ServiceCounterDataType child at 2229.
			get { lock (DataLock) { return m_setPublishingModeCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_setPublishingModeCount != null) RemoveChild(m_setPublishingModeCount);
					m_setPublishingModeCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceSetPublishingModeCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "SetPublishingModeCount" with number 2229, matching
				// InitializeChildren.
				SetPublishingModeCount = replacement; SetPublishingModeCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("SetPublishingModeCount", GetNamespaceIndex(Namespaces.OpcUa)), 2229, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> PublishCount
		{
			// ServiceCounterDataType child at 2230. PublishingCount at 2215 is a separate uint
			// child.
			get { lock (DataLock) { return m_publishCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_publishCount != null) RemoveChild(m_publishCount);
					m_publishCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplacePublishCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "PublishCount" with number 2230, matching
				// InitializeChildren.
				PublishCount = replacement; PublishCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("PublishCount", GetNamespaceIndex(Namespaces.OpcUa)), 2230, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> RepublishCount
		{
			// ServiceCounterDataType child at 2231. RepublishCounter at 2214 is a separate uint
			// child.
			get { lock (DataLock) { return m_republishCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_republishCount != null) RemoveChild(m_republishCount);
					m_republishCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceRepublishCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "RepublishCount" with number 2231, matching
				// InitializeChildren.
				RepublishCount = replacement; RepublishCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("RepublishCount", GetNamespaceIndex(Namespaces.OpcUa)), 2231, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> TransferSubscriptionsCount
		{
			// ServiceCounterDataType child at 2232. Its browse name uses the plural Subscriptions.
			get { lock (DataLock) { return m_transferSubscriptionsCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_transferSubscriptionsCount != null) RemoveChild(m_transferSubscriptionsCount);
					m_transferSubscriptionsCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceTransferSubscriptionsCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "TransferSubscriptionsCount" with number 2232,
				// matching InitializeChildren.
				TransferSubscriptionsCount = replacement; TransferSubscriptionsCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("TransferSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2232, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> DeleteSubscriptionsCount
		{
			// ServiceCounterDataType child at 2233, the last of the subscription counters.
			get { lock (DataLock) { return m_deleteSubscriptionsCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_deleteSubscriptionsCount != null) RemoveChild(m_deleteSubscriptionsCount);
					m_deleteSubscriptionsCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceDeleteSubscriptionsCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "DeleteSubscriptionsCount" with number 2233, matching
				// InitializeChildren.
				DeleteSubscriptionsCount = replacement; DeleteSubscriptionsCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("DeleteSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2233, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> AddNodesCount
		{
			// Starts the node management counters: AddNodes 2234, AddReferences 2235, DeleteNodes
			// 2236 and DeleteReferences 2237.
			get { lock (DataLock) { return m_addNodesCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_addNodesCount != null) RemoveChild(m_addNodesCount);
					m_addNodesCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceAddNodesCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "AddNodesCount" with number 2234, matching
				// InitializeChildren.
				AddNodesCount = replacement; AddNodesCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AddNodesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2234, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> AddReferencesCount
		{
			// ServiceCounterDataType child at 2235.
			get { lock (DataLock) { return m_addReferencesCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_addReferencesCount != null) RemoveChild(m_addReferencesCount);
					m_addReferencesCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceAddReferencesCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "AddReferencesCount" with number 2235, matching
				// InitializeChildren.
				AddReferencesCount = replacement; AddReferencesCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("AddReferencesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2235, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> DeleteNodesCount
		{
			// ServiceCounterDataType child at 2236.
			get { lock (DataLock) { return m_deleteNodesCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_deleteNodesCount != null) RemoveChild(m_deleteNodesCount);
					m_deleteNodesCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceDeleteNodesCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "DeleteNodesCount" with number 2236, matching
				// InitializeChildren.
				DeleteNodesCount = replacement; DeleteNodesCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("DeleteNodesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2236, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> DeleteReferencesCount
		{
			// ServiceCounterDataType child at 2237.
			get { lock (DataLock) { return m_deleteReferencesCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_deleteReferencesCount != null) RemoveChild(m_deleteReferencesCount);
					m_deleteReferencesCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceDeleteReferencesCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "DeleteReferencesCount" with number 2237, matching
				// InitializeChildren.
				DeleteReferencesCount = replacement; DeleteReferencesCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("DeleteReferencesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2237, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> BrowseCount
		{
			// Starts the view counters: Browse 2238, BrowseNext 2239 and
			// TranslateBrowsePathsToNodeIds 2240.
			get { lock (DataLock) { return m_browseCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_browseCount != null) RemoveChild(m_browseCount);
					m_browseCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceBrowseCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "BrowseCount" with number 2238, matching
				// InitializeChildren.
				BrowseCount = replacement; BrowseCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("BrowseCount", GetNamespaceIndex(Namespaces.OpcUa)), 2238, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> BrowseNextCount
		{
			// ServiceCounterDataType child at 2239.
			get { lock (DataLock) { return m_browseNextCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_browseNextCount != null) RemoveChild(m_browseNextCount);
					m_browseNextCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceBrowseNextCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "BrowseNextCount" with number 2239, matching
				// InitializeChildren.
				BrowseNextCount = replacement; BrowseNextCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("BrowseNextCount", GetNamespaceIndex(Namespaces.OpcUa)), 2239, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> TranslateBrowsePathsToNodeIdsCount
		{
			// ServiceCounterDataType child at 2240. It has the longest browse name among the
			// children, and that name must be matched exactly in InitializeChildren.
			get { lock (DataLock) { return m_translateBrowsePathsToNodeIdsCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_translateBrowsePathsToNodeIdsCount != null) RemoveChild(m_translateBrowsePathsToNodeIdsCount);
					m_translateBrowsePathsToNodeIdsCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceTranslateBrowsePathsToNodeIdsCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "TranslateBrowsePathsToNodeIdsCount" with number
				// 2240, matching InitializeChildren.
				TranslateBrowsePathsToNodeIdsCount = replacement; TranslateBrowsePathsToNodeIdsCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("TranslateBrowsePathsToNodeIdsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2240, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> QueryFirstCount
		{
			// First of the two query counters, at 2241.
			get { lock (DataLock) { return m_queryFirstCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_queryFirstCount != null) RemoveChild(m_queryFirstCount);
					m_queryFirstCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceQueryFirstCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "QueryFirstCount" with number 2241, matching
				// InitializeChildren.
				QueryFirstCount = replacement; QueryFirstCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("QueryFirstCount", GetNamespaceIndex(Namespaces.OpcUa)), 2241, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> QueryNextCount
		{
			// At 2242, the highest number in the sequential run that began with SessionId at 2198.
			get { lock (DataLock) { return m_queryNextCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_queryNextCount != null) RemoveChild(m_queryNextCount);
					m_queryNextCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceQueryNextCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Attaches under browse name "QueryNextCount" with number 2242, matching
				// InitializeChildren.
				QueryNextCount = replacement; QueryNextCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("QueryNextCount", GetNamespaceIndex(Namespaces.OpcUa)), 2242, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> RegisterNodesCount
		{
			// Its number 2730 lies outside the 2198 to 2242 run, so the number cannot be worked
			// out from the property's place in this list.
			get { lock (DataLock) { return m_registerNodesCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_registerNodesCount != null) RemoveChild(m_registerNodesCount);
					m_registerNodesCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceRegisterNodesCount(DataVariable<ServiceCounterDataType> replacement)
		{
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// This number breaks the 2198 to 2242 run. RegisterNodesCount uses 2730, and that
				// exact value must be kept here and in InitializeChildren.
				RegisterNodesCount = replacement; RegisterNodesCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("RegisterNodesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2730, null);
			}
		}

		/// <remarks />
		public DataVariable<ServiceCounterDataType> UnregisterNodesCount
		{
			// At 2731, directly after RegisterNodesCount's 2730, and likewise outside the main
			// run.
			get { lock (DataLock) { return m_unregisterNodesCount; } }

			protected set
			{
				lock (DataLock)
				{
					if (m_unregisterNodesCount != null) RemoveChild(m_unregisterNodesCount);
					m_unregisterNodesCount = value;
				}
			}
		}
				
		/// <remarks />
		public void ReplaceUnregisterNodesCount(DataVariable<ServiceCounterDataType> replacement)
		{
			// A null here, like in every Replace method, leaves UnregisterNodesCount's current
			// child in place.
			if (replacement == null) throw new ArgumentNullException("replacement");
			CheckNodeManagerState();

			lock (DataLock)
			{
				// Also outside the run: UnregisterNodesCount uses 2731, matching
				// InitializeChildren.
				UnregisterNodesCount = replacement; UnregisterNodesCount.Create(NodeId, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), null, new QualifiedName("UnregisterNodesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2731, null);
			}
		}
		#endregion

		#region Initialization Functions
		/// <summary>
		/// Initializes this instance.
		/// </summary>
		/// <param name="source">The source.</param>
		public override void Initialize(NodeSource source)
		{
			// Copying runs entirely under this node's DataLock, so readers never see a half-copied
			// set of children.
			lock (DataLock)
			{
				// The base state is copied first, and each child clone below takes this node as
				// its parent.
				base.Initialize(source);

				// The as-cast gives null for any source that is neither this class nor a subclass
				// of it.
				SessionDiagnosticsVariableType copy = source as SessionDiagnosticsVariableType;

				// When source is some other NodeSource type, only the base state is copied and
				// every child is left as it was.
				if (copy != null)
				{
					// A child that is null in the source keeps this node's current child and is
					// not cleared. Each non-null child is cloned with this node as parent. The
					// setter detaches the previous child, and the clone's state is then copied
					// from the source child.
					if (copy.SessionId != null)
					{
						// Clone(this) makes the copy a child of this node, not of the source node.
						// The setter then replaces whatever this node held, for example the child
						// InitializeChildren built.
						SessionId = (DataVariable<NodeId>)copy.SessionId.Clone(this);
						// SessionId here reads back the clone just stored. The getter takes the
						// DataLock this method already holds, so it does not block.
						SessionId.Initialize(copy.SessionId);
					}

					if (copy.SessionName != null)
					{
						SessionName = (DataVariable<string>)copy.SessionName.Clone(this);
						SessionName.Initialize(copy.SessionName);
					}

					if (copy.ClientDescription != null)
					{
						ClientDescription = (DataVariable<ApplicationDescription>)copy.ClientDescription.Clone(this);
						ClientDescription.Initialize(copy.ClientDescription);
					}

					if (copy.ServerUri != null)
					{
						ServerUri = (DataVariable<string>)copy.ServerUri.Clone(this);
						ServerUri.Initialize(copy.ServerUri);
					}

					if (copy.EndpointUrl != null)
					{
						EndpointUrl = (DataVariable<string>)copy.EndpointUrl.Clone(this);
						EndpointUrl.Initialize(copy.EndpointUrl);
					}

					if (copy.LocaleIds != null)
					{
						// The cast names the full generic type DataVariable<IList<string>>. A
						// source child cloned to any other type makes the cast throw
						// InvalidCastException.
						LocaleIds = (DataVariable<IList<string>>)copy.LocaleIds.Clone(this);
						LocaleIds.Initialize(copy.LocaleIds);
					}

					if (copy.ActualSessionTimeout != null)
					{
						ActualSessionTimeout = (DataVariable<double>)copy.ActualSessionTimeout.Clone(this);
						ActualSessionTimeout.Initialize(copy.ActualSessionTimeout);
					}

					if (copy.ClientConnectionTime != null)
					{
						ClientConnectionTime = (DataVariable<DateTime>)copy.ClientConnectionTime.Clone(this);
						ClientConnectionTime.Initialize(copy.ClientConnectionTime);
					}

					if (copy.ClientLastContactTime != null)
					{
						ClientLastContactTime = (DataVariable<DateTime>)copy.ClientLastContactTime.Clone(this);
						ClientLastContactTime.Initialize(copy.ClientLastContactTime);
					}

					if (copy.CurrentSubscriptionsCount != null)
					{
						CurrentSubscriptionsCount = (DataVariable<uint>)copy.CurrentSubscriptionsCount.Clone(this);
						CurrentSubscriptionsCount.Initialize(copy.CurrentSubscriptionsCount);
					}

					if (copy.CurrentMonitoredItemsCount != null)
					{
						CurrentMonitoredItemsCount = (DataVariable<uint>)copy.CurrentMonitoredItemsCount.Clone(this);
						CurrentMonitoredItemsCount.Initialize(copy.CurrentMonitoredItemsCount);
					}

					if (copy.CurrentPublishRequestsInQueue != null)
					{
						CurrentPublishRequestsInQueue = (DataVariable<uint>)copy.CurrentPublishRequestsInQueue.Clone(this);
						CurrentPublishRequestsInQueue.Initialize(copy.CurrentPublishRequestsInQueue);
					}

					if (copy.CurrentPublishTimerExpirations != null)
					{
						CurrentPublishTimerExpirations = (DataVariable<uint>)copy.CurrentPublishTimerExpirations.Clone(this);
						CurrentPublishTimerExpirations.Initialize(copy.CurrentPublishTimerExpirations);
					}

					if (copy.KeepAliveCount != null)
					{
						KeepAliveCount = (DataVariable<uint>)copy.KeepAliveCount.Clone(this);
						KeepAliveCount.Initialize(copy.KeepAliveCount);
					}

					if (copy.CurrentRepublishRequestsInQueue != null)
					{
						CurrentRepublishRequestsInQueue = (DataVariable<uint>)copy.CurrentRepublishRequestsInQueue.Clone(this);
						CurrentRepublishRequestsInQueue.Initialize(copy.CurrentRepublishRequestsInQueue);
					}

					if (copy.MaxRepublishRequestsInQueue != null)
					{
						MaxRepublishRequestsInQueue = (DataVariable<uint>)copy.MaxRepublishRequestsInQueue.Clone(this);
						MaxRepublishRequestsInQueue.Initialize(copy.MaxRepublishRequestsInQueue);
					}

					if (copy.RepublishCounter != null)
					{
						// RepublishCounter is the uint child. The ServiceCounterDataType child
						// named RepublishCount is copied separately further down.
						RepublishCounter = (DataVariable<uint>)copy.RepublishCounter.Clone(this);
						RepublishCounter.Initialize(copy.RepublishCounter);
					}

					if (copy.PublishingCount != null)
					{
						// PublishingCount is the uint child at 2215, copied separately from
						// PublishCount, the ServiceCounterDataType child at 2230.
						PublishingCount = (DataVariable<uint>)copy.PublishingCount.Clone(this);
						PublishingCount.Initialize(copy.PublishingCount);
					}

					if (copy.PublishingQueueOverflowCount != null)
					{
						PublishingQueueOverflowCount = (DataVariable<uint>)copy.PublishingQueueOverflowCount.Clone(this);
						PublishingQueueOverflowCount.Initialize(copy.PublishingQueueOverflowCount);
					}

					if (copy.ReadCount != null)
					{
						// If a cast throws from this point on, the base state and the uint
						// children above have already been copied, while the remaining children
						// keep their earlier values.
						ReadCount = (DataVariable<ServiceCounterDataType>)copy.ReadCount.Clone(this);
						ReadCount.Initialize(copy.ReadCount);
					}

					if (copy.HistoryReadCount != null)
					{
						HistoryReadCount = (DataVariable<ServiceCounterDataType>)copy.HistoryReadCount.Clone(this);
						HistoryReadCount.Initialize(copy.HistoryReadCount);
					}

					if (copy.WriteCount != null)
					{
						WriteCount = (DataVariable<ServiceCounterDataType>)copy.WriteCount.Clone(this);
						WriteCount.Initialize(copy.WriteCount);
					}

					if (copy.HistoryUpdateCount != null)
					{
						HistoryUpdateCount = (DataVariable<ServiceCounterDataType>)copy.HistoryUpdateCount.Clone(this);
						HistoryUpdateCount.Initialize(copy.HistoryUpdateCount);
					}

					if (copy.CallCount != null)
					{
						CallCount = (DataVariable<ServiceCounterDataType>)copy.CallCount.Clone(this);
						CallCount.Initialize(copy.CallCount);
					}

					if (copy.CreateMonitoredItemsCount != null)
					{
						CreateMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)copy.CreateMonitoredItemsCount.Clone(this);
						CreateMonitoredItemsCount.Initialize(copy.CreateMonitoredItemsCount);
					}

					if (copy.ModifyMonitoredItemsCount != null)
					{
						ModifyMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)copy.ModifyMonitoredItemsCount.Clone(this);
						ModifyMonitoredItemsCount.Initialize(copy.ModifyMonitoredItemsCount);
					}

					if (copy.SetMonitoringModeCount != null)
					{
						SetMonitoringModeCount = (DataVariable<ServiceCounterDataType>)copy.SetMonitoringModeCount.Clone(this);
						SetMonitoringModeCount.Initialize(copy.SetMonitoringModeCount);
					}

					if (copy.SetTriggeringCount != null)
					{
						SetTriggeringCount = (DataVariable<ServiceCounterDataType>)copy.SetTriggeringCount.Clone(this);
						SetTriggeringCount.Initialize(copy.SetTriggeringCount);
					}

					if (copy.DeleteMonitoredItemsCount != null)
					{
						DeleteMonitoredItemsCount = (DataVariable<ServiceCounterDataType>)copy.DeleteMonitoredItemsCount.Clone(this);
						DeleteMonitoredItemsCount.Initialize(copy.DeleteMonitoredItemsCount);
					}

					if (copy.CreateSubscriptionCount != null)
					{
						CreateSubscriptionCount = (DataVariable<ServiceCounterDataType>)copy.CreateSubscriptionCount.Clone(this);
						CreateSubscriptionCount.Initialize(copy.CreateSubscriptionCount);
					}

					if (copy.ModifySubscriptionCount != null)
					{
						ModifySubscriptionCount = (DataVariable<ServiceCounterDataType>)copy.ModifySubscriptionCount.Clone(this);
						ModifySubscriptionCount.Initialize(copy.ModifySubscriptionCount);
					}

					if (copy.SetPublishingModeCount != null)
					{
						SetPublishingModeCount = (DataVariable<ServiceCounterDataType>)copy.SetPublishingModeCount.Clone(this);
						SetPublishingModeCount.Initialize(copy.SetPublishingModeCount);
					}

					if (copy.PublishCount != null)
					{
						PublishCount = (DataVariable<ServiceCounterDataType>)copy.PublishCount.Clone(this);
						PublishCount.Initialize(copy.PublishCount);
					}

					if (copy.RepublishCount != null)
					{
						RepublishCount = (DataVariable<ServiceCounterDataType>)copy.RepublishCount.Clone(this);
						RepublishCount.Initialize(copy.RepublishCount);
					}

					if (copy.TransferSubscriptionsCount != null)
					{
						TransferSubscriptionsCount = (DataVariable<ServiceCounterDataType>)copy.TransferSubscriptionsCount.Clone(this);
						TransferSubscriptionsCount.Initialize(copy.TransferSubscriptionsCount);
					}

					if (copy.DeleteSubscriptionsCount != null)
					{
						DeleteSubscriptionsCount = (DataVariable<ServiceCounterDataType>)copy.DeleteSubscriptionsCount.Clone(this);
						DeleteSubscriptionsCount.Initialize(copy.DeleteSubscriptionsCount);
					}

					if (copy.AddNodesCount != null)
					{
						AddNodesCount = (DataVariable<ServiceCounterDataType>)copy.AddNodesCount.Clone(this);
						AddNodesCount.Initialize(copy.AddNodesCount);
					}

					if (copy.AddReferencesCount != null)
					{
						AddReferencesCount = (DataVariable<ServiceCounterDataType>)copy.AddReferencesCount.Clone(this);
						AddReferencesCount.Initialize(copy.AddReferencesCount);
					}

					if (copy.DeleteNodesCount != null)
					{
						DeleteNodesCount = (DataVariable<ServiceCounterDataType>)copy.DeleteNodesCount.Clone(this);
						DeleteNodesCount.Initialize(copy.DeleteNodesCount);
					}

					if (copy.DeleteReferencesCount != null)
					{
						DeleteReferencesCount = (DataVariable<ServiceCounterDataType>)copy.DeleteReferencesCount.Clone(this);
						DeleteReferencesCount.Initialize(copy.DeleteReferencesCount);
					}

					if (copy.BrowseCount != null)
					{
						BrowseCount = (DataVariable<ServiceCounterDataType>)copy.BrowseCount.Clone(this);
						BrowseCount.Initialize(copy.BrowseCount);
					}

					if (copy.BrowseNextCount != null)
					{
						BrowseNextCount = (DataVariable<ServiceCounterDataType>)copy.BrowseNextCount.Clone(this);
						BrowseNextCount.Initialize(copy.BrowseNextCount);
					}

					if (copy.TranslateBrowsePathsToNodeIdsCount != null)
					{
						TranslateBrowsePathsToNodeIdsCount = (DataVariable<ServiceCounterDataType>)copy.TranslateBrowsePathsToNodeIdsCount.Clone(this);
						TranslateBrowsePathsToNodeIdsCount.Initialize(copy.TranslateBrowsePathsToNodeIdsCount);
					}

					if (copy.QueryFirstCount != null)
					{
						QueryFirstCount = (DataVariable<ServiceCounterDataType>)copy.QueryFirstCount.Clone(this);
						QueryFirstCount.Initialize(copy.QueryFirstCount);
					}

					if (copy.QueryNextCount != null)
					{
						QueryNextCount = (DataVariable<ServiceCounterDataType>)copy.QueryNextCount.Clone(this);
						QueryNextCount.Initialize(copy.QueryNextCount);
					}

					if (copy.RegisterNodesCount != null)
					{
						// RegisterNodesCount and UnregisterNodesCount are copied last, in the same
						// order as the fields are declared.
						RegisterNodesCount = (DataVariable<ServiceCounterDataType>)copy.RegisterNodesCount.Clone(this);
						RegisterNodesCount.Initialize(copy.RegisterNodesCount);
					}

					if (copy.UnregisterNodesCount != null)
					{
						// Last child copied. After this block every non-null child of the source
						// has a clone under this node.
						UnregisterNodesCount = (DataVariable<ServiceCounterDataType>)copy.UnregisterNodesCount.Clone(this);
						UnregisterNodesCount.Initialize(copy.UnregisterNodesCount);
					}
				}
			}
		}

		/// <summary>
		/// Initializes the node's children.
		/// </summary>
		protected override void InitializeChildren()
		{
			// The base children come first. The fields below are assigned directly, bypassing the
			// setters, so nothing is detached. The NodeId number and the last argument must equal
			// the numbers used in the matching Replace method.
			base.InitializeChildren();

			// For SessionId the number 2198 appears three times: as the identifier of the NodeId
			// passed as fourth argument, as the final argument, and in ReplaceSessionId. All three
			// must change together.
			m_sessionId = DataVariable<NodeId>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2198, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("SessionId", GetNamespaceIndex(Namespaces.OpcUa)), 2198);
			// Each Construct call takes the server, this node as parent, HasComponent as reference
			// type, a NodeId, a browse name and a number. The order of arguments differs from the
			// Create calls in the Replace methods.
			m_sessionName = DataVariable<string>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2199, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("SessionName", GetNamespaceIndex(Namespaces.OpcUa)), 2199);
			// The generic argument fixes the value type. Here ApplicationDescription must agree
			// with the ClientDescription property and with the cast in Initialize.
			m_clientDescription = DataVariable<ApplicationDescription>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2200, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ClientDescription", GetNamespaceIndex(Namespaces.OpcUa)), 2200);
			m_serverUri = DataVariable<string>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2201, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ServerUri", GetNamespaceIndex(Namespaces.OpcUa)), 2201);
			m_endpointUrl = DataVariable<string>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2202, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("EndpointUrl", GetNamespaceIndex(Namespaces.OpcUa)), 2202);
			// LocaleIds is constructed with IList<string> as its value type, matching the property
			// and the cast in Initialize.
			m_localeIds = DataVariable<IList<string>>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2203, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("LocaleIds", GetNamespaceIndex(Namespaces.OpcUa)), 2203);
			m_actualSessionTimeout = DataVariable<double>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2204, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ActualSessionTimeout", GetNamespaceIndex(Namespaces.OpcUa)), 2204);
			m_clientConnectionTime = DataVariable<DateTime>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2205, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ClientConnectionTime", GetNamespaceIndex(Namespaces.OpcUa)), 2205);
			m_clientLastContactTime = DataVariable<DateTime>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2206, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ClientLastContactTime", GetNamespaceIndex(Namespaces.OpcUa)), 2206);
			// The uint children begin here at 2207 and run to 2216.
			m_currentSubscriptionsCount = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2207, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CurrentSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2207);
			m_currentMonitoredItemsCount = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2208, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CurrentMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2208);
			m_currentPublishRequestsInQueue = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2209, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CurrentPublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)), 2209);
			m_currentPublishTimerExpirations = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2210, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CurrentPublishTimerExpirations", GetNamespaceIndex(Namespaces.OpcUa)), 2210);
			m_keepAliveCount = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2211, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("KeepAliveCount", GetNamespaceIndex(Namespaces.OpcUa)), 2211);
			m_currentRepublishRequestsInQueue = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2212, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CurrentRepublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)), 2212);
			m_maxRepublishRequestsInQueue = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2213, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("MaxRepublishRequestsInQueue", GetNamespaceIndex(Namespaces.OpcUa)), 2213);
			m_republishCounter = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2214, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("RepublishCounter", GetNamespaceIndex(Namespaces.OpcUa)), 2214);
			m_publishingCount = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2215, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("PublishingCount", GetNamespaceIndex(Namespaces.OpcUa)), 2215);
			m_publishingQueueOverflowCount = DataVariable<uint>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2216, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("PublishingQueueOverflowCount", GetNamespaceIndex(Namespaces.OpcUa)), 2216);
			// The ServiceCounterDataType children begin here at 2217 and continue in order to
			// 2242.
			m_readCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2217, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ReadCount", GetNamespaceIndex(Namespaces.OpcUa)), 2217);
			m_historyReadCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2218, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("HistoryReadCount", GetNamespaceIndex(Namespaces.OpcUa)), 2218);
			m_writeCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2219, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("WriteCount", GetNamespaceIndex(Namespaces.OpcUa)), 2219);
			m_historyUpdateCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2220, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("HistoryUpdateCount", GetNamespaceIndex(Namespaces.OpcUa)), 2220);
			m_callCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2221, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CallCount", GetNamespaceIndex(Namespaces.OpcUa)), 2221);
			m_createMonitoredItemsCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2222, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CreateMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2222);
			m_modifyMonitoredItemsCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2223, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ModifyMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2223);
			m_setMonitoringModeCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2224, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("SetMonitoringModeCount", GetNamespaceIndex(Namespaces.OpcUa)), 2224);
			m_setTriggeringCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2225, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("SetTriggeringCount", GetNamespaceIndex(Namespaces.OpcUa)), 2225);
			m_deleteMonitoredItemsCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2226, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("DeleteMonitoredItemsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2226);
			m_createSubscriptionCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2227, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("CreateSubscriptionCount", GetNamespaceIndex(Namespaces.OpcUa)), 2227);
			m_modifySubscriptionCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2228, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("ModifySubscriptionCount", GetNamespaceIndex(Namespaces.OpcUa)), 2228);
			m_setPublishingModeCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2229, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("SetPublishingModeCount", GetNamespaceIndex(Namespaces.OpcUa)), 2229);
			m_publishCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2230, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("PublishCount", GetNamespaceIndex(Namespaces.OpcUa)), 2230);
			// RepublishCount at 2231 is constructed as a ServiceCounterDataType, unlike
			// RepublishCounter at 2214, which is a uint.
			m_republishCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2231, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("RepublishCount", GetNamespaceIndex(Namespaces.OpcUa)), 2231);
			m_transferSubscriptionsCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2232, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("TransferSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2232);
			m_deleteSubscriptionsCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2233, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("DeleteSubscriptionsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2233);
			m_addNodesCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2234, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("AddNodesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2234);
			m_addReferencesCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2235, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("AddReferencesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2235);
			m_deleteNodesCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2236, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("DeleteNodesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2236);
			m_deleteReferencesCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2237, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("DeleteReferencesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2237);
			m_browseCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2238, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("BrowseCount", GetNamespaceIndex(Namespaces.OpcUa)), 2238);
			m_browseNextCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2239, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("BrowseNextCount", GetNamespaceIndex(Namespaces.OpcUa)), 2239);
			m_translateBrowsePathsToNodeIdsCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2240, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("TranslateBrowsePathsToNodeIdsCount", GetNamespaceIndex(Namespaces.OpcUa)), 2240);
			m_queryFirstCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2241, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("QueryFirstCount", GetNamespaceIndex(Namespaces.OpcUa)), 2241);
			// 2242 closes the sequential run that started at 2198 with m_sessionId.
			m_queryNextCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2242, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("QueryNextCount", GetNamespaceIndex(Namespaces.OpcUa)), 2242);
			// RegisterNodesCount and UnregisterNodesCount use 2730 and 2731, outside the 2198 to
			// 2242 run of the other children.
			m_registerNodesCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2730, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("RegisterNodesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2730);
			// Last of the 47 children. Once this line runs, every child field is non-null,
			// assuming Construct returns an instance.
			m_unregisterNodesCount = DataVariable<ServiceCounterDataType>.Construct(Server, this, new NodeId(Opc.Ua.ReferenceTypes.HasComponent, GetNamespaceIndex(Namespaces.OpcUa)), new NodeId(2731, GetNamespaceIndex(Namespaces.OpcUa)), new QualifiedName("UnregisterNodesCount", GetNamespaceIndex(Namespaces.OpcUa)), 2731);
		}

		/// <summary>
		/// Backing fields for the 47 children. They are read and written under DataLock through the
		/// properties, but InitializeChildren assigns them directly.
		/// </summary>
		private DataVariable<NodeId> m_sessionId;
		private DataVariable<string> m_sessionName;
		private DataVariable<ApplicationDescription> m_clientDescription;
		private DataVariable<string> m_serverUri;
		private DataVariable<string> m_endpointUrl;
		private DataVariable<IList<string>> m_localeIds;
		private DataVariable<double> m_actualSessionTimeout;
		private DataVariable<DateTime> m_clientConnectionTime;
		private DataVariable<DateTime> m_clientLastContactTime;
		/// <summary>
		/// The ten uint-valued children start here, numbered 2207 to 2216.
		/// </summary>
		private DataVariable<uint> m_currentSubscriptionsCount;
		private DataVariable<uint> m_currentMonitoredItemsCount;
		private DataVariable<uint> m_currentPublishRequestsInQueue;
		private DataVariable<uint> m_currentPublishTimerExpirations;
		private DataVariable<uint> m_keepAliveCount;
		private DataVariable<uint> m_currentRepublishRequestsInQueue;
		private DataVariable<uint> m_maxRepublishRequestsInQueue;
		private DataVariable<uint> m_republishCounter;
		private DataVariable<uint> m_publishingCount;
		private DataVariable<uint> m_publishingQueueOverflowCount;
		/// <summary>
		/// The 28 ServiceCounterDataType children start here, numbered 2217 to 2242, then 2730 and
		/// 2731.
		/// </summary>
		private DataVariable<ServiceCounterDataType> m_readCount;
		private DataVariable<ServiceCounterDataType> m_historyReadCount;
		private DataVariable<ServiceCounterDataType> m_writeCount;
		private DataVariable<ServiceCounterDataType> m_historyUpdateCount;
		private DataVariable<ServiceCounterDataType> m_callCount;
		private DataVariable<ServiceCounterDataType> m_createMonitoredItemsCount;
		private DataVariable<ServiceCounterDataType> m_modifyMonitoredItemsCount;
		private DataVariable<ServiceCounterDataType> m_setMonitoringModeCount;
		private DataVariable<ServiceCounterDataType> m_setTriggeringCount;
		private DataVariable<ServiceCounterDataType> m_deleteMonitoredItemsCount;
		private DataVariable<ServiceCounterDataType> m_createSubscriptionCount;
		private DataVariable<ServiceCounterDataType> m_modifySubscriptionCount;
		private DataVariable<ServiceCounterDataType> m_setPublishingModeCount;
		private DataVariable<ServiceCounterDataType> m_publishCount;
		private DataVariable<ServiceCounterDataType> m_republishCount;
		private DataVariable<ServiceCounterDataType> m_transferSubscriptionsCount;
		private DataVariable<ServiceCounterDataType> m_deleteSubscriptionsCount;
		private DataVariable<ServiceCounterDataType> m_addNodesCount;
		private DataVariable<ServiceCounterDataType> m_addReferencesCount;
		private DataVariable<ServiceCounterDataType> m_deleteNodesCount;
		private DataVariable<ServiceCounterDataType> m_deleteReferencesCount;
		private DataVariable<ServiceCounterDataType> m_browseCount;
		private DataVariable<ServiceCounterDataType> m_browseNextCount;
		private DataVariable<ServiceCounterDataType> m_translateBrowsePathsToNodeIdsCount;
		private DataVariable<ServiceCounterDataType> m_queryFirstCount;
		private DataVariable<ServiceCounterDataType> m_queryNextCount;
		/// <summary>
		/// One of the two children numbered outside the main run, at 2730.
		/// </summary>
		private DataVariable<ServiceCounterDataType> m_registerNodesCount;
		private DataVariable<ServiceCounterDataType> m_unregisterNodesCount;
		#endregion
	}
}
