/*
 * Gives the trust-list builder accessors that find the node's child variables and methods by
 * browse name, plus wrappers that attach typed call handlers to the AddCertificate, Close,
 * CloseAndUpdate and GetPosition methods. Each accessor resolves the namespace index of one fixed
 * URI from the context's namespace table, adding the URI if it is absent. It then asks the parent
 * node builder for the named child. Method accessors wrap that child in a new per-method builder
 * on every read, and the wrapper holds only the child's node builder, so registered behaviour
 * lives on the node. When a client calls a method, the registered lambda checks the input count,
 * converts the inputs in order, calls the user handler, and for CloseAndUpdate and GetPosition
 * writes the result to output slot 0 before returning Good.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultApplicationGroupBuilder
            {
                internal sealed partial class TrustListBuilder
                {
                    /// <summary>
                    /// Gets the "OpenCount" Variable.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<ushort> OpenCount
                    {
                        // Nothing is cached in this class, so each read repeats both the namespace
                        // lookup and the child lookup on the parent node builder.
                        get
                        {
                            // GetIndexOrAppend returns the URI's existing index, or adds the URI
                            // to the context's namespace table and returns the new index, so the
                            // first read on a context that lacks the URI changes that table.
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            // The child is looked up by this qualified name, so both the text and
                            // the namespace index must match the node's browse name; the result is
                            // typed as a UInt16 variable builder.
                            return __node.Variable<global::System.UInt16>(new Opc.Ua.QualifiedName("OpenCount", ns));
                        }
                    }
                    /// <summary>
                    /// Gets the "MimeType" Variable.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<string> MimeType
                    {
                        // Follows the same two-step lookup as OpenCount, with the variable builder
                        // typed as String.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<global::System.String>(new Opc.Ua.QualifiedName("MimeType", ns));
                        }
                    }
                    /// <summary>
                    /// Gets the "MaxByteStringLength" Variable.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<uint> MaxByteStringLength
                    {
                        // Same lookup as OpenCount; the variable builder is typed as UInt32.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<global::System.UInt32>(new Opc.Ua.QualifiedName("MaxByteStringLength", ns));
                        }
                    }
                    /// <summary>
                    /// Gets the "LastModifiedTime" Variable.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.DateTimeUtc> LastModifiedTime
                    {
                        // Same lookup as OpenCount; the variable builder is typed as DateTimeUtc
                        // rather than a system DateTime.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<global::Opc.Ua.DateTimeUtc>(new Opc.Ua.QualifiedName("LastModifiedTime", ns));
                        }
                    }
                    /// <summary>
                    /// Gets the "Open" Method.
                    /// </summary>
                    public OpenMethodBuilder Open
                    {
                        // Each read returns a new OpenMethodBuilder wrapping whatever child the
                        // parent builder returns for this name; two reads give two wrapper
                        // objects.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            // Child<MethodState> is used instead of Variable<T> because every
                            // method wrapper's constructor accepts only an INodeBuilder of
                            // MethodState.
                            return new OpenMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Open", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "Close" Method.
                    /// </summary>
                    public CloseMethodBuilder Close
                    {
                        // Same pattern as Open: resolve the namespace index, fetch the method
                        // child and wrap it in a new CloseMethodBuilder.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new CloseMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Close", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "Read" Method.
                    /// </summary>
                    public ReadMethodBuilder Read
                    {
                        // Same pattern as Open, producing a new ReadMethodBuilder on each read.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new ReadMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Read", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "Write" Method.
                    /// </summary>
                    public WriteMethodBuilder Write
                    {
                        // Same pattern as Open, producing a new WriteMethodBuilder on each read.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new WriteMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Write", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "GetPosition" Method.
                    /// </summary>
                    public GetPositionMethodBuilder GetPosition
                    {
                        // Same pattern as Open; the returned GetPositionMethodBuilder's OnCall
                        // overloads are the ones that write a UInt64 output.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new GetPositionMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("GetPosition", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "SetPosition" Method.
                    /// </summary>
                    public SetPositionMethodBuilder SetPosition
                    {
                        // Same pattern as Open, producing a new SetPositionMethodBuilder on each
                        // read.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new SetPositionMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("SetPosition", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "LastUpdateTime" Variable.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.DateTimeUtc> LastUpdateTime
                    {
                        // Same lookup as LastModifiedTime, typed as DateTimeUtc.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<global::Opc.Ua.DateTimeUtc>(new Opc.Ua.QualifiedName("LastUpdateTime", ns));
                        }
                    }
                    /// <summary>
                    /// Gets the "UpdateFrequency" Variable.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> UpdateFrequency
                    {
                        // Same lookup as OpenCount; the variable builder is typed as Double.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<global::System.Double>(new Opc.Ua.QualifiedName("UpdateFrequency", ns));
                        }
                    }
                    /// <summary>
                    /// Gets the "ActivityTimeout" Variable.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> ActivityTimeout
                    {
                        // Same lookup as UpdateFrequency, also typed as Double.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<global::System.Double>(new Opc.Ua.QualifiedName("ActivityTimeout", ns));
                        }
                    }
                    /// <summary>
                    /// Gets the "DefaultValidationOptions" Variable.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.IVariableBuilder<uint> DefaultValidationOptions
                    {
                        // Same lookup as MaxByteStringLength, typed as UInt32.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<global::System.UInt32>(new Opc.Ua.QualifiedName("DefaultValidationOptions", ns));
                        }
                    }
                    /// <summary>
                    /// Gets the "OpenWithMasks" Method.
                    /// </summary>
                    public OpenWithMasksMethodBuilder OpenWithMasks
                    {
                        // Same pattern as Open, producing a new OpenWithMasksMethodBuilder on each
                        // read.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new OpenWithMasksMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("OpenWithMasks", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "CloseAndUpdate" Method.
                    /// </summary>
                    public CloseAndUpdateMethodBuilder CloseAndUpdate
                    {
                        // Same pattern as Open; the returned wrapper's handlers return a bool that
                        // becomes the method's first output.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new CloseAndUpdateMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("CloseAndUpdate", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "AddCertificate" Method.
                    /// </summary>
                    public AddCertificateMethodBuilder AddCertificate
                    {
                        // Same pattern as Open; the returned wrapper's handlers take the
                        // certificate bytes and a Boolean flag.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new AddCertificateMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("AddCertificate", ns)));
                        }
                    }
                    /// <summary>
                    /// Gets the "RemoveCertificate" Method.
                    /// </summary>
                    public RemoveCertificateMethodBuilder RemoveCertificate
                    {
                        // Same pattern as Open, producing a new RemoveCertificateMethodBuilder on
                        // each read.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new RemoveCertificateMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("RemoveCertificate", ns)));
                        }
                    }
                    /// <summary>
                    /// Wraps the AddCertificate method node so callers can attach a handler that
                    /// takes the certificate bytes and the isTrustedCertificate flag instead of
                    /// unpacking the raw input list; these handlers write no outputs.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class AddCertificateMethodBuilder
                    {
                        /// <summary>
                        /// The wrapper's only state is the method's node builder, fixed at
                        /// construction; every OnCall registration is forwarded straight to it.
                        /// </summary>
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Creates a new builder for the specified method node. Typically obtained
                        /// via the parent builder's property (e.g. <c>bs.Acknowledge</c>).
                        /// </summary>
                        internal AddCertificateMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            // Rejecting null here lets every later member use __node without
                            // further checks.
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the underlying node builder for further customization.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the method node.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Registers a typed handler for the AddCertificate method.
                        /// Shorthand for <see cref="Opc.Ua.Server.Fluent.INodeBuilder.OnCall(Opc.Ua.GenericMethodCalledEventHandler2)"/>.
                        /// </summary>
                        public AddCertificateMethodBuilder OnCall(Action<ByteString, bool> handler)
                        {
                            // A null handler is refused when it is registered, so the failure
                            // surfaces while the address space is being built rather than when a
                            // client calls the method.
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            // Of the lambda's parameters, only the input list is read; the others
                            // are not used because AddCertificate returns nothing through this
                            // wrapper.
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // Fewer than two inputs yields BadArgumentsMissing before any
                                // conversion is tried; extra inputs beyond two are not rejected,
                                // only ignored. For example, a call that supplies only the
                                // certificate stops here.
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The local starts as default because it is passed by ref, and the
                                // language requires ref arguments to be definitely assigned; a
                                // successful TryGetValue overwrites it.
                                global::Opc.Ua.ByteString certificate = default;
                                // If input 0 cannot be read as a ByteString, the call ends with
                                // BadInvalidArgument and input 1 is never examined.
                                if (!__inputs[0].TryGetValue(ref certificate))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // Input 1 must read as a Boolean; otherwise the call ends with
                                // BadInvalidArgument and the handler does not run.
                                if (!__inputs[1].TryGetValue(out global::System.Boolean isTrustedCertificate))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // Reached only when both inputs converted; for example, inputs
                                // (certificate bytes, true) become handler(bytes, true).
                                handler(
                                    certificate,
                                    isTrustedCertificate
                                );
                                // The handler returns void and cannot change the status, so Good
                                // is returned whenever it returns normally.
                                return Opc.Ua.ServiceResult.Good;
                            });
                            // Returning the wrapper lets a caller chain more registrations.
                            return this;
                        }
                        /// <summary>
                        /// Registers an async, cancellation-aware handler for the AddCertificate method.
                        /// </summary>
                        public AddCertificateMethodBuilder OnCall(Func<ByteString, bool, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            // This async overload validates inputs exactly like the synchronous
                            // one, but its lambda also receives a cancellation token that is
                            // passed to the handler unchanged.
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Same two-input minimum as the synchronous overload; a short list
                                // gives BadArgumentsMissing without awaiting anything.
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The local is initialised to default for the same ref-argument
                                // reason as in the synchronous overload.
                                global::Opc.Ua.ByteString certificate = default;
                                if (!__inputs[0].TryGetValue(ref certificate))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!__inputs[1].TryGetValue(out global::System.Boolean isTrustedCertificate))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // ConfigureAwait(false) lets the continuation that returns Good
                                // run without resuming on the original synchronization context.
                                await handler(
                                    certificate,
                                    isTrustedCertificate,
                                    __ct
                                ).ConfigureAwait(false);
                                // Good is produced only after the handler's ValueTask completes;
                                // if awaiting it throws, this line is not reached.
                                return Opc.Ua.ServiceResult.Good;
                            });
                            // Returns this so the async registration chains the same way as the
                            // synchronous one.
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the Close method node; its handlers receive the single UInt32
                    /// requestHandle input and write no outputs.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class CloseMethodBuilder
                    {
                        /// <summary>
                        /// Holds the Close method's node builder, which is assigned once and
                        /// forwarded all handler registrations.
                        /// </summary>
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Creates a new builder for the specified method node. Typically obtained
                        /// via the parent builder's property (e.g. <c>bs.Acknowledge</c>).
                        /// </summary>
                        internal CloseMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            // The null check means Builder, Node and OnCall can all dereference
                            // __node directly.
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the underlying node builder for further customization.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the method node.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Registers a typed handler for the Close method.
                        /// Shorthand for <see cref="Opc.Ua.Server.Fluent.INodeBuilder.OnCall(Opc.Ua.GenericMethodCalledEventHandler2)"/>.
                        /// </summary>
                        public CloseMethodBuilder OnCall(Action<uint> handler)
                        {
                            // A null handler is rejected at registration, before anything is
                            // attached to the node.
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            // Only the input list is consulted; Close yields no outputs, so the
                            // output list is left as supplied.
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // Close needs one input: an empty list yields BadArgumentsMissing,
                                // while longer lists pass and the extra entries are ignored.
                                if (__inputs.Count < 1)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The out value is used only when TryGetValue returns true; for
                                // example, inputs {42} give requestHandle 42, while an input that
                                // cannot be read as UInt32 ends the call with BadInvalidArgument.
                                if (!__inputs[0].TryGetValue(out global::System.UInt32 requestHandle))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The handler receives only the handle; resolving it to whatever
                                // the handle refers to is left to the handler.
                                handler(
                                    requestHandle
                                );
                                // With no return value from the handler, a normal return always
                                // maps to Good.
                                return Opc.Ua.ServiceResult.Good;
                            });
                            // Returns the wrapper for chaining further calls.
                            return this;
                        }
                        /// <summary>
                        /// Registers an async, cancellation-aware handler for the Close method.
                        /// </summary>
                        public CloseMethodBuilder OnCall(Func<uint, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            // The async overload repeats the one-input check and UInt32 conversion
                            // before awaiting the handler with the call's cancellation token.
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out global::System.UInt32 requestHandle))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The token is forwarded unchanged, and ConfigureAwait(false)
                                // keeps the continuation off the captured synchronization context.
                                await handler(
                                    requestHandle,
                                    __ct
                                ).ConfigureAwait(false);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the CloseAndUpdate method node; unlike Close, its handlers return a
                    /// bool that is sent back as the method's first output.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class CloseAndUpdateMethodBuilder
                    {
                        /// <summary>
                        /// The method's node builder, set once in the constructor; OnCall forwards
                        /// registrations to it.
                        /// </summary>
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Creates a new builder for the specified method node. Typically obtained
                        /// via the parent builder's property (e.g. <c>bs.Acknowledge</c>).
                        /// </summary>
                        internal CloseAndUpdateMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the underlying node builder for further customization.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the method node.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Registers a typed handler for the CloseAndUpdate method.
                        /// Shorthand for <see cref="Opc.Ua.Server.Fluent.INodeBuilder.OnCall(Opc.Ua.GenericMethodCalledEventHandler2)"/>.
                        /// </summary>
                        public CloseAndUpdateMethodBuilder OnCall(Func<uint, bool> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            // Input handling matches Close: one UInt32 input is required, and
                            // extra inputs are ignored.
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // A handle that cannot be read as UInt32 yields
                                // BadInvalidArgument, and nothing is written to the outputs.
                                if (!__inputs[0].TryGetValue(out global::System.UInt32 requestHandle))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The handler's bool result is captured as applyChanges, which
                                // becomes the reply to the client.
                                var applyChanges = handler(
                                    requestHandle
                                );
                                // Index 0 is assigned without growing the list, so the output list
                                // supplied to the lambda must already have at least one slot; for
                                // example, a handler returning true leaves a Boolean true Variant
                                // there.
                                __outputs[0] = Opc.Ua.Variant.From(applyChanges);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        /// <summary>
                        /// Registers an async, cancellation-aware handler for the CloseAndUpdate method.
                        /// </summary>
                        public CloseAndUpdateMethodBuilder OnCall(Func<uint, CancellationToken, ValueTask<bool>> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            // The async overload has the same validation and output behaviour,
                            // with the call's cancellation token passed to the handler.
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out global::System.UInt32 requestHandle))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The await unwraps the ValueTask<bool>. If it throws, the output
                                // assignment and the Good return below are skipped.
                                var applyChanges = await handler(
                                    requestHandle,
                                    __ct
                                ).ConfigureAwait(false);
                                // As in the synchronous overload, this writes slot 0 in place, so
                                // the output list must already hold at least one element.
                                __outputs[0] = Opc.Ua.Variant.From(applyChanges);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the GetPosition method node; its handlers map a UInt32 requestHandle
                    /// to a UInt64 that is returned as the first output.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class GetPositionMethodBuilder
                    {
                        /// <summary>
                        /// The method's node builder, assigned once; all registrations go through
                        /// it.
                        /// </summary>
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Creates a new builder for the specified method node. Typically obtained
                        /// via the parent builder's property (e.g. <c>bs.Acknowledge</c>).
                        /// </summary>
                        internal GetPositionMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the underlying node builder for further customization.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the method node.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Registers a typed handler for the GetPosition method.
                        /// Shorthand for <see cref="Opc.Ua.Server.Fluent.INodeBuilder.OnCall(Opc.Ua.GenericMethodCalledEventHandler2)"/>.
                        /// </summary>
                        public GetPositionMethodBuilder OnCall(Func<uint, ulong> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            // Validates one UInt32 input, calls the handler, and stores its UInt64
                            // result in output slot 0.
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // An input that cannot be read as UInt32 ends the call with
                                // BadInvalidArgument before the handler runs, leaving outputs
                                // untouched.
                                if (!__inputs[0].TryGetValue(out global::System.UInt32 requestHandle))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The handler's UInt64 result is held in blockSize; for example,
                                // handler(42) returning 1024 makes blockSize 1024.
                                var blockSize = handler(
                                    requestHandle
                                );
                                // Wraps the value in a Variant at output index 0, which must
                                // already exist in the supplied list; continuing the example, the
                                // client receives 1024.
                                __outputs[0] = Opc.Ua.Variant.From(blockSize);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        /// <summary>
                        /// Registers an async, cancellation-aware handler for the GetPosition method.
                        /// </summary>
                        public GetPositionMethodBuilder OnCall(Func<uint, CancellationToken, ValueTask<ulong>> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            // The async form keeps the same input check and output slot, awaiting
                            // a ValueTask<ulong> with the call's cancellation token.
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out global::System.UInt32 requestHandle))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The awaited result is written only after the handler completes;
                                // if awaiting it throws, output 0 is not assigned.
                                var blockSize = await handler(
                                    requestHandle,
                                    __ct
                                ).ConfigureAwait(false);
                                // Same in-place write to output slot 0 as the synchronous
                                // overload.
                                __outputs[0] = Opc.Ua.Variant.From(blockSize);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            // Returns this, matching the other OnCall overloads, so synchronous
                            // and async registrations chain the same way.
                            return this;
                        }
                    }
                }
            }
        }
    }
}
