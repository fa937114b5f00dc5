/*
 * Authenticates a QUIC channel by validating its leaf certificate against the External
 * Authentication Authorities trust list, then asks an injected policy for a registration decision
 * and checks that decision against the certificate's URIs. EvaluateAsync reads the trust list
 * through the certificate manager, builds an explicit trust scope from it and validates under
 * strict options. An untrusted or incomplete chain returns null, meaning an unknown client, while
 * other failures throw. ValidateResult rejects policy decisions whose URIs or software update
 * fields are inconsistent.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Onboarding;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Authenticates a QUIC channel using the GDS-managed External
    /// Authentication Authorities trust-list scope.
    /// </summary>
    public sealed class ExternalAuthenticationProvider :
        IDeviceRegistrarExternalAuthenticationProvider
    {
        /// <summary>
        /// Used both to read the trust list and as the scope name passed to validation, so both
        /// steps see the same store.
        /// </summary>
        public static TrustListIdentifier AuthenticationAuthorities { get; } =
            new TrustListIdentifier("ExternalAuthenticationAuthorities");

        public ExternalAuthenticationProvider(
            ICertificateManager certificates,
            IDeviceRegistrarExternalAuthenticationPolicy policy)
        {
            // Both dependencies are required; a null argument fails at construction rather than
            // during evaluation.
            m_certificates = certificates ??
                throw new ArgumentNullException(nameof(certificates));
            m_policy = policy ?? throw new ArgumentNullException(nameof(policy));
        }

        public async ValueTask<DeviceRegistrarExternalAuthenticationResult> EvaluateAsync(
            ByteString channelCertificate,
            CancellationToken cancellationToken = default)
        {
            // Cancellation is checked before any parsing or trust list I/O.
            cancellationToken.ThrowIfCancellationRequested();

            // An empty certificate is treated as invalid input, not as an unknown client.
            if (channelCertificate.IsEmpty)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }

            using Certificate certificate = Certificate.FromRawData(channelCertificate.ToArray());

            // The parsed certificate's raw data must match the received bytes exactly, so the
            // certificate that is validated is the one presented. A CA certificate is never
            // accepted as a channel identity.
            if (!certificate.RawData.AsSpan().SequenceEqual(channelCertificate.Span) ||
                X509Utils.IsCertificateAuthority(certificate))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid);
            }

            using TrustListData trustList = await m_certificates
                .ReadTrustListAsync(
                    AuthenticationAuthorities,
                    TrustListMasks.All,
                    cancellationToken)
                .ConfigureAwait(false);

            var trustedCertificateData = new List<ByteString>();
            var issuerCertificateData = new List<ByteString>();
            var crlData = new List<ByteString>();
            // Every trusted entry must be a CA. A trust list that holds a leaf certificate is a
            // configuration error rather than a reason to reject the client.
            foreach (Certificate trustedCertificate in trustList.TrustedCertificates)
            {
                if (!X509Utils.IsCertificateAuthority(trustedCertificate))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadConfigurationError,
                        "External authentication requires CA trust anchors.");
                }
                trustedCertificateData.Add(ByteString.From(trustedCertificate.RawData.AsSpan()));
            }
            // An empty trusted set is reported as misconfiguration, so a missing CA is not
            // mistaken for an untrusted client.
            if (trustedCertificateData.Count == 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadConfigurationError,
                    "No external authentication CA is configured.");
            }
            foreach (Certificate issuerCertificate in trustList.IssuerCertificates)
            {
                issuerCertificateData.Add(
                    ByteString.From(issuerCertificate.RawData.AsSpan()));
            }
            // Trusted and issuer CRLs are merged into one list for the validation scope.
            foreach (X509CRL trustedCrl in trustList.TrustedCrls)
            {
                crlData.Add(ByteString.From(trustedCrl.RawData.AsSpan()));
            }
            foreach (X509CRL issuerCrl in trustList.IssuerCrls)
            {
                crlData.Add(ByteString.From(issuerCrl.RawData.AsSpan()));
            }

            using var peerCertificates = new CertificateCollection { certificate };

            // Validation uses only this explicit scope. It auto-accepts nothing, rejects SHA-1
            // signatures, unknown revocation status and keys under 2048 bits, lets the AcceptError
            // callback accept no error, and does not record rejected certificates.
            CertificateValidationResult result = await m_certificates
                .ValidateAsync(
                    peerCertificates,
                    AuthenticationAuthorities,
                    new CertificateValidationOptions
                    {
                        TrustScope = new CertificateValidationScope(
                            trustedCertificateData.ToArrayOf(),
                            issuerCertificateData.ToArrayOf(),
                            crlData.ToArrayOf()),
                        AutoAcceptUntrustedCertificates = false,
                        RejectSHA1SignedCertificates = true,
                        RejectUnknownRevocationStatus = true,
                        MinimumCertificateKeySize = 2048,
                        AcceptError = static (_, _) => false,
                        RecordRejectedCertificates = false
                    },
                    cancellationToken)
                .ConfigureAwait(false);
            if (!result.IsValid)
            {
                // External authentication never interactively accepts an
                // untrusted peer certificate. Untrusted or incomplete chains
                // become an unknown-client decision; all other failures are explicit.
                foreach (ServiceResult error in result.Errors)
                {
                    // The first error that is not untrusted or chain-incomplete is thrown as is.
                    // For example, a revoked issuer makes the call fail instead of returning null.
                    if (error.StatusCode != StatusCodes.BadCertificateUntrusted &&
                        error.StatusCode != StatusCodes.BadCertificateChainIncomplete)
                    {
                        throw new ServiceResultException(error);
                    }
                }
                // The overall status is checked as well, so a failure not listed in Errors still
                // throws.
                if (result.StatusCode != StatusCodes.BadCertificateUntrusted &&
                    result.StatusCode != StatusCodes.BadCertificateChainIncomplete)
                {
                    result.ThrowIfInvalid();
                }
                // Null tells the caller the client is unknown and no decision was made.
                return null;
            }

            X509SubjectAltNameExtension subjectAltName = certificate.FindExtension<X509SubjectAltNameExtension>();
            var applicationUris = new List<string>();
            if (subjectAltName is not null)
            {
                foreach (string uri in subjectAltName.Uris)
                {
                    // Only absolute URIs are kept, with duplicates removed and order preserved.
                    // For example, "urn:a", "urn:a" and "not a uri" yield just "urn:a".
                    if (Uri.TryCreate(uri, UriKind.Absolute, out _) &&
                        !applicationUris.Contains(uri))
                    {
                        applicationUris.Add(uri);
                    }
                }
            }
            // A certificate without a usable URI cannot be matched to a product or application, so
            // it is rejected.
            if (applicationUris.Count == 0)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateUriInvalid);
            }

            // The policy receives the received channel bytes and the filtered URI list.
            DeviceRegistrarExternalAuthenticationResult decision = await m_policy
                .EvaluateAsync(
                    ByteString.From(channelCertificate.Span),
                    applicationUris.ToArrayOf(),
                    cancellationToken)
                .ConfigureAwait(false);
            // The policy's answer is checked before it is returned, so a decision that does not
            // match the certificate never reaches the caller.
            ValidateResult(decision, applicationUris.ToArrayOf());
            return decision;
        }

        internal static void ValidateResult(
            DeviceRegistrarExternalAuthenticationResult result,
            ArrayOf<string> certificateUris)
        {
            // The result must be non-null, name a ProductInstanceUri and an ApplicationUri that
            // both appear among the certificate URIs, and keep RequiresSoftwareUpdate in step with
            // a present SoftwareUpdateManager. For example, RequiresSoftwareUpdate true with a
            // null manager fails. A manager with no endpoint URLs or a blank PurposeUri also
            // fails.
            if (result is null ||
                string.IsNullOrEmpty(result.ProductInstanceUri) ||
                !certificateUris.Contains(result.ProductInstanceUri) ||
                result.Decision?.Application is null ||
                !certificateUris.Contains(
                    result.Decision.Application.ApplicationUri ?? string.Empty) ||
                result.Decision.RequiresSoftwareUpdate !=
                    (result.Decision.SoftwareUpdateManager is not null) ||
                (result.Decision.SoftwareUpdateManager is not null &&
                    (result.Decision.SoftwareUpdateManager.EndpointUrls.IsEmpty ||
                    string.IsNullOrWhiteSpace(
                        result.Decision.SoftwareUpdateManager.PurposeUri))))
            {
                throw new ServiceResultException(StatusCodes.BadConfigurationError);
            }
        }

        private readonly ICertificateManager m_certificates;
        private readonly IDeviceRegistrarExternalAuthenticationPolicy m_policy;
    }
}
