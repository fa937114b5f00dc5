/*
 * Binds one managed OPC UA application's configuration node to a push-configuration engine, and
 * tracks the calls that run against it so that shutdown can wait for them to finish. Construction
 * checks the target and reserves it in a registry kept per serving host. That registry rejects
 * targets that share identity, stores, pending keys or file providers with the management server
 * or with other reserved targets. Successor bindings created for a handoff reuse the same engine
 * and reservation through a reference count. Public and internal calls go through TryEnterCall and
 * ExitCall under m_lifetime. DisposeAsync then waits for the active-call count to reach zero
 * before it releases attachment, engine and reservation resources, and only the last holder
 * releases the shared ones.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server;

/// <summary>
/// The caller-owned binding for one managed application tree. It opens
/// no endpoint or session and provides its target identity and
/// ApplicationConfiguration metadata.
/// </summary>
public sealed class ApplicationConfigurationPushBinding : IAsyncDisposable
{
    /// <summary>
    /// Creates a binding that owns its own permission owner.
    /// </summary>
    public ApplicationConfigurationPushBinding(
        IServerInternal server,
        ApplicationConfiguration managementConfiguration,
        ServerSystemContext context,
        ApplicationConfigurationState node,
        IApplicationConfigurationPushTarget target,
        IPushConfigurationAuthorization authorization,
        IPendingCertificateKeyStore? pendingKeyStore = null,
        IPushCertificateKeyGenerator? keyGenerator = null,
        IApplicationConfigurationFileProvider? configurationFileProvider = null)
        : this(
            server,
            managementConfiguration,
            context,
            node,
            target,
            authorization,
            pendingKeyStore,
            keyGenerator,
            configurationFileProvider,
            permissionOwner: null,
            isServing: null,
            enter: null,
            exit: null)
    {
    }

    /// <summary>
    /// Guards m_activeCalls, m_stopping, m_frozenForHandoff and m_disposal. The successor
    /// constructor also takes the previous binding's lock, so retaining a reservation cannot race
    /// with that binding starting to stop.
    /// </summary>
    private readonly Lock m_lifetime = new();
    /// <summary>
    /// Completed once stopping has been requested and no call is active. DisposeCoreAsync waits on
    /// it before releasing anything.
    /// </summary>
    private readonly TaskCompletionSource<bool> m_drained = new(
        TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>
    /// Primary constructor. A null permissionOwner makes the binding create and own a
    /// PushPermissionOwner. Null isServing, enter and exit mean the binding always counts as
    /// serving and brackets no calls.
    /// </summary>
    internal ApplicationConfigurationPushBinding(
        IServerInternal server,
        ApplicationConfiguration managementConfiguration,
        ServerSystemContext context,
        ApplicationConfigurationState node,
        IApplicationConfigurationPushTarget target,
        IPushConfigurationAuthorization authorization,
        IPendingCertificateKeyStore? pendingKeyStore,
        IPushCertificateKeyGenerator? keyGenerator,
        IApplicationConfigurationFileProvider? configurationFileProvider,
        AsyncCustomNodeManager? permissionOwner,
        Func<bool>? isServing,
        Action? enter,
        Action? exit)
    {
        // Every dependency is checked before any reservation is taken, so a null argument leaves
        // the registry untouched.
        ArgumentNullException.ThrowIfNull(server);
        ArgumentNullException.ThrowIfNull(managementConfiguration);
        ArgumentNullException.ThrowIfNull(context);
        ArgumentNullException.ThrowIfNull(node);
        ArgumentNullException.ThrowIfNull(target);
        ArgumentNullException.ThrowIfNull(authorization);
        // When the authorization also implements the operations interface, RunCoreAsync routes
        // each action through its ExecuteAsync. Otherwise actions run directly.
        m_operations = authorization as IApplicationConfigurationPushOperations;
        PermissionOwner = permissionOwner;
        m_isServing = isServing;
        m_enter = enter;
        m_exit = exit;

        // The target's own configuration supplies the identity that is checked against the node
        // and that keys the registry reservation.
        ApplicationConfiguration configuration = target.Configuration ??
            throw new ArgumentException(
                "The target has no configuration.",
                nameof(target));
        // The node's ApplicationUri must equal the target's URI exactly, with case counted. The
        // node id must be non-null and outside namespace 0, which rules out the standard
        // namespace.
        if (string.IsNullOrEmpty(configuration.ApplicationUri) ||
            !string.Equals(
                node.ApplicationUri?.Value,
                configuration.ApplicationUri,
                StringComparison.Ordinal) ||
            node.NodeId.IsNull ||
            node.NodeId.NamespaceIndex == 0)
        {
            throw new ArgumentException(
                "The node must identify the target application in an own namespace.",
                nameof(node));
        }
        if (configuration.CertificateManager == null)
        {
            throw new ArgumentException(
                "The target requires an initialized certificate manager.",
                nameof(target));
        }
        if (configuration.SecurityConfiguration.ApplicationCertificates.Count == 0)
        {
            throw new ArgumentException(
                "The target requires configured application certificate slots.",
                nameof(target));
        }

        // Without a caller-supplied store, a new DirectoryPendingCertificateKeyStore is created
        // for each binding. Reserve then checks it against the host's store and against every
        // other reserved store by reference.
        IPendingCertificateKeyStore keys = pendingKeyStore ??
            new DirectoryPendingCertificateKeyStore();
        // A staging binding is registered under the server it stages for,
        // so the registry and pending-key ownership apply to the serving
        // host rather than to its StagingServer proxy.
        IServerInternal host = server is ChangePreparer.StagingServer stagingServer
            ? stagingServer.ServingServer
            : server;
        // The per-host registry is created on first use. Its ConditionalWeakTable entry does not
        // keep the host alive.
        BindingRegistry registry = s_registries.GetValue(host, _ => new BindingRegistry());
        // Reserve runs all isolation checks under the registry lock and throws on any conflict, so
        // a successful return means this configuration is registered.
        TargetReservation reservation = registry.Reserve(
            configuration,
            managementConfiguration,
            keys,
            configurationFileProvider,
            ServerInternalBinding.TryGetConfigurationNodeManager(host) as ConfigurationNodeManager);
        // Kept outside the try block so the catch can dispose an owner created here before the
        // failure.
        PushPermissionOwner? ownedPermissionOwner = null;
        try
        {
            // The engine is built around the target's configuration rather than the management
            // configuration. Its PushAuthorization and ConfigurationFileProvider come from the
            // caller.
            m_engine = new ServerPushConfiguration(
                server,
                configuration,
                server.Telemetry.CreateLogger<ConfigurationNodeManager>(),
                context,
                timeProvider: null!,
                coordinator: null!,
                pendingKeyStore: keys,
                keyGenerator: keyGenerator!,
                trustListEffectHandler: null!,
                options: new ServerConfigurationOptions
                {
                    PushAuthorization = authorization,
                    ConfigurationFileProvider = configurationFileProvider,
                },
                applicationTarget: target);
            // A caller-supplied permission owner is never stored in the SharedReservation. Only an
            // owner created here is handed there and disposed by the last holder.
            ownedPermissionOwner = permissionOwner == null
                ? new PushPermissionOwner(server, configuration)
                : null;
            // The shared count starts at 1 and stands for this binding.
            m_shared = new SharedReservation(reservation, ownedPermissionOwner);
            m_attachment = m_engine.BindApplicationConfiguration(
                context,
                node,
                this,
                permissionOwner ?? ownedPermissionOwner);
        }
        catch (Exception error)
        {
            // Rolls back in reverse order: engine, then owned permission owner, then the
            // reservation in finally, so the reservation is released whether or not cleanup
            // throws.
            try
            {
                m_engine?.Dispose();
                ownedPermissionOwner?.Dispose();
            }
            catch (Exception cleanupError)
            {
                // Keeps both failures: the original construction error and the cleanup error.
                throw new AggregateException(error, cleanupError);
            }
            finally { reservation.Dispose(); }
            // Rethrows the original construction error unchanged when cleanup succeeded.
            throw;
        }
    }

    /// <summary>
    /// Successor constructor for a handoff. It reuses the previous binding's operations, engine and
    /// shared reservation, but gets its own serving callbacks and attachment.
    /// </summary>
    internal ApplicationConfigurationPushBinding(
        ApplicationConfigurationPushBinding previous,
        ServerSystemContext context,
        ApplicationConfigurationState node,
        AsyncCustomNodeManager permissionOwner,
        Func<bool> isServing,
        Action enter,
        Action exit)
    {
        m_operations = previous.m_operations;
        PermissionOwner = permissionOwner;
        m_isServing = isServing;
        m_enter = enter;
        m_exit = exit;
        m_engine = previous.m_engine;
        m_shared = previous.m_shared;
        // Checking m_stopping and retaining under the previous binding's lock means a binding that
        // has started disposing never gains a new holder.
        using (previous.m_lifetime.EnterScope())
        {
            if (previous.m_stopping)
            {
                throw new ServiceResultException(StatusCodes.BadShutdown);
            }
            m_shared.Retain();
        }
        try
        {
            // The new attachment is created from the previous one on the shared engine.
            m_attachment = m_engine.Applications.Attach(
                context,
                node,
                this,
                permissionOwner,
                previous.m_attachment);
        }
        catch
        {
            // Undoes the Retain above when attaching fails, so the previous binding can still
            // become the last holder.
            m_shared.Release();
            throw;
        }
    }

    internal AsyncCustomNodeManager? PermissionOwner { get; }
    /// <summary>
    /// With no isServing callback the binding always reports serving.
    /// </summary>
    internal bool IsServing => m_isServing?.Invoke() ?? true;

    internal PushConfigurationTrustHandoff PauseTrustEffects()
    {
        return m_engine.TrustMaterial.PauseTrustEffects();
    }

    /// <summary>
    /// Freezes this binding so a successor can take its attachment state. It throws BadWouldBlock
    /// instead of waiting while calls are active, work is outstanding or disposal has begun.
    /// </summary>
    internal void PrepareIdleSuccessor(ApplicationConfigurationPushBinding successor)
    {
        using (m_lifetime.EnterScope())
        {
            if (m_stopping || m_activeCalls != 0 || m_attachment.HasOutstandingWork)
            {
                throw new ServiceResultException(StatusCodes.BadWouldBlock);
            }
            // Once frozen, calls that require serving, such as SessionClosingAsync, are turned
            // away until ReopenAfterAbortedHandoff clears the flag.
            m_frozenForHandoff = true;
        }
        // Runs outside the lock. Frozen calls that require serving cannot start meanwhile, so the
        // source attachment is not changed by them during the copy.
        successor.m_attachment.RefreshFrom(m_attachment);
    }

    /// <summary>
    /// Undoes the freeze set by PrepareIdleSuccessor when the handoff does not complete.
    /// </summary>
    internal void ReopenAfterAbortedHandoff()
    {
        using (m_lifetime.EnterScope())
        {
            m_frozenForHandoff = false;
        }
    }

    /// <summary>
    /// Waits until pending ApplyChanges work has been drained.
    /// </summary>
    public Task DrainPendingApplyChangesAsync(
        CancellationToken cancellationToken = default)
    {
        return m_engine.ApplyChanges.DrainPendingApplyChangesAsync(cancellationToken);
    }

    /// <summary>
    /// Completes an interrupted configuration-file update through the same
    /// operation coordinator as other calls. It is a no-op when the binding
    /// has no configuration file.
    /// </summary>
    public async ValueTask RecoverConfigurationFileUpdateAsync(
        CancellationToken cancellationToken = default)
    {
        // The file is read from this binding's attachment.
        ApplicationConfigurationFile? configurationFile = m_attachment.File;
        if (configurationFile is null)
        {
            return;
        }

        // enterServing is false, so the enter and exit callbacks are skipped. TryEnterCall is
        // asked without requireServing, so recovery still runs while frozen or not serving and
        // only fails once disposal has begun.
        await RunCoreAsync(async () =>
        {
            await configurationFile.RecoverPendingUpdateAsync(
                m_attachment.Context,
                cancellationToken).ConfigureAwait(false);
            return true;
        },
        enterServing: false,
        cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Passes a session close to the attachment. It returns silently when the binding is stopping,
    /// frozen or not serving.
    /// </summary>
    public ValueTask SessionClosingAsync(
        OperationContext context,
        NodeId sessionId,
        bool deleteSubscriptions,
        CancellationToken cancellationToken = default)
    {
        if (!TryEnterCall(requireServing: true))
        {
            return ValueTask.CompletedTask;
        }

        try
        {
            m_attachment.SessionClosing(sessionId);
        }
        finally { ExitCall(); }
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Stops new calls, drains active ones, then stops file, permission, and
    /// engine resources owned by the binding. Concurrent dispose calls
    /// share one terminal task.
    /// </summary>
    public ValueTask DisposeAsync()
    {
        // Non-null only for the caller that creates the disposal task. That caller alone starts
        // CompleteDisposalAsync.
        TaskCompletionSource<bool>? first = null;
        Task shutdown;
        lock (m_lifetime)
        {
            // Setting m_stopping first makes every later TryEnterCall fail. The drain signal is
            // set here only when nothing is active; otherwise the last ExitCall sets it.
            m_stopping = true;
            if (m_activeCalls == 0)
            {
                m_drained.TrySetResult(true);
            }
            if (m_disposal == null)
            {
                first = new TaskCompletionSource<bool>(
                    TaskCreationOptions.RunContinuationsAsynchronously);
                m_disposal = first.Task;
            }
            shutdown = m_disposal!;
        }
        if (first != null)
        {
            // Started after leaving the lock and not awaited here. Every caller observes the same
            // m_disposal task instead.
            _ = CompleteDisposalAsync(first);
        }
        return new ValueTask(shutdown);
    }

    internal ValueTask<T> RunAsync<T>(
        Func<ValueTask<T>> action,
        CancellationToken cancellationToken = default)
    {
        return RunCoreAsync(action, enterServing: true, cancellationToken);
    }

    private async ValueTask<T> RunCoreAsync<T>(
        Func<ValueTask<T>> action,
        bool enterServing,
        CancellationToken cancellationToken)
    {
        // enter runs before the call is counted and exit runs in the outer finally. That way exit
        // also runs when TryEnterCall fails and BadShutdown is thrown.
        if (enterServing) { m_enter?.Invoke(); }
        try
        {
        if (!TryEnterCall())
        {
            throw new ServiceResultException(StatusCodes.BadShutdown);
        }

        try
        {
            // No operations coordinator means the action runs inline, and the cancellation token
            // is then not passed to anything.
            if (m_operations == null)
            {
                return await action().ConfigureAwait(false);
            }
            return await m_operations
                .ExecuteAsync(action, cancellationToken)
                .ConfigureAwait(false);
        }
        finally { ExitCall(); }
        }
        finally { if (enterServing) { m_exit?.Invoke(); } }
    }

    /// <summary>
    /// Counts a call unless stopping has begun. When requireServing is true, it also refuses while
    /// frozen for handoff or not serving.
    /// </summary>
    private bool TryEnterCall(bool requireServing = false)
    {
        lock (m_lifetime)
        {
            if (m_stopping ||
                (requireServing &&
                (m_frozenForHandoff || !IsServing)))
            {
                return false;
            }
            m_activeCalls++;
            return true;
        }
    }

    private void ExitCall()
    {
        lock (m_lifetime)
        {
            m_activeCalls--;
            // Once stopping, the call that brings the count to zero releases the drain wait in
            // DisposeCoreAsync.
            if (m_stopping && m_activeCalls == 0)
            {
                m_drained.TrySetResult(true);
            }
        }
    }

    /// <summary>
    /// Turns the outcome of DisposeCoreAsync into the shared disposal task: success completes it,
    /// and a thrown error faults it for every awaiting caller.
    /// </summary>
    private async Task CompleteDisposalAsync(
        TaskCompletionSource<bool> completion)
    {
        try
        {
            await DisposeCoreAsync().ConfigureAwait(false);
            completion.TrySetResult(true);
        }
        catch (Exception ex)
        {
            completion.TrySetException(ex);
        }
    }

    private async Task DisposeCoreAsync()
    {
        // No call is active once this wait ends, and none can start afterwards because m_stopping
        // is set.
        await m_drained.Task.ConfigureAwait(false);

        // The shared reservation stays registered until the last holder
        // has finished its cleanup.
        bool last = false;
        // Each cleanup step records its failure and carries on, so one failing step does not stop
        // the others.
        var errors = new List<Exception>();
        try
        {
            async ValueTask cleanup(Func<ValueTask> step)
            {
                try { await step().ConfigureAwait(false); }
                catch (Exception error) { errors.Add(error); }
            }
            // Pending ApplyChanges work is drained only while this binding serves or is the sole
            // holder. An idle predecessor leaves that work on the shared engine to whoever serves.
            if (IsServing || m_shared.IsLast)
            {
                await cleanup(() => new ValueTask(
                    m_engine.ApplyChanges.DrainPendingApplyChangesAsync()))
                    .ConfigureAwait(false);
            }

            // Stop the configuration file before releasing its owner.
            ApplicationConfigurationFile? configurationFile = m_attachment.File;
            if (configurationFile != null)
            {
                await cleanup(configurationFile.StopAsync).ConfigureAwait(false);
            }
            // The attachment belongs to this binding alone and is disposed whether or not other
            // holders remain.
            try { m_attachment.Dispose(); }
            catch (Exception error) { errors.Add(error); }
            // Release returns true only for the holder that brings the count from 1 to 0. That
            // holder alone tears down shared resources.
            last = m_shared.Release();
            if (last)
            {
                // Shared teardown order: prepare the engine for shutdown, stop and drain trust
                // material, dispose the engine, then dispose the owned permission owner.
                await cleanup(
                    m_engine.PrepareForShutdownAsync).ConfigureAwait(false);
                await cleanup(() => new ValueTask(
                    m_engine.TrustMaterial.StopAndDrainAsync()))
                    .ConfigureAwait(false);
                try { m_engine.Dispose(); }
                catch (Exception error) { errors.Add(error); }
                // The permission owner is disposed after the engine.
                PushPermissionOwner? owner = m_shared.GrantOwner;
                if (owner != null)
                {
                    try { await owner.DisposeAsync().ConfigureAwait(false); }
                    catch (Exception error) { errors.Add(error); }
                }
            }
        }
        finally
        {
            // The last holder releases the target/pending reservation.
            if (last) { m_shared.Reservation.Dispose(); }
        }
        // A single failure is rethrown with its original stack trace; several are wrapped together
        // in an AggregateException.
        if (errors.Count == 1)
        {
            ExceptionDispatchInfo.Capture(errors[0]).Throw();
        }
        if (errors.Count > 1) { throw new AggregateException(errors); }
    }

    /// <summary>
    /// Null when the authorization object does not implement the operations interface.
    /// </summary>
    private readonly IApplicationConfigurationPushOperations? m_operations;
    /// <summary>
    /// Shared with successor bindings; disposed only by the last holder.
    /// </summary>
    private readonly ServerPushConfiguration m_engine;
    private readonly SharedReservation m_shared;
    private readonly ApplicationPushAttachment m_attachment;
    private readonly Func<bool>? m_isServing;
    private readonly Action? m_enter;
    private readonly Action? m_exit;
    /// <summary>
    /// Number of calls admitted by TryEnterCall and not yet ended by ExitCall. It is read and
    /// written only under m_lifetime.
    /// </summary>
    private int m_activeCalls;
    private bool m_stopping;
    private bool m_frozenForHandoff;
    /// <summary>
    /// The single disposal task created by the first DisposeAsync call.
    /// </summary>
    private Task? m_disposal;

    /// <summary>
    /// One registry per serving host. Bindings for different hosts never check against each other.
    /// </summary>
    private static readonly ConditionalWeakTable<IServerInternal, BindingRegistry>
        s_registries = [];

    /// <summary>
    /// Rejects two configurations that are the same object, or share a security configuration, a
    /// certificate manager, an ApplicationUri (compared with case) or any store path.
    /// </summary>
    internal static void ValidateIsolation(
        ApplicationConfiguration application,
        ApplicationConfiguration other)
    {
        if (ReferenceEquals(application, other) ||
            ReferenceEquals(
                application.SecurityConfiguration,
                other.SecurityConfiguration) ||
            ReferenceEquals(
                application.CertificateManager,
                other.CertificateManager) ||
            string.Equals(
                application.ApplicationUri,
                other.ApplicationUri,
                StringComparison.Ordinal))
        {
            throw new ArgumentException(
                "Managed applications require independent identities and certificate managers.");
        }
        // Store paths from both configurations are normalized and then compared without regard to
        // case.
        HashSet<string> existing = GetStores(other.SecurityConfiguration);
        if (existing.Overlaps(GetStores(application.SecurityConfiguration)))
        {
            throw new ArgumentException(
                "Managed applications cannot share certificate or trust stores.");
        }
    }

    /// <summary>
    /// Collects the normalized paths of every application certificate store and every trust, issuer
    /// and rejected store. It throws if a certificate slot has no store path.
    /// </summary>
    private static HashSet<string> GetStores(SecurityConfiguration security)
    {
        var stores = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (CertificateIdentifier slot in security.ApplicationCertificates)
        {
            // Each application certificate slot must name its store
            // explicitly.
            if (string.IsNullOrEmpty(slot.StorePath))
            {
                throw new ArgumentException(
                    "Managed application certificate slots require an explicit store path.");
            }
            Add(
                new CertificateStoreIdentifier(slot.StorePath, slot.StoreType, true),
                stores);
        }
        Add(security.TrustedPeerCertificates, stores);
        Add(security.TrustedIssuerCertificates, stores);
        Add(security.TrustedUserCertificates, stores);
        Add(security.UserIssuerCertificates, stores);
        Add(security.TrustedHttpsCertificates, stores);
        Add(security.HttpsIssuerCertificates, stores);
        Add(security.RejectedCertificateStore, stores);
        return stores;
    }

    /// <summary>
    /// Null stores and empty paths are skipped. Special folder names are expanded, directory stores
    /// are made absolute, and trailing separators are removed. For example, "C:\pki\own\" and
    /// "c:\PKI\own" both end up as the same set entry.
    /// </summary>
    private static void Add(
        CertificateStoreIdentifier? store,
        HashSet<string> stores)
    {
        if (!string.IsNullOrEmpty(store?.StorePath))
        {
            string path = Utils.ReplaceSpecialFolderNames(store.StorePath);
            if (store.StoreType == CertificateStoreType.Directory)
            {
                path = System.IO.Path.GetFullPath(path);
            }
            stores.Add(path.TrimEnd(
                System.IO.Path.DirectorySeparatorChar,
                System.IO.Path.AltDirectorySeparatorChar));
        }
    }

    /// <summary>
    /// Records the reserved target configurations of one host. All checks and additions happen
    /// under m_sync, so two concurrent bindings cannot both pass the checks against each other.
    /// </summary>
    private sealed class BindingRegistry
    {
        public TargetReservation Reserve(
            ApplicationConfiguration configuration,
            ApplicationConfiguration managementConfiguration,
            IPendingCertificateKeyStore pendingKeyStore,
            IApplicationConfigurationFileProvider? configurationFileProvider,
            ConfigurationNodeManager? host)
        {
            lock (m_sync)
            {
                // The host's configuration node manager, when one exists, checks the target
                // against the applications it manages.
                host?.ValidateManagedApplicationIsolation(configuration);
                ValidateIsolation(configuration, managementConfiguration);
                if (host?.UsesPendingKeyStore(pendingKeyStore) == true)
                {
                    throw new ArgumentException(
                        "The target cannot reuse the management server's pending keys.",
                        nameof(pendingKeyStore));
                }
                // A file provider is rejected when the host uses it or when any existing
                // reservation holds an equal one, using the default equality comparer.
                if (configurationFileProvider != null &&
                    (host?.UsesConfigurationFileProvider(
                        configurationFileProvider) == true ||
                    m_applications.Values.Any(owner =>
                        EqualityComparer<IApplicationConfigurationFileProvider>.Default.Equals(
                            owner.ConfigurationFileProvider,
                            configurationFileProvider))))
                {
                    throw new ArgumentException(
                        "The target cannot reuse another application's configuration-file provider.",
                        nameof(configurationFileProvider));
                }
                // Each earlier reservation must be isolated from the new target and must not hold
                // the same pending key store object.
                foreach (TargetReservation owner in m_applications.Values)
                {
                    ValidateIsolation(configuration, owner.Configuration);
                    if (ReferenceEquals(
                            pendingKeyStore,
                            owner.PendingKeyStore))
                    {
                        throw new ArgumentException(
                            "The target cannot reuse another application's pending keys.",
                            nameof(pendingKeyStore));
                    }
                }

                var reservation = new TargetReservation(
                    this,
                    configuration,
                    pendingKeyStore,
                    configurationFileProvider);
                m_applications.Add(configuration, reservation);
                return reservation;
            }
        }

        /// <summary>
        /// Removes the entry only if it is still this exact reservation. ReferenceEquals is used
        /// because record equality would compare member values.
        /// </summary>
        public void Release(TargetReservation reservation)
        {
            lock (m_sync)
            {
                if (m_applications.TryGetValue(reservation.Configuration, out
                    TargetReservation? owner) &&
                    ReferenceEquals(owner, reservation))
                {
                    m_applications.Remove(reservation.Configuration);
                }
            }
        }

        private readonly Lock m_sync = new();
        private readonly Dictionary<ApplicationConfiguration, TargetReservation>
            m_applications = new();
    }

    /// <summary>
    /// Disposing the record frees its configuration in the registry so it can be reserved again.
    /// </summary>
    private sealed record TargetReservation(
        BindingRegistry Registry,
        ApplicationConfiguration Configuration,
        IPendingCertificateKeyStore PendingKeyStore,
        IApplicationConfigurationFileProvider? ConfigurationFileProvider) : IDisposable
    {
        public void Dispose() { Registry.Release(this); }
    }

    /// <summary>
    /// Counts the bindings sharing one engine and reservation. The count starts at 1 for the
    /// creating binding and rises by 1 for each successor.
    /// </summary>
    private sealed class SharedReservation(
        TargetReservation reservation,
        PushPermissionOwner? grantOwner)
    {
        private int m_count = 1;

        public TargetReservation Reservation { get; } = reservation;
        public PushPermissionOwner? GrantOwner { get; } = grantOwner;
        /// <summary>
        /// A volatile read, taken without locking; it can change right after it is read.
        /// </summary>
        public bool IsLast => Volatile.Read(ref m_count) == 1;

        public void Retain() { Interlocked.Increment(ref m_count); }
        /// <summary>
        /// With two holders, the first Release leaves the count at 1 and returns false, and the
        /// second returns true.
        /// </summary>
        public bool Release() { return Interlocked.Decrement(ref m_count) == 0; }
    }
}
