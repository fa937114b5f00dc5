/*
 * Turns registrar events into onboarding audit events raised on the server.
 * DeviceRegistrarAuditReporter is tied to one loaded set of onboarding nodes. Each of its report
 * methods returns at once when the server has auditing off. Otherwise it creates an event
 * instance, fills its onboarding-namespace children through Set, then initializes and raises it
 * through Report with the registrar object as source. HostedDeviceRegistrarAuditReporter fans each
 * report out to the node-manager reporters attached when the call begins, so a report made while
 * none is attached goes nowhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Onboarding;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Reports registrar events as onboarding audit events of the registrar object.
    /// </summary>
    public sealed class DeviceRegistrarAuditReporter : IDeviceRegistrarAuditReporter
    {
        private readonly IAuditEventServer m_server;
        private readonly ISystemContext m_context;
        /// <summary>
        /// Null when the nodes hold no DeviceRegistrarState, in which case events are initialized
        /// with a null source.
        /// </summary>
        private readonly NodeState? m_source;

        /// <summary>
        /// Initializes the reporter over the loaded onboarding nodes; the registrar is the source.
        /// </summary>
        public DeviceRegistrarAuditReporter(IAuditEventServer server, ISystemContext context, IReadOnlyList<NodeState> nodes)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            m_context = context ?? throw new ArgumentNullException(nameof(context));
            // Takes the first registrar found among the nodes and ignores any later one.
            m_source = (nodes ?? throw new ArgumentNullException(nameof(nodes))).OfType<DeviceRegistrarState>().FirstOrDefault();
        }

        /// <inheritdoc/>
        public ValueTask ReportIdentityAcceptedAsync(
            ISystemContext context,
            OnboardingIdentitySelection selection,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(selection);
            // Cancellation is checked before the auditing test, so a cancelled token throws even
            // when auditing is off.
            cancellationToken.ThrowIfCancellationRequested();
            if (!m_server.Auditing)
            {
                return default;
            }
            // The event instance is built on the reporter's own context, while Report initializes
            // and raises it on the caller's context when one is given.
            AuditEventState e = OpcUaOnboardingExtensions.CreateInstanceOfDeviceIdentityAcceptedAuditEventType(m_context, null, default);
            Set(e, "ProductInstanceUri", selection.ProductInstanceUri);
            Set(e, "Certificate", selection.SelectedIdentity);
            Set(e, "Ticket", selection.EncodedTicket);
            Set(e, "Composite", selection.EncodedComposite);
            Report(context, e, "The device identity was accepted.", true);
            return default;
        }

        /// <inheritdoc/>
        public ValueTask ReportSoftwareStatusAsync(
            ISystemContext context,
            string productInstanceUri,
            bool status,
            string softwareRevision,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (!m_server.Auditing)
            {
                return default;
            }
            AuditEventState e = OpcUaOnboardingExtensions.CreateInstanceOfDeviceSoftwareUpdatedAuditEventType(m_context, null, default);
            Set(e, "ProductInstanceUri", productInstanceUri);
            Set(e, "SoftwareRevision", softwareRevision);
            // The status reported by the device becomes the event's status, so a failed update
            // yields a failed audit event; identity acceptance always reports true.
            Report(context, e, "The device software status was updated.", status);
            return default;
        }

        private void Set(AuditEventState e, string browseName, object value)
        {
            // The index is looked up, or appended when the namespace is absent from the table, on
            // every call, so the child names resolve in the onboarding namespace whatever index it
            // has on this server.
            var name = new QualifiedName(browseName, m_context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Onboarding.Namespaces.OpcUaOnboarding));
            e.SetChildValue(m_context, name, value, false);
        }

        private void Report(ISystemContext context, AuditEventState e, string message, bool status)
        {
            // A null caller context falls back to the server's default audit context, and the same
            // fallback is used when the event is raised.
            e.Initialize(
                context ?? m_server.DefaultAuditContext,
                m_source,
                EventSeverity.Medium,
                new LocalizedText(message),
                status,
                DateTime.UtcNow);
            m_server.ReportAuditEvent(context ?? m_server.DefaultAuditContext, e);
        }
    }

    /// <summary>
    /// The audit reporter of a hosted registrar: it forwards to the reporters of the registrar
    /// node managers while they are attached, and drops reports while none is.
    /// </summary>
    public sealed class HostedDeviceRegistrarAuditReporter : IDeviceRegistrarAuditReporter
    {
        private readonly object m_lock = new();
        /// <summary>
        /// The array is replaced, never changed in place: writers build a new array under the lock,
        /// and readers take a snapshot without locking.
        /// </summary>
        private DeviceRegistrarAuditReporter[] m_reporters = [];

        /// <summary>
        /// Forwards reports to the reporter of a node manager.
        /// </summary>
        public void Attach(DeviceRegistrarAuditReporter reporter)
        {
            ArgumentNullException.ThrowIfNull(reporter);
            lock (m_lock)
            {
                // Attaching the same reporter twice adds it twice, so each report reaches it twice
                // until Detach removes both entries.
                m_reporters = [.. m_reporters, reporter];
            }
        }

        /// <summary>
        /// Stops forwarding to the reporter of a node manager.
        /// </summary>
        public void Detach(DeviceRegistrarAuditReporter reporter)
        {
            lock (m_lock)
            {
                // Removes every entry that is this same instance, compared by reference, and keeps
                // the rest in order.
                m_reporters = [.. m_reporters.Where(r => !ReferenceEquals(r, reporter))];
            }
        }

        /// <inheritdoc/>
        public async ValueTask ReportIdentityAcceptedAsync(
            ISystemContext context,
            OnboardingIdentitySelection selection,
            CancellationToken cancellationToken = default)
        {
            // The array is read once, so an attach or detach during the loop affects only later
            // reports. Reporters run one after another, and an exception from one stops the rest.
            foreach (DeviceRegistrarAuditReporter reporter in Volatile.Read(ref m_reporters))
            {
                await reporter.ReportIdentityAcceptedAsync(context, selection, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <inheritdoc/>
        public async ValueTask ReportSoftwareStatusAsync(
            ISystemContext context,
            string productInstanceUri,
            bool status,
            string softwareRevision,
            CancellationToken cancellationToken = default)
        {
            foreach (DeviceRegistrarAuditReporter reporter in Volatile.Read(ref m_reporters))
            {
                await reporter.ReportSoftwareStatusAsync(context, productInstanceUri, status, softwareRevision, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
