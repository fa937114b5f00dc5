/*
 * Tracks, per server, which generation each node manager belongs to and which physical resource
 * lifetime it shares with other managers wrapping the same implementation. A static table maps
 * each server, after staging servers are unwrapped in Of, to one registry. The registry's weak
 * tables map a manager's generation identity to a GenerationAssociation and its resource identity
 * to a ResourceLifetime. Generations are created in three ways: live and published in a new slot,
 * as prepared additions in a new slot, or as prepared replacements numbered one above the current
 * generation in its slot. Owners enter cleanup only once all are terminal and no candidate is
 * reserved, and hold a CleanupLease while recovery gates drain. CompleteCleanup then unpublishes
 * the generation, releases its association and removes the owner, and the resource is disposed
 * after the last owner and admission leave.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Process-local registry of node-manager generations and the physical resource lifetimes
    /// shared by the managers that wrap the same implementation.
    /// </summary>
    internal sealed partial class NodeManagerGenerationRegistry
    {
        public NodeManagerGenerationRegistry() { }
        /// <summary>
        /// Guards m_generations: every lookup and association in the generation methods runs under
        /// it, and CompleteCleanup takes it so the owner check, unpublish and release happen
        /// together.
        /// </summary>
        readonly Lock m_lock = new();
        /// <summary>
        /// Keyed by generation identity rather than the manager passed in, so a standard adapter
        /// and the manager it wraps resolve to one association; weak keys do not keep managers
        /// alive.
        /// </summary>
        readonly ConditionalWeakTable<IAsyncNodeManager, GenerationAssociation> m_generations = new();
        /// <summary>
        /// Keyed by resource identity from GetIdentity, so every wrapper of one implementation in
        /// this registry shares a single ResourceLifetime.
        /// </summary>
        readonly ConditionalWeakTable<IAsyncNodeManager, ResourceLifetime> m_resources = new();

        /// <summary>
        /// Resolves the generation identity first, so an adapter reports the server of the manager
        /// it stands for. Only an AsyncCustomNodeManager or a CustomNodeManager2 sync
        /// implementation supplies a server; any other manager, or a null server, yields false.
        /// </summary>
        internal static bool TryGetHostServer(IAsyncNodeManager nodeManager,
            [NotNullWhen(true)] out IServerInternal? server)
        {
            var identity = GetGenerationIdentity(nodeManager);
            if (identity is AsyncCustomNodeManager custom)
            {
                server = custom.Server;
                return server != null;
            }
            if (identity.SyncNodeManager is CustomNodeManager2 legacy)
            {
                server = legacy.Server;
                return server != null;
            }
            server = null;
            return false;
        }
        /// <summary>
        /// Caches each manager's resource identity for as long as the manager lives; the first
        /// computed value sticks even if SyncNodeManager later returns something else.
        /// </summary>
        static readonly ConditionalWeakTable<IAsyncNodeManager, IAsyncNodeManager> s_resourceIdentities = [];
        /// <summary>
        /// Maps a server to its registry; Of unwraps staging servers before using a server as the
        /// key.
        /// </summary>
        static readonly ConditionalWeakTable<IServerInternal, NodeManagerGenerationRegistry> s_servers = [];
        /// <summary>
        /// Stands in for a registry lock in CompleteCleanup when a generation has no registry, so
        /// such cleanups still run one at a time.
        /// </summary>
        static readonly Lock s_isolatedCleanupLock = new();
        /// <summary>
        /// Set by any association, resource lookup or ownerless-slot creation; nothing here clears
        /// it again.
        /// </summary>
        bool m_used;

        /// <summary>
        /// Gets whether a generation has used this registry's simultaneous coordination.
        /// </summary>
        internal bool IsUsed => Volatile.Read(ref m_used);

        /// <summary>
        /// Gets the process-local generation registry bound to an internal server.
        /// </summary>
        internal static NodeManagerGenerationRegistry Of(IServerInternal server)
        {
            ArgumentNullException.ThrowIfNull(server);

            // Staging servers can nest; walking to the serving server makes staged and live
            // callers share one registry.
            while (server is ChangePreparer.StagingServer staging)
            {
                server = staging.ServingServer;
            }

            // Fast path without the lock; ConditionalWeakTable lookups are thread-safe.
            if (s_servers.TryGetValue(server, out var existing))
            {
                return existing;
            }

            // A server backed by a MasterNodeManager uses the master's registry, which is returned
            // here without being added to s_servers.
            if (ServerInternalBinding.TryGetNodeManager(server) is MasterNodeManager master)
            {
                return master.Generations;
            }

            // Double-checked under the lock so racing callers get the same new registry and Add
            // never meets a duplicate key, which would throw.
            lock (s_servers)
            {
                if (!s_servers.TryGetValue(server, out existing))
                {
                    existing = new NodeManagerGenerationRegistry();
                    s_servers.Add(server, existing);
                }
                return existing;
            }
        }

        /// <summary>
        /// Binds an internally published routing table to its process-local coordination.
        /// </summary>
        internal static void BindHost(IServerInternal server, NodeManagerRoutingTable routing)
        {
            // An existing binding is kept when it already is the routing table's registry or the
            // routing table adopts it; otherwise the routing table's registry replaces it.
            lock (s_servers)
            {
                if (s_servers.TryGetValue(server, out var existing))
                {
                    if (ReferenceEquals(existing, routing.Generations) ||
                        routing.TryAdoptGenerations(existing))
                    {
                        return;
                    }
                    s_servers.Remove(server);
                }

                s_servers.Add(server, routing.Generations);
            }
        }

        /// <summary>
        /// Binds a registry and its previously-created ownerless generation slot.
        /// </summary>
        internal static void Bind(IServerInternal server, NodeManagerGenerationRegistry registry)
        {
            lock (s_servers)
            {
                // Remove then Add replaces any earlier binding, because ConditionalWeakTable.Add
                // throws when the key is already present.
                s_servers.Remove(server);
                s_servers.Add(server, registry);
            }
        }

        /// <summary>
        /// Gets the no-client slot that can be adopted when simultaneous generations start.
        /// </summary>
        internal NodeManagerSlot GetOwnerlessSlot()
        {
            // Lock-free lazy creation: CompareExchange keeps whichever slot is stored first, so
            // racing callers all return the same instance and surplus slots are dropped.
            var existing = Volatile.Read(ref m_ownerlessSlot);
            if (existing != null)
            {
                return existing;
            }

            // The registry is marked used before the slot exists, so IsUsed is already true by the
            // time any caller can see the slot.
            Volatile.Write(ref m_used, true);
            Interlocked.CompareExchange(ref m_ownerlessSlot, new NodeManagerSlot(), null);
            return m_ownerlessSlot!;
        }

        /// <summary>
        /// Gets the ownerless slot without converting an unused registry into a shared one.
        /// </summary>
        internal bool TryGetOwnerlessSlot([NotNullWhen(true)] out NodeManagerSlot? slot)
        {
            // Read only; unlike GetOwnerlessSlot it neither creates a slot nor sets m_used.
            slot = Volatile.Read(ref m_ownerlessSlot);
            return slot != null;
        }
        NodeManagerSlot? m_ownerlessSlot;

        /// <summary>
        /// Gets an already-registered generation.
        /// </summary>
        internal NodeManagerGeneration GetRegistered(IAsyncNodeManager nodeManager)
        {
            ArgumentNullException.ThrowIfNull(nodeManager);

            // Lookup is by generation identity, so passing an adapter finds the generation
            // registered for the manager it wraps.
            var identity = GetGenerationIdentity(nodeManager);
            lock (m_lock)
            {
                if (m_generations.TryGetValue(identity, out var registered))
                {
                    // Get throws when the association was released and its reference no longer
                    // yields a generation.
                    return registered.Get();
                }
            }

            throw new InvalidOperationException(
                "The NodeManager is not registered with this server, so it has no generation.");
        }

        /// <summary>
        /// Gets the current generation for a manager, creating and publishing a first live
        /// generation in a new slot when none is registered.
        /// </summary>
        internal NodeManagerGeneration GetOrCreate(IAsyncNodeManager nodeManager)
        {
            ArgumentNullException.ThrowIfNull(nodeManager);

            var identity = GetGenerationIdentity(nodeManager);
            // Resolved outside m_lock; the resource table is a thread-safe ConditionalWeakTable,
            // and the call also marks the registry used.
            var resource = GetResourceOwnership(nodeManager);
            lock (m_lock)
            {
                return GetOrCreateCore(nodeManager, identity, resource);
            }
        }

        /// <summary>
        /// Gets a registered source or creates an ownerless compatibility snapshot for it.
        /// </summary>
        internal NodeManagerGeneration GetOrCreateSource(IAsyncNodeManager nodeManager)
        {
            var identity = GetGenerationIdentity(nodeManager);
            var resource = GetResourceOwnership(nodeManager);
            lock (m_lock)
            {
                if (m_generations.TryGetValue(identity, out var registered))
                {
                    return registered.Get();
                }

                // HasOwners is true when the resource has any owner, any reserved candidate, or
                // has started cleanup; in each case no new live generation is created for this
                // source.
                if (resource.HasOwners)
                {
                    throw new InvalidOperationException(
                        "The unregistered source cannot select another logical owner's generation.");
                }

                // Only a resource with no owners, no candidates and no started cleanup gets here;
                // the source becomes generation 1, live and published in a new slot.
                return GetOrCreateCore(nodeManager, identity, resource);
            }
        }

        /// <summary>
        /// Gets an already-registered generation snapshot without mutating retained state.
        /// </summary>
        internal bool TryGet(IAsyncNodeManager nodeManager, out NodeManagerGeneration generation)
        {
            var identity = GetGenerationIdentity(nodeManager);
            lock (m_lock)
            {
                if (m_generations.TryGetValue(identity, out var registered))
                {
                    // Returns false, without throwing, when the association was released and its
                    // reference no longer yields a generation.
                    return registered.TryGet(out generation);
                }
            }

            generation = null!;
            return false;
        }

        /// <summary>
        /// Gets the stable host reference for an already-registered generation snapshot.
        /// </summary>
        internal IDynamicNodeManagerHost? GetHost(IAsyncNodeManager nodeManager,
            out NodeManagerGeneration generation)
        {
            if (!TryGet(nodeManager, out generation))
            {
                return null;
            }

            // The host comes from the slot, which a replacement shares with the generation it
            // replaces, so it stays the same across replacements.
            return generation.Slot.Host;
        }

        /// <summary>
        /// Creates, but does not publish, a replacement generation in the slot of
        /// <paramref name="current"/>.
        /// </summary>
        /// <param name="current">The generation that the transition expects to replace.</param>
        /// <param name="replacement">The candidate manager.</param>
        internal NodeManagerGeneration CreateReplacement(NodeManagerGeneration current,
            IAsyncNodeManager replacement)
        {
            ArgumentNullException.ThrowIfNull(current);
            ArgumentNullException.ThrowIfNull(replacement);
            var identity = GetGenerationIdentity(replacement);
            var resource = GetResourceOwnership(replacement);
            using var scope = m_lock.EnterScope();
            // A manager that is already registered is accepted only as the exact pending
            // replacement; every other case throws with a message naming the state found.
            if (m_generations.TryGetValue(identity, out var registered))
            {
                var registeredGeneration = registered.Get();
                // Idempotent retry: a replacement prepared earlier for this slot, numbered current
                // plus one and still Prepared, is returned as is. With current number 3, only a
                // Prepared generation 4 in the same slot matches.
                if (ReferenceEquals(registeredGeneration.Slot, current.Slot) &&
                    registeredGeneration.Number == current.Number + 1 &&
                    registeredGeneration.Gate.State == NodeManagerGenerationState.Prepared)
                {
                    return registeredGeneration;
                }

                // Checks run in order: Retiring or Disposed first, then Live; anything else, such
                // as Aborted, a Prepared generation in another slot, or a wrong number, gets the
                // generic message.
                var deadState = registeredGeneration.Gate.State;
                if (deadState is NodeManagerGenerationState.Retiring or
                    NodeManagerGenerationState.Disposed)
                {
                    throw new InvalidOperationException(
                        "A retired NodeManager instance cannot be reused as a replacement.");
                }
                if (registeredGeneration.Gate.State == NodeManagerGenerationState.Live)
                {
                    throw new InvalidOperationException(
                        "A live manager cannot be assigned to another generation slot.");
                }
                throw new InvalidOperationException(
                    "A NodeManager identity cannot be assigned to another generation.");
            }

            // The replacement shares the current slot and takes the next number, but stays
            // Prepared and unpublished; publishing is left to the caller.
            var generation = new NodeManagerGeneration(current.Slot, current.Number + 1, replacement,
                NodeManagerGenerationState.Prepared, resource, this);
            AssociateGeneration(identity, generation);
            return generation;
        }

        /// <summary>
        /// Registers a new prepared generation in its own slot, or returns the existing
        /// registration of the manager.
        /// </summary>
        internal NodeManagerGeneration CreateAddition(IAsyncNodeManager nodeManager)
        {
            ArgumentNullException.ThrowIfNull(nodeManager);
            var identity = GetGenerationIdentity(nodeManager);
            var resource = GetResourceOwnership(nodeManager);
            using var scope = m_lock.EnterScope();
            // Registering a non-terminal manager again, such as a Prepared or Live one, returns
            // its existing generation in whatever slot it has.
            if (m_generations.TryGetValue(identity, out var registered))
            {
                var registeredGeneration = registered.Get();
                var deadState = registeredGeneration.Gate.State;
                // A retired, disposed or aborted generation is terminal.
                if (deadState is NodeManagerGenerationState.Retiring or
                    NodeManagerGenerationState.Disposed or
                    NodeManagerGenerationState.Aborted)
                {
                    throw new InvalidOperationException(
                        "A retired NodeManager instance cannot be registered again.");
                }

                return registeredGeneration;
            }

            // An addition always starts a fresh slot at number 1, Prepared and unpublished, unlike
            // GetOrCreateCore which publishes a Live generation.
            var generation = new NodeManagerGeneration(new NodeManagerSlot(), 1, nodeManager,
                NodeManagerGenerationState.Prepared, resource, this);
            AssociateGeneration(identity, generation);
            return generation;
        }

        /// <summary>
        /// Maps a manager to its key in m_generations. Only an object whose exact type is
        /// AsyncNodeManagerAdapter is unwrapped: if it wraps a SyncNodeManagerAdapter, the lookup
        /// recurses into that adapter's async manager, so an async-sync-async round trip resolves
        /// to the first manager; any other sync manager resolves to what
        /// AsyncNodeManagerAdapterFactory returns for it.
        /// </summary>
        internal static IAsyncNodeManager GetGenerationIdentity(IAsyncNodeManager nodeManager)
        {
            if (!IsStandardAdapter(nodeManager))
            {
                return nodeManager;
            }

            var adapter = (AsyncNodeManagerAdapter)nodeManager;
            if (adapter.SyncNodeManager.GetType() == typeof(SyncNodeManagerAdapter))
            {
                return GetGenerationIdentity(((SyncNodeManagerAdapter)adapter.SyncNodeManager)
                    .AsyncNodeManager);
            }
            return AsyncNodeManagerAdapterFactory.ToAsyncNodeManager(adapter.SyncNodeManager);
        }

        /// <summary>
        /// Exact type comparison, so subclasses of AsyncNodeManagerAdapter count as managers in
        /// their own right and are never unwrapped.
        /// </summary>
        internal static bool IsStandardAdapter(IAsyncNodeManager nodeManager) =>
            nodeManager.GetType() == typeof(AsyncNodeManagerAdapter);

        /// <summary>
        /// Every caller holds m_lock and has just seen TryGetValue fail for this identity, so Add
        /// never meets an existing key.
        /// </summary>
        void AssociateGeneration(IAsyncNodeManager identity, NodeManagerGeneration generation)
        {
            Volatile.Write(ref m_used, true);
            m_generations.Add(identity,
                new GenerationAssociation(generation));
        }

        /// <summary>
        /// True when the generation identity of the manager equals the generation identity of its
        /// resource identity, that is, when both identity rules lead to the same object.
        /// </summary>
        internal static bool IsResourceOwner(IAsyncNodeManager nodeManager) =>
            ReferenceEquals(GetGenerationIdentity(nodeManager),
                GetGenerationIdentity(GetIdentity(nodeManager)));

        /// <summary>
        /// Gets the stable identity shared by a standard sync adapter and its underlying async manager.
        /// </summary>
        internal static IAsyncNodeManager GetIdentity(IAsyncNodeManager nodeManager) =>
            s_resourceIdentities.GetValue(nodeManager, static manager =>
            {
                // Computed once per manager and cached in s_resourceIdentities; a manager with no
                // sync side is its own identity.
                var sync = manager.SyncNodeManager;
                if (sync == null)
                {
                    return manager;
                }

                // A SyncNodeManagerAdapter that points back at this manager leaves it as its own
                // identity; one pointing elsewhere makes identity follow the wrapped async manager
                // recursively.
                if (sync is SyncNodeManagerAdapter adapter)
                {
                    return ReferenceEquals(adapter.AsyncNodeManager, manager)
                        ? manager
                        : GetIdentity(adapter.AsyncNodeManager);
                }

                // Arbitrary synchronous managers share their synchronous implementation. Wrapped
                // instances therefore share one physical-ownership identity.
                return AsyncNodeManagerAdapterFactory.ToAsyncNodeManager(sync);
            });

        NodeManagerGeneration GetOrCreateCore(IAsyncNodeManager nodeManager,
            IAsyncNodeManager identity, ResourceLifetime resource)
        {
            // Callers hold m_lock, so this check and the association below cannot interleave with
            // another registration of the same identity.
            if (m_generations.TryGetValue(identity, out var registered))
            {
                return registered.Get();
            }

            var slot = new NodeManagerSlot();
            var generation = new NodeManagerGeneration(slot, 1, nodeManager,
                NodeManagerGenerationState.Live, resource, this);
            AssociateGeneration(identity, generation);
            // Publishing comes after association, so a generation visible in the slot can already
            // be found by identity.
            slot.Publish(generation);
            return generation;
        }

        internal ResourceLifetime GetResourceOwnership(IAsyncNodeManager manager)
        {
            Volatile.Write(ref m_used, true);
            // One lifetime per resource identity; GetValue creates it atomically on first request
            // and returns the same instance afterwards.
            return m_resources.GetValue(GetIdentity(manager), static _ => new ResourceLifetime());
        }

        internal void ReserveCandidate(IAsyncNodeManager manager)
        {
            var identity = GetGenerationIdentity(manager);
            var resource = GetResourceOwnership(manager);
            using var scope = m_lock.EnterScope();
            // A registered manager may be reserved again only while its generation is still
            // Prepared, and then nothing more is reserved; a Live, terminal or cleaned
            // registration throws NodeManagerAlreadyRegisteredException.
            if (m_generations.TryGetValue(identity, out var registered))
            {
                if (!registered.TryGet(out var current) ||
                    current.Gate.State != NodeManagerGenerationState.Prepared)
                {
                    throw new NodeManagerAlreadyRegisteredException();
                }
                return;
            }

            // An unregistered manager becomes a candidate on the shared resource, which blocks
            // cleanup from starting until Add turns the reservation into ownership.
            resource.ReserveCandidate(manager);
        }

        internal static void ValidateCleanupAssociation(NodeManagerGeneration generation)
        {
            var registry = generation.Registry;
            if (registry == null)
            {
                return;
            }

            // Runs the same owner check as CompleteCleanup under the registry lock, throwing when
            // the association now belongs to another generation; a missing association passes.
            using var scope = registry.m_lock.EnterScope();
            registry.GetCleanupAssociation(generation);
        }

        internal static void CompleteCleanup(NodeManagerGeneration generation)
        {
            var registry = generation.Registry;
            // Generations without a registry serialise on the shared static lock instead.
            using (var scope = (registry != null ? registry.m_lock : s_isolatedCleanupLock).EnterScope())
            {
                // The association is validated first, so a changed owner throws before any state
                // is touched.
                var association = registry?.GetCleanupAssociation(generation);
                // Only a quiescent Retiring or Aborted generation may release ownership; Retiring
                // ones get their gate disposed, Aborted ones skip that step.
                if (!generation.IsQuiescent ||
                    generation.Gate.State is not (NodeManagerGenerationState.Retiring or NodeManagerGenerationState.Aborted))
                {
                    throw new InvalidOperationException(
                        "Only a quiescent terminal generation can release ownership.");
                }

                if (generation.Gate.State == NodeManagerGenerationState.Retiring)
                {
                    generation.Gate.DisposeGeneration();
                }
                // Order inside the lock: unpublish from the slot, drop the association's owner so
                // later lookups go through its reference, then remove the owner from the resource,
                // which may dispose the resource when it was the last.
                generation.Slot.Unpublish(generation);
                association?.Release();
                generation.ResourceOwnership.Complete(generation);
            }
            // These releases run after the lock is left, so neither executes while m_lock or the
            // isolated lock is held.
            ChangePreparer.Release(generation.NodeManager);
            generation.ReleaseNodeIdReservations();
        }

        GenerationAssociation? GetCleanupAssociation(NodeManagerGeneration generation)
        {
            // Uses the generation's LookupKey rather than recomputing identity; a missing entry
            // yields null and skips validation.
            if (m_generations.TryGetValue(generation.LookupKey, out var association))
            {
                association.ValidateOwner(generation);
            }
            return association;
        }

        /// <summary>
        /// Holds a registered generation strongly until cleanup releases it, then answers from the
        /// generation's reference. The association stays in m_generations, so the identity remains
        /// registered and Get reports it as cleaned once the reference yields nothing.
        /// </summary>
        sealed class GenerationAssociation
        {
            readonly NodeManagerGenerationReference m_reference;
            NodeManagerGeneration? m_owner;

            public GenerationAssociation(NodeManagerGeneration generation)
            {
                m_owner = generation;
                m_reference = generation.Reference;
            }

            internal NodeManagerGeneration Get()
            {
                if (!TryGet(out var current))
                {
                    throw new InvalidOperationException("A cleaned NodeManager identity cannot be reused.");
                }
                return current;
            }

            internal bool TryGet(out NodeManagerGeneration current)
            {
                current = m_owner!;
                // A released owner falls back to the reference; the result is false only when both
                // are empty.
                return current != null || m_reference.TryGetGeneration(out current);
            }

            internal void Release()
            {
                m_owner = null;
            }

            internal void ValidateOwner(NodeManagerGeneration owner)
            {
                // Reference comparison: after Release the owner is null, so cleaning up the same
                // generation a second time fails here.
                if (!ReferenceEquals(m_owner, owner))
                {
                    throw new InvalidOperationException("The cleanup association has changed.");
                }
            }
        }

        /// <summary>
        /// Tracks the generations that own one physical implementation and the managers reserved to
        /// become owners. Cleanup may start only when no candidate is reserved and every owner is
        /// Retiring, Disposed or Aborted; from then on no owner or candidate is accepted. The
        /// semaphore lets one owner at a time hold a CleanupLease, and the admission count defers
        /// its disposal until the last admitted caller leaves.
        /// </summary>
        internal sealed class ResourceLifetime : IDisposable
        {
            readonly Lock m_sync = new();
            readonly List<NodeManagerGeneration> m_owners = [];
            readonly List<IAsyncNodeManager> m_candidates = [];
            /// <summary>
            /// Single-permit semaphore: at most one CleanupLease exists at a time across all owners
            /// of this resource.
            /// </summary>
            readonly SemaphoreSlim m_cleanup = new(1, 1);
            /// <summary>
            /// Created lazily by waiters and swapped out by NotifyStateChanged, so each state
            /// change wakes everyone waiting at that moment exactly once.
            /// </summary>
            TaskCompletionSource<bool>? m_changed;
            bool m_cleanupStarted;
            /// <summary>
            /// Counts EnterCleanupAsync calls not yet matched by ExitCleanup; while it is non-zero,
            /// Dispose leaves the semaphore for the last exit to dispose.
            /// </summary>
            int m_cleanupAdmissions;
            bool m_cleanupDisposed;

            internal bool CleanupStarted
            {
                get
                {
                    using var scope = m_sync.EnterScope();
                    return m_cleanupStarted;
                }
            }

            internal bool IsShared
            {
                get
                {
                    using var scope = m_sync.EnterScope();
                    // Reservations count too: one owner plus one candidate is already shared.
                    return m_owners.Count + m_candidates.Count > 1;
                }
            }

            internal bool HasOwners
            {
                get
                {
                    using var scope = m_sync.EnterScope();
                    // Started cleanup counts as owned even after the owner list empties, so the
                    // resource is never handed to a new source.
                    return m_owners.Count != 0 || m_candidates.Count != 0 || m_cleanupStarted;
                }
            }

            internal bool IsCleanupReady
            {
                get
                {
                    using var scope = m_sync.EnterScope();
                    // With no owners and no candidates this is true, because All over an empty
                    // list is true.
                    return m_candidates.Count == 0 && System.Linq.Enumerable.All(m_owners,
                        static current => current.Gate.State is
                            (NodeManagerGenerationState.Retiring or
                             NodeManagerGenerationState.Disposed or
                             NodeManagerGenerationState.Aborted));
                }
            }

            internal bool HasReadyCleanupConfirmation
            {
                get
                {
                    using var scope = m_sync.EnterScope();
                    return System.Linq.Enumerable.Any(m_owners,
                        static current => current.HasPendingCleanupConfirmation &&
                            current.CanAttemptCleanup);
                }
            }

            public void Dispose()
            {
                using (var scope = m_sync.EnterScope())
                {
                    // Complete and ExitCleanup call this only after checking these conditions
                    // themselves; any earlier call throws.
                    if (!m_cleanupStarted || m_owners.Count != 0 || m_candidates.Count != 0)
                    {
                        throw new InvalidOperationException(
                            "Physical synchronization cannot be disposed before its owners complete cleanup.");
                    }
                    if (m_cleanupDisposed || m_cleanupAdmissions != 0)
                    {
                        // Already disposed, or the last cleanup admission disposes on exit.
                        return;
                    }
                    m_cleanup.Dispose();
                    m_cleanupDisposed = true;
                }
            }
            internal bool OwnsUnroutedBindings(NodeManagerGeneration facade,
                NodeManagerGeneration source)
            {
                using var scope = m_sync.EnterScope();
                // An unrouted source owns the bindings only while no other routed owner is
                // still prepared or live.
                return !source.WasRouted && m_owners.Contains(source) &&
                    !System.Linq.Enumerable.Any(m_owners, owner =>
                        !ReferenceEquals(owner, facade) && owner.WasRouted &&
                        owner.Gate.State is (NodeManagerGenerationState.Prepared or
                                             NodeManagerGenerationState.Live));
            }


            internal void Add(NodeManagerGeneration owner)
            {
                using var scope = m_sync.EnterScope();
                // A reservation is matched by reference to the generation's manager, not by its
                // identity.
                var candidateIndex = m_candidates.FindIndex(
                    candidate => ReferenceEquals(candidate, owner.NodeManager));
                // Without a reserved candidate, a resource whose owners are all terminal
                // cannot take a new owner.
                if (m_cleanupStarted ||
                    (candidateIndex < 0 && m_owners.Count != 0 && System.Linq.Enumerable.All(
                        m_owners,
                        static current => current.Gate.State is
                            (NodeManagerGenerationState.Retiring or
                             NodeManagerGenerationState.Disposed or
                             NodeManagerGenerationState.Aborted))))
                {
                    // Example: owners {A Retiring} and no candidates, so adding B throws here;
                    // with B reserved first the same call succeeds. An empty owner list is
                    // accepted unless cleanup started.
                    throw new InvalidOperationException(
                        "A retiring or cleaned physical resource cannot be reused.");
                }

                // The reservation becomes ownership: the candidate entry is removed and waiters in
                // EnterCleanupAsync re-evaluate.
                m_owners.Add(owner);
                if (candidateIndex >= 0)
                {
                    m_candidates.RemoveAt(candidateIndex);
                }
                NotifyStateChanged();
            }

            /// <summary>
            /// Reserves an unrouted physical identity before ChangePreparer executes its
            /// external initialization.
            /// </summary>
            internal void ReserveCandidate(IAsyncNodeManager candidate)
            {
                using var scope = m_sync.EnterScope();
                // A candidate can be reserved only once, and not after cleanup started or
                // when every owner is already terminal.
                if (m_cleanupStarted ||
                    m_candidates.Any(current => ReferenceEquals(current, candidate)) ||
                    (m_candidates.Count == 0 && m_owners.Count != 0 && System.Linq.Enumerable.All(
                        m_owners,
                        static current => current.Gate.State is
                            (NodeManagerGenerationState.Retiring or
                             NodeManagerGenerationState.Disposed or
                             NodeManagerGenerationState.Aborted))))
                {
                    // Example: reserving the same manager twice throws on the second call; with
                    // owners {A Aborted} a reservation passes only if another candidate is already
                    // present.
                    throw new NodeManagerAlreadyRegisteredException();
                }

                m_candidates.Add(candidate);
                NotifyStateChanged();
            }

            internal void NotifyStateChanged()
            {
                TaskCompletionSource<bool>? changed;
                // The source is completed outside the lock, and because it was created with
                // RunContinuationsAsynchronously, awakened waiters do not run inline on this
                // thread.
                using (var scope = m_sync.EnterScope())
                {
                    changed = m_changed;
                    m_changed = null;
                }
                changed?.TrySetResult(true);
            }

            internal async ValueTask<CleanupLease> EnterCleanupAsync(NodeManagerGeneration owner)
            {
                using (var scope = m_sync.EnterScope())
                {
                    if (!m_owners.Contains(owner))
                    {
                        throw new InvalidOperationException(
                            "Physical cleanup ownership is no longer retained.");
                    }
                    // Admitted before waiting, so Dispose sees a non-zero count and defers
                    // semaphore disposal; checked arithmetic throws on overflow instead of
                    // wrapping.
                    m_cleanupAdmissions = checked(m_cleanupAdmissions + 1);
                }

                var acquired = false;
                CleanupLease? lease = null;
                try
                {
                    for (;;)
                    {
                        Task wait;
                        using (var scope = m_sync.EnterScope())
                        {
                            // Ownership is rechecked on every wake-up because the owner list can
                            // change while this call waits.
                            if (!m_owners.Contains(owner))
                            {
                                throw new InvalidOperationException(
                                    "Physical cleanup ownership is no longer retained.");
                            }
                            if (m_candidates.Count == 0 && System.Linq.Enumerable.All(m_owners,
                                static current => current.Gate.State is
                                    (NodeManagerGenerationState.Retiring or
                                     NodeManagerGenerationState.Disposed or
                                     NodeManagerGenerationState.Aborted)))
                            {
                                // Once every owner is terminal and no candidate is reserved,
                                // the resource can no longer be reused.
                                m_cleanupStarted = true;
                                break;
                            }
                            // All waiters share one source until the next NotifyStateChanged; the
                            // loop then re-reads state instead of trusting the wake-up.
                            wait = (m_changed ??= new(TaskCreationOptions.RunContinuationsAsynchronously))
                                .Task;
                        }
                        await wait.ConfigureAwait(false);
                    }
                    // Waits until any other owner's lease is disposed, so owners hold leases one
                    // at a time.
                    await m_cleanup.WaitAsync().ConfigureAwait(false);
                    acquired = true;

                    NodeManagerGeneration[] owners;
                    using (var scope = m_sync.EnterScope())
                    {
                        if (!m_owners.Contains(owner))
                        {
                            throw new InvalidOperationException(
                                "Physical cleanup ownership is no longer retained.");
                        }
                        // A snapshot of the owners at entry; the lease works on this array even if
                        // owners later leave.
                        owners = [.. m_owners];
                    }

                    lease = new CleanupLease(this, owner, owners);
                    // If closing recovery fails, the catch disposes the lease, which restores the
                    // gates closed so far and exits cleanup.
                    await lease.CloseRecoveryAsync().ConfigureAwait(false);
                    return lease;
                }
                catch
                {
                    // Without a lease, only what was taken is undone: the semaphore if it was
                    // acquired, and the admission in every case.
                    if (lease == null)
                    {
                        ExitCleanup(acquired);
                    }
                    else
                    {
                        lease.Dispose();
                    }
                    throw;
                }
            }

            internal void Complete(NodeManagerGeneration owner)
            {
                bool terminal;
                using (var scope = m_sync.EnterScope())
                {
                    // Requires started cleanup, a quiescent owner and its presence; Remove both
                    // checks and performs the removal, so a second Complete for the same owner
                    // throws.
                    if (!m_cleanupStarted || !owner.IsQuiescent || !m_owners.Remove(owner))
                    {
                        throw new InvalidOperationException(
                            "Physical cleanup has not completed for this owner.");
                    }
                    terminal = m_owners.Count == 0 && m_candidates.Count == 0;
                }
                NotifyStateChanged();
                // Disposal may be deferred. Example: the only owner holds a lease and calls
                // Complete; admissions is 1, so Dispose returns, and the lease's ExitCleanup later
                // drops it to 0 and disposes the semaphore.
                if (terminal)
                {
                    Dispose();
                }
            }

            void ExitCleanup(bool acquired)
            {
                if (acquired)
                {
                    // The semaphore is released before the admission is dropped, so a disposal
                    // that depends on the count reaching zero always follows this release.
                    m_cleanup.Release();
                }
                bool disposable;
                using (var scope = m_sync.EnterScope())
                {
                    m_cleanupAdmissions--;
                    disposable = m_cleanupStarted && m_owners.Count == 0 &&
                        m_candidates.Count == 0 && m_cleanupAdmissions == 0;
                }
                if (disposable)
                {
                    Dispose();
                }
            }

            /// <summary>
            /// Holds every current owner during cleanup. Each owner's recovery gate is retired and
            /// drained in turn; disposal restores the gates closed here and leaves the cleanup.
            /// </summary>
            internal sealed class CleanupLease(
                ResourceLifetime resource,
                NodeManagerGeneration cleanupOwner,
                NodeManagerGeneration[] owners) : IDisposable
            {
                /// <summary>
                /// Number of owners whose gate was retired; Dispose restores exactly these, even if
                /// a drain was still pending.
                /// </summary>
                int m_closedRecoveryCount;
                /// <summary>
                /// Set once every gate has drained; from then on Dispose keeps the cleanup owner's
                /// gate closed.
                /// </summary>
                bool m_ownerRecoveryTransferred;
                /// <summary>
                /// 0 or 1, swapped atomically so only the first Dispose restores gates and exits
                /// cleanup.
                /// </summary>
                int m_disposed;

                internal bool ConfirmationPending { get; private set; }

                internal async ValueTask CloseRecoveryAsync()
                {
                    while (m_closedRecoveryCount < owners.Length)
                    {
                        var current = owners[m_closedRecoveryCount];
                        current.CleanupRecoveryGate.Retire();
                        // Counted before the drain is awaited, so a drain that throws still leaves
                        // this gate for Dispose to restore.
                        m_closedRecoveryCount++;
                        await current.CleanupRecoveryGate
                            .WaitForDrainAsync().ConfigureAwait(false);
                    }
                    // Ownership transfers only after every owner's recovery gate drained.
                    m_ownerRecoveryTransferred = true;
                }

                /// <summary>
                /// Claims every other owner's cleanup confirmation, then prepares every owner for
                /// shutdown.
                /// </summary>
                internal async ValueTask PrepareForShutdownAsync(NodeManagerGeneration owner)
                {
                    var claims = new List<(NodeManagerGeneration Generation, NodeManagerCleanupFailureHandle Handle)>();
                    var completed = false;
                    try
                    {
                        // Claims each other owner's confirmation and checks every owner, this one
                        // included, for retained failures before any shutdown work starts.
                        foreach (var current in owners)
                        {
                            if (!ReferenceEquals(current, owner))
                            {
                                if (!current.TryClaimCleanupConfirmation(out var handle))
                                {
                                    // Records that the stop came from a not-ready confirmation;
                                    // the finally block passes this as completed to the claims
                                    // already made.
                                    ConfirmationPending = true;
                                    throw new InvalidOperationException(
                                        "A shared owner's cleanup confirmation is not ready.");
                                }
                                // A successful claim may carry no handle; only claims with a
                                // handle need finishing.
                                if (handle != null)
                                {
                                    claims.Add((current, handle.Value));
                                }
                            }
                            NodeManagerCleanupRecovery.EnsureNoRetainedFailures(current);
                        }

                        foreach (var current in owners)
                        {
                            // Owners prepare one after another in snapshot order, and each is
                            // checked for retained failures before the next starts.
                            await current.PrepareForShutdownAsync().ConfigureAwait(false);
                            NodeManagerCleanupRecovery.EnsureNoRetainedFailures(current);
                        }
                        completed = true;
                    }
                    finally
                    {
                        // Every claim is finished without retry; completed is true after full
                        // success or a not-ready confirmation, and false for any other exception.
                        foreach (var claim in claims)
                        {
                            claim.Generation.FinishCleanupConfirmationClaim(
                                claim.Handle, allowRetry: false,
                                completed: completed || ConfirmationPending);
                        }
                    }
                }

                internal async ValueTask WaitForQuiescenceAsync()
                {
                    foreach (var current in owners)
                    {
                        // Waits without cancellation, one owner at a time in snapshot order,
                        // stopping at the first retained failure.
                        await current.WaitForQuiescenceAsync(CancellationToken.None)
                            .ConfigureAwait(false);
                        NodeManagerCleanupRecovery.EnsureNoRetainedFailures(current);
                    }
                }

                public void Dispose()
                {
                    if (Interlocked.Exchange(ref m_disposed, 1) != 0)
                    {
                        return;
                    }
                    try
                    {
                        for (var i = 0; i < m_closedRecoveryCount; i++)
                        {
                            var current = owners[i];
                            // Once ownership transferred, the cleanup owner's gate stays closed.
                            if (m_ownerRecoveryTransferred && ReferenceEquals(current, cleanupOwner))
                            {
                                continue;
                            }
                            // Only gates still Retiring are reopened; a gate whose state has moved
                            // on is left as it is.
                            if (current.CleanupRecoveryGate.State == NodeManagerGenerationState.Retiring)
                            {
                                current.CleanupRecoveryGate.Restore();
                            }
                        }
                    }
                    finally
                    {
                        // Exits with acquired set to true because a lease exists only after the
                        // semaphore was taken; this also drops the admission and may dispose the
                        // resource.
                        resource.ExitCleanup(true);
                    }
                }
            }
        }
    }
}
