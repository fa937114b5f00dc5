#pragma warning disable 1591, 0168, 0219, 8073, 8602, 8618
#nullable enable

namespace Opc.Ua.Gds.Server
{
    using System;
    using System.CodeDom.Compiler;
    using System.Threading;
    using System.Threading.Tasks;
    using global::Opc.Ua;
    using global::Opc.Ua.Server.Fluent;

    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    internal sealed partial class ShelvingStateBuilder
                    {
                        internal sealed partial class OneShotShelveMethodBuilder
                        {
                            internal OneShotShelveMethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>Node builder.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Method node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Register handler (synchronous, no args).
                            /// </summary>
                            public OneShotShelveMethodBuilder OnCall(Action handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        handler();
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }

                            /// <summary>
                            /// Register handler (asynchronous, no args).
                            /// </summary>
                            public OneShotShelveMethodBuilder OnCall(
                                Func<CancellationToken, ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        await handler(__ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }
                        }

                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class OneShotShelve2MethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal OneShotShelve2MethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>Node builder.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Method node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Register handler (synchronous, with args: ShelvingTime).
                            /// </summary>
                            public OneShotShelve2MethodBuilder OnCall(Action<LocalizedText> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        LocalizedText __arg_ShelvingTime = default;
                                        if (!__inputs[0].TryGetValue(ref __arg_ShelvingTime)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        handler(__arg_ShelvingTime);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }

                            /// <summary>
                            /// Register handler (asynchronous, with args: ShelvingTime).
                            /// </summary>
                            public OneShotShelve2MethodBuilder OnCall(
                                Func<LocalizedText, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        LocalizedText __arg_ShelvingTime = default;
                                        if (!__inputs[0].TryGetValue(ref __arg_ShelvingTime)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        await handler(__arg_ShelvingTime, __ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }
                        }

                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal TimedShelveMethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>Node builder.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Method node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Register handler (synchronous, with args: ShelvingTime).
                            /// </summary>
                            public TimedShelveMethodBuilder OnCall(Action<double> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        if (!__inputs[0].TryGetValue(out double __arg_ShelvingTime)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        handler(__arg_ShelvingTime);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }

                            /// <summary>
                            /// Register handler (asynchronous, with args: ShelvingTime).
                            /// </summary>
                            public TimedShelveMethodBuilder OnCall(
                                Func<double, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        if (!__inputs[0].TryGetValue(out double __arg_ShelvingTime)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        await handler(__arg_ShelvingTime, __ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }
                        }

                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelve2MethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal TimedShelve2MethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>Node builder.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Method node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Register handler (synchronous, with args: ShelvingTime, Reason).
                            /// </summary>
                            public TimedShelve2MethodBuilder OnCall(Action<double, LocalizedText> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        if (__inputs.Count < 2) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        if (!__inputs[0].TryGetValue(out double __arg_ShelvingTime)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        LocalizedText __arg_Reason = default;
                                        if (!__inputs[1].TryGetValue(ref __arg_Reason)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        handler(__arg_ShelvingTime, __arg_Reason);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }

                            /// <summary>
                            /// Register handler (asynchronous, with args: ShelvingTime, Reason).
                            /// </summary>
                            public TimedShelve2MethodBuilder OnCall(
                                Func<double, LocalizedText, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        if (__inputs.Count < 2) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        if (!__inputs[0].TryGetValue(out double __arg_ShelvingTime)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        LocalizedText __arg_Reason = default;
                                        if (!__inputs[1].TryGetValue(ref __arg_Reason)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        await handler(__arg_ShelvingTime, __arg_Reason, __ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }
                        }

                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class UnshelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal UnshelveMethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>Node builder.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Method node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Register handler (synchronous, no args).
                            /// </summary>
                            public UnshelveMethodBuilder OnCall(Action handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        handler();
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }

                            /// <summary>
                            /// Register handler (asynchronous, no args).
                            /// </summary>
                            public UnshelveMethodBuilder OnCall(
                                Func<CancellationToken, ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        await handler(__ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }
                        }

                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed partial class Unshelve2MethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal Unshelve2MethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>Node builder.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Method node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Register handler (synchronous, with args: Request).
                            /// </summary>
                            public Unshelve2MethodBuilder OnCall(Action<LocalizedText> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        LocalizedText __arg_Request = default;
                                        if (!__inputs[0].TryGetValue(ref __arg_Request)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        handler(__arg_Request);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }

                            /// <summary>
                            /// Register handler (asynchronous, with args: Request).
                            /// </summary>
                            public Unshelve2MethodBuilder OnCall(
                                Func<LocalizedText, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        LocalizedText __arg_Request = default;
                                        if (!__inputs[0].TryGetValue(ref __arg_Request)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        await handler(__arg_Request, __ct).ConfigureAwait(false);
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
#nullable restore
#pragma warning restore 1591, 0168, 0219, 8073, 8602, 8618
