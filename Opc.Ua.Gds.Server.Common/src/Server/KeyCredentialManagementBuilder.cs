#nullable enable

using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using Opc.Ua;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    /// <summary>Fluent builder for Placeholder_KeyCredentialManagement</summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class KeyCredentialManagementBuilder
    {
        private readonly INodeBuilder<KeyCredentialManagementFolderState> __node;

        /// <summary>Initializes a new instance.</summary>
        internal KeyCredentialManagementBuilder(INodeBuilder<KeyCredentialManagementFolderState> node)
        {
            __node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>Gets the underlying builder instance.</summary>
        public INodeBuilder<KeyCredentialManagementFolderState> Builder => __node;

        /// <summary>Gets the node being configured.</summary>
        public KeyCredentialManagementFolderState Node => __node.Node;

        /// <summary>Gets the name-matched child builder customization accessor.</summary>
        public ServiceName_PlaceholderBuilder ServiceName_Placeholder
        {
            get
            {
                var __nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
                return new ServiceName_PlaceholderBuilder(__node.Child<KeyCredentialServiceState>(new QualifiedName(@"<ServiceName>", __nsIdx)));
            }
        }
        /// <summary>Fluent builder for Placeholder_KeyCredentialService</summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class ServiceName_PlaceholderBuilder
        {
            private readonly INodeBuilder<KeyCredentialServiceState> __node;

            /// <summary>Initializes a new instance.</summary>
            internal ServiceName_PlaceholderBuilder(INodeBuilder<KeyCredentialServiceState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            /// <summary>Gets the underlying builder instance.</summary>
            public INodeBuilder<KeyCredentialServiceState> Builder => __node;

            /// <summary>Gets the node being configured.</summary>
            public KeyCredentialServiceState Node => __node.Node;

            /// <summary>Gets the variable builder for ResourceUri.</summary>
            public IVariableBuilder<string> ResourceUri
            {
                get
                {
                    var __nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
                    return __node.Variable<string>(new QualifiedName(@"ResourceUri", __nsIdx));
                }
            }

            /// <summary>Gets the variable builder for ProfileUris.</summary>
            public IVariableBuilder<ArrayOf<string>> ProfileUris
            {
                get
                {
                    var __nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
                    return __node.Variable<ArrayOf<string>>(new QualifiedName(@"ProfileUris", __nsIdx));
                }
            }

            /// <summary>Gets the variable builder for SecurityPolicyUris.</summary>
            public IVariableBuilder<ArrayOf<string>> SecurityPolicyUris
            {
                get
                {
                    var __nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
                    return __node.Variable<ArrayOf<string>>(new QualifiedName(@"SecurityPolicyUris", __nsIdx));
                }
            }

            /// <summary>Gets the method builder for StartRequest.</summary>
            public StartRequestMethodBuilder StartRequest
            {
                get
                {
                    var __nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
                    return new StartRequestMethodBuilder(__node.Child<MethodState>(new QualifiedName(@"StartRequest", __nsIdx)));
                }
            }
            /// <summary>Fluent builder for StartRequest</summary>
            [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class StartRequestMethodBuilder
            {
                private readonly INodeBuilder<MethodState> __node;

                /// <summary>Initializes a new instance.</summary>
                internal StartRequestMethodBuilder(INodeBuilder<MethodState> node)
                {
                    __node = node ?? throw new ArgumentNullException(nameof(node));
                }

                /// <summary>Gets the underlying builder instance.</summary>
                public INodeBuilder<MethodState> Builder => __node;

                /// <summary>Gets the node being configured.</summary>
                public MethodState Node => __node.Node;

                /// <summary>Registers a synchronous method handler.</summary>
                public StartRequestMethodBuilder OnCall(Func<string, ByteString, string, ArrayOf<NodeId>, NodeId> handler)
                {
                    if (handler is null) throw new ArgumentNullException(nameof(handler));
                    __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                    {
                        if (__inputs.Count < 4) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetValue(out string param1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        Opc.Ua.ByteString param2 = default;
                        if (!__inputs[1].TryGetValue(ref param2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        if (!__inputs[2].TryGetValue(out string param3)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        Opc.Ua.ArrayOf<NodeId> param4 = default;
                        if (!__inputs[3].TryGetValue(ref param4)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    var result = handler(param1, param2, param3, param4);
                        __outputs[0] = Variant.From(result);
                        return ServiceResult.Good;
                    }));
                    return this;
                }

                /// <summary>Registers an asynchronous method handler.</summary>
                public StartRequestMethodBuilder OnCall(Func<string, ByteString, string, ArrayOf<NodeId>, CancellationToken, ValueTask<NodeId>> handler)
                {
                    if (handler is null) throw new ArgumentNullException(nameof(handler));
                    __node.OnCall(new GenericMethodCalledEventHandler2Async(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                    {
                        if (__inputs.Count < 4) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetValue(out string param1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        Opc.Ua.ByteString param2 = default;
                        if (!__inputs[1].TryGetValue(ref param2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        if (!__inputs[2].TryGetValue(out string param3)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        Opc.Ua.ArrayOf<NodeId> param4 = default;
                        if (!__inputs[3].TryGetValue(ref param4)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        var result = await handler(param1, param2, param3, param4, __ct).ConfigureAwait(false);
                        __outputs[0] = Variant.From(result);
                        return ServiceResult.Good;
                    }));
                    return this;
                }
            }

            /// <summary>Gets the method builder for FinishRequest.</summary>
            public FinishRequestMethodBuilder FinishRequest
            {
                get
                {
                    var __nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
                    return new FinishRequestMethodBuilder(__node.Child<MethodState>(new QualifiedName(@"FinishRequest", __nsIdx)));
                }
            }
            /// <summary>Fluent builder for FinishRequest</summary>
            [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class FinishRequestMethodBuilder
            {
                private readonly INodeBuilder<MethodState> __node;

                /// <summary>Initializes a new instance.</summary>
                internal FinishRequestMethodBuilder(INodeBuilder<MethodState> node)
                {
                    __node = node ?? throw new ArgumentNullException(nameof(node));
                }

                /// <summary>Gets the underlying builder instance.</summary>
                public INodeBuilder<MethodState> Builder => __node;

                /// <summary>Gets the node being configured.</summary>
                public MethodState Node => __node.Node;

                /// <summary>Registers a synchronous method handler.</summary>
                public FinishRequestMethodBuilder OnCall(Func<NodeId, bool, ValueTuple<string, ByteString, string, string, ArrayOf<NodeId>>> handler)
                {
                    if (handler is null) throw new ArgumentNullException(nameof(handler));
                    __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                    {
                        if (__inputs.Count < 2) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        Opc.Ua.NodeId param1 = default;
                        if (!__inputs[0].TryGetValue(ref param1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        if (!__inputs[1].TryGetValue(out bool param2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                    var result = handler(param1, param2);
                        __outputs[0] = Variant.From(result.Item1);
                        __outputs[1] = Variant.From(result.Item2);
                        __outputs[2] = Variant.From(result.Item3);
                        __outputs[3] = Variant.From(result.Item4);
                        __outputs[4] = Variant.From(result.Item5);
                        return ServiceResult.Good;
                    }));
                    return this;
                }

                /// <summary>Registers an asynchronous method handler.</summary>
                public FinishRequestMethodBuilder OnCall(Func<NodeId, bool, CancellationToken, ValueTask<ValueTuple<string, ByteString, string, string, ArrayOf<NodeId>>>> handler)
                {
                    if (handler is null) throw new ArgumentNullException(nameof(handler));
                    __node.OnCall(new GenericMethodCalledEventHandler2Async(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                    {
                        if (__inputs.Count < 2) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        Opc.Ua.NodeId param1 = default;
                        if (!__inputs[0].TryGetValue(ref param1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        if (!__inputs[1].TryGetValue(out bool param2)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        var result = await handler(param1, param2, __ct).ConfigureAwait(false);
                        __outputs[0] = Variant.From(result.Item1);
                        __outputs[1] = Variant.From(result.Item2);
                        __outputs[2] = Variant.From(result.Item3);
                        __outputs[3] = Variant.From(result.Item4);
                        __outputs[4] = Variant.From(result.Item5);
                        return ServiceResult.Good;
                    }));
                    return this;
                }
            }

            /// <summary>Gets the method builder for Revoke.</summary>
            public RevokeMethodBuilder Revoke
            {
                get
                {
                    var __nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
                    return new RevokeMethodBuilder(__node.Child<MethodState>(new QualifiedName(@"Revoke", __nsIdx)));
                }
            }
            /// <summary>Fluent builder for Revoke</summary>
            [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
            internal sealed class RevokeMethodBuilder
            {
                private readonly INodeBuilder<MethodState> __node;

                /// <summary>Initializes a new instance.</summary>
                internal RevokeMethodBuilder(INodeBuilder<MethodState> node)
                {
                    __node = node ?? throw new ArgumentNullException(nameof(node));
                }

                /// <summary>Gets the underlying builder instance.</summary>
                public INodeBuilder<MethodState> Builder => __node;

                /// <summary>Gets the node being configured.</summary>
                public MethodState Node => __node.Node;

                /// <summary>Registers a synchronous method handler.</summary>
                public RevokeMethodBuilder OnCall(Action<string> handler)
                {
                    if (handler is null) throw new ArgumentNullException(nameof(handler));
                    __node.OnCall(new GenericMethodCalledEventHandler2((ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs) =>
                    {
                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetValue(out string param1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        handler(param1);
                        return ServiceResult.Good;
                    }));
                    return this;
                }

                /// <summary>Registers an asynchronous method handler.</summary>
                public RevokeMethodBuilder OnCall(Func<string, CancellationToken, ValueTask> handler)
                {
                    if (handler is null) throw new ArgumentNullException(nameof(handler));
                    __node.OnCall(new GenericMethodCalledEventHandler2Async(async (ISystemContext __ctx, MethodState __m, NodeId __oid, ArrayOf<Variant> __inputs, List<Variant> __outputs, CancellationToken __ct) =>
                    {
                        if (__inputs.Count < 1) return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetValue(out string param1)) return new ServiceResult(StatusCodes.BadInvalidArgument);
                        await handler(param1, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    }));
                    return this;
                }
            }
        }
    }
}
