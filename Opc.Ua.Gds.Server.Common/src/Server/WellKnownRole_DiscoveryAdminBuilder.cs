#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Opc.Ua.Gds.Server
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Opc.Ua.Server;
    using Opc.Ua.Server.Fluent;

    /// <summary>
    /// Builder for the Discovery Administrators Role node.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class WellKnownRole_DiscoveryAdminBuilder
    {
        private readonly INodeBuilder<RoleState> _node;

        internal WellKnownRole_DiscoveryAdminBuilder(INodeBuilder<RoleState> node)
        {
            _node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>
        /// The underlying node builder.
        /// </summary>
        public INodeBuilder<RoleState> Builder => _node;

        /// <summary>
        /// The role node.
        /// </summary>
        public RoleState Node => _node.Node;

        /// <summary>
        /// Builder for the Identities variable.
        /// </summary>
        public IVariableBuilder<ArrayOf<IdentityMappingRuleType>> Identities
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return _node.Variable<ArrayOf<IdentityMappingRuleType>>(new QualifiedName("Identities", namespaceIndex));
            }
        }

        /// <summary>
        /// Builder for the ApplicationsExclude variable.
        /// </summary>
        public IVariableBuilder<bool> ApplicationsExclude
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return _node.Variable<bool>(new QualifiedName("ApplicationsExclude", namespaceIndex));
            }
        }

        /// <summary>
        /// Builder for the Applications variable.
        /// </summary>
        public IVariableBuilder<ArrayOf<string>> Applications
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return _node.Variable<ArrayOf<string>>(new QualifiedName("Applications", namespaceIndex));
            }
        }

        /// <summary>
        /// Builder for the EndpointsExclude variable.
        /// </summary>
        public IVariableBuilder<bool> EndpointsExclude
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return _node.Variable<bool>(new QualifiedName("EndpointsExclude", namespaceIndex));
            }
        }

        /// <summary>
        /// Builder for the Endpoints variable.
        /// </summary>
        public IVariableBuilder<ArrayOf<EndpointType>> Endpoints
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return _node.Variable<ArrayOf<EndpointType>>(new QualifiedName("Endpoints", namespaceIndex));
            }
        }

        /// <summary>
        /// Builder for the CustomConfiguration variable.
        /// </summary>
        public IVariableBuilder<bool> CustomConfiguration
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return _node.Variable<bool>(new QualifiedName("CustomConfiguration", namespaceIndex));
            }
        }

        /// <summary>
        /// Builder for the AddIdentity method.
        /// </summary>
        public AddIdentityMethodBuilder AddIdentity
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new AddIdentityMethodBuilder(_node.Child<MethodState>(new QualifiedName("AddIdentity", namespaceIndex)));
            }
        }

        /// <summary>
        /// Builder for the RemoveIdentity method.
        /// </summary>
        public RemoveIdentityMethodBuilder RemoveIdentity
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new RemoveIdentityMethodBuilder(_node.Child<MethodState>(new QualifiedName("RemoveIdentity", namespaceIndex)));
            }
        }

        /// <summary>
        /// Builder for the AddApplication method.
        /// </summary>
        public AddApplicationMethodBuilder AddApplication
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new AddApplicationMethodBuilder(_node.Child<MethodState>(new QualifiedName("AddApplication", namespaceIndex)));
            }
        }

        /// <summary>
        /// Builder for the RemoveApplication method.
        /// </summary>
        public RemoveApplicationMethodBuilder RemoveApplication
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new RemoveApplicationMethodBuilder(_node.Child<MethodState>(new QualifiedName("RemoveApplication", namespaceIndex)));
            }
        }

        /// <summary>
        /// Builder for the AddEndpoint method.
        /// </summary>
        public AddEndpointMethodBuilder AddEndpoint
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new AddEndpointMethodBuilder(_node.Child<MethodState>(new QualifiedName("AddEndpoint", namespaceIndex)));
            }
        }

        /// <summary>
        /// Builder for the RemoveEndpoint method.
        /// </summary>
        public RemoveEndpointMethodBuilder RemoveEndpoint
        {
            get
            {
                ushort namespaceIndex = _node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new RemoveEndpointMethodBuilder(_node.Child<MethodState>(new QualifiedName("RemoveEndpoint", namespaceIndex)));
            }
        }

        /// <summary>
        /// Builder for the AddApplication method; takes an application URI.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddApplicationMethodBuilder
        {
            private readonly INodeBuilder<MethodState> _node;

            internal AddApplicationMethodBuilder(INodeBuilder<MethodState> node)
            {
                _node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => _node;

            public MethodState Node => _node.Node;

            public AddApplicationMethodBuilder OnCall(Action<string> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2(
                    (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetValue(out string applicationUri))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        handler(applicationUri);
                        return ServiceResult.Good;
                    }));
                return this;
            }

            public AddApplicationMethodBuilder OnCall(Func<string, CancellationToken, ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2Async(
                    async (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetValue(out string applicationUri))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        await handler(applicationUri, cancellationToken).ConfigureAwait(false);
                        return ServiceResult.Good;
                    }));
                return this;
            }
        }

        /// <summary>
        /// Builder for the AddEndpoint method; takes an endpoint.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddEndpointMethodBuilder
        {
            private readonly INodeBuilder<MethodState> _node;

            internal AddEndpointMethodBuilder(INodeBuilder<MethodState> node)
            {
                _node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => _node;

            public MethodState Node => _node.Node;

            public AddEndpointMethodBuilder OnCall(Action<EndpointType> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2(
                    (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetStructure<EndpointType>(out EndpointType endpoint))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        handler(endpoint);
                        return ServiceResult.Good;
                    }));
                return this;
            }

            public AddEndpointMethodBuilder OnCall(Func<EndpointType, CancellationToken, ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2Async(
                    async (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetStructure<EndpointType>(out EndpointType endpoint))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        await handler(endpoint, cancellationToken).ConfigureAwait(false);
                        return ServiceResult.Good;
                    }));
                return this;
            }
        }

        /// <summary>
        /// Builder for the AddIdentity method; takes an identity mapping rule.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddIdentityMethodBuilder
        {
            private readonly INodeBuilder<MethodState> _node;

            internal AddIdentityMethodBuilder(INodeBuilder<MethodState> node)
            {
                _node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => _node;

            public MethodState Node => _node.Node;

            public AddIdentityMethodBuilder OnCall(Action<IdentityMappingRuleType> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2(
                    (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetStructure<IdentityMappingRuleType>(out IdentityMappingRuleType identity))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        handler(identity);
                        return ServiceResult.Good;
                    }));
                return this;
            }

            public AddIdentityMethodBuilder OnCall(Func<IdentityMappingRuleType, CancellationToken, ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2Async(
                    async (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetStructure<IdentityMappingRuleType>(out IdentityMappingRuleType identity))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        await handler(identity, cancellationToken).ConfigureAwait(false);
                        return ServiceResult.Good;
                    }));
                return this;
            }
        }

        /// <summary>
        /// Builder for the RemoveApplication method; takes an application URI.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveApplicationMethodBuilder
        {
            private readonly INodeBuilder<MethodState> _node;

            internal RemoveApplicationMethodBuilder(INodeBuilder<MethodState> node)
            {
                _node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => _node;

            public MethodState Node => _node.Node;

            public RemoveApplicationMethodBuilder OnCall(Action<string> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2(
                    (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetValue(out string applicationUri))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        handler(applicationUri);
                        return ServiceResult.Good;
                    }));
                return this;
            }

            public RemoveApplicationMethodBuilder OnCall(Func<string, CancellationToken, ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2Async(
                    async (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetValue(out string applicationUri))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        await handler(applicationUri, cancellationToken).ConfigureAwait(false);
                        return ServiceResult.Good;
                    }));
                return this;
            }
        }

        /// <summary>
        /// Builder for the RemoveEndpoint method; takes an endpoint.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveEndpointMethodBuilder
        {
            private readonly INodeBuilder<MethodState> _node;

            internal RemoveEndpointMethodBuilder(INodeBuilder<MethodState> node)
            {
                _node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => _node;

            public MethodState Node => _node.Node;

            public RemoveEndpointMethodBuilder OnCall(Action<EndpointType> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2(
                    (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetStructure<EndpointType>(out EndpointType endpoint))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        handler(endpoint);
                        return ServiceResult.Good;
                    }));
                return this;
            }

            public RemoveEndpointMethodBuilder OnCall(Func<EndpointType, CancellationToken, ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2Async(
                    async (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetStructure<EndpointType>(out EndpointType endpoint))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        await handler(endpoint, cancellationToken).ConfigureAwait(false);
                        return ServiceResult.Good;
                    }));
                return this;
            }
        }

        /// <summary>
        /// Builder for the RemoveIdentity method; takes an identity mapping rule.
        /// </summary>
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveIdentityMethodBuilder
        {
            private readonly INodeBuilder<MethodState> _node;

            internal RemoveIdentityMethodBuilder(INodeBuilder<MethodState> node)
            {
                _node = node ?? throw new ArgumentNullException(nameof(node));
            }

            public INodeBuilder<MethodState> Builder => _node;

            public MethodState Node => _node.Node;

            public RemoveIdentityMethodBuilder OnCall(Action<IdentityMappingRuleType> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2(
                    (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetStructure<IdentityMappingRuleType>(out IdentityMappingRuleType identity))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        handler(identity);
                        return ServiceResult.Good;
                    }));
                return this;
            }

            public RemoveIdentityMethodBuilder OnCall(Func<IdentityMappingRuleType, CancellationToken, ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new ArgumentNullException(nameof(handler));
                }

                _node.OnCall(new GenericMethodCalledEventHandler2Async(
                    async (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputArguments, List<Variant> outputArguments, CancellationToken cancellationToken) =>
                    {
                        if (inputArguments.Count < 1)
                        {
                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                        }
                        if (!inputArguments[0].TryGetStructure<IdentityMappingRuleType>(out IdentityMappingRuleType identity))
                        {
                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                        }
                        await handler(identity, cancellationToken).ConfigureAwait(false);
                        return ServiceResult.Good;
                    }));
                return this;
            }
        }
    }
}
