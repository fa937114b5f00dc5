/*
 * Serves a TrustList node as a file over two certificate stores, the trusted store and the issuer
 * store. Opening for reading encodes a snapshot of the selected lists into a read-only memory
 * stream handle, and Read, GetPosition and SetPosition then work on that handle. Opening for
 * writing is allowed only when no handle is open. Write appends encoded bytes up to the size
 * limit. CloseAndUpdate decodes and checks those bytes, then stages the new trust list with the
 * coordinator or writes it at once when there is no coordinator. AddCertificate and
 * RemoveCertificate change a store directly and are refused while any handle is open. Handles
 * belong to the session that opened them. The handle table sits under one lock and each stream
 * under its own handle's lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Checks whether the caller may read or write the trust list kept in the store; throws when
    /// it may not.
    /// </summary>
    public delegate void TrustListAccessCheck(ISystemContext context, CertificateStoreIdentifier trustedStore);

    /// <summary>
    /// Decides asynchronously whether the caller may read or write the trust list kept in the
    /// store; throws when it may not.
    /// </summary>
    public delegate ValueTask TrustListAuthorization(
        ISystemContext context,
        CertificateStoreIdentifier trustedStore,
        CancellationToken cancellationToken);

    /// <summary>
    /// The server side of a TrustList node: the file methods read the trust list from its stores
    /// and write a new one through the push-configuration transaction; AddCertificate and
    /// RemoveCertificate change the stores at once.
    /// </summary>
    public sealed class TrustList : IDisposable
    {
        /// <summary>
        /// Open accepts only these two mode bytes. Any other value returns BadInvalidArgument.
        /// </summary>
        private const byte ReadMode = 1;
        private const byte WriteEraseMode = 6;

        private readonly TrustListState m_node;
        private readonly CertificateStoreIdentifier m_trustedStore;
        private readonly CertificateStoreIdentifier m_issuerStore;
        private readonly ITelemetryContext m_telemetry;
        private readonly ILogger m_logger;
        private readonly IPushConfigurationTransactionCoordinator? m_coordinator;
        private readonly ICertificateStoreResolver? m_storeResolver;
        /// <summary>
        /// The largest number of bytes that a write handle's stream may hold.
        /// </summary>
        private readonly int m_maxTrustListSize;
        /// <summary>
        /// Guards m_handles, m_lastHandle and m_disposed. Stream contents and positions use the
        /// lock of each handle instead.
        /// </summary>
        private readonly Lock m_lock = new();
        private readonly Dictionary<uint, Handle> m_handles = [];
        /// <summary>
        /// Starts as a wrapper around the synchronous check and can be replaced at any time through
        /// SetReadAuthorization or SetWriteAuthorization.
        /// </summary>
        private TrustListAuthorization m_readAuthorization;
        private TrustListAuthorization m_writeAuthorization;
        private SecurityConfiguration? m_validation;
        private IAuditEventServer? m_auditServer;
        private ICertificateManager? m_changeNotifier;
        private TrustListIdentifier? m_changeScope;
        /// <summary>
        /// The last handle id issued. Ids start at 1 and are never reused while the counter runs
        /// upward.
        /// </summary>
        private uint m_lastHandle;
        private bool m_disposed;

        /// <summary>
        /// Binds the methods of the node to the trust list kept in the two stores.
        /// </summary>
        public TrustList(
            TrustListState node,
            CertificateStoreIdentifier trustedStore,
            CertificateStoreIdentifier issuerStore,
            TrustListAccessCheck readAccess,
            TrustListAccessCheck writeAccess,
            ITelemetryContext telemetry,
            IPushConfigurationTransactionCoordinator? coordinator,
            int maxTrustListSize,
            int maxTrustListSizeSafetyCeiling,
            ICertificateStoreResolver? storeResolver)
        {
            m_node = node ?? throw new ArgumentNullException(nameof(node));
            m_trustedStore = trustedStore ?? throw new ArgumentNullException(nameof(trustedStore));
            m_issuerStore = issuerStore ?? throw new ArgumentNullException(nameof(issuerStore));
            ArgumentNullException.ThrowIfNull(readAccess);
            ArgumentNullException.ThrowIfNull(writeAccess);
            // The synchronous checks are adapted to the asynchronous delegate shape. A check that
            // denies access throws, and one that allows it returns a completed ValueTask. The
            // cancellation token is ignored.
            m_readAuthorization = (context, store, _) => { readAccess(context, store); return default; };
            m_writeAuthorization = (context, store, _) => { writeAccess(context, store); return default; };
            m_telemetry = telemetry;
            m_logger = telemetry.CreateLogger<TrustList>();
            // A trust list outside a push configuration (no coordinator) applies a change at once.
            m_coordinator = coordinator;
            m_storeResolver = storeResolver;
            m_maxTrustListSize = ComputeEffectiveMaxTrustListSize(maxTrustListSize, maxTrustListSizeSafetyCeiling);

            // Every file method of the node is routed to this instance. OpenCount starts at 0 and
            // follows the number of handles from here on.
            node.Open.OnCallAsync = OpenAsync;
            node.OpenWithMasks.OnCallAsync = OpenWithMasksAsync;
            node.Read.OnCallAsync = ReadAsync;
            node.Write.OnCallAsync = WriteAsync;
            node.Close.OnCallAsync = CloseAsync;
            node.CloseAndUpdate.OnCallAsync = CloseAndUpdateAsync;
            node.AddCertificate.OnCallAsync = AddCertificateAsync;
            node.RemoveCertificate.OnCallAsync = RemoveCertificateAsync;
            node.GetPosition.OnCallAsync = GetPositionAsync;
            node.SetPosition.OnCallAsync = SetPositionAsync;
            node.Writable.Value = true;
            node.UserWritable.Value = true;
            node.OpenCount.Value = 0;
        }

        /// <summary>Whether any handle is open.</summary>
        public bool HasOpenHandles
        {
            get
            {
                using (m_lock.EnterScope())
                {
                    return m_handles.Count > 0;
                }
            }
        }

        /// <summary>
        /// The size limit in force: the configured one capped by the safety ceiling; no
        /// configured limit gives the ceiling.
        /// </summary>
        public static int ComputeEffectiveMaxTrustListSize(int configured, int safetyCeiling)
        {
            // Examples: a configured 0 or a negative value gives the ceiling, a configured 1000
            // under a ceiling of 500 gives 500, and a configured 200 under 500 stays 200.
            return configured <= 0 ? safetyCeiling : Math.Min(configured, safetyCeiling);
        }

        /// <summary>Reading is authorized by the server authorization policy.</summary>
        public static void AuthorizeReadByPolicy(ISystemContext context, CertificateStoreIdentifier trustedStore)
        {
            // The policy resolved from the context decides. A refusal becomes a thrown
            // ServiceResultException.
            AuthorizeByPolicy(context, ServerAuthorizationDecision.TrustListRead);
        }

        /// <summary>Writing is authorized by the server authorization policy.</summary>
        public static void AuthorizeWriteByPolicy(ISystemContext context, CertificateStoreIdentifier trustedStore)
        {
            AuthorizeByPolicy(context, ServerAuthorizationDecision.TrustListWrite);
        }

        /// <summary>Replaces the authorization of writes.</summary>
        public void SetWriteAuthorization(TrustListAuthorization authorization)
        {
            m_writeAuthorization = authorization ?? throw new ArgumentNullException(nameof(authorization));
        }

        /// <summary>Replaces the authorization of reads.</summary>
        public void SetReadAuthorization(TrustListAuthorization authorization)
        {
            m_readAuthorization = authorization ?? throw new ArgumentNullException(nameof(authorization));
        }

        /// <summary>The validation settings added certificates are checked against.</summary>
        public void SetCertificateValidation(SecurityConfiguration securityConfiguration)
        {
            m_validation = securityConfiguration;
        }

        /// <summary>The server the changes are reported to as audit events.</summary>
        public void SetAuditEventServer(IAuditEventServer server)
        {
            m_auditServer = server;
        }

        /// <summary>
        /// The certificate manager told of every change of the trust list, for the trust list it
        /// knows it by.
        /// </summary>
        public void SetTrustListChangeNotifier(ICertificateManager certificateManager, TrustListIdentifier identifier)
        {
            // Both values are required. Until they are set, NotifyChangeAsync does nothing.
            m_changeNotifier = certificateManager ?? throw new ArgumentNullException(nameof(certificateManager));
            m_changeScope = identifier ?? throw new ArgumentNullException(nameof(identifier));
        }

        /// <summary>Releases the handles a closed session left open.</summary>
        public void NotifySessionClosing(NodeId sessionId)
        {
            // The ids are collected under the lock, then released outside it, because Release
            // takes the lock itself. A handle that another thread released first returns null and
            // is not logged.
            List<uint> abandoned;
            using (m_lock.EnterScope())
            {
                abandoned = [.. m_handles.Where(pair => pair.Value.Session == sessionId).Select(pair => pair.Key)];
            }
            foreach (uint handle in abandoned)
            {
                if (Release(handle) != null)
                {
                    m_logger.TrustListAbandonedHandleReleased(sessionId);
                }
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // A second Dispose returns at once. Once m_disposed is set, Add refuses new handles
            // with BadInvalidState.
            List<uint> handles;
            using (m_lock.EnterScope())
            {
                if (m_disposed)
                {
                    return;
                }
                m_disposed = true;
                handles = [.. m_handles.Keys];
            }
            foreach (uint handle in handles)
            {
                Release(handle);
            }
        }

        private static void AuthorizeByPolicy(ISystemContext context, ServerAuthorizationDecision decision)
        {
            ServiceResult result = ServerAuthorizationPolicy.Resolve(context).Authorize(context, decision);
            if (ServiceResult.IsBad(result))
            {
                throw new ServiceResultException(result);
            }
        }

        private async ValueTask<OpenMethodStateResult> OpenAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            byte mode,
            CancellationToken cancellationToken)
        {
            // The mode is checked before any authorization, so a bad mode fails the same way for
            // every caller.
            if (mode != ReadMode && mode != WriteEraseMode)
            {
                return new OpenMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument };
            }
            return mode == ReadMode
                ? await OpenForReadAsync(context, TrustListMasks.All, cancellationToken).ConfigureAwait(false)
                : await OpenForWriteAsync(context, cancellationToken).ConfigureAwait(false);
        }

        private async ValueTask<OpenWithMasksMethodStateResult> OpenWithMasksAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            uint masks,
            CancellationToken cancellationToken)
        {
            // Mask bits outside TrustListMasks.All are dropped, so an all-ones value reads every
            // list.
            OpenMethodStateResult result = await OpenForReadAsync(context, (TrustListMasks)masks & TrustListMasks.All, cancellationToken).ConfigureAwait(false);
            return new OpenWithMasksMethodStateResult { ServiceResult = result.ServiceResult, FileHandle = result.FileHandle };
        }

        private async ValueTask<OpenMethodStateResult> OpenForReadAsync(
            ISystemContext context,
            TrustListMasks masks,
            CancellationToken cancellationToken)
        {
            await m_readAuthorization(context, m_trustedStore, cancellationToken).ConfigureAwait(false);
            using (m_lock.EnterScope())
            {
                // A read is refused while a write handle is open, so a reader never sees a
                // half-written trust list.
                if (m_handles.Values.Any(handle => handle.Write))
                {
                    return new OpenMethodStateResult { ServiceResult = StatusCodes.BadInvalidState };
                }
            }

            // The content is encoded once, here. Later store changes do not show through this
            // handle, and the stream cannot be written.
            TrustListDataType trustList = await ReadTrustListAsync(masks, cancellationToken).ConfigureAwait(false);
            byte[] content = BinaryEncoder.EncodeObject(trustList, context.AsMessageContext());
            return new OpenMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                FileHandle = Add(context, new Handle(ServerPushConfiguration.GetSessionId(context), false, new MemoryStream(content, false)))
            };
        }

        private async ValueTask<OpenMethodStateResult> OpenForWriteAsync(ISystemContext context, CancellationToken cancellationToken)
        {
            await m_writeAuthorization(context, m_trustedStore, cancellationToken).ConfigureAwait(false);
            NodeId sessionId = ServerPushConfiguration.GetSessionId(context);
            // With a coordinator, the session must own the transaction or find none open.
            m_coordinator?.RequireOwnerOrIdle(sessionId);
            using (m_lock.EnterScope())
            {
                // A write needs no handle open at all, neither for reading nor for writing.
                if (m_handles.Count > 0)
                {
                    return new OpenMethodStateResult { ServiceResult = StatusCodes.BadInvalidState };
                }
            }
            uint handle = Add(context, new Handle(sessionId, true, new MemoryStream()));
            // Raises the coordinator's writer count. Release lowers it again when a write handle
            // closes.
            m_coordinator?.TrackTrustListWriter(true);
            return new OpenMethodStateResult { ServiceResult = ServiceResult.Good, FileHandle = handle };
        }

        private ValueTask<ReadMethodStateResult> ReadAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            uint fileHandle,
            int length,
            CancellationToken cancellationToken)
        {
            // Find returns null for a handle of another session as well as for an unknown id, so
            // both cases give BadInvalidArgument.
            Handle? handle = Find(context, fileHandle);
            if (handle == null || handle.Write || length < 0)
            {
                // A null handle or a negative length gives BadInvalidArgument, and a write handle
                // gives BadInvalidState.
                return new(new ReadMethodStateResult { ServiceResult = handle == null || length < 0 ? StatusCodes.BadInvalidArgument : StatusCodes.BadInvalidState });
            }
            using (handle.Lock.EnterScope())
            {
                // The buffer is capped at the bytes that remain. For a 1000-byte stream at
                // position 900, a request of 4096 reads 100 bytes. At the end, or for a length of
                // 0, the data is empty.
                byte[] buffer = new byte[Math.Min(length, (int)(handle.Stream.Length - handle.Stream.Position))];
                int read = handle.Stream.Read(buffer, 0, buffer.Length);
                return new(new ReadMethodStateResult { ServiceResult = ServiceResult.Good, Data = buffer.AsSpan(0, read).ToArray() });
            }
        }

        private ValueTask<WriteMethodStateResult> WriteAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            uint fileHandle,
            ByteString data,
            CancellationToken cancellationToken)
        {
            Handle? handle = Find(context, fileHandle);
            if (handle == null || !handle.Write)
            {
                return new(new WriteMethodStateResult { ServiceResult = handle == null ? StatusCodes.BadInvalidArgument : StatusCodes.BadInvalidState });
            }
            // Null data is written as an empty array, so the write does nothing and succeeds.
            byte[] bytes = data.ToArray() ?? [];
            using (handle.Lock.EnterScope())
            {
                // The check adds the new bytes to the whole stream length, not to the position.
                // With a limit of 65536 and 60000 bytes held, writing 6000 more gives 66000, so
                // the call fails and nothing is written.
                if (handle.Stream.Length + bytes.Length > m_maxTrustListSize)
                {
                    return new(new WriteMethodStateResult { ServiceResult = StatusCodes.BadEncodingLimitsExceeded });
                }
                handle.Stream.Write(bytes, 0, bytes.Length);
            }
            return new(new WriteMethodStateResult { ServiceResult = ServiceResult.Good });
        }

        private ValueTask<CloseMethodStateResult> CloseAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            uint fileHandle,
            CancellationToken cancellationToken)
        {
            // Only the owning session can close a handle, because Find checks the session before
            // Release runs.
            if (Find(context, fileHandle) == null)
            {
                return new(new CloseMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument });
            }
            Release(fileHandle);
            return new(new CloseMethodStateResult { ServiceResult = ServiceResult.Good });
        }

        private ValueTask<GetPositionMethodStateResult> GetPositionAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            uint fileHandle,
            CancellationToken cancellationToken)
        {
            Handle? handle = Find(context, fileHandle);
            if (handle == null)
            {
                return new(new GetPositionMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument });
            }
            using (handle.Lock.EnterScope())
            {
                return new(new GetPositionMethodStateResult { ServiceResult = ServiceResult.Good, Position = (ulong)handle.Stream.Position });
            }
        }

        private ValueTask<SetPositionMethodStateResult> SetPositionAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            uint fileHandle,
            ulong position,
            CancellationToken cancellationToken)
        {
            Handle? handle = Find(context, fileHandle);
            if (handle == null)
            {
                return new(new SetPositionMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument });
            }
            using (handle.Lock.EnterScope())
            {
                // The position is clamped to the stream length, so setting 5000 on a 1000-byte
                // stream gives 1000. The ulong is clamped before the cast to long.
                handle.Stream.Position = (long)Math.Min(position, (ulong)handle.Stream.Length);
            }
            return new(new SetPositionMethodStateResult { ServiceResult = ServiceResult.Good });
        }

        /// <summary>
        /// Decodes the written trust list and stages it; ApplyChanges writes it into the stores.
        /// </summary>
        private async ValueTask<CloseAndUpdateMethodStateResult> CloseAndUpdateAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            uint fileHandle,
            CancellationToken cancellationToken)
        {
            Handle? handle = Find(context, fileHandle);
            if (handle == null || !handle.Write)
            {
                return new CloseAndUpdateMethodStateResult { ServiceResult = handle == null ? StatusCodes.BadInvalidArgument : StatusCodes.BadInvalidState };
            }
            // Write access is checked again at close. If it throws, the handle stays open with its
            // content kept.
            await m_writeAuthorization(context, m_trustedStore, cancellationToken).ConfigureAwait(false);
            byte[] content;
            using (handle.Lock.EnterScope())
            {
                content = handle.Stream.ToArray();
            }
            // The handle is released before decoding, so a decode failure still closes it and the
            // client must open again to retry.
            Release(fileHandle);

            TrustListDataType trustList;
            try
            {
                // Parse checks every certificate and CRL before anything is staged or written. A
                // failure here, other than a ServiceResultException, returns BadCertificateInvalid
                // instead of throwing.
                trustList = BinaryDecoder.DecodeObject<TrustListDataType>(content, context.AsMessageContext());
                Parse(trustList);
            }
            catch (Exception ex) when (ex is not ServiceResultException)
            {
                return new CloseAndUpdateMethodStateResult { ServiceResult = new ServiceResult(StatusCodes.BadCertificateInvalid, ex.Message) };
            }

            // With a coordinator, the new list is staged under the key "TrustList:" plus the node
            // id, and it is written only on apply. Without one, it is written now, and unexpected
            // exceptions become BadInternalError.
            if (m_coordinator != null)
            {
                m_coordinator.Stage(
                    ServerPushConfiguration.GetSessionId(context),
                    new PushConfigurationOperation(
                        "TrustList:" + m_node.NodeId,
                        m_node.NodeId,
                        true,
                        ct => WriteTrustListAsync(trustList, ct)));
            }
            else
            {
                try
                {
                    await WriteTrustListAsync(trustList, CancellationToken.None).ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is not ServiceResultException)
                {
                    throw new ServiceResultException(StatusCodes.BadInternalError, ex.Message, ex);
                }
            }
            // Both paths audit and report ApplyChangesRequired, even when the write has already
            // happened.
            Audit(context, method, objectId, "CloseAndUpdate", StatusCodes.Good);
            return new CloseAndUpdateMethodStateResult { ServiceResult = ServiceResult.Good, ApplyChangesRequired = true };
        }

        private async ValueTask<AddCertificateMethodStateResult> AddCertificateAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            ByteString certificate,
            bool isTrustedCertificate,
            CancellationToken cancellationToken)
        {
            await m_writeAuthorization(context, m_trustedStore, cancellationToken).ConfigureAwait(false);
            m_coordinator?.RequireOwnerOrIdle(ServerPushConfiguration.GetSessionId(context));
            // A store change is refused while any file handle is open, so it cannot slip between a
            // read snapshot and a write.
            if (HasOpenHandles)
            {
                return new AddCertificateMethodStateResult { ServiceResult = StatusCodes.BadInvalidState };
            }

            Certificate parsed;
            try
            {
                // A certificate that cannot be parsed gives a BadCertificateInvalid result, not an
                // exception.
                parsed = Certificate.FromRawData(certificate.ToArray() ?? []);
            }
            catch (Exception ex)
            {
                return new AddCertificateMethodStateResult { ServiceResult = new ServiceResult(StatusCodes.BadCertificateInvalid, ex.Message) };
            }

            using (parsed)
            {
                // Computed once and used twice: to refuse a non-authority for the issuer list, and
                // to log a missing CRL.
                bool authority = X509Utils.IsCertificateAuthority(parsed);
                // Only certificate authorities go to the issuer list.
                if (!isTrustedCertificate && !authority)
                {
                    return new AddCertificateMethodStateResult { ServiceResult = StatusCodes.BadCertificateInvalid };
                }

                CertificateStoreIdentifier identifier = isTrustedCertificate ? m_trustedStore : m_issuerStore;
                using (ICertificateStore store = OpenStore(identifier))
                {
                    using CertificateCollection present = await store.FindByThumbprintAsync(parsed.Thumbprint, cancellationToken).ConfigureAwait(false);
                    // A certificate already present by thumbprint is not added again. The call
                    // still succeeds, records the change and audits.
                    if (present.Count == 0)
                    {
                        await store.AddAsync(parsed, null, cancellationToken).ConfigureAwait(false);
                    }
                }

                // An authority added while validation rejects an unknown revocation status is
                // logged, because no CRL comes with it in this call.
                if (authority && m_validation?.RejectUnknownRevocationStatus == true)
                {
                    m_logger.TrustListCaAddedWithoutCrl(parsed.Subject);
                }
            }

            // The mask names the list that the certificate went into.
            await ChangedAsync(isTrustedCertificate ? TrustListMasks.TrustedCertificates : TrustListMasks.IssuerCertificates).ConfigureAwait(false);
            Audit(context, method, objectId, "AddCertificate", StatusCodes.Good);
            return new AddCertificateMethodStateResult { ServiceResult = ServiceResult.Good };
        }

        private async ValueTask<RemoveCertificateMethodStateResult> RemoveCertificateAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            string thumbprint,
            bool isTrustedCertificate,
            CancellationToken cancellationToken)
        {
            await m_writeAuthorization(context, m_trustedStore, cancellationToken).ConfigureAwait(false);
            m_coordinator?.RequireOwnerOrIdle(ServerPushConfiguration.GetSessionId(context));
            if (HasOpenHandles)
            {
                return new RemoveCertificateMethodStateResult { ServiceResult = StatusCodes.BadInvalidState };
            }
            // An empty thumbprint is rejected only after the authorization and handle checks.
            if (string.IsNullOrEmpty(thumbprint))
            {
                return new RemoveCertificateMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument };
            }

            CertificateStoreIdentifier identifier = isTrustedCertificate ? m_trustedStore : m_issuerStore;
            TrustListMasks masks = isTrustedCertificate ? TrustListMasks.TrustedCertificates : TrustListMasks.IssuerCertificates;
            using (ICertificateStore store = OpenStore(identifier))
            {
                using CertificateCollection found = await store.FindByThumbprintAsync(thumbprint, cancellationToken).ConfigureAwait(false);
                // A thumbprint missing from the chosen store gives BadInvalidArgument.
                if (found.Count == 0)
                {
                    return new RemoveCertificateMethodStateResult { ServiceResult = StatusCodes.BadInvalidArgument };
                }

                // The CRLs of a removed authority go with it.
                if (X509Utils.IsCertificateAuthority(found[0]) && store.SupportsCRLs)
                {
                    foreach (X509CRL crl in await store.EnumerateCRLsAsync(found[0], false, cancellationToken).ConfigureAwait(false))
                    {
                        // A CRL that fails to delete is only logged, and the certificate is still
                        // removed.
                        if (!await store.DeleteCRLAsync(crl, cancellationToken).ConfigureAwait(false))
                        {
                            m_logger.RemoveCertificateFailedToDeleteCRLCrl(crl);
                        }
                    }
                    // The CRL list is added to the change mask only when an authority's CRLs were
                    // handled.
                    masks |= isTrustedCertificate ? TrustListMasks.TrustedCrls : TrustListMasks.IssuerCrls;
                }
                await store.DeleteAsync(thumbprint, cancellationToken).ConfigureAwait(false);
            }

            await ChangedAsync(masks).ConfigureAwait(false);
            Audit(context, method, objectId, "RemoveCertificate", StatusCodes.Good);
            return new RemoveCertificateMethodStateResult { ServiceResult = ServiceResult.Good };
        }

        private async Task<TrustListDataType> ReadTrustListAsync(TrustListMasks masks, CancellationToken cancellationToken)
        {
            // SpecifiedLists repeats the requested masks. A list whose store lacks CRL support
            // stays at its default even when it was requested.
            var trustList = new TrustListDataType { SpecifiedLists = (uint)masks };
            using (ICertificateStore trusted = OpenStore(m_trustedStore))
            {
                if ((masks & TrustListMasks.TrustedCertificates) != 0)
                {
                    using CertificateCollection certificates = await trusted.EnumerateAsync(cancellationToken).ConfigureAwait(false);
                    trustList.TrustedCertificates = certificates.Select(item => (ByteString)item.RawData).ToArray();
                }
                if ((masks & TrustListMasks.TrustedCrls) != 0 && trusted.SupportsCRLs)
                {
                    trustList.TrustedCrls = (await trusted.EnumerateCRLsAsync(cancellationToken).ConfigureAwait(false)).Select(item => (ByteString)item.RawData).ToArray();
                }
            }
            using (ICertificateStore issuers = OpenStore(m_issuerStore))
            {
                if ((masks & TrustListMasks.IssuerCertificates) != 0)
                {
                    using CertificateCollection certificates = await issuers.EnumerateAsync(cancellationToken).ConfigureAwait(false);
                    trustList.IssuerCertificates = certificates.Select(item => (ByteString)item.RawData).ToArray();
                }
                if ((masks & TrustListMasks.IssuerCrls) != 0 && issuers.SupportsCRLs)
                {
                    trustList.IssuerCrls = (await issuers.EnumerateCRLsAsync(cancellationToken).ConfigureAwait(false)).Select(item => (ByteString)item.RawData).ToArray();
                }
            }
            return trustList;
        }

        /// <summary>
        /// Replaces the lists the trust list specifies; on a failure the stores get back what they
        /// held before.
        /// </summary>
        private async ValueTask WriteTrustListAsync(TrustListDataType trustList, CancellationToken cancellationToken)
        {
            // The current contents of the same lists are read before anything changes and serve as
            // the rollback copy.
            var masks = (TrustListMasks)trustList.SpecifiedLists & TrustListMasks.All;
            TrustListDataType previous = await ReadTrustListAsync(masks, cancellationToken).ConfigureAwait(false);
            try
            {
                await ReplaceAsync(trustList, masks, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                try
                {
                    // The rollback ignores cancellation so that a cancelled apply still restores
                    // the stores. If the rollback fails, it is logged and the original error is
                    // thrown as BadConfigurationError.
                    await ReplaceAsync(previous, masks, CancellationToken.None).ConfigureAwait(false);
                }
                catch (Exception rollback)
                {
                    m_logger.TrustListRollbackFailed(rollback, m_node.NodeId);
                }
                throw new ServiceResultException(StatusCodes.BadConfigurationError, ex.Message, ex);
            }
            // LastUpdateTime and the notifier change only after a successful replace.
            m_node.LastUpdateTime.Value = DateTimeUtc.Now;
            m_node.ClearChangeMasks(null, true);
            await NotifyChangeAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The trusted store is replaced first, then the issuer store. A failure in the second
        /// still leaves the first changed until WriteTrustListAsync rolls it back.
        /// </summary>
        private async ValueTask ReplaceAsync(TrustListDataType trustList, TrustListMasks masks, CancellationToken cancellationToken)
        {
            using (ICertificateStore trusted = OpenStore(m_trustedStore))
            {
                await ReplaceStoreAsync(trusted, masks, TrustListMasks.TrustedCertificates, TrustListMasks.TrustedCrls, trustList.TrustedCertificates, trustList.TrustedCrls, cancellationToken).ConfigureAwait(false);
            }
            using (ICertificateStore issuers = OpenStore(m_issuerStore))
            {
                await ReplaceStoreAsync(issuers, masks, TrustListMasks.IssuerCertificates, TrustListMasks.IssuerCrls, trustList.IssuerCertificates, trustList.IssuerCrls, cancellationToken).ConfigureAwait(false);
            }
        }

        private static async ValueTask ReplaceStoreAsync(
            ICertificateStore store,
            TrustListMasks masks,
            TrustListMasks certificateMask,
            TrustListMasks crlMask,
            ArrayOf<ByteString> certificates,
            ArrayOf<ByteString> crls,
            CancellationToken cancellationToken)
        {
            // Each selected list is replaced whole: every entry is deleted, then each new one is
            // added. Lists outside the masks stay untouched, so TrustedCertificates alone replaces
            // only the trusted certificates.
            if ((masks & certificateMask) != 0)
            {
                using CertificateCollection existing = await store.EnumerateAsync(cancellationToken).ConfigureAwait(false);
                foreach (Certificate certificate in existing)
                {
                    await store.DeleteAsync(certificate.Thumbprint, cancellationToken).ConfigureAwait(false);
                }
                foreach (ByteString raw in certificates)
                {
                    using Certificate certificate = Certificate.FromRawData(raw.ToArray() ?? []);
                    await store.AddAsync(certificate, null, cancellationToken).ConfigureAwait(false);
                }
            }
            // CRLs are skipped when the store does not support them, even when the mask selects
            // them.
            if ((masks & crlMask) != 0 && store.SupportsCRLs)
            {
                foreach (X509CRL crl in await store.EnumerateCRLsAsync(cancellationToken).ConfigureAwait(false))
                {
                    await store.DeleteCRLAsync(crl, cancellationToken).ConfigureAwait(false);
                }
                foreach (ByteString raw in crls)
                {
                    await store.AddCRLAsync(new X509CRL(raw.ToArray() ?? []), cancellationToken).ConfigureAwait(false);
                }
            }
        }

        /// <summary>Checks that every certificate and CRL of the trust list can be read.</summary>
        private static void Parse(TrustListDataType trustList)
        {
            // Each certificate is parsed and disposed at once. Only the exception matters here.
            foreach (ByteString raw in trustList.TrustedCertificates.Concat(trustList.IssuerCertificates))
            {
                Certificate.FromRawData(raw.ToArray() ?? []).Dispose();
            }
            foreach (ByteString raw in trustList.TrustedCrls.Concat(trustList.IssuerCrls))
            {
                // The CRL object is built only to prove that the bytes decode, and is then
                // dropped.
                _ = new X509CRL(raw.ToArray() ?? []);
            }
        }

        /// <summary>
        /// Used by AddCertificate and RemoveCertificate. Unlike WriteTrustListAsync, it also
        /// reports the changed masks and both stores to the coordinator.
        /// </summary>
        private async ValueTask ChangedAsync(TrustListMasks masks)
        {
            m_node.LastUpdateTime.Value = DateTimeUtc.Now;
            m_node.ClearChangeMasks(null, true);
            m_coordinator?.ReportTrustListChanged(new TrustListChangeEffect(m_node.NodeId, masks, m_trustedStore, m_issuerStore));
            await NotifyChangeAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Tells the certificate manager that the trust list changed: an empty write reports the
        /// change to its observers without touching the stores.
        /// </summary>
        private async ValueTask NotifyChangeAsync()
        {
            if (m_changeNotifier == null || m_changeScope == null)
            {
                return;
            }
            // Notifier failures are logged, never thrown, so a store change that is already done
            // still succeeds.
            try
            {
                using var nothing = new TrustListData();
                await m_changeNotifier.WriteTrustListAsync(m_changeScope, nothing, TrustListMasks.None).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                m_logger.TrustListChangeNotifierFailed(ex, m_changeScope.Name);
            }
        }

        private void Audit(ISystemContext context, MethodState method, NodeId objectId, string operation, StatusCode status)
        {
            // Without an audit server, nothing is reported.
            if (m_auditServer != null)
            {
                AuditEvents.ReportAuditUpdateMethodEvent(m_auditServer, context, objectId, method.NodeId, default, "TrustList " + operation, status, m_logger);
            }
        }

        private ICertificateStore OpenStore(CertificateStoreIdentifier identifier)
        {
            // The resolver is used only for a store with a path. A store that cannot be opened
            // gives BadConfigurationError naming the path.
            ICertificateStore? store = m_storeResolver != null && !string.IsNullOrEmpty(identifier.StorePath)
                ? m_storeResolver.OpenCertificateStore(identifier.StorePath, identifier.StoreType, true)
                : identifier.OpenStore(m_telemetry);
            return store ?? throw ServiceResultException.Create(StatusCodes.BadConfigurationError, "The trust list store {0} cannot be opened.", identifier.StorePath);
        }

        private uint Add(ISystemContext context, Handle handle)
        {
            using (m_lock.EnterScope())
            {
                if (m_disposed)
                {
                    throw new ServiceResultException(StatusCodes.BadInvalidState);
                }
                // Pre-increment makes the first id 1. OpenCount is updated inside the same lock as
                // the table.
                uint id = ++m_lastHandle;
                m_handles.Add(id, handle);
                m_node.OpenCount.Value = (ushort)m_handles.Count;
                return id;
            }
        }

        private Handle? Find(ISystemContext context, uint fileHandle)
        {
            using (m_lock.EnterScope())
            {
                // A handle is returned only to the session that opened it.
                return m_handles.TryGetValue(fileHandle, out Handle? handle) && handle.Session == ServerPushConfiguration.GetSessionId(context)
                    ? handle
                    : null;
            }
        }

        private Handle? Release(uint fileHandle)
        {
            Handle? handle;
            using (m_lock.EnterScope())
            {
                // The removal happens under the lock, so when Close, session cleanup and Dispose
                // race, each handle is released once. The writer count and the stream are handled
                // outside the lock.
                if (!m_handles.Remove(fileHandle, out handle))
                {
                    return null;
                }
                m_node.OpenCount.Value = (ushort)m_handles.Count;
            }
            if (handle.Write)
            {
                m_coordinator?.TrackTrustListWriter(false);
            }
            handle.Stream.Dispose();
            return handle;
        }

        /// <summary>
        /// An open file: the owning session, whether it writes, its stream, and a lock that
        /// serializes reads, writes and position changes on that stream.
        /// </summary>
        private sealed class Handle(NodeId session, bool write, MemoryStream stream)
        {
            public NodeId Session { get; } = session;
            public bool Write { get; } = write;
            public MemoryStream Stream { get; } = stream;
            public Lock Lock { get; } = new();
        }
    }
}
