using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Opc.Ua;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class PlaceInService2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal PlaceInService2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder
                        {
                            get { return __node; }
                        }

                        public MethodState Node
                        {
                            get { return __node.Node; }
                        }

                        public PlaceInService2MethodBuilder OnCall(
                            Action<LocalizedText> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                if (!__inputs[0].TryGetValue(out LocalizedText statusMessage))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                handler(statusMessage);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }

                        public PlaceInService2MethodBuilder OnCall(
                            Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                if (!__inputs[0].TryGetValue(out LocalizedText statusMessage))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                await handler(statusMessage, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class PlaceInServiceMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal PlaceInServiceMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder
                        {
                            get { return __node; }
                        }

                        public MethodState Node
                        {
                            get { return __node.Node; }
                        }

                        public PlaceInServiceMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                handler();
                                return ServiceResult.Good;
                            }));
                            return this;
                        }

                        public PlaceInServiceMethodBuilder OnCall(
                            Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class GetGroupMembershipsMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal GetGroupMembershipsMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder
                        {
                            get { return __node; }
                        }

                        public MethodState Node
                        {
                            get { return __node.Node; }
                        }

                        public GetGroupMembershipsMethodBuilder OnCall(
                            Func<ArrayOf<NodeId>> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                ArrayOf<NodeId> result = handler();
                                __outputs[0] = Variant.From(result);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }

                        public GetGroupMembershipsMethodBuilder OnCall(
                            Func<CancellationToken, ValueTask<ArrayOf<NodeId>>> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                ArrayOf<NodeId> result = await handler(__ct).ConfigureAwait(false);
                                __outputs[0] = Variant.From(result);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    internal sealed partial class AddCommentMethodBuilder
                    {
                    }

                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class ConfirmMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal ConfirmMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder
                        {
                            get { return __node; }
                        }

                        public MethodState Node
                        {
                            get { return __node.Node; }
                        }

                        public ConfirmMethodBuilder OnCall(
                            Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                if (!__inputs[0].TryGetValue(out ByteString certificate))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                if (!__inputs[1].TryGetValue(out LocalizedText comment))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                handler(certificate, comment);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }

                        public ConfirmMethodBuilder OnCall(
                            Func<ByteString, LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                if (!__inputs[0].TryGetValue(out ByteString certificate))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                if (!__inputs[1].TryGetValue(out LocalizedText comment))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                await handler(certificate, comment, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class EnableMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal EnableMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder
                        {
                            get { return __node; }
                        }

                        public MethodState Node
                        {
                            get { return __node.Node; }
                        }

                        public EnableMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                handler();
                                return ServiceResult.Good;
                            }));
                            return this;
                        }

                        public EnableMethodBuilder OnCall(
                            Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class DisableMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal DisableMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder
                        {
                            get { return __node; }
                        }

                        public MethodState Node
                        {
                            get { return __node.Node; }
                        }

                        public DisableMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs) =>
                            {
                                handler();
                                return ServiceResult.Good;
                            }));
                            return this;
                        }

                        public DisableMethodBuilder OnCall(
                            Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (
                                __ctx,
                                __m,
                                __oid,
                                __inputs,
                                __outputs,
                                __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            }));
                            return this;
                        }
                    }
                }
            }
        }
    }
}
