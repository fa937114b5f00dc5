using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// Wraps an <see cref="Opc.Ua.RoleState"/>-typed <see cref="Opc.Ua.Server.Fluent.INodeBuilder"/>
    /// with sub-builder accessors for each method binding present on this node. The underlying
    /// builder remains accessible via the <see cref="Builder"/> property for ordinary
    /// fluent chaining.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class WellKnownRole_KeyCredentialAdminBuilder
    {
        private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.RoleState> m_node;

        internal WellKnownRole_KeyCredentialAdminBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.RoleState> node)
        {
            m_node = node ?? throw new System.ArgumentNullException(nameof(node));
        }

        public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.RoleState> Builder => m_node;

        public Opc.Ua.RoleState Node => m_node.Node;

        /// <summary>Used to access the Identities child.</summary>
        public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.IdentityMappingRuleType>> Identities
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return m_node.Variable<Opc.Ua.ArrayOf<Opc.Ua.IdentityMappingRuleType>>(
                    new Opc.Ua.QualifiedName("Identities", __ns1));
            }
        }

        /// <summary>Used to access the ApplicationsExclude child.</summary>
        public Opc.Ua.Server.Fluent.IVariableBuilder<bool> ApplicationsExclude
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return m_node.Variable<bool>(
                    new Opc.Ua.QualifiedName("ApplicationsExclude", __ns1));
            }
        }

        /// <summary>Used to access the Applications child.</summary>
        public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ArrayOf<string>> Applications
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return m_node.Variable<Opc.Ua.ArrayOf<string>>(
                    new Opc.Ua.QualifiedName("Applications", __ns1));
            }
        }

        /// <summary>Used to access the EndpointsExclude child.</summary>
        public Opc.Ua.Server.Fluent.IVariableBuilder<bool> EndpointsExclude
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return m_node.Variable<bool>(
                    new Opc.Ua.QualifiedName("EndpointsExclude", __ns1));
            }
        }

        /// <summary>Used to access the Endpoints child.</summary>
        public Opc.Ua.Server.Fluent.IVariableBuilder<Opc.Ua.ArrayOf<Opc.Ua.EndpointType>> Endpoints
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return m_node.Variable<Opc.Ua.ArrayOf<Opc.Ua.EndpointType>>(
                    new Opc.Ua.QualifiedName("Endpoints", __ns1));
            }
        }

        /// <summary>Used to access the CustomConfiguration child.</summary>
        public Opc.Ua.Server.Fluent.IVariableBuilder<bool> CustomConfiguration
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return m_node.Variable<bool>(
                    new Opc.Ua.QualifiedName("CustomConfiguration", __ns1));
            }
        }

        /// <summary>Used to access the AddIdentity child.</summary>
        public AddIdentityMethodBuilder AddIdentity
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new AddIdentityMethodBuilder(m_node.Child<Opc.Ua.MethodState>(
                    new Opc.Ua.QualifiedName("AddIdentity", __ns1)));
            }
        }

        /// <summary>Used to access the RemoveIdentity child.</summary>
        public RemoveIdentityMethodBuilder RemoveIdentity
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new RemoveIdentityMethodBuilder(m_node.Child<Opc.Ua.MethodState>(
                    new Opc.Ua.QualifiedName("RemoveIdentity", __ns1)));
            }
        }

        /// <summary>Used to access the AddApplication child.</summary>
        public AddApplicationMethodBuilder AddApplication
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new AddApplicationMethodBuilder(m_node.Child<Opc.Ua.MethodState>(
                    new Opc.Ua.QualifiedName("AddApplication", __ns1)));
            }
        }

        /// <summary>Used to access the RemoveApplication child.</summary>
        public RemoveApplicationMethodBuilder RemoveApplication
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new RemoveApplicationMethodBuilder(m_node.Child<Opc.Ua.MethodState>(
                    new Opc.Ua.QualifiedName("RemoveApplication", __ns1)));
            }
        }

        /// <summary>Used to access the AddEndpoint child.</summary>
        public AddEndpointMethodBuilder AddEndpoint
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new AddEndpointMethodBuilder(m_node.Child<Opc.Ua.MethodState>(
                    new Opc.Ua.QualifiedName("AddEndpoint", __ns1)));
            }
        }

        /// <summary>Used to access the RemoveEndpoint child.</summary>
        public RemoveEndpointMethodBuilder RemoveEndpoint
        {
            get
            {
                ushort __ns1 = m_node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                return new RemoveEndpointMethodBuilder(m_node.Child<Opc.Ua.MethodState>(
                    new Opc.Ua.QualifiedName("RemoveEndpoint", __ns1)));
            }
        }

        /// <summary>
        /// Typed builder for the AddApplication method bound to
        /// this node, exposing OnCall overloads bound to typed input/output arguments.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddApplicationMethodBuilder
        {
            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> m_node;

            internal AddApplicationMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
            {
                m_node = node ?? throw new System.ArgumentNullException(nameof(node));
            }

            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => m_node;

            public Opc.Ua.MethodState Node => m_node.Node;

            /// <summary>
            /// Binds a synchronous typed method handler. Unmarshals inputs from the call envelope,
            /// invokes the handler, and (for methods with output arguments) marshals results back.
            /// </summary>
            public AddApplicationMethodBuilder OnCall(System.Action<string> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall((Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetValue(out string applicationUri))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    handler(applicationUri);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }

            /// <summary>
            /// Binds an asynchronous typed method handler. Unmarshals inputs from the call
            /// envelope, awaits the handler, and (for methods with output arguments) marshals
            /// results back.
            /// </summary>
            public AddApplicationMethodBuilder OnCall(System.Func<string, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall(async (Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs, System.Threading.CancellationToken __ct) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetValue(out string applicationUri))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    await handler(applicationUri, __ct).ConfigureAwait(false);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }
        }

        /// <summary>
        /// Typed builder for the AddEndpoint method bound to
        /// this node, exposing OnCall overloads bound to typed input/output arguments.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddEndpointMethodBuilder
        {
            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> m_node;

            internal AddEndpointMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
            {
                m_node = node ?? throw new System.ArgumentNullException(nameof(node));
            }

            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => m_node;

            public Opc.Ua.MethodState Node => m_node.Node;

            /// <summary>
            /// Binds a synchronous typed method handler. Unmarshals inputs from the call envelope,
            /// invokes the handler, and (for methods with output arguments) marshals results back.
            /// </summary>
            public AddEndpointMethodBuilder OnCall(System.Action<Opc.Ua.EndpointType> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall((Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetStructure(out Opc.Ua.EndpointType endpoint))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    handler(endpoint);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }

            /// <summary>
            /// Binds an asynchronous typed method handler. Unmarshals inputs from the call
            /// envelope, awaits the handler, and (for methods with output arguments) marshals
            /// results back.
            /// </summary>
            public AddEndpointMethodBuilder OnCall(System.Func<Opc.Ua.EndpointType, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall(async (Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs, System.Threading.CancellationToken __ct) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetStructure(out Opc.Ua.EndpointType endpoint))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    await handler(endpoint, __ct).ConfigureAwait(false);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }
        }

        /// <summary>
        /// Typed builder for the AddIdentity method bound to
        /// this node, exposing OnCall overloads bound to typed input/output arguments.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class AddIdentityMethodBuilder
        {
            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> m_node;

            internal AddIdentityMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
            {
                m_node = node ?? throw new System.ArgumentNullException(nameof(node));
            }

            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => m_node;

            public Opc.Ua.MethodState Node => m_node.Node;

            /// <summary>
            /// Binds a synchronous typed method handler. Unmarshals inputs from the call envelope,
            /// invokes the handler, and (for methods with output arguments) marshals results back.
            /// </summary>
            public AddIdentityMethodBuilder OnCall(System.Action<Opc.Ua.IdentityMappingRuleType> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall((Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetStructure(out Opc.Ua.IdentityMappingRuleType identity))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    handler(identity);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }

            /// <summary>
            /// Binds an asynchronous typed method handler. Unmarshals inputs from the call
            /// envelope, awaits the handler, and (for methods with output arguments) marshals
            /// results back.
            /// </summary>
            public AddIdentityMethodBuilder OnCall(System.Func<Opc.Ua.IdentityMappingRuleType, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall(async (Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs, System.Threading.CancellationToken __ct) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetStructure(out Opc.Ua.IdentityMappingRuleType identity))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    await handler(identity, __ct).ConfigureAwait(false);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }
        }

        /// <summary>
        /// Typed builder for the RemoveApplication method bound to
        /// this node, exposing OnCall overloads bound to typed input/output arguments.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveApplicationMethodBuilder
        {
            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> m_node;

            internal RemoveApplicationMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
            {
                m_node = node ?? throw new System.ArgumentNullException(nameof(node));
            }

            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => m_node;

            public Opc.Ua.MethodState Node => m_node.Node;

            /// <summary>
            /// Binds a synchronous typed method handler. Unmarshals inputs from the call envelope,
            /// invokes the handler, and (for methods with output arguments) marshals results back.
            /// </summary>
            public RemoveApplicationMethodBuilder OnCall(System.Action<string> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall((Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetValue(out string applicationUri))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    handler(applicationUri);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }

            /// <summary>
            /// Binds an asynchronous typed method handler. Unmarshals inputs from the call
            /// envelope, awaits the handler, and (for methods with output arguments) marshals
            /// results back.
            /// </summary>
            public RemoveApplicationMethodBuilder OnCall(System.Func<string, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall(async (Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs, System.Threading.CancellationToken __ct) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetValue(out string applicationUri))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    await handler(applicationUri, __ct).ConfigureAwait(false);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }
        }

        /// <summary>
        /// Typed builder for the RemoveEndpoint method bound to
        /// this node, exposing OnCall overloads bound to typed input/output arguments.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveEndpointMethodBuilder
        {
            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> m_node;

            internal RemoveEndpointMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
            {
                m_node = node ?? throw new System.ArgumentNullException(nameof(node));
            }

            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => m_node;

            public Opc.Ua.MethodState Node => m_node.Node;

            /// <summary>
            /// Binds a synchronous typed method handler. Unmarshals inputs from the call envelope,
            /// invokes the handler, and (for methods with output arguments) marshals results back.
            /// </summary>
            public RemoveEndpointMethodBuilder OnCall(System.Action<Opc.Ua.EndpointType> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall((Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetStructure(out Opc.Ua.EndpointType endpoint))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    handler(endpoint);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }

            /// <summary>
            /// Binds an asynchronous typed method handler. Unmarshals inputs from the call
            /// envelope, awaits the handler, and (for methods with output arguments) marshals
            /// results back.
            /// </summary>
            public RemoveEndpointMethodBuilder OnCall(System.Func<Opc.Ua.EndpointType, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall(async (Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs, System.Threading.CancellationToken __ct) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetStructure(out Opc.Ua.EndpointType endpoint))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    await handler(endpoint, __ct).ConfigureAwait(false);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }
        }

        /// <summary>
        /// Typed builder for the RemoveIdentity method bound to
        /// this node, exposing OnCall overloads bound to typed input/output arguments.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
        internal sealed class RemoveIdentityMethodBuilder
        {
            private readonly Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> m_node;

            internal RemoveIdentityMethodBuilder(Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> node)
            {
                m_node = node ?? throw new System.ArgumentNullException(nameof(node));
            }

            public Opc.Ua.Server.Fluent.INodeBuilder<Opc.Ua.MethodState> Builder => m_node;

            public Opc.Ua.MethodState Node => m_node.Node;

            /// <summary>
            /// Binds a synchronous typed method handler. Unmarshals inputs from the call envelope,
            /// invokes the handler, and (for methods with output arguments) marshals results back.
            /// </summary>
            public RemoveIdentityMethodBuilder OnCall(System.Action<Opc.Ua.IdentityMappingRuleType> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall((Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetStructure(out Opc.Ua.IdentityMappingRuleType identity))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    handler(identity);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }

            /// <summary>
            /// Binds an asynchronous typed method handler. Unmarshals inputs from the call
            /// envelope, awaits the handler, and (for methods with output arguments) marshals
            /// results back.
            /// </summary>
            public RemoveIdentityMethodBuilder OnCall(System.Func<Opc.Ua.IdentityMappingRuleType, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
            {
                if (handler == null)
                {
                    throw new System.ArgumentNullException(nameof(handler));
                }

                m_node.OnCall(async (Opc.Ua.ISystemContext __ctx, Opc.Ua.MethodState __m, Opc.Ua.NodeId __oid, Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs, System.Collections.Generic.List<Opc.Ua.Variant> __outputs, System.Threading.CancellationToken __ct) =>
                {
                    if (__inputs.Count < 1)
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadArgumentsMissing);
                    }
                    if (!__inputs[0].TryGetStructure(out Opc.Ua.IdentityMappingRuleType identity))
                    {
                        return new Opc.Ua.ServiceResult(Opc.Ua.StatusCodes.BadInvalidArgument);
                    }
                    await handler(identity, __ct).ConfigureAwait(false);
                    return Opc.Ua.ServiceResult.Good;
                });

                return this;
            }
        }
    }
}
