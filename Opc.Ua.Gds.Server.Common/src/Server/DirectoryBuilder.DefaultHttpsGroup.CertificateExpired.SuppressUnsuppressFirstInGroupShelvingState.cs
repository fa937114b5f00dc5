#pragma warning disable CS0612, CS0618
#nullable enable

using System;
using Opc.Ua;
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
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Suppress2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal Suppress2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder => __node;
                        public MethodState Node => __node.Node;

                        public Suppress2MethodBuilder OnCall(Action<LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                if (!__inputs[0].TryGetValue(out LocalizedText m))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                handler(m);
                                return ServiceResult.Good;
                            });

                            return this;
                        }

                        public Suppress2MethodBuilder OnCall(Func<LocalizedText, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                if (!__inputs[0].TryGetValue(out LocalizedText m))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                await handler(m, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });

                            return this;
                        }
                    }

                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class UnsuppressMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal UnsuppressMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder => __node;
                        public MethodState Node => __node.Node;

                        public UnsuppressMethodBuilder OnCall(Action handler)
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

                        public UnsuppressMethodBuilder OnCall(Func<System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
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

                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Unsuppress2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal Unsuppress2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<MethodState> Builder => __node;
                        public MethodState Node => __node.Node;

                        public Unsuppress2MethodBuilder OnCall(Action<LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                if (!__inputs[0].TryGetValue(out LocalizedText m))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                handler(m);
                                return ServiceResult.Good;
                            });

                            return this;
                        }

                        public Unsuppress2MethodBuilder OnCall(Func<LocalizedText, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                if (!__inputs[0].TryGetValue(out LocalizedText m))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                await handler(m, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });

                            return this;
                        }
                    }

                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class FirstInGroupBuilder
                    {
                        private readonly INodeBuilder<AlarmGroupState> __node;

                        internal FirstInGroupBuilder(INodeBuilder<AlarmGroupState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<AlarmGroupState> Builder => __node;
                        public AlarmGroupState Node => __node.Node;
                    }

                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class ShelvingStateBuilder
                    {
                        private readonly INodeBuilder<ShelvedStateMachineState> __node;

                        internal ShelvingStateBuilder(INodeBuilder<ShelvedStateMachineState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        public INodeBuilder<ShelvedStateMachineState> Builder => __node;
                        public ShelvedStateMachineState Node => __node.Node;

                        public IVariableBuilder<LocalizedText> CurrentState
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<LocalizedText>(new QualifiedName("CurrentState", __nsIndex));
                            }
                        }

                        public IVariableBuilder<LocalizedText> LastTransition
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<LocalizedText>(new QualifiedName("LastTransition", __nsIndex));
                            }
                        }

                        public IVariableBuilder<ArrayOf<NodeId>> AvailableStates
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<ArrayOf<NodeId>>(new QualifiedName("AvailableStates", __nsIndex));
                            }
                        }

                        public IVariableBuilder<ArrayOf<NodeId>> AvailableTransitions
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<ArrayOf<NodeId>>(new QualifiedName("AvailableTransitions", __nsIndex));
                            }
                        }

                        public IVariableBuilder<double> UnshelveTime
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<double>(new QualifiedName("UnshelveTime", __nsIndex));
                            }
                        }

                        public TimedShelveMethodBuilder TimedShelve
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new TimedShelveMethodBuilder(__node.Child<MethodState>(new QualifiedName("TimedShelve", __nsIndex)));
                            }
                        }

                        public TimedShelve2MethodBuilder TimedShelve2
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new TimedShelve2MethodBuilder(__node.Child<MethodState>(new QualifiedName("TimedShelve2", __nsIndex)));
                            }
                        }

                        public UnshelveMethodBuilder Unshelve
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new UnshelveMethodBuilder(__node.Child<MethodState>(new QualifiedName("Unshelve", __nsIndex)));
                            }
                        }

                        public Unshelve2MethodBuilder Unshelve2
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new Unshelve2MethodBuilder(__node.Child<MethodState>(new QualifiedName("Unshelve2", __nsIndex)));
                            }
                        }

                        public OneShotShelveMethodBuilder OneShotShelve
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new OneShotShelveMethodBuilder(__node.Child<MethodState>(new QualifiedName("OneShotShelve", __nsIndex)));
                            }
                        }

                        public OneShotShelve2MethodBuilder OneShotShelve2
                        {
                            get
                            {
                                ushort __nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return new OneShotShelve2MethodBuilder(__node.Child<MethodState>(new QualifiedName("OneShotShelve2", __nsIndex)));
                            }
                        }

                        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed partial class OneShotShelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal OneShotShelveMethodBuilder(INodeBuilder<MethodState> node)
                            {
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            public INodeBuilder<MethodState> Builder => __node;
                            public MethodState Node => __node.Node;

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
                        }
                    }
                }
            }
        }
    }
}
