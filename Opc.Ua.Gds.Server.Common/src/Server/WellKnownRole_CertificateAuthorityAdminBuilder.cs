using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Server;
using Opc.Ua.Server.Fluent;


namespace Opc.Ua.Gds.Server;

/// <summary>
/// Role: CertificateAuthorityAdminRole (Well-Known)
/// </summary>
[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
internal sealed class WellKnownRole_CertificateAuthorityAdminBuilder
{
    private readonly INodeBuilder<Opc.Ua.RoleState> __node;
    internal WellKnownRole_CertificateAuthorityAdminBuilder(INodeBuilder<Opc.Ua.RoleState> node)
    {
        __node = node ?? throw new ArgumentNullException(nameof(node));
    }

    /// <summary>
    /// The underlying builder for this role node.
    /// </summary>
    public INodeBuilder<Opc.Ua.RoleState> Builder => __node;

    /// <summary>
    /// The underlying role node.
    /// </summary>
    public Opc.Ua.RoleState Node => __node.Node;

    /// <summary>
    /// Gets the Identities variable builder.
    /// </summary>
    public IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.IdentityMappingRuleType>> Identities
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return __node.Variable<Opc.Ua.ArrayOf<Opc.Ua.IdentityMappingRuleType>>(new Opc.Ua.QualifiedName("Identities", nsriDef));
        }
    }

    /// <summary>
    /// Gets the ApplicationsExclude variable builder.
    /// </summary>
    public IVariableBuilder<bool> ApplicationsExclude
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return __node.Variable<bool>(new Opc.Ua.QualifiedName("ApplicationsExclude", nsriDef));
        }
    }

    /// <summary>
    /// Gets the Applications variable builder.
    /// </summary>
    public IVariableBuilder<Opc.Ua.ArrayOf<string>> Applications
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return __node.Variable<Opc.Ua.ArrayOf<string>>(new Opc.Ua.QualifiedName("Applications", nsriDef));
        }
    }

    /// <summary>
    /// Gets the EndpointsExclude variable builder.
    /// </summary>
    public IVariableBuilder<bool> EndpointsExclude
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return __node.Variable<bool>(new Opc.Ua.QualifiedName("EndpointsExclude", nsriDef));
        }
    }

    /// <summary>
    /// Gets the Endpoints variable builder.
    /// </summary>
    public IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.EndpointType>> Endpoints
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return __node.Variable<Opc.Ua.ArrayOf<Opc.Ua.EndpointType>>(new Opc.Ua.QualifiedName("Endpoints", nsriDef));
        }
    }

    /// <summary>
    /// Gets the CustomConfiguration variable builder.
    /// </summary>
    public IVariableBuilder<bool> CustomConfiguration
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return __node.Variable<bool>(new Opc.Ua.QualifiedName("CustomConfiguration", nsriDef));
        }
    }

    /// <summary>
    /// Gets the AddIdentity method builder.
    /// </summary>
    public AddIdentityMethodBuilder AddIdentity
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return new AddIdentityMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("AddIdentity", nsriDef)));
        }
    }

    /// <summary>
    /// Gets the RemoveIdentity method builder.
    /// </summary>
    public RemoveIdentityMethodBuilder RemoveIdentity
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return new RemoveIdentityMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("RemoveIdentity", nsriDef)));
        }
    }

    /// <summary>
    /// Gets the AddApplication method builder.
    /// </summary>
    public AddApplicationMethodBuilder AddApplication
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return new AddApplicationMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("AddApplication", nsriDef)));
        }
    }

    /// <summary>
    /// Gets the RemoveApplication method builder.
    /// </summary>
    public RemoveApplicationMethodBuilder RemoveApplication
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return new RemoveApplicationMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("RemoveApplication", nsriDef)));
        }
    }

    /// <summary>
    /// Gets the AddEndpoint method builder.
    /// </summary>
    public AddEndpointMethodBuilder AddEndpoint
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return new AddEndpointMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("AddEndpoint", nsriDef)));
        }
    }

    /// <summary>
    /// Gets the RemoveEndpoint method builder.
    /// </summary>
    public RemoveEndpointMethodBuilder RemoveEndpoint
    {
        get
        {
            ushort nsriDef = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
            return new RemoveEndpointMethodBuilder(__node.Child<Opc.Ua.MethodState>(new Opc.Ua.QualifiedName("RemoveEndpoint", nsriDef)));
        }
    }

    /// <summary>
    /// Builder for the AddApplication method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class AddApplicationMethodBuilder
    {
        private readonly INodeBuilder<Opc.Ua.MethodState> __node;
        internal AddApplicationMethodBuilder(INodeBuilder<Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>
        /// The underlying builder for this method node.
        /// </summary>
        public INodeBuilder<Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// The underlying method node.
        /// </summary>
        public Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Attaches a synchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.AddApplicationMethodBuilder OnCall(
            Action<string> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetValue(out string a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                handler(a0);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Attaches an asynchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.AddApplicationMethodBuilder OnCall(
            Func<string, CancellationToken, ValueTask> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetValue(out string a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                await handler(a0, __ct).ConfigureAwait(false);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Builder for the AddEndpoint method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class AddEndpointMethodBuilder
    {
        private readonly INodeBuilder<Opc.Ua.MethodState> __node;
        internal AddEndpointMethodBuilder(INodeBuilder<Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>
        /// The underlying builder for this method node.
        /// </summary>
        public INodeBuilder<Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// The underlying method node.
        /// </summary>
        public Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Attaches a synchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.AddEndpointMethodBuilder OnCall(
            Action<Opc.Ua.EndpointType> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetStructure(out Opc.Ua.EndpointType a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                handler(a0);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Attaches an asynchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.AddEndpointMethodBuilder OnCall(
            Func<Opc.Ua.EndpointType, CancellationToken, ValueTask> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetStructure(out Opc.Ua.EndpointType a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                await handler(a0, __ct).ConfigureAwait(false);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Builder for the AddIdentity method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class AddIdentityMethodBuilder
    {
        private readonly INodeBuilder<Opc.Ua.MethodState> __node;
        internal AddIdentityMethodBuilder(INodeBuilder<Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>
        /// The underlying builder for this method node.
        /// </summary>
        public INodeBuilder<Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// The underlying method node.
        /// </summary>
        public Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Attaches a synchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.AddIdentityMethodBuilder OnCall(
            Action<Opc.Ua.IdentityMappingRuleType> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetStructure(out Opc.Ua.IdentityMappingRuleType a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                handler(a0);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Attaches an asynchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.AddIdentityMethodBuilder OnCall(
            Func<Opc.Ua.IdentityMappingRuleType, CancellationToken, ValueTask> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetStructure(out Opc.Ua.IdentityMappingRuleType a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                await handler(a0, __ct).ConfigureAwait(false);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Builder for the RemoveApplication method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class RemoveApplicationMethodBuilder
    {
        private readonly INodeBuilder<Opc.Ua.MethodState> __node;
        internal RemoveApplicationMethodBuilder(INodeBuilder<Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>
        /// The underlying builder for this method node.
        /// </summary>
        public INodeBuilder<Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// The underlying method node.
        /// </summary>
        public Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Attaches a synchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.RemoveApplicationMethodBuilder OnCall(
            Action<string> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetValue(out string a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                handler(a0);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Attaches an asynchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.RemoveApplicationMethodBuilder OnCall(
            Func<string, CancellationToken, ValueTask> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetValue(out string a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                await handler(a0, __ct).ConfigureAwait(false);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Builder for the RemoveEndpoint method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class RemoveEndpointMethodBuilder
    {
        private readonly INodeBuilder<Opc.Ua.MethodState> __node;
        internal RemoveEndpointMethodBuilder(INodeBuilder<Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>
        /// The underlying builder for this method node.
        /// </summary>
        public INodeBuilder<Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// The underlying method node.
        /// </summary>
        public Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Attaches a synchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.RemoveEndpointMethodBuilder OnCall(
            Action<Opc.Ua.EndpointType> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetStructure(out Opc.Ua.EndpointType a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                handler(a0);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Attaches an asynchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.RemoveEndpointMethodBuilder OnCall(
            Func<Opc.Ua.EndpointType, CancellationToken, ValueTask> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetStructure(out Opc.Ua.EndpointType a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                await handler(a0, __ct).ConfigureAwait(false);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Builder for the RemoveIdentity method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class RemoveIdentityMethodBuilder
    {
        private readonly INodeBuilder<Opc.Ua.MethodState> __node;
        internal RemoveIdentityMethodBuilder(INodeBuilder<Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new ArgumentNullException(nameof(node));
        }

        /// <summary>
        /// The underlying builder for this method node.
        /// </summary>
        public INodeBuilder<Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// The underlying method node.
        /// </summary>
        public Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Attaches a synchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.RemoveIdentityMethodBuilder OnCall(
            Action<Opc.Ua.IdentityMappingRuleType> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetStructure(out Opc.Ua.IdentityMappingRuleType a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                handler(a0);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Attaches an asynchronous call handler for this method.
        /// </summary>
        public WellKnownRole_CertificateAuthorityAdminBuilder.RemoveIdentityMethodBuilder OnCall(
            Func<Opc.Ua.IdentityMappingRuleType, CancellationToken, ValueTask> handler)
        {
            if (handler == null) throw new ArgumentNullException(nameof(handler));
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 1) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                if (!__inputs[0].TryGetStructure(out Opc.Ua.IdentityMappingRuleType a0)) return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                await handler(a0, __ct).ConfigureAwait(false);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }
}
