#nullable enable
using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed partial class GetCertificatesMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            internal GetCertificatesMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException("node");
            }

            public INodeBuilder<MethodState> Builder => __node;
            public MethodState Node => __node.Node;

            public GetCertificatesMethodBuilder OnCall(Func<NodeId, NodeId, (ArrayOf<NodeId> certificateTypeIds, ArrayOf<ByteString> certificates)> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                ((INodeBuilder)__node).OnCall(HandleCall);

                ServiceResult HandleCall(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, System.Collections.Generic.List<Variant> __outputs)
                {
                    if (__inputs.Count < 2)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }

                    NodeId certificateGroupId;
                    if (!__inputs[0].TryGetValue(out certificateGroupId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    NodeId certificateTypeId;
                    if (!__inputs[1].TryGetValue(out certificateTypeId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    var res2 = handler(certificateGroupId, certificateTypeId);
                    __outputs[0] = Variant.From(res2.certificateTypeIds);
                    __outputs[1] = Variant.From(res2.certificates);
                    return ServiceResult.Good;
                }
                return this;
            }

            public GetCertificatesMethodBuilder OnCall(Func<NodeId, NodeId, CancellationToken, ValueTask<(ArrayOf<NodeId> certificateTypeIds, ArrayOf<ByteString> certificates)>> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                ((INodeBuilder)__node).OnCall(HandleCallAsync);

                async ValueTask<ServiceResult> HandleCallAsync(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, System.Collections.Generic.List<Variant> __outputs, CancellationToken __ct)
                {
                    if (__inputs.Count < 2)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }

                    NodeId certificateGroupId;
                    if (!__inputs[0].TryGetValue(out certificateGroupId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    NodeId certificateTypeId;
                    if (!__inputs[1].TryGetValue(out certificateTypeId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    var res2 = await handler(certificateGroupId, certificateTypeId, __ct).ConfigureAwait(false);
                    __outputs[0] = Variant.From(res2.certificateTypeIds);
                    __outputs[1] = Variant.From(res2.certificates);
                    return ServiceResult.Good;
                }
                return this;
            }

        }



        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class GetCertificateGroupsMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            internal GetCertificateGroupsMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException("node");
            }

            public INodeBuilder<MethodState> Builder => __node;
            public MethodState Node => __node.Node;

            public GetCertificateGroupsMethodBuilder OnCall(Func<NodeId, ArrayOf<NodeId>> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                ((INodeBuilder)__node).OnCall(HandleCall);

                ServiceResult HandleCall(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, System.Collections.Generic.List<Variant> __outputs)
                {
                    if (__inputs.Count < 1)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }

                    NodeId applicationId;
                    if (!__inputs[0].TryGetValue(out applicationId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    var res0 = handler(applicationId);
                    __outputs[0] = Variant.From(res0);
                    return ServiceResult.Good;
                }
                return this;
            }

            public GetCertificateGroupsMethodBuilder OnCall(Func<NodeId, CancellationToken, ValueTask<ArrayOf<NodeId>>> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                ((INodeBuilder)__node).OnCall(HandleCallAsync);

                async ValueTask<ServiceResult> HandleCallAsync(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, System.Collections.Generic.List<Variant> __outputs, CancellationToken __ct)
                {
                    if (__inputs.Count < 1)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }

                    NodeId applicationId;
                    if (!__inputs[0].TryGetValue(out applicationId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    var res0 = await handler(applicationId, __ct).ConfigureAwait(false);
                    __outputs[0] = Variant.From(res0);
                    return ServiceResult.Good;
                }
                return this;
            }

        }



        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class GetApplicationMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            internal GetApplicationMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException("node");
            }

            public INodeBuilder<MethodState> Builder => __node;
            public MethodState Node => __node.Node;

            public GetApplicationMethodBuilder OnCall(Func<NodeId, ApplicationRecordDataType> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                ((INodeBuilder)__node).OnCall(HandleCall);

                ServiceResult HandleCall(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, System.Collections.Generic.List<Variant> __outputs)
                {
                    if (__inputs.Count < 1)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }

                    NodeId applicationId;
                    if (!__inputs[0].TryGetValue(out applicationId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    var res0 = handler(applicationId);
                    __outputs[0] = Variant.FromStructure<ApplicationRecordDataType>(res0, false);
                    return ServiceResult.Good;
                }
                return this;
            }

            public GetApplicationMethodBuilder OnCall(Func<NodeId, CancellationToken, ValueTask<ApplicationRecordDataType>> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                ((INodeBuilder)__node).OnCall(HandleCallAsync);

                async ValueTask<ServiceResult> HandleCallAsync(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, System.Collections.Generic.List<Variant> __outputs, CancellationToken __ct)
                {
                    if (__inputs.Count < 1)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }

                    NodeId applicationId;
                    if (!__inputs[0].TryGetValue(out applicationId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    var res0 = await handler(applicationId, __ct).ConfigureAwait(false);
                    __outputs[0] = Variant.FromStructure<ApplicationRecordDataType>(res0, false);
                    return ServiceResult.Good;
                }
                return this;
            }

        }



        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class GetCertificateStatusMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            internal GetCertificateStatusMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException("node");
            }

            public INodeBuilder<MethodState> Builder => __node;
            public MethodState Node => __node.Node;

            public GetCertificateStatusMethodBuilder OnCall(Func<NodeId, NodeId, NodeId, bool> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                ((INodeBuilder)__node).OnCall(HandleCall);

                ServiceResult HandleCall(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, System.Collections.Generic.List<Variant> __outputs)
                {
                    if (__inputs.Count < 3)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }

                    NodeId certificateGroupId;
                    if (!__inputs[0].TryGetValue(out certificateGroupId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    NodeId certificateTypeId;
                    if (!__inputs[1].TryGetValue(out certificateTypeId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    NodeId certificateId;
                    if (!__inputs[2].TryGetValue(out certificateId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    var res3 = handler(certificateGroupId, certificateTypeId, certificateId);
                    __outputs[0] = Variant.From(res3);
                    return ServiceResult.Good;
                }
                return this;
            }

            public GetCertificateStatusMethodBuilder OnCall(Func<NodeId, NodeId, NodeId, CancellationToken, ValueTask<bool>> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));

                ((INodeBuilder)__node).OnCall(HandleCallAsync);

                async ValueTask<ServiceResult> HandleCallAsync(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, System.Collections.Generic.List<Variant> __outputs, CancellationToken __ct)
                {
                    if (__inputs.Count < 3)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }

                    NodeId certificateGroupId;
                    if (!__inputs[0].TryGetValue(out certificateGroupId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    NodeId certificateTypeId;
                    if (!__inputs[1].TryGetValue(out certificateTypeId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    NodeId certificateId;
                    if (!__inputs[2].TryGetValue(out certificateId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }

                    var res3 = await handler(certificateGroupId, certificateTypeId, certificateId, __ct).ConfigureAwait(false);
                    __outputs[0] = Variant.From(res3);
                    return ServiceResult.Good;
                }
                return this;
            }

        }



        internal sealed partial class FinishRequestMethodBuilder
        {

        }


    }
}
