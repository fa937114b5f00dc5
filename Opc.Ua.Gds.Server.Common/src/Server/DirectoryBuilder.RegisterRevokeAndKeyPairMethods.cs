using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Opc.Ua;
using Opc.Ua.Configuration;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;

#nullable disable

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class QueryServersMethodBuilder
        {
            internal sealed partial class SyncHandlerBinding
            {
                internal ServiceResult OnCalled(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs)
                {
                    if (__inputs.Count < 6)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }
                    uint startingRecordId;
                    if (!__inputs[0].TryGetValue(out startingRecordId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    uint maxRecordsToReturn;
                    if (!__inputs[1].TryGetValue(out maxRecordsToReturn))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string applicationName;
                    if (!__inputs[2].TryGetValue(out applicationName))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string applicationUri;
                    if (!__inputs[3].TryGetValue(out applicationUri))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string productUri;
                    if (!__inputs[4].TryGetValue(out productUri))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    ArrayOf<string> serverCapabilities = default;
                    if (!__inputs[5].TryGetValue(ref serverCapabilities))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    (DateTimeUtc LastCounterResetTime, ArrayOf<ServerOnNetwork> Servers) result = handler(startingRecordId, maxRecordsToReturn, applicationName, applicationUri, productUri, serverCapabilities);
                    __outputs[0] = Variant.From(result.LastCounterResetTime);
                    __outputs[1] = Variant.FromStructure<ServerOnNetwork>(result.Servers, false);
                    return ServiceResult.Good;
                }
            }

            internal sealed class AsyncHandlerBinding
            {
                public Func<uint, uint, string, string, string, ArrayOf<string>, CancellationToken, ValueTask<(DateTimeUtc LastCounterResetTime, ArrayOf<ServerOnNetwork> Servers)>> handler;

                internal async ValueTask<ServiceResult> OnCalledAsync(ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct)
                {
                    if (__inputs.Count < 6)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }
                    uint startingRecordId;
                    if (!__inputs[0].TryGetValue(out startingRecordId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    uint maxRecordsToReturn;
                    if (!__inputs[1].TryGetValue(out maxRecordsToReturn))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string applicationName;
                    if (!__inputs[2].TryGetValue(out applicationName))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string applicationUri;
                    if (!__inputs[3].TryGetValue(out applicationUri))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string productUri;
                    if (!__inputs[4].TryGetValue(out productUri))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    ArrayOf<string> serverCapabilities = default;
                    if (!__inputs[5].TryGetValue(ref serverCapabilities))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    (DateTimeUtc LastCounterResetTime, ArrayOf<ServerOnNetwork> Servers) result = await handler(startingRecordId, maxRecordsToReturn, applicationName, applicationUri, productUri, serverCapabilities, __ct).ConfigureAwait(false);
                    __outputs[0] = Variant.From(result.LastCounterResetTime);
                    __outputs[1] = Variant.FromStructure<ServerOnNetwork>(result.Servers, false);
                    return ServiceResult.Good;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RegisterApplicationMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            internal RegisterApplicationMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => __node;

            public MethodState Node => __node.Node;

            public RegisterApplicationMethodBuilder OnCall(Func<ApplicationRecordDataType, NodeId> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }
                ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }
                    ApplicationRecordDataType application;
                    if (!__inputs[0].TryGetStructure<ApplicationRecordDataType>(out application))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    NodeId applicationId = handler(application);
                    __outputs[0] = Variant.From(applicationId);
                    return ServiceResult.Good;
                }));
                return this;
            }

            public RegisterApplicationMethodBuilder OnCall(Func<ApplicationRecordDataType, CancellationToken, ValueTask<NodeId>> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }
                ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }
                    ApplicationRecordDataType application;
                    if (!__inputs[0].TryGetStructure<ApplicationRecordDataType>(out application))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    NodeId applicationId = await handler(application, __ct).ConfigureAwait(false);
                    __outputs[0] = Variant.From(applicationId);
                    return ServiceResult.Good;
                }));
                return this;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RevokeCertificateMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            internal RevokeCertificateMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => __node;

            public MethodState Node => __node.Node;

            public RevokeCertificateMethodBuilder OnCall(Action<NodeId, ByteString> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }
                ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                {
                    if (__inputs.Count < 2)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }
                    NodeId applicationId = default;
                    if (!__inputs[0].TryGetValue(ref applicationId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    ByteString certificate = default;
                    if (!__inputs[1].TryGetValue(ref certificate))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    handler(applicationId, certificate);
                    return ServiceResult.Good;
                }));
                return this;
            }

            public RevokeCertificateMethodBuilder OnCall(Func<NodeId, ByteString, CancellationToken, ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }
                ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                {
                    if (__inputs.Count < 2)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }
                    NodeId applicationId = default;
                    if (!__inputs[0].TryGetValue(ref applicationId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    ByteString certificate = default;
                    if (!__inputs[1].TryGetValue(ref certificate))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    await handler(applicationId, certificate, __ct).ConfigureAwait(false);
                    return ServiceResult.Good;
                }));
                return this;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class StartNewKeyPairRequestMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            internal StartNewKeyPairRequestMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => __node;

            public MethodState Node => __node.Node;

            public StartNewKeyPairRequestMethodBuilder OnCall(Func<NodeId, NodeId, NodeId, string, ArrayOf<string>, string, string, NodeId> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }
                ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                {
                    if (__inputs.Count < 7)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }
                    NodeId applicationId = default;
                    if (!__inputs[0].TryGetValue(ref applicationId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    NodeId certificateGroupId = default;
                    if (!__inputs[1].TryGetValue(ref certificateGroupId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    NodeId certificateTypeId = default;
                    if (!__inputs[2].TryGetValue(ref certificateTypeId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string subjectName;
                    if (!__inputs[3].TryGetValue(out subjectName))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    ArrayOf<string> domainNames = default;
                    if (!__inputs[4].TryGetValue(ref domainNames))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string privateKeyFormat;
                    if (!__inputs[5].TryGetValue(out privateKeyFormat))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string privateKeyPassword;
                    if (!__inputs[6].TryGetValue(out privateKeyPassword))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    NodeId requestId = handler(applicationId, certificateGroupId, certificateTypeId, subjectName, domainNames, privateKeyFormat, privateKeyPassword);
                    __outputs[0] = Variant.From(requestId);
                    return ServiceResult.Good;
                }));
                return this;
            }

            public StartNewKeyPairRequestMethodBuilder OnCall(Func<NodeId, NodeId, NodeId, string, ArrayOf<string>, string, string, CancellationToken, ValueTask<NodeId>> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }
                ((INodeBuilder)__node).OnCall(new GenericMethodCalledEventHandler2Async(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                {
                    if (__inputs.Count < 7)
                    {
                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    }
                    NodeId applicationId = default;
                    if (!__inputs[0].TryGetValue(ref applicationId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    NodeId certificateGroupId = default;
                    if (!__inputs[1].TryGetValue(ref certificateGroupId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    NodeId certificateTypeId = default;
                    if (!__inputs[2].TryGetValue(ref certificateTypeId))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string subjectName;
                    if (!__inputs[3].TryGetValue(out subjectName))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    ArrayOf<string> domainNames = default;
                    if (!__inputs[4].TryGetValue(ref domainNames))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string privateKeyFormat;
                    if (!__inputs[5].TryGetValue(out privateKeyFormat))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    string privateKeyPassword;
                    if (!__inputs[6].TryGetValue(out privateKeyPassword))
                    {
                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                    }
                    NodeId requestId = await handler(applicationId, certificateGroupId, certificateTypeId, subjectName, domainNames, privateKeyFormat, privateKeyPassword, __ct).ConfigureAwait(false);
                    __outputs[0] = Variant.From(requestId);
                    return ServiceResult.Good;
                }));
                return this;
            }
        }
    }
}
