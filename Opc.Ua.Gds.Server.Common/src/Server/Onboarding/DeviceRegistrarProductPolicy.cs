using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Onboards the devices of the configured products: decides the DCA application of an
    /// identified device and whether it must update its software first, which managers devices
    /// are told about, and which applications a device may manage.
    /// </summary>
    public sealed class DeviceRegistrarProductPolicy :
        IDeviceRegistrarOnboardingPolicy,
        IDeviceRegistrarManagerProvider,
        IDeviceRegistrarApplicationAuthorization
    {
        private readonly DeviceRegistrarOptions m_options;
        private readonly IApplicationsDatabase m_applications;
        private readonly IDeviceRegistrarCertificateLifecycle m_devices;

        /// <summary>
        /// Creates the policy over the settings, the applications of the GDS and the device catalog.
        /// </summary>
        public DeviceRegistrarProductPolicy(
            DeviceRegistrarOptions options,
            IApplicationsDatabase applications,
            IDeviceRegistrarCertificateLifecycle devices)
        {
            m_options = options ?? throw new ArgumentNullException(nameof(options));
            m_applications = applications ?? throw new ArgumentNullException(nameof(applications));
            m_devices = devices ?? throw new ArgumentNullException(nameof(devices));
        }

        /// <summary>
        /// The DCA application takes its URI from the selected identity certificate, its name from
        /// the certificate subject and its product URI from the product the ticket names. A device
        /// whose software revision the product does not list is sent to the product's software
        /// update manager first.
        /// </summary>
        public ValueTask<DeviceRegistrarOnboardingDecision> EvaluateAsync(
            OnboardingIdentitySelection identity,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(identity);
            cancellationToken.ThrowIfCancellationRequested();
            BaseTicketType ticket = identity.MatchingTicket;
            DeviceRegistrarProductOptions product = m_options.Products.FirstOrDefault(candidate =>
                string.Equals(candidate.ManufacturerName, ticket.ManufacturerName, StringComparison.Ordinal) &&
                string.Equals(candidate.ModelName, ticket.ModelName, StringComparison.Ordinal)) ??
                throw new ServiceResultException(
                    StatusCodes.BadRequestNotAllowed,
                    "The registrar does not onboard devices of this product.");

            using Certificate certificate = Certificate.FromRawData(identity.SelectedIdentity.Span);
            string applicationUri = X509Utils.GetApplicationUrisFromCertificate(certificate)
                .FirstOrDefault(uri => Uri.TryCreate(uri, UriKind.Absolute, out _)) ??
                throw new ServiceResultException(StatusCodes.BadCertificateUriInvalid);
            var application = new ApplicationRecordDataType
            {
                ApplicationUri = applicationUri,
                ApplicationType = ApplicationType.Client,
                ApplicationNames = [new LocalizedText(
                    certificate.AsX509Certificate2().GetNameInfo(X509NameType.SimpleName, false))],
                ProductUri = product.ProductUri
            };

            ManagerDescription manager = null;
            if (product.SoftwareRevisions.Count > 0 &&
                !product.SoftwareRevisions.Contains(ticket.SoftwareRevision))
            {
                DeviceRegistrarManagerOptions updater = m_options.Managers.FirstOrDefault(candidate =>
                    string.Equals(candidate.Name, product.SoftwareUpdateManager, StringComparison.Ordinal)) ??
                    throw new ServiceResultException(
                        StatusCodes.BadConfigurationError,
                        "The software update manager of the product is not configured.");
                manager = ToDescription(updater);
            }

            return new ValueTask<DeviceRegistrarOnboardingDecision>(
                new DeviceRegistrarOnboardingDecision(application, manager != null, manager));
        }

        /// <summary>
        /// Every device is told about the configured managers.
        /// </summary>
        public ValueTask<ArrayOf<ManagerDescription>> GetManagersAsync(
            string productInstanceUri,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return new ValueTask<ArrayOf<ManagerDescription>>(
                m_options.Managers.Select(ToDescription).ToArrayOf());
        }

        /// <summary>
        /// A device may manage applications of the protocols its product lists. An application the
        /// GDS already holds stays with its owner: only the device that manages it may register it
        /// again, never another device, and never for a DCA or an application registered without
        /// the registrar.
        /// </summary>
        public async ValueTask<bool> CanManageAsync(
            string productInstanceUri,
            ApplicationRecordDataType application,
            string protocolUri,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(application);
            DeviceRegistrarDevice device = await m_devices
                .FindDeviceAsync(productInstanceUri, cancellationToken)
                .ConfigureAwait(false);
            ApplicationRecordDataType dca = device == null || device.DcaApplicationId.IsNull
                ? null
                : m_applications.GetApplication(device.DcaApplicationId);
            DeviceRegistrarProductOptions product = dca == null
                ? null
                : m_options.Products.FirstOrDefault(candidate =>
                    string.Equals(candidate.ProductUri, dca.ProductUri, StringComparison.Ordinal));
            if (product == null || !product.ManagedProtocolUris.Contains(protocolUri ?? string.Empty))
            {
                return false;
            }

            foreach (ApplicationRecordDataType existing in m_applications.FindApplications(application.ApplicationUri))
            {
                DeviceRegistrarApplicationBinding binding = await m_devices
                    .FindApplicationAsync(existing.ApplicationId, cancellationToken)
                    .ConfigureAwait(false);
                if (binding == null ||
                    binding.IsDca ||
                    !string.Equals(binding.ProductInstanceUri, productInstanceUri, StringComparison.Ordinal))
                {
                    return false;
                }
            }

            return true;
        }

        private static ManagerDescription ToDescription(DeviceRegistrarManagerOptions manager)
        {
            return new ManagerDescription
            {
                Name = new LocalizedText(manager.Name),
                IsRequired = manager.IsRequired,
                PurposeUri = manager.PurposeUri,
                ProtocolUri = manager.ProtocolUri,
                EndpointUrls = manager.EndpointUrls.ToArrayOf()
            };
        }
    }
}
