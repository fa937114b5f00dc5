using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// Fluent builder for building from scratch or modifying existing Opc.Ua.Server.ObjectState nodes (ObjectType DirectoryType) in the Opc.Ua.Gds NodeSet.
    /// </summary>
    internal sealed partial class DirectoryBuilder
    {
        /// <summary>
        /// Fluent builder for building from scratch or modifying existing Gds.CertificateGroupsState nodes (VariableType CertificateGroupFolderType) in the Opc.Ua.Gds NodeSet.
        /// </summary>
        internal sealed partial class CertificateGroupsBuilder
        {
            /// <summary>
            /// Fluent builder for building from scratch or modifying existing Gds.CertificateGroupState nodes (VariableType CertificateGroupType) in the Opc.Ua.Gds NodeSet.
            /// </summary>
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                /// <summary>
                /// Fluent builder for building from scratch or modifying existing Gds.CertificateGroupState.CertificateExpiredState nodes (Variable CertificateExpiredType) in the Opc.Ua.Gds NodeSet.
                /// </summary>
                internal sealed partial class CertificateExpiredBuilder
                {
                    /// <summary>
                    /// Fluent builder for building from scratch or modifying existing Gds.CertificateGroupState.CertificateExpiredState.AcknowledgeMethodState nodes (Method Acknowledge) in the Opc.Ua.Gds NodeSet.
                    /// </summary>
                    internal sealed partial class AcknowledgeMethodBuilder
                    {
                    }
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class AddCommentMethodBuilder
                    {
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Create new instance of AddCommentMethodBuilder.
                        /// </summary>
                        internal AddCommentMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Get the underlying node builder.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Get MethodState object being built.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        #region MethodStateCall
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.AddCommentMethodState with OnCall handlers.
                        /// </summary>
                        public AddCommentMethodBuilder OnCall(
                            Action<Opc.Ua.ByteString, Opc.Ua.LocalizedText> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out Opc.Ua.ByteString v0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!__inputs[1].TryGetValue(out Opc.Ua.LocalizedText v1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                handler(
                                    v0,
                                    v1);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.AddCommentMethodState with OnCall handlers.
                        /// </summary>
                        public AddCommentMethodBuilder OnCall(
                            Func<Opc.Ua.ByteString, Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out Opc.Ua.ByteString v0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!__inputs[1].TryGetValue(out Opc.Ua.LocalizedText v1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                await handler(
                                    v0,
                                    v1,
                                    __ct).ConfigureAwait(false);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        #endregion
                    }
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class ConfirmMethodBuilder
                    {
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Create new instance of ConfirmMethodBuilder.
                        /// </summary>
                        internal ConfirmMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Get the underlying node builder.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Get MethodState object being built.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        #region MethodStateCall
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.ConfirmMethodState with OnCall handlers.
                        /// </summary>
                        public ConfirmMethodBuilder OnCall(
                            Action<Opc.Ua.ByteString, Opc.Ua.LocalizedText> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out Opc.Ua.ByteString v0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!__inputs[1].TryGetValue(out Opc.Ua.LocalizedText v1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                handler(
                                    v0,
                                    v1);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.ConfirmMethodState with OnCall handlers.
                        /// </summary>
                        public ConfirmMethodBuilder OnCall(
                            Func<Opc.Ua.ByteString, Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                if (__inputs.Count < 2)
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                if (!__inputs[0].TryGetValue(out Opc.Ua.ByteString v0))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                if (!__inputs[1].TryGetValue(out Opc.Ua.LocalizedText v1))
                                {
                                    return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                await handler(
                                    v0,
                                    v1,
                                    __ct).ConfigureAwait(false);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        #endregion
                    }
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class DisableMethodBuilder
                    {
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Create new instance of DisableMethodBuilder.
                        /// </summary>
                        internal DisableMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Get the underlying node builder.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Get MethodState object being built.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        #region MethodStateCall
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.DisableMethodState with OnCall handlers.
                        /// </summary>
                        public DisableMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                handler();
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.DisableMethodState with OnCall handlers.
                        /// </summary>
                        public DisableMethodBuilder OnCall(
                            Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                await handler(
                                    __ct).ConfigureAwait(false);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        #endregion
                    }
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class EnableMethodBuilder
                    {
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Create new instance of EnableMethodBuilder.
                        /// </summary>
                        internal EnableMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Get the underlying node builder.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Get MethodState object being built.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        #region MethodStateCall
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.EnableMethodState with OnCall handlers.
                        /// </summary>
                        public EnableMethodBuilder OnCall(
                            Action handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                handler();
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.EnableMethodState with OnCall handlers.
                        /// </summary>
                        public EnableMethodBuilder OnCall(
                            Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                await handler(
                                    __ct).ConfigureAwait(false);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        #endregion
                    }
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class GetGroupMembershipsMethodBuilder
                    {
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Create new instance of GetGroupMembershipsMethodBuilder.
                        /// </summary>
                        internal GetGroupMembershipsMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Get the underlying node builder.
                        /// </summary>
                        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Get MethodState object being built.
                        /// </summary>
                        public Opc.Ua.MethodState Node => __node.Node;
                        #region MethodStateCall
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.GetGroupMembershipsMethodState with OnCall handlers.
                        /// </summary>
                        public GetGroupMembershipsMethodBuilder OnCall(
                            Func<Opc.Ua.ArrayOf<Opc.Ua.NodeId>> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                ArrayOf<Opc.Ua.NodeId> output0 = handler();
                                // encode output fields
                                __outputs[0] = Opc.Ua.Variant.From(output0);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        /// <summary>
                        /// Adds handler for building for CertificateExpiredState.GetGroupMembershipsMethodState with OnCall handlers.
                        /// </summary>
                        public GetGroupMembershipsMethodBuilder OnCall(
                            Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<Opc.Ua.ArrayOf<Opc.Ua.NodeId>>> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                ArrayOf<Opc.Ua.NodeId> output0 = await handler(
                                    __ct).ConfigureAwait(false);
                                // encode output fields
                                __outputs[0] = Opc.Ua.Variant.From(output0);
                                return Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                        #endregion
                    }
                    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class PlaceInServiceMethodBuilder
                    {
                        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Create new instance of PlaceInServiceMethodBuilder.
                        /// </summary>
                        internal PlaceInServiceMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                    }
                }
            }
        }
    }
}
#nullable restore
#pragma warning restore 1591
