/*
 * Wraps the method nodes of a trust-list alarm that sits under a certificate group's default user
 * token group, so that plain or async delegates can serve client calls on them. Each wrapper keeps
 * one INodeBuilder<MethodState> and hands it a lambda through OnCall. The lambda receives context,
 * method, object id, inputs and outputs, but reads only the inputs and outputs. For methods with
 * arguments, the lambda checks the number and types of the inputs before calling the delegate, and
 * returns a bad status code without calling it on a mismatch. For a method with a result, it
 * writes that result into output slot 0. Every OnCall overload returns its own builder, so several
 * registrations can be chained.
 */
#nullable enable
namespace Opc.Ua.Gds.Server;

internal sealed partial class DirectoryBuilder
{
    /// <summary>
    /// Builder for <c>CertificateGroups</c>.
    /// </summary>
    internal sealed partial class CertificateGroupsBuilder
    {
        /// <summary>
        /// Builder for <c>DefaultUserTokenGroup</c>.
        /// </summary>
        internal sealed partial class DefaultUserTokenGroupBuilder
        {
            /// <summary>
            /// Builder for <c>TrustListOutOfDate</c>.
            /// </summary>
            internal sealed partial class TrustListOutOfDateBuilder
            {
                /// <summary>
                /// Builder for <c>Acknowledge_Method</c>.
                /// </summary>
                internal sealed partial class AcknowledgeMethodBuilder
                {
                }

                /// <summary>
                /// Builder for <c>AddComment_Method</c>.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class AddCommentMethodBuilder
                {
                    /// <summary>
                    /// The node builder that every member of this wrapper delegates to. It is
                    /// assigned once in the constructor and is never null afterwards, because the
                    /// constructor throws on null.
                    /// </summary>
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                    /// <summary>
                    /// Being internal, this constructor can only be called from within this
                    /// assembly. A null node fails at once with an ArgumentNullException that names
                    /// the node parameter, rather than failing later at the first property access
                    /// or OnCall.
                    /// </summary>
                    internal AddCommentMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node) => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                    /// <summary>
                    /// Gets the fluent builder for the current node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    /// <summary>
                    /// Gets the current node instance.
                    /// </summary>
                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public AddCommentMethodBuilder OnCall(global::System.Action<global::Opc.Ua.ByteString, global::Opc.Ua.LocalizedText> handler)
                    {
                        // Checking the handler when it is registered means a null delegate fails
                        // while the address space is being wired. Without this check, it would
                        // only surface once a client calls the method.
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // The synchronous form. The lambda ignores the context, method and object
                        // id, uses only the input list, and never writes to the output list.
                        __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                        {
                            // Only too few inputs are rejected. For example, a call that sends
                            // just the request id has a count of 1 and gets BadArgumentsMissing
                            // without running the handler. Any inputs after the second are never
                            // read.
                            if (__inputs.Count < 2)
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                            }
                            // Variant.TryGetValue fails when input 0 does not hold a ByteString,
                            // and the call then ends with BadInvalidArgument. The first argument
                            // is checked before the second, so the handler only ever sees values
                            // that both converted.
                            if (!__inputs[0].TryGetValue(out global::Opc.Ua.ByteString certificateRequestId))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }
                            // The second argument must convert to LocalizedText. This produces the
                            // same status code as a bad first argument, so a caller cannot tell
                            // from the code which of the two was wrong.
                            if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }
                            // This line is reached only when both inputs converted. Nothing here
                            // catches what the handler throws, so an exception passes on to
                            // whatever invokes this callback.
                            handler(certificateRequestId, comment);
                            // Good is returned as soon as the handler returns. A handler therefore
                            // has no way to report a different status except by throwing.
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public AddCommentMethodBuilder OnCall(global::System.Func<global::Opc.Ua.ByteString, global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // The async form receives a cancellation token from the node builder and
                        // passes it to the handler unchanged.
                        __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                        {
                            // These are the same count and type checks as in the synchronous
                            // overload, applied in the same order. Any change to the rules should
                            // be made in both places.
                            if (__inputs.Count < 2)
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                            }
                            if (!__inputs[0].TryGetValue(out global::Opc.Ua.ByteString certificateRequestId))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }
                            if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }
                            // ConfigureAwait(false) keeps the continuation off any captured
                            // synchronization context. Good is returned only after the handler's
                            // ValueTask has completed.
                            await handler(certificateRequestId, comment, __ct).ConfigureAwait(false);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }
                }

                /// <summary>
                /// Builder for <c>Confirm_Method</c>.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class ConfirmMethodBuilder
                {
                    /// <summary>
                    /// Holds the node builder for this method node and is set only by the
                    /// constructor. It has the same role and the same null rule as in the
                    /// comment-adding wrapper above.
                    /// </summary>
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                    /// <summary>
                    /// Rejects a null node when the wrapper is built, so Builder, Node and OnCall
                    /// can use the field without checking it.
                    /// </summary>
                    internal ConfirmMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node) => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                    /// <summary>
                    /// Gets the fluent builder for the current node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    /// <summary>
                    /// Gets the current node instance.
                    /// </summary>
                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public ConfirmMethodBuilder OnCall(global::System.Action<global::Opc.Ua.ByteString, global::Opc.Ua.LocalizedText> handler)
                    {
                        // A null handler is refused when it is registered, before any lambda is
                        // handed to the node builder.
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // The validation matches the comment-adding method: two inputs, a
                        // ByteString then a LocalizedText, with extra inputs ignored.
                        __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                        {
                            // A count below two returns BadArgumentsMissing. For example, zero
                            // inputs stop here, and neither TryGetValue call is made.
                            if (__inputs.Count < 2)
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                            }
                            if (!__inputs[0].TryGetValue(out global::Opc.Ua.ByteString certificateRequestId))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }
                            if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }
                            // The handler runs only with converted values. Any exception it throws
                            // is left uncaught here.
                            handler(certificateRequestId, comment);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public ConfirmMethodBuilder OnCall(global::System.Func<global::Opc.Ua.ByteString, global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // The asynchronous counterpart. It applies the same checks and passes the
                        // call's cancellation token through to the handler.
                        __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                        {
                            if (__inputs.Count < 2)
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                            }
                            if (!__inputs[0].TryGetValue(out global::Opc.Ua.ByteString certificateRequestId))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }
                            if (!__inputs[1].TryGetValue(out global::Opc.Ua.LocalizedText comment))
                            {
                                return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                            }
                            // The awaited handler must finish before Good is reported. A faulted
                            // or cancelled ValueTask propagates out of this lambda instead of
                            // producing a status code.
                            await handler(certificateRequestId, comment, __ct).ConfigureAwait(false);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }
                }

                /// <summary>
                /// Builder for <c>Disable_Method</c>.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class DisableMethodBuilder
                {
                    /// <summary>
                    /// The node builder for the disable method. It is readonly, so the constructor
                    /// is the only place it is assigned.
                    /// </summary>
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                    /// <summary>
                    /// A null node throws ArgumentNullException, as in the other wrappers in this
                    /// file.
                    /// </summary>
                    internal DisableMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node) => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                    /// <summary>
                    /// Gets the fluent builder for the current node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    /// <summary>
                    /// Gets the current node instance.
                    /// </summary>
                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public DisableMethodBuilder OnCall(global::System.Action handler)
                    {
                        // The handler is checked before registration, so a null delegate never
                        // reaches the node builder.
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // This method takes no arguments, so the lambda never looks at the input
                        // list. Whatever inputs a caller sends, including none at all, the handler
                        // is still called.
                        __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                        {
                            handler();
                            // Good follows directly after the handler. Only an exception can make
                            // the call report anything else.
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public DisableMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // The async form. With no inputs to validate, it simply forwards the
                        // cancellation token to the handler.
                        __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                        {
                            // The ValueTask is awaited without capturing the context, and it must
                            // complete before Good is returned.
                            await handler(__ct).ConfigureAwait(false);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }
                }

                /// <summary>
                /// Builder for <c>Enable_Method</c>.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class EnableMethodBuilder
                {
                    /// <summary>
                    /// Holds the node builder for the enable method, set once in the constructor.
                    /// </summary>
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                    /// <summary>
                    /// Construction fails on a null node, so later members can use the field
                    /// directly.
                    /// </summary>
                    internal EnableMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node) => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                    /// <summary>
                    /// Gets the fluent builder for the current node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    /// <summary>
                    /// Gets the current node instance.
                    /// </summary>
                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public EnableMethodBuilder OnCall(global::System.Action handler)
                    {
                        // A null handler is rejected when it is registered, not when a client
                        // calls the method.
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // Like the disable wrapper, this lambda ignores both inputs and outputs,
                        // so any number of arguments reaches the handler unchecked.
                        __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                        {
                            handler();
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public EnableMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                    {
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // Asynchronous registration. The cancellation token supplied by the node
                        // builder is the handler's only parameter.
                        __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                        {
                            // The handler's ValueTask is awaited before the call reports Good. An
                            // exception or cancellation escapes the lambda.
                            await handler(__ct).ConfigureAwait(false);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }
                }

                /// <summary>
                /// Builder for <c>GetGroupMemberships_Method</c>.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed class GetGroupMembershipsMethodBuilder
                {
                    /// <summary>
                    /// The node builder for the method that returns group memberships, assigned
                    /// only in the constructor.
                    /// </summary>
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                    /// <summary>
                    /// A null node is refused at construction with ArgumentNullException.
                    /// </summary>
                    internal GetGroupMembershipsMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node) => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                    /// <summary>
                    /// Gets the fluent builder for the current node.
                    /// </summary>
                    public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                    /// <summary>
                    /// Gets the current node instance.
                    /// </summary>
                    public global::Opc.Ua.MethodState Node => __node.Node;

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public GetGroupMembershipsMethodBuilder OnCall(global::System.Func<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>> handler)
                    {
                        // The handler is validated at registration time, in the same way as every
                        // other OnCall overload here.
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        // This method reads no inputs, so any arguments sent are ignored. Its
                        // single result goes to the output list.
                        __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                        {
                            // The handler's array of group node ids is the only value this call
                            // produces.
                            var groupNodeIds = handler();
                            // The value is assigned by index. The output list passed in must
                            // therefore already have a slot at index 0, because the lambda does
                            // not add one. Variant.From wraps the NodeId array so it can be
                            // returned as the method's output argument.
                            __outputs[0] = global::Opc.Ua.Variant.From(groupNodeIds);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }

                    /// <summary>
                    /// Invoked when this method is called.
                    /// </summary>
                    /// <param name="handler">The handler to invoke.</param>
                    /// <returns>The current builder instance for fluent chaining.</returns>
                    public GetGroupMembershipsMethodBuilder OnCall(global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>>> handler)
                    {
                        global::System.ArgumentNullException.ThrowIfNull(handler);
                        __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                        {
                            // The async handler receives the cancellation token, and its result is
                            // awaited without capturing the context before it is stored.
                            var groupNodeIds = await handler(__ct).ConfigureAwait(false);
                            // This is the same index-0 write as in the synchronous form. If the
                            // handler throws, nothing is written to the outputs.
                            __outputs[0] = global::Opc.Ua.Variant.From(groupNodeIds);
                            return global::Opc.Ua.ServiceResult.Good;
                        });
                        return this;
                    }
                }

                /// <summary>
                /// Builder for <c>PlaceInService_Method</c>.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                internal sealed partial class PlaceInServiceMethodBuilder
                {
                    /// <summary>
                    /// Holds the node builder for the method that places a certificate in service.
                    /// Because the field is readonly, it can only be set in a constructor or an
                    /// initializer of this class.
                    /// </summary>
                    private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                }
            }
        }
    }
}
