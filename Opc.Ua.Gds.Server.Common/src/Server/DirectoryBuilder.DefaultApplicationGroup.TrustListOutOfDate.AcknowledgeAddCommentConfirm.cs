using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// Fluent builder for constructing DirectoryType nodes.
    /// </summary>
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultApplicationGroupBuilder
            {
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    /// <summary>
                    /// Sub-builder for Acknowledge method, registered as child of
                    /// <see cref="TrustListOutOfDate"/>.
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class AcknowledgeMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        /// <summary>
                        /// Initializes a new instance of the <see
                        /// cref="AcknowledgeMethodBuilder"/> class.
                        /// </summary>
                        internal AcknowledgeMethodBuilder(
                            INodeBuilder<MethodState> node)
                        {
                            __node = node
                                ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// The built MethodState node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous handler for the
                        /// Acknowledge method call.
                        /// </summary>
                        public AcknowledgeMethodBuilder OnCall(
                            Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out ByteString eventId))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                if (!__inputs[1].TryGetValue(
                                    out LocalizedText comment))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                handler(eventId, comment);
                                return ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an asynchronous handler for the
                        /// Acknowledge method call.
                        /// </summary>
                        public AcknowledgeMethodBuilder OnCall(
                            Func<ByteString, LocalizedText, CancellationToken,
                                ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out ByteString eventId))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                if (!__inputs[1].TryGetValue(
                                    out LocalizedText comment))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                await handler(eventId, comment, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
                    /// Sub-builder for AddComment method, registered as child
                    /// of <see cref="TrustListOutOfDate"/>.
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class AddCommentMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        /// <summary>
                        /// Initializes a new instance of the <see
                        /// cref="AddCommentMethodBuilder"/> class.
                        /// </summary>
                        internal AddCommentMethodBuilder(
                            INodeBuilder<MethodState> node)
                        {
                            __node = node
                                ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// The built MethodState node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous handler for the
                        /// AddComment method call.
                        /// </summary>
                        public AddCommentMethodBuilder OnCall(
                            Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out ByteString eventId))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                if (!__inputs[1].TryGetValue(
                                    out LocalizedText comment))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                handler(eventId, comment);
                                return ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an asynchronous handler for the
                        /// AddComment method call.
                        /// </summary>
                        public AddCommentMethodBuilder OnCall(
                            Func<ByteString, LocalizedText, CancellationToken,
                                ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out ByteString eventId))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                if (!__inputs[1].TryGetValue(
                                    out LocalizedText comment))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                await handler(eventId, comment, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
                    /// Sub-builder for Confirm method, registered as child of
                    /// <see cref="TrustListOutOfDate"/>.
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class ConfirmMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        /// <summary>
                        /// Initializes a new instance of the <see
                        /// cref="ConfirmMethodBuilder"/> class.
                        /// </summary>
                        internal ConfirmMethodBuilder(
                            INodeBuilder<MethodState> node)
                        {
                            __node = node
                                ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// The built MethodState node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous handler for the Confirm
                        /// method call.
                        /// </summary>
                        public ConfirmMethodBuilder OnCall(
                            Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out ByteString eventId))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                if (!__inputs[1].TryGetValue(
                                    out LocalizedText comment))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                handler(eventId, comment);
                                return ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an asynchronous handler for the Confirm
                        /// method call.
                        /// </summary>
                        public ConfirmMethodBuilder OnCall(
                            Func<ByteString, LocalizedText, CancellationToken,
                                ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out ByteString eventId))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                if (!__inputs[1].TryGetValue(
                                    out LocalizedText comment))
                                {
                                    return new ServiceResult(
                                        StatusCodes.BadInvalidArgument);
                                }

                                await handler(eventId, comment, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for Reset method, registered as child.
                    /// </summary>
                    public ResetMethodBuilder Reset
                    {
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(
                                    "http://opcfoundation.org/UA/");
                            return new ResetMethodBuilder(
                                __node.Child<MethodState>(
                                    new QualifiedName("Reset", ns)));
                        }
                    }

                    /// <summary>
                    /// Builder for Reset2 method, registered as child.
                    /// </summary>
                    public Reset2MethodBuilder Reset2
                    {
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(
                                    "http://opcfoundation.org/UA/");
                            return new Reset2MethodBuilder(
                                __node.Child<MethodState>(
                                    new QualifiedName("Reset2", ns)));
                        }
                    }

                    /// <summary>
                    /// Builder for GetGroupMemberships method, registered as
                    /// child.
                    /// </summary>
                    public GetGroupMembershipsMethodBuilder
                        GetGroupMemberships
                    {
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(
                                    "http://opcfoundation.org/UA/");
                            return new GetGroupMembershipsMethodBuilder(
                                __node.Child<MethodState>(
                                    new QualifiedName(
                                        "GetGroupMemberships", ns)));
                        }
                    }

                    /// <summary>
                    /// Builder for NormalState property, registered as child.
                    /// </summary>
                    public IVariableBuilder<NodeId> NormalState
                    {
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(
                                    "http://opcfoundation.org/UA/");
                            return __node.Variable<NodeId>(
                                new QualifiedName("NormalState", ns));
                        }
                    }

                    /// <summary>
                    /// Builder for TrustListId property, registered as child.
                    /// </summary>
                    public IVariableBuilder<NodeId> TrustListId
                    {
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(
                                    "http://opcfoundation.org/UA/");
                            return __node.Variable<NodeId>(
                                new QualifiedName("TrustListId", ns));
                        }
                    }

                    /// <summary>
                    /// Builder for LastUpdateTime property, registered as
                    /// child.
                    /// </summary>
                    public IVariableBuilder<DateTimeUtc> LastUpdateTime
                    {
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(
                                    "http://opcfoundation.org/UA/");
                            return __node.Variable<DateTimeUtc>(
                                new QualifiedName("LastUpdateTime", ns));
                        }
                    }

                    /// <summary>
                    /// Builder for UpdateFrequency property, registered as
                    /// child.
                    /// </summary>
                    public IVariableBuilder<double> UpdateFrequency
                    {
                        get
                        {
                            ushort ns = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(
                                    "http://opcfoundation.org/UA/");
                            return __node.Variable<double>(
                                new QualifiedName("UpdateFrequency", ns));
                        }
                    }
                }
            }
        }
    }
}
