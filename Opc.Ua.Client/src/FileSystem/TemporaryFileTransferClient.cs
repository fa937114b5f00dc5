/*
 * Turns temporary files produced by a server-side temporary-file-transfer object into client-side
 * handles, streams and whole-file uploads and downloads. Each public path calls the object's
 * generate method, wraps the returned file NodeId and UInt32 handle in a FileTypeClient, and waits
 * on the returned completion state machine when one is given. Upload and download then stream the
 * data in chunks of Options.ChunkSize and finish with Commit or Close. CopyToAsync is a separate,
 * bounded download path. It resolves every method by browse path, checks every response header and
 * status, and rejects any call made after the session ID captured at generation has changed. It
 * also always tries to close the handle within a fixed timeout.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace Opc.Ua.Client.FileSystem
{
    /// <summary>
    /// Converts UA temporary-file transfer handles to standard streams.
    /// </summary>
    public sealed partial class TemporaryFileTransferClient
    {
        /// <summary>
        /// The largest chunk that one ordinary attempt may request.
        /// </summary>
        private const int MaximumBoundedReadChunkSize = 65_536;

        /// <summary>
        /// The maximum number of Read requests one ordinary download may issue.
        /// </summary>
        private const int MaximumBoundedFileReads = 1024;

        /// <summary>
        /// The ordinary asynchronous-state polling limit.
        /// </summary>
        private const int MaximumBoundedStateReads = 64;

        /// <summary>
        /// Deadline for best-effort Close during ordinary failed-download cleanup.
        /// </summary>
        private static readonly TimeSpan s_boundedReadCleanupTimeout = TimeSpan.FromSeconds(5);

        /// <summary>
        /// The maximum delay between completion state polls.
        /// </summary>
        private static readonly TimeSpan s_maxStatePollDelay = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Creates a client using the supplied session and object.
        /// </summary>
        public TemporaryFileTransferClient(
            ISession session,
            NodeId temporaryFileTransferObjectId,
            FileSystemClientOptions? options = null)
        {
            // The session and object id are required here because every proxy and FileTypeClient
            // built later reuses them.
            Session = session ?? throw new ArgumentNullException(nameof(session));
            if (temporaryFileTransferObjectId.IsNull)
            {
                throw new ArgumentNullException(nameof(temporaryFileTransferObjectId));
            }

            ObjectId = temporaryFileTransferObjectId;
            // The options are cloned before they are validated, so later changes to the caller's
            // instance cannot alter this client's chunk size after the check.
            Options = (options ?? new FileSystemClientOptions()).Clone();
            Options.Validate();
            // Method calls made through this proxy target the fixed object id, on the session
            // given here.
            Proxy = new TemporaryFileTransferTypeClient(
                session,
                temporaryFileTransferObjectId,
                session.MessageContext.Telemetry);
        }

        /// <summary>
        /// Gets the current session.
        /// </summary>
        public ISession Session { get; }

        /// <summary>
        /// Gets the NodeId of the client's exact TemporaryFileTransfer object.
        /// </summary>
        public NodeId ObjectId { get; }

        /// <summary>
        /// Gets an immutable snapshot of this client's local I/O options.
        /// </summary>
        public FileSystemClientOptions Options { get; }

        /// <summary>
        /// Gets the object proxy.
        /// </summary>
        public TemporaryFileTransferTypeClient Proxy { get; }

        /// <summary>
        /// Generates a read file and returns a managed handle.
        /// </summary>
        public async ValueTask<SessionFileHandle> GenerateFileForReadAsync(
            SessionRequestContext requestContext,
            Variant generateOptions = default,
            CancellationToken ct = default)
        {
            // The context must wrap this same Session instance, or the file handle would belong to
            // a session other than the one that returns it.
            ValidateRequestContext(requestContext);
            var file = await Proxy.GenerateFileForReadAsync(generateOptions, ct).ConfigureAwait(false);

            var fileProxy = new FileTypeClient(Session, file.FileNodeId, Session.MessageContext.Telemetry);
            try
            {
                // A null completion state machine means there is nothing to wait for, and the
                // handle can be used at once.
                if (!file.CompletionStateMachine.IsNull)
                {
                    // Waiting for the read transfer is an unbounded poll that can fail or be
                    // cancelled, which is why it sits inside the try.
                    await WaitForReadTransferAsync(file.CompletionStateMachine, ct).ConfigureAwait(false);
                }

                return new SessionFileHandle(
                    requestContext,
                    fileProxy,
                    file.FileHandle);
            }
            catch
            {
                // On any failure after the server has created the file, the handle is released
                // before the exception is rethrown, so a failed generate does not leave an open
                // server handle behind.
                await FileTypeStreamExtensions.CloseAfterFailureAsync(
                    fileProxy,
                    file.FileHandle).ConfigureAwait(false);
                throw;
            }
        }

        /// <summary>
        /// Generates a write file and returns a managed handle.
        /// </summary>
        public async ValueTask<SessionFileHandle> GenerateFileForWriteAsync(
            SessionRequestContext requestContext,
            Variant generateOptions = default,
            CancellationToken ct = default)
        {
            // Generation involves no wait here, so nothing can fail between getting the handle and
            // wrapping it, and there is no cleanup block.
            ValidateRequestContext(requestContext);
            var file = await Proxy.GenerateFileForWriteAsync(generateOptions, ct).ConfigureAwait(false);

            var fileProxy = new FileTypeClient(Session, file.FileNodeId, Session.MessageContext.Telemetry);
            // Unlike the read handle, this one receives the transfer proxy, which UploadFromAsync
            // later relies on through CommitAsync.
            return new SessionFileHandle(
                requestContext,
                fileProxy,
                file.FileHandle,
                Proxy);
        }

        /// <summary>
        /// Uploads a source stream and commits the generated file.
        /// </summary>
        public async ValueTask<(
            long Length,
            NodeId FileNodeId,
            NodeId WriteDataStateMachine,
            CallMethodResult CommitResult)> UploadFromAsync(
            SessionRequestContext requestContext,
            Stream source,
            long maxBytes,
            Variant generateOptions = default,
            CancellationToken ct = default)
        {
            ValidateRequestContext(requestContext);
            // Stream, limit and chunk size are checked before anything is created on the server.
            source.ValidateStream(
                maxBytes,
                Options.ChunkSize,
                requireReadable: true);
            // For seekable sources, the bytes left from the current position are checked in
            // advance. For example, Length 1000, Position 200 and maxBytes 700 gives 800 > 700, so
            // this throws without generating a file. Non-seekable sources are limited only during
            // the write.
            if (source.CanSeek && source.Length - source.Position > maxBytes)
            {
                throw new IOException("The source exceeds the configured transfer limit.");
            }

            var handle = await GenerateFileForWriteAsync(
                requestContext,
                generateOptions,
                ct).ConfigureAwait(false);
            // Disposing the handle at the end of the block runs on success and on failure alike.
            await using (handle.ConfigureAwait(false))
            {
                long transferred = await handle.WriteFromAsync(
                    source,
                    maxBytes,
                    Options.ChunkSize,
                    ct).ConfigureAwait(false);
                // Commit follows the write, so the committed file holds exactly the transferred
                // bytes.
                var commit = await handle.CommitAsync(ct).ConfigureAwait(false);
                return (transferred, handle.FileId, commit.WriteDataStateMachine, commit.CommitResult);
            }
        }

        /// <summary>
        /// Downloads a generated file and closes it.
        /// </summary>
        public async ValueTask<(long Length, NodeId FileNodeId, CallMethodResult CloseResult)> DownloadToAsync(
            SessionRequestContext requestContext,
            Stream destination,
            long maxBytes,
            Variant generateOptions = default,
            CancellationToken ct = default)
        {
            ValidateRequestContext(requestContext);
            // requireReadable is false because the destination only receives data.
            destination.ValidateStream(
                maxBytes,
                Options.ChunkSize,
                requireReadable: false);
            var handle = await GenerateFileForReadAsync(
                requestContext,
                generateOptions,
                ct).ConfigureAwait(false);
            await using (handle.ConfigureAwait(false))
            {
                long transferred = await handle.ReadToAsync(
                    destination,
                    maxBytes,
                    Options.ChunkSize,
                    ct).ConfigureAwait(false);
                // Close uses CancellationToken.None so that a cancellation of ct arriving after
                // the read cannot stop the handle from being released. Its result is returned to
                // the caller, not thrown.
                var closeResult = await handle.CloseAsync(CancellationToken.None).ConfigureAwait(false);
                return (transferred, handle.FileId, closeResult);
            }
        }

        /// <summary>
        /// Generates a read file and opens its FileType stream. If supplied,
        /// the optional completion state machine is awaited before the stream
        /// is returned.
        /// </summary>
        public async ValueTask<UaFileStream> GenerateFileForReadAsync(
            Variant generateOptions = default,
            CancellationToken ct = default)
        {
            // This overload takes no request context, so the stream is bound only to this client's
            // Session.
            var file = await Proxy.GenerateFileForReadAsync(generateOptions, ct).ConfigureAwait(false);

            var fileProxy = new FileTypeClient(Session, file.FileNodeId, Session.MessageContext.Telemetry);
            try
            {
                // Same rule as the handle overload: wait only when the server returned a state
                // machine, and close the handle if waiting fails.
                if (!file.CompletionStateMachine.IsNull)
                {
                    await WaitForReadTransferAsync(
                        file.CompletionStateMachine,
                        ct).ConfigureAwait(false);
                }

                // The stream reads in Options.ChunkSize pieces from the generated handle.
                return new UaFileStream(
                    fileProxy,
                    file.FileHandle,
                    UaFileMode.Read,
                    0,
                    0,
                    Options.ChunkSize);
            }
            catch
            {
                await FileTypeStreamExtensions.CloseAfterFailureAsync(
                    fileProxy,
                    file.FileHandle).ConfigureAwait(false);
                throw;
            }
        }

        /// <summary>
        /// Generates a write file and returns its stream with Commit enabled.
        /// </summary>
        public async ValueTask<UaTemporaryWriteFile> GenerateFileForWriteAsync(
            Variant generateOptions = default,
            CancellationToken ct = default)
        {
            // The returned write file gets both the transfer proxy and the file proxy, so it can
            // write through FileType and then commit through the transfer object.
            var file = await Proxy.GenerateFileForWriteAsync(generateOptions, ct).ConfigureAwait(false);

            var fileProxy = new FileTypeClient(Session, file.FileNodeId, Session.MessageContext.Telemetry);
            return new UaTemporaryWriteFile(
                Proxy,
                fileProxy,
                file.FileNodeId,
                file.FileHandle,
                Options.ChunkSize);
        }

        /// <summary>
        /// Downloads a bound temporary file while keeping the read bounded to the
        /// request-specific generation context. The data stream is opened at
        /// position zero and read until EOF, the byte limit, cancellation, or a
        /// service/network error.
        /// </summary>
        public async ValueTask<long> CopyToAsync(
            Variant generateOptions,
            Stream destination,
            long maxBytes,
            CancellationToken ct = default)
        {
            // Arguments are checked before any session or server work, so invalid input creates no
            // temporary file.
            if (destination is null)
            {
                throw new ArgumentNullException(nameof(destination));
            }
            if (!destination.CanWrite)
            {
                throw new ArgumentException(
                    "The destination must be writable.",
                    nameof(destination));
            }
            if (maxBytes < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(maxBytes));
            }

            // A fresh validated snapshot fixes the chunk size for this call. It is capped at
            // 65,536 bytes, so a large configured chunk cannot enlarge a single bounded Read.
            FileSystemClientOptions options = Options.Clone();
            options.Validate();
            int chunkSize = Math.Min(options.ChunkSize, MaximumBoundedReadChunkSize);
            // Cancellation is checked before a request context is captured, so an
            // already-cancelled call acquires nothing.
            ct.ThrowIfCancellationRequested();
            // A request context is captured only for a ManagedSession, and its Session is used for
            // the whole copy. Other session types are used directly, with no context.
            SessionRequestContext? requestContext =
                Session is ManagedSession
                    ? await SessionRequestContext
                        .CaptureAsync(Session, ct)
                        .ConfigureAwait(false)
                    : null;

            try
            {
                return await CopyGeneratedFileAsync(
                    requestContext?.Session ?? Session,
                    generateOptions,
                    destination,
                    maxBytes,
                    chunkSize,
                    ct).ConfigureAwait(false);
            }
            finally
            {
                if (requestContext != null)
                {
                    // The captured context is disposed whether the copy returns or throws.
                    await requestContext.DisposeAsync().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Performs the request-bound generation, transfer wait, and download
        /// on the supplied session.
        /// </summary>
        private async ValueTask<long> CopyGeneratedFileAsync(
            ISession session,
            Variant generateOptions,
            Stream destination,
            long maxBytes,
            int chunkSize,
            CancellationToken ct)
        {
            // The session ID is recorded once. Every later call compares against it, so a
            // reconnect that produces a new session makes the copy fail instead of using a handle
            // from the old session.
            NodeId generationSessionId = session.SessionId;
            var context = session.MessageContext.Telemetry;
            // The proxy is built on the supplied session, not on the client's Proxy, so generation
            // runs in the same session as the later Read and Close calls.
            var proxy = new TemporaryFileTransferTypeClient(
                session,
                ObjectId,
                context);
            // The method NodeId is found by translating the browse name beneath ObjectId, and it
            // must resolve to exactly one local node.
            NodeId generateForRead = await ResolveBoundedReadMethodAsync(
                proxy,
                generationSessionId,
                "GenerateFileForRead",
                ct).ConfigureAwait(false);
            CallResponse generateResponse = await SendBoundedReadMethodAsync(
                proxy,
                generationSessionId,
                generateForRead,
                [generateOptions],
                ct).ConfigureAwait(false);
            // The first result is read defensively, because the full response check runs only
            // after the handle has been extracted.
            CallMethodResult? generateResult = generateResponse.Results.Count > 0
                ? generateResponse.Results[0]
                : null;
            ArrayOf<Variant> generateOutputs = generateResult?.OutputArguments ?? default;
            // Without a usable NodeId and handle there is nothing to close, so this check sits
            // outside the cleanup try.
            if (generateOutputs.Count < 2 ||
                !generateOutputs[0].TryGetValue(out NodeId fileNodeId) ||
                fileNodeId.IsNull ||
                !generateOutputs[1].TryGetValue(out uint handle))
            {
                // The response is checked first so that a bad header, result count or status code
                // is thrown in place of the generic message below.
                GetBoundedReadOutputs(generateResponse, 1);
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "GenerateFileForRead did not return a valid file NodeId and UInt32 handle.");
            }
            var file = new FileTypeClient(
                session,
                fileNodeId,
                context);

            Exception? transferFailure = null;
            long length = 0;
            try
            {
                ct.ThrowIfCancellationRequested();
                // The full response check is repeated inside the try, so a status failure that
                // still carried a handle leads to Close.
                GetBoundedReadOutputs(generateResponse, 1);
                // Exactly three outputs are required, and the third must be a NodeId, which may be
                // null.
                if (generateOutputs.Count != 3 ||
                    !generateOutputs[2].TryGetValue(
                        out NodeId completionStateMachine))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "GenerateFileForRead did not return a valid completion state machine NodeId.");
                }
                if (!completionStateMachine.IsNull)
                {
                    await WaitForBoundedReadTransferAsync(
                        session,
                        generationSessionId,
                        completionStateMachine,
                        ct).ConfigureAwait(false);
                }
                length = await CopyBoundedFileAsync(
                    file,
                    generationSessionId,
                    handle,
                    destination,
                    maxBytes,
                    chunkSize,
                    ct).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The failure is held rather than thrown, so Close runs first and both failures
                // can be reported together.
                transferFailure = ex;
            }

            // Always attempt a best-effort release of the handle, independent
            // of the operation's cancellation token.
            using var cleanupTimeout = new CancellationTokenSource(
                s_boundedReadCleanupTimeout);
            try
            {
                // WaitAsync enforces the five-second timeout even if the Close call ignores its
                // token. A slow server therefore cannot hold up the caller past the cleanup
                // deadline.
                await CloseBoundedReadFileAsync(
                    file,
                    generationSessionId,
                    handle,
                    cleanupTimeout.Token).AsTask().WaitAsync(
                    cleanupTimeout.Token).ConfigureAwait(false);
            }
            catch (Exception cleanupFailure)
                when (transferFailure != null)
            {
                // The filter matches only when the transfer also failed. A cleanup failure after a
                // successful transfer escapes the filter and propagates on its own.
                throw new AggregateException(
                    "The temporary file transfer and its cleanup both failed.",
                    transferFailure,
                    cleanupFailure);
            }
            if (transferFailure != null)
            {
                // Rethrowing through ExceptionDispatchInfo keeps the original stack trace of the
                // transfer failure.
                ExceptionDispatchInfo.Capture(transferFailure).Throw();
            }
            return length;
        }

        /// <summary>
        /// Reads the handle from position zero until an empty chunk marks EOF. It writes each chunk
        /// as it arrives and returns the total byte count, failing if the byte limit or the
        /// read-request limit is exceeded.
        /// </summary>
        private static async ValueTask<long> CopyBoundedFileAsync(
            FileTypeClient file,
            NodeId sessionId,
            uint handle,
            Stream destination,
            long maxBytes,
            int chunkSize,
            CancellationToken ct)
        {
            long length = 0;
            NodeId read = await ResolveBoundedReadMethodAsync(
                file,
                sessionId,
                BrowseNames.Read,
                ct).ConfigureAwait(false);

            // At most 1024 Read calls are made. Because the last call must return an empty chunk
            // to end the loop, no more than 1023 full chunks can be read.
            for (int reads = 0; reads < MaximumBoundedFileReads; reads++)
            {
                long remaining = maxBytes - length;
                // Once the remaining allowance is below a chunk, one byte more than it allows is
                // requested, so an oversized file shows up without writing excess data. With
                // maxBytes 100 and chunkSize 64, the reads request 64, then 37, then 1. An empty
                // final reply returns 100, and 37 bytes or a non-empty final reply throws.
                int requested = remaining < chunkSize
                    ? (int)remaining + 1
                    : chunkSize;
                CallResponse response = await SendBoundedReadMethodAsync(
                    file,
                    sessionId,
                    read,
                    [Variant.From(handle), Variant.From(requested)],
                    ct).ConfigureAwait(false);
                // Two input statuses are expected because Read takes the handle and the requested
                // length.
                ArrayOf<Variant> outputs = GetBoundedReadOutputs(response, 2);
                // The session is checked again after the response, so data returned across a
                // session replacement is discarded.
                EnsureBoundedReadSession(file.Session, sessionId);
                // Any output count other than one substitutes a default Variant instead of
                // indexing.
                Variant output = outputs.Count == 1 ? outputs[0] : default;
                if (!output.TryGetValue(out ByteString chunk))
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "File Read did not return exactly one ByteString.");
                }
                // A chunk larger than the request breaks the Read contract, and is reported apart
                // from the limit error.
                if (chunk.Length > requested)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "File Read returned more bytes than requested.");
                }
                // This is where the extra requested byte shows up. The check comes before the
                // write, so the destination never receives bytes beyond maxBytes.
                if (chunk.Length > remaining)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadEncodingLimitsExceeded,
                        "The temporary file exceeds the download byte limit.");
                }
                // An empty chunk is EOF. It is accepted even when remaining is zero, which lets a
                // file of exactly maxBytes succeed.
                if (chunk.IsEmpty)
                {
                    return length;
                }
                // Cancellation is checked between the server read and the local write, so a
                // cancelled copy stops before writing the chunk.
                ct.ThrowIfCancellationRequested();
                await destination.WriteAsync(
                    chunk.Memory,
                    ct).ConfigureAwait(false);
                length += chunk.Length;
            }
            // The loop is reached only when every read returned data, meaning the file is too
            // large for the read-request budget.
            throw new ServiceResultException(
                StatusCodes.BadEncodingLimitsExceeded,
                "The temporary file exceeds the download read-request limit.");
        }

        /// <summary>
        /// Closes the handle through the standard FileType Close method id, with the same session
        /// and status checks as the other calls. Close must return no outputs.
        /// </summary>
        private static async ValueTask CloseBoundedReadFileAsync(
            FileTypeClient file,
            NodeId sessionId,
            uint handle,
            CancellationToken ct)
        {
            CallResponse response = await SendBoundedReadMethodAsync(
                file,
                sessionId,
                MethodIds.FileType_Close,
                [Variant.From(handle)],
                ct).ConfigureAwait(false);
            ArrayOf<Variant> outputs = GetBoundedReadOutputs(response, 1);
            if (outputs.Count != 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "File Close returned unexpected output arguments.");
            }
        }

        /// <summary>
        /// Resolves a method as a HasComponent child, including subtypes, of the proxy's object by
        /// its browse name.
        /// </summary>
        private static async ValueTask<NodeId> ResolveBoundedReadMethodAsync(
            ObjectTypeClient proxy,
            NodeId sessionId,
            string browseName,
            CancellationToken ct)
        {
            var element = new RelativePathElement
            {
                ReferenceTypeId = ReferenceTypeIds.HasComponent,
                IncludeSubtypes = true,
                TargetName = new QualifiedName(browseName)
            };
            return await ResolveBoundedReadPathAsync(
                proxy.Session,
                sessionId,
                proxy.ObjectId,
                [element],
                ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Waits, within the owning session, for the returned completion state
        /// machine to reach ReadTransfer.
        /// </summary>
        private static async ValueTask WaitForBoundedReadTransferAsync(
            ISession session,
            NodeId sessionId,
            NodeId stateMachine,
            CancellationToken ct)
        {
            // The path is CurrentState, then its Id property, which holds the NodeId of the
            // current state.
            var currentStatePath = new RelativePathElement
            {
                ReferenceTypeId = ReferenceTypeIds.HasComponent,
                IncludeSubtypes = true,
                TargetName = new QualifiedName(Opc.Ua.BrowseNames.CurrentState)
            };
            var idPath = new RelativePathElement
            {
                ReferenceTypeId = ReferenceTypeIds.HasProperty,
                IncludeSubtypes = true,
                TargetName = new QualifiedName(Opc.Ua.BrowseNames.Id)
            };
            NodeId currentState = await ResolveBoundedReadPathAsync(
                session,
                sessionId,
                stateMachine,
                [currentStatePath, idPath],
                ct).ConfigureAwait(false);
            var idRead = new ReadValueId
            {
                NodeId = currentState,
                AttributeId = Attributes.Value
            };
            ArrayOf<ReadValueId> idReadRequest = [idRead];
            // Polls at most 64 times with 50 ms between attempts and no delay after the last. That
            // adds up to roughly 3.15 seconds of waiting plus the read round trips.
            for (int attempts = 0; attempts < MaximumBoundedStateReads; attempts++)
            {
                ct.ThrowIfCancellationRequested();
                // Each poll first confirms that the session generating the file is still the
                // current one.
                EnsureBoundedReadSession(session, sessionId);
                ReadResponse response = await session.ReadAsync(
                    null,
                    0,
                    TimestampsToReturn.Neither,
                    idReadRequest,
                    ct).ConfigureAwait(false)
                    ?? throw new ServiceResultException(StatusCodes.BadUnknownResponse);
                // The header, result count, diagnostics and per-value status must all be good
                // before the value is trusted.
                ValidateBoundedReadHeader(response.ResponseHeader);
                ClientBase.ValidateResponse(response.Results, idReadRequest);
                ClientBase.ValidateDiagnosticInfos(
                    response.DiagnosticInfos,
                    idReadRequest);
                DataValue result = response.Results[0];
                RequireBoundedReadGoodStatus(result.StatusCode);
                if (!result.WrappedValue.TryGetValue(out NodeId currentStateId) ||
                    currentStateId.IsNull)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "The completion state is not a valid NodeId.");
                }
                // ReadTransfer means the file is ready to read, and Error ends the wait with an
                // IOException. Any other state keeps polling.
                if (currentStateId == ObjectIds.FileTransferStateMachineType_ReadTransfer)
                {
                    return;
                }
                if (currentStateId == ObjectIds.FileTransferStateMachineType_Error)
                {
                    throw new IOException(
                        "The server failed to generate the temporary read file.");
                }
                // Keep a short, bounded linear poll.
                if (attempts + 1 < MaximumBoundedStateReads)
                {
                    await Task.Delay(50, ct).ConfigureAwait(false);
                }
            }
            // The state never reached ReadTransfer or Error within the poll budget.
            throw new ServiceResultException(
                StatusCodes.BadEncodingLimitsExceeded,
                "Temporary file generation exceeds the state-read request limit.");
        }

        /// <summary>
        /// Calls a method on the proxy's object within the owning session.
        /// </summary>
        private static async ValueTask<CallResponse> SendBoundedReadMethodAsync(
            ObjectTypeClient proxy,
            NodeId sessionId,
            NodeId methodId,
            ArrayOf<Variant> arguments,
            CancellationToken ct)
        {
            // Cancellation and session identity are checked before the request is sent, so no call
            // goes out on a replaced session.
            ct.ThrowIfCancellationRequested();
            EnsureBoundedReadSession(proxy.Session, sessionId);
            var callRequest = new CallMethodRequest
            {
                ObjectId = proxy.ObjectId,
                MethodId = methodId,
                InputArguments = arguments
            };
            ArrayOf<CallMethodRequest> callMethodRequests = [callRequest];
            // Sends a single Call request with no request header, and turns a null response into
            // BadUnknownResponse.
            return await proxy.Session.CallAsync(null, callMethodRequests, ct)
                .ConfigureAwait(false)
                    ?? throw new ServiceResultException(StatusCodes.BadUnknownResponse);
        }

        /// <summary>
        /// Validates a single-method Call response and returns its output arguments. inputCount is
        /// the number of input arguments that were sent: 1 for generate and Close, 2 for Read.
        /// </summary>
        private static ArrayOf<Variant> GetBoundedReadOutputs(
            CallResponse response,
            int inputCount)
        {
            ValidateBoundedReadHeader(response.ResponseHeader);
            // Exactly one result is allowed, because each call carries exactly one method request.
            if (response.Results.Count != 1 ||
                response.Results[0] is not CallMethodResult result)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "The server did not return exactly one method result.");
            }
            RequireBoundedReadGoodStatus(result.StatusCode);
            ClientBase.ValidateDiagnosticInfos(
                response.DiagnosticInfos,
                response.Results);
            // An empty input-status list is accepted. A non-empty list must cover every input, and
            // each status must be good.
            if (result.InputArgumentResults.Count != 0)
            {
                if (result.InputArgumentResults.Count != inputCount)
                {
                    throw new ServiceResultException(
                        StatusCodes.BadUnexpectedError,
                        "The method returned an invalid number of input argument statuses.");
                }
                ClientBase.ValidateDiagnosticInfos(
                    result.InputArgumentDiagnosticInfos,
                    result.InputArgumentResults);
                for (int index = 0; index < result.InputArgumentResults.Count; index++)
                {
                    RequireBoundedReadGoodStatus(result.InputArgumentResults[index]);
                }
            }
            return result.OutputArguments;
        }

        private static void ValidateBoundedReadHeader(ResponseHeader? header)
        {
            if (header == null)
            {
                throw new ServiceResultException(StatusCodes.BadUnknownResponse);
            }
            // IsGood rejects uncertain as well as bad codes, so only fully good service results
            // pass.
            RequireBoundedReadGoodStatus(header.ServiceResult);
        }

        private static void RequireBoundedReadGoodStatus(StatusCode status)
        {
            if (!StatusCode.IsGood(status))
            {
                throw new ServiceResultException(status);
            }
        }

        /// <summary>
        /// Compares the session's current ID with the one captured at generation. The file handle
        /// is tied to that server session, so any difference means the handle can no longer be
        /// used.
        /// </summary>
        private static void EnsureBoundedReadSession(
            ISessionClient session,
            NodeId sessionId)
        {
            if (session.SessionId != sessionId)
            {
                throw new ServiceResultException(
                    StatusCodes.BadSessionIdInvalid,
                    "The session that owns the temporary file handle has been replaced.");
            }
        }

        /// <summary>
        /// Resolves one or more relative path elements beneath an instance to
        /// exactly one complete local node.
        /// </summary>
        private static async ValueTask<NodeId> ResolveBoundedReadPathAsync(
            ISessionClient session,
            NodeId sessionId,
            NodeId startingNode,
            ArrayOf<RelativePathElement> elements,
            CancellationToken ct)
        {
            // Cancellation and session identity are checked before the browse path is translated.
            ct.ThrowIfCancellationRequested();
            EnsureBoundedReadSession(session, sessionId);
            var browsePath = new BrowsePath
            {
                StartingNode = startingNode,
                RelativePath = new RelativePath { Elements = elements }
            };
            ArrayOf<BrowsePath> browsePaths = [browsePath];
            TranslateBrowsePathsToNodeIdsResponse response = await session
                .TranslateBrowsePathsToNodeIdsAsync(null, browsePaths, ct)
                .ConfigureAwait(false) ?? throw new ServiceResultException(StatusCodes.BadUnknownResponse);
            ValidateBoundedReadHeader(response.ResponseHeader);
            ClientBase.ValidateResponse(response.Results, browsePaths);
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, browsePaths);
            BrowsePathResult result = response.Results[0];
            RequireBoundedReadGoodStatus(result.StatusCode);
            // The path must yield exactly one target. Its RemainingPathIndex must equal
            // uint.MaxValue, which marks a fully resolved path, and it must be on the local server
            // (ServerIndex 0).
            if (result.Targets.Count != 1 ||
                result.Targets[0].RemainingPathIndex != uint.MaxValue ||
                result.Targets[0].TargetId.ServerIndex != 0)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "The file transfer path did not resolve to exactly one complete local node.");
            }
            // The expanded id is mapped to a local NodeId through the session's namespace table,
            // and a null result is rejected.
            NodeId target = ExpandedNodeId.ToNodeId(
                result.Targets[0].TargetId,
                session.MessageContext.NamespaceUris,
                useFallback: true);
            if (target.IsNull)
            {
                throw new ServiceResultException(StatusCodes.BadNodeIdInvalid);
            }
            return target;
        }

        /// <summary>
        /// Rejects a request context whose session differs from this client's
        /// session.
        /// </summary>
        private void ValidateRequestContext(SessionRequestContext requestContext)
        {
            if (requestContext == null)
            {
                throw new ArgumentNullException(nameof(requestContext));
            }
            // Reference equality is required; an equal but separate session object is not enough.
            // Handles are therefore always created on the exact session the context wraps.
            if (!ReferenceEquals(Session, requestContext.Session))
            {
                throw new ArgumentException(
                    "Construct the temporary-file client with the captured context's Session.",
                    nameof(requestContext));
            }
        }
    }
}
