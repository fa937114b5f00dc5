#pragma warning disable CS0109
namespace Opc.Ua.Gds.Server
{
    using global::System;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::Microsoft.Extensions.DependencyInjection;
    using global::Opc.Ua.Server.Fluent;

    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                internal sealed partial class CertificateExpiredBuilder
                {
                    internal sealed partial class AddCommentMethodBuilder
                    {
                    }

                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class ConfirmMethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        internal ConfirmMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>
                        /// The method node.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.Confirm"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public ConfirmMethodBuilder OnCall(global::System.Action<global::Opc.Ua.ByteString, global::Opc.Ua.LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            global::Opc.Ua.ServiceResult OnMethodCalled(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs)
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out global::Opc.Ua.ByteString cert))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }

                                handler(cert, comment);
                                return global::Opc.Ua.ServiceResult.Good;
                            }

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(OnMethodCalled));
                            return this;
                        }

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.Confirm"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public ConfirmMethodBuilder OnCall(global::System.Func<global::Opc.Ua.ByteString, global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            async global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ServiceResult> OnMethodCalledAsync(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs, global::System.Threading.CancellationToken __ct)
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out global::Opc.Ua.ByteString cert))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }

                                await handler(cert, comment, __ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            };

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(OnMethodCalledAsync));
                            return this;
                        }
                    }

                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class DisableMethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        internal DisableMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>
                        /// The method node.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.Disable"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public DisableMethodBuilder OnCall(global::System.Action handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            global::Opc.Ua.ServiceResult OnMethodCalled(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs)
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            }

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(OnMethodCalled));
                            return this;
                        }

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.Disable"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public DisableMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            async global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ServiceResult> OnMethodCalledAsync(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs, global::System.Threading.CancellationToken __ct)
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            };

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(OnMethodCalledAsync));
                            return this;
                        }
                    }

                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class EnableMethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        internal EnableMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>
                        /// The method node.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.Enable"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public EnableMethodBuilder OnCall(global::System.Action handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            global::Opc.Ua.ServiceResult OnMethodCalled(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs)
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            }

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(OnMethodCalled));
                            return this;
                        }

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.Enable"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public EnableMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            async global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ServiceResult> OnMethodCalledAsync(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs, global::System.Threading.CancellationToken __ct)
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            };

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(OnMethodCalledAsync));
                            return this;
                        }
                    }

                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class GetGroupMembershipsMethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        internal GetGroupMembershipsMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>
                        /// The method node.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.GetGroupMemberships"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public GetGroupMembershipsMethodBuilder OnCall(global::System.Func<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            global::Opc.Ua.ServiceResult OnMethodCalled(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs)
                            {

                                global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId> groupIds = handler();
                                __outputs[0] = global::Opc.Ua.Variant.From(groupIds);
                                return global::Opc.Ua.ServiceResult.Good;
                            }

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(OnMethodCalled));
                            return this;
                        }

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.GetGroupMemberships"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public GetGroupMembershipsMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>>> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            async global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ServiceResult> OnMethodCalledAsync(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs, global::System.Threading.CancellationToken __ct)
                            {

                                global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId> groupIds = await handler(__ct).ConfigureAwait(false);
                                __outputs[0] = global::Opc.Ua.Variant.From(groupIds);
                                return global::Opc.Ua.ServiceResult.Good;
                            };

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(OnMethodCalledAsync));
                            return this;
                        }
                    }

                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class PlaceInServiceMethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        internal PlaceInServiceMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>
                        /// The method node.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.PlaceInService"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public PlaceInServiceMethodBuilder OnCall(global::System.Action handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            global::Opc.Ua.ServiceResult OnMethodCalled(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs)
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            }

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(OnMethodCalled));
                            return this;
                        }

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.PlaceInService"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public PlaceInServiceMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            async global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ServiceResult> OnMethodCalledAsync(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs, global::System.Threading.CancellationToken __ct)
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            };

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(OnMethodCalledAsync));
                            return this;
                        }
                    }

                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class PlaceInService2MethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        internal PlaceInService2MethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// The underlying node builder.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>
                        /// The method node.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.PlaceInService2"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public PlaceInService2MethodBuilder OnCall(global::System.Action<global::Opc.Ua.LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            global::Opc.Ua.ServiceResult OnMethodCalled(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs)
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
                            }

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(OnMethodCalled));
                            return this;
                        }

                        /// <summary>
                        /// Sets the handler called for <see cref="global::Opc.Ua.CertificateExpiredState.PlaceInService2"/>.
                        /// </summary>
                        /// <param name="handler">Handler implementing the method logic.</param>
                        public PlaceInService2MethodBuilder OnCall(global::System.Func<global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }

                            async global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ServiceResult> OnMethodCalledAsync(global::Opc.Ua.ISystemContext __ctx, global::Opc.Ua.MethodState __m, global::Opc.Ua.NodeId __oid, global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs, global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs, global::System.Threading.CancellationToken __ct)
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
                            };

                            ((INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(OnMethodCalledAsync));
                            return this;
                        }
                    }
                }
            }
        }
    }
}
