/*
 * Turns a certificate that is already in the application store into the server's active
 * certificate for one certificate type. The certificate manager and the configured slot for the
 * type are resolved first. The slot's store is opened through the manager when the manager also
 * resolves stores, and through the slot itself otherwise. The certificate is then loaded by
 * thumbprint together with its private key, using the password that the manager's password
 * provider gives for the slot, and passed to UpdateApplicationCertificateAsync. A missing manager,
 * slot, store or certificate ends the call with a ServiceResultException.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Makes a certificate of the application store the server's certificate of its type: the
    /// certificate is loaded with its private key and handed to the certificate manager, which
    /// tells the server's channels.
    /// </summary>
    public sealed class ServerApplicationCertificateActivator : IServerApplicationCertificateActivator
    {
        private readonly ApplicationConfiguration m_configuration;
        private readonly ITelemetryContext m_telemetry;

        /// <summary>Creates the activator of the application.</summary>
        public ServerApplicationCertificateActivator(ApplicationConfiguration configuration, ITelemetryContext? telemetry = null)
        {
            m_configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            // Without a telemetry context, the Null context is passed on when the slot opens its
            // own store.
            m_telemetry = telemetry ?? TelemetryContext.Null;
        }

        /// <inheritdoc/>
        public async ValueTask ActivateAsync(NodeId certificateType, string thumbprint, CancellationToken cancellationToken = default)
        {
            ICertificateManager manager = m_configuration.CertificateManager ??
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "The application has no certificate manager.");
            // The slot decides the store path and type. A null StorePath is passed to the resolver
            // as an empty string, and when the resolver returns null the slot opens the store
            // itself.
            CertificateIdentifier slot = m_configuration.SecurityConfiguration.FindApplicationCertificate(certificateType) ??
                throw ServiceResultException.Create(StatusCodes.BadInvalidArgument, "The application has no certificate of type {0}.", certificateType);
            using ICertificateStore store = (manager as ICertificateStoreResolver)?.OpenCertificateStore(slot.StorePath ?? string.Empty, slot.StoreType, false) ??
                slot.OpenStore(m_telemetry) ??
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "The application store cannot be opened.");
            using Certificate certificate = await store.LoadPrivateKeyAsync(
                thumbprint,
                null,
                null,
                certificateType,
                (manager as CertificateManager)?.CertificatePasswordProvider?.GetPassword(slot),
                cancellationToken).ConfigureAwait(false) ??
                throw ServiceResultException.Create(StatusCodes.BadCertificateInvalid, "The store holds no certificate {0} with its private key.", thumbprint);
            // No issuer chain is passed. The using declarations dispose the loaded certificate and
            // the store only after this awaited update has finished.
            await manager.UpdateApplicationCertificateAsync(certificateType, certificate, null, cancellationToken).ConfigureAwait(false);
        }
    }
}
