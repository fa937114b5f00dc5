using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    /// <summary>
    /// How a certificate chain is validated.
    /// </summary>
    public sealed class CertificateValidationOptions
    {
        /// <summary>
        /// Whether the leaf must allow digital signatures.
        /// </summary>
        public bool ValidateForSigning { get; set; }

        /// <summary>
        /// Whether a chain whose only fault is that it is not trusted is accepted.
        /// </summary>
        public bool AutoAcceptUntrustedCertificates { get; set; }

        /// <summary>
        /// Whether certificates signed with SHA-1 are rejected.
        /// </summary>
        public bool RejectSHA1SignedCertificates { get; set; } = true;

        /// <summary>
        /// Whether a missing CRL of an issuer rejects the chain.
        /// </summary>
        public bool RejectUnknownRevocationStatus { get; set; }

        /// <summary>
        /// The smallest accepted RSA key in bits.
        /// </summary>
        public ushort MinimumCertificateKeySize { get; set; } = 2048;

        /// <summary>
        /// Decides whether a suppressible error is accepted for a certificate; null rejects.
        /// </summary>
        public Func<Certificate, ServiceResult, bool>? AcceptError { get; set; }

        /// <summary>
        /// Whether rejected chains are copied to the rejected store.
        /// </summary>
        public bool RecordRejectedCertificates { get; set; } = true;

        /// <summary>
        /// When set, the chain is checked against this material instead of the trust list stores.
        /// </summary>
        public CertificateValidationScope? TrustScope { get; set; }

        /// <summary>
        /// The options a security configuration implies.
        /// </summary>
        public static CertificateValidationOptions From(SecurityConfiguration configuration)
        {
            return new CertificateValidationOptions
            {
                AutoAcceptUntrustedCertificates = configuration.AutoAcceptUntrustedCertificates,
                RejectSHA1SignedCertificates = configuration.RejectSHA1SignedCertificates,
                RejectUnknownRevocationStatus = configuration.RejectUnknownRevocationStatus,
                MinimumCertificateKeySize = configuration.MinimumCertificateKeySize
            };
        }
    }

    /// <summary>
    /// Explicit trust material (DER certificates and CRLs) a chain is validated against.
    /// </summary>
    public sealed class CertificateValidationScope
    {
        /// <summary>
        /// Creates a scope.
        /// </summary>
        public CertificateValidationScope(
            ArrayOf<ByteString> trustedCertificates,
            ArrayOf<ByteString> issuerCertificates,
            ArrayOf<ByteString> crls)
        {
            TrustedCertificates = trustedCertificates;
            IssuerCertificates = issuerCertificates;
            Crls = crls;
        }

        /// <summary>
        /// The trusted certificates.
        /// </summary>
        public ArrayOf<ByteString> TrustedCertificates { get; }

        /// <summary>
        /// The issuer certificates.
        /// </summary>
        public ArrayOf<ByteString> IssuerCertificates { get; }

        /// <summary>
        /// The CRLs.
        /// </summary>
        public ArrayOf<ByteString> Crls { get; }
    }

    /// <summary>
    /// The outcome of a validation.
    /// </summary>
    public sealed class CertificateValidationResult
    {
        /// <summary>
        /// Creates a result from the errors left after acceptance.
        /// </summary>
        public CertificateValidationResult(IReadOnlyList<ServiceResult> errors)
        {
            Errors = errors;
        }

        /// <summary>
        /// A valid result.
        /// </summary>
        public static CertificateValidationResult Valid { get; } = new([]);

        /// <summary>
        /// The errors that reject the chain; empty when valid.
        /// </summary>
        public IReadOnlyList<ServiceResult> Errors { get; }

        /// <summary>
        /// True when nothing rejects the chain.
        /// </summary>
        public bool IsValid => Errors.Count == 0;

        /// <summary>
        /// Good, or the code of the first error.
        /// </summary>
        public StatusCode StatusCode => IsValid ? StatusCodes.Good : Errors[0].StatusCode;

        /// <summary>
        /// Throws the first error.
        /// </summary>
        public void ThrowIfInvalid()
        {
            if (!IsValid)
            {
                throw new ServiceResultException(Errors[0]);
            }
        }
    }

    /// <summary>
    /// Raised for each suppressible error; a handler sets Accept to take the certificate.
    /// </summary>
    public sealed class CertificateValidationEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments.
        /// </summary>
        public CertificateValidationEventArgs(ServiceResult error, Certificate certificate)
        {
            Error = error;
            Certificate = certificate;
        }

        /// <summary>
        /// The error.
        /// </summary>
        public ServiceResult Error { get; }

        /// <summary>
        /// The certificate.
        /// </summary>
        public Certificate Certificate { get; }

        /// <summary>
        /// Whether the error is accepted.
        /// </summary>
        public bool Accept { get; set; }
    }

    /// <summary>
    /// Validates the certificates peers present.
    /// </summary>
    public interface ICertificateValidatorEx
    {
        /// <summary>
        /// Validates a chain (leaf first); throws a ServiceResultException (for example
        /// BadCertificateUntrusted) when it is rejected.
        /// </summary>
        Task ValidateAsync(CertificateCollection chain, CancellationToken ct = default);

        /// <summary>
        /// Validates a single certificate.
        /// </summary>
        Task ValidateAsync(Certificate certificate, CancellationToken ct = default);
    }

    /// <summary>
    /// Validates peer certificates against the trusted and issuer stores of a security
    /// configuration; rejected certificates are copied to the rejected store.
    /// </summary>
    public class CertificateValidator : ICertificateValidatorEx
    {
        private readonly ITelemetryContext m_telemetry;
        private readonly ILogger m_logger;
        private readonly ConcurrentDictionary<string, byte> m_validated = new(StringComparer.OrdinalIgnoreCase);
        private CertificateStoreIdentifier? m_trustedStore;
        private CertificateStoreIdentifier? m_issuerStore;
        private CertificateStoreIdentifier? m_rejectedStore;
        private int m_maxRejectedCertificates;
        private bool m_useValidatedCertificates;
        private CertificateValidationOptions m_options = new();

        /// <summary>
        /// Creates a validator that trusts nothing until it is updated.
        /// </summary>
        public CertificateValidator(ITelemetryContext telemetry)
        {
            m_telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
            m_logger = telemetry.CreateLogger<CertificateValidator>();
        }

        /// <summary>
        /// Raised for each suppressible error of a chain.
        /// </summary>
        public event EventHandler<CertificateValidationEventArgs>? CertificateValidation;

        /// <summary>
        /// Whether untrusted certificates are accepted.
        /// </summary>
        public bool AutoAcceptUntrustedCertificates
        {
            get => m_options.AutoAcceptUntrustedCertificates;
            set => m_options.AutoAcceptUntrustedCertificates = value;
        }

        /// <summary>
        /// Takes the stores and rules of a security configuration.
        /// </summary>
        public void Update(SecurityConfiguration configuration)
        {
            ArgumentNullException.ThrowIfNull(configuration);
            m_trustedStore = configuration.TrustedPeerCertificates;
            m_issuerStore = configuration.TrustedIssuerCertificates;
            m_rejectedStore = configuration.RejectedCertificateStore;
            m_maxRejectedCertificates = configuration.MaxRejectedCertificates;
            m_useValidatedCertificates = configuration.UseValidatedCertificates;
            m_options = CertificateValidationOptions.From(configuration);
            m_validated.Clear();
        }

        /// <summary>
        /// Takes stores and options explicitly.
        /// </summary>
        public void Update(
            CertificateStoreIdentifier? trustedStore,
            CertificateStoreIdentifier? issuerStore,
            CertificateStoreIdentifier? rejectedStore,
            CertificateValidationOptions options,
            int maxRejectedCertificates = 5)
        {
            m_trustedStore = trustedStore;
            m_issuerStore = issuerStore;
            m_rejectedStore = rejectedStore;
            m_options = options ?? throw new ArgumentNullException(nameof(options));
            m_maxRejectedCertificates = maxRejectedCertificates;
            m_validated.Clear();
        }

        /// <summary>
        /// Validates a platform certificate; the form the transport's validation handler takes.
        /// </summary>
        public async ValueTask ValidateAsync(X509Certificate2 certificate, CancellationToken ct)
        {
            using var wrapped = Certificate.FromRawData(certificate.RawData);
            await ValidateAsync(wrapped, ct).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task ValidateAsync(Certificate certificate, CancellationToken ct = default)
        {
            using var chain = new CertificateCollection { certificate };
            await ValidateAsync(chain, ct).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task ValidateAsync(CertificateCollection chain, CancellationToken ct = default)
        {
            CertificateValidationResult result = await ValidateChainAsync(chain, ct).ConfigureAwait(false);
            result.ThrowIfInvalid();
        }

        /// <summary>
        /// Validates a chain with the configured options and returns the outcome.
        /// </summary>
        public Task<CertificateValidationResult> ValidateChainAsync(CertificateCollection chain, CancellationToken ct = default)
        {
            return ValidateChainAsync(chain, m_trustedStore, m_issuerStore, m_options, ct);
        }

        /// <summary>
        /// Validates a chain against stores (or the scope of the options) and applies the
        /// acceptance rules: auto-accept of untrusted chains, the AcceptError callback and the
        /// CertificateValidation event.
        /// </summary>
        public async Task<CertificateValidationResult> ValidateChainAsync(
            CertificateCollection chain,
            CertificateStoreIdentifier? trustedStore,
            CertificateStoreIdentifier? issuerStore,
            CertificateValidationOptions options,
            CancellationToken ct)
        {
            ArgumentNullException.ThrowIfNull(chain);
            if (chain.Count == 0)
            {
                return new CertificateValidationResult([new ServiceResult(StatusCodes.BadCertificateInvalid)]);
            }
            Certificate leaf = chain[0];
            if (m_useValidatedCertificates && options.TrustScope == null && m_validated.ContainsKey(leaf.Thumbprint))
            {
                return CertificateValidationResult.Valid;
            }
            CertificateTrustMaterial material = options.TrustScope != null
                ? LoadScope(options.TrustScope)
                : await LoadMaterialAsync(trustedStore, issuerStore, ct).ConfigureAwait(false);
            try
            {
                List<ServiceResult> errors = Security.Certificates.CertificateValidation.Validate(chain, material, options, DateTime.UtcNow);
                var remaining = new List<ServiceResult>();
                foreach (ServiceResult error in errors)
                {
                    if (!Accept(leaf, error, options))
                    {
                        remaining.Add(error);
                    }
                }
                if (remaining.Count > 0)
                {
                    if (remaining.All(e => Security.Certificates.CertificateValidation.IsSuppressible(e.StatusCode)))
                    {
                        m_logger.CertificateRejectedSuppressible(leaf, string.Join(", ", remaining.Select(e => e.StatusCode.ToString())));
                    }
                    else
                    {
                        m_logger.CertificateRejected(leaf, remaining[0]);
                    }
                    if (options.RecordRejectedCertificates)
                    {
                        await SaveRejectedAsync(chain, ct).ConfigureAwait(false);
                    }
                    return new CertificateValidationResult(remaining);
                }
                if (options.TrustScope == null)
                {
                    m_validated.TryAdd(leaf.Thumbprint, 0);
                }
                return CertificateValidationResult.Valid;
            }
            finally
            {
                material.Trusted.ForEach(c => c.Dispose());
                material.Issuers.ForEach(c => c.Dispose());
            }
        }

        private bool Accept(Certificate leaf, ServiceResult error, CertificateValidationOptions options)
        {
            if (!Security.Certificates.CertificateValidation.IsSuppressible(error.StatusCode))
            {
                return false;
            }
            if (error.StatusCode.CodeBits == StatusCodes.BadCertificateUntrusted && options.AutoAcceptUntrustedCertificates)
            {
                m_logger.CertificateAutoAccepted(leaf);
                return true;
            }
            if (options.AcceptError != null)
            {
                try
                {
                    if (options.AcceptError(leaf, error))
                    {
                        m_logger.ErrorSuppressedByAcceptError(error.StatusCode.ToString(), error.LocalizedText.Text ?? string.Empty);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    m_logger.AcceptErrorCallbackFailed(e);
                    return false;
                }
            }
            EventHandler<CertificateValidationEventArgs>? handler = CertificateValidation;
            if (handler != null)
            {
                var args = new CertificateValidationEventArgs(error, leaf);
                try
                {
                    handler(this, args);
                }
                catch (Exception e)
                {
                    m_logger.ValidationHandlerFailed(e);
                    return false;
                }
                if (args.Accept)
                {
                    m_logger.ErrorSuppressedByValidationHandler(error.StatusCode.ToString(), error.LocalizedText.Text ?? string.Empty);
                    return true;
                }
            }
            return false;
        }

        private static CertificateTrustMaterial LoadScope(CertificateValidationScope scope)
        {
            var material = new CertificateTrustMaterial();
            foreach (ByteString trusted in scope.TrustedCertificates)
            {
                material.Trusted.Add(Certificate.FromRawData(trusted.Span));
            }
            foreach (ByteString issuer in scope.IssuerCertificates)
            {
                material.Issuers.Add(Certificate.FromRawData(issuer.Span));
            }
            foreach (ByteString crl in scope.Crls)
            {
                material.Crls.Add(new X509CRL(crl.ToArray()!));
            }
            return material;
        }

        /// <summary>
        /// The certificates and CRLs of the trusted and issuer stores, with the extra certificates
        /// the trust lists name.
        /// </summary>
        internal async Task<CertificateTrustMaterial> LoadMaterialAsync(
            CertificateStoreIdentifier? trustedStore,
            CertificateStoreIdentifier? issuerStore,
            CancellationToken ct)
        {
            var material = new CertificateTrustMaterial();
            await AddAsync(trustedStore, material.Trusted, material, ct).ConfigureAwait(false);
            await AddAsync(issuerStore, material.Issuers, material, ct).ConfigureAwait(false);
            return material;
        }

        private async Task AddAsync(CertificateStoreIdentifier? identifier, List<Certificate> target, CertificateTrustMaterial material, CancellationToken ct)
        {
            if (identifier == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(identifier.StorePath))
            {
                ICertificateStore? store = null;
                try
                {
                    store = identifier.OpenStore(m_telemetry);
                    if (store != null)
                    {
                        using CertificateCollection certificates = await store.EnumerateAsync(ct).ConfigureAwait(false);
                        target.AddRange(certificates.Select(c => c.AddRef()));
                        if (store.SupportsCRLs)
                        {
                            material.Crls.AddRange(await store.EnumerateCRLsAsync(ct).ConfigureAwait(false));
                        }
                    }
                }
                catch (Exception e) when (e is not OperationCanceledException)
                {
                    m_logger.IssuerStoreOpenFailed(identifier);
                }
                finally
                {
                    store?.Dispose();
                }
            }
            if (identifier is CertificateTrustList trustList)
            {
                foreach (CertificateIdentifier extra in trustList.TrustedCertificates)
                {
                    Certificate? certificate = await extra.FindAsync(false, null, m_telemetry, ct).ConfigureAwait(false);
                    if (certificate != null)
                    {
                        target.Add(certificate);
                    }
                }
            }
        }

        private async Task SaveRejectedAsync(CertificateCollection chain, CancellationToken ct)
        {
            if (m_rejectedStore == null || string.IsNullOrEmpty(m_rejectedStore.StorePath))
            {
                return;
            }
            try
            {
                using ICertificateStore? store = m_rejectedStore.OpenStore(m_telemetry);
                if (store != null)
                {
                    await store.AddRejectedAsync(chain, m_maxRejectedCertificates, ct).ConfigureAwait(false);
                }
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                m_logger.ResultDetailError(e.Message);
            }
        }
    }
}
