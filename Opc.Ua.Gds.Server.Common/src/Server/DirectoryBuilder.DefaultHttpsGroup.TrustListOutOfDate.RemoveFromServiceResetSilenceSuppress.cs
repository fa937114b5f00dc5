namespace Opc.Ua.Gds.Server
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Opc.Ua.Server.Fluent;

    /// <summary>
    /// Builder for the directory
    /// </summary>
    internal sealed partial class DirectoryBuilder
    {
        /// <summary>
        /// Builder for the Certificate Groups node
        /// </summary>
        internal sealed partial class CertificateGroupsBuilder
        {
            /// <summary>
            /// Builder for the Default Https Group node
            /// </summary>
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                /// <summary>
                /// Builder for the Trust List Out Of Date node
                /// </summary>
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    internal sealed partial class PlaceInService2MethodBuilder
                    {
                    }

                    /// <summary>
                    /// Builder for node builder
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class RemoveFromServiceMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal RemoveFromServiceMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Abstract builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// Target node
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated synchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.RemoveFromServiceMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated asynchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.RemoveFromServiceMethodBuilder OnCall(
                            Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                                async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                {
                                    await handler(__ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for node builder
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class RemoveFromService2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal RemoveFromService2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Abstract builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// Target node
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated synchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.RemoveFromService2MethodBuilder OnCall(
                            Action<LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out LocalizedText reason))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    handler(reason);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated asynchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.RemoveFromService2MethodBuilder OnCall(
                            Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                                async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out LocalizedText reason))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    await handler(reason, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for node builder
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class ResetMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal ResetMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Abstract builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// Target node
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated synchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.ResetMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated asynchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.ResetMethodBuilder OnCall(
                            Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                                async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                {
                                    await handler(__ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for node builder
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Reset2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal Reset2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Abstract builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// Target node
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated synchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.Reset2MethodBuilder OnCall(
                            Action<LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out LocalizedText reason))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    handler(reason);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated asynchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.Reset2MethodBuilder OnCall(
                            Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                                async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out LocalizedText reason))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    await handler(reason, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for node builder
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SilenceMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal SilenceMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Abstract builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// Target node
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated synchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.SilenceMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated asynchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.SilenceMethodBuilder OnCall(
                            Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                                async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                                {
                                    await handler(__ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for node builder
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class SuppressMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal SuppressMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Abstract builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;

                        /// <summary>
                        /// Target node
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Call handler
                        /// </summary>
                        /// <remarks>
                        /// <para>
                        /// This method declares that this builder gets built with a
                        /// dedicated synchronous handler. The code that builds the
                        /// target node will invoke when a call is invoked on the node.
                        /// </para>
                        /// </remarks>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder.SuppressMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }
                }
            }
        }
    }
}
