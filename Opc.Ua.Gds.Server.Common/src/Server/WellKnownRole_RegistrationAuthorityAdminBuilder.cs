#nullable enable
using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// Well-known component builder for the Registration Authority admin role.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class WellKnownRole_RegistrationAuthorityAdminBuilder
    {
        private readonly INodeBuilder<RoleState> __node;

        /// <summary>Initializes a new instance.</summary>
        /// <param name="node">The underlying node builder.</param>
        internal WellKnownRole_RegistrationAuthorityAdminBuilder(INodeBuilder<RoleState> node)
        {
            __node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>Gets the underlying node builder.</summary>
        public INodeBuilder<RoleState> Builder => __node;

        /// <summary>Gets the underlying RegistrationAuthorityAdmin node state.</summary>
        public RoleState Node => __node.Node;

        /// <summary>
        /// Identities well-known variable.
        /// </summary>
        public IVariableBuilder<ArrayOf<IdentityMappingRuleType>> Identities
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return __node.Variable<ArrayOf<IdentityMappingRuleType>>(new QualifiedName("Identities", nsIndex));
            }
        }

        /// <summary>
        /// ApplicationsExclude well-known variable.
        /// </summary>
        public IVariableBuilder<bool> ApplicationsExclude
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return __node.Variable<bool>(new QualifiedName("ApplicationsExclude", nsIndex));
            }
        }

        /// <summary>
        /// Applications well-known variable.
        /// </summary>
        public IVariableBuilder<ArrayOf<string>> Applications
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return __node.Variable<ArrayOf<string>>(new QualifiedName("Applications", nsIndex));
            }
        }

        /// <summary>
        /// EndpointsExclude well-known variable.
        /// </summary>
        public IVariableBuilder<bool> EndpointsExclude
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return __node.Variable<bool>(new QualifiedName("EndpointsExclude", nsIndex));
            }
        }

        /// <summary>
        /// Endpoints well-known variable.
        /// </summary>
        public IVariableBuilder<ArrayOf<EndpointType>> Endpoints
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return __node.Variable<ArrayOf<EndpointType>>(new QualifiedName("Endpoints", nsIndex));
            }
        }

        /// <summary>
        /// CustomConfiguration well-known variable.
        /// </summary>
        public IVariableBuilder<bool> CustomConfiguration
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return __node.Variable<bool>(new QualifiedName("CustomConfiguration", nsIndex));
            }
        }

        /// <summary>
        /// AddIdentity well-known method.
        /// </summary>
        public AddIdentityMethodBuilder AddIdentity
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return new AddIdentityMethodBuilder(__node.Child<MethodState>(new QualifiedName("AddIdentity", nsIndex)));
            }
        }

        /// <summary>
        /// RemoveIdentity well-known method.
        /// </summary>
        public RemoveIdentityMethodBuilder RemoveIdentity
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return new RemoveIdentityMethodBuilder(__node.Child<MethodState>(new QualifiedName("RemoveIdentity", nsIndex)));
            }
        }

        /// <summary>
        /// AddApplication well-known method.
        /// </summary>
        public AddApplicationMethodBuilder AddApplication
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return new AddApplicationMethodBuilder(__node.Child<MethodState>(new QualifiedName("AddApplication", nsIndex)));
            }
        }

        /// <summary>
        /// RemoveApplication well-known method.
        /// </summary>
        public RemoveApplicationMethodBuilder RemoveApplication
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return new RemoveApplicationMethodBuilder(__node.Child<MethodState>(new QualifiedName("RemoveApplication", nsIndex)));
            }
        }

        /// <summary>
        /// AddEndpoint well-known method.
        /// </summary>
        public AddEndpointMethodBuilder AddEndpoint
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return new AddEndpointMethodBuilder(__node.Child<MethodState>(new QualifiedName("AddEndpoint", nsIndex)));
            }
        }

        /// <summary>
        /// RemoveEndpoint well-known method.
        /// </summary>
        public RemoveEndpointMethodBuilder RemoveEndpoint
        {
            get
            {
                ushort nsIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                return new RemoveEndpointMethodBuilder(__node.Child<MethodState>(new QualifiedName("RemoveEndpoint", nsIndex)));
            }
        }

        /// <summary>
        /// Fluent builder for the AddApplication well-known method.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddApplicationMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            /// <summary>Initializes a new instance.</summary>
            /// <param name="node">The underlying node builder.</param>
            internal AddApplicationMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            /// <summary>Gets the underlying node builder.</summary>
            public INodeBuilder<MethodState> Builder => __node;

            /// <summary>Gets the underlying AddApplication node state.</summary>
            public MethodState Node => __node.Node;

            /// <summary>Registers a synchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public AddApplicationMethodBuilder OnCall(Action<string> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    (__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        if (__inputs.Count < 1)
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetValue(out string __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        handler(__p0);
                        return ServiceResult.Good;
                    });
                return this;
            }

            /// <summary>Registers an asynchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public AddApplicationMethodBuilder OnCall(Func<string, CancellationToken, ValueTask> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        if (__inputs.Count < 1 )
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetValue(out string __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        await handler(__p0, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                return this;
            }
        }

        /// <summary>
        /// Fluent builder for the AddEndpoint well-known method.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddEndpointMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            /// <summary>Initializes a new instance.</summary>
            /// <param name="node">The underlying node builder.</param>
            internal AddEndpointMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            /// <summary>Gets the underlying node builder.</summary>
            public INodeBuilder<MethodState> Builder => __node;

            /// <summary>Gets the underlying AddEndpoint node state.</summary>
            public MethodState Node => __node.Node;

            /// <summary>Registers a synchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public AddEndpointMethodBuilder OnCall(Action<EndpointType> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    (__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        if (__inputs.Count < 1)
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetStructure(out EndpointType __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        handler(__p0);
                        return ServiceResult.Good;
                    });
                return this;
            }

            /// <summary>Registers an asynchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public AddEndpointMethodBuilder OnCall(Func<EndpointType, CancellationToken, ValueTask> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        if (__inputs.Count < 1 )
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetStructure(out EndpointType __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        await handler(__p0, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                return this;
            }
        }

        /// <summary>
        /// Fluent builder for the AddIdentity well-known method.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddIdentityMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            /// <summary>Initializes a new instance.</summary>
            /// <param name="node">The underlying node builder.</param>
            internal AddIdentityMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            /// <summary>Gets the underlying node builder.</summary>
            public INodeBuilder<MethodState> Builder => __node;

            /// <summary>Gets the underlying AddIdentity node state.</summary>
            public MethodState Node => __node.Node;

            /// <summary>Registers a synchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public AddIdentityMethodBuilder OnCall(Action<IdentityMappingRuleType> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    (__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        if (__inputs.Count < 1)
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetStructure(out IdentityMappingRuleType __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        handler(__p0);
                        return ServiceResult.Good;
                    });
                return this;
            }

            /// <summary>Registers an asynchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public AddIdentityMethodBuilder OnCall(Func<IdentityMappingRuleType, CancellationToken, ValueTask> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        if (__inputs.Count < 1 )
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetStructure(out IdentityMappingRuleType __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        await handler(__p0, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                return this;
            }
        }

        /// <summary>
        /// Fluent builder for the RemoveApplication well-known method.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveApplicationMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            /// <summary>Initializes a new instance.</summary>
            /// <param name="node">The underlying node builder.</param>
            internal RemoveApplicationMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            /// <summary>Gets the underlying node builder.</summary>
            public INodeBuilder<MethodState> Builder => __node;

            /// <summary>Gets the underlying RemoveApplication node state.</summary>
            public MethodState Node => __node.Node;

            /// <summary>Registers a synchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public RemoveApplicationMethodBuilder OnCall(Action<string> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    (__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        if (__inputs.Count < 1)
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetValue(out string __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        handler(__p0);
                        return ServiceResult.Good;
                    });
                return this;
            }

            /// <summary>Registers an asynchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public RemoveApplicationMethodBuilder OnCall(Func<string, CancellationToken, ValueTask> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        if (__inputs.Count < 1 )
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetValue(out string __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        await handler(__p0, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                return this;
            }
        }

        /// <summary>
        /// Fluent builder for the RemoveEndpoint well-known method.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveEndpointMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            /// <summary>Initializes a new instance.</summary>
            /// <param name="node">The underlying node builder.</param>
            internal RemoveEndpointMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            /// <summary>Gets the underlying node builder.</summary>
            public INodeBuilder<MethodState> Builder => __node;

            /// <summary>Gets the underlying RemoveEndpoint node state.</summary>
            public MethodState Node => __node.Node;

            /// <summary>Registers a synchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public RemoveEndpointMethodBuilder OnCall(Action<EndpointType> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    (__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        if (__inputs.Count < 1)
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetStructure(out EndpointType __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        handler(__p0);
                        return ServiceResult.Good;
                    });
                return this;
            }

            /// <summary>Registers an asynchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public RemoveEndpointMethodBuilder OnCall(Func<EndpointType, CancellationToken, ValueTask> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        if (__inputs.Count < 1 )
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetStructure(out EndpointType __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        await handler(__p0, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                return this;
            }
        }

        /// <summary>
        /// Fluent builder for the RemoveIdentity well-known method.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveIdentityMethodBuilder
        {
            private readonly INodeBuilder<MethodState> __node;

            /// <summary>Initializes a new instance.</summary>
            /// <param name="node">The underlying node builder.</param>
            internal RemoveIdentityMethodBuilder(INodeBuilder<MethodState> node)
            {
                __node = node ?? throw new ArgumentNullException(nameof(node));
            }

            /// <summary>Gets the underlying node builder.</summary>
            public INodeBuilder<MethodState> Builder => __node;

            /// <summary>Gets the underlying RemoveIdentity node state.</summary>
            public MethodState Node => __node.Node;

            /// <summary>Registers a synchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public RemoveIdentityMethodBuilder OnCall(Action<IdentityMappingRuleType> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    (__ctx, __m, __oid, __inputs, __outputs) =>
                    {
                        if (__inputs.Count < 1)
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetStructure(out IdentityMappingRuleType __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        handler(__p0);
                        return ServiceResult.Good;
                    });
                return this;
            }

            /// <summary>Registers an asynchronous handler for the method.</summary>
            /// <param name="handler">The handler delegate; receives the typed method arguments.</param>
            /// <returns>The current builder for further configuration.</returns>
            public RemoveIdentityMethodBuilder OnCall(Func<IdentityMappingRuleType, CancellationToken, ValueTask> handler)
            {
                if (handler == null) throw new ArgumentNullException(nameof(handler));
                __node.OnCall(
                    async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                    {
                        if (__inputs.Count < 1 )
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        if (!__inputs[0].TryGetStructure(out IdentityMappingRuleType __p0))
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        await handler(__p0, __ct).ConfigureAwait(false);
                        return ServiceResult.Good;
                    });
                return this;
            }
        }

    }

}
