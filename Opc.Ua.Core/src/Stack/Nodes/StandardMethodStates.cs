/*
 * Binds a set of server methods to application handlers: each method gets a synchronous handler
 * delegate, an asynchronous handler delegate, a result class for the asynchronous handler, and a
 * MethodState subclass that holds both handlers as public fields. At initialization each subclass
 * declares its input and output arguments in a fixed order. When the method is called it reads the
 * inputs by position from the Variant list, converts them to typed values, invokes a handler, and
 * writes the typed outputs back by position into the output list. The synchronous Call prefers
 * OnCall, then runs CallAsync to completion if only OnCallAsync is set, and otherwise defers to
 * the base MethodState. CallAsync uses only OnCallAsync, turns a null result object into
 * BadUnexpectedError and a null ServiceResult into Good.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Called when the Open method is called.
    /// </summary>
    public delegate ServiceResult OpenMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        byte mode,
        ref uint fileHandle);

    /// <summary>
    /// Called when the Open method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<OpenMethodStateResult> OpenMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        byte mode,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous Open call.
    /// </summary>
    public class OpenMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The FileHandle output.</summary>
        public uint FileHandle { get; set; }
    }

    /// <summary>
    /// A method that opens a file and returns its handle.
    /// </summary>
    public partial class OpenMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public OpenMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public OpenMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public OpenMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // After base initialization, one scalar Byte input, Mode, is declared at index 0 and
            // one scalar UInt32 output, FileHandle, at index 0; Call and CallAsync read and write
            // exactly these positions, so reordering the declaration here would require the same
            // change in both of them.
            DeclareArguments(context, [MethodState.NewArgument("Mode", (uint)BuiltInType.Byte, ValueRanks.Scalar)], [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes precedence: when both handlers are assigned, the synchronous path uses
            // OnCall and never reaches OnCallAsync.
            if (OnCall == null)
            {
                // With only the asynchronous handler set, the call is bridged by running CallAsync
                // and blocking the current thread until it completes; GetAwaiter().GetResult()
                // rethrows the handler's exception itself rather than an AggregateException. No
                // token is passed, so CallAsync sees the default CancellationToken. With neither
                // handler set, the base MethodState implementation decides the outcome.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // Input 0 is read as a byte; the success flag of TryGetValue is not checked, so the
            // handler receives whatever the out variable holds after the attempt.
            inputArguments[0].TryGetValue(out byte mode);
            // The handle starts at 0, so a handler that leaves the ref parameter untouched reports
            // a handle of 0 to the caller.
            uint fileHandle = default;
            // The handler receives this node as its method argument together with the id of the
            // object the method was invoked on, and fills the handle through the ref parameter.
            ServiceResult result = OnCall(context, this, objectId, mode, ref fileHandle);
            // The output is written whatever status the handler returned. Assigning by index needs
            // outputArguments to already hold an entry at 0, because the List<T> indexer throws
            // ArgumentOutOfRangeException otherwise. Example: a handler that sets fileHandle to 12
            // produces a UInt32 variant 12 at index 0.
            outputArguments[0] = VariantBuilder.ToVariant(fileHandle);
            // The handler's ServiceResult is returned as it is; unlike the asynchronous path, no
            // null is replaced by Good here.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // This path consults only OnCallAsync; it never calls OnCall itself, so with no
            // asynchronous handler the base CallAsync alone decides the outcome.
            if (OnCallAsync == null)
            {
                // ConfigureAwait(false) lets the continuation run on any thread instead of a
                // captured synchronization context.
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Mode is read from input 0 the same way as in Call, without checking whether the
            // conversion succeeded.
            inputArguments[0].TryGetValue(out byte mode);
            // The cancellation token reaches the handler, which returns the handle inside a result
            // object instead of through a ref parameter.
            OpenMethodStateResult result = await OnCallAsync(context, this, objectId, mode, cancellationToken).ConfigureAwait(false);
            // A null result object is treated as a failure: BadUnexpectedError is returned and the
            // output list is left untouched.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // FileHandle is a uint property, so a handler that never sets it reports 0.
            outputArguments[0] = VariantBuilder.ToVariant(result.FileHandle);
            // A null ServiceResult counts as success, so a handler may set only FileHandle.
            // Example: a result with FileHandle 5 and no ServiceResult yields output 5 and a Good
            // status.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the Close method is called.
    /// </summary>
    public delegate ServiceResult CloseMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle);

    /// <summary>
    /// Called when the Close method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<CloseMethodStateResult> CloseMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous Close call.
    /// </summary>
    public class CloseMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that closes a file handle.
    /// </summary>
    public partial class CloseMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public CloseMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public CloseMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public CloseMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar UInt32 input, FileHandle, is declared at index 0; passing default for the
            // outputs declares none, which is why neither path below writes to outputArguments.
            DeclareArguments(context, [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // The same order as in every method here applies: OnCall if set, otherwise a blocking
            // run of CallAsync if OnCallAsync is set, otherwise the base implementation.
            if (OnCall == null)
            {
                // Blocking on the ValueTask through AsTask holds the calling thread until the
                // asynchronous handler finishes; the handler is given the default token.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The handle comes from input 0 as a uint without checking the TryGetValue result.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // With no outputs, the handler's ServiceResult is the whole outcome and is returned
            // unchanged, null included.
            ServiceResult result = OnCall(context, this, objectId, fileHandle);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only OnCallAsync is considered on this path; without it the base CallAsync handles
            // the call.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Same positional read of the handle as in Call.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // The result object for this method carries only a status, so there is nothing to copy
            // into outputArguments.
            CloseMethodStateResult result = await OnCallAsync(context, this, objectId, fileHandle, cancellationToken).ConfigureAwait(false);
            // A missing result object cannot be told apart from a failed handler, so it is
            // reported as BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A result object whose ServiceResult is null counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the Read method is called.
    /// </summary>
    public delegate ServiceResult ReadMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        int length,
        ref ByteString data);

    /// <summary>
    /// Called when the Read method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<ReadMethodStateResult> ReadMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        int length,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous Read call.
    /// </summary>
    public class ReadMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The Data output.</summary>
        public ByteString Data { get; set; }
    }

    /// <summary>
    /// A method that reads from an open file.
    /// </summary>
    public partial class ReadMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public ReadMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public ReadMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public ReadMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Two inputs are declared, FileHandle as UInt32 at index 0 and Length as Int32 at
            // index 1, plus one scalar ByteString output, Data, at index 0.
            DeclareArguments(context, [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar), MethodState.NewArgument("Length", (uint)BuiltInType.Int32, ValueRanks.Scalar)], [MethodState.NewArgument("Data", (uint)BuiltInType.ByteString, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall wins when both handlers are assigned.
            if (OnCall == null)
            {
                // The asynchronous handler is run to completion on the calling thread when it is
                // the only one assigned; any exception it throws surfaces here directly.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The handle is read from index 0 and the length from index 1, following the order
            // declared in Initialize.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // Length is signed and no range check is done here, so a negative value reaches the
            // handler exactly as the client sent it.
            inputArguments[1].TryGetValue(out int length);
            // Data starts as the default ByteString, which is what the caller receives if the
            // handler never assigns it.
            ByteString data = default;
            ServiceResult result = OnCall(context, this, objectId, fileHandle, length, ref data);
            // Data is copied to output 0 even when the handler reports a bad status. Example:
            // handle 4 and length 100 with a handler that fills 100 bytes gives a ByteString
            // variant of those 100 bytes at index 0.
            outputArguments[0] = VariantBuilder.ToVariant(data);
            // The status is passed back unchanged, including a null.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Inputs are read at the same indexes as in Call, with no check of the conversion
            // result.
            inputArguments[0].TryGetValue(out uint fileHandle);
            inputArguments[1].TryGetValue(out int length);
            // Handle, length and the cancellation token go to the handler; the bytes come back in
            // the result object.
            ReadMethodStateResult result = await OnCallAsync(context, this, objectId, fileHandle, length, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError and no Data output.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // The Data property is copied into output 0; if the handler left it unset, the default
            // ByteString is sent.
            outputArguments[0] = VariantBuilder.ToVariant(result.Data);
            // An absent status in the result object is reported as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the Write method is called.
    /// </summary>
    public delegate ServiceResult WriteMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        ByteString data);

    /// <summary>
    /// Called when the Write method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<WriteMethodStateResult> WriteMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        ByteString data,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous Write call.
    /// </summary>
    public class WriteMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that writes to an open file.
    /// </summary>
    public partial class WriteMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public WriteMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public WriteMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public WriteMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Two inputs are declared, FileHandle as UInt32 at index 0 and Data as a scalar
            // ByteString at index 1; there are no outputs.
            DeclareArguments(context, [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar), MethodState.NewArgument("Data", (uint)BuiltInType.ByteString, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // The synchronous handler has priority over the asynchronous one.
            if (OnCall == null)
            {
                // When only OnCallAsync is set, CallAsync is awaited synchronously through AsTask;
                // with no handler at all, the base Call runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The handle is read from index 0.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // The bytes to write are read from index 1 and passed on as received; their length is
            // not limited here.
            inputArguments[1].TryGetValue(out ByteString data);
            // The handler does all the work; its status becomes the method's result.
            ServiceResult result = OnCall(context, this, objectId, fileHandle, data);
            // No output is produced, so outputArguments is left as the caller supplied it.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Without an asynchronous handler, the base CallAsync handles the call.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Handle and data are read at indexes 0 and 1, matching the declaration.
            inputArguments[0].TryGetValue(out uint fileHandle);
            inputArguments[1].TryGetValue(out ByteString data);
            // The cancellation token is forwarded so a long write can observe it.
            WriteMethodStateResult result = await OnCallAsync(context, this, objectId, fileHandle, data, cancellationToken).ConfigureAwait(false);
            // A null result object is reported as BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status inside the result is taken as success.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the GetPosition method is called.
    /// </summary>
    public delegate ServiceResult GetPositionMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        ref ulong position);

    /// <summary>
    /// Called when the GetPosition method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<GetPositionMethodStateResult> GetPositionMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous GetPosition call.
    /// </summary>
    public class GetPositionMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The Position output.</summary>
        public ulong Position { get; set; }
    }

    /// <summary>
    /// A method that returns the position in an open file.
    /// </summary>
    public partial class GetPositionMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public GetPositionMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public GetPositionMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public GetPositionMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar UInt32 input, FileHandle, and one scalar UInt64 output, Position, are
            // declared, both at index 0.
            DeclareArguments(context, [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar)], [MethodState.NewArgument("Position", (uint)BuiltInType.UInt64, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is preferred when present.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler, if any, is run to completion on this thread,
                // or the base implementation is used.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The handle is read from input 0 without checking whether the conversion succeeded.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // Position starts at 0, so an untouched ref parameter reports position 0.
            ulong position = default;
            // The handler fills the position through its ref parameter.
            ServiceResult result = OnCall(context, this, objectId, fileHandle, ref position);
            // The position is sent as a UInt64 variant whatever the status. Example: a handler
            // that sets position to 1024 yields a UInt64 1024 at output 0.
            outputArguments[0] = VariantBuilder.ToVariant(position);
            // The handler's status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only OnCallAsync is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Same read of the handle as in Call.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // The position comes back as a property of the result object rather than through a ref
            // parameter.
            GetPositionMethodStateResult result = await OnCallAsync(context, this, objectId, fileHandle, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError and no output.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // An unset Position property sends 0.
            outputArguments[0] = VariantBuilder.ToVariant(result.Position);
            // A null status in the result counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the SetPosition method is called.
    /// </summary>
    public delegate ServiceResult SetPositionMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        ulong position);

    /// <summary>
    /// Called when the SetPosition method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<SetPositionMethodStateResult> SetPositionMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        ulong position,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous SetPosition call.
    /// </summary>
    public class SetPositionMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that sets the position in an open file.
    /// </summary>
    public partial class SetPositionMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public SetPositionMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public SetPositionMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public SetPositionMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Two inputs are declared, FileHandle as UInt32 at index 0 and Position as UInt64 at
            // index 1; there are no outputs.
            DeclareArguments(context, [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar), MethodState.NewArgument("Position", (uint)BuiltInType.UInt64, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is used first when it is assigned.
            if (OnCall == null)
            {
                // With only OnCallAsync, the call blocks on CallAsync; with neither, the base
                // MethodState handles it.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The handle is read from index 0.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // The new position is read as a ulong from index 1 and is not compared with any file
            // length here.
            inputArguments[1].TryGetValue(out ulong position);
            // The handler's status is the method's only result.
            ServiceResult result = OnCall(context, this, objectId, fileHandle, position);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is consulted here.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Handle and position are read at the same indexes as in Call.
            inputArguments[0].TryGetValue(out uint fileHandle);
            inputArguments[1].TryGetValue(out ulong position);
            // Both values and the cancellation token are handed to the handler.
            SetPositionMethodStateResult result = await OnCallAsync(context, this, objectId, fileHandle, position, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as success.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the OpenWithMasks method is called.
    /// </summary>
    public delegate ServiceResult OpenWithMasksMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint masks,
        ref uint fileHandle);

    /// <summary>
    /// Called when the OpenWithMasks method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<OpenWithMasksMethodStateResult> OpenWithMasksMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint masks,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous OpenWithMasks call.
    /// </summary>
    public class OpenWithMasksMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The FileHandle output.</summary>
        public uint FileHandle { get; set; }
    }

    /// <summary>
    /// A method that opens a trust list for reading the parts the masks select.
    /// </summary>
    public partial class OpenWithMasksMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public OpenWithMasksMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public OpenWithMasksMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public OpenWithMasksMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar UInt32 input, Masks, and one scalar UInt32 output, FileHandle, are
            // declared, both at index 0.
            DeclareArguments(context, [MethodState.NewArgument("Masks", (uint)BuiltInType.UInt32, ValueRanks.Scalar)], [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes priority over OnCallAsync.
            if (OnCall == null)
            {
                // A lone asynchronous handler is run to completion on the calling thread; with no
                // handler, the base implementation runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // Masks is read as a uint and passed on untouched; no bits are interpreted in this
            // method.
            inputArguments[0].TryGetValue(out uint masks);
            // The handle defaults to 0 if the handler never writes it.
            uint fileHandle = default;
            // The handler receives the mask value and returns the handle through its ref
            // parameter.
            ServiceResult result = OnCall(context, this, objectId, masks, ref fileHandle);
            // The handle is written to output 0 regardless of the handler's status. Example: masks
            // 3 and a handler that sets the handle to 9 put a UInt32 variant 9 at index 0.
            outputArguments[0] = VariantBuilder.ToVariant(fileHandle);
            // The handler's status is returned without substituting Good for null.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // This path calls only OnCallAsync.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The mask is read from input 0 just as in Call.
            inputArguments[0].TryGetValue(out uint masks);
            // The handle comes back in the result object.
            OpenWithMasksMethodStateResult result = await OnCallAsync(context, this, objectId, masks, cancellationToken).ConfigureAwait(false);
            // A null result object is reported as BadUnexpectedError, and FileHandle is not
            // written.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // The FileHandle property is copied to output 0, 0 when unset.
            outputArguments[0] = VariantBuilder.ToVariant(result.FileHandle);
            // A missing status is treated as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the CloseAndUpdate method is called.
    /// </summary>
    public delegate ServiceResult CloseAndUpdateMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        ref bool applyChangesRequired);

    /// <summary>
    /// Called when the CloseAndUpdate method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<CloseAndUpdateMethodStateResult> CloseAndUpdateMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous CloseAndUpdate call.
    /// </summary>
    public class CloseAndUpdateMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The ApplyChangesRequired output.</summary>
        public bool ApplyChangesRequired { get; set; }
    }

    /// <summary>
    /// A method that closes a trust list opened for writing and applies it.
    /// </summary>
    public partial class CloseAndUpdateMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public CloseAndUpdateMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public CloseAndUpdateMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public CloseAndUpdateMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar UInt32 input, FileHandle, and one scalar Boolean output,
            // ApplyChangesRequired, are declared, both at index 0.
            DeclareArguments(context, [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar)], [MethodState.NewArgument("ApplyChangesRequired", (uint)BuiltInType.Boolean, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is preferred when set.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler runs to completion on this thread, or the
                // base Call is used if there is none.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The handle is read from index 0.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // The flag starts false, so a handler that does not set it reports false.
            bool applyChangesRequired = default;
            // The handler reports through its ref parameter whether a further step is required.
            ServiceResult result = OnCall(context, this, objectId, fileHandle, ref applyChangesRequired);
            // The Boolean output is written even when the handler's status is bad.
            outputArguments[0] = VariantBuilder.ToVariant(applyChangesRequired);
            // The status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only OnCallAsync is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Same read of the handle as in Call.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // The flag comes back in the result object.
            CloseAndUpdateMethodStateResult result = await OnCallAsync(context, this, objectId, fileHandle, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // An unset ApplyChangesRequired property sends false.
            outputArguments[0] = VariantBuilder.ToVariant(result.ApplyChangesRequired);
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the AddCertificate method is called.
    /// </summary>
    public delegate ServiceResult AddCertificateMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ByteString certificate,
        bool isTrustedCertificate);

    /// <summary>
    /// Called when the AddCertificate method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<AddCertificateMethodStateResult> AddCertificateMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ByteString certificate,
        bool isTrustedCertificate,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous AddCertificate call.
    /// </summary>
    public class AddCertificateMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that adds a certificate to a trust list.
    /// </summary>
    public partial class AddCertificateMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public AddCertificateMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public AddCertificateMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public AddCertificateMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Two inputs are declared, Certificate as a scalar ByteString at index 0 and
            // IsTrustedCertificate as Boolean at index 1; there are no outputs.
            DeclareArguments(context, [MethodState.NewArgument("Certificate", (uint)BuiltInType.ByteString, ValueRanks.Scalar), MethodState.NewArgument("IsTrustedCertificate", (uint)BuiltInType.Boolean, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes precedence over OnCallAsync.
            if (OnCall == null)
            {
                // A lone asynchronous handler is bridged by blocking on CallAsync; with no handler
                // the base Call runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The certificate arrives as raw bytes; nothing in this method parses or validates
            // them.
            inputArguments[0].TryGetValue(out ByteString certificate);
            // The trust flag is read from index 1.
            inputArguments[1].TryGetValue(out bool isTrustedCertificate);
            // The handler gets both values and its status is the method's only result.
            ServiceResult result = OnCall(context, this, objectId, certificate, isTrustedCertificate);
            // Nothing is written to outputArguments, since none are declared.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // This path uses only the asynchronous handler.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Certificate and flag are read at indexes 0 and 1, as in Call.
            inputArguments[0].TryGetValue(out ByteString certificate);
            inputArguments[1].TryGetValue(out bool isTrustedCertificate);
            // The cancellation token is forwarded together with both inputs.
            AddCertificateMethodStateResult result = await OnCallAsync(context, this, objectId, certificate, isTrustedCertificate, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status inside the result is taken as success.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the RemoveCertificate method is called.
    /// </summary>
    public delegate ServiceResult RemoveCertificateMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        string thumbprint,
        bool isTrustedCertificate);

    /// <summary>
    /// Called when the RemoveCertificate method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<RemoveCertificateMethodStateResult> RemoveCertificateMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        string thumbprint,
        bool isTrustedCertificate,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous RemoveCertificate call.
    /// </summary>
    public class RemoveCertificateMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that removes a certificate from a trust list.
    /// </summary>
    public partial class RemoveCertificateMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public RemoveCertificateMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public RemoveCertificateMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public RemoveCertificateMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Two inputs are declared, Thumbprint as a scalar String at index 0 and
            // IsTrustedCertificate as Boolean at index 1; no outputs.
            DeclareArguments(context, [MethodState.NewArgument("Thumbprint", (uint)BuiltInType.String, ValueRanks.Scalar), MethodState.NewArgument("IsTrustedCertificate", (uint)BuiltInType.Boolean, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is used first.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler is run synchronously, or the base
                // implementation is used.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The thumbprint string is passed on as received, with no format check here, and may
            // be null.
            inputArguments[0].TryGetValue(out string thumbprint);
            // The trust flag is read from index 1.
            inputArguments[1].TryGetValue(out bool isTrustedCertificate);
            // The handler's status is returned unchanged.
            ServiceResult result = OnCall(context, this, objectId, thumbprint, isTrustedCertificate);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only OnCallAsync is consulted on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Both inputs are read at the positions declared in Initialize.
            inputArguments[0].TryGetValue(out string thumbprint);
            inputArguments[1].TryGetValue(out bool isTrustedCertificate);
            // The handler receives the thumbprint, the flag and the cancellation token.
            RemoveCertificateMethodStateResult result = await OnCallAsync(context, this, objectId, thumbprint, isTrustedCertificate, cancellationToken).ConfigureAwait(false);
            // A null result object is reported as BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the ConfigurationFileCloseAndUpdate method is called.
    /// </summary>
    public delegate ServiceResult ConfigurationFileCloseAndUpdateMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        uint versionToUpdate,
        ArrayOf<ConfigurationUpdateTargetType> targets,
        double revertAfterTime,
        double restartDelayTime,
        ref ArrayOf<StatusCode> updateResults,
        ref uint newVersion,
        ref Uuid updateId);

    /// <summary>
    /// Called when the ConfigurationFileCloseAndUpdate method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<ConfigurationFileCloseAndUpdateMethodStateResult> ConfigurationFileCloseAndUpdateMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        uint fileHandle,
        uint versionToUpdate,
        ArrayOf<ConfigurationUpdateTargetType> targets,
        double revertAfterTime,
        double restartDelayTime,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous ConfigurationFileCloseAndUpdate call.
    /// </summary>
    public class ConfigurationFileCloseAndUpdateMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The UpdateResults output.</summary>
        public ArrayOf<StatusCode> UpdateResults { get; set; }

        /// <summary>The NewVersion output.</summary>
        public uint NewVersion { get; set; }

        /// <summary>The UpdateId output.</summary>
        public Uuid UpdateId { get; set; }
    }

    /// <summary>
    /// A method that closes a configuration file opened for writing and applies it.
    /// </summary>
    public partial class ConfigurationFileCloseAndUpdateMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public ConfigurationFileCloseAndUpdateMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public ConfigurationFileCloseAndUpdateMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public ConfigurationFileCloseAndUpdateMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Five inputs and three outputs are declared. VersionToUpdate and NewVersion use one
            // numeric NodeId as their data type, while RevertAfterTime and RestartDelayTime share
            // another, instead of BuiltInType values. Targets is a one-dimensional array of
            // ConfigurationUpdateTargetType; UpdateResults is a one-dimensional StatusCode array
            // and UpdateId a Guid.
            DeclareArguments(context, [MethodState.NewArgument("FileHandle", (uint)BuiltInType.UInt32, ValueRanks.Scalar), MethodState.NewArgument("VersionToUpdate", new NodeId(20998u), ValueRanks.Scalar), MethodState.NewArgument("Targets", DataTypeIds.ConfigurationUpdateTargetType, ValueRanks.OneDimension), MethodState.NewArgument("RevertAfterTime", new NodeId(290u), ValueRanks.Scalar), MethodState.NewArgument("RestartDelayTime", new NodeId(290u), ValueRanks.Scalar)], [MethodState.NewArgument("UpdateResults", (uint)BuiltInType.StatusCode, ValueRanks.OneDimension), MethodState.NewArgument("NewVersion", new NodeId(20998u), ValueRanks.Scalar), MethodState.NewArgument("UpdateId", (uint)BuiltInType.Guid, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall has priority over OnCallAsync.
            if (OnCall == null)
            {
                // A lone asynchronous handler is run to completion on the calling thread; with
                // neither handler, the base Call handles it.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The five inputs are read at indexes 0 to 4 in their declared order; none of the
            // TryGetValue results are checked.
            inputArguments[0].TryGetValue(out uint fileHandle);
            // The version is read as a uint and handed to the handler as is; it is not compared
            // with any stored version here.
            inputArguments[1].TryGetValue(out uint versionToUpdate);
            // Targets is read as an array of ConfigurationUpdateTargetType and may be empty.
            inputArguments[2].TryGetValue(out ArrayOf<ConfigurationUpdateTargetType> targets);
            // The two time values are read as doubles and passed through without range checks.
            inputArguments[3].TryGetValue(out double revertAfterTime);
            inputArguments[4].TryGetValue(out double restartDelayTime);
            // The three outputs start at their defaults: an empty-by-default StatusCode array,
            // version 0 and a default Uuid.
            ArrayOf<StatusCode> updateResults = default;
            uint newVersion = default;
            Uuid updateId = default;
            // The handler receives all five inputs and fills the three outputs through ref
            // parameters.
            ServiceResult result = OnCall(context, this, objectId, fileHandle, versionToUpdate, targets, revertAfterTime, restartDelayTime, ref updateResults, ref newVersion, ref updateId);
            // The outputs are written at indexes 0, 1 and 2 whatever the status, so
            // outputArguments must hold at least three entries. Example: a handler setting two
            // update results, version 8 and some id yields a two-element array, UInt32 8 and that
            // id.
            outputArguments[0] = VariantBuilder.ToVariant(updateResults);
            outputArguments[1] = VariantBuilder.ToVariant(newVersion);
            outputArguments[2] = VariantBuilder.ToVariant(updateId);
            // The handler's status is returned without null substitution.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The inputs are read at the same five positions as in Call.
            inputArguments[0].TryGetValue(out uint fileHandle);
            inputArguments[1].TryGetValue(out uint versionToUpdate);
            inputArguments[2].TryGetValue(out ArrayOf<ConfigurationUpdateTargetType> targets);
            inputArguments[3].TryGetValue(out double revertAfterTime);
            inputArguments[4].TryGetValue(out double restartDelayTime);
            // All five inputs and the cancellation token go to the handler; the three outputs come
            // back as properties of the result object.
            ConfigurationFileCloseAndUpdateMethodStateResult result = await OnCallAsync(context, this, objectId, fileHandle, versionToUpdate, targets, revertAfterTime, restartDelayTime, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError, and none of the three outputs are
            // written.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // Each property is copied to its declared output position; unset properties send their
            // defaults.
            outputArguments[0] = VariantBuilder.ToVariant(result.UpdateResults);
            outputArguments[1] = VariantBuilder.ToVariant(result.NewVersion);
            outputArguments[2] = VariantBuilder.ToVariant(result.UpdateId);
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the ConfigurationFileConfirmUpdate method is called.
    /// </summary>
    public delegate ServiceResult ConfigurationFileConfirmUpdateMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        Uuid updateId);

    /// <summary>
    /// Called when the ConfigurationFileConfirmUpdate method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<ConfigurationFileConfirmUpdateMethodStateResult> ConfigurationFileConfirmUpdateMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        Uuid updateId,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous ConfigurationFileConfirmUpdate call.
    /// </summary>
    public class ConfigurationFileConfirmUpdateMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that confirms an applied configuration update.
    /// </summary>
    public partial class ConfigurationFileConfirmUpdateMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public ConfigurationFileConfirmUpdateMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public ConfigurationFileConfirmUpdateMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public ConfigurationFileConfirmUpdateMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar Guid input, UpdateId, is declared at index 0, with no outputs.
            DeclareArguments(context, [MethodState.NewArgument("UpdateId", (uint)BuiltInType.Guid, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is used first when set.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler runs to completion on this thread, or the
                // base Call runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The id is read from index 0 as a Uuid, the type used in place of the declared Guid
            // type.
            inputArguments[0].TryGetValue(out Uuid updateId);
            // The handler's status is the method's only result and is returned unchanged.
            ServiceResult result = OnCall(context, this, objectId, updateId);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // This path uses only OnCallAsync.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The id is read the same way as in Call.
            inputArguments[0].TryGetValue(out Uuid updateId);
            // The handler gets the id and the cancellation token.
            ConfigurationFileConfirmUpdateMethodStateResult result = await OnCallAsync(context, this, objectId, updateId, cancellationToken).ConfigureAwait(false);
            // A null result object is reported as BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as success.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the UpdateCertificate method is called.
    /// </summary>
    public delegate ServiceResult UpdateCertificateMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId certificateGroupId,
        NodeId certificateTypeId,
        ByteString certificate,
        ArrayOf<ByteString> issuerCertificates,
        string privateKeyFormat,
        ByteString privateKey,
        ref bool applyChangesRequired);

    /// <summary>
    /// Called when the UpdateCertificate method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<UpdateCertificateMethodStateResult> UpdateCertificateMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId certificateGroupId,
        NodeId certificateTypeId,
        ByteString certificate,
        ArrayOf<ByteString> issuerCertificates,
        string privateKeyFormat,
        ByteString privateKey,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous UpdateCertificate call.
    /// </summary>
    public class UpdateCertificateMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The ApplyChangesRequired output.</summary>
        public bool ApplyChangesRequired { get; set; }
    }

    /// <summary>
    /// A method that installs a new application certificate.
    /// </summary>
    public partial class UpdateCertificateMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public UpdateCertificateMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public UpdateCertificateMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public UpdateCertificateMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Six inputs are declared in this order: two NodeIds, a certificate ByteString, a
            // one-dimensional ByteString array of issuer certificates, a String format and a
            // private key ByteString; one Boolean output, ApplyChangesRequired, is at index 0.
            DeclareArguments(context, [MethodState.NewArgument("CertificateGroupId", (uint)BuiltInType.NodeId, ValueRanks.Scalar), MethodState.NewArgument("CertificateTypeId", (uint)BuiltInType.NodeId, ValueRanks.Scalar), MethodState.NewArgument("Certificate", (uint)BuiltInType.ByteString, ValueRanks.Scalar), MethodState.NewArgument("IssuerCertificates", (uint)BuiltInType.ByteString, ValueRanks.OneDimension), MethodState.NewArgument("PrivateKeyFormat", (uint)BuiltInType.String, ValueRanks.Scalar), MethodState.NewArgument("PrivateKey", (uint)BuiltInType.ByteString, ValueRanks.Scalar)], [MethodState.NewArgument("ApplyChangesRequired", (uint)BuiltInType.Boolean, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes precedence.
            if (OnCall == null)
            {
                // A lone asynchronous handler is run synchronously; with no handler the base
                // implementation runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The six inputs are read at indexes 0 to 5 in the declared order, with no check of
            // conversion success.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            inputArguments[2].TryGetValue(out ByteString certificate);
            // The issuer certificates come as an array of ByteString, which may be empty; the
            // certificates themselves are not parsed here.
            inputArguments[3].TryGetValue(out ArrayOf<ByteString> issuerCertificates);
            inputArguments[4].TryGetValue(out string privateKeyFormat);
            // The private key is passed as raw bytes together with its format string; neither is
            // interpreted in this method.
            inputArguments[5].TryGetValue(out ByteString privateKey);
            // The flag starts false, so an untouched ref parameter reports false.
            bool applyChangesRequired = default;
            // The handler receives all six inputs and reports the flag through its ref parameter.
            ServiceResult result = OnCall(context, this, objectId, certificateGroupId, certificateTypeId, certificate, issuerCertificates, privateKeyFormat, privateKey, ref applyChangesRequired);
            // The flag is written to output 0 regardless of the status.
            outputArguments[0] = VariantBuilder.ToVariant(applyChangesRequired);
            // The status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is considered here.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The inputs are read at the same six positions as in Call.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            inputArguments[2].TryGetValue(out ByteString certificate);
            inputArguments[3].TryGetValue(out ArrayOf<ByteString> issuerCertificates);
            inputArguments[4].TryGetValue(out string privateKeyFormat);
            inputArguments[5].TryGetValue(out ByteString privateKey);
            // All six inputs plus the cancellation token go to the handler.
            UpdateCertificateMethodStateResult result = await OnCallAsync(context, this, objectId, certificateGroupId, certificateTypeId, certificate, issuerCertificates, privateKeyFormat, privateKey, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError and no output.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // An unset ApplyChangesRequired sends false.
            outputArguments[0] = VariantBuilder.ToVariant(result.ApplyChangesRequired);
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the CreateSigningRequest method is called.
    /// </summary>
    public delegate ServiceResult CreateSigningRequestMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId certificateGroupId,
        NodeId certificateTypeId,
        string subjectName,
        bool regeneratePrivateKey,
        ByteString nonce,
        ref ByteString certificateRequest);

    /// <summary>
    /// Called when the CreateSigningRequest method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<CreateSigningRequestMethodStateResult> CreateSigningRequestMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId certificateGroupId,
        NodeId certificateTypeId,
        string subjectName,
        bool regeneratePrivateKey,
        ByteString nonce,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous CreateSigningRequest call.
    /// </summary>
    public class CreateSigningRequestMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The CertificateRequest output.</summary>
        public ByteString CertificateRequest { get; set; }
    }

    /// <summary>
    /// A method that creates a certificate signing request.
    /// </summary>
    public partial class CreateSigningRequestMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public CreateSigningRequestMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public CreateSigningRequestMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public CreateSigningRequestMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Five inputs are declared in this order: two NodeIds, a String subject name, a
            // Boolean RegeneratePrivateKey and a ByteString nonce; one ByteString output,
            // CertificateRequest, is at index 0.
            DeclareArguments(context, [MethodState.NewArgument("CertificateGroupId", (uint)BuiltInType.NodeId, ValueRanks.Scalar), MethodState.NewArgument("CertificateTypeId", (uint)BuiltInType.NodeId, ValueRanks.Scalar), MethodState.NewArgument("SubjectName", (uint)BuiltInType.String, ValueRanks.Scalar), MethodState.NewArgument("RegeneratePrivateKey", (uint)BuiltInType.Boolean, ValueRanks.Scalar), MethodState.NewArgument("Nonce", (uint)BuiltInType.ByteString, ValueRanks.Scalar)], [MethodState.NewArgument("CertificateRequest", (uint)BuiltInType.ByteString, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is preferred over OnCallAsync.
            if (OnCall == null)
            {
                // A lone asynchronous handler is run to completion on this thread; otherwise the
                // base Call is used.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // Inputs are read at indexes 0 to 4 in declared order.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            // The subject name is passed as received and may be null or empty; it is not parsed
            // here.
            inputArguments[2].TryGetValue(out string subjectName);
            // The regenerate flag is read from index 3.
            inputArguments[3].TryGetValue(out bool regeneratePrivateKey);
            // The nonce bytes are forwarded without a length check.
            inputArguments[4].TryGetValue(out ByteString nonce);
            // The request starts as the default ByteString, which is sent if the handler never
            // sets it.
            ByteString certificateRequest = default;
            // The handler produces the request bytes through its ref parameter.
            ServiceResult result = OnCall(context, this, objectId, certificateGroupId, certificateTypeId, subjectName, regeneratePrivateKey, nonce, ref certificateRequest);
            // The request is written to output 0 whatever the handler's status.
            outputArguments[0] = VariantBuilder.ToVariant(certificateRequest);
            // The status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only OnCallAsync is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The same five positional reads as in Call.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            inputArguments[2].TryGetValue(out string subjectName);
            inputArguments[3].TryGetValue(out bool regeneratePrivateKey);
            inputArguments[4].TryGetValue(out ByteString nonce);
            // The inputs and the cancellation token go to the handler; the request comes back in
            // the result object.
            CreateSigningRequestMethodStateResult result = await OnCallAsync(context, this, objectId, certificateGroupId, certificateTypeId, subjectName, regeneratePrivateKey, nonce, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // An unset CertificateRequest sends the default ByteString.
            outputArguments[0] = VariantBuilder.ToVariant(result.CertificateRequest);
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the CreateSelfSignedCertificate method is called.
    /// </summary>
    public delegate ServiceResult CreateSelfSignedCertificateMethodStateMethodCallHandler(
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
        ref ByteString certificate);

    /// <summary>
    /// Called when the CreateSelfSignedCertificate method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<CreateSelfSignedCertificateMethodStateResult> CreateSelfSignedCertificateMethodStateMethodAsyncCallHandler(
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
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous CreateSelfSignedCertificate call.
    /// </summary>
    public class CreateSelfSignedCertificateMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The Certificate output.</summary>
        public ByteString Certificate { get; set; }
    }

    /// <summary>
    /// A method that creates a self-signed application certificate.
    /// </summary>
    public partial class CreateSelfSignedCertificateMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public CreateSelfSignedCertificateMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public CreateSelfSignedCertificateMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public CreateSelfSignedCertificateMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Seven inputs are declared in this order: two NodeIds, a String subject name,
            // one-dimensional String arrays DnsNames and IpAddresses, and UInt16 LifetimeInDays
            // and KeySizeInBits; one ByteString output, Certificate, at index 0.
            DeclareArguments(context, [MethodState.NewArgument("CertificateGroupId", (uint)BuiltInType.NodeId, ValueRanks.Scalar), MethodState.NewArgument("CertificateTypeId", (uint)BuiltInType.NodeId, ValueRanks.Scalar), MethodState.NewArgument("SubjectName", (uint)BuiltInType.String, ValueRanks.Scalar), MethodState.NewArgument("DnsNames", (uint)BuiltInType.String, ValueRanks.OneDimension), MethodState.NewArgument("IpAddresses", (uint)BuiltInType.String, ValueRanks.OneDimension), MethodState.NewArgument("LifetimeInDays", (uint)BuiltInType.UInt16, ValueRanks.Scalar), MethodState.NewArgument("KeySizeInBits", (uint)BuiltInType.UInt16, ValueRanks.Scalar)], [MethodState.NewArgument("Certificate", (uint)BuiltInType.ByteString, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is used first when assigned.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler runs synchronously, or the base Call runs
                // when neither exists.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // Inputs are read at indexes 0 to 6 in declared order, without checking conversions.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            inputArguments[2].TryGetValue(out string subjectName);
            // The DNS names and IP addresses are both string arrays, which may be empty; the
            // strings are not validated here.
            inputArguments[3].TryGetValue(out ArrayOf<string> dnsNames);
            inputArguments[4].TryGetValue(out ArrayOf<string> ipAddresses);
            // Lifetime and key size are ushort values, so each ranges from 0 to 65535; a lifetime
            // of 0 reaches the handler unchanged.
            inputArguments[5].TryGetValue(out ushort lifetimeInDays);
            inputArguments[6].TryGetValue(out ushort keySizeInBits);
            // The certificate starts as the default ByteString, sent when the handler leaves it
            // unset.
            ByteString certificate = default;
            // The handler receives all seven inputs and returns the certificate bytes through its
            // ref parameter.
            ServiceResult result = OnCall(context, this, objectId, certificateGroupId, certificateTypeId, subjectName, dnsNames, ipAddresses, lifetimeInDays, keySizeInBits, ref certificate);
            // The certificate is written to output 0 regardless of the status.
            outputArguments[0] = VariantBuilder.ToVariant(certificate);
            // The status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // This path calls only the asynchronous handler.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The seven inputs are read at the same positions as in Call.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            inputArguments[2].TryGetValue(out string subjectName);
            inputArguments[3].TryGetValue(out ArrayOf<string> dnsNames);
            inputArguments[4].TryGetValue(out ArrayOf<string> ipAddresses);
            inputArguments[5].TryGetValue(out ushort lifetimeInDays);
            inputArguments[6].TryGetValue(out ushort keySizeInBits);
            // All seven inputs plus the cancellation token are passed on.
            CreateSelfSignedCertificateMethodStateResult result = await OnCallAsync(context, this, objectId, certificateGroupId, certificateTypeId, subjectName, dnsNames, ipAddresses, lifetimeInDays, keySizeInBits, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError and no output.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // An unset Certificate property sends the default ByteString.
            outputArguments[0] = VariantBuilder.ToVariant(result.Certificate);
            // A null status is treated as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the DeleteCertificate method is called.
    /// </summary>
    public delegate ServiceResult DeleteCertificateMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId certificateGroupId,
        NodeId certificateTypeId,
        ref bool applyChangesRequired);

    /// <summary>
    /// Called when the DeleteCertificate method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<DeleteCertificateMethodStateResult> DeleteCertificateMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId certificateGroupId,
        NodeId certificateTypeId,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous DeleteCertificate call.
    /// </summary>
    public class DeleteCertificateMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The ApplyChangesRequired output.</summary>
        public bool ApplyChangesRequired { get; set; }
    }

    /// <summary>
    /// A method that deletes an application certificate.
    /// </summary>
    public partial class DeleteCertificateMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public DeleteCertificateMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public DeleteCertificateMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public DeleteCertificateMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Two scalar NodeId inputs, CertificateGroupId and CertificateTypeId, are declared at
            // indexes 0 and 1; one Boolean output, ApplyChangesRequired, at index 0.
            DeclareArguments(context, [MethodState.NewArgument("CertificateGroupId", (uint)BuiltInType.NodeId, ValueRanks.Scalar), MethodState.NewArgument("CertificateTypeId", (uint)BuiltInType.NodeId, ValueRanks.Scalar)], [MethodState.NewArgument("ApplyChangesRequired", (uint)BuiltInType.Boolean, ValueRanks.Scalar)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall has priority.
            if (OnCall == null)
            {
                // A lone asynchronous handler is bridged by blocking; otherwise the base
                // implementation handles the call.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The group id is read from index 0 and the type id from index 1.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            // The flag defaults to false if the handler does not set it.
            bool applyChangesRequired = default;
            // The handler identifies what to delete from the two ids and reports the flag through
            // its ref parameter.
            ServiceResult result = OnCall(context, this, objectId, certificateGroupId, certificateTypeId, ref applyChangesRequired);
            // The flag is written to output 0 even on a bad status.
            outputArguments[0] = VariantBuilder.ToVariant(applyChangesRequired);
            // The status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only OnCallAsync is considered on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The two ids are read at the same positions as in Call.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            // Both ids and the cancellation token go to the handler.
            DeleteCertificateMethodStateResult result = await OnCallAsync(context, this, objectId, certificateGroupId, certificateTypeId, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // An unset flag sends false.
            outputArguments[0] = VariantBuilder.ToVariant(result.ApplyChangesRequired);
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the GetCertificates method is called.
    /// </summary>
    public delegate ServiceResult GetCertificatesMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId certificateGroupId,
        ref ArrayOf<NodeId> certificateTypeIds,
        ref ArrayOf<ByteString> certificates);

    /// <summary>
    /// Called when the GetCertificates method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<GetCertificatesMethodStateResult> GetCertificatesMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId certificateGroupId,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous GetCertificates call.
    /// </summary>
    public class GetCertificatesMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The CertificateTypeIds output.</summary>
        public ArrayOf<NodeId> CertificateTypeIds { get; set; }

        /// <summary>The Certificates output.</summary>
        public ArrayOf<ByteString> Certificates { get; set; }
    }

    /// <summary>
    /// A method that returns the certificates of a certificate group.
    /// </summary>
    public partial class GetCertificatesMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public GetCertificatesMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public GetCertificatesMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public GetCertificatesMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar NodeId input, CertificateGroupId, is declared; the outputs are two
            // one-dimensional arrays, NodeIds at index 0 and ByteStrings at index 1.
            DeclareArguments(context, [MethodState.NewArgument("CertificateGroupId", (uint)BuiltInType.NodeId, ValueRanks.Scalar)], [MethodState.NewArgument("CertificateTypeIds", (uint)BuiltInType.NodeId, ValueRanks.OneDimension), MethodState.NewArgument("Certificates", (uint)BuiltInType.ByteString, ValueRanks.OneDimension)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is used first.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler runs to completion on this thread, or the
                // base Call runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The group id is read from index 0 without checking the conversion.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            // Both arrays start at their default values, which are sent if the handler leaves them
            // unset.
            ArrayOf<NodeId> certificateTypeIds = default;
            ArrayOf<ByteString> certificates = default;
            // The handler fills both arrays through ref parameters; nothing here ties their
            // lengths together.
            ServiceResult result = OnCall(context, this, objectId, certificateGroupId, ref certificateTypeIds, ref certificates);
            // Type ids go to output 0 and certificates to output 1, so outputArguments must
            // already hold two entries. Example: a handler returning two type ids and two
            // certificates yields two-element arrays at both indexes.
            outputArguments[0] = VariantBuilder.ToVariant(certificateTypeIds);
            outputArguments[1] = VariantBuilder.ToVariant(certificates);
            // The status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The group id is read the same way as in Call.
            inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            // Both arrays come back as properties of the result object.
            GetCertificatesMethodStateResult result = await OnCallAsync(context, this, objectId, certificateGroupId, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError, and neither array is written.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // Each array property is copied to its declared index.
            outputArguments[0] = VariantBuilder.ToVariant(result.CertificateTypeIds);
            outputArguments[1] = VariantBuilder.ToVariant(result.Certificates);
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the GetRejectedList method is called.
    /// </summary>
    public delegate ServiceResult GetRejectedListMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ref ArrayOf<ByteString> certificates);

    /// <summary>
    /// Called when the GetRejectedList method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<GetRejectedListMethodStateResult> GetRejectedListMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous GetRejectedList call.
    /// </summary>
    public class GetRejectedListMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The Certificates output.</summary>
        public ArrayOf<ByteString> Certificates { get; set; }
    }

    /// <summary>
    /// A method that returns the rejected certificates.
    /// </summary>
    public partial class GetRejectedListMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public GetRejectedListMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public GetRejectedListMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public GetRejectedListMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // No inputs are declared (default), and one output, a one-dimensional ByteString array
            // Certificates, is at index 0; neither path reads inputArguments.
            DeclareArguments(context, default, [MethodState.NewArgument("Certificates", (uint)BuiltInType.ByteString, ValueRanks.OneDimension)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes precedence.
            if (OnCall == null)
            {
                // A lone asynchronous handler is run synchronously; otherwise the base
                // implementation handles it.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The array starts at its default and is sent as is if the handler leaves it
            // untouched.
            ArrayOf<ByteString> certificates = default;
            // The handler needs no inputs beyond the context and object id.
            ServiceResult result = OnCall(context, this, objectId, ref certificates);
            // The array is written to output 0 regardless of the status.
            outputArguments[0] = VariantBuilder.ToVariant(certificates);
            // The status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // This path calls only OnCallAsync.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // Only the context, object id and cancellation token are passed, since the method has
            // no inputs.
            GetRejectedListMethodStateResult result = await OnCallAsync(context, this, objectId, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // The Certificates property is copied to output 0.
            outputArguments[0] = VariantBuilder.ToVariant(result.Certificates);
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the AddIdentity method is called.
    /// </summary>
    public delegate ServiceResult AddIdentityMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        IdentityMappingRuleType rule);

    /// <summary>
    /// Called when the AddIdentity method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<AddIdentityMethodStateResult> AddIdentityMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        IdentityMappingRuleType rule,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous AddIdentity call.
    /// </summary>
    public class AddIdentityMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that adds an identity mapping rule to a role.
    /// </summary>
    public partial class AddIdentityMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public AddIdentityMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public AddIdentityMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public AddIdentityMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar input, Rule, is declared at index 0 with the IdentityMappingRuleType
            // structure as its data type; there are no outputs.
            DeclareArguments(context, [MethodState.NewArgument("Rule", DataTypeIds.IdentityMappingRuleType, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is preferred.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler runs to completion on this thread, or the
                // base Call runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The rule is read from index 0 as the structured type, with no check that the
            // conversion succeeded.
            inputArguments[0].TryGetValue(out IdentityMappingRuleType rule);
            // The handler's status is the only result.
            ServiceResult result = OnCall(context, this, objectId, rule);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is consulted here.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The rule is read the same way as in Call.
            inputArguments[0].TryGetValue(out IdentityMappingRuleType rule);
            // The rule and the cancellation token go to the handler.
            AddIdentityMethodStateResult result = await OnCallAsync(context, this, objectId, rule, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the RemoveIdentity method is called.
    /// </summary>
    public delegate ServiceResult RemoveIdentityMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        IdentityMappingRuleType rule);

    /// <summary>
    /// Called when the RemoveIdentity method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<RemoveIdentityMethodStateResult> RemoveIdentityMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        IdentityMappingRuleType rule,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous RemoveIdentity call.
    /// </summary>
    public class RemoveIdentityMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that removes an identity mapping rule from a role.
    /// </summary>
    public partial class RemoveIdentityMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public RemoveIdentityMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public RemoveIdentityMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public RemoveIdentityMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Declares the same single structured Rule input as the add method above, with no
            // outputs.
            DeclareArguments(context, [MethodState.NewArgument("Rule", DataTypeIds.IdentityMappingRuleType, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes priority.
            if (OnCall == null)
            {
                // A lone asynchronous handler is bridged by blocking on CallAsync; otherwise the
                // base Call runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The rule is read from index 0 without checking the conversion result.
            inputArguments[0].TryGetValue(out IdentityMappingRuleType rule);
            // The handler's status is returned unchanged.
            ServiceResult result = OnCall(context, this, objectId, rule);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // This path uses only OnCallAsync.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The rule is read the same way as in Call.
            inputArguments[0].TryGetValue(out IdentityMappingRuleType rule);
            // The rule and the cancellation token are passed to the handler.
            RemoveIdentityMethodStateResult result = await OnCallAsync(context, this, objectId, rule, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as success.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the AddApplication method is called.
    /// </summary>
    public delegate ServiceResult AddApplicationMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        string applicationUri);

    /// <summary>
    /// Called when the AddApplication method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<AddApplicationMethodStateResult> AddApplicationMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        string applicationUri,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous AddApplication call.
    /// </summary>
    public class AddApplicationMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that adds an application to a role.
    /// </summary>
    public partial class AddApplicationMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public AddApplicationMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public AddApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public AddApplicationMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar String input, ApplicationUri, is declared at index 0, with no outputs.
            DeclareArguments(context, [MethodState.NewArgument("ApplicationUri", (uint)BuiltInType.String, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is used first.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler runs synchronously, or the base
                // implementation runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The URI is passed as a plain string; it is not parsed here and may be null.
            inputArguments[0].TryGetValue(out string applicationUri);
            // The handler's status is the only result.
            ServiceResult result = OnCall(context, this, objectId, applicationUri);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The URI is read the same way as in Call.
            inputArguments[0].TryGetValue(out string applicationUri);
            // The URI and the cancellation token go to the handler.
            AddApplicationMethodStateResult result = await OnCallAsync(context, this, objectId, applicationUri, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the RemoveApplication method is called.
    /// </summary>
    public delegate ServiceResult RemoveApplicationMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        string applicationUri);

    /// <summary>
    /// Called when the RemoveApplication method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<RemoveApplicationMethodStateResult> RemoveApplicationMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        string applicationUri,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous RemoveApplication call.
    /// </summary>
    public class RemoveApplicationMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that removes an application from a role.
    /// </summary>
    public partial class RemoveApplicationMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public RemoveApplicationMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public RemoveApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public RemoveApplicationMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Declares the same single String input as the add method above, with no outputs.
            DeclareArguments(context, [MethodState.NewArgument("ApplicationUri", (uint)BuiltInType.String, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes priority.
            if (OnCall == null)
            {
                // A lone asynchronous handler is bridged by blocking; with none, the base Call
                // runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The URI is read from index 0 without checking the conversion.
            inputArguments[0].TryGetValue(out string applicationUri);
            // The handler's status is returned unchanged.
            ServiceResult result = OnCall(context, this, objectId, applicationUri);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only OnCallAsync is considered here.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The URI is read as in Call.
            inputArguments[0].TryGetValue(out string applicationUri);
            // The URI and the cancellation token are passed on.
            RemoveApplicationMethodStateResult result = await OnCallAsync(context, this, objectId, applicationUri, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as success.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the AddEndpoint method is called.
    /// </summary>
    public delegate ServiceResult AddEndpointMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        EndpointType endpoint);

    /// <summary>
    /// Called when the AddEndpoint method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<AddEndpointMethodStateResult> AddEndpointMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        EndpointType endpoint,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous AddEndpoint call.
    /// </summary>
    public class AddEndpointMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that adds an endpoint to a role.
    /// </summary>
    public partial class AddEndpointMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public AddEndpointMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public AddEndpointMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public AddEndpointMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One scalar input, Endpoint, is declared with the EndpointType structure as its data
            // type; there are no outputs.
            DeclareArguments(context, [MethodState.NewArgument("Endpoint", DataTypeIds.EndpointType, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is preferred.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler is run synchronously, or the base Call runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The endpoint is read from index 0 as the structured type, with no check of the
            // conversion.
            inputArguments[0].TryGetValue(out EndpointType endpoint);
            // The handler's status is the only result.
            ServiceResult result = OnCall(context, this, objectId, endpoint);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The endpoint is read as in Call.
            inputArguments[0].TryGetValue(out EndpointType endpoint);
            // The endpoint and the cancellation token go to the handler.
            AddEndpointMethodStateResult result = await OnCallAsync(context, this, objectId, endpoint, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the RemoveEndpoint method is called.
    /// </summary>
    public delegate ServiceResult RemoveEndpointMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        EndpointType endpoint);

    /// <summary>
    /// Called when the RemoveEndpoint method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<RemoveEndpointMethodStateResult> RemoveEndpointMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        EndpointType endpoint,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous RemoveEndpoint call.
    /// </summary>
    public class RemoveEndpointMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that removes an endpoint from a role.
    /// </summary>
    public partial class RemoveEndpointMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public RemoveEndpointMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public RemoveEndpointMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public RemoveEndpointMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // Declares the same single structured Endpoint input as the add method above, with no
            // outputs.
            DeclareArguments(context, [MethodState.NewArgument("Endpoint", DataTypeIds.EndpointType, ValueRanks.Scalar)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes priority.
            if (OnCall == null)
            {
                // A lone asynchronous handler is run by blocking on CallAsync; otherwise the base
                // implementation handles it.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The endpoint is read from index 0 without checking the conversion.
            inputArguments[0].TryGetValue(out EndpointType endpoint);
            // The handler's status is returned unchanged.
            ServiceResult result = OnCall(context, this, objectId, endpoint);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // This path uses only OnCallAsync.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The endpoint is read as in Call.
            inputArguments[0].TryGetValue(out EndpointType endpoint);
            // The endpoint and the cancellation token are passed on.
            RemoveEndpointMethodStateResult result = await OnCallAsync(context, this, objectId, endpoint, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as success.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the RequestTickets method is called.
    /// </summary>
    public delegate ServiceResult RequestTicketsMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ref ArrayOf<string> tickets);

    /// <summary>
    /// Called when the RequestTickets method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<RequestTicketsMethodStateResult> RequestTicketsMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous RequestTickets call.
    /// </summary>
    public class RequestTicketsMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>The Tickets output.</summary>
        public ArrayOf<string> Tickets { get; set; }
    }

    /// <summary>
    /// A method that returns the tickets of a provisionable device.
    /// </summary>
    public partial class RequestTicketsMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public RequestTicketsMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public RequestTicketsMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public RequestTicketsMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // No inputs are declared; one output, a one-dimensional String array Tickets, is at
            // index 0.
            DeclareArguments(context, default, [MethodState.NewArgument("Tickets", (uint)BuiltInType.String, ValueRanks.OneDimension)]);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall is used first.
            if (OnCall == null)
            {
                // Otherwise the asynchronous handler runs to completion on this thread, or the
                // base Call runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The array starts at its default and is sent unchanged if the handler does not assign
            // it.
            ArrayOf<string> tickets = default;
            // The handler fills the strings through its ref parameter, with no inputs beyond the
            // context and object id.
            ServiceResult result = OnCall(context, this, objectId, ref tickets);
            // The array is written to output 0 whatever the status.
            outputArguments[0] = VariantBuilder.ToVariant(tickets);
            // The status is returned unchanged.
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only OnCallAsync is consulted on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // No input arguments are read, since none are declared.
            RequestTicketsMethodStateResult result = await OnCallAsync(context, this, objectId, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError and no output.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // The Tickets property is copied to output 0.
            outputArguments[0] = VariantBuilder.ToVariant(result.Tickets);
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }

    /// <summary>
    /// Called when the SetRegistrarEndpoints method is called.
    /// </summary>
    public delegate ServiceResult SetRegistrarEndpointsMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ArrayOf<ApplicationDescription> registrars);

    /// <summary>
    /// Called when the SetRegistrarEndpoints method is called, asynchronously.
    /// </summary>
    public delegate ValueTask<SetRegistrarEndpointsMethodStateResult> SetRegistrarEndpointsMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ArrayOf<ApplicationDescription> registrars,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// The outcome of an asynchronous SetRegistrarEndpoints call.
    /// </summary>
    public class SetRegistrarEndpointsMethodStateResult
    {
        /// <summary>The result of the call.</summary>
        public ServiceResult ServiceResult { get; set; }
    }

    /// <summary>
    /// A method that sets the registrars a provisionable device uses.
    /// </summary>
    public partial class SetRegistrarEndpointsMethodState : MethodState
    {
        /// <summary>
        /// Creates the method below a parent.
        /// </summary>
        public SetRegistrarEndpointsMethodState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Called with the decoded arguments.</summary>
        public SetRegistrarEndpointsMethodStateMethodCallHandler OnCall;

        /// <summary>Called asynchronously with the decoded arguments.</summary>
        public SetRegistrarEndpointsMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            // One input, Registrars, is declared as a one-dimensional array of
            // ApplicationDescription; there are no outputs.
            DeclareArguments(context, [MethodState.NewArgument("Registrars", DataTypeIds.ApplicationDescription, ValueRanks.OneDimension)], default);
        }

        /// <inheritdoc/>
        protected override ServiceResult Call(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments)
        {
            // OnCall takes priority.
            if (OnCall == null)
            {
                // A lone asynchronous handler is bridged by blocking; with none, the base Call
                // runs.
                return OnCallAsync == null
                    ? base.Call(context, objectId, inputArguments, outputArguments)
                    : CallAsync(context, objectId, inputArguments, outputArguments).AsTask().GetAwaiter().GetResult();
            }
            // The array is read from index 0 without checking the conversion and may be empty; its
            // entries are not inspected here.
            inputArguments[0].TryGetValue(out ArrayOf<ApplicationDescription> registrars);
            // The handler's status is the only result.
            ServiceResult result = OnCall(context, this, objectId, registrars);
            return result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext context, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken = default)
        {
            // Only the asynchronous handler is used on this path.
            if (OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments, cancellationToken).ConfigureAwait(false);
            }
            // The array is read as in Call.
            inputArguments[0].TryGetValue(out ArrayOf<ApplicationDescription> registrars);
            // The array and the cancellation token go to the handler.
            SetRegistrarEndpointsMethodStateResult result = await OnCallAsync(context, this, objectId, registrars, cancellationToken).ConfigureAwait(false);
            // A null result object yields BadUnexpectedError.
            if (result == null)
            {
                return StatusCodes.BadUnexpectedError;
            }
            // A null status counts as Good.
            return result.ServiceResult ?? ServiceResult.Good;
        }
    }
}
