/*
 * Handles the certificate methods of a push-configuration node. UpdateCertificate and
 * CreateSelfSignedCertificate build a certificate that carries its private key, and
 * DeleteCertificate builds a removal. Each of these is staged with the engine's coordinator as a
 * PushConfigurationOperation keyed by group and certificate type, and it runs only when the
 * coordinator applies it. A staged operation owns the certificate and issuers it holds:
 * InstallAsync disposes them, and a second delegate disposes them otherwise. CreateSigningRequest
 * can leave a new key in the pending key store, and UpdateCertificate later looks for that key
 * there. An install or delete registers the replaced certificate with the engine as a pending
 * rotation. GetCertificates and GetRejectedList only read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The certificate methods of a ServerConfiguration (or ApplicationConfiguration) node:
    /// new certificates are checked and staged in the transaction; ApplyChanges installs them
    /// through the certificate manager.
    /// </summary>
    internal sealed class ServerCertificatePush : IDisposable
    {
        /// <summary>
        /// Supplies the configuration, coordinator, key generator, pending key store, group stores,
        /// clock and server telemetry that every method here uses.
        /// </summary>
        private readonly ServerPushConfiguration m_engine;

        public ServerCertificatePush(ServerPushConfiguration engine)
        {
            m_engine = engine ?? throw new ArgumentNullException(nameof(engine));
        }

        /// <summary>
        /// Resolved at each use, so a missing manager fails only the call, or the staged operation
        /// at apply time, that needs it.
        /// </summary>
        private ICertificateManager CertificateManager => m_engine.Configuration.CertificateManager ??
            throw ServiceResultException.Create(StatusCodes.BadConfigurationError, "The application has no certificate manager.");

        /// <summary>
        /// Checks the certificate, finds its private key (given, pending from CreateSigningRequest
        /// or the current one) and stages the update.
        /// </summary>
        public async ValueTask<UpdateCertificateMethodStateResult> UpdateCertificateAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            NodeId certificateGroupId,
            NodeId certificateTypeId,
            ByteString certificate,
            ArrayOf<ByteString> issuerCertificates,
            string privateKeyFormat,
            ByteString privateKey,
            CancellationToken cancellationToken)
        {
            // Authorization comes first, so an unauthorized caller learns nothing from the later
            // group and type checks.
            await m_engine.AuthorizePushMutationAsync(context, true, cancellationToken).ConfigureAwait(false);
            ServerCertificateGroup group = m_engine.VerifyGroupAndTypeId(certificateGroupId, certificateTypeId);
            NodeId sessionId = ServerPushConfiguration.GetSessionId(context);
            // The session must own the open transaction or find none open before anything is
            // parsed or staged.
            m_engine.Coordinator.RequireOwnerOrIdle(sessionId);

            // Parsed outside the try: if this throws, nothing has been created yet that needs
            // disposing.
            Certificate newCertificate = Parse(certificate);
            Certificate? withKey = null;
            var issuers = new CertificateCollection();
            try
            {
                // A malformed issuer throws BadCertificateInvalid. The finally then disposes the
                // new certificate and the issuers parsed so far.
                foreach (ByteString issuer in issuerCertificates)
                {
                    issuers.Add(Parse(issuer));
                }
                // The type, application URI and expiry are checked before any private key is
                // searched for or taken.
                Validate(newCertificate, certificateTypeId);
                withKey = await FindPrivateKeyAsync(group, certificateTypeId, newCertificate, privateKeyFormat, privateKey, cancellationToken).ConfigureAwait(false);
                // Ownership passes to the staged operation here. Nulling the two locals keeps the
                // finally from disposing what the operation will install. The new certificate
                // itself is always disposed, because the certificate that gets staged is the one
                // FindPrivateKeyAsync built.
                Stage(sessionId, group, certificateTypeId, withKey, issuers);
                withKey = null;
                issuers = null;
                return new UpdateCertificateMethodStateResult { ServiceResult = ServiceResult.Good, ApplyChangesRequired = true };
            }
            finally
            {
                newCertificate.Dispose();
                withKey?.Dispose();
                issuers?.Dispose();
            }
        }

        /// <summary>
        /// Creates a signing request, with a new key pair kept as pending key or with the key of
        /// the current certificate.
        /// </summary>
        public async ValueTask<CreateSigningRequestMethodStateResult> CreateSigningRequestAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            NodeId certificateGroupId,
            NodeId certificateTypeId,
            string subjectName,
            bool regeneratePrivateKey,
            ByteString nonce,
            CancellationToken cancellationToken)
        {
            await m_engine.AuthorizePushMutationAsync(context, true, cancellationToken).ConfigureAwait(false);
            ServerCertificateGroup group = m_engine.VerifyGroupAndTypeId(certificateGroupId, certificateTypeId);
            using CertificateEntry? current = CertificateManager.AcquireApplicationCertificateByType(certificateTypeId);
            // A missing ApplicationUri becomes an empty string in the request.
            string applicationUri = m_engine.Configuration.ApplicationUri ?? string.Empty;
            // The subject is chosen in this order: the given name, then the current certificate's
            // subject, then "CN=" plus the application name. For example, an empty subjectName, no
            // current certificate and the name "Demo" give "CN=Demo".
            string subject = !string.IsNullOrEmpty(subjectName)
                ? subjectName
                : current?.Certificate.Subject ?? "CN=" + m_engine.Configuration.ApplicationName;
            // The domains are copied from the current certificate, so a renewed request keeps its
            // host names. With no current certificate the list is empty.
            ArrayOf<string> domains = current != null
                ? X509Utils.GetDomainsFromCertificate(current.Certificate).ToArray()
                : [];

            byte[] request;
            // A fresh key pair is made when regeneration is asked for, when there is no current
            // certificate, or when the current one has no private key. That key is saved under the
            // slot's pending-key context so that FindPrivateKeyAsync can pair it with the signed
            // certificate later. Otherwise the request is built from the current certificate's key
            // and nothing is saved.
            if (regeneratePrivateKey || current == null || !current.Certificate.HasPrivateKey)
            {
                (Certificate key, request) = m_engine.KeyGenerator.CreateSigningRequest(certificateTypeId, subject, applicationUri, domains, nonce);
                // The generated key is disposed once it has been saved. The request bytes are all
                // that go back to the client.
                using (key)
                {
                    await m_engine.PendingKeyStore.SaveAsync(KeyContext(group, certificateTypeId), key, cancellationToken).ConfigureAwait(false);
                }
            }
            else
            {
                // No nonce is used on this path.
                request = AdditionalEntropyCertificateKeyGenerator.CreateRequest(current.Certificate, subject, applicationUri, domains);
            }
            return new CreateSigningRequestMethodStateResult { ServiceResult = ServiceResult.Good, CertificateRequest = request };
        }

        /// <summary>
        /// Creates a self-signed certificate with a new key and stages it like an update.
        /// </summary>
        public async ValueTask<CreateSelfSignedCertificateMethodStateResult> CreateSelfSignedCertificateAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            NodeId certificateGroupId,
            NodeId certificateTypeId,
            string subjectName,
            ArrayOf<string> dnsNames,
            ArrayOf<string> ipAddresses,
            ushort lifetimeInDays,
            ushort keySizeInBits,
            CancellationToken cancellationToken)
        {
            await m_engine.AuthorizePushMutationAsync(context, true, cancellationToken).ConfigureAwait(false);
            ServerCertificateGroup group = m_engine.VerifyGroupAndTypeId(certificateGroupId, certificateTypeId);
            NodeId sessionId = ServerPushConfiguration.GetSessionId(context);
            // The ownership check runs before any key is generated, so a refused caller costs no
            // key generation.
            m_engine.Coordinator.RequireOwnerOrIdle(sessionId);
            // The curve comes from the certificate type and is passed to the factory together with
            // the key size.
            ECCurve? curve = CertificateIdentifier.GetCurve(certificateTypeId);
            // A key size of 0 means the factory default. The lifetime is days rounded up to whole
            // 30-day months with a minimum of one: 365 days gives (365+29)/30 = 13 months, and 0
            // days gives 29/30 = 0, which is raised to 1. Even 65535 days gives 2185, which still
            // fits a ushort.
            Certificate created = DefaultCertificateFactory.Instance.CreateApplicationCertificate(
                m_engine.Configuration.ApplicationUri ?? string.Empty,
                m_engine.Configuration.ApplicationName ?? string.Empty,
                subjectName,
                [.. dnsNames, .. ipAddresses],
                keySizeInBits == 0 ? DefaultCertificateFactory.DefaultKeySize : keySizeInBits,
                curve,
                lifetimeInMonths: (ushort)Math.Max(1, (lifetimeInDays + 29) / 30));
            // The raw data is taken before staging because the staged operation owns the
            // certificate and disposes it.
            ByteString raw = created.RawData;
            // A self-signed certificate has no issuers, so an empty collection is staged with it.
            Stage(sessionId, group, certificateTypeId, created, []);
            return new CreateSelfSignedCertificateMethodStateResult { ServiceResult = ServiceResult.Good, Certificate = raw };
        }

        /// <summary>
        /// Stages the removal of the certificate of the type.
        /// </summary>
        public async ValueTask<DeleteCertificateMethodStateResult> DeleteCertificateAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            NodeId certificateGroupId,
            NodeId certificateTypeId,
            CancellationToken cancellationToken)
        {
            await m_engine.AuthorizePushMutationAsync(context, true, cancellationToken).ConfigureAwait(false);
            ServerCertificateGroup group = m_engine.VerifyGroupAndTypeId(certificateGroupId, certificateTypeId);
            // The slot is looked up now, so a group without a slot for the type fails this call
            // rather than the later ApplyChanges.
            CertificateIdentifier slot = FindSlot(group, certificateTypeId);
            m_engine.Coordinator.Stage(
                ServerPushConfiguration.GetSessionId(context),
                new PushConfigurationOperation(
                    Key(group, certificateTypeId),
                    group.NodeId,
                    false,
                    async ct =>
                    {
                        // This runs at apply time. The current certificate is deleted only when
                        // the slot names a store path. AddRef keeps the deleted certificate alive
                        // for the rotation after the entry is disposed.
                        using (CertificateEntry? current = CertificateManager.AcquireApplicationCertificateByType(certificateTypeId))
                        {
                            if (current != null && !string.IsNullOrEmpty(slot.StorePath))
                            {
                                using ICertificateStore store = m_engine.OpenGroupStore(new CertificateStoreIdentifier(slot.StorePath, slot.StoreType));
                                await store.DeleteAsync(current.Certificate.Thumbprint, ct).ConfigureAwait(false);
                                m_engine.RegisterPendingRotation(certificateTypeId, current.Certificate.AddRef());
                            }
                        }
                        // The slot is cleared even when nothing was deleted, and the manager then
                        // reloads the application certificates from the security configuration.
                        slot.Thumbprint = null;
                        slot.Certificate = null;
                        await CertificateManager.UpdateAsync(m_engine.Configuration.SecurityConfiguration, m_engine.Configuration.ApplicationUri, ct).ConfigureAwait(false);
                    }));
            return new DeleteCertificateMethodStateResult { ServiceResult = ServiceResult.Good, ApplyChangesRequired = true };
        }

        /// <summary>The certificates of the group, one per certificate type that has one.</summary>
        public ServiceResult GetCertificates(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            NodeId certificateGroupId,
            ref ArrayOf<NodeId> certificateTypeIds,
            ref ArrayOf<ByteString> certificates)
        {
            // Only read access is checked here, and there is no coordinator check, so this can run
            // while another session holds a transaction.
            m_engine.AuthorizePush(context, false);
            ServerCertificateGroup group = m_engine.VerifyGroupId(certificateGroupId);
            var types = new List<NodeId>();
            var raw = new List<ByteString>();
            // A type with no certificate is skipped in both lists together, so index i of
            // certificates always belongs to index i of certificateTypeIds.
            foreach (NodeId type in group.CertificateTypes)
            {
                using CertificateEntry? entry = CertificateManager.AcquireApplicationCertificateByType(type);
                if (entry != null)
                {
                    types.Add(type);
                    raw.Add(entry.Certificate.RawData);
                }
            }
            certificateTypeIds = types.ToArray();
            certificates = raw.ToArray();
            return ServiceResult.Good;
        }

        /// <summary>The certificates in the rejected store.</summary>
        public ServiceResult GetRejectedList(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            ref ArrayOf<ByteString> certificates)
        {
            m_engine.AuthorizePush(context, false);
            // With no rejected store configured the list is empty and the call succeeds.
            // GetRejectedStore would throw in that case instead.
            if (m_engine.RejectedStore == null)
            {
                certificates = [];
                return ServiceResult.Good;
            }
            using ICertificateStore store = GetRejectedStore();
            using CertificateCollection rejected = store.EnumerateAsync().GetAwaiter().GetResult();
            certificates = rejected.Select(item => (ByteString)item.RawData).ToArray();
            return ServiceResult.Good;
        }

        /// <summary>Opens the rejected store.</summary>
        public ICertificateStore GetRejectedStore()
        {
            return m_engine.OpenGroupStore(m_engine.RejectedStore ??
                throw new ServiceResultException(StatusCodes.BadConfigurationError, "No rejected store is configured."));
        }

        /// <inheritdoc/>
        public void Dispose()
        {
        }

        /// <summary>
        /// The key built from group and type is what identifies this change to the coordinator. The
        /// second delegate disposes the certificate and issuers when the install delegate does not
        /// run.
        /// </summary>
        private void Stage(NodeId sessionId, ServerCertificateGroup group, NodeId certificateTypeId, Certificate withKey, CertificateCollection issuers)
        {
            m_engine.Coordinator.Stage(
                sessionId,
                new PushConfigurationOperation(
                    Key(group, certificateTypeId),
                    group.NodeId,
                    false,
                    ct => InstallAsync(group, certificateTypeId, withKey, issuers, ct),
                    () =>
                    {
                        withKey.Dispose();
                        issuers.Dispose();
                    }));
        }

        /// <summary>
        /// Installs a staged certificate: the issuers go to the issuer store, the certificate with
        /// its key into the slot; the replaced certificate is remembered for the rotation.
        /// </summary>
        private async ValueTask InstallAsync(
            ServerCertificateGroup group,
            NodeId certificateTypeId,
            Certificate withKey,
            CertificateCollection issuers,
            CancellationToken cancellationToken)
        {
            // InstallAsync owns both arguments and disposes them on success and on failure alike.
            using (withKey)
            using (issuers)
            {
                // Issuers are written only when the group has an issuer store path. An issuer
                // already present by thumbprint is skipped, so a repeated install adds no
                // duplicates.
                if (issuers.Count > 0 && !string.IsNullOrEmpty(group.IssuerStore.StorePath))
                {
                    using ICertificateStore store = m_engine.OpenGroupStore(group.IssuerStore);
                    foreach (Certificate issuer in issuers)
                    {
                        using CertificateCollection present = await store.FindByThumbprintAsync(issuer.Thumbprint, cancellationToken).ConfigureAwait(false);
                        if (present.Count == 0)
                        {
                            await store.AddAsync(issuer, null, cancellationToken).ConfigureAwait(false);
                        }
                    }
                }

                // The previous entry is acquired before the update so that its certificate can
                // still be handed to the rotation afterwards.
                using (CertificateEntry? previous = CertificateManager.AcquireApplicationCertificateByType(certificateTypeId))
                {
                    await CertificateManager.UpdateApplicationCertificateAsync(certificateTypeId, withKey, issuers, cancellationToken).ConfigureAwait(false);
                    // Reinstalling the same certificate, with an equal thumbprint, registers no
                    // rotation.
                    if (previous != null && previous.Certificate.Thumbprint != withKey.Thumbprint)
                    {
                        m_engine.RegisterPendingRotation(certificateTypeId, previous.Certificate.AddRef());
                    }
                }
            }
        }

        private async ValueTask<Certificate> FindPrivateKeyAsync(
            ServerCertificateGroup group,
            NodeId certificateTypeId,
            Certificate certificate,
            string privateKeyFormat,
            ByteString privateKey,
            CancellationToken cancellationToken)
        {
            // The private key is searched for in three places, in this order: a key sent with the
            // call, a pending key from CreateSigningRequest, and the key of the current
            // certificate. A null or empty privateKey skips the first.
            byte[]? keyData = privateKey.ToArray();
            if (keyData is { Length: > 0 })
            {
                // The format is compared ignoring case, so "pfx" and "Pem" both work. A PFX is
                // opened with no password, and PEM bytes are read as ASCII text. Any other format
                // is rejected with BadNotSupported.
                Certificate keyHolder = string.Equals(privateKeyFormat, "PFX", StringComparison.OrdinalIgnoreCase)
                    ? DefaultCertificateFactory.Instance.CreateFromPkcs12(keyData, null)
                    : string.Equals(privateKeyFormat, "PEM", StringComparison.OrdinalIgnoreCase)
                        ? FromPem(certificate, Encoding.ASCII.GetString(keyData))
                        : throw new ServiceResultException(StatusCodes.BadNotSupported, "The private key format is not supported.");
                // The key holder only lends its key to the combined certificate and is disposed
                // afterwards.
                using (keyHolder)
                {
                    return DefaultCertificateFactory.Instance.CreateWithPrivateKey(certificate, keyHolder);
                }
            }

            // The key of a signing request waits in the pending store.
            if (m_engine.PendingKeyStore is IMatchingPendingCertificateKeyStore matching)
            {
                using Certificate? pending = await matching.TryTakeMatchingAsync(KeyContext(group, certificateTypeId), certificate, cancellationToken).ConfigureAwait(false);
                // The pending store is searched only when it implements the matching interface.
                // Without a match the search goes on to the current certificate.
                if (pending != null)
                {
                    return DefaultCertificateFactory.Instance.CreateWithPrivateKey(certificate, pending);
                }
            }

            using CertificateEntry? current = CertificateManager.AcquireApplicationCertificateByType(certificateTypeId);
            // The current key is reused only when it forms a pair with the new certificate's
            // public key, as it does for a certificate issued from a request built on the current
            // key.
            if (current != null && X509Utils.VerifyKeyPair(certificate, current.Certificate))
            {
                return DefaultCertificateFactory.Instance.CreateWithPrivateKey(certificate, current.Certificate);
            }
            throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "No private key matches the certificate.");
        }

        /// <summary>
        /// The key type follows the certificate's public key: RSA when the certificate has an RSA
        /// key, ECDsa otherwise. The PEM key is attached to a fresh copy loaded from the raw data.
        /// </summary>
        private static Certificate FromPem(Certificate certificate, string pem)
        {
            using X509Certificate2 publicOnly = X509CertificateLoader.LoadCertificate(certificate.RawData);
            if (certificate.GetRSAPublicKey() is { } rsaPublic)
            {
                // The RSA public key only decides the branch, so it is disposed at once.
                rsaPublic.Dispose();
                using RSA rsa = RSA.Create();
                rsa.ImportFromPem(pem);
                return Certificate.From(publicOnly.CopyWithPrivateKey(rsa));
            }
            using ECDsa ecdsa = ECDsa.Create();
            ecdsa.ImportFromPem(pem);
            return Certificate.From(publicOnly.CopyWithPrivateKey(ecdsa));
        }

        /// <summary>
        /// Three checks run in order: the key fits the certificate type, the certificate names the
        /// configured application URI (compared with exact case, and skipped when no URI is
        /// configured), and NotAfter has not passed on the engine's clock.
        /// </summary>
        private void Validate(Certificate certificate, NodeId certificateTypeId)
        {
            if (!CertificateIdentifier.ValidateCertificateType(certificate, certificateTypeId))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The certificate does not suit the certificate type.");
            }
            string? applicationUri = m_engine.Configuration.ApplicationUri;
            if (!string.IsNullOrEmpty(applicationUri) &&
                !X509Utils.GetApplicationUrisFromCertificate(certificate).Contains(applicationUri, StringComparer.Ordinal))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateUriInvalid, "The certificate is not issued for the application URI.");
            }
            DateTime now = m_engine.TimeProvider.GetUtcNow().UtcDateTime;
            if (certificate.NotAfter < now)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateTimeInvalid, "The certificate has expired.");
            }
        }

        private static Certificate Parse(ByteString raw)
        {
            try
            {
                // Any parse exception, including one on null data read as empty, becomes
                // BadCertificateInvalid carrying the original message.
                return Certificate.FromRawData(raw.ToArray() ?? []);
            }
            catch (Exception ex)
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, ex.Message, ex);
            }
        }

        /// <summary>
        /// CreateSigningRequest saves with this context and FindPrivateKeyAsync reads with it. Both
        /// are built from the same slot, group and type, so a pending key is found only under the
        /// group and type it was requested for.
        /// </summary>
        private PendingCertificateKeyContext KeyContext(ServerCertificateGroup group, NodeId certificateTypeId)
        {
            CertificateIdentifier slot = FindSlot(group, certificateTypeId);
            return new PendingCertificateKeyContext(
                new CertificateStoreIdentifier(slot.StorePath, slot.StoreType),
                group.NodeId,
                certificateTypeId,
                (CertificateManager as CertificateManager)?.CertificatePasswordProvider,
                m_engine.Server.Telemetry);
        }

        /// <summary>
        /// Takes the first slot of the group whose certificate type is equal to the given type.
        /// </summary>
        private static CertificateIdentifier FindSlot(ServerCertificateGroup group, NodeId certificateTypeId)
        {
            return group.ApplicationCertificates.FirstOrDefault(slot => slot.CertificateType == certificateTypeId) ??
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The group has no slot for the certificate type.");
        }

        /// <summary>
        /// One string per group and type, for example "Certificate:" followed by the group NodeId,
        /// a colon and the type NodeId.
        /// </summary>
        private static string Key(ServerCertificateGroup group, NodeId certificateTypeId)
        {
            return "Certificate:" + group.NodeId + ":" + certificateTypeId;
        }
    }
}
