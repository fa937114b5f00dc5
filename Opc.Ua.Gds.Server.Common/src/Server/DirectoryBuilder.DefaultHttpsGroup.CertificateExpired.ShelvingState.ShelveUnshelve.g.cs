using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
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
                internal sealed partial class CertificateExpiredBuilder
                {
                    internal sealed partial class ShelvingStateBuilder
                    {
                        internal sealed partial class OneShotShelveMethodBuilder
                        {
                            /// <summary>
                            /// Registers a handler for the OneShotShelve method with cancellation support. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public OneShotShelveMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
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
                            internal OneShotShelve2MethodBuilder(INodeBuilder<MethodState> node) { __node = node ?? throw new ArgumentNullException(nameof(node)); }

                            /// <summary>Underlying builder for advanced extension.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Underlying node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a handler for the OneShotShelve2 method. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public OneShotShelve2MethodBuilder OnCall(Action<LocalizedText> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    LocalizedText __h1 = default;
                                    if (!__inputs[0].TryGetValue(ref __h1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    handler(__h1);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            /// <summary>
                            /// Registers a handler for the OneShotShelve2 method with cancellation support. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public OneShotShelve2MethodBuilder OnCall(Func<LocalizedText, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    LocalizedText __h1 = default;
                                    if (!__inputs[0].TryGetValue(ref __h1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    await handler(__h1, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }
                        }
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;
                            internal TimedShelveMethodBuilder(INodeBuilder<MethodState> node) { __node = node ?? throw new ArgumentNullException(nameof(node)); }

                            /// <summary>Underlying builder for advanced extension.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Underlying node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a handler for the TimedShelve method. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public TimedShelveMethodBuilder OnCall(Action<double> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    if (!__inputs[0].TryGetValue(out double __h1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    handler(__h1);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            /// <summary>
                            /// Registers a handler for the TimedShelve method with cancellation support. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public TimedShelveMethodBuilder OnCall(Func<double, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    if (!__inputs[0].TryGetValue(out double __h1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    await handler(__h1, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }
                        }
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelve2MethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;
                            internal TimedShelve2MethodBuilder(INodeBuilder<MethodState> node) { __node = node ?? throw new ArgumentNullException(nameof(node)); }

                            /// <summary>Underlying builder for advanced extension.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Underlying node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a handler for the TimedShelve2 method. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public TimedShelve2MethodBuilder OnCall(Action<double, LocalizedText> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 2) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    if (!__inputs[0].TryGetValue(out double __h1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    LocalizedText __h2 = default;
                                    if (!__inputs[1].TryGetValue(ref __h2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    handler(__h1, __h2);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            /// <summary>
                            /// Registers a handler for the TimedShelve2 method with cancellation support. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public TimedShelve2MethodBuilder OnCall(Func<double, LocalizedText, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 2) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    if (!__inputs[0].TryGetValue(out double __h1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    LocalizedText __h2 = default;
                                    if (!__inputs[1].TryGetValue(ref __h2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    await handler(__h1, __h2, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }
                        }
                        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class UnshelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;
                            internal UnshelveMethodBuilder(INodeBuilder<MethodState> node) { __node = node ?? throw new ArgumentNullException(nameof(node)); }

                            /// <summary>Underlying builder for advanced extension.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Underlying node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a handler for the Unshelve method. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public UnshelveMethodBuilder OnCall(Action handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            /// <summary>
                            /// Registers a handler for the Unshelve method with cancellation support. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public UnshelveMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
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
                            internal Unshelve2MethodBuilder(INodeBuilder<MethodState> node) { __node = node ?? throw new ArgumentNullException(nameof(node)); }

                            /// <summary>Underlying builder for advanced extension.</summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>Underlying node.</summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a handler for the Unshelve2 method. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public Unshelve2MethodBuilder OnCall(Action<LocalizedText> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    LocalizedText __h1 = default;
                                    if (!__inputs[0].TryGetValue(ref __h1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    handler(__h1);
                                    return ServiceResult.Good;
                                });
                                return this;
                            }

                            /// <summary>
                            /// Registers a handler for the Unshelve2 method with cancellation support. Signature mirrors the method InputArguments + output.
                            /// </summary>
                            public Unshelve2MethodBuilder OnCall(Func<LocalizedText, CancellationToken, ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    LocalizedText __h1 = default;
                                    if (!__inputs[0].TryGetValue(ref __h1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    await handler(__h1, __ct).ConfigureAwait(false);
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
