using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Gds;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;
namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultApplicationGroupBuilder
            {
                internal sealed partial class CertificateExpiredBuilder
                {
                    public RemoveFromServiceMethodBuilder RemoveFromService
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new RemoveFromServiceMethodBuilder(__node.Child<MethodState>(new QualifiedName("RemoveFromService", nsIdx)));
                        }
                    }

                    public RemoveFromService2MethodBuilder RemoveFromService2
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new RemoveFromService2MethodBuilder(__node.Child<MethodState>(new QualifiedName("RemoveFromService2", nsIdx)));
                        }
                    }

                    public PlaceInServiceMethodBuilder PlaceInService
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new PlaceInServiceMethodBuilder(__node.Child<MethodState>(new QualifiedName("PlaceInService", nsIdx)));
                        }
                    }

                    public PlaceInService2MethodBuilder PlaceInService2
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new PlaceInService2MethodBuilder(__node.Child<MethodState>(new QualifiedName("PlaceInService2", nsIdx)));
                        }
                    }

                    public ResetMethodBuilder Reset
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new ResetMethodBuilder(__node.Child<MethodState>(new QualifiedName("Reset", nsIdx)));
                        }
                    }

                    public Reset2MethodBuilder Reset2
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new Reset2MethodBuilder(__node.Child<MethodState>(new QualifiedName("Reset2", nsIdx)));
                        }
                    }

                    public GetGroupMembershipsMethodBuilder GetGroupMemberships
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return new GetGroupMembershipsMethodBuilder(__node.Child<MethodState>(new QualifiedName("GetGroupMemberships", nsIdx)));
                        }
                    }

                    /// <summary>
                    /// A reference to the node.
                    /// </summary>
                    public IVariableBuilder<NodeId> NormalState
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<NodeId>(new QualifiedName("NormalState", nsIdx));
                        }
                    }

                    /// <summary>
                    /// A reference to the node.
                    /// </summary>
                    public IVariableBuilder<DateTimeUtc> ExpirationDate
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<DateTimeUtc>(new QualifiedName("ExpirationDate", nsIdx));
                        }
                    }

                    /// <summary>
                    /// A reference to the node.
                    /// </summary>
                    public IVariableBuilder<double> ExpirationLimit
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<double>(new QualifiedName("ExpirationLimit", nsIdx));
                        }
                    }

                    /// <summary>
                    /// A reference to the node.
                    /// </summary>
                    public IVariableBuilder<NodeId> CertificateType
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<NodeId>(new QualifiedName("CertificateType", nsIdx));
                        }
                    }

                    /// <summary>
                    /// A reference to the node.
                    /// </summary>
                    public IVariableBuilder<ByteString> Certificate
                    {
                        get
                        {
                            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                            return __node.Variable<ByteString>(new QualifiedName("Certificate", nsIdx));
                        }
                    }

                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class AcknowledgeMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal AcknowledgeMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <inheritdoc />
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// The typed node managed by this builder.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a handler for the OnCall event.
                        /// </summary>
                        /// <param name="handler">The handler to invoke (synchronous).</param>
                        public AcknowledgeMethodBuilder OnCall(Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((_, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 2) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue<ByteString>(out var eventId)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                if (!__inputs[1].TryGetValue<LocalizedText>(out var comment)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                handler(eventId, comment);
                                return ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers a handler for the OnCall event.
                        /// </summary>
                        /// <param name="handler">The handler to invoke (asynchronous).</param>
                        public AcknowledgeMethodBuilder OnCall(Func<ByteString, LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 2) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue<ByteString>(out var eventId)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                if (!__inputs[1].TryGetValue<LocalizedText>(out var comment)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                await handler(eventId, comment, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class AddCommentMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal AddCommentMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <inheritdoc />
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// The typed node managed by this builder.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a handler for the OnCall event.
                        /// </summary>
                        /// <param name="handler">The handler to invoke (synchronous).</param>
                        public AddCommentMethodBuilder OnCall(Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((_, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 2) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue<ByteString>(out var eventId)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                if (!__inputs[1].TryGetValue<LocalizedText>(out var comment)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                handler(eventId, comment);
                                return ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers a handler for the OnCall event.
                        /// </summary>
                        /// <param name="handler">The handler to invoke (asynchronous).</param>
                        public AddCommentMethodBuilder OnCall(Func<ByteString, LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 2) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue<ByteString>(out var eventId)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                if (!__inputs[1].TryGetValue<LocalizedText>(out var comment)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                await handler(eventId, comment, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class ConfirmMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal ConfirmMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <inheritdoc />
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// The typed node managed by this builder.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a handler for the OnCall event.
                        /// </summary>
                        /// <param name="handler">The handler to invoke (synchronous).</param>
                        public ConfirmMethodBuilder OnCall(Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((_, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 2) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue<ByteString>(out var eventId)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                if (!__inputs[1].TryGetValue<LocalizedText>(out var comment)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                handler(eventId, comment);
                                return ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers a handler for the OnCall event.
                        /// </summary>
                        /// <param name="handler">The handler to invoke (asynchronous).</param>
                        public ConfirmMethodBuilder OnCall(Func<ByteString, LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 2) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue<ByteString>(out var eventId)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                if (!__inputs[1].TryGetValue<LocalizedText>(out var comment)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                await handler(eventId, comment, __ct);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }
                }
            }
        }
    }
}
