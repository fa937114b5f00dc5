namespace Opc.Ua.Gds.Server
{
    #nullable enable

    #pragma warning disable CS0169, CS8519, CS8518

    #region Namespace Generation

    #region System Namespaces

    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Opc.Ua.Server.Fluent;

    #endregion

    #region Type DirectoryBuilder

    /// <summary>
    /// A builder for nodes in the Directory
    /// </summary>
    internal sealed partial class DirectoryBuilder
    {
        /// <summary>
        /// A builder for nodes in the CertificateGroups
        /// </summary>
        internal sealed partial class CertificateGroupsBuilder
        {
            /// <summary>
            /// A builder for nodes in the DefaultHttpsGroup
            /// </summary>
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                #region Builder Entry Points

                /// <summary>
                /// A builder for nodes in the CertificateExpired
                /// </summary>
                internal sealed partial class CertificateExpiredBuilder
                {
                    /// <summary>
                    /// A builder for the LatchedState
                    /// </summary>
                    public IVariableBuilder<LocalizedText> LatchedState
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<LocalizedText>(new QualifiedName(Opc.Ua.BrowseNames.LatchedState, namespaceIndex));
                        }
                    }

                    /// <summary>
                    /// A builder for the ReAlarmTime
                    /// </summary>
                    public IVariableBuilder<Double> ReAlarmTime
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<Double>(new QualifiedName(Opc.Ua.BrowseNames.ReAlarmTime, namespaceIndex));
                        }
                    }

                    /// <summary>
                    /// A builder for the ReAlarmRepeatCount
                    /// </summary>
                    public IVariableBuilder<Int16> ReAlarmRepeatCount
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<Int16>(new QualifiedName(Opc.Ua.BrowseNames.ReAlarmRepeatCount, namespaceIndex));
                        }
                    }

                    /// <summary>
                    /// A builder for the Silence method
                    /// </summary>
                    public SilenceMethodBuilder Silence
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new SilenceMethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.Silence, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the Suppress method
                    /// </summary>
                    public SuppressMethodBuilder Suppress
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new SuppressMethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.Suppress, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the Suppress2 method
                    /// </summary>
                    public Suppress2MethodBuilder Suppress2
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new Suppress2MethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.Suppress2, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the Unsuppress method
                    /// </summary>
                    public UnsuppressMethodBuilder Unsuppress
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new UnsuppressMethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.Unsuppress, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the Unsuppress2 method
                    /// </summary>
                    public Unsuppress2MethodBuilder Unsuppress2
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new Unsuppress2MethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.Unsuppress2, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the RemoveFromService method
                    /// </summary>
                    public RemoveFromServiceMethodBuilder RemoveFromService
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new RemoveFromServiceMethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.RemoveFromService, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the RemoveFromService2 method
                    /// </summary>
                    public RemoveFromService2MethodBuilder RemoveFromService2
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new RemoveFromService2MethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.RemoveFromService2, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the PlaceInService method
                    /// </summary>
                    public PlaceInServiceMethodBuilder PlaceInService
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new PlaceInServiceMethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.PlaceInService, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the PlaceInService2 method
                    /// </summary>
                    public PlaceInService2MethodBuilder PlaceInService2
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new PlaceInService2MethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.PlaceInService2, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the Reset method
                    /// </summary>
                    public ResetMethodBuilder Reset
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new ResetMethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.Reset, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the Reset2 method
                    /// </summary>
                    public Reset2MethodBuilder Reset2
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new Reset2MethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.Reset2, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the GetGroupMemberships method
                    /// </summary>
                    public GetGroupMembershipsMethodBuilder GetGroupMemberships
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return new GetGroupMembershipsMethodBuilder(__node.Child<MethodState>(new QualifiedName(Opc.Ua.BrowseNames.GetGroupMemberships, namespaceIndex)));
                        }
                    }

                    /// <summary>
                    /// A builder for the NormalState
                    /// </summary>
                    public IVariableBuilder<NodeId> NormalState
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<NodeId>(new QualifiedName(Opc.Ua.BrowseNames.NormalState, namespaceIndex));
                        }
                    }

                    /// <summary>
                    /// A builder for the ExpirationDate
                    /// </summary>
                    public IVariableBuilder<DateTimeUtc> ExpirationDate
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<DateTimeUtc>(new QualifiedName(Opc.Ua.BrowseNames.ExpirationDate, namespaceIndex));
                        }
                    }

                    /// <summary>
                    /// A builder for the ExpirationLimit
                    /// </summary>
                    public IVariableBuilder<Double> ExpirationLimit
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<Double>(new QualifiedName(Opc.Ua.BrowseNames.ExpirationLimit, namespaceIndex));
                        }
                    }

                    /// <summary>
                    /// A builder for the CertificateType
                    /// </summary>
                    public IVariableBuilder<NodeId> CertificateType
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<NodeId>(new QualifiedName(Opc.Ua.BrowseNames.CertificateType, namespaceIndex));
                        }
                    }

                    /// <summary>
                    /// A builder for the Certificate
                    /// </summary>
                    public IVariableBuilder<ByteString> Certificate
                    {
                        get
                        {
                            ushort namespaceIndex = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<ByteString>(new QualifiedName(Opc.Ua.BrowseNames.Certificate, namespaceIndex));
                        }
                    }



                    /// <summary>
                    /// A builder for the Acknowledge method.
                    /// </summary>
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class AcknowledgeMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal AcknowledgeMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Gets the builder for the method.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder { get => __node; }

                        /// <summary>
                        /// Gets the Method node being managed.
                        /// </summary>
                        public MethodState Node { get => __node.Node; }

                        /// <summary>
                        /// Registers <paramref name="handler"/> as the callback for this method's invocations.
                        /// </summary>
                        /// <param name="handler">The void callback invoked synchronously.</param>
                        /// <returns>The current <see cref="AcknowledgeMethodBuilder" /> instance for chaining.</returns>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.AcknowledgeMethodBuilder OnCall(Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            Builder.OnCall((ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputs, List<Variant> outputs) =>
                            {
                                if (inputs.Count < 2)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                Variant value;
                                value = inputs[0];
                                if (!value.TryGetValue(out ByteString __eventId))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                value = inputs[1];
                                if (!value.TryGetValue(out LocalizedText __comment))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }


                                handler(__eventId, __comment);
                                return ServiceResult.Good;
                            });

                            return this;
                        }

                        /// <summary>
                        /// Registers <paramref name="handler"/> as the asynchronous callback for this method's invocations.
                        /// </summary>
                        /// <param name="handler">The asynchronous callback invoked with a cancellation token.</param>
                        /// <returns>The current <see cref="AcknowledgeMethodBuilder" /> instance for chaining.</returns>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.AcknowledgeMethodBuilder OnCall(Func<ByteString, LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            Builder.OnCall(async (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputs, List<Variant> outputs, CancellationToken ct) =>
                            {
                                if (inputs.Count < 2)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                Variant value;
                                value = inputs[0];
                                if (!value.TryGetValue(out ByteString __eventId))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                value = inputs[1];
                                if (!value.TryGetValue(out LocalizedText __comment))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }


                                await handler(__eventId, __comment, ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });

                            return this;
                        }

                    }

                    /// <summary>
                    /// A builder for the AddComment method.
                    /// </summary>
                    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class AddCommentMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;

                        internal AddCommentMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }

                        /// <summary>
                        /// Gets the builder for the method.
                        /// </summary>
                        public INodeBuilder<MethodState> Builder { get => __node; }

                        /// <summary>
                        /// Gets the Method node being managed.
                        /// </summary>
                        public MethodState Node { get => __node.Node; }

                        /// <summary>
                        /// Registers <paramref name="handler"/> as the callback for this method's invocations.
                        /// </summary>
                        /// <param name="handler">The void callback invoked synchronously.</param>
                        /// <returns>The current <see cref="AddCommentMethodBuilder" /> instance for chaining.</returns>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.AddCommentMethodBuilder OnCall(Action<ByteString, LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            Builder.OnCall((ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputs, List<Variant> outputs) =>
                            {
                                if (inputs.Count < 2)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                Variant value;
                                value = inputs[0];
                                if (!value.TryGetValue(out ByteString __eventId))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                value = inputs[1];
                                if (!value.TryGetValue(out LocalizedText __comment))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }


                                handler(__eventId, __comment);
                                return ServiceResult.Good;
                            });

                            return this;
                        }

                        /// <summary>
                        /// Registers <paramref name="handler"/> as the asynchronous callback for this method's invocations.
                        /// </summary>
                        /// <param name="handler">The asynchronous callback invoked with a cancellation token.</param>
                        /// <returns>The current <see cref="AddCommentMethodBuilder" /> instance for chaining.</returns>
                        public DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.CertificateExpiredBuilder.AddCommentMethodBuilder OnCall(Func<ByteString, LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new ArgumentNullException(nameof(handler));
                            }

                            Builder.OnCall(async (ISystemContext context, MethodState method, NodeId objectId, ArrayOf<Variant> inputs, List<Variant> outputs, CancellationToken ct) =>
                            {
                                if (inputs.Count < 2)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }

                                Variant value;
                                value = inputs[0];
                                if (!value.TryGetValue(out ByteString __eventId))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }

                                value = inputs[1];
                                if (!value.TryGetValue(out LocalizedText __comment))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }


                                await handler(__eventId, __comment, ct).ConfigureAwait(false);
                                return ServiceResult.Good;
                            });

                            return this;
                        }

                    }

                }

                #endregion

            }
        }

        #endregion

    }

    #endregion

    #pragma warning restore CS0169, CS8519, CS8518

}
