/*
 * Keeps two maps under one lock: registered trust lists (a trusted store plus an optional issuer
 * store) keyed by identifier, and application certificate slots keyed by certificate type, each
 * with a loaded entry or null. A security configuration is mapped first to create the slots and
 * trust lists. Loading or replacing a certificate then fills an entry, taking its issuers from the
 * peer trust list. Validation, trust list reads and writes, and slot persistence open stores
 * through the configured providers. Store I/O and observer callbacks run outside the lock, and
 * changes are pushed to subscribers through CertificateChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    /// <summary>
    /// The certificates of an application: its application certificates, the trust lists peers
    /// are validated against and the stores behind them.
    /// </summary>
    public interface ICertificateManager : ICertificateProvider
    {
        /// <summary>
        /// What hands out the application certificates.
        /// </summary>
        ICertificateProvider CertificateProvider { get; }

        /// <summary>
        /// The registered trust lists.
        /// </summary>
        IReadOnlyCollection<TrustListIdentifier> TrustLists { get; }

        /// <summary>
        /// The changes of the certificates and trust lists.
        /// </summary>
        IObservable<CertificateChange> CertificateChanges { get; }

        /// <summary>
        /// Registers a trust list; one already registered is kept.
        /// </summary>
        void RegisterTrustList(TrustListIdentifier identifier, string trustedStorePath, string? issuerStorePath = null);

        /// <summary>
        /// Opens the trusted store of a trust list.
        /// </summary>
        ICertificateStore? OpenTrustedStore(TrustListIdentifier identifier);

        /// <summary>
        /// Opens the issuer store of a trust list; null when it has none.
        /// </summary>
        ICertificateStore? OpenIssuerStore(TrustListIdentifier identifier);

        /// <summary>
        /// Validates a chain (leaf first) against a trust list.
        /// </summary>
        Task<CertificateValidationResult> ValidateAsync(
            CertificateCollection chain,
            TrustListIdentifier trustList,
            CertificateValidationOptions? options = null,
            CancellationToken ct = default);

        /// <summary>
        /// Reads the parts of a trust list the masks select.
        /// </summary>
        Task<TrustListData> ReadTrustListAsync(TrustListIdentifier identifier, TrustListMasks masks, CancellationToken ct = default);

        /// <summary>
        /// Replaces the parts of a trust list the masks select.
        /// </summary>
        Task WriteTrustListAsync(TrustListIdentifier identifier, TrustListData trustList, TrustListMasks masks, CancellationToken ct = default);

        /// <summary>
        /// Re-reads a security configuration: its trust lists and application certificates.
        /// </summary>
        Task UpdateAsync(SecurityConfiguration securityConfiguration, string? applicationUri, CancellationToken ct = default);

        /// <summary>
        /// Replaces the application certificate of a type and stores it with its key.
        /// </summary>
        Task UpdateApplicationCertificateAsync(
            NodeId certificateType,
            Certificate certificate,
            CertificateCollection? issuerChain,
            CancellationToken ct = default);
    }

    /// <summary>
    /// Keeps the application certificates and trust lists of an application, validates peer
    /// certificates and reports changes to its observers.
    /// </summary>
    public sealed class CertificateManager : ICertificateManager, ICertificateStoreResolver, ICertificateValidatorEx, IDisposable
    {
        /// <summary>
        /// Used to create the logger, and passed on to every store open and every certificate
        /// lookup.
        /// </summary>
        private readonly ITelemetryContext m_telemetry;
        private readonly ILogger m_logger;
        /// <summary>
        /// Forwarded unchanged to CertificateStoreProviders.Open for every store this manager
        /// opens, application certificate slots included.
        /// </summary>
        private readonly IReadOnlyList<ICertificateStoreProvider>? m_storeProviders;
        /// <summary>
        /// Only read when MapFromSecurityConfiguration hands the validator its settings.
        /// </summary>
        private readonly int m_maxRejectedCertificates;
        /// <summary>
        /// Compared with the remaining lifetime at load time; for example, a threshold of 30 days
        /// and a certificate that expires in 10 days gives 10 &lt; 30, so an expiring notification
        /// is sent.
        /// </summary>
        private readonly TimeSpan m_expiryWarningThreshold;
        /// <summary>
        /// Guards both maps, the observer list, RejectedStore and m_defaultOptions; no await
        /// happens while it is held.
        /// </summary>
        private readonly Lock m_lock = new();
        private readonly Dictionary<TrustListIdentifier, (CertificateTrustList Trusted, CertificateTrustList? Issuers)> m_trustLists = [];
        /// <summary>
        /// Slot is the configuration that says where the certificate lives; Entry is the loaded
        /// certificate with its issuer chain. The manager owns each entry and disposes it when the
        /// entry is replaced, in UpdateAsync and in Dispose.
        /// </summary>
        private readonly Dictionary<NodeId, (CertificateIdentifier Slot, CertificateEntry? Entry)> m_applicationCertificates = [];
        private readonly List<IObserver<CertificateChange>> m_observers = [];
        private readonly CertificateValidator m_validator;
        /// <summary>
        /// Replaced on each MapFromSecurityConfiguration; used whenever a caller of ValidateAsync
        /// passes no options.
        /// </summary>
        private CertificateValidationOptions m_defaultOptions = new();

        /// <summary>
        /// Creates a manager; without providers the directory and X509Store providers are used.
        /// </summary>
        public CertificateManager(
            ITelemetryContext telemetry,
            IReadOnlyList<ICertificateStoreProvider>? storeProviders,
            int maxRejectedCertificates,
            TimeSpan expiryWarningThreshold)
        {
            m_telemetry = telemetry ?? throw new ArgumentNullException(nameof(telemetry));
            m_logger = telemetry.CreateLogger<CertificateManager>();
            m_storeProviders = storeProviders;
            m_maxRejectedCertificates = maxRejectedCertificates;
            m_expiryWarningThreshold = expiryWarningThreshold;
            m_validator = new CertificateValidator(telemetry);
            // The observable keeps a back reference to this manager and changes m_observers only
            // under m_lock.
            CertificateChanges = new ChangeObservable(this);
        }

        /// <summary>
        /// The password provider of the private keys.
        /// </summary>
        public ICertificatePasswordProvider? CertificatePasswordProvider { get; set; }

        /// <summary>
        /// The store rejected certificates go to.
        /// </summary>
        public CertificateStoreIdentifier? RejectedStore { get; private set; }

        /// <summary>
        /// The application URI the application certificates must carry.
        /// </summary>
        public string? ApplicationUri { get; private set; }

        /// <summary>
        /// Raised when an application certificate was replaced.
        /// </summary>
        public event EventHandler<CertificateUpdateEventArgs>? CertificateUpdate;

        /// <inheritdoc/>
        public ICertificateProvider CertificateProvider => this;

        /// <inheritdoc/>
        public IObservable<CertificateChange> CertificateChanges { get; }

        /// <inheritdoc/>
        public IReadOnlyCollection<TrustListIdentifier> TrustLists
        {
            get
            {
                lock (m_lock)
                {
                    // Copies the keys so callers can enumerate them without the lock and without
                    // seeing later registrations.
                    return [.. m_trustLists.Keys];
                }
            }
        }

        /// <summary>
        /// The certificate types the application has slots for.
        /// </summary>
        public IReadOnlyList<NodeId> ApplicationCertificateTypes
        {
            get
            {
                lock (m_lock)
                {
                    return [.. m_applicationCertificates.Keys];
                }
            }
        }

        /// <summary>
        /// Registers the trust lists, the rejected store, the validation rules and the application
        /// certificate slots a security configuration names.
        /// </summary>
        public void MapFromSecurityConfiguration(SecurityConfiguration securityConfiguration)
        {
            ArgumentNullException.ThrowIfNull(securityConfiguration);
            // Each standard list is registered only when the configuration gives it a store path
            // or explicit certificates. An identifier that is already registered is kept, so a
            // second call without UpdateAsync does not replace it.
            Register(TrustListIdentifier.Peers, securityConfiguration.TrustedPeerCertificates, securityConfiguration.TrustedIssuerCertificates);
            Register(TrustListIdentifier.Users, securityConfiguration.TrustedUserCertificates, securityConfiguration.UserIssuerCertificates);
            Register(TrustListIdentifier.Https, securityConfiguration.TrustedHttpsCertificates, securityConfiguration.HttpsIssuerCertificates);
            lock (m_lock)
            {
                RejectedStore = securityConfiguration.RejectedCertificateStore;
                m_defaultOptions = CertificateValidationOptions.From(securityConfiguration);
                // Existing slots are kept, so mapping the same type again neither replaces its
                // slot nor drops an entry that is already loaded.
                foreach (CertificateIdentifier slot in securityConfiguration.ApplicationCertificates)
                {
                    if (!m_applicationCertificates.ContainsKey(slot.CertificateType))
                    {
                        m_applicationCertificates[slot.CertificateType] = (slot, null);
                    }
                }
            }
            // Runs outside the lock and gives the validator only the peer lists; other trust lists
            // reach it per call through ValidateChainAsync.
            m_validator.Update(
                securityConfiguration.TrustedPeerCertificates,
                securityConfiguration.TrustedIssuerCertificates,
                RejectedStore,
                m_defaultOptions,
                m_maxRejectedCertificates);
        }

        private void Register(TrustListIdentifier identifier, CertificateTrustList? trusted, CertificateTrustList? issuers)
        {
            // A list with neither a store path nor explicit certificates, such as an empty
            // configuration element, is ignored without a log entry.
            if (trusted == null || (string.IsNullOrEmpty(trusted.StorePath) && trusted.TrustedCertificates.Count == 0))
            {
                return;
            }
            lock (m_lock)
            {
                // The first registration wins; a duplicate is logged and dropped.
                if (m_trustLists.ContainsKey(identifier))
                {
                    m_logger.TrustListAlreadyRegistered(identifier.Name);
                    return;
                }
                m_trustLists[identifier] = (trusted, issuers);
            }
        }

        /// <inheritdoc/>
        public void RegisterTrustList(TrustListIdentifier identifier, string trustedStorePath, string? issuerStorePath = null)
        {
            ArgumentNullException.ThrowIfNull(identifier);
            // The one-argument CertificateTrustList constructor opens stores without private keys;
            // an empty issuer path yields no issuer list, so OpenIssuerStore later returns null.
            Register(
                identifier,
                new CertificateTrustList(trustedStorePath),
                string.IsNullOrEmpty(issuerStorePath) ? null : new CertificateTrustList(issuerStorePath));
        }

        /// <summary>
        /// Re-reads a security configuration: the trust lists it names are registered again and
        /// the application certificates are loaded from their stores.
        /// </summary>
        public async Task UpdateAsync(SecurityConfiguration securityConfiguration, string? applicationUri, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(securityConfiguration);
            lock (m_lock)
            {
                // Only the three standard identifiers are removed, so lists registered under other
                // identifiers through RegisterTrustList survive a re-read.
                foreach (TrustListIdentifier identifier in new[] { TrustListIdentifier.Peers, TrustListIdentifier.Users, TrustListIdentifier.Https })
                {
                    m_trustLists.Remove(identifier);
                }
                // Every loaded entry is disposed and all slots are dropped, so the mapping below
                // rebuilds the slots from the new configuration alone.
                foreach ((CertificateIdentifier _, CertificateEntry? entry) in m_applicationCertificates.Values)
                {
                    entry?.Dispose();
                }
                m_applicationCertificates.Clear();
            }
            // Must run before loading, because loading iterates the slots this call creates.
            MapFromSecurityConfiguration(securityConfiguration);
            await LoadApplicationCertificatesAsync(applicationUri, ct).ConfigureAwait(false);
            // Reported under the peer identifier only, although the user and HTTPS lists are
            // re-registered too.
            Notify(new CertificateChange(CertificateChangeKind.TrustListUpdated, TrustListIdentifier.Peers, NodeId.Null));
            // Handlers run synchronously after the certificates are loaded; an exception from a
            // handler reaches the caller, unlike observer failures in Notify.
            CertificateUpdate?.Invoke(this, new CertificateUpdateEventArgs(securityConfiguration, this));
        }

        /// <summary>
        /// Loads the application certificates with their private keys from the stores of their
        /// slots; slots whose certificate cannot be found stay empty.
        /// </summary>
        public async Task LoadApplicationCertificatesAsync(string? applicationUri, CancellationToken ct = default)
        {
            // Set even when no certificate is found.
            ApplicationUri = applicationUri;
            List<(NodeId Type, CertificateIdentifier Slot)> slots;
            lock (m_lock)
            {
                // The slots are copied so the awaits below run without the lock.
                slots = [.. m_applicationCertificates.Select(e => (e.Key, e.Value.Slot))];
            }
            foreach ((NodeId type, CertificateIdentifier slot) in slots)
            {
                // The private key password comes per slot from the password provider, or is null
                // when there is none.
                Certificate? certificate = await slot.FindAsync(
                    true,
                    applicationUri,
                    m_telemetry,
                    ct,
                    CertificatePasswordProvider?.GetPassword(slot)).ConfigureAwait(false);
                // The slot keeps whatever entry it had; after UpdateAsync that entry is null.
                if (certificate == null)
                {
                    continue;
                }
                CertificateCollection chain = await ResolveIssuerChainAsync(certificate, ct).ConfigureAwait(false);
                // The found certificate and its chain are handed over without AddRef; the entry
                // owns those references from here on.
                SetEntry(type, new CertificateEntry(type, certificate, chain));
                if (certificate.NotAfter - DateTime.UtcNow < m_expiryWarningThreshold)
                {
                    Notify(new CertificateChange(CertificateChangeKind.ApplicationCertificateExpiring, null, type));
                }
            }
        }

        /// <summary>
        /// Disposes the entry it replaces under the lock. For a type without a slot, a slot is made
        /// from the certificate with an extra reference, so the slot and the entry each release
        /// their own.
        /// </summary>
        private void SetEntry(NodeId type, CertificateEntry entry)
        {
            lock (m_lock)
            {
                if (m_applicationCertificates.TryGetValue(type, out var existing))
                {
                    existing.Entry?.Dispose();
                    m_applicationCertificates[type] = (existing.Slot, entry);
                }
                else
                {
                    m_applicationCertificates[type] = (new CertificateIdentifier(entry.Certificate.AddRef()) { CertificateType = type }, entry);
                }
            }
        }

        /// <summary>
        /// The issuers of a certificate found in the trusted and issuer stores of the peer trust
        /// list; only the leaf is sent when they cannot be resolved.
        /// </summary>
        private async Task<CertificateCollection> ResolveIssuerChainAsync(Certificate certificate, CancellationToken ct)
        {
            var chain = new CertificateCollection();
            // A self-signed certificate has no issuers, so the chain stays empty.
            if (X509Utils.IsSelfSigned(certificate))
            {
                return chain;
            }
            try
            {
                (CertificateTrustList Trusted, CertificateTrustList? Issuers) stores;
                lock (m_lock)
                {
                    // Issuers always come from the peer trust list, whatever the certificate type;
                    // without that list, only the leaf is used.
                    if (!m_trustLists.TryGetValue(TrustListIdentifier.Peers, out stores))
                    {
                        return chain;
                    }
                }
                CertificateTrustMaterial material = await m_validator.LoadMaterialAsync(stores.Trusted, stores.Issuers, ct).ConfigureAwait(false);
                // Issuer store certificates come first, so they are tried before trusted ones with
                // the same signer.
                List<Certificate> candidates = [.. material.Issuers, .. material.Trusted];
                Certificate current = certificate;
                // Each step takes the first candidate whose signature verifies the current
                // certificate. Contains compares raw data, which stops cross-signed CAs from
                // looping. The walk ends at a self-signed root, which is included, or when no
                // signer is found.
                while (!X509Utils.IsSelfSigned(current))
                {
                    Certificate? issuer = candidates.FirstOrDefault(c => !chain.Contains(c) && X509Utils.VerifySignature(current, c));
                    if (issuer == null)
                    {
                        break;
                    }
                    // The chain takes its own reference, so the candidate references can be
                    // released below.
                    chain.Add(issuer);
                    current = issuer;
                }
                // Releases the references the loaded material held; the chain keeps its own.
                candidates.ForEach(c => c.Dispose());
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                // The partly built chain is disposed, which also empties it, so the empty
                // collection is returned and only the leaf is used. Cancellation is not caught and
                // propagates.
                m_logger.IssuerChainNotResolved(e, certificate);
                chain.Dispose();
            }
            return chain;
        }

        /// <inheritdoc/>
        public CertificateEntry? AcquireApplicationCertificateByType(NodeId certificateType)
        {
            lock (m_lock)
            {
                foreach (KeyValuePair<NodeId, (CertificateIdentifier Slot, CertificateEntry? Entry)> item in m_applicationCertificates)
                {
                    CertificateEntry? entry = item.Value.Entry;
                    // A null type matches the first loaded entry in the dictionary's enumeration
                    // order.
                    if (entry != null && (certificateType.IsNull || item.Key == certificateType))
                    {
                        // The returned entry holds fresh references and must be disposed by the
                        // caller; the stored entry is unaffected.
                        return new CertificateEntry(item.Key, entry.Certificate.AddRef(), entry.IssuerChain.AddRef());
                    }
                }
                return null;
            }
        }

        /// <inheritdoc/>
        public async Task UpdateApplicationCertificateAsync(
            NodeId certificateType,
            Certificate certificate,
            CertificateCollection? issuerChain,
            CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(certificate);
            // A certificate without its private key is refused before anything is stored or
            // changed.
            if (!certificate.HasPrivateKey)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "An application certificate needs its private key.");
            }
            CertificateIdentifier? slot;
            Certificate? previous;
            lock (m_lock)
            {
                // When the lookup fails, existing is the default tuple, so Entry is null and no
                // previous certificate is taken.
                slot = m_applicationCertificates.TryGetValue(certificateType, out var existing) ? existing.Slot : null;
                // The reference is taken under the lock so a concurrent SetEntry cannot release
                // the old certificate while its thumbprint is still needed; the finally block
                // releases it.
                previous = existing.Entry?.Certificate.AddRef();
            }
            try
            {
                // Only slots with a store path are written to a store; other updates change memory
                // only.
                if (slot != null && !string.IsNullOrEmpty(slot.StorePath))
                {
                    using ICertificateStore? store = OpenCertificateStore(slot.StorePath, slot.StoreType, false);
                    if (store != null)
                    {
                        // The old certificate is deleted only when its thumbprint differs, so
                        // applying the same certificate again keeps it in the store.
                        if (previous != null && previous.Thumbprint != certificate.Thumbprint)
                        {
                            await store.DeleteAsync(previous.Thumbprint, ct).ConfigureAwait(false);
                        }
                        using CertificateCollection present = await store.FindByThumbprintAsync(certificate.Thumbprint, ct).ConfigureAwait(false);
                        // Adding only when the thumbprint is absent keeps the store free of
                        // duplicates.
                        if (present.Count == 0)
                        {
                            await store.AddAsync(certificate, CertificatePasswordProvider?.GetPassword(slot), ct).ConfigureAwait(false);
                        }
                    }
                    // The slot is updated even when the store could not be opened. The slot's old
                    // certificate reference is released and a new one is taken.
                    slot.Thumbprint = certificate.Thumbprint;
                    slot.SubjectName = certificate.Subject;
                    slot.Certificate?.Dispose();
                    slot.Certificate = certificate.AddRef();
                }
            }
            finally
            {
                previous?.Dispose();
            }
            // The entry takes its own references, so the caller still owns and disposes the
            // certificate and chain it passed; a missing chain becomes an empty collection.
            SetEntry(certificateType, new CertificateEntry(certificateType, certificate.AddRef(), issuerChain?.AddRef() ?? []));
            Notify(new CertificateChange(CertificateChangeKind.ApplicationCertificateUpdated, null, certificateType));
        }

        /// <inheritdoc/>
        public ICertificateStore? OpenTrustedStore(TrustListIdentifier identifier)
        {
            // GetTrustList throws BadNotFound for an unregistered identifier before any store is
            // opened.
            CertificateTrustList trusted = GetTrustList(identifier).Trusted;
            return OpenCertificateStore(trusted.StorePath!, trusted.StoreType, true);
        }

        /// <inheritdoc/>
        public ICertificateStore? OpenIssuerStore(TrustListIdentifier identifier)
        {
            CertificateTrustList? issuers = GetTrustList(identifier).Issuers;
            return issuers == null ? null : OpenCertificateStore(issuers.StorePath!, issuers.StoreType, true);
        }

        private (CertificateTrustList Trusted, CertificateTrustList? Issuers) GetTrustList(TrustListIdentifier identifier)
        {
            lock (m_lock)
            {
                // A null identifier is reported as not registered rather than as an argument
                // error.
                if (identifier != null && m_trustLists.TryGetValue(identifier, out var stores))
                {
                    return stores;
                }
            }
            throw new ServiceResultException(StatusCodes.BadNotFound, $"The trust list '{identifier}' is not registered.");
        }

        /// <inheritdoc/>
        public ICertificateStore? OpenCertificateStore(string storePath, string? storeType, bool noPrivateKeys)
        {
            return CertificateStoreProviders.Open(m_storeProviders, storePath, storeType, noPrivateKeys, m_telemetry);
        }

        /// <inheritdoc/>
        public Task<CertificateValidationResult> ValidateAsync(
            CertificateCollection chain,
            TrustListIdentifier trustList,
            CertificateValidationOptions? options = null,
            CancellationToken ct = default)
        {
            (CertificateTrustList trusted, CertificateTrustList? issuers) = options?.TrustScope != null
                ? (new CertificateTrustList(), null)
                : GetTrustList(trustList);
            // When TrustScope is set, the registered stores are bypassed and an empty list with no
            // store is passed, so trustList need not be registered.
            return m_validator.ValidateChainAsync(chain, trusted, issuers, options ?? m_defaultOptions, ct);
        }

        /// <summary>
        /// Validates a peer chain against the peer trust list; throws when it is rejected.
        /// </summary>
        public async Task ValidateAsync(CertificateCollection chain, CancellationToken ct = default)
        {
            (await ValidateAsync(chain, TrustListIdentifier.Peers, null, ct).ConfigureAwait(false)).ThrowIfInvalid();
        }

        /// <summary>
        /// Validates a peer certificate against the peer trust list; throws when it is rejected.
        /// </summary>
        public async Task ValidateAsync(Certificate certificate, CancellationToken ct = default)
        {
            // The collection takes its own reference and releases it on disposal; the caller's
            // reference is untouched.
            using var chain = new CertificateCollection { certificate };
            await ValidateAsync(chain, ct).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<TrustListData> ReadTrustListAsync(TrustListIdentifier identifier, TrustListMasks masks, CancellationToken ct = default)
        {
            var data = new TrustListData();
            // On success the caller owns data and its references. On any failure, including an
            // unregistered identifier, the partly filled data is disposed before rethrowing.
            try
            {
                using (ICertificateStore? trusted = OpenTrustedStore(identifier))
                {
                    await ReadAsync(trusted, masks, TrustListMasks.TrustedCertificates, TrustListMasks.TrustedCrls,
                        data.TrustedCertificates, data.TrustedCrls, ct).ConfigureAwait(false);
                }
                // A list without an issuer store leaves both issuer parts empty.
                using (ICertificateStore? issuers = OpenIssuerStore(identifier))
                {
                    await ReadAsync(issuers, masks, TrustListMasks.IssuerCertificates, TrustListMasks.IssuerCrls,
                        data.IssuerCertificates, data.IssuerCrls, ct).ConfigureAwait(false);
                }
                return data;
            }
            catch
            {
                data.Dispose();
                throw;
            }
        }

        private static async Task ReadAsync(
            ICertificateStore? store,
            TrustListMasks masks,
            TrustListMasks certificatesMask,
            TrustListMasks crlsMask,
            CertificateCollection certificates,
            X509CRLCollection crls,
            CancellationToken ct)
        {
            if (store == null)
            {
                return;
            }
            // Each part is read only when its bit is in masks; for example, a mask of
            // TrustedCertificates alone skips both CRL parts and both issuer parts.
            if ((masks & certificatesMask) != 0)
            {
                using CertificateCollection stored = await store.EnumerateAsync(ct).ConfigureAwait(false);
                // AddRange takes references of its own, so the enumerated collection can be
                // disposed by its using.
                certificates.AddRange(stored);
            }
            // The CRL bit is ignored for stores that do not support CRLs.
            if ((masks & crlsMask) != 0 && store.SupportsCRLs)
            {
                crls.AddRange(await store.EnumerateCRLsAsync(ct).ConfigureAwait(false));
            }
        }

        /// <inheritdoc/>
        public async Task WriteTrustListAsync(TrustListIdentifier identifier, TrustListData trustList, TrustListMasks masks, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(trustList);
            // The trusted store is written before the issuer store.
            using (ICertificateStore? trusted = OpenTrustedStore(identifier))
            {
                await ReplaceAsync(trusted, masks, TrustListMasks.TrustedCertificates, TrustListMasks.TrustedCrls,
                    trustList.TrustedCertificates, trustList.TrustedCrls, ct).ConfigureAwait(false);
            }
            using (ICertificateStore? issuers = OpenIssuerStore(identifier))
            {
                await ReplaceAsync(issuers, masks, TrustListMasks.IssuerCertificates, TrustListMasks.IssuerCrls,
                    trustList.IssuerCertificates, trustList.IssuerCrls, ct).ConfigureAwait(false);
            }
            // Sent only after both stores are written; an exception in either skips it.
            Notify(new CertificateChange(CertificateChangeKind.TrustListUpdated, identifier, NodeId.Null));
        }

        private static async Task ReplaceAsync(
            ICertificateStore? store,
            TrustListMasks masks,
            TrustListMasks certificatesMask,
            TrustListMasks crlsMask,
            CertificateCollection certificates,
            X509CRLCollection crls,
            CancellationToken ct)
        {
            if (store == null)
            {
                return;
            }
            // A selected part is replaced wholesale: every stored certificate is deleted first,
            // then the given ones are added. An empty collection therefore empties the store.
            if ((masks & certificatesMask) != 0)
            {
                using CertificateCollection existing = await store.EnumerateAsync(ct).ConfigureAwait(false);
                foreach (Certificate certificate in existing)
                {
                    await store.DeleteAsync(certificate.Thumbprint, ct).ConfigureAwait(false);
                }
                foreach (Certificate certificate in certificates)
                {
                    using Certificate publicOnly = Certificate.FromRawData(certificate.RawData);
                    await store.AddAsync(publicOnly, null, ct).ConfigureAwait(false);
                }
            }
            // CRLs follow the same delete-all-then-add rule, and only on stores that support them.
            if ((masks & crlsMask) != 0 && store.SupportsCRLs)
            {
                foreach (X509CRL crl in await store.EnumerateCRLsAsync(ct).ConfigureAwait(false))
                {
                    await store.DeleteCRLAsync(crl, ct).ConfigureAwait(false);
                }
                foreach (X509CRL crl in crls)
                {
                    await store.AddCRLAsync(crl, ct).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Reports a change to every observer; an observer that throws does not stop the others.
        /// </summary>
        private void Notify(CertificateChange change)
        {
            IObserver<CertificateChange>[] observers;
            lock (m_lock)
            {
                // The snapshot lets an observer unsubscribe inside OnNext, and lets callbacks run
                // without holding the lock.
                observers = [.. m_observers];
            }
            foreach (IObserver<CertificateChange> observer in observers)
            {
                try
                {
                    observer.OnNext(change);
                }
                catch (Exception e)
                {
                    // The failure is logged and the remaining observers are still called.
                    m_logger.CertificateChangeObserverFailed(e, change.Kind);
                }
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            IObserver<CertificateChange>[] observers;
            lock (m_lock)
            {
                // Entries are released and slots cleared; registered trust lists are kept.
                foreach ((CertificateIdentifier _, CertificateEntry? entry) in m_applicationCertificates.Values)
                {
                    entry?.Dispose();
                }
                m_applicationCertificates.Clear();
                observers = [.. m_observers];
                m_observers.Clear();
            }
            foreach (IObserver<CertificateChange> observer in observers)
            {
                // Observers are completed outside the lock, after the list was emptied, so none
                // receives later notifications.
                observer.OnCompleted();
            }
        }

        /// <summary>
        /// Adds observers straight into the manager's list under its lock. The same observer
        /// subscribed twice is added twice and is called twice per change.
        /// </summary>
        private sealed class ChangeObservable : IObservable<CertificateChange>
        {
            private readonly CertificateManager m_manager;

            public ChangeObservable(CertificateManager manager)
            {
                m_manager = manager;
            }

            public IDisposable Subscribe(IObserver<CertificateChange> observer)
            {
                lock (m_manager.m_lock)
                {
                    m_manager.m_observers.Add(observer);
                }
                return new Subscription(m_manager, observer);
            }
        }

        private sealed class Subscription : IDisposable
        {
            private readonly CertificateManager m_manager;
            private readonly IObserver<CertificateChange> m_observer;

            public Subscription(CertificateManager manager, IObserver<CertificateChange> observer)
            {
                m_manager = manager;
                m_observer = observer;
            }

            /// <summary>
            /// List.Remove drops one occurrence and does nothing when the observer is already gone,
            /// so disposing twice has no further effect.
            /// </summary>
            public void Dispose()
            {
                lock (m_manager.m_lock)
                {
                    m_manager.m_observers.Remove(m_observer);
                }
            }
        }
    }
}
