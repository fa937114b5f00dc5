#pragma warning disable 1591

namespace Opc.Ua.Gds.Server;

#nullable enable
#pragma warning disable CA1724

internal sealed partial class DirectoryBuilder
{
    internal sealed partial class CertificateGroupsBuilder
    {
        internal sealed partial class DefaultApplicationGroupBuilder
        {
            internal sealed partial class CertificateExpiredBuilder
            {
                [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class ResetMethodBuilder
                {
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal ResetMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                    }

                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.ResetMethodBuilder OnCall(global::System.Action handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                        return this;
                    }

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.ResetMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                        return this;
                    }
                }

                [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class Reset2MethodBuilder
                {
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal Reset2MethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                    }

                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.Reset2MethodBuilder OnCall(global::System.Action<global::Opc.Ua.LocalizedText> handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }

                                global::Opc.Ua.Variant input = __inputs[0];
                                global::Opc.Ua.LocalizedText comment = default;
                                if (!input.TryGetValue(ref comment))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }

                                handler(comment);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                        return this;
                    }

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.Reset2MethodBuilder OnCall(global::System.Func<global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                        {
                            if (__inputs.Count < 1)
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                            }

                            global::Opc.Ua.Variant input = __inputs[0];
                            global::Opc.Ua.LocalizedText comment = default;
                            if (!input.TryGetValue(ref comment))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }

                            await handler(comment, __ct).ConfigureAwait(false);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }
                }

                [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class SilenceMethodBuilder
                {
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal SilenceMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                    }

                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.SilenceMethodBuilder OnCall(global::System.Action handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                        return this;
                    }

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.SilenceMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                        return this;
                    }
                }

                [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class SuppressMethodBuilder
                {
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal SuppressMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                    }

                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.SuppressMethodBuilder OnCall(global::System.Action handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                        return this;
                    }

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.SuppressMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                        return this;
                    }
                }

                [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class Suppress2MethodBuilder
                {
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal Suppress2MethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                    }

                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.Suppress2MethodBuilder OnCall(global::System.Action<global::Opc.Ua.LocalizedText> handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }

                                global::Opc.Ua.Variant input = __inputs[0];
                                global::Opc.Ua.LocalizedText comment = default;
                                if (!input.TryGetValue(ref comment))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }

                                handler(comment);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                        return this;
                    }

                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultApplicationGroupBuilder.CertificateExpiredBuilder.Suppress2MethodBuilder OnCall(global::System.Func<global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        if (handler == null)
                        {
                            throw new global::System.ArgumentNullException(nameof(handler));
                        }

                        __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                        {
                            if (__inputs.Count < 1)
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                            }

                            global::Opc.Ua.Variant input = __inputs[0];
                            global::Opc.Ua.LocalizedText comment = default;
                            if (!input.TryGetValue(ref comment))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }

                            await handler(comment, __ct).ConfigureAwait(false);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }
                }

                [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed partial class UnsuppressMethodBuilder
                {
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal UnsuppressMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                    }

                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;
                }
            }
        }
    }
}
