#pragma warning disable 1591

namespace Opc.Ua.Gds.Server
{
    using System;
    using Opc.Ua;
    using Opc.Ua.Server.Fluent;
    partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultApplicationGroupBuilder
            {
                [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed partial class TrustListBuilder
                {
                    private readonly INodeBuilder<TrustListState> __node;

                    internal TrustListBuilder(INodeBuilder<TrustListState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    public INodeBuilder<TrustListState> Builder => __node;

                    public TrustListState Node => __node.Node;

                    public IVariableBuilder<ulong> Size =>
                        __node.Variable<ulong>(new Opc.Ua.QualifiedName(
                            "Size",
                            __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)));

                    public IVariableBuilder<bool> Writable =>
                        __node.Variable<bool>(new Opc.Ua.QualifiedName(
                            "Writable",
                            __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)));

                    public IVariableBuilder<bool> UserWritable =>
                        __node.Variable<bool>(new Opc.Ua.QualifiedName(
                            "UserWritable",
                            __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa)));
                }

                internal sealed partial class CertificateExpiredBuilder
                {
                    internal sealed partial class ShelvingStateBuilder
                    {
                        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal TimedShelveMethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            public INodeBuilder<MethodState> Builder => __node;

                            public MethodState Node => __node.Node;

                            public TimedShelveMethodBuilder OnCall(
                                Action<double> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }

                                ((INodeBuilder)__node).OnCall(
                                    new GenericMethodCalledEventHandler2(
                                        (__ctx, __m, __oid, __inputs, __outputs) =>
                                        {
                                            if (__inputs.Count < 1)
                                            {
                                                return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                            }

                                            if (!__inputs[0].TryGetValue(out double d))
                                            {
                                                return new ServiceResult(StatusCodes.BadInvalidArgument);
                                            }

                                            handler(d);

                                            return Opc.Ua.ServiceResult.Good;
                                        }));

                                return this;
                            }

                            public TimedShelveMethodBuilder OnCall(
                                Func<double, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }

                                ((INodeBuilder)__node).OnCall(
                                    new GenericMethodCalledEventHandler2Async(
                                        async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                        {
                                            if (__inputs.Count < 1)
                                            {
                                                return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                            }

                                            if (!__inputs[0].TryGetValue(out double d))
                                            {
                                                return new ServiceResult(StatusCodes.BadInvalidArgument);
                                            }

                                            await handler(d, __ct)
                                                .ConfigureAwait(continueOnCapturedContext: false);

                                            return Opc.Ua.ServiceResult.Good;
                                        }));

                                return this;
                            }
                        }
                        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelve2MethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal TimedShelve2MethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            public INodeBuilder<MethodState> Builder => __node;

                            public MethodState Node => __node.Node;

                            public TimedShelve2MethodBuilder OnCall(
                                Action<double, Opc.Ua.LocalizedText> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }

                                ((INodeBuilder)__node).OnCall(
                                    new GenericMethodCalledEventHandler2(
                                        (__ctx, __m, __oid, __inputs, __outputs) =>
                                        {
                                            if (__inputs.Count < 2)
                                            {
                                                return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                            }

                                            if (!__inputs[0].TryGetValue(out double d))
                                            {
                                                return new ServiceResult(StatusCodes.BadInvalidArgument);
                                            }

                                            LocalizedText t = default;
                                            if (!__inputs[1].TryGetValue(ref t))
                                            {
                                                return new ServiceResult(StatusCodes.BadInvalidArgument);
                                            }

                                            handler(d, t);

                                            return Opc.Ua.ServiceResult.Good;
                                        }));

                                return this;
                            }

                            public TimedShelve2MethodBuilder OnCall(
                                Func<double, Opc.Ua.LocalizedText, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }

                                ((INodeBuilder)__node).OnCall(
                                    new GenericMethodCalledEventHandler2Async(
                                        async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                        {
                                            if (__inputs.Count < 2)
                                            {
                                                return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                            }

                                            if (!__inputs[0].TryGetValue(out double d))
                                            {
                                                return new ServiceResult(StatusCodes.BadInvalidArgument);
                                            }

                                            LocalizedText t = default;
                                            if (!__inputs[1].TryGetValue(ref t))
                                            {
                                                return new ServiceResult(StatusCodes.BadInvalidArgument);
                                            }

                                            await handler(d, t, __ct)
                                                .ConfigureAwait(continueOnCapturedContext: false);

                                            return Opc.Ua.ServiceResult.Good;
                                        }));

                                return this;
                            }
                        }
                        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class UnshelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal UnshelveMethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            public INodeBuilder<MethodState> Builder => __node;

                            public MethodState Node => __node.Node;

                            public UnshelveMethodBuilder OnCall(
                                Action handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }

                                ((INodeBuilder)__node).OnCall(
                                    new GenericMethodCalledEventHandler2(
                                        (__ctx, __m, __oid, __inputs, __outputs) =>
                                        {
                                            handler();

                                            return Opc.Ua.ServiceResult.Good;
                                        }));

                                return this;
                            }

                            public UnshelveMethodBuilder OnCall(
                                Func<System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }

                                ((INodeBuilder)__node).OnCall(
                                    new GenericMethodCalledEventHandler2Async(
                                        async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                        {
                                            await handler(__ct)
                                                .ConfigureAwait(continueOnCapturedContext: false);

                                            return Opc.Ua.ServiceResult.Good;
                                        }));

                                return this;
                            }
                        }
                        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class Unshelve2MethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal Unshelve2MethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            public INodeBuilder<MethodState> Builder => __node;

                            public MethodState Node => __node.Node;

                            public Unshelve2MethodBuilder OnCall(
                                Action<Opc.Ua.LocalizedText> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }

                                ((INodeBuilder)__node).OnCall(
                                    new GenericMethodCalledEventHandler2(
                                        (__ctx, __m, __oid, __inputs, __outputs) =>
                                        {
                                            if (__inputs.Count < 1)
                                            {
                                                return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                            }

                                            LocalizedText t = default;
                                            if (!__inputs[0].TryGetValue(ref t))
                                            {
                                                return new ServiceResult(StatusCodes.BadInvalidArgument);
                                            }

                                            handler(t);

                                            return Opc.Ua.ServiceResult.Good;
                                        }));

                                return this;
                            }

                            public Unshelve2MethodBuilder OnCall(
                                Func<Opc.Ua.LocalizedText, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null)
                                {
                                    throw new ArgumentNullException(nameof(handler));
                                }

                                ((INodeBuilder)__node).OnCall(
                                    new GenericMethodCalledEventHandler2Async(
                                        async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                        {
                                            if (__inputs.Count < 1)
                                            {
                                                return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                            }

                                            LocalizedText t = default;
                                            if (!__inputs[0].TryGetValue(ref t))
                                            {
                                                return new ServiceResult(StatusCodes.BadInvalidArgument);
                                            }

                                            await handler(t, __ct)
                                                .ConfigureAwait(continueOnCapturedContext: false);

                                            return Opc.Ua.ServiceResult.Good;
                                        }));

                                return this;
                            }
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
