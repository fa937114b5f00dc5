/*
 * Gives fluent, typed access to the children of a default HTTPS certificate group node and to the
 * children of its certificate-expiration alarm. Each accessor looks up the index of the base OPC
 * UA namespace in the builder context's namespace table, adding it if it is absent. It pairs that
 * index with a standard browse name to form a QualifiedName and asks the wrapped node builder for
 * the matching variable, object or method child. Object and method children come back inside small
 * nested wrapper classes that hold the child's INodeBuilder, so a caller can walk down a path such
 * as group, then CertificateExpired, then Severity. The GetRejectedList wrapper turns a plain or
 * async user delegate into a method-call handler that writes a byte-string array into the first
 * output argument and reports Good. None of these getters stores anything, so each read repeats
 * the lookup and builds a fresh wrapper or variable builder.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                /// <summary>
                /// Gets the child variable builder for the '0:Purpose' property.
                /// </summary>
                public IVariableBuilder<NodeId> Purpose
                {
                    // Nothing is stored on this builder, so every read repeats the namespace
                    // lookup and child resolution; a caller that configures Purpose in several
                    // steps may keep the returned builder instead of reading the property again.
                    get
                    {
                        // The cast requires the context's NamespaceUris to be a StringTable; any
                        // other implementation throws InvalidCastException here. GetIndexOrAppend
                        // returns the existing position of the OPC UA base namespace URI, or
                        // appends it and returns the new position, so reading this property can
                        // grow the shared namespace table. For example, with the base URI already
                        // at position 0, __idx is 0.
                        ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                        // With __idx equal to 0 the name becomes 0:Purpose, matching the summary;
                        // the NodeId type argument fixes the value type that the returned variable
                        // builder works with.
                        return __node.Variable<NodeId>(new QualifiedName(global::Opc.Ua.BrowseNames.Purpose, __idx));
                    }
                }

                /// <summary>
                /// Gets the child object builder for the '0:CertificateExpired' mandatory child.
                /// </summary>
                public DefaultHttpsGroupBuilder.CertificateExpiredBuilder CertificateExpired
                {
                    // CertificateExpired is an object child, not a variable, so the resolved child
                    // builder is wrapped in a CertificateExpiredBuilder that exposes the alarm's
                    // own properties and methods.
                    get
                    {
                        // The index is resolved on each access rather than cached, so it always
                        // reflects the namespace table as it stands when the property is read.
                        ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                        // The child is requested as a CertificateExpirationAlarmState. If Child
                        // returns null, the wrapper's constructor throws ArgumentNullException, so
                        // a caller never receives a wrapper without a node.
                        return new DefaultHttpsGroupBuilder.CertificateExpiredBuilder(__node.Child<CertificateExpirationAlarmState>(new QualifiedName(global::Opc.Ua.BrowseNames.CertificateExpired, __idx)));
                    }
                }

                /// <summary>
                /// Gets the child object builder for the '0:TrustListOutOfDate' mandatory child.
                /// </summary>
                public DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder TrustListOutOfDate
                {
                    // Follows the same pattern as CertificateExpired but for the trust-list alarm,
                    // and yields a new TrustListOutOfDateBuilder on every read.
                    get
                    {
                        // The lookup is identical to the other accessors, so both alarm children
                        // of this group are named in the same namespace.
                        ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                        // The child is typed as TrustListOutOfDateAlarmState, and that type
                        // argument decides which node state class the returned wrapper's Node
                        // property exposes.
                        return new DefaultHttpsGroupBuilder.TrustListOutOfDateBuilder(__node.Child<TrustListOutOfDateAlarmState>(new QualifiedName(global::Opc.Ua.BrowseNames.TrustListOutOfDate, __idx)));
                    }
                }

                /// <summary>
                /// Gets the child method builder for the '0:GetRejectedList' mandatory child.
                /// </summary>
                public DefaultHttpsGroupBuilder.GetRejectedListMethodBuilder GetRejectedList
                {
                    // Method children are wrapped too. Handlers are attached only through the
                    // wrapper's OnCall overloads, not directly on this group builder.
                    get
                    {
                        // This is the same namespace resolution as the sibling accessors, so the
                        // method's browse name carries the base namespace index.
                        ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                        // The child is requested as a plain MethodState. The wrapper adds the
                        // typed OnCall overloads for this method's byte-string-array result.
                        return new DefaultHttpsGroupBuilder.GetRejectedListMethodBuilder(__node.Child<MethodState>(new QualifiedName(global::Opc.Ua.BrowseNames.GetRejectedList, __idx)));
                    }
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed partial class GetRejectedListMethodBuilder
                {
                    /// <summary>
                    /// This field is the wrapper's only state. It is readonly and checked for null
                    /// at construction, so Builder, Node and both OnCall overloads always forward
                    /// to the same child builder.
                    /// </summary>
                    private readonly INodeBuilder<MethodState> __node;

                    /// <summary>Initializes a new instance of the <see cref="GetRejectedListMethodBuilder"/> class.</summary>
                    /// <param name="node">The immutable node data.</param>
                    /// <exception cref="ArgumentNullException">node</exception>
                    internal GetRejectedListMethodBuilder(INodeBuilder<MethodState> node)
                    {
                        // Rejecting null here means none of the other members has to guard against
                        // a missing child builder.
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    /// <inheritdoc/>
                    public INodeBuilder<MethodState> Builder { get => __node; }
                    /// <inheritdoc/>
                    public MethodState Node => __node.Node;

                    /// <summary>Attaches a method called handler to the GetRejectedList method.</summary>
                    /// <param name="handler">The user method called handler.</param>
                    /// <exception cref="ArgumentNullException">handler</exception>
                    public DefaultHttpsGroupBuilder.GetRejectedListMethodBuilder OnCall(Func<ArrayOf<ByteString>> handler)
                    {
                        // The check runs before anything is registered, so a null delegate fails
                        // while the server is being configured rather than when a client calls the
                        // method.
                        if (handler == null) throw new ArgumentNullException(nameof(handler));
                        // The adapter lambda ignores the system context, the method state, the
                        // object id and the input arguments, because the user delegate takes no
                        // parameters; only its return value reaches the caller.
                        __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2(
                                (global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
                            {
                                // An exception thrown by the handler leaves this lambda unchanged,
                                // because nothing here catches it or turns it into a bad status
                                // code.
                                global::Opc.Ua.ArrayOf<Opc.Ua.ByteString> result = handler();
                                // Writing at index 0 needs an output list that already holds at
                                // least one element; on an empty List the indexer throws
                                // ArgumentOutOfRangeException. Variant.From wraps the typed array
                                // so it fits the untyped output list.
                                __outputs[0] = Variant.From(result);

                                // Once the handler returns, the result is always Good; the handler
                                // can signal failure only by throwing.
                                return ServiceResult.Good;
                            }

                ));
                        // Returning this instance allows chained configuration. Whether a second
                        // OnCall replaces the earlier handler is decided by __node.OnCall.
                        return this;
                    }

                    /// <summary>Attaches an async method called handler to the GetRejectedList method.</summary>
                    /// <param name="handler">The async user method called handler.</param>
                    /// <exception cref="ArgumentNullException">handler</exception>
                    public DefaultHttpsGroupBuilder.GetRejectedListMethodBuilder OnCall(Func<CancellationToken, ValueTask<ArrayOf<ByteString>>> handler)
                    {
                        // As in the synchronous overload, a null async delegate is rejected before
                        // any handler is attached.
                        if (handler == null) throw new ArgumentNullException(nameof(handler));
                        // The async adapter receives the same arguments as the synchronous one
                        // plus a CancellationToken. It passes only that token on to the user
                        // delegate.
                        __node.OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(
                                async (global::Opc.Ua.ISystemContext __ctx,
                                global::Opc.Ua.MethodState __m,
                                global::Opc.Ua.NodeId __oid,
                                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                                global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                                global::System.Threading.CancellationToken __ct) =>
                            {
                                // Cancellation takes effect only if the handler observes the
                                // token. ConfigureAwait(false) lets the continuation that fills
                                // the outputs run without returning to a captured synchronization
                                // context. A faulted or canceled task rethrows here.
                                ArrayOf<ByteString> result = await handler(__ct).ConfigureAwait(false);
                                // As in the synchronous path, this needs an output list with a
                                // slot at index 0, and the array is stored as a Variant.
                                __outputs[0] = Variant.From(result);
                                // Good is reported only when the awaited handler completes
                                // normally.
                                return ServiceResult.Good;
                            }

                ));
                        // The same instance is returned so the async overload can be chained like
                        // the synchronous one.
                        return this;
                    }
                }

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed partial class CertificateExpiredBuilder
                {
                    /// <summary>
                    /// This field holds the builder of the certificate-expiration alarm object.
                    /// Every accessor in this class resolves its child relative to it.
                    /// </summary>
                    private readonly INodeBuilder<CertificateExpirationAlarmState> __node;

                    /// <summary>Initializes a new instance of the <see cref="CertificateExpiredBuilder"/> class.</summary>
                    /// <param name="node">The immutable node data.</param>
                    /// <exception cref="ArgumentNullException">node</exception>
                    internal CertificateExpiredBuilder(INodeBuilder<CertificateExpirationAlarmState> node)
                    {
                        // The null guard ensures every accessor below can call Builder, Child and
                        // Variable on __node without a further check.
                        __node = node ?? throw new ArgumentNullException(nameof(node));
                    }

                    /// <inheritdoc/>
                    public INodeBuilder<CertificateExpirationAlarmState> Builder { get => __node; }
                    /// <inheritdoc/>
                    public CertificateExpirationAlarmState Node => __node.Node;

                    /// <summary>
                    /// Gets the child variable builder for the '0:EventId' mandatory property.
                    /// </summary>
                    public IVariableBuilder<ByteString> EventId
                    {
                        // Every getter in this class repeats the same two steps: resolve the base
                        // namespace index, then request a typed child by browse name.
                        get
                        {
                            // The lookup must stay identical across these getters, because all the
                            // children here are addressed under the base OPC UA namespace, as the
                            // 0: prefixes in the summaries show.
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // Only the browse name and the ByteString type argument set this
                            // accessor apart from its siblings.
                            return __node.Variable<ByteString>(new QualifiedName(global::Opc.Ua.BrowseNames.EventId, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:EventType' mandatory property.
                    /// </summary>
                    public IVariableBuilder<NodeId> EventType
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The event type is addressed as a NodeId-valued variable.
                            return __node.Variable<NodeId>(new QualifiedName(global::Opc.Ua.BrowseNames.EventType, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:SourceNode' mandatory property.
                    /// </summary>
                    public IVariableBuilder<NodeId> SourceNode
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The source node is a NodeId variable, typed the same way as
                            // EventType and ConditionClassId.
                            return __node.Variable<NodeId>(new QualifiedName(global::Opc.Ua.BrowseNames.SourceNode, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:SourceName' mandatory property.
                    /// </summary>
                    public IVariableBuilder<string> SourceName
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The source name is a plain string variable, in contrast to the
                            // LocalizedText used for Message and the state variables.
                            return __node.Variable<string>(new QualifiedName(global::Opc.Ua.BrowseNames.SourceName, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:Time' mandatory property.
                    /// </summary>
                    public IVariableBuilder<DateTimeUtc> Time
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // Typed as the stack's DateTimeUtc rather than System.DateTime, so
                            // values passed through this builder keep the UTC-specific type.
                            return __node.Variable<DateTimeUtc>(new QualifiedName(global::Opc.Ua.BrowseNames.Time, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ReceiveTime' mandatory property.
                    /// </summary>
                    public IVariableBuilder<DateTimeUtc> ReceiveTime
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // ReceiveTime shares the DateTimeUtc type with Time; the two differ
                            // only in browse name.
                            return __node.Variable<DateTimeUtc>(new QualifiedName(global::Opc.Ua.BrowseNames.ReceiveTime, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:LocalTime' mandatory property.
                    /// </summary>
                    public IVariableBuilder<TimeZoneDataType> LocalTime
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // LocalTime is a structured TimeZoneDataType value rather than a
                            // scalar.
                            return __node.Variable<TimeZoneDataType>(new QualifiedName(global::Opc.Ua.BrowseNames.LocalTime, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:Message' mandatory property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> Message
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The message is LocalizedText, so it can carry a locale alongside the
                            // text.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.Message, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:Severity' mandatory property.
                    /// </summary>
                    public IVariableBuilder<ushort> Severity
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // Severity is typed as ushort, which limits it to 0 through 65535 at
                            // compile time; any narrower range is not enforced here.
                            return __node.Variable<ushort>(new QualifiedName(global::Opc.Ua.BrowseNames.Severity, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ConditionClassId' mandatory property.
                    /// </summary>
                    public IVariableBuilder<NodeId> ConditionClassId
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The condition class id is a NodeId variable, paired with
                            // ConditionClassName below.
                            return __node.Variable<NodeId>(new QualifiedName(global::Opc.Ua.BrowseNames.ConditionClassId, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ConditionClassName' mandatory property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> ConditionClassName
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // ConditionClassName is LocalizedText, the display counterpart of
                            // ConditionClassId.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.ConditionClassName, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ConditionSubClassId' optional property.
                    /// </summary>
                    public IVariableBuilder<ArrayOf<NodeId>> ConditionSubClassId
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // This variable is array-valued, typed as ArrayOf<NodeId> rather than
                            // a single NodeId, unlike ConditionClassId.
                            return __node.Variable<ArrayOf<NodeId>>(new QualifiedName(global::Opc.Ua.BrowseNames.ConditionSubClassId, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ConditionSubClassName' optional property.
                    /// </summary>
                    public IVariableBuilder<ArrayOf<LocalizedText>> ConditionSubClassName
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // This is an array of LocalizedText that parallels the
                            // ConditionSubClassId array above.
                            return __node.Variable<ArrayOf<LocalizedText>>(new QualifiedName(global::Opc.Ua.BrowseNames.ConditionSubClassName, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ConditionName' mandatory property.
                    /// </summary>
                    public IVariableBuilder<string> ConditionName
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // ConditionName is a plain string, not LocalizedText.
                            return __node.Variable<string>(new QualifiedName(global::Opc.Ua.BrowseNames.ConditionName, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:BranchId' mandatory property.
                    /// </summary>
                    public IVariableBuilder<NodeId> BranchId
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // BranchId is a NodeId variable with the same type argument as
                            // SourceNode and EventType.
                            return __node.Variable<NodeId>(new QualifiedName(global::Opc.Ua.BrowseNames.BranchId, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:Retain' mandatory property.
                    /// </summary>
                    public IVariableBuilder<bool> Retain
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // Retain is a bool variable.
                            return __node.Variable<bool>(new QualifiedName(global::Opc.Ua.BrowseNames.Retain, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:EnabledState' optional property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> EnabledState
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The enabled state is accessed as its LocalizedText value, not as a
                            // boolean; the Enable and Disable method accessors below are separate
                            // children.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.EnabledState, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:Quality' optional property.
                    /// </summary>
                    public IVariableBuilder<StatusCode> Quality
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // Quality uses the StatusCode type rather than a raw integer.
                            return __node.Variable<StatusCode>(new QualifiedName(global::Opc.Ua.BrowseNames.Quality, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:LastSeverity' optional property.
                    /// </summary>
                    public IVariableBuilder<ushort> LastSeverity
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // LastSeverity has the same ushort type as Severity, so both accept
                            // the same range of values.
                            return __node.Variable<ushort>(new QualifiedName(global::Opc.Ua.BrowseNames.LastSeverity, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:Comment' optional property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> Comment
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The comment variable is LocalizedText. The AddComment method below
                            // is a separate method child.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.Comment, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ClientUserId' optional property.
                    /// </summary>
                    public IVariableBuilder<string> ClientUserId
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // ClientUserId is a plain string variable.
                            return __node.Variable<string>(new QualifiedName(global::Opc.Ua.BrowseNames.ClientUserId, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child method builder for the '0:Disable' optional child.
                    /// </summary>
                    public DefaultHttpsGroupBuilder.CertificateExpiredBuilder.DisableMethodBuilder Disable
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // Disable is a method child, so it comes back inside a
                            // DisableMethodBuilder created fresh on each read.
                            return new DefaultHttpsGroupBuilder.CertificateExpiredBuilder.DisableMethodBuilder(__node.Child<MethodState>(new QualifiedName(global::Opc.Ua.BrowseNames.Disable, __idx)));
                        }
                    }

                    /// <summary>
                    /// Gets the child method builder for the '0:Enable' optional child.
                    /// </summary>
                    public DefaultHttpsGroupBuilder.CertificateExpiredBuilder.EnableMethodBuilder Enable
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // Enable mirrors Disable and uses its own EnableMethodBuilder wrapper.
                            return new DefaultHttpsGroupBuilder.CertificateExpiredBuilder.EnableMethodBuilder(__node.Child<MethodState>(new QualifiedName(global::Opc.Ua.BrowseNames.Enable, __idx)));
                        }
                    }

                    /// <summary>
                    /// Gets the child method builder for the '0:AddComment' optional child.
                    /// </summary>
                    public DefaultHttpsGroupBuilder.CertificateExpiredBuilder.AddCommentMethodBuilder AddComment
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // AddComment is resolved as a MethodState and wrapped in an
                            // AddCommentMethodBuilder.
                            return new DefaultHttpsGroupBuilder.CertificateExpiredBuilder.AddCommentMethodBuilder(__node.Child<MethodState>(new QualifiedName(global::Opc.Ua.BrowseNames.AddComment, __idx)));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:AckedState' optional property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> AckedState
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // AckedState is accessed as LocalizedText, the same type as the other
                            // state variables in this class.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.AckedState, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ConfirmedState' optional property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> ConfirmedState
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // ConfirmedState is LocalizedText and is paired with the Confirm
                            // method accessor below.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.ConfirmedState, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child method builder for the '0:Acknowledge' optional child.
                    /// </summary>
                    public DefaultHttpsGroupBuilder.CertificateExpiredBuilder.AcknowledgeMethodBuilder Acknowledge
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The Acknowledge method child is wrapped in an
                            // AcknowledgeMethodBuilder.
                            return new DefaultHttpsGroupBuilder.CertificateExpiredBuilder.AcknowledgeMethodBuilder(__node.Child<MethodState>(new QualifiedName(global::Opc.Ua.BrowseNames.Acknowledge, __idx)));
                        }
                    }

                    /// <summary>
                    /// Gets the child method builder for the '0:Confirm' optional child.
                    /// </summary>
                    public DefaultHttpsGroupBuilder.CertificateExpiredBuilder.ConfirmMethodBuilder Confirm
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // The Confirm method child is wrapped in a ConfirmMethodBuilder,
                            // created anew on each access.
                            return new DefaultHttpsGroupBuilder.CertificateExpiredBuilder.ConfirmMethodBuilder(__node.Child<MethodState>(new QualifiedName(global::Opc.Ua.BrowseNames.Confirm, __idx)));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:ActiveState' optional property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> ActiveState
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // ActiveState is LocalizedText, like AckedState and ConfirmedState.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.ActiveState, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:InputNode' optional property.
                    /// </summary>
                    public IVariableBuilder<NodeId> InputNode
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // InputNode is a NodeId-valued variable.
                            return __node.Variable<NodeId>(new QualifiedName(global::Opc.Ua.BrowseNames.InputNode, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:SuppressedState' optional property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> SuppressedState
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // SuppressedState is LocalizedText, like the other state variables
                            // here.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.SuppressedState, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:OutOfServiceState' optional property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> OutOfServiceState
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // OutOfServiceState is LocalizedText as well.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.OutOfServiceState, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child object builder for the '0:ShelvingState' optional child.
                    /// </summary>
                    public DefaultHttpsGroupBuilder.CertificateExpiredBuilder.ShelvingStateBuilder ShelvingState
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // ShelvingState is an object child typed as ShelvedStateMachineState,
                            // so it is wrapped in a ShelvingStateBuilder instead of being returned
                            // as a variable builder.
                            return new DefaultHttpsGroupBuilder.CertificateExpiredBuilder.ShelvingStateBuilder(__node.Child<ShelvedStateMachineState>(new QualifiedName(global::Opc.Ua.BrowseNames.ShelvingState, __idx)));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:SuppressedOrShelved' optional property.
                    /// </summary>
                    public IVariableBuilder<bool> SuppressedOrShelved
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // SuppressedOrShelved is a bool variable, separate from the
                            // SuppressedState and ShelvingState children above.
                            return __node.Variable<bool>(new QualifiedName(global::Opc.Ua.BrowseNames.SuppressedOrShelved, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:MaxTimeShelved' optional property.
                    /// </summary>
                    public IVariableBuilder<double> MaxTimeShelved
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // MaxTimeShelved is a double-valued variable.
                            return __node.Variable<double>(new QualifiedName(global::Opc.Ua.BrowseNames.MaxTimeShelved, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:AudibleEnabled' optional property.
                    /// </summary>
                    public IVariableBuilder<bool> AudibleEnabled
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // AudibleEnabled is a bool variable.
                            return __node.Variable<bool>(new QualifiedName(global::Opc.Ua.BrowseNames.AudibleEnabled, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:AudibleSound' optional property.
                    /// </summary>
                    public IVariableBuilder<ByteString> AudibleSound
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // AudibleSound is a ByteString variable, the same type as EventId.
                            return __node.Variable<ByteString>(new QualifiedName(global::Opc.Ua.BrowseNames.AudibleSound, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:SilenceState' optional property.
                    /// </summary>
                    public IVariableBuilder<LocalizedText> SilenceState
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // SilenceState is LocalizedText.
                            return __node.Variable<LocalizedText>(new QualifiedName(global::Opc.Ua.BrowseNames.SilenceState, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:OnDelay' optional property.
                    /// </summary>
                    public IVariableBuilder<double> OnDelay
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // OnDelay is a double-valued variable, like MaxTimeShelved.
                            return __node.Variable<double>(new QualifiedName(global::Opc.Ua.BrowseNames.OnDelay, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:OffDelay' optional property.
                    /// </summary>
                    public IVariableBuilder<double> OffDelay
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // OffDelay shares the double type with OnDelay and differs only in
                            // browse name.
                            return __node.Variable<double>(new QualifiedName(global::Opc.Ua.BrowseNames.OffDelay, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child variable builder for the '0:FirstInGroupFlag' optional property.
                    /// </summary>
                    public IVariableBuilder<bool> FirstInGroupFlag
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // FirstInGroupFlag is a bool variable, separate from the FirstInGroup
                            // object child below.
                            return __node.Variable<bool>(new QualifiedName(global::Opc.Ua.BrowseNames.FirstInGroupFlag, __idx));
                        }
                    }

                    /// <summary>
                    /// Gets the child object builder for the '0:FirstInGroup' optional child.
                    /// </summary>
                    public DefaultHttpsGroupBuilder.CertificateExpiredBuilder.FirstInGroupBuilder FirstInGroup
                    {
                        get
                        {
                            ushort __idx = ((StringTable)__node.Builder.Context.NamespaceUris).GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                            // FirstInGroup is resolved as an AlarmGroupState object and wrapped in
                            // a FirstInGroupBuilder, the last object child reachable from this
                            // alarm builder.
                            return new DefaultHttpsGroupBuilder.CertificateExpiredBuilder.FirstInGroupBuilder(__node.Child<AlarmGroupState>(new QualifiedName(global::Opc.Ua.BrowseNames.FirstInGroup, __idx)));
                        }
                    }

                }

            }

        }

    }

}
