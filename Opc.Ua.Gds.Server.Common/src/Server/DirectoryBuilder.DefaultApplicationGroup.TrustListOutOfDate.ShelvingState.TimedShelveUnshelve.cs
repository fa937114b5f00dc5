using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;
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
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    internal sealed partial class ShelvingStateBuilder
                    {
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelveMethodBuilder
                        {
                            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                            internal TimedShelveMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                            {
                                __node = node ?? throw new System.ArgumentNullException(nameof(node));
                            }

                            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;

                            public Opc.Ua.MethodState Node => __node.Node;

                            public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder.TimedShelveMethodBuilder OnCall(System.Action<double> handler)
                            {
                                if (handler == null) throw new System.ArgumentNullException(nameof(handler));
                                ((INodeBuilder)__node).OnCall((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    double p1;
                                    if (!__inputs[0].TryGetValue(out p1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    handler(p1);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder.TimedShelveMethodBuilder OnCall(System.Func<double, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null) throw new System.ArgumentNullException(nameof(handler));
                                ((INodeBuilder)__node).OnCall(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, System.Threading.CancellationToken __ct) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    double p1;
                                    if (!__inputs[0].TryGetValue(out p1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    await handler(p1, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }
                        }
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelve2MethodBuilder
                        {
                            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                            internal TimedShelve2MethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                            {
                                __node = node ?? throw new System.ArgumentNullException(nameof(node));
                            }

                            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;

                            public Opc.Ua.MethodState Node => __node.Node;

                            public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder.TimedShelve2MethodBuilder OnCall(System.Action<double, Opc.Ua.LocalizedText> handler)
                            {
                                if (handler == null) throw new System.ArgumentNullException(nameof(handler));
                                ((INodeBuilder)__node).OnCall((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    if (__inputs.Count < 2) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    double p1;
                                    if (!__inputs[0].TryGetValue(out p1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    Opc.Ua.LocalizedText p2 = default;
                                    if (!__inputs[1].TryGetValue(ref p2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    handler(p1, p2);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder.TimedShelve2MethodBuilder OnCall(System.Func<double, Opc.Ua.LocalizedText, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null) throw new System.ArgumentNullException(nameof(handler));
                                ((INodeBuilder)__node).OnCall(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, System.Threading.CancellationToken __ct) =>
                                {
                                    if (__inputs.Count < 2) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    double p1;
                                    if (!__inputs[0].TryGetValue(out p1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    Opc.Ua.LocalizedText p2 = default;
                                    if (!__inputs[1].TryGetValue(ref p2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    await handler(p1, p2, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }
                        }
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class UnshelveMethodBuilder
                        {
                            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                            internal UnshelveMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                            {
                                __node = node ?? throw new System.ArgumentNullException(nameof(node));
                            }

                            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;

                            public Opc.Ua.MethodState Node => __node.Node;

                            public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder.UnshelveMethodBuilder OnCall(System.Action handler)
                            {
                                if (handler == null) throw new System.ArgumentNullException(nameof(handler));
                                ((INodeBuilder)__node).OnCall((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder.UnshelveMethodBuilder OnCall(System.Func<System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null) throw new System.ArgumentNullException(nameof(handler));
                                ((INodeBuilder)__node).OnCall(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, System.Threading.CancellationToken __ct) =>
                                {
                                    await handler(__ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }
                        }
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class Unshelve2MethodBuilder
                        {
                            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                            internal Unshelve2MethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                            {
                                __node = node ?? throw new System.ArgumentNullException(nameof(node));
                            }

                            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;

                            public Opc.Ua.MethodState Node => __node.Node;

                            public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder.Unshelve2MethodBuilder OnCall(System.Action<Opc.Ua.LocalizedText> handler)
                            {
                                if (handler == null) throw new System.ArgumentNullException(nameof(handler));
                                ((INodeBuilder)__node).OnCall((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    Opc.Ua.LocalizedText p1 = default;
                                    if (!__inputs[0].TryGetValue(ref p1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    handler(p1);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.TrustListOutOfDateBuilder.ShelvingStateBuilder.Unshelve2MethodBuilder OnCall(System.Func<Opc.Ua.LocalizedText, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null) throw new System.ArgumentNullException(nameof(handler));
                                ((INodeBuilder)__node).OnCall(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, System.Threading.CancellationToken __ct) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    Opc.Ua.LocalizedText p1 = default;
                                    if (!__inputs[0].TryGetValue(ref p1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    await handler(p1, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }
                        }
                    }
                }
            }

            [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.CertificateGroupState> __node;
                internal DefaultHttpsGroupBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.CertificateGroupState> node)
                {
                    __node = node ?? throw new System.ArgumentNullException(nameof(node));
                }

                public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.CertificateGroupState> Builder => __node;

                public Opc.Ua.CertificateGroupState Node => __node.Node;

                public Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder TrustList
                {
                    get
                    {
                        var nsIdx = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                        return new Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder(((INodeBuilder)__node).Child<TrustListState>(new QualifiedName("TrustList", nsIdx)));
                    }
                }

                public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.NodeId>> CertificateTypes
                {
                    get
                    {
                        var nsIdx = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                        return ((INodeBuilder)__node).Variable<Opc.Ua.ArrayOf<Opc.Ua.NodeId>>(new QualifiedName("CertificateTypes", nsIdx));
                    }
                }
            }
        }
    }
}
