using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server.Fluent;
namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        /// <summary>
        /// Builder for the CertificateGroups Node (folder).
        /// </summary>
        internal sealed partial class CertificateGroupsBuilder
        {
            /// <summary>
            /// Builder for the DefaultApplicationGroup Node (folder).
            /// </summary>
            internal sealed partial class DefaultApplicationGroupBuilder
            {
                /// <summary>
                /// Builder for the TrustList Node (folder).
                /// </summary>
                internal sealed partial class TrustListBuilder
                {
                    /// <summary>
                    /// Builder for the Open Method (method).
                    /// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class OpenMethodBuilder
                    {
                        readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Creates a new instance of the OpenMethodBuilder.
                        /// </summary>
                        /// <param name="node">Node builder holding the underlying node being built.</param>
                        internal OpenMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Builder for the Open Method (method).
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Node being built.
                        /// </summary>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Attach a method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public OpenMethodBuilder OnCall(
                            Func<byte, uint> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out byte x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    var r1 = handler(x1);
                                    __outputs[0] = Variant.From(r1);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }

                        /// <summary>
                        /// Attach an asynchronous method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public OpenMethodBuilder OnCall(
                            Func<byte, CancellationToken, ValueTask<uint>> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out byte x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    var r1 = await handler(
                                        x1, __ct)
                                    .ConfigureAwait(false);
                                    __outputs[0] = Variant.From(r1);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for the OpenWithMasks Method (method).
                    /// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class OpenWithMasksMethodBuilder
                    {
                        readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Creates a new instance of the OpenWithMasksMethodBuilder.
                        /// </summary>
                        /// <param name="node">Node builder holding the underlying node being built.</param>
                        internal OpenWithMasksMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Builder for the OpenWithMasks Method (method).
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Node being built.
                        /// </summary>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Attach a method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public OpenWithMasksMethodBuilder OnCall(
                            Func<uint, uint> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out uint x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    var r1 = handler(x1);
                                    __outputs[0] = Variant.From(r1);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }

                        /// <summary>
                        /// Attach an asynchronous method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public OpenWithMasksMethodBuilder OnCall(
                            Func<uint, CancellationToken, ValueTask<uint>> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out uint x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    var r1 = await handler(
                                        x1, __ct)
                                    .ConfigureAwait(false);
                                    __outputs[0] = Variant.From(r1);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for the Read Method (method).
                    /// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class ReadMethodBuilder
                    {
                        readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Creates a new instance of the ReadMethodBuilder.
                        /// </summary>
                        /// <param name="node">Node builder holding the underlying node being built.</param>
                        internal ReadMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Builder for the Read Method (method).
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Node being built.
                        /// </summary>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Attach a method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public ReadMethodBuilder OnCall(
                            Func<uint, int, ByteString> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 2)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out uint x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    if (!__inputs[1].TryGetValue(out int x2))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    var r1 = handler(x1, x2);
                                    __outputs[0] = Variant.From(r1);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }

                        /// <summary>
                        /// Attach an asynchronous method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public ReadMethodBuilder OnCall(
                            Func<uint, int, CancellationToken, ValueTask<ByteString>> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 2)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out uint x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    if (!__inputs[1].TryGetValue(out int x2))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    var r1 = await handler(
                                        x1, x2, __ct)
                                    .ConfigureAwait(false);
                                    __outputs[0] = Variant.From(r1);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for the RemoveCertificate Method (method).
                    /// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class RemoveCertificateMethodBuilder
                    {
                        readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Creates a new instance of the RemoveCertificateMethodBuilder.
                        /// </summary>
                        /// <param name="node">Node builder holding the underlying node being built.</param>
                        internal RemoveCertificateMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Builder for the RemoveCertificate Method (method).
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Node being built.
                        /// </summary>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Attach a method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public RemoveCertificateMethodBuilder OnCall(
                            Action<string, bool> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 2)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out string x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    if (!__inputs[1].TryGetValue(out bool x2))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    handler(x1, x2);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }

                        /// <summary>
                        /// Attach an asynchronous method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public RemoveCertificateMethodBuilder OnCall(
                            Func<string, bool, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 2)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out string x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    if (!__inputs[1].TryGetValue(out bool x2))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    await handler(
                                        x1, x2, __ct)
                                    .ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for the SetPosition Method (method).
                    /// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SetPositionMethodBuilder
                    {
                        readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Creates a new instance of the SetPositionMethodBuilder.
                        /// </summary>
                        /// <param name="node">Node builder holding the underlying node being built.</param>
                        internal SetPositionMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Builder for the SetPosition Method (method).
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Node being built.
                        /// </summary>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Attach a method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public SetPositionMethodBuilder OnCall(
                            Action<uint, ulong> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 2)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out uint x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    if (!__inputs[1].TryGetValue(out ulong x2))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    handler(x1, x2);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }

                        /// <summary>
                        /// Attach an asynchronous method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public SetPositionMethodBuilder OnCall(
                            Func<uint, ulong, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 2)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out uint x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    if (!__inputs[1].TryGetValue(out ulong x2))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    await handler(
                                        x1, x2, __ct)
                                    .ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for the Write Method (method).
                    /// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class WriteMethodBuilder
                    {
                        readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Creates a new instance of the WriteMethodBuilder.
                        /// </summary>
                        /// <param name="node">Node builder holding the underlying node being built.</param>
                        internal WriteMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Builder for the Write Method (method).
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Node being built.
                        /// </summary>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Attach a method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public WriteMethodBuilder OnCall(
                            Action<uint, ByteString> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 2)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out uint x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    if (!__inputs[1].TryGetValue(out ByteString x2))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    handler(x1, x2);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }

                        /// <summary>
                        /// Attach an asynchronous method handler that is called when the method is invoked.
                        /// The callback receives typed arguments and must return the
                        /// appropriate outputs.
                        /// </summary>
                        /// <param name="handler">Callback invoked on each method call.</param>
                        /// <returns>The current method builder for chaining.</returns>
                        public WriteMethodBuilder OnCall(
                            Func<uint, ByteString, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(
                        #pragma warning disable SA1118
                                async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 2)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out uint x1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    if (!__inputs[1].TryGetValue(out ByteString x2))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    await handler(
                                        x1, x2, __ct)
                                    .ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                        #pragma warning restore SA1118
                            return this;
                        }
                    }
                }
                /// <summary>
                /// Builder for the TrustListOutOfDate Node (alarm).
                /// </summary>
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    readonly INodeBuilder<TrustListOutOfDateAlarmState> __node;
                    /// <summary>
                    /// Creates a new instance of the TrustListOutOfDateBuilder.
                    /// </summary>
                    /// <param name="node">Node builder holding the underlying node being built.</param>
                    internal TrustListOutOfDateBuilder(INodeBuilder<TrustListOutOfDateAlarmState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    /// <summary>
                    /// Builder for the TrustListOutOfDate Node (alarm).
                    /// </summary>
                    public INodeBuilder<TrustListOutOfDateAlarmState> Builder => __node;
                    /// <summary>
                    /// Node being built.
                    /// </summary>
                    public TrustListOutOfDateAlarmState Node => __node.Node;
                    /// <summary>
                    /// EventId variable of the node.
                    /// </summary>
                    public IVariableBuilder<ByteString> EventId =>
                        __node.Variable<ByteString>(
                            new QualifiedName(BrowseNames.EventId,
                                __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGlobal)));
                    /// <summary>
                    /// EventType variable of the node.
                    /// </summary>
                    public IVariableBuilder<NodeId> EventType =>
                        __node.Variable<NodeId>(
                            new QualifiedName(BrowseNames.EventType,
                                __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGlobal)));
                    /// <summary>
                    /// SourceNode variable of the node.
                    /// </summary>
                    public IVariableBuilder<NodeId> SourceNode =>
                        __node.Variable<NodeId>(
                            new QualifiedName(BrowseNames.SourceNode,
                                __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGlobal)));
                    /// <summary>
                    /// SourceName variable of the node.
                    /// </summary>
                    public IVariableBuilder<string> SourceName =>
                        __node.Variable<string>(
                            new QualifiedName(BrowseNames.SourceName,
                                __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGlobal)));
                    /// <summary>
                    /// Time variable of the node.
                    /// </summary>
                    public IVariableBuilder<DateTimeUtc> Time =>
                        __node.Variable<DateTimeUtc>(
                            new QualifiedName(BrowseNames.Time,
                                __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGlobal)));
                }
            }
        }
    }
}
