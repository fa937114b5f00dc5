using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Diagnostics.Metrics;
using System.Formats.Asn1;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Validation = Opc.Ua.Security.Certificates.CertificateValidation;
using Opc.Ua.Security.Certificates;

using static Opc.Ua.CertificateStoreType;
using System.Net.NetworkInformation;
using System.Threading.Channels;

namespace Opc.Ua
{
    internal static partial class CertificateManagerLog
    {
        /// <summary>
        /// Debug level, because skipping an already registered trust list is expected and not a
        /// fault.
        /// </summary>
        [LoggerMessage(EventId = 60, Level = LogLevel.Debug,
            Message = "Trust list '{TrustList}' is already registered, skipping.")]
        public static partial void TrustListAlreadyRegistered(
            this ILogger logger,
            string trustList);

        /// <summary>
        /// The exception is logged but not thrown, so the application certificate is still sent, as
        /// the leaf only, when the issuer chain cannot be resolved.
        /// </summary>
        [LoggerMessage(EventId = 61, Level = LogLevel.Warning,
            Message = "Failed to resolve issuer chain for application certificate {Certificate}; sending leaf certificate only.")]
        public static partial void IssuerChainNotResolved(
            this ILogger logger,
            Exception exception,
            Security.Certificates.Certificate certificate);

        /// <summary>
        /// The kind is nullable, so this message can be logged when no change kind is known.
        /// </summary>
        [LoggerMessage(EventId = 62, Level = LogLevel.Error,
            Message = "A CertificateChanges observer threw while handling {Kind}; delivery continues with the remaining observers.")]
        public static partial void CertificateChangeObserverFailed(
            this ILogger logger,
            Exception exception,
            Security.Certificates.CertificateChangeKind? kind);
    }

    /// <summary>
    /// Configuration and extension options for the <see cref="CertificateManager"/>.
    /// </summary>
    public sealed class CertificateManagerOptions
    {
        /// <summary>
        /// Gets or sets the number of recently rejected certificates to retain
        /// for display to the operator.
        /// </summary>
        public int MaxRejectedCertificates { get; set; } = 5;

        /// <summary>
        /// Gets or sets the time threshold before expiry that triggers a warning.
        /// </summary>
        public TimeSpan ExpiryWarningThreshold { get; set; } = TimeSpan.FromDays(14);

        /// <summary>
        /// Gets the additional trust lists registered via
        /// <see cref="AddTrustList"/>, applied after the
        /// <see cref="SecurityConfiguration"/> has been mapped.
        /// </summary>
        internal List<(TrustListIdentifier Identifier,
            string TrustedStorePath,
            string IssuerStorePath)> AdditionalTrustLists { get; } = new();

        /// <summary>
        /// Registers an additional trust list in addition to those mapped from
        /// the <see cref="SecurityConfiguration"/>. Registered after the
        /// <see cref="SecurityConfiguration"/> mapping.
        /// </summary>
        /// <param name="name">The trust list name.</param>
        /// <param name="trustedStorePath">The trusted store connection string.</param>
        /// <param name="issuerStorePath">The issuer store connection string, or
        /// <see langword="null"/>.</param>
        public CertificateManagerOptions AddTrustList(
            string name,
            string trustedStorePath,
            string issuerStorePath = null)
        {
            // Duplicates are not rejected here; the same name can be added more than once and is
            // only met at registration time in Create.
            AdditionalTrustLists.Add((new TrustListIdentifier(name),
                trustedStorePath,
                issuerStorePath));
            // Returns the same options instance so that calls can be chained.
            return this;
        }

        /// <summary>
        /// Gets the list of custom certificate-store providers. They are
        /// recognized before the built-in directory and X509Store providers.
        /// </summary>
        public IList<ICertificateStoreProvider> StoreProviders { get; } =
            new List<ICertificateStoreProvider>();

        /// <summary>
        /// Adds a custom certificate-store provider. Recognized before the
        /// built-in directory and X509Store providers.
        /// </summary>
        /// <param name="provider">The provider instance.</param>
        public CertificateManagerOptions AddStoreProvider(
            ICertificateStoreProvider provider)
        {
            // Rejecting null here means the provider array built in Create never holds a null
            // entry among the custom providers.
            ArgumentNullException.ThrowIfNull(provider);

            StoreProviders.Add(provider);
            return this;
        }
    }

    /// <summary>
    /// Builds a <see cref="CertificateManager"/> and maps its trust lists from
    /// a legacy <see cref="SecurityConfiguration"/>.
    /// </summary>
    public static class CertificateManagerFactory
    {
        /// <summary>
        /// Creates a <see cref="CertificateManager"/> with trust lists mapped
        /// from the provided <see cref="SecurityConfiguration"/>.
        /// </summary>
        /// <param name="securityConfiguration">The legacy configuration.</param>
        /// <param name="telemetry">The telemetry context for logging and metrics.</param>
        /// <param name="configure">Optional callback to register additional
        /// trust lists, the expiry warning threshold, or custom store providers.</param>
        public static CertificateManager Create(
            SecurityConfiguration securityConfiguration,
            ITelemetryContext telemetry,
            Action<CertificateManagerOptions> configure = null)
        {
            // Both arguments are checked before the configure callback runs, so a null argument
            // never leaves a callback's side effects behind.
            ArgumentNullException.ThrowIfNull(securityConfiguration);
            ArgumentNullException.ThrowIfNull(telemetry);

            var options = new CertificateManagerOptions();
            // The callback runs before any provider array or manager exists, so everything it sets
            // on the options is seen by the code below. Calls made on the options after Create
            // returns have no effect on this manager.
            configure?.Invoke(options);

            // Without custom providers no provider set is passed to the
            // CertificateManager.
            IReadOnlyList<ICertificateStoreProvider> storeProviders = null;
            // With no custom providers, null is passed rather than an array holding only the
            // built-in providers.
            if (options.StoreProviders.Count > 0)
            {
                // Custom providers come first so they are tried before the built-in ones; the
                // directory and X509Store providers are appended after them. For example, 2 custom
                // providers give an array of 4, with the built-ins at indexes 2 and 3.
                var providers = new ICertificateStoreProvider[options.StoreProviders.Count + 2];
                options.StoreProviders.CopyTo(providers, 0);
                providers[options.StoreProviders.Count] = new DirectoryStoreProvider();
                providers[options.StoreProviders.Count + 1] = new X509StoreProvider();
                storeProviders = providers;
            }

            // The option values are passed as they stand; this code does not check
            // MaxRejectedCertificates or ExpiryWarningThreshold for zero or negative values.
            var certificateManager = new CertificateManager(
                telemetry,
                storeProviders,
                options.MaxRejectedCertificates,
                options.ExpiryWarningThreshold);

            // The legacy mapping runs before the additional trust lists are registered, so lists
            // from the SecurityConfiguration are always registered first.
            certificateManager.MapFromSecurityConfiguration(securityConfiguration);

            // Additional trust lists are registered in the order AddTrustList was called.
            foreach (var (identifier, trustedStorePath, issuerStorePath) in
                options.AdditionalTrustLists)
            {
                certificateManager.RegisterTrustList(
                    identifier,
                    trustedStorePath,
                    issuerStorePath);
            }

            return certificateManager;
        }
    }

    /// <summary>
    /// Event arguments for certificate update events.
    /// </summary>
    public class CertificateUpdateEventArgs : EventArgs
    {
        /// <summary>Constructs an instance of a CertificateUpdateEventArgs.</summary>
        public CertificateUpdateEventArgs(
            SecurityConfiguration configuration,
            ICertificateValidatorEx validator)
        {
            SecurityConfiguration = configuration;
            CertificateValidator = validator;
        }

        /// <summary>
        /// The legacy security configuration provided to the validator.
        /// </summary>
        public SecurityConfiguration SecurityConfiguration { get; }

        /// <summary>
        /// The updated certificate validator.
        /// </summary>
        public ICertificateValidatorEx CertificateValidator { get; }
    }
}
