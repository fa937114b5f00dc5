/*
 * Decides whether a ticket-authority certificate chain is trusted under the TicketAuthorities
 * trust list. For a chain from a Device ticket, its first certificate must appear byte for byte
 * among the trust list's trusted certificates; OutOfBand chains skip that step. Both kinds then go
 * through certificate-manager validation for signing with strict options, including rejection of
 * unknown revocation status.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;
using Opc.Ua;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Authenticates ticket-authority chains using the app-managed onboarding trust list.
    /// </summary>
    public sealed class OnboardingTicketTrustProvider : IOnboardingTicketTrustProvider
    {
        /// <inheritdoc />
        public async ValueTask<bool> IsTrustedAsync(
            CertificateCollection certificates,
            OnboardingTicketSource source,
            CancellationToken ct = default)
        {
            if (certificates == null)
            {
                throw new ArgumentNullException(nameof(certificates));
            }

            // Only the two known sources are accepted; any other enum value throws rather than
            // returning false.
            if (source != OnboardingTicketSource.Device
                && source != OnboardingTicketSource.OutOfBand)
            {
                throw new ArgumentOutOfRangeException(nameof(source));
            }

            ct.ThrowIfCancellationRequested();

            // An empty collection is reported as untrusted rather than as an error.
            if (certificates.Count == 0)
            {
                return false;
            }

            // Device authorities must be directly trusted; server authorities only need
            // to chain to the ticket authority trust list.
            if (source == OnboardingTicketSource.Device)
            {
                // Only trusted certificates are read, because just the chain's first element is
                // compared against them.
                TrustListData trustList = await m_certificateManager.ReadTrustListAsync(
                    TicketAuthorities,
                    TrustListMasks.TrustedCertificates,
                    ct).ConfigureAwait(false);
                using (trustList)
                {
                    bool found = false;
                    foreach (var trusted in trustList.TrustedCertificates)
                    {
                        // Compares full encodings, so a certificate that matches by subject or key
                        // but differs in any byte is not found.
                        if (trusted.RawData.AsSpan()
                            .SequenceEqual(
                                certificates[0].RawData.AsSpan()))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        return false;
                    }
                }
            }

            // No explicit trust scope is set, so validation depends on the TicketAuthorities list
            // passed below. Revocation status must be known, so a chain whose revocation data is
            // unavailable fails.
            var options = new CertificateValidationOptions
            {
                ValidateForSigning = true,
                AutoAcceptUntrustedCertificates = false,
                RejectSHA1SignedCertificates = true,
                RejectUnknownRevocationStatus = true,
                MinimumCertificateKeySize = 2048,
                AcceptError = static (_, _) => false
            };
            CertificateValidationResult result = await m_certificateManager.ValidateAsync(
                certificates,
                TicketAuthorities,
                options,
                ct).ConfigureAwait(false);
            return result.IsValid;
        }

        /// <summary>
        /// Trust list containing app-managed onboarding ticket-authority roots.
        /// </summary>
        public static TrustListIdentifier TicketAuthorities { get; } = new("TicketAuthorities");

        /// <summary>
        /// Initializes the provider.
        /// </summary>
        public OnboardingTicketTrustProvider(ICertificateManager certificateManager)
        {
            m_certificateManager = certificateManager ?? throw new ArgumentNullException(nameof(certificateManager));
        }

        private readonly ICertificateManager m_certificateManager;
    }
}
