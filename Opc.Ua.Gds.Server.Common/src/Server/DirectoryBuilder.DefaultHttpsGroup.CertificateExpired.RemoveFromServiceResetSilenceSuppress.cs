namespace Opc.Ua.Gds.Server;

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;
using Opc.Ua.Gds.Server;

internal sealed partial class DirectoryBuilder
{
    internal sealed partial class CertificateGroupsBuilder
    {
        internal sealed partial class DefaultHttpsGroupBuilder
        {
            internal sealed partial class CertificateExpiredBuilder
            {
                internal sealed partial class PlaceInService2MethodBuilder
                {
                }

                [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class RemoveFromServiceMethodBuilder
                {
                    private readonly INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal RemoveFromServiceMethodBuilder(INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    public INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// OnCall with no data inputs.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.RemoveFromServiceMethodBuilder OnCall(
                        Action handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(delegate (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs)
                        {
                            handler();
                            return ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// OnCall with async handler and no data inputs.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.RemoveFromServiceMethodBuilder OnCall(
                        Func<CancellationToken, ValueTask> handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(async delegate (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct)
                        {
                            await handler(__ct).ConfigureAwait(false);
                            return ServiceResult.Good;
                        });
                        return this;
                    }
                }

                [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class RemoveFromService2MethodBuilder
                {
                    private readonly INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal RemoveFromService2MethodBuilder(INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    public INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// OnCall with typed input only.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.RemoveFromService2MethodBuilder OnCall(
                        Action<global::Opc.Ua.LocalizedText> handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                        {
                            if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                            if (!__inputs[0].TryGetValue(out global::Opc.Ua.LocalizedText __testRejectionInfoArg)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                            handler(__testRejectionInfoArg);
                            return ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// OnCall with async handler taking typed input.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.RemoveFromService2MethodBuilder OnCall(
                        Func<global::Opc.Ua.LocalizedText, CancellationToken, ValueTask> handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                        {
                            if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                            if (!__inputs[0].TryGetValue(out global::Opc.Ua.LocalizedText __testRejectionInfoArg)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                            await handler(__testRejectionInfoArg, __ct).ConfigureAwait(false);
                            return ServiceResult.Good;
                        });
                        return this;
                    }
                }

                [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class ResetMethodBuilder
                {
                    private readonly INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal ResetMethodBuilder(INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    public INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// OnCall with no data inputs.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.ResetMethodBuilder OnCall(
                        Action handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(delegate (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs)
                        {
                            handler();
                            return ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// OnCall with async handler and no data inputs.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.ResetMethodBuilder OnCall(
                        Func<CancellationToken, ValueTask> handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(async delegate (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct)
                        {
                            await handler(__ct).ConfigureAwait(false);
                            return ServiceResult.Good;
                        });
                        return this;
                    }
                }

                [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class Reset2MethodBuilder
                {
                    private readonly INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal Reset2MethodBuilder(INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    public INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// OnCall with typed input only.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.Reset2MethodBuilder OnCall(
                        Action<global::Opc.Ua.LocalizedText> handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                        {
                            if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                            if (!__inputs[0].TryGetValue(out global::Opc.Ua.LocalizedText __testRejectionInfoArg)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                            handler(__testRejectionInfoArg);
                            return ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// OnCall with async handler taking typed input.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.Reset2MethodBuilder OnCall(
                        Func<global::Opc.Ua.LocalizedText, CancellationToken, ValueTask> handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                        {
                            if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                            if (!__inputs[0].TryGetValue(out global::Opc.Ua.LocalizedText __testRejectionInfoArg)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                            await handler(__testRejectionInfoArg, __ct).ConfigureAwait(false);
                            return ServiceResult.Good;
                        });
                        return this;
                    }
                }

                [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class SilenceMethodBuilder
                {
                    private readonly INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal SilenceMethodBuilder(INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    public INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// OnCall with no data inputs.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.SilenceMethodBuilder OnCall(
                        Action handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(delegate (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs)
                        {
                            handler();
                            return ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// OnCall with async handler and no data inputs.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.SilenceMethodBuilder OnCall(
                        Func<CancellationToken, ValueTask> handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(async delegate (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct)
                        {
                            await handler(__ct).ConfigureAwait(false);
                            return ServiceResult.Good;
                        });
                        return this;
                    }
                }

                [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class SuppressMethodBuilder
                {
                    private readonly INodeBuilder<global::Opc.Ua.MethodState> __node;

                    internal SuppressMethodBuilder(INodeBuilder<global::Opc.Ua.MethodState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    public INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// OnCall with no data inputs.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.SuppressMethodBuilder OnCall(
                        Action handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(delegate (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs)
                        {
                            handler();
                            return ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// OnCall with async handler and no data inputs.
                    /// </summary>
                    public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.SuppressMethodBuilder OnCall(
                        Func<CancellationToken, ValueTask> handler)
                    {
                        if (handler is null) throw new ArgumentNullException(nameof(handler));
                        __node.OnCall(async delegate (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct)
                        {
                            await handler(__ct).ConfigureAwait(false);
                            return ServiceResult.Good;
                        });
                        return this;
                    }
                }
            }
        }
    }
}
