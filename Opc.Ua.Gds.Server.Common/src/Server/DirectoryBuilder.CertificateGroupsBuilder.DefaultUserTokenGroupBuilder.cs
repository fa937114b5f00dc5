/*
 * Wraps a node builder for a trust list and gives typed, fluent access to its child properties and
 * methods. Each wrapped method gets a small builder that exposes the method node, and two of them
 * can also register call handlers. Every accessor first resolves the index of the OPC UA base
 * namespace from the builder's context, then asks the wrapped builder for a child by qualified
 * name. Method children come back inside a new wrapper object on every read, so wrappers keep no
 * state of their own beyond the builder they hold. The unshelve builders adapt the server's
 * method-call callback to plain delegates, unpack the input arguments and turn missing or mistyped
 * arguments into status codes before user code runs.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Microsoft.Extensions.Logging;
using UA = global::Opc.Ua.Server;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed partial class TrustListBuilder
                {
                    /// <summary>
                    /// The single piece of state: the wrapped trust list builder. Every property in
                    /// this class reaches its children through it, and Builder and Node hand it and
                    /// its node straight out.
                    /// </summary>
                    private readonly UA.Fluent.INodeBuilder<TrustListState> __node;

                    /// <summary>
                    /// Only code in this assembly can create the wrapper. It takes the builder for
                    /// an existing trust list node rather than making a node itself.
                    /// </summary>
                    internal TrustListBuilder(UA.Fluent.INodeBuilder<TrustListState> node)
                    {
                        // Failing fast on null keeps every later property from hitting a null
                        // reference when it resolves a namespace or a child.
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    /// <summary>
                    ///     Provides access to <see cref = "global::Opc.Ua.TrustListState"/> builder.
                    /// </summary>
                    public UA.Fluent.INodeBuilder<TrustListState> Builder => __node;

                    /// <summary>
                    ///     Provides access to created or modified node.
                    /// </summary>
                    public TrustListState Node => __node.Node;

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<ulong> Size
                    {
                        // The getter does its work on every read, so reading Size twice makes two
                        // calls to Builder.Variable; callers that configure several things can
                        // keep the result in a local.
                        get
                        {
                            // GetIndexOrAppend returns the index of the OPC UA namespace URI in
                            // the context's table and adds the URI if it is absent. That way the
                            // browse name always carries a valid index. For example, when the URI
                            // sits at index 0 (its standard position), ns is 0.
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            // With ns = 0 this asks for the child variable whose browse name is
                            // "Size" in namespace 0, typed as ulong; the name text must match the
                            // child's browse name exactly.
                            return Builder.Variable<ulong>(new QualifiedName("Size", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<Boolean> Writable
                    {
                        // Same lookup as Size, but the child "Writable" is typed as Boolean.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<Boolean>(new QualifiedName("Writable", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<Boolean> UserWritable
                    {
                        // Resolves "UserWritable" in the OPC UA namespace as a Boolean variable,
                        // distinct from Writable by browse name only.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<Boolean>(new QualifiedName("UserWritable", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<UInt16> OpenCount
                    {
                        // Typed as UInt16, so values given through this builder must fit 0 to
                        // 65535.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<UInt16>(new QualifiedName("OpenCount", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<System.String?> MimeType
                    {
                        // The value type is a nullable string, so null is an accepted value for
                        // this variable's builder.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<System.String?>(new QualifiedName("MimeType", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<UInt32> MaxByteStringLength
                    {
                        // Resolved the same way as the other properties, typed as UInt32.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<UInt32>(new QualifiedName("MaxByteStringLength", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<DateTimeUtc> LastModifiedTime
                    {
                        // Typed as DateTimeUtc; timestamps given through this builder use that
                        // type rather than DateTime.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<DateTimeUtc>(new QualifiedName("LastModifiedTime", ns));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public OpenMethodBuilder Open
                    {
                        // Method children differ from variables: Builder.Child with MethodState
                        // gives a node builder, which is then wrapped in a method-specific builder
                        // class.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            // A new OpenMethodBuilder is made on each read; any state it would
                            // need lives in the wrapped node builder, not in the wrapper.
                            return new OpenMethodBuilder(Builder.Child<MethodState>(new QualifiedName("Open", ns)));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public CloseMethodBuilder Close
                    {
                        // Same pattern as Open, for the child named "Close".
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new CloseMethodBuilder(Builder.Child<MethodState>(new QualifiedName("Close", ns)));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public ReadMethodBuilder Read
                    {
                        // Wraps the "Read" method child; the name is resolved in the OPC UA
                        // namespace, not in the server's own namespace.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new ReadMethodBuilder(Builder.Child<MethodState>(new QualifiedName("Read", ns)));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public WriteMethodBuilder Write
                    {
                        // Wraps the "Write" method child in its own builder type.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new WriteMethodBuilder(Builder.Child<MethodState>(new QualifiedName("Write", ns)));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public GetPositionMethodBuilder GetPosition
                    {
                        // Wraps the "GetPosition" method child.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new GetPositionMethodBuilder(Builder.Child<MethodState>(new QualifiedName("GetPosition", ns)));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public SetPositionMethodBuilder SetPosition
                    {
                        // Wraps the "SetPosition" method child.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new SetPositionMethodBuilder(Builder.Child<MethodState>(new QualifiedName("SetPosition", ns)));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<DateTimeUtc> LastUpdateTime
                    {
                        // Same variable pattern, typed as DateTimeUtc.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<DateTimeUtc>(new QualifiedName("LastUpdateTime", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<System.Double> UpdateFrequency
                    {
                        // Typed as Double, so fractional values are allowed.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<System.Double>(new QualifiedName("UpdateFrequency", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<System.Double> ActivityTimeout
                    {
                        // Also a Double variable, resolved by its own browse name.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<System.Double>(new QualifiedName("ActivityTimeout", ns));
                        }
                    }

                    /// <summary>
                    ///     Creates builder for property  <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public UA.Fluent.IVariableBuilder<UInt32> DefaultValidationOptions
                    {
                        // Typed as UInt32, giving values from 0 to 4294967295.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return Builder.Variable<UInt32>(new QualifiedName("DefaultValidationOptions", ns));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public OpenWithMasksMethodBuilder OpenWithMasks
                    {
                        // Wraps the "OpenWithMasks" method child.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new OpenWithMasksMethodBuilder(Builder.Child<MethodState>(new QualifiedName("OpenWithMasks", ns)));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public CloseAndUpdateMethodBuilder CloseAndUpdate
                    {
                        // Wraps the "CloseAndUpdate" method child.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new CloseAndUpdateMethodBuilder(Builder.Child<MethodState>(new QualifiedName("CloseAndUpdate", ns)));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public AddCertificateMethodBuilder AddCertificate
                    {
                        // Wraps the "AddCertificate" method child; its builder class is defined
                        // just below.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new AddCertificateMethodBuilder(Builder.Child<MethodState>(new QualifiedName("AddCertificate", ns)));
                        }
                    }

                    /// <summary>
                    ///     Wraps <see cref = "global::Opc.Ua.MethodState"/> to provide fluent api. <br/>
                    ///     Uses namespace http://opcfoundation.org/UA/ <br/>
                    /// </summary>
                    public RemoveCertificateMethodBuilder RemoveCertificate
                    {
                        // Wraps the "RemoveCertificate" method child.
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new RemoveCertificateMethodBuilder(Builder.Child<MethodState>(new QualifiedName("RemoveCertificate", ns)));
                        }
                    }

                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class AddCertificateMethodBuilder
                    {
                        /// <summary>
                        /// Holds the method's node builder; Builder and Node only pass it through,
                        /// and this class registers no call handlers.
                        /// </summary>
                        private readonly UA.Fluent.INodeBuilder<MethodState> __node;

                        /// <summary>
                        /// Built only by the AddCertificate property above, which passes the result
                        /// of Builder.Child.
                        /// </summary>
                        internal AddCertificateMethodBuilder(UA.Fluent.INodeBuilder<MethodState> node)
                        {
                            // Null is refused here, so Node and Builder never return from a
                            // missing builder.
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        ///     Provides access to <see cref = "global::Opc.Ua.MethodState"/> builder.
                        /// </summary>
                        public UA.Fluent.INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        ///     Provides access to created or modified node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                    }
                }
            }
        }

        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                internal sealed partial class CertificateExpiredBuilder
                {
                    internal sealed partial class ShelvingStateBuilder
                    {
                        /// <summary>
                        /// Wraps the builder for a method that takes no input arguments and lets
                        /// callers attach a synchronous or asynchronous handler, both reported as
                        /// Good when they return.
                        /// </summary>
                        [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class UnshelveMethodBuilder
                        {
                            /// <summary>
                            /// The wrapped method node builder that both OnCall overloads register
                            /// their handlers on.
                            /// </summary>
                            private readonly UA.Fluent.INodeBuilder<MethodState> __node;

                            /// <summary>
                            /// Only code in this assembly can create the wrapper, and the node
                            /// builder must not be null.
                            /// </summary>
                            internal UnshelveMethodBuilder(UA.Fluent.INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>
                            ///     Provides access to <see cref = "global::Opc.Ua.MethodState"/> builder.
                            /// </summary>
                            public UA.Fluent.INodeBuilder<MethodState> Builder => __node;

                            /// <summary>
                            ///     Provides access to created or modified node.
                            /// </summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a synchronous handler with no arguments and returns this
                            /// builder, so further calls can be chained.
                            /// </summary>
                            public UnshelveMethodBuilder OnCall(Action handler)
                            {
                                // The null check runs at registration time, so a missing handler
                                // fails here rather than when a client calls the method.
                                if (handler == null) throw new ArgumentNullException(nameof(handler));

                                // The lambda fits the server's call signature but ignores the
                                // context, method, object id, inputs and outputs; input arguments
                                // a client sends are not checked, and no outputs are written.
                                __node.OnCall(
                                    (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                    {
                                        // Any exception from handler is not caught here; it leaves
                                        // the lambda, and Good is returned only when handler
                                        // finishes normally.
                                        handler();
                                        return ServiceResult.Good;
                                    });

                                return this;
                            }

                            /// <summary>
                            /// Asynchronous form of the no-argument registration; the lambda's
                            /// signature adds a cancellation token and returns a task.
                            /// </summary>
                            public UnshelveMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                            {
                                // The handler is checked for null before registration, as in the
                                // synchronous form.
                                if (handler == null) throw new ArgumentNullException(nameof(handler));

                                __node.OnCall(
                                    async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                    {
                                        // The server's cancellation token is passed straight to
                                        // handler. ConfigureAwait(false) means the rest of the
                                        // lambda does not need the captured synchronization
                                        // context.
                                        await handler(__ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });

                                return this;
                            }

                        }

                        /// <summary>
                        /// Wraps the builder for a method whose first input argument is a
                        /// LocalizedText. The arguments are checked before the handler runs, and
                        /// each failure maps to a status code.
                        /// </summary>
                        [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class Unshelve2MethodBuilder
                        {
                            /// <summary>
                            /// The wrapped method node builder that both OnCall overloads register
                            /// their handlers on.
                            /// </summary>
                            private readonly UA.Fluent.INodeBuilder<MethodState> __node;

                            internal Unshelve2MethodBuilder(UA.Fluent.INodeBuilder<MethodState> node)
                            {
                                // Null is refused, as in the other wrappers.
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>
                            ///     Provides access to <see cref = "global::Opc.Ua.MethodState"/> builder.
                            /// </summary>
                            public UA.Fluent.INodeBuilder<MethodState> Builder => __node;

                            /// <summary>
                            ///     Provides access to created or modified node.
                            /// </summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a synchronous handler that receives the first input
                            /// argument as a LocalizedText. It returns this builder for chaining.
                            /// </summary>
                            public Unshelve2MethodBuilder OnCall(Action<LocalizedText> handler)
                            {
                                // A null handler is refused here, at registration, not during a
                                // method call.
                                if (handler == null) throw new ArgumentNullException(nameof(handler));

                                __node.OnCall(
                                    (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                    {
                                        // With no inputs the call ends at once with
                                        // BadArgumentsMissing, and handler is never run. With two
                                        // or more inputs, only the first is read and the rest are
                                        // ignored.
                                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        // Starts from the type's default so TryGetValue has a
                                        // variable to fill by reference.
                                        LocalizedText shelvingTime = default;
                                        // If the first input cannot be read as a LocalizedText,
                                        // for example a client sends a number, the call returns
                                        // BadInvalidArgument and handler is not run.
                                        if (!__inputs[0].TryGetValue(ref shelvingTime)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        // Reached only when a LocalizedText was read from the
                                        // first input; handler receives that value.
                                        handler(shelvingTime);
                                        // Good is returned only when handler returns normally;
                                        // exceptions pass out of the lambda uncaught.
                                        return ServiceResult.Good;
                                    });

                                return this;
                            }

                            /// <summary>
                            /// Asynchronous form of the registration, receiving the same
                            /// LocalizedText plus the server's cancellation token.
                            /// </summary>
                            public Unshelve2MethodBuilder OnCall(Func<LocalizedText, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));

                                // The lambda matches the asynchronous call signature; like the
                                // synchronous form, it writes no outputs.
                                __node.OnCall(
                                    async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                    {
                                        // The count check comes before the indexer, so an empty
                                        // input array gives BadArgumentsMissing rather than an
                                        // out-of-range access.
                                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        LocalizedText shelvingTime = default;
                                        // Same type check as the synchronous form: a first input
                                        // that is not a LocalizedText yields BadInvalidArgument
                                        // before any await.
                                        if (!__inputs[0].TryGetValue(ref shelvingTime)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        // The handler is awaited with the call's token, and
                                        // ConfigureAwait(false) avoids resuming on the captured
                                        // context. The status is Good only after the returned task
                                        // completes without an exception.
                                        await handler(shelvingTime, __ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });

                                return this;
                            }

                        }

                        internal sealed partial class TimedShelve2MethodBuilder
                        {

                        }
                    }
                }
            }
        }
    }
}
