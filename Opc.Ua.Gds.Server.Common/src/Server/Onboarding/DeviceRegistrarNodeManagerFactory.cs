using Opc.Ua.Gds.Server.Onboarding;

namespace Opc.Ua.Gds.Server.Onboarding
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging;
    using Opc.Ua;
    using Opc.Ua.Onboarding;
    using Opc.Ua.Server;

    /// <summary>
    /// Creates the DeviceRegistrar node manager on the standalone UA
    /// connection: builds the OPC 10000-111 onboarding model, binds the
    /// administration object to the ticket store, and registers the
    /// onboarding namespace.
    /// </summary>
    public sealed class DeviceRegistrarNodeManagerFactory : IAsyncNodeManagerFactory
    {
        private readonly IDeviceRegistrarRuntime m_runtime;
        private readonly FileSystemDeviceRegistrarLifecycle m_hostedLifecycle;
        private readonly ITicketStore m_ticketStore;
        private readonly IOnboardingTicketValidator m_ticketValidator;
        private readonly ICertificateManager m_certificateManager;
        private readonly HostedDeviceRegistrarAuditReporter m_hostedAudit;

        /// <summary>
        /// Initializes the node manager factory.
        /// </summary>
        /// <param name="runtime">The device runtime bound to the registrar's methods.</param>
        /// <param name="ticketStore">The backing onboarding ticket store.</param>
        /// <param name="ticketValidator">The ticket validation policy.</param>
        /// <param name="certificateManager">Certificate manager for the UA connection's PKI roots.</param>
        public DeviceRegistrarNodeManagerFactory(
            IDeviceRegistrarRuntime runtime,
            ITicketStore ticketStore,
            IOnboardingTicketValidator ticketValidator,
            ICertificateManager certificateManager)
            : this(runtime, ticketStore, ticketValidator, certificateManager, (HostedDeviceRegistrarAuditReporter)null)
        {
        }

        /// <summary>
        /// Initializes the node manager factory with an optional hosted audit bridge.
        /// </summary>
        /// <param name="runtime">The device runtime bound to the registrar's methods.</param>
        /// <param name="ticketStore">The backing onboarding ticket store.</param>
        /// <param name="ticketValidator">The ticket validation policy.</param>
        /// <param name="certificateManager">Certificate manager for the UA connection's PKI roots.</param>
        /// <param name="hostedAudit">Optional bridge from the address-space audit reporter to the host audit sink.</param>
        public DeviceRegistrarNodeManagerFactory(
            IDeviceRegistrarRuntime runtime,
            ITicketStore ticketStore,
            IOnboardingTicketValidator ticketValidator,
            ICertificateManager certificateManager,
            HostedDeviceRegistrarAuditReporter hostedAudit)
            : this(runtime, ticketStore, ticketValidator, certificateManager, hostedAudit, (FileSystemDeviceRegistrarLifecycle)null)
        {
        }

        /// <summary>
        /// Initializes the node manager factory with an optional hosted audit bridge.
        /// </summary>
        /// <param name="runtime">The device runtime bound to the registrar's methods.</param>
        /// <param name="ticketStore">The backing onboarding ticket store.</param>
        /// <param name="ticketValidator">The ticket validation policy.</param>
        /// <param name="certificateManager">Certificate manager for the UA connection's PKI roots.</param>
        /// <param name="hostedAudit">Optional bridge from the address-space audit reporter to the host audit sink.</param>
        /// <param name="hostedLifecycle">Optional hosted registrar lifecycle bound to the namespace table.</param>
        public DeviceRegistrarNodeManagerFactory(
            IDeviceRegistrarRuntime runtime,
            ITicketStore ticketStore,
            IOnboardingTicketValidator ticketValidator,
            ICertificateManager certificateManager,
            HostedDeviceRegistrarAuditReporter hostedAudit = null,
            FileSystemDeviceRegistrarLifecycle hostedLifecycle = null)
        {
            // runtime, ticketStore, ticketValidator and certificateManager are required;
            // hostedAudit and hostedLifecycle may be null, and every later use of them is
            // null-conditional.
            m_runtime = runtime ?? throw new ArgumentNullException(nameof(runtime));
            m_ticketStore = ticketStore ?? throw new ArgumentNullException(nameof(ticketStore));
            m_ticketValidator = ticketValidator ?? throw new ArgumentNullException(nameof(ticketValidator));
            m_certificateManager = certificateManager ?? throw new ArgumentNullException(nameof(certificateManager));
            m_hostedAudit = hostedAudit;
            m_hostedLifecycle = hostedLifecycle;
        }

        /// <inheritdoc/>
        public ArrayOf<string> NamespacesUris => ["http://opcfoundation.org/UA/Onboarding/"];

        /// <inheritdoc/>
        public ValueTask<IAsyncNodeManager> CreateAsync(
            IServerInternal server,
            ApplicationConfiguration configuration,
            CancellationToken cancellationToken = default)
        {
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }

            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // Cancellation is checked before construction, because the node manager constructor
            // registers types with the server factories.
            cancellationToken.ThrowIfCancellationRequested();
            return new ValueTask<IAsyncNodeManager>(new RegistrarNodeManager(
                server,
                configuration,
                m_runtime,
                m_ticketStore,
                m_ticketValidator,
                m_certificateManager,
                m_hostedAudit,
                m_hostedLifecycle));
        }

        /// <summary>
        /// Node manager for the OPC 10000-111 Registrar address space.
        /// </summary>
        private sealed class RegistrarNodeManager : AsyncCustomNodeManager
        {
            private readonly IDeviceRegistrarRuntime m_runtime;
            private readonly ITicketStore m_ticketStore;
            private readonly IOnboardingTicketValidator m_ticketValidator;
            private readonly ICertificateManager m_certificateManager;
            /// <summary>
            /// Assigned during node loading rather than in the constructor, so it may still be null
            /// at disposal.
            /// </summary>
            private DeviceRegistrarAuthorityTrustLists m_authorities;
            private readonly HostedDeviceRegistrarAuditReporter m_hostedAudit;
            private readonly FileSystemDeviceRegistrarLifecycle m_hostedLifecycle;
            private DeviceRegistrarAuditReporter m_audit;

            /// <summary>
            /// Initializes the node manager.
            /// </summary>
            public RegistrarNodeManager(
                IServerInternal server,
                ApplicationConfiguration configuration,
                IDeviceRegistrarRuntime runtime,
                ITicketStore ticketStore,
                IOnboardingTicketValidator ticketValidator,
                ICertificateManager certificateManager,
                HostedDeviceRegistrarAuditReporter hostedAudit,
                FileSystemDeviceRegistrarLifecycle hostedLifecycle)
                : base(server, configuration, "http://opcfoundation.org/UA/Onboarding/")
            {
                m_runtime = runtime;
                m_ticketStore = ticketStore;
                m_ticketValidator = ticketValidator;
                m_certificateManager = certificateManager;
                m_hostedAudit = hostedAudit;
                m_hostedLifecycle = hostedLifecycle;

                // Register the GDS and onboarding types with the server
                // factory and the message context factory.
                server.Factory.Builder.AddOpcUaGds().AddOpcUaOnboarding().Commit();
                server.MessageContext.Factory.Builder.AddOpcUaGds().AddOpcUaOnboarding().Commit();
            }

            /// <inheritdoc/>
            protected override ValueTask<NodeStateCollection> LoadPredefinedNodesAsync(
                ISystemContext context,
                CancellationToken cancellationToken = default)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // This runs before the model is built and is given the same namespace table that
                // the predefined nodes resolve against.
                m_hostedLifecycle?.BindNamespaceTable(context.NamespaceUris);

                var predefinedNodes = new NodeStateCollection().AddOpcUaOnboarding(context);
                // Single() throws unless the loaded onboarding model holds exactly one
                // DeviceRegistrarState, so a model with none or several fails the load.
                var registrar = predefinedNodes.OfType<DeviceRegistrarState>().Single();
                // A registrar without an administration object fails the load with
                // BadNodeIdUnknown.
                var administration = registrar.Administration ?? throw new ServiceResultException(StatusCodes.BadNodeIdUnknown);

                // Grant the administration method set to the well-known
                // RegistrarAdmin role.
                ConfigureAdministration(context, administration);

                administration.BindToTicketStore(m_ticketStore, m_ticketValidator);
                registrar.BindToRuntime(m_runtime);

                // The spread copies the node list, so nodes added to predefinedNodes later are not
                // seen by the reporter; the node objects themselves are shared.
                var audit = new DeviceRegistrarAuditReporter(
                    Server,
                    context,
                    [.. predefinedNodes]);
                m_authorities = new DeviceRegistrarAuthorityTrustLists(
                    administration,
                    context,
                    m_certificateManager,
                    Server,
                    Server.Telemetry);
                m_hostedAudit?.Attach(audit);
                // The same reporter instance is kept so that disposal detaches exactly what was
                // attached.
                m_audit = audit;
                return new ValueTask<NodeStateCollection>(predefinedNodes);
            }

            /// <inheritdoc/>
            protected override ValueTask DisposeAsyncCore()
            {
                // m_audit stays null if predefined nodes were never loaded, and then there is
                // nothing to detach from the hosted bridge.
                if (m_audit != null)
                {
                    m_hostedAudit?.Detach(m_audit);
                }

                // The null-conditional call covers a node manager disposed before its nodes were
                // loaded.
                m_authorities?.Dispose();
                return base.DisposeAsyncCore();
            }

            /// <summary>
            /// Grants the well-known registrar administrator role browse and
            /// call access to the administration object and its ticket
            /// registration methods.
            /// </summary>
            private static void ConfigureAdministration(
                ISystemContext context,
                DeviceRegistrarAdminState administration)
            {
                // The role id is resolved against this context's namespace table at load time,
                // because its namespace index depends on the running server.
                var registrarAdminRole = ExpandedNodeId.ToNodeId(
                    Opc.Ua.Onboarding.ObjectIds.WellKnownRole_RegistrarAdmin,
                    context.NamespaceUris);
                // Adding these flags gives the same mask as a bitwise OR only while each term is a
                // distinct single bit; listing a flag twice would corrupt the mask.
                const uint registrarAdminPermissions =
                    (uint)PermissionType.Browse +
                    (uint)PermissionType.Call;

                // The assignment replaces the object's role permissions with this single
                // RegistrarAdmin entry.
                administration.RolePermissions =
                [
                    new RolePermissionType
                    {
                        RoleId = registrarAdminRole,
                        Permissions = registrarAdminPermissions
                    }
                ];

                // This list holds only the RegistrarAdmin entry, so the two ticket methods get
                // exactly the permissions set on the administration object.
                ArrayOf<RolePermissionType> authenticatedUsersAllowed =
                [
                    new RolePermissionType
                    {
                        RoleId = registrarAdminRole,
                        Permissions = registrarAdminPermissions
                    }
                ];
                administration.RegisterTickets.RolePermissions = authenticatedUsersAllowed;
                administration.UnregisterTickets.RolePermissions = authenticatedUsersAllowed;
            }
        }
    }
}
