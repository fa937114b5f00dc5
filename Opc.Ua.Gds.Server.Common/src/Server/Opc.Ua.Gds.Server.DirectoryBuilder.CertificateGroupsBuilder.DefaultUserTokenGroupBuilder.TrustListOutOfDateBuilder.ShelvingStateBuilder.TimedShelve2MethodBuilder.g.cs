namespace Opc.Ua.Gds.Server
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::Opc.Ua;
    using global::Opc.Ua.Server.Fluent;

    partial class DirectoryBuilder
    {
        /// <summary>
        /// Generated builder for CertificateGroups.
        /// </summary>
        internal sealed partial class CertificateGroupsBuilder
        {
            /// <summary>
            /// Generated builder for DefaultUserTokenGroup.
            /// </summary>
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                /// <summary>
                /// Generated builder for TrustListOutOfDateAlarmType.
                /// </summary>
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    /// <summary>
                    /// Generated builder for ShelvingState.
                    /// </summary>
                    internal sealed partial class ShelvingStateBuilder
                    {
                        /// <summary>
                        /// Generated builder for TimedShelve2.
                        /// </summary>
                        internal sealed partial class TimedShelve2MethodBuilder
                        {
                        }

                        /// <summary>
                        /// Generated builder for Unshelve.
                        /// </summary>
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed partial class UnshelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal UnshelveMethodBuilder(
                                INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>Gets the underlying node builder.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Gets the method node being built.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Sets a synchronous handler for this method.
                            /// </summary>
                            public UnshelveMethodBuilder OnCall(Action handler)
                            {
                                if (handler is null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            /// <summary>
                            /// Sets an asynchronous handler for this method.
                            /// </summary>
                            public UnshelveMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                            {
                                if (handler is null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                {
                                    await handler(__ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                        }

                        /// <summary>
                        /// Generated builder for Unshelve2.
                        /// </summary>
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed partial class Unshelve2MethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal Unshelve2MethodBuilder(
                                INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>Gets the underlying node builder.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Gets the method node being built.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Sets a synchronous handler for this method.
                            /// </summary>
                            public Unshelve2MethodBuilder OnCall(Action<LocalizedText> handler)
                            {
                                if (handler is null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    var __in1 = __inputs[0];
                                    LocalizedText in1 = default;
                                    if (!__in1.TryGetValue(ref in1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    handler(in1);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            /// <summary>
                            /// Sets an asynchronous handler for this method.
                            /// </summary>
                            public Unshelve2MethodBuilder OnCall(Func<LocalizedText, CancellationToken, ValueTask> handler)
                            {
                                if (handler is null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    var __in1 = __inputs[0];
                                    LocalizedText in1 = default;
                                    if (!__in1.TryGetValue(ref in1))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    await handler(in1, __ct).ConfigureAwait(false);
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
}
