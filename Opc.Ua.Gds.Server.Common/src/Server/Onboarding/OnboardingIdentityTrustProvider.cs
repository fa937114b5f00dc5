/*
 * Decides whether a lease presenter's identity certificate chains to the certificate authorities
 * recorded in a matching ticket, checked through the DeviceIdentityAuthorities trust list.
 * IsTrustedAsync first requires every ticket authority and issuer certificate to be a non-empty,
 * exact DER encoding. It then reads the full trust list and pools the ticket intermediates, the
 * caller's issuers and the trust-list certificates as intermediates, with the trust list's CRLs as
 * revocation data. The certificate manager validates the identity with only the ticket's
 * authorities as roots and strict options. Unknown revocation status is tolerated only when the
 * identity carries neither revocation-location extension, and that case is logged.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Authenticates lease presenters against the privately managed device identity CAs.
    /// </summary>
    public sealed class OnboardingIdentityTrustProvider
        : IOnboardingIdentityTrustProvider
    {
        /// <inheritdoc />
        public async ValueTask<bool> IsTrustedAsync(
            Certificate identity,
            CertificateCollection issuers,
            BaseTicketType matchingTicket,
            CancellationToken cancellationToken = default)
        {
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }

            if (issuers == null)
            {
                throw new ArgumentNullException(nameof(issuers));
            }

            if (matchingTicket == null)
            {
                throw new ArgumentNullException(nameof(matchingTicket));
            }

            // Cancellation is checked once before parsing; after that, the token is only handed to
            // the async calls.
            cancellationToken.ThrowIfCancellationRequested();
            // Roots come only from the ticket, never from the trust list. Intermediates accumulate
            // from the ticket, the caller and the trust list below.
            var authorities = new List<ByteString>();
            var intermediates = new List<ByteString>();
            for (int i = 0; i < matchingTicket.Authorities.Count; i++)
            {
                CertificateAuthorityType authority = matchingTicket.Authorities[i];
                // A null authority, an empty certificate or a non-exact encoding rejects the whole
                // ticket rather than being skipped, so a partly malformed ticket never
                // authenticates.
                if (authority == null
                    || authority.AuthorityCertificate.IsEmpty
                    || !IsExactCertificateDer(authority.AuthorityCertificate))
                {
                    return false;
                }

                authorities.Add(
                    ByteString.From(authority.AuthorityCertificate.Span));
                // Each authority's issuer certificates get the same emptiness and exact-encoding
                // check as the authority itself.
                for (int j = 0;
                    j < authority.IssuerCertificates.Count;
                    j++)
                {
                    ByteString intermediate =
                        authority.IssuerCertificates[j];
                    if (intermediate.IsEmpty
                        || !IsExactCertificateDer(intermediate))
                    {
                        return false;
                    }

                    intermediates.Add(ByteString.From(intermediate.Span));
                }
            }

            // A ticket with no authorities would leave the trust scope without roots, so it is
            // refused before the trust list is read.
            if (authorities.Count == 0)
            {
                return false;
            }

            // All masks are requested because trusted and issuer certificates feed the
            // intermediate pool, and both CRL sets feed revocation checking.
            TrustListData trustList = await m_certificateManager
                .ReadTrustListAsync(
                DeviceIdentityAuthorities,
                TrustListMasks.All,
                cancellationToken)
                .ConfigureAwait(false);

            // Declared outside the try so the finally block can release it even when an exception
            // occurs before it is assigned.
            CertificateCollection presentedIssuers = null;
            try
            {
                // Caller-supplied issuers are only added as intermediates, so they cannot act as
                // roots.
                foreach (var issuer in issuers)
                {
                    intermediates.Add(ByteString.From(issuer.RawData));
                }

                // Trusted certificates from the trust list are also pooled as intermediates, not
                // anchors; anchoring stays with the ticket's authorities.
                foreach (var intermediate
                    in trustList.TrustedCertificates)
                {
                    intermediates.Add(ByteString
                        .From(intermediate.RawData));
                }

                foreach (var issuer in trustList.IssuerCertificates)
                {
                    intermediates.Add(ByteString.From(issuer.RawData));
                }

                // Despite its name, this list holds the CRL encodings from both the trusted and
                // issuer CRL sets, and it becomes the scope's third element.
                var currentIssuers = new List<ByteString>();
                foreach (var crl in trustList.TrustedCrls)
                {
                    currentIssuers.Add(ByteString.From(crl.RawData));
                }

                foreach (var crl in trustList.IssuerCrls)
                {
                    currentIssuers.Add(ByteString.From(crl.RawData));
                }

                // Looks for the two extensions the warning message names, matched by their OID
                // strings.
                bool hasRevocationData = HasExtension(
                                        identity,
                                        "2.5.29.31")
                                    || HasExtension(
                                        identity,
                                        "1.3.6.1.5.5.7.1.1");
                // Without either extension, the identity names no place to obtain revocation data,
                // so the revocation requirement is relaxed below and a warning is recorded.
                if (!hasRevocationData)
                {
                    m_logger.IdentityRevocationCheckSkipped();
                }

                // The validated collection holds only the identity; its issuers reach the
                // validator through the trust scope instead.
                presentedIssuers = [identity];

                // AcceptError always returns false, so no validation error can be overridden.
                // Example: an identity with a CRL distribution point whose status cannot be
                // determined fails, while one with neither extension passes that particular check.
                var options = new CertificateValidationOptions
                {
                    TrustScope = new CertificateValidationScope(
                        authorities.ToArrayOf(),
                        intermediates.ToArrayOf(),
                        currentIssuers.ToArrayOf()),
                    AutoAcceptUntrustedCertificates = false,
                    RejectSHA1SignedCertificates = true,
                    RejectUnknownRevocationStatus = hasRevocationData,
                    MinimumCertificateKeySize = 2048,
                    AcceptError = static (_, _) => false,
                    RecordRejectedCertificates = false
                };
                return (await m_certificateManager
                    .ValidateAsync(
                        presentedIssuers,
                        DeviceIdentityAuthorities,
                        options,
                        cancellationToken)
                    .ConfigureAwait(false)).IsValid;
            }
            finally
            {
                // Both collections are disposed whether validation returns a result or throws.
                presentedIssuers?.Dispose();
                trustList?.Dispose();
            }
        }

        /// <summary>
        /// Returns true only when the bytes parse as a certificate whose RawData equals the input
        /// byte for byte. Input the parser accepts but whose RawData differs is rejected, and the
        /// two caught parse exception types yield false instead of propagating.
        /// </summary>
        private static bool IsExactCertificateDer(ByteString encoded)
        {
            try
            {
                using var certificate = Certificate.FromRawData(
                    encoded.ToArray());
                return certificate.RawData.AsSpan()
                    .SequenceEqual(encoded.Span);
            }
            catch (CryptographicException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Linear scan with an ordinal OID comparison; an extension with a null Oid never matches.
        /// </summary>
        private static bool HasExtension(
            Certificate certificate,
            string oid)
        {
            foreach (X509Extension extension in certificate.Extensions)
            {
                if (string.Equals(
                    extension.Oid?.Value,
                    oid,
                    StringComparison.Ordinal))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Trust list containing roots allowed to outlive and authenticate leases.
        /// </summary>
        public static TrustListIdentifier DeviceIdentityAuthorities
        { get; } = new("DeviceIdentityAuthorities");

        /// <summary>
        /// Supplies both the trust list and the validation used by IsTrustedAsync.
        /// </summary>
        private readonly ICertificateManager m_certificateManager;
        private readonly ILogger<OnboardingIdentityTrustProvider> m_logger;

        /// <summary>
        /// Initializes the provider.
        /// </summary>
        public OnboardingIdentityTrustProvider(
            ICertificateManager certificateManager,
            ILogger<OnboardingIdentityTrustProvider> logger)
        {
            m_certificateManager = certificateManager ??
                throw new ArgumentNullException(nameof(certificateManager));
            m_logger = logger ??
                throw new ArgumentNullException(nameof(logger));
        }
    }
}
