#nullable enable
namespace Opc.Ua.Gds.Server;

/// <summary>
/// Fluent builder for <see cref="CertificateDirectoryState"/> node.
/// </summary>
internal sealed partial class DirectoryBuilder
{
    /// <summary>
    /// Initializes a new builder wrapping the specified node.
    /// </summary>
    /// <param name="node">The node builder to wrap.</param>
    /// <exception cref="global::System.ArgumentNullException"><paramref name="node"/> is null.</exception>
    internal DirectoryBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.Gds.CertificateDirectoryState> node)
    {
        // Every property dereferences __node, so this check is the only guard against wrapping a
        // null builder.
        __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
    }

    /// <summary>
    /// The field is readonly, so a builder always wraps the same node for its whole lifetime.
    /// </summary>
    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.Gds.CertificateDirectoryState> __node;

    /// <summary>
    /// Gets the underlying node builder.
    /// </summary>
    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.Gds.CertificateDirectoryState> Builder => __node;

    /// <summary>
    /// Gets the underlying typed node.
    /// </summary>
    public global::Opc.Ua.Gds.CertificateDirectoryState Node => __node.Node;

    /// <summary>
    /// Gets a builder for the 'Applications' child node.
    /// </summary>
    public ApplicationsBuilder Applications
    {
        get
        {
            // GetIndexOrAppend adds the GDS namespace URI to the context's table if it is absent,
            // so reading this property can grow that table. The QualifiedName stores the index,
            // not the URI, so the index must come from the same context the node belongs to.
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            // A new builder is created on every access and nothing is cached. Two reads give two
            // wrappers around the same child browse name.
            return new ApplicationsBuilder(__node.Child<global::Opc.Ua.FolderState>(new global::Opc.Ua.QualifiedName(@"Applications", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'FindApplications' child node.
    /// </summary>
    public FindApplicationsMethodBuilder FindApplications
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new FindApplicationsMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"FindApplications", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'RegisterApplication' child node.
    /// </summary>
    public RegisterApplicationMethodBuilder RegisterApplication
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new RegisterApplicationMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"RegisterApplication", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'UpdateApplication' child node.
    /// </summary>
    public UpdateApplicationMethodBuilder UpdateApplication
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new UpdateApplicationMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"UpdateApplication", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'UnregisterApplication' child node.
    /// </summary>
    public UnregisterApplicationMethodBuilder UnregisterApplication
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new UnregisterApplicationMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"UnregisterApplication", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'GetApplication' child node.
    /// </summary>
    public GetApplicationMethodBuilder GetApplication
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new GetApplicationMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"GetApplication", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'QueryApplications' child node.
    /// </summary>
    public QueryApplicationsMethodBuilder QueryApplications
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new QueryApplicationsMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"QueryApplications", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'QueryServers' child node.
    /// </summary>
    public QueryServersMethodBuilder QueryServers
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new QueryServersMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"QueryServers", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'CertificateGroups' child node.
    /// </summary>
    public CertificateGroupsBuilder CertificateGroups
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new CertificateGroupsBuilder(__node.Child<global::Opc.Ua.CertificateGroupFolderState>(new global::Opc.Ua.QualifiedName(@"CertificateGroups", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'StartSigningRequest' child node.
    /// </summary>
    public StartSigningRequestMethodBuilder StartSigningRequest
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new StartSigningRequestMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"StartSigningRequest", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'StartNewKeyPairRequest' child node.
    /// </summary>
    public StartNewKeyPairRequestMethodBuilder StartNewKeyPairRequest
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new StartNewKeyPairRequestMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"StartNewKeyPairRequest", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'FinishRequest' child node.
    /// </summary>
    public FinishRequestMethodBuilder FinishRequest
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new FinishRequestMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"FinishRequest", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'RevokeCertificate' child node.
    /// </summary>
    public RevokeCertificateMethodBuilder RevokeCertificate
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new RevokeCertificateMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"RevokeCertificate", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'GetCertificateGroups' child node.
    /// </summary>
    public GetCertificateGroupsMethodBuilder GetCertificateGroups
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new GetCertificateGroupsMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"GetCertificateGroups", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'GetCertificates' child node.
    /// </summary>
    public GetCertificatesMethodBuilder GetCertificates
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new GetCertificatesMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"GetCertificates", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'GetTrustList' child node.
    /// </summary>
    public GetTrustListMethodBuilder GetTrustList
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new GetTrustListMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"GetTrustList", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'GetCertificateStatus' child node.
    /// </summary>
    public GetCertificateStatusMethodBuilder GetCertificateStatus
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new GetCertificateStatusMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"GetCertificateStatus", nsIdx)));
        }
    }

    /// <summary>
    /// Gets a builder for the 'CheckRevocationStatus' child node.
    /// </summary>
    public CheckRevocationStatusMethodBuilder CheckRevocationStatus
    {
        get
        {
            var nsIdx = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/");
            return new CheckRevocationStatusMethodBuilder(__node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName(@"CheckRevocationStatus", nsIdx)));
        }
    }
    /// <summary>
    /// Fluent builder for <see cref="global::Opc.Ua.MethodState"/> node.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class CheckRevocationStatusMethodBuilder
    {
        /// <summary>
        /// Initializes a new builder wrapping the specified node.
        /// </summary>
        /// <param name="node">The node builder to wrap.</param>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="node"/> is null.</exception>
        internal CheckRevocationStatusMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
        }

        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

        /// <summary>
        /// Gets the underlying node builder.
        /// </summary>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// Gets the underlying typed node.
        /// </summary>
        public global::Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Registers a handler to execute when the method is called.
        /// The handler should throw <see cref="global::Opc.Ua.ServiceResultException"/> on error.
        /// </summary>
        /// <param name="handler">Returns out: (statusInfo, revokeTime).</param>
        /// <returns>This builder for fluent chaining.</returns>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="handler"/> is null.</exception>
        public CheckRevocationStatusMethodBuilder OnCall(global::System.Func<global::Opc.Ua.ByteString, (global::Opc.Ua.StatusCode, global::Opc.Ua.DateTimeUtc)> handler)
        {
            // Null is rejected at registration, so the call-time lambda can invoke handler without
            // checking it again.
            if (handler == null)
            {
                throw new global::System.ArgumentNullException(nameof(handler));
            }
            // The lambda captures handler. The context, method and object id it receives are not
            // used here.
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                // Only a lower bound is checked, so inputs beyond the first are ignored. An empty
                // input list returns BadArgumentsMissing without calling the handler.
                if (__inputs.Count < 1)
                {
                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                }
                // An input of another type returns BadInvalidArgument, and the handler is never
                // invoked.
                if (!__inputs[0].TryGetValue<global::Opc.Ua.ByteString>(out var certificate))
                {
                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                }
                // If the handler throws, the exception leaves this lambda before any output is
                // assigned, so no partial results are written.
                var result = handler(certificate);
                // Outputs are written by position, so Item1 (statusInfo) must go to slot 0 and
                // Item2 (revokeTime) to slot 1. This assumes the output list already holds at
                // least two slots, since nothing here adds entries.
                __outputs[0] = global::Opc.Ua.Variant.From(result.Item1);
                __outputs[1] = global::Opc.Ua.Variant.From(result.Item2);
                // Good is returned only after every output slot has been assigned; the early
                // returns above leave all outputs untouched.
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Registers an asynchronous handler to execute when the method is called.
        /// The handler should throw <see cref="global::Opc.Ua.ServiceResultException"/> on error.
        /// </summary>
        /// <param name="handler">Returns out: (statusInfo, revokeTime).</param>
        /// <returns>This builder for fluent chaining.</returns>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="handler"/> is null.</exception>
        public CheckRevocationStatusMethodBuilder OnCall(global::System.Func<global::Opc.Ua.ByteString, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<(global::Opc.Ua.StatusCode, global::Opc.Ua.DateTimeUtc)>> handler)
        {
            if (handler == null)
            {
                throw new global::System.ArgumentNullException(nameof(handler));
            }
            // The call's cancellation token is passed through to the handler. The argument checks
            // before the await run synchronously and ignore it.
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 1)
                {
                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                }
                if (!__inputs[0].TryGetValue<global::Opc.Ua.ByteString>(out var certificate))
                {
                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                }
                // With ConfigureAwait(false), the outputs may be written on a different thread
                // than the one that started the call. Nothing after the await relies on the
                // original context.
                var result = await handler(certificate, __ct).ConfigureAwait(false);
                // Same positional order as the synchronous overload: slot 0 gets statusInfo and
                // slot 1 gets revokeTime.
                __outputs[0] = global::Opc.Ua.Variant.From(result.Item1);
                __outputs[1] = global::Opc.Ua.Variant.From(result.Item2);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Fluent builder for <see cref="global::Opc.Ua.MethodState"/> node.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class FindApplicationsMethodBuilder
    {
        /// <summary>
        /// Initializes a new builder wrapping the specified node.
        /// </summary>
        /// <param name="node">The node builder to wrap.</param>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="node"/> is null.</exception>
        internal FindApplicationsMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
        }

        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

        /// <summary>
        /// Gets the underlying node builder.
        /// </summary>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// Gets the underlying typed node.
        /// </summary>
        public global::Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Registers a handler to execute when the method is called.
        /// The handler should throw <see cref="global::Opc.Ua.ServiceResultException"/> on error.
        /// </summary>
        /// <param name="handler">Returns out: applications.</param>
        /// <returns>This builder for fluent chaining.</returns>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="handler"/> is null.</exception>
        public FindApplicationsMethodBuilder OnCall(global::System.Func<string, global::Opc.Ua.ArrayOf<global::Opc.Ua.Gds.ApplicationRecordDataType>> handler)
        {
            if (handler == null)
            {
                throw new global::System.ArgumentNullException(nameof(handler));
            }
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                if (__inputs.Count < 1)
                {
                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                }
                if (!__inputs[0].TryGetValue<string>(out var applicationUri))
                {
                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                }
                var result = handler(applicationUri);
                // The result is an array of structures, so it is wrapped with FromStructure rather
                // than From, which the scalar and ByteString outputs use.
                __outputs[0] = global::Opc.Ua.Variant.FromStructure(result);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Registers an asynchronous handler to execute when the method is called.
        /// The handler should throw <see cref="global::Opc.Ua.ServiceResultException"/> on error.
        /// </summary>
        /// <param name="handler">Returns out: applications.</param>
        /// <returns>This builder for fluent chaining.</returns>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="handler"/> is null.</exception>
        public FindApplicationsMethodBuilder OnCall(global::System.Func<string, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ArrayOf<global::Opc.Ua.Gds.ApplicationRecordDataType>>> handler)
        {
            if (handler == null)
            {
                throw new global::System.ArgumentNullException(nameof(handler));
            }
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 1)
                {
                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                }
                if (!__inputs[0].TryGetValue<string>(out var applicationUri))
                {
                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                }
                var result = await handler(applicationUri, __ct).ConfigureAwait(false);
                __outputs[0] = global::Opc.Ua.Variant.FromStructure(result);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Fluent builder for <see cref="global::Opc.Ua.MethodState"/> node.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed partial class FinishRequestMethodBuilder
    {
        /// <summary>
        /// Initializes a new builder wrapping the specified node.
        /// </summary>
        /// <param name="node">The node builder to wrap.</param>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="node"/> is null.</exception>
        internal FinishRequestMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
        {
            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
        }

        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

        /// <summary>
        /// Gets the underlying node builder.
        /// </summary>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

        /// <summary>
        /// Gets the underlying typed node.
        /// </summary>
        public global::Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Registers a handler to execute when the method is called.
        /// The handler should throw <see cref="global::Opc.Ua.ServiceResultException"/> on error.
        /// </summary>
        /// <param name="handler">Returns out: (certificate, privateKey, issuerCertificates).</param>
        /// <returns>This builder for fluent chaining.</returns>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="handler"/> is null.</exception>
        public FinishRequestMethodBuilder OnCall(global::System.Func<global::Opc.Ua.NodeId, global::Opc.Ua.NodeId, (global::Opc.Ua.ByteString, global::Opc.Ua.ByteString, global::Opc.Ua.ArrayOf<global::Opc.Ua.ByteString>)> handler)
        {
            if (handler == null)
            {
                throw new global::System.ArgumentNullException(nameof(handler));
            }
            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
            {
                // Both ids are required. With fewer than two inputs the call fails before either
                // one is read.
                if (__inputs.Count < 2)
                {
                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                }
                // Inputs are checked in order, so a bad applicationId returns BadInvalidArgument
                // before requestId is looked at.
                if (!__inputs[0].TryGetValue<global::Opc.Ua.NodeId>(out var applicationId))
                {
                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                }
                if (!__inputs[1].TryGetValue<global::Opc.Ua.NodeId>(out var requestId))
                {
                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                }
                // The handler runs only after both ids have been read with the expected type.
                var result = handler(applicationId, requestId);
                // Tuple items map by position: certificate to slot 0, privateKey to slot 1 and
                // issuerCertificates to slot 2. Three output slots must already exist.
                __outputs[0] = global::Opc.Ua.Variant.From(result.Item1);
                __outputs[1] = global::Opc.Ua.Variant.From(result.Item2);
                __outputs[2] = global::Opc.Ua.Variant.From(result.Item3);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Registers an asynchronous handler to execute when the method is called.
        /// The handler should throw <see cref="global::Opc.Ua.ServiceResultException"/> on error.
        /// </summary>
        /// <param name="handler">Returns out: (certificate, privateKey, issuerCertificates).</param>
        /// <returns>This builder for fluent chaining.</returns>
        /// <exception cref="global::System.ArgumentNullException"><paramref name="handler"/> is null.</exception>
        public FinishRequestMethodBuilder OnCall(global::System.Func<global::Opc.Ua.NodeId, global::Opc.Ua.NodeId, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<(global::Opc.Ua.ByteString, global::Opc.Ua.ByteString, global::Opc.Ua.ArrayOf<global::Opc.Ua.ByteString>)>> handler)
        {
            if (handler == null)
            {
                throw new global::System.ArgumentNullException(nameof(handler));
            }
            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
            {
                if (__inputs.Count < 2)
                {
                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                }
                if (!__inputs[0].TryGetValue<global::Opc.Ua.NodeId>(out var applicationId))
                {
                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                }
                if (!__inputs[1].TryGetValue<global::Opc.Ua.NodeId>(out var requestId))
                {
                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                }
                var result = await handler(applicationId, requestId, __ct).ConfigureAwait(false);
                // Same positional mapping as the synchronous overload, applied after the awaited
                // handler completes.
                __outputs[0] = global::Opc.Ua.Variant.From(result.Item1);
                __outputs[1] = global::Opc.Ua.Variant.From(result.Item2);
                __outputs[2] = global::Opc.Ua.Variant.From(result.Item3);
                return Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }
}
