#nullable enable
#pragma warning disable CS0109, CS1591, CS8073, CS8601, CS8602, CS8604

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                internal sealed partial class CertificateExpiredBuilder
                {
                    internal sealed partial class ShelvingStateBuilder
                    {
                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> LastTransition
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("LastTransition", nsSourceAnalysis));
                            }
                        }

                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>> AvailableStates
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>>(new global::Opc.Ua.QualifiedName("AvailableStates", nsSourceAnalysis));
                            }
                        }

                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>> AvailableTransitions
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>>(new global::Opc.Ua.QualifiedName("AvailableTransitions", nsSourceAnalysis));
                            }
                        }

                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> UnshelveTime
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<double>(new global::Opc.Ua.QualifiedName("UnshelveTime", nsSourceAnalysis));
                            }
                        }

                        public TimedShelveMethodBuilder TimedShelve
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new TimedShelveMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("TimedShelve", nsSourceAnalysis)));
                            }
                        }

                        public TimedShelve2MethodBuilder TimedShelve2
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new TimedShelve2MethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("TimedShelve2", nsSourceAnalysis)));
                            }
                        }

                        public UnshelveMethodBuilder Unshelve
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new UnshelveMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Unshelve", nsSourceAnalysis)));
                            }
                        }

                        public Unshelve2MethodBuilder Unshelve2
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new Unshelve2MethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Unshelve2", nsSourceAnalysis)));
                            }
                        }

                        public OneShotShelveMethodBuilder OneShotShelve
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new OneShotShelveMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("OneShotShelve", nsSourceAnalysis)));
                            }
                        }

                        public OneShotShelve2MethodBuilder OneShotShelve2
                        {
                            get
                            {
                                global::System.UInt16 nsSourceAnalysis = ((global::Opc.Ua.StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new OneShotShelve2MethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("OneShotShelve2", nsSourceAnalysis)));
                            }
                        }

                        [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class OneShotShelveMethodBuilder
                        {
                            private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                            internal OneShotShelveMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                            {
                                __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                            }

                            public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                            public global::Opc.Ua.MethodState Node => __node.Node;

                            public OneShotShelveMethodBuilder OnCall(
                                global::System.Action handler)
                            {
                                if (handler is null)
                                {
                                    throw new global::System.ArgumentNullException(nameof(handler));
                                }

                                __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(
                                    (__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        handler();

                                        return global::Opc.Ua.ServiceResult.Good;
                                    }));

                                return this;
                            }

                            public OneShotShelveMethodBuilder OnCall(
                                global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler is null)
                                {
                                    throw new global::System.ArgumentNullException(nameof(handler));
                                }

                                __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        await handler(__ct).ConfigureAwait(false);

                                        return global::Opc.Ua.ServiceResult.Good;
                                    }));

                                return this;
                            }
                        }

                        [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class OneShotShelve2MethodBuilder
                        {
                            private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                            internal OneShotShelve2MethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                            {
                                __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                            }

                            public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                            public global::Opc.Ua.MethodState Node => __node.Node;

                            public OneShotShelve2MethodBuilder OnCall(
                                global::System.Action<global::Opc.Ua.LocalizedText> handler)
                            {
                                if (handler is null)
                                {
                                    throw new global::System.ArgumentNullException(nameof(handler));
                                }

                                __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(
                                    (__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        if (__inputs.Count < 1)
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                        }

                                        if (!__inputs[0].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                        }

                                        handler(comment);

                                        return global::Opc.Ua.ServiceResult.Good;
                                    }));

                                return this;
                            }

                            public OneShotShelve2MethodBuilder OnCall(
                                global::System.Func<global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler is null)
                                {
                                    throw new global::System.ArgumentNullException(nameof(handler));
                                }

                                __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        if (__inputs.Count < 1)
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                        }

                                        if (!__inputs[0].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                        }

                                        await handler(comment, __ct).ConfigureAwait(false);

                                        return global::Opc.Ua.ServiceResult.Good;
                                    }));

                                return this;
                            }
                        }

                        [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelveMethodBuilder
                        {
                            private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                            internal TimedShelveMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                            {
                                __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                            }

                            public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                            public global::Opc.Ua.MethodState Node => __node.Node;

                            public TimedShelveMethodBuilder OnCall(
                                global::System.Action<double> handler)
                            {
                                if (handler is null)
                                {
                                    throw new global::System.ArgumentNullException(nameof(handler));
                                }

                                __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(
                                    (__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        if (__inputs.Count < 1)
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                        }

                                        if (!__inputs[0].TryGetValue(out double shelvingTime))
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                        }

                                        handler(shelvingTime);

                                        return global::Opc.Ua.ServiceResult.Good;
                                    }));

                                return this;
                            }

                            public TimedShelveMethodBuilder OnCall(
                                global::System.Func<double, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler is null)
                                {
                                    throw new global::System.ArgumentNullException(nameof(handler));
                                }

                                __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        if (__inputs.Count < 1)
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                        }

                                        if (!__inputs[0].TryGetValue(out double shelvingTime))
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                        }

                                        await handler(shelvingTime, __ct).ConfigureAwait(false);

                                        return global::Opc.Ua.ServiceResult.Good;
                                    }));

                                return this;
                            }
                        }

                        [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed partial class TimedShelve2MethodBuilder
                        {
                            private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                            internal TimedShelve2MethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                            {
                                __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                            }

                            public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                            public global::Opc.Ua.MethodState Node => __node.Node;

                            public TimedShelve2MethodBuilder OnCall(
                                global::System.Action<double, global::Opc.Ua.LocalizedText> handler)
                            {
                                if (handler is null)
                                {
                                    throw new global::System.ArgumentNullException(nameof(handler));
                                }

                                __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(
                                    (__ctx, __m, __oid, __inputs, __outputs) =>
                                    {
                                        if (__inputs.Count < 2)
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                        }

                                        if (!__inputs[0].TryGetValue(out double shelvingTime))
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                        }

                                        if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                        }

                                        handler(shelvingTime, comment);

                                        return global::Opc.Ua.ServiceResult.Good;
                                    }));

                                return this;
                            }

                            public TimedShelve2MethodBuilder OnCall(
                                global::System.Func<double, global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler is null)
                                {
                                    throw new global::System.ArgumentNullException(nameof(handler));
                                }

                                __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                    {
                                        if (__inputs.Count < 2)
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                        }

                                        if (!__inputs[0].TryGetValue(out double shelvingTime))
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                        }

                                        if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                                        {
                                            return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                        }

                                        await handler(shelvingTime, comment, __ct).ConfigureAwait(false);

                                        return global::Opc.Ua.ServiceResult.Good;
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
