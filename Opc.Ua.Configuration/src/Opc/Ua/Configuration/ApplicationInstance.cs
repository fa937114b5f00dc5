/*
 * Loads an OPC UA application configuration from a file or stream, or builds a default one with
 * directory certificate stores, and then checks, creates or deletes the application certificates
 * it names. Every configuration that is loaded or built goes through Accept, which stores it in
 * ApplicationConfiguration. The certificate methods read that property and throw a configuration
 * error when it is null, so a configuration must be loaded or created before certificates are
 * checked or deleted. During a check, each certificate identifier is looked up and validated; a
 * failing certificate may be deleted and replaced by a new self-signed one, and valid or new
 * certificates can be copied to the trusted peer store. Once every identifier has been checked, a
 * certificate manager is attached to the configuration if it has none. ApplicationName,
 * DisableCertificateAutoCreation and CertificatePasswordProvider are shared state that change how
 * these steps behave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Configuration
{
    /// <summary>
    /// An OPC UA application instance: its configuration and its application certificates.
    /// </summary>
    public partial interface IApplicationInstance
    {
        /// <summary>
        /// The name of the application.
        /// </summary>
        string? ApplicationName { get; set; }

        /// <summary>
        /// The kind of application.
        /// </summary>
        ApplicationType ApplicationType { get; set; }

        /// <summary>
        /// The name of the configuration file without its ".Config.xml" ending.
        /// </summary>
        string? ConfigSectionName { get; set; }

        /// <summary>
        /// The configuration once loaded or created.
        /// </summary>
        ApplicationConfiguration? ApplicationConfiguration { get; set; }

        /// <summary>
        /// Whether a missing or invalid application certificate is left as it is instead of being
        /// created.
        /// </summary>
        bool DisableCertificateAutoCreation { get; set; }

        /// <summary>
        /// The provider of the passwords of private keys.
        /// </summary>
        ICertificatePasswordProvider? CertificatePasswordProvider { get; set; }
    }

    /// <summary>
    /// Loads or creates the configuration of an application and checks or creates its
    /// application certificates.
    /// </summary>
    public partial class ApplicationInstance : IApplicationInstance
    {
        /// <summary>
        /// Passed on to configuration loading and saving, the certificate stores and the validator,
        /// so they all log through the same context.
        /// </summary>
        private readonly ITelemetryContext m_telemetry;
        private readonly ILogger m_logger;

        /// <summary>
        /// Creates an instance without configuration.
        /// </summary>
        public ApplicationInstance(ITelemetryContext telemetry)
        {
            // Only telemetry is checked for null; the logger is derived from it here and used by
            // every method.
            m_telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
            m_logger = telemetry.CreateLogger<ApplicationInstance>();
        }

        /// <summary>
        /// Creates an instance for a configuration.
        /// </summary>
        public ApplicationInstance(ApplicationConfiguration configuration, ITelemetryContext telemetry)
            : this(telemetry)
        {
            // Name and type are copied so that CreateApplicationConfiguration has a name to use,
            // and so that later loads pass the same application type.
            ApplicationConfiguration = configuration ?? throw new ArgumentNullException(nameof(configuration));
            ApplicationName = configuration.ApplicationName;
            ApplicationType = configuration.ApplicationType;
        }

        /// <inheritdoc/>
        public string? ApplicationName { get; set; }

        /// <inheritdoc/>
        public ApplicationType ApplicationType { get; set; }

        /// <inheritdoc/>
        public string? ConfigSectionName { get; set; }

        /// <inheritdoc/>
        public ApplicationConfiguration? ApplicationConfiguration { get; set; }

        /// <inheritdoc/>
        public bool DisableCertificateAutoCreation { get; set; }

        /// <inheritdoc/>
        public ICertificatePasswordProvider? CertificatePasswordProvider { get; set; }

        /// <summary>
        /// Loads the configuration from a file. When it cannot be loaded, null is returned in silent
        /// mode and the error is thrown otherwise.
        /// </summary>
        public async Task<ApplicationConfiguration?> LoadApplicationConfigurationAsync(
            string filePath,
            bool silent,
            CancellationToken ct = default)
        {
            m_logger.LoadingApplicationConfigurationFile(filePath);
            try
            {
                // ApplicationType is passed along with the path, so set it before loading.
                ApplicationConfiguration configuration = await ApplicationConfiguration.LoadAsync(
                    filePath, ApplicationType, m_telemetry, ct).ConfigureAwait(false);
                // Accept stores the result and fills ApplicationName only when it is still null.
                return Accept(configuration);
            }
            catch (Exception e) when (silent && e is not OperationCanceledException)
            {
                // OperationCanceledException is excluded from the filter, so cancellation still
                // propagates in silent mode; any other error is logged and becomes null.
                m_logger.CouldNotLoadConfigurationFile(e, filePath);
                return null;
            }
        }

        /// <summary>
        /// Loads the configuration from a stream. When it cannot be loaded, null is returned in
        /// silent mode and the error is thrown otherwise.
        /// </summary>
        public ApplicationConfiguration? LoadApplicationConfiguration(Stream stream, bool silent)
        {
            m_logger.LoadingApplicationFromStream();
            try
            {
                return Accept(ApplicationConfiguration.Load(stream, ApplicationType, m_telemetry));
            }
            catch (Exception e) when (silent)
            {
                // In silent mode any exception is logged and null returned; otherwise the
                // exception propagates unchanged.
                m_logger.CouldNotLoadConfigurationFromStream(e);
                return null;
            }
        }

        /// <summary>
        /// Loads the configuration from "ConfigSectionName.Config.xml" in the current directory.
        /// </summary>
        public Task<ApplicationConfiguration?> LoadApplicationConfigurationAsync(bool silent, CancellationToken ct = default)
        {
            // Example: with ConfigSectionName null and ApplicationName "MyServer", the file is
            // "MyServer.Config.xml"; when both are null it is "Opc.Ua.Config.xml".
            string fileName = (ConfigSectionName ?? ApplicationName ?? "Opc.Ua") + ".Config.xml";
            // The path is resolved against the process's current working directory, so the result
            // depends on where the process was started.
            return LoadApplicationConfigurationAsync(Path.Combine(Directory.GetCurrentDirectory(), fileName), silent, ct);
        }

        /// <summary>
        /// Loads the configuration from a file, or creates a default one with directory stores
        /// under <paramref name="pkiRoot"/> and saves it there when the file does not exist.
        /// </summary>
        public async Task<ApplicationConfiguration> LoadOrCreateApplicationConfigurationAsync(
            string filePath,
            string applicationUri,
            string pkiRoot,
            IList<string>? baseAddresses = null,
            CancellationToken ct = default)
        {
            // The file's existence is tested on the path after special folder names are replaced,
            // while the unreplaced path is what gets passed on to load or save.
            if (File.Exists(Utils.ReplaceSpecialFolderNames(filePath)))
            {
                // Loading is not silent, so any error throws; the null-forgiving operator holds
                // because the non-silent path either returns the accepted configuration or throws.
                return (await LoadApplicationConfigurationAsync(filePath, false, ct).ConfigureAwait(false))!;
            }
            // CreateApplicationConfiguration already calls Accept, so only saving remains before
            // the configuration is returned.
            ApplicationConfiguration configuration = CreateApplicationConfiguration(applicationUri, pkiRoot, baseAddresses);
            configuration.SaveToFile(filePath, m_telemetry);
            return configuration;
        }

        /// <summary>
        /// A configuration with directory stores under <paramref name="pkiRoot"/> (own, trusted,
        /// issuer, rejected, users and https), one RSA SHA-256 application certificate and the
        /// server or client sections the application type needs.
        /// </summary>
        public ApplicationConfiguration CreateApplicationConfiguration(
            string applicationUri,
            string pkiRoot,
            IList<string>? baseAddresses = null)
        {
            // The name becomes both the configuration's ApplicationName and the certificate
            // subject "CN=<name>", so it cannot be empty.
            if (string.IsNullOrEmpty(ApplicationName))
            {
                throw ServiceResultException.ConfigurationError("ApplicationName must be specified.");
            }
            // Example: with pkiRoot "pki", Store("own") is "pki/own" and
            // Store(Path.Combine("user", "trusted")) is "pki/user/trusted", using the platform's
            // separator.
            string Store(string name) => Path.Combine(pkiRoot, name);
            var configuration = new ApplicationConfiguration
            {
                ApplicationName = ApplicationName,
                ApplicationUri = applicationUri,
                ProductUri = applicationUri,
                ApplicationType = ApplicationType,
                SecurityConfiguration = new SecurityConfiguration
                {
                    ApplicationCertificate = new CertificateIdentifier
                    {
                        StoreType = CertificateStoreType.Directory,
                        StorePath = Store("own"),
                        SubjectName = "CN=" + ApplicationName,
                        CertificateTypeString = "RsaSha256"
                    },
                    TrustedPeerCertificates = new CertificateTrustList(Store("trusted")),
                    TrustedIssuerCertificates = new CertificateTrustList(Store("issuer")),
                    RejectedCertificateStore = new CertificateStoreIdentifier(Store("rejected"), true),
                    TrustedUserCertificates = new CertificateTrustList(Store(Path.Combine("user", "trusted"))),
                    UserIssuerCertificates = new CertificateTrustList(Store(Path.Combine("user", "issuer"))),
                    TrustedHttpsCertificates = new CertificateTrustList(Store(Path.Combine("https", "trusted"))),
                    HttpsIssuerCertificates = new CertificateTrustList(Store(Path.Combine("https", "issuer")))
                },
                TraceConfiguration = new TraceConfiguration()
            };
            // Server and ClientAndServer applications get a single SignAndEncrypt Basic256Sha256
            // policy and anonymous user tokens; null base addresses become an empty array.
            if (ApplicationType is ApplicationType.Server or ApplicationType.ClientAndServer)
            {
                configuration.ServerConfiguration = new ServerConfiguration
                {
                    BaseAddresses = (baseAddresses ?? []).ToArrayOf()!,
                    SecurityPolicies = new[]
                    {
                        new ServerSecurityPolicy
                        {
                            SecurityMode = MessageSecurityMode.SignAndEncrypt,
                            SecurityPolicyUri = "http://opcfoundation.org/UA/SecurityPolicy#Basic256Sha256"
                        }
                    },
                    UserTokenPolicies = new[] { new UserTokenPolicy { TokenType = UserTokenType.Anonymous } }
                };
            }
            // A ClientAndServer application passes both this check and the one above, so it gets
            // both a server section and a client section.
            if (ApplicationType is ApplicationType.Client or ApplicationType.ClientAndServer)
            {
                configuration.ClientConfiguration = new ClientConfiguration();
            }
            // A discovery server gets only a discovery section, whose base addresses are built the
            // same way as a server's.
            if (ApplicationType == ApplicationType.DiscoveryServer)
            {
                configuration.DiscoveryServerConfiguration = new DiscoveryServerConfiguration
                {
                    BaseAddresses = (baseAddresses ?? []).ToArrayOf()!
                };
            }
            // Validation runs before Accept, so when it throws, ApplicationConfiguration and
            // ApplicationName keep their previous values.
            configuration.Validate(ApplicationType);
            return Accept(configuration);
        }

        /// <summary>
        /// ApplicationConfiguration is always replaced, but ApplicationName is filled only when it
        /// is null: an explicitly set name, even an empty one, wins over the name in the
        /// configuration.
        /// </summary>
        private ApplicationConfiguration Accept(ApplicationConfiguration configuration)
        {
            ApplicationConfiguration = configuration;
            ApplicationName ??= configuration.ApplicationName;
            return configuration;
        }

        /// <summary>
        /// Checks the application certificates of the configuration: each is looked up with its
        /// private key and checked (key size, application URI, domains, validity); a missing or
        /// invalid one is created self-signed unless auto creation is disabled. The certificate
        /// manager of the configuration is then set up with the certificates. False when a
        /// certificate is missing or invalid and cannot be replaced.
        /// </summary>
        public async Task<bool> CheckApplicationInstanceCertificatesAsync(
            bool silent,
            ushort lifeTimeInMonths = DefaultCertificateFactory.DefaultLifeTime,
            CancellationToken ct = default)
        {
            ApplicationConfiguration configuration = ApplicationConfiguration ??
                throw ServiceResultException.ConfigurationError("The application configuration is not loaded.");
            m_logger.CheckingApplicationInstanceCertificate();
            SecurityConfiguration security = configuration.SecurityConfiguration;
            // The security section is validated once, before any certificate is looked up.
            security.Validate();
            bool valid = true;
            // The &= operator always evaluates its right side, so every identifier is checked and
            // possibly replaced even after an earlier one has failed; the result is true only when
            // all of them pass.
            foreach (CertificateIdentifier identifier in security.ApplicationCertificates)
            {
                valid &= await CheckCertificateAsync(configuration, identifier, silent, lifeTimeInMonths, ct).ConfigureAwait(false);
            }
            // The manager is built after the loop, so it loads the certificates that were just
            // created; an existing manager is kept as it is.
            if (configuration.CertificateManager == null)
            {
                CertificateManager manager = CertificateManagerFactory.Create(security, m_telemetry);
                // The password provider is set before LoadApplicationCertificatesAsync runs, which
                // is the order the manager receives it in.
                manager.CertificatePasswordProvider = CertificatePasswordProvider;
                await manager.LoadApplicationCertificatesAsync(configuration.ApplicationUri, ct).ConfigureAwait(false);
                configuration.CertificateManager = manager;
            }
            // A false result still leaves the certificate manager set up.
            return valid;
        }

        private async Task<bool> CheckCertificateAsync(
            ApplicationConfiguration configuration,
            CertificateIdentifier identifier,
            bool silent,
            ushort lifeTimeInMonths,
            CancellationToken ct)
        {
            // The same password is used both to find the certificate and to store a replacement,
            // so a new certificate is written with the password of the old one.
            char[]? password = CertificatePasswordProvider?.GetPassword(identifier);
            using Certificate? certificate = await identifier.FindAsync(true, configuration.ApplicationUri, m_telemetry, ct, password)
                .ConfigureAwait(false);
            if (certificate != null)
            {
                m_logger.CheckCertificate(certificate);
                // Outcomes: a valid certificate is trusted and passes. An invalid one fails when
                // not silent, and when silent it falls through to replacement. A missing one
                // always falls through.
                if (await IsValidAsync(configuration, identifier, certificate, silent, ct).ConfigureAwait(false))
                {
                    await AddToTrustedStoreAsync(configuration, certificate, ct).ConfigureAwait(false);
                    return true;
                }
                if (!silent)
                {
                    // Not silent: the prompt text is only logged, nothing is replaced, and the
                    // check fails.
                    m_logger.ApproveMessagePromptRejected($"The application certificate {certificate.Subject} is not valid. Replace it?");
                    return false;
                }
            }
            // With auto creation disabled, both a missing certificate and an invalid one in silent
            // mode fail here without any store being changed.
            if (DisableCertificateAutoCreation)
            {
                m_logger.ApplicationInstanceCertificateAutoCreationDisabled();
                return false;
            }
            // The invalid certificate is deleted before its replacement is created; deletion
            // clears the identifier's thumbprint but keeps its SubjectName, which the new
            // certificate then reuses.
            if (certificate != null)
            {
                await DeleteApplicationInstanceCertificateAsync(configuration, identifier, certificate, ct).ConfigureAwait(false);
            }
            using Certificate created = await CreateApplicationInstanceCertificateAsync(configuration, identifier, lifeTimeInMonths, password, ct)
                .ConfigureAwait(false);
            // The new certificate goes through the same trusted-store step as a valid existing
            // one.
            await AddToTrustedStoreAsync(configuration, created, ct).ConfigureAwait(false);
            return true;
        }

        /// <summary>
        /// Checks run in order and the first failing one returns false: certificate type, RSA key
        /// size, chain validation, application URI and, for servers only, host names.
        /// </summary>
        private async Task<bool> IsValidAsync(
            ApplicationConfiguration configuration,
            CertificateIdentifier identifier,
            Certificate certificate,
            bool silent,
            CancellationToken ct)
        {
            m_logger.CheckApplicationInstanceCertificate(certificate);
            SecurityConfiguration security = configuration.SecurityConfiguration;
            if (!CertificateIdentifier.ValidateCertificateType(certificate, identifier.CertificateType))
            {
                return false;
            }
            // A non-RSA key gives null here, so key size is only checked for RSA. Example: with a
            // minimum of 2048, a 1024-bit RSA key fails, and the key object is disposed in either
            // case.
            if (certificate.GetRSAPublicKey() is { } rsa)
            {
                using (rsa)
                {
                    if (rsa.KeySize < security.MinimumCertificateKeySize)
                    {
                        return false;
                    }
                }
            }
            // The certificate is checked with the rules peers apply, as if it were trusted; the
            // errors that only concern trust are left to the peers.
            var options = CertificateValidationOptions.From(security);
            // This keeps the application's own certificate out of the rejected store while it is
            // being checked.
            options.RecordRejectedCertificates = false;
            // Placing the certificate itself in the trust scope makes the validator treat it as
            // trusted, which removes the errors that are only about trust.
            options.TrustScope = new CertificateValidationScope([ByteString.From(certificate.RawData)], default, default);
            // Every error is logged but accepted except a time error, so an expired or
            // not-yet-valid certificate fails this check and, in silent mode, gets replaced.
            // CodeBits compares only the code, ignoring its flag bits.
            options.AcceptError = (_, error) =>
            {
                m_logger.ApplicationCertificateValidationSuppressed(error.StatusCode);
                return error.StatusCode.CodeBits != StatusCodes.BadCertificateTimeInvalid;
            };
            var validator = new CertificateValidator(m_telemetry);
            // The chain holds only the certificate itself; issuers are not added here.
            using (var chain = new CertificateCollection { certificate })
            {
                CertificateValidationResult result = await validator.ValidateChainAsync(chain, null, null, options, ct).ConfigureAwait(false);
                if (!result.IsValid)
                {
                    return false;
                }
            }
            // The configuration's ApplicationUri must be one of the URIs carried in the
            // certificate; otherwise the certificate fails.
            if (!X509Utils.GetApplicationUrisFromCertificate(certificate).Contains(configuration.ApplicationUri))
            {
                return false;
            }
            m_logger.CertificateValidatedForApplicationUri(certificate, configuration.ApplicationUri ?? string.Empty);
            // Without a server section (clients), the host-name check is skipped.
            return configuration.ServerConfiguration == null || CheckDomains(configuration, certificate, silent);
        }

        /// <summary>
        /// True when the certificate names every host of the server's base addresses; a missing
        /// host is accepted in silent mode only.
        /// </summary>
        private bool CheckDomains(ApplicationConfiguration configuration, Certificate certificate, bool silent)
        {
            m_logger.CheckDomainsInCertificate();
            List<string> serverDomains = GetServerDomains(configuration);
            IReadOnlyList<string> certificateDomains = X509Utils.GetDomainsFromCertificate(certificate);
            m_logger.ServerDomainNames();
            foreach (string domain in serverDomains)
            {
                m_logger.ServerDomainName(domain);
            }
            m_logger.CertificateDomainNames();
            foreach (string domain in certificateDomains)
            {
                m_logger.ClientDomainName(domain);
            }
            // Each server host must appear in the certificate, compared without case; "localhost"
            // also matches the machine's host name. An empty host list makes All return true.
            bool complete = serverDomains.All(domain =>
                certificateDomains.Contains(domain, StringComparer.OrdinalIgnoreCase) ||
                (string.Equals(domain, "localhost", StringComparison.OrdinalIgnoreCase) &&
                 certificateDomains.Contains(Dns.GetHostName(), StringComparer.OrdinalIgnoreCase)));
            // In silent mode missing hosts are accepted, so the host-name check can only fail
            // outside silent mode, where CheckCertificateAsync fails without replacing anything.
            return complete || silent;
        }

        private static List<string> GetServerDomains(ApplicationConfiguration configuration)
        {
            var domains = new List<string>();
            IEnumerable<string?> addresses = configuration.ServerConfiguration?.BaseAddresses ?? default(ArrayOf<string>);
            foreach (string? address in addresses.Concat(configuration.ServerConfiguration?.AlternateBaseAddresses ?? default(ArrayOf<string>)))
            {
                if (Uri.TryCreate(address, UriKind.Absolute, out Uri? url) &&
                    !domains.Contains(url.DnsSafeHost, StringComparer.OrdinalIgnoreCase))
                {
                    // Duplicates are found without regard to case, and the first spelling seen is
                    // the one kept.
                    domains.Add(url.DnsSafeHost);
                }
            }
            return domains;
        }

        private async Task<Certificate> CreateApplicationInstanceCertificateAsync(
            ApplicationConfiguration configuration,
            CertificateIdentifier identifier,
            ushort lifeTimeInMonths,
            char[]? password,
            CancellationToken ct)
        {
            m_logger.CreatingApplicationInstanceCertificate();
            // The URI is written into the new certificate, so creation cannot go ahead without it.
            string applicationUri = configuration.ApplicationUri ??
                throw ServiceResultException.ConfigurationError("ApplicationUri must be specified.");
            // "localhost" is replaced by the machine's host name. Example: a client with no server
            // section gets only the host name, which is added below.
            var domains = GetServerDomains(configuration)
                .Select(domain => string.Equals(domain, "localhost", StringComparison.OrdinalIgnoreCase) ? Dns.GetHostName() : domain)
                .ToList();
            if (domains.Count == 0)
            {
                domains.Add(Dns.GetHostName());
            }
            // A null curve means an RSA key is created, which the logging below also assumes.
            System.Security.Cryptography.ECCurve? curve = CertificateIdentifier.GetCurve(identifier.CertificateType);
            // The key size is never below the factory default: a configured minimum smaller than
            // DefaultKeySize gives DefaultKeySize.
            ushort keySize = Math.Max(configuration.SecurityConfiguration.MinimumCertificateKeySize, DefaultCertificateFactory.DefaultKeySize);
            Certificate certificate = DefaultCertificateFactory.Instance.CreateApplicationCertificate(
                applicationUri,
                configuration.ApplicationName!,
                identifier.SubjectName,
                domains,
                keySize,
                curve,
                null,
                lifeTimeInMonths);
            if (curve == null)
            {
                m_logger.CertificateCreatedForRsa(certificate, keySize);
            }
            else
            {
                m_logger.CertificateCreatedForCurve(certificate, curve.Value.Oid.FriendlyName ?? curve.Value.Oid.Value ?? string.Empty);
            }
            // When the store cannot be opened, the new certificate is disposed before the throw,
            // and nothing has been written.
            using (ICertificateStore? store = identifier.OpenStore(m_telemetry))
            {
                if (store == null)
                {
                    certificate.Dispose();
                    throw ServiceResultException.ConfigurationError("The store of the application certificate cannot be opened.");
                }
                await store.AddAsync(certificate, password, ct).ConfigureAwait(false);
            }
            // The identifier now points at the new certificate; its old cached certificate is
            // disposed first. It keeps the result of AddRef because the caller disposes the
            // returned certificate with a using statement.
            identifier.Thumbprint = certificate.Thumbprint;
            identifier.SubjectName = certificate.Subject;
            identifier.Certificate?.Dispose();
            identifier.Certificate = certificate.AddRef();
            // The updated thumbprint and subject are written back only when the configuration
            // knows its source file; otherwise they change in memory only.
            if (!string.IsNullOrEmpty(configuration.SourceFilePath))
            {
                configuration.SaveToFile(configuration.SourceFilePath, m_telemetry);
            }
            m_logger.CertificateCreatedForApplicationUri(certificate, applicationUri);
            return certificate;
        }

        /// <summary>
        /// Deletes the application certificates of the configuration with their private keys, and
        /// their copies in the trusted peer store.
        /// </summary>
        public async Task DeleteApplicationInstanceCertificatesAsync(CancellationToken ct = default)
        {
            ApplicationConfiguration configuration = ApplicationConfiguration ??
                throw ServiceResultException.ConfigurationError("The application configuration is not loaded.");
            // Each identifier that finds a certificate has it deleted; identifiers without one are
            // skipped.
            foreach (CertificateIdentifier identifier in configuration.SecurityConfiguration.ApplicationCertificates)
            {
                using Certificate? certificate = await identifier.FindAsync(false, null, m_telemetry, ct).ConfigureAwait(false);
                if (certificate != null)
                {
                    await DeleteApplicationInstanceCertificateAsync(configuration, identifier, certificate, ct).ConfigureAwait(false);
                }
            }
        }

        private async Task DeleteApplicationInstanceCertificateAsync(
            ApplicationConfiguration configuration,
            CertificateIdentifier identifier,
            Certificate certificate,
            CancellationToken ct)
        {
            m_logger.DeletingApplicationInstanceCertificate(certificate);
            // The thumbprint is read once and used to delete from both the own store and the
            // trusted peer store.
            string thumbprint = certificate.Thumbprint;
            using (ICertificateStore? store = identifier.OpenStore(m_telemetry))
            {
                if (store != null)
                {
                    await store.DeleteAsync(thumbprint, ct).ConfigureAwait(false);
                }
            }
            using (ICertificateStore? trusted = configuration.SecurityConfiguration.TrustedPeerCertificates.OpenStore(m_telemetry))
            {
                // Deletion from the trusted store is logged only when DeleteAsync reports that
                // something was removed; a store that cannot be opened is skipped.
                if (trusted != null && await trusted.DeleteAsync(thumbprint, ct).ConfigureAwait(false))
                {
                    m_logger.DeleteCertificateFromTrustedStore(certificate);
                    m_logger.ApplicationInstanceCertificateDeletedFromTrustedStore(thumbprint);
                }
            }
            // Clearing the cached certificate and thumbprint stops later lookups from returning
            // the deleted certificate; SubjectName is left in place for any replacement.
            identifier.Certificate?.Dispose();
            identifier.Certificate = null;
            identifier.Thumbprint = null;
            m_logger.ApplicationCertificateAndPrivateKeyDeleted(certificate);
        }

        /// <summary>
        /// Adds the public application certificate to the trusted peer store when the
        /// configuration asks for it.
        /// </summary>
        private async Task AddToTrustedStoreAsync(ApplicationConfiguration configuration, Certificate certificate, CancellationToken ct)
        {
            SecurityConfiguration security = configuration.SecurityConfiguration;
            // When the configuration does not ask for it, nothing is copied.
            if (!security.AddAppCertToTrustedStore)
            {
                return;
            }
            // A missing store path is logged and skipped rather than treated as an error.
            if (string.IsNullOrEmpty(security.TrustedPeerCertificates?.StorePath))
            {
                m_logger.TrustedPeerStoreNotSpecified();
                return;
            }
            try
            {
                using ICertificateStore? store = security.TrustedPeerCertificates.OpenStore(m_telemetry);
                if (store == null)
                {
                    m_logger.CouldNotOpenTrustedPeerStore();
                    return;
                }
                using CertificateCollection present = await store.FindByThumbprintAsync(certificate.Thumbprint, ct).ConfigureAwait(false);
                // Already present by thumbprint: nothing is added, so repeated checks do not add
                // duplicates.
                if (present.Count > 0)
                {
                    return;
                }
                m_logger.AddingApplicationCertificateToTrustedPeerStore(certificate);
                using Certificate publicOnly = Certificate.FromRawData(certificate.RawData);
                await store.AddAsync(publicOnly, null, ct).ConfigureAwait(false);
                m_logger.AddedApplicationCertificateToTrustedPeerStore();
            }
            catch (Exception e) when (e is ServiceResultException or IOException or UnauthorizedAccessException)
            {
                // Store, I/O and access errors are only logged, so a failed copy never fails the
                // certificate check; other exceptions propagate.
                m_logger.CouldNotAddCertificateToTrustedPeerStore(e.Message);
            }
        }
    }
}
