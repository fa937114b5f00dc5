/*
 * Publishes a provisionable device object in the onboarding instances namespace and lets a queued
 * GDS replacement take over from a running manager. CreateAsync builds a first manager.
 * PrepareReplacementAsync builds a successor on a staging server, but only from a predecessor of
 * this type that holds the same configuration, runtime and policy objects. The device's methods
 * call the runtime through DeviceCalls, which counts calls in flight, can pause new calls and
 * closes for good if a handoff is not reopened. A handoff runs in order: PauseCalls stops new
 * calls and pauses trust effects, DrainAsync waits for in-flight work and passes each push
 * binding's state to the successor binding at the same index, and Finish reopens or closes both
 * sides.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Opc.Ua;
using Opc.Ua.Export;
using Opc.Ua.Gds.Server;
using Opc.Ua.Onboarding;
using Opc.Ua.Server;
using Opc.Ua.Server.Hosting;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>Publishes a Provisionable Device and admits exactly that type to queued GDS replacements.</summary>
    public sealed class ProvisionableDeviceNodeManagerFactory(
        IProvisionableDeviceRuntime runtime,
        IProvisionableDeviceApplicationsProvider? applicationsProvider = null,
        IProvisionableDeviceSecurity? security = null,
        IProvisionableDeviceSoftwareUpdatePolicy? softwareUpdates = null) :
        INodeManagerHandoffFactory,
        IAsyncNodeManagerFactory
    {
        /// <summary>
        /// The device node itself and three of its children keep fixed numeric NodeIds in namespace
        /// 0. Every other node in this namespace gets a string NodeId derived from its browse path.
        /// </summary>
        public const string NamespaceUri = "urn:opcfoundation.org:UA:Onboarding:Instances";

        /// <summary>
        /// Only the runtime is required. The optional collaborators may be null, and MatchesRuntime
        /// later compares them by reference, so a null only matches a null.
        /// </summary>
        private readonly IProvisionableDeviceRuntime m_runtime = runtime ??
            throw new ArgumentNullException(nameof(runtime));
        private readonly IProvisionableDeviceApplicationsProvider? m_applicationsProvider = applicationsProvider;
        private readonly IProvisionableDeviceSecurity? m_security = security;
        private readonly IProvisionableDeviceSoftwareUpdatePolicy? m_softwareUpdates = softwareUpdates;

        /// <summary>
        /// Lets callers that only have a runtime construct the factory with all three optional
        /// policies set to null.
        /// </summary>
        public ProvisionableDeviceNodeManagerFactory(IProvisionableDeviceRuntime runtime)
            : this(runtime, null, null, null)
        {
        }

        /// <summary>
        /// This is the only namespace the factory declares. The numeric NodeIds in namespace 0 are
        /// claimed through IsNodeIdInNamespace instead.
        /// </summary>
        public ArrayOf<string> NamespacesUris => [NamespaceUri];

        public ValueTask<IAsyncNodeManager> CreateAsync(
            IServerInternal server,
            ApplicationConfiguration configuration,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(server);
            ArgumentNullException.ThrowIfNull(configuration);
            cancellationToken.ThrowIfCancellationRequested();
            // Nothing here awaits, so creation completes synchronously once the arguments and the
            // token have been checked.
            return ValueTask.FromResult<IAsyncNodeManager>(CreateManager(server, configuration));
        }

        private ProvisionableDeviceNodeManager CreateManager(
            IServerInternal server,
            ApplicationConfiguration configuration,
            ProvisionableDeviceNodeManager? predecessor = null)
        {
            // Both the server's factory and its message context's factory receive the GDS and
            // onboarding builder additions. This happens on every creation, including staged
            // replacements built on a staging server.
            server.Factory.Builder.AddOpcUaGds().AddOpcUaOnboarding().Commit();
            server.MessageContext.Factory.Builder.AddOpcUaGds().AddOpcUaOnboarding().Commit();
            return new ProvisionableDeviceNodeManager(
                server,
                configuration,
                m_runtime,
                m_applicationsProvider,
                m_security,
                m_softwareUpdates,
                predecessor);
        }

        /// <summary>
        /// A manager that owns one device node and the push bindings for its applications. It can
        /// hand its call admission and binding state over to a successor built by the factory.
        /// </summary>
        private sealed class ProvisionableDeviceNodeManager :
            AsyncCustomNodeManager,
            INodeManagerShutdown,
            INodeManagerNodeOverrides
        {
            /// <summary>
            /// These are the same four numeric ids that AssignStableIdentifiers gives to the device
            /// node and to its fixed children.
            /// </summary>
            private static readonly ArrayOf<NodeId> s_nodeOverrides =
            [
                new NodeId(29878u),
                new NodeId(29879u),
                new NodeId(29880u),
                new NodeId(29881u)
            ];

            private readonly IProvisionableDeviceRuntime m_runtime;
            private readonly IProvisionableDeviceApplicationsProvider? m_applicationsProvider;
            private readonly IProvisionableDeviceSecurity? m_security;
            private readonly IProvisionableDeviceSoftwareUpdatePolicy? m_softwareUpdates;
            /// <summary>
            /// This configuration is kept both to build new push bindings and to match a
            /// replacement request by reference.
            /// </summary>
            private readonly ApplicationConfiguration m_managementConfiguration;
            private readonly DeviceCalls m_calls;
            /// <summary>
            /// Bindings are appended in creation order. The handoff pairs the predecessor's and the
            /// successor's bindings by index, so both managers must create their applications in
            /// the same order.
            /// </summary>
            private readonly List<ApplicationConfigurationPushBinding> m_pushBindings = [];
            private readonly List<ApplicationSurface> m_applicationSurfaces = [];
            /// <summary>
            /// Set from the factory when this manager is a staged replacement. It is null for a
            /// first manager.
            /// </summary>
            private ProvisionableDeviceNodeManager? m_predecessor;
            private ProvisionableDeviceState? m_device;

            public ProvisionableDeviceNodeManager(
                IServerInternal server,
                ApplicationConfiguration configuration,
                IProvisionableDeviceRuntime runtime,
                IProvisionableDeviceApplicationsProvider? applicationsProvider,
                IProvisionableDeviceSecurity? security,
                IProvisionableDeviceSoftwareUpdatePolicy? softwareUpdates,
                ProvisionableDeviceNodeManager? predecessor) :
                base(
                    server,
                    configuration,
                    NamespaceUri)
            {
                m_runtime = runtime;
                m_applicationsProvider = applicationsProvider;
                m_security = security;
                m_softwareUpdates = softwareUpdates;
                m_managementConfiguration = configuration;
                m_predecessor = predecessor;
                // DeviceCalls takes the predecessor's Singleton value so that IsSingleton does not
                // change across a replacement. Reading Singleton requires the predecessor's
                // predefined nodes to have been loaded already.
                m_calls = new DeviceCalls(this, server, runtime, predecessor?.Singleton);
            }

            public ArrayOf<NodeId> OverriddenNodeIds => s_nodeOverrides;

            /// <summary>
            /// Without the extra check, requests for the fixed namespace-0 ids would not be routed
            /// to this manager even though it creates those nodes.
            /// </summary>
            protected override bool IsNodeIdInNamespace(NodeId nodeId) =>
                base.IsNodeIdInNamespace(nodeId) ||
                OverriddenNodeIds.Contains(nodeId);

            protected override ValueTask<NodeStateCollection> LoadPredefinedNodesAsync(
                ISystemContext context,
                CancellationToken cancellationToken = default)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // The device methods are bound to m_calls rather than to the raw runtime, so every
                // RequestTickets and SetRegistrarEndpoints call goes through admission counting
                // and pausing.
                var device = CreateProvisionableDevice(context, m_calls);
                // Singleton and any successor's DeviceCalls read this field, so it has to be set
                // before either of them is used.
                m_device = device;
                var predefinedNodes = new NodeStateCollection();
                predefinedNodes.Add(device);
                return ValueTask.FromResult(predefinedNodes);
            }

            public override async ValueTask SessionClosingAsync(
                OperationContext context,
                NodeId sessionId,
                bool deleteSubscriptions,
                CancellationToken cancellationToken = default)
            {
                // Bindings are told about the session one at a time and in order. If one of them
                // throws, the remaining bindings and the base call are skipped.
                foreach (ApplicationConfigurationPushBinding binding in
                    m_pushBindings)
                {
                    await binding.SessionClosingAsync(
                        context,
                        sessionId,
                        deleteSubscriptions,
                        cancellationToken).ConfigureAwait(false);
                }

                await base.SessionClosingAsync(
                    context,
                    sessionId,
                    deleteSubscriptions,
                    cancellationToken).ConfigureAwait(false);
            }

            /// <summary>
            /// Push bindings are disposed before the base removes the address space. If both fail,
            /// the two errors are thrown together.
            /// </summary>
            public override ValueTask DeleteAddressSpaceAsync(
                CancellationToken cancellationToken = default) =>
                DisposePushBindingsThenAsync(() => base.DeleteAddressSpaceAsync(
                    cancellationToken));

            /// <summary>
            /// Shutdown preparation only releases the push bindings and leaves the address space in
            /// place.
            /// </summary>
            ValueTask INodeManagerShutdown.PrepareForShutdownAsync() =>
                DisposePushBindingsAsync();

            /// <summary>
            /// Binding disposal runs first and its failure is held back so that base disposal still
            /// runs. If both fail, an AggregateException holds both errors. If only the bindings
            /// fail, their exception is rethrown with its original stack. A failure only from the
            /// base propagates unchanged because the filter is false.
            /// </summary>
            protected override async ValueTask DisposeAsyncCore()
            {
                Exception? bindingFailure = null;
                try
                {
                    await DisposePushBindingsAsync().ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    bindingFailure = exception;
                }

                try
                {
                    await base.DisposeAsyncCore().ConfigureAwait(false);
                }
                catch (Exception exception) when (bindingFailure != null)
                {
                    throw new AggregateException(bindingFailure, exception);
                }

                if (bindingFailure != null)
                {
                    ExceptionDispatchInfo.Capture(bindingFailure).Throw();
                }
            }

            /// <summary>
            /// Adds one application's configuration node under the device and connects it to a push
            /// binding. The binding is either created new or taken over from the predecessor's
            /// binding. The binding is kept only if every step succeeds.
            /// </summary>
            private async ValueTask CreateApplicationAsync(
                ProvisionableDeviceState device,
                ApplicationDescriptor descriptor,
                ApplicationConfigurationPushBinding? predecessor,
                IDictionary<NodeId, IList<IReference>> externalReferences,
                CancellationToken cancellationToken)
            {
                ManagedApplicationPushRegistration registration =
                    descriptor.Registration;
                string uri = descriptor.Uri;
                // Example: uri "urn:a" gives the node id "Application:urn:a" in this manager's
                // first namespace, and a child named ApplicationUri becomes
                // "Application:urn:a/ApplicationUri".
                ushort namespaceIndex = NamespaceIndexes[0];
                string path = "Application:" + uri;

                var node = new ApplicationConfigurationState(device);
                node.Create(
                    SystemContext,
                    new NodeId(path, namespaceIndex),
                    new QualifiedName(uri, namespaceIndex),
                    new LocalizedText(descriptor.Name ?? uri),
                    false);
                // ProductUri and IsNonUaApplication are added explicitly before their values are
                // set below.
                node.AddProductUri(SystemContext, default);
                node.AddIsNonUaApplication(SystemContext, default);
                // With both write masks at zero, clients cannot write the node's attributes.
                node.WriteMask = 0;
                node.UserWriteMask = 0;
                node.ApplicationUri.Value = uri;
                node.ProductUri.Value = descriptor.ProductUri ?? string.Empty;
                node.ApplicationType.Value = descriptor.Type;
                node.Enabled.Value = true;
                node.IsNonUaApplication.Value = false;
                // The ConfigurationFile child exists only when the registration supplies a file
                // provider, so its stable id is only assigned in that case.
                if (registration.ConfigurationFileProvider != null)
                {
                    node.AddConfigurationFile(SystemContext, default);
                }
                var nodeMapping = new Dictionary<NodeId, NodeId>();
                var assigned = new HashSet<NodeId>();
                AssignStableIdentifiers(
                    SystemContext,
                    node,
                    path,
                    namespaceIndex,
                    nodeMapping,
                    assigned);
                // The children were renamed to stable ids, so references inside the node tree
                // still point at the old ids until they are remapped here.
                node.UpdateReferenceTargets(SystemContext, nodeMapping);

                ApplicationConfigurationPushBinding? binding = null;
                try
                {
                    // A new binding is wrapped in an authorization built from the application's
                    // security and the software update policy. An inherited binding takes its
                    // state from the predecessor's binding.
                    if (predecessor == null)
                    {
                        var authorization = new ProvisionableDeviceApplicationAuthorization(
                            uri,
                            descriptor.Security,
                            m_softwareUpdates,
                            registration.Authorization);
                        binding = new ApplicationConfigurationPushBinding(
                            Server,
                            m_managementConfiguration,
                            SystemContext,
                            node,
                            registration.Target,
                            authorization,
                            registration.PendingKeyStore,
                            registration.KeyGenerator,
                            registration.ConfigurationFileProvider,
                            this,
                            m_calls.IsServing,
                            m_calls.Enter,
                            m_calls.Exit);
                        // A new binding first resumes any configuration file update that was left
                        // in progress before the node is published.
                        await binding.RecoverConfigurationFileUpdateAsync(
                            cancellationToken).ConfigureAwait(false);
                    }
                    else
                    {
                        binding = new ApplicationConfigurationPushBinding(
                            predecessor,
                            SystemContext,
                            node,
                            this,
                            m_calls.IsServing,
                            m_calls.Enter,
                            m_calls.Exit);
                    }

                    // The node is registered before the references to the device are added, so a
                    // failure here leaves the device untouched.
                    await AddPredefinedNodeAsync(node, cancellationToken)
                        .ConfigureAwait(false);
                    node.AddReference(
                        ReferenceTypeIds.HasComponent,
                        isInverse: true,
                        device.NodeId);
                    // The forward HasComponent from the device is recorded in externalReferences,
                    // keyed by the device id, and added alongside the inverse reference on the
                    // application node. The list is created the first time the device needs one.
                    if (!externalReferences.TryGetValue(
                        device.NodeId,
                        out IList<IReference>? deviceReferences))
                    {
                        deviceReferences = [];
                        externalReferences[device.NodeId] = deviceReferences;
                    }
                    deviceReferences.Add(new NodeStateReference(
                        ReferenceTypeIds.HasComponent,
                        isInverse: false,
                        node.NodeId));
                    device.AddChild(node);
                    // The binding and its surface are appended together, which keeps
                    // m_pushBindings in application order for the index-based handoff.
                    m_pushBindings.Add(binding);
                    m_applicationSurfaces.Add(new ApplicationSurface(
                        descriptor,
                        binding));
                    // Clearing the local tells the finally block that the binding now belongs to
                    // m_pushBindings. Only a failure before this point disposes it.
                    binding = null;
                }
                finally
                {
                    if (binding != null)
                    {
                        await binding.DisposeAsync().ConfigureAwait(false);
                    }
                }
            }

            /// <summary>
            /// All bindings start disposing at once. A plain await would rethrow only the first
            /// failure, so the catch throws the AggregateException from WhenAll, which holds every
            /// failure. With no bindings, WhenAll completes at once.
            /// </summary>
            private async ValueTask DisposePushBindingsAsync()
            {
                var disposals = new List<Task>(m_pushBindings.Count);
                foreach (ApplicationConfigurationPushBinding binding in
                    m_pushBindings)
                {
                    disposals.Add(binding.DisposeAsync().AsTask());
                }
                Task all = Task.WhenAll(disposals);
                try
                {
                    await all.ConfigureAwait(false);
                }
                catch
                {
                    if (all.Exception is { } exception)
                    {
                        throw exception;
                    }
                    throw;
                }
            }

            /// <summary>
            /// Works the same way as DisposeAsyncCore, with a given cleanup step in place of base
            /// disposal.
            /// </summary>
            private async ValueTask DisposePushBindingsThenAsync(
                Func<ValueTask> cleanup)
            {
                Exception? bindingFailure = null;
                try
                {
                    await DisposePushBindingsAsync().ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    bindingFailure = exception;
                }

                try
                {
                    await cleanup().ConfigureAwait(false);
                }
                catch (Exception exception) when (bindingFailure != null)
                {
                    throw new AggregateException(bindingFailure, exception);
                }

                if (bindingFailure != null)
                {
                    ExceptionDispatchInfo.Capture(bindingFailure).Throw();
                }
            }

            /// <summary>
            /// Reads the IsSingleton child of the device node, so it can only be used after
            /// LoadPredefinedNodesAsync has run.
            /// </summary>
            public bool Singleton => m_device!.IsSingleton.Value;

            /// <summary>
            /// All five objects must be the same instances as this manager's. An equal but distinct
            /// configuration or policy makes PrepareReplacementAsync refuse the replacement.
            /// </summary>
            public bool MatchesRuntime(ApplicationConfiguration configuration,
                IProvisionableDeviceRuntime runtime,
                IProvisionableDeviceApplicationsProvider? applications,
                IProvisionableDeviceSecurity? security,
                IProvisionableDeviceSoftwareUpdatePolicy? softwareUpdates) =>
                ReferenceEquals(configuration, m_managementConfiguration) &&
                ReferenceEquals(runtime, m_runtime) &&
                ReferenceEquals(applications, m_applicationsProvider) &&
                ReferenceEquals(security, m_security) &&
                ReferenceEquals(softwareUpdates, m_softwareUpdates);

            /// <summary>
            /// Returns the pause the handoff machinery drives. Calls are paused first, so new Enter
            /// attempts fail with BadWouldBlock, and then each binding's trust effects are paused
            /// in list order.
            /// </summary>
            public INodeManagerHandoffPause PauseCalls(
                ProvisionableDeviceNodeManager successor)
            {
                var trust = new List<PushConfigurationTrustHandoff>(
                    m_pushBindings.Count);
                INodeManagerHandoffPause calls = m_calls.Pause();
                try
                {
                    foreach (ApplicationConfigurationPushBinding binding in
                        m_pushBindings)
                    {
                        trust.Add(binding.PauseTrustEffects());
                    }

                    return new DeviceHandoffPause(
                        this,
                        successor,
                        calls,
                        trust);
                }
                catch
                {
                    // If pausing any binding throws, the handoffs taken so far and the call pause
                    // are finished. Passing IsServing reopens them while this manager is still
                    // selected and closes them otherwise.
                    foreach (PushConfigurationTrustHandoff handoff in trust)
                    {
                        handoff.Finish(m_calls.IsServing());
                    }
                    calls.Finish(m_calls.IsServing());
                    throw;
                }
            }

            private sealed record ApplicationDescriptor(
                ManagedApplicationPushRegistration Registration,
                IProvisionableDeviceSecurity? Security,
                string Uri,
                string? Name,
                string? ProductUri,
                ApplicationType Type);

            private sealed record ApplicationSurface(
                ApplicationDescriptor Descriptor,
                ApplicationConfigurationPushBinding Binding);

            /// <summary>
            /// Holds the paused calls and the trust handoffs, with entry i belonging to the
            /// predecessor's binding i.
            /// </summary>
            private sealed class DeviceHandoffPause(
                ProvisionableDeviceNodeManager previous,
                ProvisionableDeviceNodeManager successor,
                INodeManagerHandoffPause calls,
                List<PushConfigurationTrustHandoff> trust) : INodeManagerHandoffPause
            {
                private readonly ProvisionableDeviceNodeManager m_previous = previous;
                private readonly ProvisionableDeviceNodeManager m_successor = successor;
                private readonly INodeManagerHandoffPause m_calls = calls;
                private readonly List<PushConfigurationTrustHandoff> m_trust = trust;

                public async ValueTask DrainAsync(CancellationToken cancellationToken)
                {
                    // Device calls are drained first, so no runtime call is still running when the
                    // bindings are moved over.
                    await m_calls.DrainAsync(cancellationToken).ConfigureAwait(false);
                    // For each index the loop waits for that binding's trust work to drain, waits
                    // for its pending apply changes, and prepares the successor's binding at the
                    // same index. The successor must therefore have at least as many bindings.
                    for (int i = 0; i < m_trust.Count; i++)
                    {
                        await m_trust[i].Drained.WaitAsync(cancellationToken)
                            .ConfigureAwait(false);
                        ApplicationConfigurationPushBinding binding =
                            m_previous.m_pushBindings[i];
                        await binding.DrainPendingApplyChangesAsync(cancellationToken)
                            .ConfigureAwait(false);
                        binding.PrepareIdleSuccessor(m_successor.m_pushBindings[i]);
                    }
                }

                /// <summary>
                /// reopen is true when the handoff was aborted. The predecessor's bindings are
                /// reopened before its call pause is lifted.
                /// </summary>
                public void Finish(bool reopen)
                {
                    if (reopen)
                    {
                        foreach (ApplicationConfigurationPushBinding binding in
                            m_previous.m_pushBindings)
                        {
                            binding.ReopenAfterAbortedHandoff();
                        }
                    }
                    m_calls.Finish(reopen);
                    // On a completed handoff, trust effects only end open if the successor is
                    // already serving. Otherwise they end closed.
                    bool trustOpen = reopen || m_successor.m_calls.IsServing();
                    foreach (PushConfigurationTrustHandoff handoff in m_trust)
                    {
                        handoff.Finish(trustOpen);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the runtime so that each device call is counted between Enter and Exit under one
        /// lock. It refuses calls while a pause is pending and for good once a pause has finished
        /// without reopening.
        /// </summary>
        private sealed class DeviceCalls(
            ProvisionableDeviceNodeManager owner,
            IServerInternal server,
            IProvisionableDeviceRuntime runtime,
            bool? singleton) : IProvisionableDeviceRuntime
        {
            private readonly Lock m_admission = new();
            /// <summary>
            /// m_closed is set only by a pause that finished without reopening, and after that
            /// every Enter and Pause throws BadShutdown. m_active counts calls in flight. m_pause
            /// is the single pause that is pending, if any.
            /// </summary>
            private bool m_closed;
            private int m_active;
            private CallPause? m_pause;

            /// <summary>
            /// A value carried over from a predecessor takes priority over the runtime's own value.
            /// </summary>
            public bool IsSingleton => singleton ?? runtime.IsSingleton;

            public async ValueTask<ArrayOf<string>> RequestTicketsAsync(
                CancellationToken cancellationToken = default)
            {
                // Enter is called outside the try so that a refused call never reaches Exit and
                // never lowers the counter.
                Enter();
                try
                {
                    return await runtime.RequestTicketsAsync(cancellationToken)
                        .ConfigureAwait(false);
                }
                finally
                {
                    Exit();
                }
            }

            public async ValueTask SetRegistrarEndpointsAsync(
                ISystemContext context,
                ArrayOf<ApplicationDescription> registrars,
                CancellationToken cancellationToken = default)
            {
                Enter();
                try
                {
                    await runtime.SetRegistrarEndpointsAsync(
                        context,
                        registrars,
                        cancellationToken).ConfigureAwait(false);
                }
                finally
                {
                    Exit();
                }
            }

            /// <summary>
            /// Only one pause may be pending at a time, and a second one gets BadWouldBlock. If no
            /// call is running, the pause is drained at once. Otherwise the last Exit completes it.
            /// </summary>
            public INodeManagerHandoffPause Pause()
            {
                lock (m_admission)
                {
                    RequireServing();
                    if (m_pause != null)
                    {
                        throw new ServiceResultException(StatusCodes.BadWouldBlock);
                    }
                    var pause = new CallPause(this);
                    m_pause = pause;
                    if (m_active == 0)
                    {
                        pause.Drained.TrySetResult(true);
                    }
                    return pause;
                }
            }

            /// <summary>
            /// Admission is refused with BadShutdown once the manager is closed or not serving, and
            /// with BadWouldBlock while a pause is pending. In every other case the counter goes
            /// up.
            /// </summary>
            public void Enter()
            {
                lock (m_admission)
                {
                    RequireServing();
                    if (m_pause != null)
                    {
                        throw new ServiceResultException(StatusCodes.BadWouldBlock);
                    }
                    m_active++;
                }
            }

            public void Exit()
            {
                lock (m_admission)
                {
                    // Example: with two calls running and a pause pending, the first Exit leaves
                    // the count at 1 and the second brings it to 0, which completes Drained.
                    if (--m_active == 0)
                    {
                        m_pause?.Drained.TrySetResult(true);
                    }
                }
            }

            private void RequireServing()
            {
                if (m_closed || !IsServing())
                {
                    throw new ServiceResultException(StatusCodes.BadShutdown);
                }
            }

            /// <summary>
            /// A manager registered with a dynamic host is serving only while its generation is the
            /// selected one. A manager with no host is serving unless it was built on a staging
            /// server.
            /// </summary>
            public bool IsServing()
            {
                IDynamicNodeManagerHost? host = NodeManagerGenerationRegistry.Of(server)
                    .GetHost(owner, out NodeManagerGeneration generation);
                if (host != null)
                {
                    return NodeManagerLifecycle.IsSelected(host, generation);
                }
                return server is not ChangePreparer.StagingServer;
            }

            private sealed class CallPause(DeviceCalls calls) : INodeManagerHandoffPause
            {
                private readonly DeviceCalls m_calls = calls;

                /// <summary>
                /// Continuations run asynchronously, so completing Drained inside Exit's lock does
                /// not run the drain's awaiting code while the lock is held.
                /// </summary>
                public TaskCompletionSource<bool> Drained { get; } =
                    new(TaskCreationOptions.RunContinuationsAsynchronously);

                public ValueTask DrainAsync(CancellationToken cancellationToken) =>
                    new(Drained.Task.WaitAsync(cancellationToken));

                public void Finish(bool reopen)
                {
                    lock (m_calls.m_admission)
                    {
                        // The pause only changes state while it is still the current one, so
                        // finishing it twice or late has no effect. Finishing with reopen false
                        // closes DeviceCalls for good.
                        if (ReferenceEquals(m_calls.m_pause, this))
                        {
                            m_calls.m_closed = !reopen;
                            m_calls.m_pause = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the device object with the fixed NodeId, gives its children stable ids, binds its
        /// methods to the given runtime, sets role permissions and places it under the Resources
        /// object.
        /// </summary>
        internal static ProvisionableDeviceState CreateProvisionableDevice(
            ISystemContext context,
            IProvisionableDeviceRuntime runtime)
        {
            ArgumentNullException.ThrowIfNull(context);
            ArgumentNullException.ThrowIfNull(runtime);
            // If the onboarding namespace is not yet in the table, it is added so that the string
            // NodeIds of the children have an index.
            ushort namespaceIndex = context.NamespaceUris.GetIndexOrAppend(NamespaceUri);
            var node = new ProvisionableDeviceState(null);
            // The SetRegistrarEndpoints method is attached before Create, so it takes part in the
            // id assignment and in the runtime binding like the other children.
            node.SetRegistrarEndpoints = new SetRegistrarEndpointsMethodState(node);
            node.Create(
                context,
                new NodeId(29878u),
                new QualifiedName("ProvisionableDevice", 0),
                new LocalizedText("Provisionable Device"),
                false);
            var nodeMapping = new Dictionary<NodeId, NodeId>();
            var assigned = new HashSet<NodeId>();
            AssignStableIdentifiers(
                context,
                node,
                "ProvisionableDevice",
                namespaceIndex,
                nodeMapping,
                assigned);
            // Internal references still point at the ids given by Create, so they are rewritten
            // with the mapping collected during the walk.
            node.UpdateReferenceTargets(context, nodeMapping);
            node.BindToRuntime(context, runtime);
            // Authenticated users may browse and call on the device and on RequestTickets, and may
            // browse and read IsSingleton. If either child is missing, creation fails with
            // BadNodeIdUnknown.
            node.RolePermissions = [new RolePermissionType
            {
                RoleId = ObjectIds.WellKnownRole_AuthenticatedUser,
                Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
            }];
            (node.IsSingleton ?? throw new ServiceResultException(
                StatusCodes.BadNodeIdUnknown)).RolePermissions = [new RolePermissionType
            {
                RoleId = ObjectIds.WellKnownRole_AuthenticatedUser,
                Permissions = (uint)(PermissionType.Browse | PermissionType.Read)
            }];
            (node.RequestTickets ?? throw new ServiceResultException(
                StatusCodes.BadNodeIdUnknown)).RolePermissions = [new RolePermissionType
            {
                RoleId = ObjectIds.WellKnownRole_AuthenticatedUser,
                Permissions = (uint)(PermissionType.Browse | PermissionType.Call)
            }];
            // The inverse Organizes reference places the device under the server's Resources
            // object.
            node.AddReference(ReferenceTypeIds.Organizes, true, ObjectIds.Resources);
            return node;
        }

        /// <summary>Assigns path-derived NodeIds to a node and all of its children.</summary>
        private static void AssignStableIdentifiers(
            ISystemContext context,
            NodeState node,
            string path,
            ushort namespaceIndex,
            Dictionary<NodeId, NodeId> mapping,
            HashSet<NodeId> assigned)
        {
            // The four fixed paths get numeric ids in namespace 0. Any other path becomes a string
            // id in the given namespace, for example "ProvisionableDevice/A%20b" for a child
            // browse name "A b".
            NodeId stableNodeId = path switch
            {
                "ProvisionableDevice" => new NodeId(29878u),
                "ProvisionableDevice/IsSingleton" => new NodeId(29879u),
                "ProvisionableDevice/RequestTickets" => new NodeId(29880u),
                "ProvisionableDevice/RequestTickets/OutputArguments" => new NodeId(29881u),
                _ => new NodeId(path, namespaceIndex)
            };

            // Two nodes that end up with the same id, such as two children with the same browse
            // name, fail with BadConfigurationError.
            if (!assigned.Add(stableNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
            NodeId oldNodeId = node.NodeId;
            // Only nodes that already had an id need an entry for the later reference rewrite.
            if (!oldNodeId.IsNull)
            {
                mapping[oldNodeId] = stableNodeId;
            }
            node.NodeId = stableNodeId;

            var children = new List<BaseInstanceState>();
            node.GetChildren(context, children);
            foreach (BaseInstanceState child in children)
            {
                // Each browse name is escaped before it is appended, so a name containing "/"
                // becomes "%2F" and cannot be confused with the path separator. A child without a
                // name fails with BadConfigurationError.
                string browseName = child.BrowseName.Name ??
                    throw new ServiceResultException(StatusCodes.BadConfigurationError);
                AssignStableIdentifiers(
                    context,
                    child,
                    path + "/" + Uri.EscapeDataString(browseName),
                    namespaceIndex,
                    mapping,
                    assigned);
            }
        }

        /// <summary>Queues a staged replacement with the given lifecycle.</summary>
        public StatusCode QueueReplacement(
            INodeManagerLifecycle lifecycle,
            NodeManagerRegistration predecessor,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(lifecycle);
            ArgumentNullException.ThrowIfNull(predecessor);
            // Only the two known lifecycle types can queue this factory as the replacement. Any
            // other lifecycle gets BadNotSupported as a status instead of an exception.
            return lifecycle switch
            {
                NodeManagerLifecycle deferred =>
                    deferred.QueueHandoff(predecessor, this, cancellationToken),
                HostedNodeManagerLifecycle hosted =>
                    hosted.QueueHandoff(predecessor, this, cancellationToken),
                _ => StatusCodes.BadNotSupported
            };
        }

        ValueTask<NodeManagerHandoffCandidate> INodeManagerHandoffFactory
            .PrepareReplacementAsync(
                IServerInternal stagingServer,
                ApplicationConfiguration configuration,
                IAsyncNodeManager predecessor,
                CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // The predecessor must be a manager built by this factory type and must match the
            // runtime and policies by reference. Otherwise the replacement fails with
            // BadConfigurationError.
            if (predecessor is not ProvisionableDeviceNodeManager nodeManager ||
                !nodeManager.MatchesRuntime(
                    configuration,
                    m_runtime,
                    m_applicationsProvider,
                    m_security,
                    m_softwareUpdates))
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "Replacement must retain the exact device runtime and policies.");
            }

            // The candidate is built on the staging server and inherits the predecessor's
            // Singleton value and its bindings.
            ProvisionableDeviceNodeManager candidate =
                CreateManager(stagingServer, configuration, nodeManager);
            // Building the candidate does not pause anything. The predecessor's calls are paused
            // only when the handoff machinery invokes this callback.
            return ValueTask.FromResult(new NodeManagerHandoffCandidate(
                candidate,
                () => nodeManager.PauseCalls(candidate)));
        }
    }
}
