#pragma warning disable 1591, SA1633

using System;
using System.CodeDom.Compiler;
using Opc.Ua;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        /// <summary>
        /// Fluent builder helper for CertificateGroupsObject.
        /// </summary>
        internal sealed partial class CertificateGroupsBuilder
        {
            private readonly INodeBuilder<CertificateGroupFolderState> __node;
            /// <inheritdoc/>
            internal CertificateGroupsBuilder(INodeBuilder<CertificateGroupFolderState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }
            /// <remarks />
            public INodeBuilder<CertificateGroupFolderState> Builder => __node;
            /// <remarks />
            public CertificateGroupFolderState Node => __node.Node;
            /// <remarks />
            public DefaultApplicationGroupBuilder DefaultApplicationGroup
            {
                get => new DefaultApplicationGroupBuilder(__node.Child<CertificateGroupState>(new QualifiedName("DefaultApplicationGroup",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa))));
            }
            /// <remarks />
            public DefaultHttpsGroupBuilder DefaultHttpsGroup
            {
                get => new DefaultHttpsGroupBuilder(__node.Child<CertificateGroupState>(new QualifiedName("DefaultHttpsGroup",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa))));
            }
            /// <remarks />
            public DefaultUserTokenGroupBuilder DefaultUserTokenGroup
            {
                get => new DefaultUserTokenGroupBuilder(__node.Child<CertificateGroupState>(new QualifiedName("DefaultUserTokenGroup",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa))));
            }
            /// <summary>
            /// Fluent builder helper for DefaultApplicationGroup.
            /// </summary>
            internal sealed partial class DefaultApplicationGroupBuilder
            {
                private readonly INodeBuilder<CertificateGroupState> __node;
                /// <inheritdoc/>
                internal DefaultApplicationGroupBuilder(INodeBuilder<CertificateGroupState> node)
                {
                    __node = node ?? throw new ArgumentNullException(nameof(node));
                }
                /// <remarks />
                public INodeBuilder<CertificateGroupState> Builder => __node;
                /// <remarks />
                public CertificateGroupState Node => __node.Node;
                /// <remarks />
                public TrustListBuilder TrustList
                {
                    get => new TrustListBuilder(__node.Child<TrustListState>(new QualifiedName("TrustList",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa))));
                }
                /// <remarks />
                public IVariableBuilder<ArrayOf<NodeId>> CertificateTypes => __node.Variable<ArrayOf<NodeId>>(new QualifiedName("CertificateTypes",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)));
                /// <remarks />
                public IVariableBuilder<NodeId> Purpose => __node.Variable<NodeId>(new QualifiedName("Purpose",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)));
                /// <remarks />
                public CertificateExpiredBuilder CertificateExpired
                {
                    get => new CertificateExpiredBuilder(__node.Child<CertificateExpirationAlarmState>(new QualifiedName("CertificateExpired",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa))));
                }
                /// <remarks />
                public TrustListOutOfDateBuilder TrustListOutOfDate
                {
                    get => new TrustListOutOfDateBuilder(__node.Child<TrustListOutOfDateAlarmState>(new QualifiedName("TrustListOutOfDate",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa))));
                }
                /// <remarks />
                public GetRejectedListMethodBuilder GetRejectedList
                {
                    get => new GetRejectedListMethodBuilder(__node.Child<MethodState>(new QualifiedName("GetRejectedList",__node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa))));
                }
                /// <summary>
                /// Fluent builder helper for GetRejectedListMethod.
                /// </summary>
                [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class GetRejectedListMethodBuilder
                {
                    private readonly INodeBuilder<MethodState> __node;
                    /// <inheritdoc/>
                    internal GetRejectedListMethodBuilder(INodeBuilder<MethodState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }
                    /// <remarks />
                    public INodeBuilder<MethodState> Builder => __node;
                    /// <remarks />
                    public MethodState Node => __node.Node;
                    /// <remarks />
                    public GetRejectedListMethodBuilder OnCall(System.Func<ArrayOf<ByteString>> handler)
                    {
                        if (handler == null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                        {
                            ArrayOf<ByteString> _out0 = handler();
                            __outputs[0] = Variant.From(_out0);
                            return ServiceResult.Good;
                        }
                        );
                        return this;
                    }
                    /// <remarks />
                    public GetRejectedListMethodBuilder OnCall(System.Func<System.Threading.CancellationToken, System.Threading.Tasks.ValueTask<ArrayOf<ByteString>>> handler)
                    {
                        if (handler == null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                        {
                            ArrayOf<ByteString> _out0 = await handler(__ct).ConfigureAwait(false);
                            __outputs[0] = Variant.From(_out0);
                            return ServiceResult.Good;
                        }
                        );
                        return this;
                    }
                }
            }
        }
        /// <summary>
        /// Fluent builder helper for StartSigningRequest.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class StartSigningRequestMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;
            /// <inheritdoc/>
            internal StartSigningRequestMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }
            /// <remarks />
            public INodeBuilder<MethodState> Builder => __node;
            /// <remarks />
            public MethodState Node => __node.Node;
            /// <remarks />
            public StartSigningRequestMethodBuilder OnCall(System.Func<NodeId,NodeId,NodeId,ByteString,NodeId> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                {
                    if (__inputs.Count < 4) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    if (!__inputs[0].TryGetValue(out NodeId _arg0)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    if (!__inputs[1].TryGetValue(out NodeId _arg1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    if (!__inputs[2].TryGetValue(out NodeId _arg2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    if (!__inputs[3].TryGetValue(out ByteString _arg3)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    NodeId _out0 = handler(_arg0,_arg1,_arg2,_arg3);
                    __outputs[0] = Variant.From(_out0);
                    return ServiceResult.Good;
                }
                );
                return this;
            }
            /// <remarks />
            public StartSigningRequestMethodBuilder OnCall(System.Func<NodeId,NodeId,NodeId,ByteString,System.Threading.CancellationToken,System.Threading.Tasks.ValueTask<NodeId>> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                {
                    if (__inputs.Count < 4) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    if (!__inputs[0].TryGetValue(out NodeId _arg0)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    if (!__inputs[1].TryGetValue(out NodeId _arg1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    if (!__inputs[2].TryGetValue(out NodeId _arg2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    if (!__inputs[3].TryGetValue(out ByteString _arg3)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    NodeId _out0 = await handler(_arg0,_arg1,_arg2,_arg3,__ct).ConfigureAwait(false);
                    __outputs[0] = Variant.From(_out0);
                    return ServiceResult.Good;
                }
                );
                return this;
            }
        }
        /// <summary>
        /// Fluent builder helper for UnregisterApplication.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class UnregisterApplicationMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;
            /// <inheritdoc/>
            internal UnregisterApplicationMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }
            /// <remarks />
            public INodeBuilder<MethodState> Builder => __node;
            /// <remarks />
            public MethodState Node => __node.Node;
            /// <remarks />
            public UnregisterApplicationMethodBuilder OnCall(System.Action<NodeId> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                {
                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    if (!__inputs[0].TryGetValue(out NodeId _arg0)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    handler(_arg0);
                    return ServiceResult.Good;
                }
                );
                return this;
            }
            /// <remarks />
            public UnregisterApplicationMethodBuilder OnCall(System.Func<NodeId,System.Threading.CancellationToken,System.Threading.Tasks.ValueTask> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                {
                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    if (!__inputs[0].TryGetValue(out NodeId _arg0)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    await handler(_arg0,__ct).ConfigureAwait(false);
                    return ServiceResult.Good;
                }
                );
                return this;
            }
        }
        /// <summary>
        /// Fluent builder helper for UpdateApplication.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class UpdateApplicationMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;
            /// <inheritdoc/>
            internal UpdateApplicationMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }
            /// <remarks />
            public INodeBuilder<MethodState> Builder => __node;
            /// <remarks />
            public MethodState Node => __node.Node;
            /// <remarks />
            public UpdateApplicationMethodBuilder OnCall(System.Action<ApplicationRecordDataType> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                {
                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    if (!__inputs[0].TryGetStructure(out ApplicationRecordDataType _arg0)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    handler(_arg0);
                    return ServiceResult.Good;
                }
                );
                return this;
            }
            /// <remarks />
            public UpdateApplicationMethodBuilder OnCall(System.Func<ApplicationRecordDataType,System.Threading.CancellationToken,System.Threading.Tasks.ValueTask> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                {
                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                    if (!__inputs[0].TryGetStructure(out ApplicationRecordDataType _arg0)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    await handler(_arg0,__ct).ConfigureAwait(false);
                    return ServiceResult.Good;
                }
                );
                return this;
            }
        }
        /// <summary>
        /// Fluent builder helper for Applications.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class ApplicationsBuilder
        {
            private readonly INodeBuilder<FolderState> __node;
            /// <inheritdoc/>
            internal ApplicationsBuilder(INodeBuilder<FolderState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }
            /// <remarks />
            public INodeBuilder<FolderState> Builder => __node;
            /// <remarks />
            public FolderState Node => __node.Node;
        }
    }
}
