using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultApplicationGroupBuilder
            {
                internal sealed partial class CertificateExpiredBuilder
                {
                    /// <summary>
/// Sets the CertificateExpired.ConfirmState.Confirm method stub handler. Required before the method can be invoked.
/// </summary>
                    internal sealed partial class ConfirmMethodBuilder
                    {
                    }

                    /// <summary>
/// Sets the CertificateExpired.ConfirmState.Disable method stub handler. Required before the method can be invoked.
/// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class DisableMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance.
                        /// </summary>
                        internal DisableMethodBuilder(INodeBuilder<MethodState> node) => __node = node ?? throw new ArgumentNullException(nameof(node));
                        public INodeBuilder<MethodState> Builder { get => __node; }
                        public MethodState Node { get => __node.Node; }
                        public DisableMethodBuilder OnCall(System.Action handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) => {
                                handler();
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                        public DisableMethodBuilder OnCall(System.Func<CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) => {
                                await handler(__ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
/// Sets the CertificateExpired.ConfirmState.Enable method stub handler. Required before the method can be invoked.
/// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class EnableMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance.
                        /// </summary>
                        internal EnableMethodBuilder(INodeBuilder<MethodState> node) => __node = node ?? throw new ArgumentNullException(nameof(node));
                        public INodeBuilder<MethodState> Builder { get => __node; }
                        public MethodState Node { get => __node.Node; }
                        public EnableMethodBuilder OnCall(System.Action handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) => {
                                handler();
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                        public EnableMethodBuilder OnCall(System.Func<CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) => {
                                await handler(__ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
/// Sets the CertificateExpired.ConfirmState.GetGroupMemberships method stub handler. Required before the method can be invoked.
/// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class GetGroupMembershipsMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance.
                        /// </summary>
                        internal GetGroupMembershipsMethodBuilder(INodeBuilder<MethodState> node) => __node = node ?? throw new ArgumentNullException(nameof(node));
                        public INodeBuilder<MethodState> Builder { get => __node; }
                        public MethodState Node { get => __node.Node; }
                        public GetGroupMembershipsMethodBuilder OnCall(Func<ArrayOf<NodeId>> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) => {
                                ArrayOf<NodeId> returnValue = handler();
                                __outputs[0] = Variant.From(returnValue);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                        public GetGroupMembershipsMethodBuilder OnCall(Func<CancellationToken, System.Threading.Tasks.ValueTask<ArrayOf<NodeId>>> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) => {
                                ArrayOf<NodeId> returnValue = await handler(__ct).ConfigureAwait(false);
                                __outputs[0] = Variant.From(returnValue);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
/// Sets the CertificateExpired.ConfirmState.PlaceInService method stub handler. Required before the method can be invoked.
/// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class PlaceInServiceMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance.
                        /// </summary>
                        internal PlaceInServiceMethodBuilder(INodeBuilder<MethodState> node) => __node = node ?? throw new ArgumentNullException(nameof(node));
                        public INodeBuilder<MethodState> Builder { get => __node; }
                        public MethodState Node { get => __node.Node; }
                        public PlaceInServiceMethodBuilder OnCall(System.Action handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) => {
                                handler();
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                        public PlaceInServiceMethodBuilder OnCall(System.Func<CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) => {
                                await handler(__ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
/// Sets the CertificateExpired.ConfirmState.PlaceInService method stub handler. Required before the method can be invoked.
/// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class PlaceInService2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance.
                        /// </summary>
                        internal PlaceInService2MethodBuilder(INodeBuilder<MethodState> node) => __node = node ?? throw new ArgumentNullException(nameof(node));
                        public INodeBuilder<MethodState> Builder { get => __node; }
                        public MethodState Node { get => __node.Node; }
                        public PlaceInService2MethodBuilder OnCall(System.Action<Opc.Ua.LocalizedText> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) => {
                                if (__inputs.Count < 1) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue(out Opc.Ua.LocalizedText reason)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                handler(reason);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                        public PlaceInService2MethodBuilder OnCall(Func<Opc.Ua.LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 1) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue(out Opc.Ua.LocalizedText reason)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                await handler(reason, __ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
/// Sets the CertificateExpired.ConfirmState.RemoveFromService method stub handler. Required before the method can be invoked.
/// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class RemoveFromServiceMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance.
                        /// </summary>
                        internal RemoveFromServiceMethodBuilder(INodeBuilder<MethodState> node) => __node = node ?? throw new ArgumentNullException(nameof(node));
                        public INodeBuilder<MethodState> Builder { get => __node; }
                        public MethodState Node { get => __node.Node; }
                        public RemoveFromServiceMethodBuilder OnCall(System.Action handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) => {
                                handler();
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                        public RemoveFromServiceMethodBuilder OnCall(System.Func<CancellationToken, System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) => {
                                await handler(__ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
/// Sets the CertificateExpired.ConfirmState.RemoveFromService method stub handler. Required before the method can be invoked.
/// </summary>
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class RemoveFromService2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance.
                        /// </summary>
                        internal RemoveFromService2MethodBuilder(INodeBuilder<MethodState> node) => __node = node ?? throw new ArgumentNullException(nameof(node));
                        public INodeBuilder<MethodState> Builder { get => __node; }
                        public MethodState Node { get => __node.Node; }
                        public RemoveFromService2MethodBuilder OnCall(System.Action<Opc.Ua.LocalizedText> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) => {
                                if (__inputs.Count < 1) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue(out Opc.Ua.LocalizedText reason)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                handler(reason);
                                return ServiceResult.Good;
                            });
                            return this;
                        }
                        public RemoveFromService2MethodBuilder OnCall(Func<Opc.Ua.LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) { throw new ArgumentNullException(nameof(handler)); }
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 1) { return new ServiceResult(StatusCodes.BadArgumentsMissing); }
                                if (!__inputs[0].TryGetValue(out Opc.Ua.LocalizedText reason)) { return new ServiceResult(StatusCodes.BadInvalidArgument); }
                                await handler(reason, __ct).ConfigureAwait(false);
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
