using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Gds;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        /// <summary>
        /// Builder for the <c>CertificateGroups</c> folder inside
        /// <see cref="DirectoryBuilder"/>.
        /// </summary>
        internal sealed partial class CertificateGroupsBuilder
        {
            /// <summary>
            /// Builder for the <c>DefaultApplicationGroup</c> instance inside
            /// <see cref="CertificateGroupsBuilder"/>.
            /// </summary>
            internal sealed partial class DefaultApplicationGroupBuilder
            {
                /// <summary>
                /// Builder for the <c>TrustListOutOfDate</c> alarm of the
                /// <c>DefaultApplicationGroup</c> instance.
                /// </summary>
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    /// <summary>
                    /// Builder for the <c>Silence</c> method inside
                    /// <see cref="TrustListOutOfDateBuilder"/>.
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
                        /// Underlying node builder for the method node.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Underlying method node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous handler invoked when
                        /// the <c>Silence</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call.
                        /// </param>
                        public SilenceMethodBuilder OnCall(Action handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall((global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an asynchronous handler invoked when
                        /// the <c>Silence</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call.
                        /// </param>
                        public SilenceMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                async (global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                                CancellationToken __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for the <c>Suppress</c> method inside
                    /// <see cref="TrustListOutOfDateBuilder"/>.
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SuppressMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal SuppressMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Underlying node builder for the method node.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Underlying method node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous handler invoked when
                        /// the <c>Suppress</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call.
                        /// </param>
                        public SuppressMethodBuilder OnCall(Action handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall((global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an asynchronous handler invoked when
                        /// the <c>Suppress</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call.
                        /// </param>
                        public SuppressMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                async (global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                                CancellationToken __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for the <c>Suppress2</c> method inside
                    /// <see cref="TrustListOutOfDateBuilder"/>.
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Suppress2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal Suppress2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Underlying node builder for the method node.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Underlying method node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous handler invoked when
                        /// the <c>Suppress2</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call, given the comment argument.
                        /// </param>
                        public Suppress2MethodBuilder OnCall(Action<LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall((global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out LocalizedText __comment))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                handler(__comment);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an asynchronous handler invoked when
                        /// the <c>Suppress2</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call, given the comment argument.
                        /// </param>
                        public Suppress2MethodBuilder OnCall(Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                async (global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                                System.Threading.CancellationToken __ct) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out LocalizedText __comment))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                await handler(__comment, __ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for the <c>Unsuppress</c> method inside
                    /// <see cref="TrustListOutOfDateBuilder"/>.
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class UnsuppressMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        internal UnsuppressMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Underlying node builder for the method node.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Underlying method node.
                        /// </summary>
                        public MethodState Node => __node.Node;
                    }

                    /// <summary>
                    /// Builder for the <c>Reset</c> method inside
                    /// <see cref="TrustListOutOfDateBuilder"/>.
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
                        /// Underlying node builder for the method node.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Underlying method node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous handler invoked when
                        /// the <c>Reset</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call.
                        /// </param>
                        public ResetMethodBuilder OnCall(Action handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall((global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an asynchronous handler invoked when
                        /// the <c>Reset</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call.
                        /// </param>
                        public ResetMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                async (global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                                CancellationToken __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for the <c>Reset2</c> method inside
                    /// <see cref="TrustListOutOfDateBuilder"/>.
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
                        /// Underlying node builder for the method node.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Underlying method node.
                        /// </summary>
                        public MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers a synchronous handler invoked when
                        /// the <c>Reset2</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call.
                        /// </param>
                        public Reset2MethodBuilder OnCall(Action<LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall((global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out LocalizedText __a0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                handler(__a0);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an asynchronous handler invoked when
                        /// the <c>Reset2</c> method is called on the
                        /// node.
                        /// </summary>
                        /// <param name="handler">The body to invoke on
                        /// call.
                        /// </param>
                        public Reset2MethodBuilder OnCall(Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }
                            __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                async (global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                                System.Threading.CancellationToken __ct) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out LocalizedText __a0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                await handler(__a0, __ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            return this;
                        }
                    }

                    /// <summary>
                    /// Builder for the <c>RemoveFromService2</c> method
                    /// inside <see cref="TrustListOutOfDateBuilder"/>.
                    /// </summary>
                    internal sealed partial class RemoveFromService2MethodBuilder
                    {

                    }
                }
            }
        }
    }
}
