namespace Opc.Ua.Gds.Server
{
    using System;
    using System.CodeDom.Compiler;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Opc.Ua.Server.Fluent;

    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    internal sealed partial class ShelvingStateBuilder
                    {
                        internal sealed partial class Unshelve2MethodBuilder
                        {

                        }
                    }
                }
            }

            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                private readonly INodeBuilder<CertificateGroupState> __node;

                internal DefaultUserTokenGroupBuilder(INodeBuilder<CertificateGroupState> node)
                {
                    __node = node ?? throw new ArgumentNullException(nameof(node));
                }

                /// <summary>
                /// Gets the underlying node builder.
                /// </summary>
                public INodeBuilder<CertificateGroupState> Builder
                {
                    get
                    {
                        return __node;
                    }
                }

                /// <summary>
                /// Gets the node being built.
                /// </summary>
                public CertificateGroupState Node
                {
                    get
                    {
                        return __node.Node;
                    }
                }

                /// <summary>
                /// Gets the TrustList child handle.
                /// </summary>
#pragma warning disable CA1024
                // Child handles are accessed multiple times to extend their handler
                // registrations; exposing them as properties lets callers chain method
                // calls (Builder.Method.OnCall(...)) without separately storing the
                // builder.
                public TrustListBuilder TrustList
#pragma warning restore CA1024
                {
                    get
                    {
                        ushort __nsIdx = __node.Builder.Context.NamespaceUris
                            .GetIndexOrAppend(Namespaces.OpcUa);
                        return new TrustListBuilder(
                            __node.Child<TrustListState>(new QualifiedName("TrustList", __nsIdx)));
                    }
                }

                /// <summary>
                /// Gets the CertificateTypes child handle.
                /// </summary>
#pragma warning disable CA1024
                // Child handles are accessed multiple times to extend their handler
                // registrations; exposing them as properties lets callers chain method
                // calls (Builder.Method.OnCall(...)) without separately storing the
                // builder.
                public IVariableBuilder<ArrayOf<NodeId>> CertificateTypes
#pragma warning restore CA1024
                {
                    get
                    {
                        ushort __nsIdx = __node.Builder.Context.NamespaceUris
                            .GetIndexOrAppend(Namespaces.OpcUa);
                        return __node.Variable<ArrayOf<NodeId>>(new QualifiedName("CertificateTypes", __nsIdx));
                    }
                }

                /// <summary>
                /// Gets the Purpose child handle.
                /// </summary>
#pragma warning disable CA1024
                // Child handles are accessed multiple times to extend their handler
                // registrations; exposing them as properties lets callers chain method
                // calls (Builder.Method.OnCall(...)) without separately storing the
                // builder.
                public IVariableBuilder<NodeId> Purpose
#pragma warning restore CA1024
                {
                    get
                    {
                        ushort __nsIdx = __node.Builder.Context.NamespaceUris
                            .GetIndexOrAppend(Namespaces.OpcUa);
                        return __node.Variable<NodeId>(new QualifiedName("Purpose", __nsIdx));
                    }
                }

                /// <summary>
                /// Gets the CertificateExpired child handle.
                /// </summary>
#pragma warning disable CA1024
                // Child handles are accessed multiple times to extend their handler
                // registrations; exposing them as properties lets callers chain method
                // calls (Builder.Method.OnCall(...)) without separately storing the
                // builder.
                public CertificateExpiredBuilder CertificateExpired
#pragma warning restore CA1024
                {
                    get
                    {
                        ushort __nsIdx = __node.Builder.Context.NamespaceUris
                            .GetIndexOrAppend(Namespaces.OpcUa);
                        return new CertificateExpiredBuilder(
                            __node.Child<CertificateExpirationAlarmState>(new QualifiedName("CertificateExpired", __nsIdx)));
                    }
                }

                /// <summary>
                /// Gets the TrustListOutOfDate child handle.
                /// </summary>
#pragma warning disable CA1024
                // Child handles are accessed multiple times to extend their handler
                // registrations; exposing them as properties lets callers chain method
                // calls (Builder.Method.OnCall(...)) without separately storing the
                // builder.
                public TrustListOutOfDateBuilder TrustListOutOfDate
#pragma warning restore CA1024
                {
                    get
                    {
                        ushort __nsIdx = __node.Builder.Context.NamespaceUris
                            .GetIndexOrAppend(Namespaces.OpcUa);
                        return new TrustListOutOfDateBuilder(
                            __node.Child<TrustListOutOfDateAlarmState>(new QualifiedName("TrustListOutOfDate", __nsIdx)));
                    }
                }

                /// <summary>
                /// Gets the GetRejectedList child handle.
                /// </summary>
#pragma warning disable CA1024
                // Child handles are accessed multiple times to extend their handler
                // registrations; exposing them as properties lets callers chain method
                // calls (Builder.Method.OnCall(...)) without separately storing the
                // builder.
                public GetRejectedListMethodBuilder GetRejectedList
#pragma warning restore CA1024
                {
                    get
                    {
                        ushort __nsIdx = __node.Builder.Context.NamespaceUris
                            .GetIndexOrAppend(Namespaces.OpcUa);
                        return new GetRejectedListMethodBuilder(
                            __node.Child<MethodState>(new QualifiedName("GetRejectedList", __nsIdx)));
                    }
                }

                [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class GetRejectedListMethodBuilder
                {
                    private readonly INodeBuilder<MethodState> __node;

                    internal GetRejectedListMethodBuilder(INodeBuilder<MethodState> node)
                    {
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    /// <summary>
                    /// Gets the underlying node builder.
                    /// </summary>
                    public INodeBuilder<MethodState> Builder
                    {
                        get
                        {
                            return __node;
                        }
                    }

                    /// <summary>
                    /// Gets the node being built.
                    /// </summary>
                    public MethodState Node
                    {
                        get
                        {
                            return __node.Node;
                        }
                    }

                    /// <summary>
                    /// Set the handler invoked when this method is called
                    /// by a client.
                    /// </summary>
                    public GetRejectedListMethodBuilder OnCall(
                        Func<ArrayOf<ByteString>> handler)
                    {
                        if (handler == null)
                        {
                            throw new ArgumentNullException(nameof(handler));
                        }

                        Builder.OnCall(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                var rejectedList = handler();
                                __outputs[0] = Variant.From(rejectedList);
                                return ServiceResult.Good;
                            });
                        return this;
                    }

                    /// <summary>
                    /// Set the handler invoked when this method is called
                    /// by a client (asynchronous).
                    ///
                    /// The handler may return before the method completes
                    /// (asynchronous execution). The output arguments will
                    /// be returned once the result value is produced.
                    /// </summary>
                    public GetRejectedListMethodBuilder OnCall(
                        Func<System.Threading.CancellationToken, ValueTask<ArrayOf<ByteString>>> handler)
                    {
                        if (handler == null)
                        {
                            throw new ArgumentNullException(nameof(handler));
                        }

                        Builder.OnCall(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                var rejectedList = await handler(__ct).ConfigureAwait(false);
                                __outputs[0] = Variant.From(rejectedList);
                                return ServiceResult.Good;
                            });
                        return this;
                    }
                }

                internal sealed partial class CertificateExpiredBuilder
                {
                    /// <summary>
                    /// Gets the node being built.
                    /// </summary>
                    public CertificateExpirationAlarmState Node
                    {
                        get
                        {
                            return __node.Node;
                        }
                    }

                    /// <summary>
                    /// Gets the EventId child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<ByteString> EventId
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<ByteString>(new QualifiedName("EventId", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the EventType child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<NodeId> EventType
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<NodeId>(new QualifiedName("EventType", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the SourceNode child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<NodeId> SourceNode
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<NodeId>(new QualifiedName("SourceNode", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the SourceName child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<string> SourceName
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<string>(new QualifiedName("SourceName", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the Time child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<DateTimeUtc> Time
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<DateTimeUtc>(new QualifiedName("Time", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the ReceiveTime child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<DateTimeUtc> ReceiveTime
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<DateTimeUtc>(new QualifiedName("ReceiveTime", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the LocalTime child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<TimeZoneDataType> LocalTime
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<TimeZoneDataType>(new QualifiedName("LocalTime", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the Message child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<LocalizedText> Message
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<LocalizedText>(new QualifiedName("Message", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the Severity child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<ushort> Severity
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<ushort>(new QualifiedName("Severity", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the ConditionClassId child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<NodeId> ConditionClassId
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<NodeId>(new QualifiedName("ConditionClassId", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the ConditionClassName child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<LocalizedText> ConditionClassName
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<LocalizedText>(new QualifiedName("ConditionClassName", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the ConditionSubClassId child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<ArrayOf<NodeId>> ConditionSubClassId
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<ArrayOf<NodeId>>(new QualifiedName("ConditionSubClassId", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the ConditionSubClassName child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<ArrayOf<LocalizedText>> ConditionSubClassName
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<ArrayOf<LocalizedText>>(new QualifiedName("ConditionSubClassName", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the ConditionName child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<string> ConditionName
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<string>(new QualifiedName("ConditionName", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the BranchId child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<NodeId> BranchId
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<NodeId>(new QualifiedName("BranchId", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the Retain child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<bool> Retain
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<bool>(new QualifiedName("Retain", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the EnabledState child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<LocalizedText> EnabledState
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<LocalizedText>(new QualifiedName("EnabledState", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the Quality child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<StatusCode> Quality
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<StatusCode>(new QualifiedName("Quality", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the LastSeverity child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<ushort> LastSeverity
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<ushort>(new QualifiedName("LastSeverity", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the Comment child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<LocalizedText> Comment
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<LocalizedText>(new QualifiedName("Comment", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the ClientUserId child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<string> ClientUserId
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<string>(new QualifiedName("ClientUserId", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the Disable child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public DisableMethodBuilder Disable
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return new DisableMethodBuilder(
                                __node.Child<MethodState>(new QualifiedName("Disable", __nsIdx)));
                        }
                    }
                    /// <summary>
                    /// Gets the Enable child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public EnableMethodBuilder Enable
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return new EnableMethodBuilder(
                                __node.Child<MethodState>(new QualifiedName("Enable", __nsIdx)));
                        }
                    }
                    /// <summary>
                    /// Gets the AddComment child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public AddCommentMethodBuilder AddComment
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return new AddCommentMethodBuilder(
                                __node.Child<MethodState>(new QualifiedName("AddComment", __nsIdx)));
                        }
                    }
                    /// <summary>
                    /// Gets the AckedState child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<LocalizedText> AckedState
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<LocalizedText>(new QualifiedName("AckedState", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the ConfirmedState child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public IVariableBuilder<LocalizedText> ConfirmedState
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return __node.Variable<LocalizedText>(new QualifiedName("ConfirmedState", __nsIdx));
                        }
                    }
                    /// <summary>
                    /// Gets the Acknowledge child handle.
                    /// </summary>
#pragma warning disable CA1024
                    // Child handles are accessed multiple times to extend their handler
                    // registrations; exposing them as properties lets callers chain method
                    // calls (Builder.Method.OnCall(...)) without separately storing the
                    // builder.
                    public AcknowledgeMethodBuilder Acknowledge
#pragma warning restore CA1024
                    {
                        get
                        {
                            ushort __nsIdx = __node.Builder.Context.NamespaceUris
                                .GetIndexOrAppend(Namespaces.OpcUa);
                            return new AcknowledgeMethodBuilder(
                                __node.Child<MethodState>(new QualifiedName("Acknowledge", __nsIdx)));
                        }
                    }
                }
            }
        }
    }
}
