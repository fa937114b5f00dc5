/*
 * Adapts strongly typed delegates into the untyped call handlers that an INodeBuilder<MethodState>
 * takes, for the GetTrustList, QueryApplications and QueryServers methods of the Directory type.
 * The GetTrustList, QueryApplications and QueryServers builders each wrap one node builder and
 * offer a synchronous and an asynchronous OnCall overload. Each registered lambda checks the
 * Variant input count, converts inputs in order with TryGetValue, calls the user delegate only
 * when every conversion succeeds, then writes its results into the caller-supplied outputs list by
 * index. Input failures become BadArgumentsMissing or BadInvalidArgument results rather than
 * exceptions, and a successful call ends with ServiceResult.Good.
 */
#nullable enable
using System;

namespace Opc.Ua.Gds.Server;

/// <summary>
/// Partial class for Directory type.
/// </summary>
internal sealed partial class DirectoryBuilder
{
    /// <summary>
    /// Builder for GetCertificates method.
    /// </summary>
    internal sealed partial class GetCertificatesMethodBuilder
    {

    }

    /// <summary>
    /// Builder for GetTrustList method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class GetTrustListMethodBuilder
    {
        /// <summary>
        /// Node builder supplied at construction; every OnCall registration and both public
        /// properties go through it, and it is never reassigned.
        /// </summary>
        readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
        /// <summary>
        /// Rejects a null node builder here, so OnCall and the Node property can dereference __node
        /// without their own null checks.
        /// </summary>
        internal GetTrustListMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node) => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

        /// <summary>
        /// Gets the underlying node builder for chaining.
        /// </summary>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
        /// <summary>
        /// Gets the node state.
        /// </summary>
        public global::Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Register a handler for method calls.
        /// </summary>
        /// <param name="handler">The synchronous call handler.</param>
        /// <returns>This builder for chaining.</returns>
        public GetTrustListMethodBuilder OnCall(global::System.Func<global::Opc.Ua.NodeId, global::Opc.Ua.NodeId, global::Opc.Ua.NodeId> handler)
        {
            // Null check runs when the handler is registered, not when the method is later called,
            // so a missing delegate fails at setup instead of inside a call.
            ArgumentNullException.ThrowIfNull(handler);
            // The OnCall return value is discarded because chaining continues from this typed
            // builder. The lambda's context, method state and object id parameters are not passed
            // to the handler, which sees only the decoded inputs.
            _ = __node.OnCall((global::Opc.Ua.ISystemContext? __ctx,
                global::Opc.Ua.MethodState __m,
                global::Opc.Ua.NodeId __oid,
                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
            {
                // Only a too-short input list is rejected; a third or later input is never read
                // and is ignored. With one input, Count is 1, 1 < 2 holds, and BadArgumentsMissing
                // is returned before any conversion.
                if (__inputs.Count < 2)
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                }

                // Conversions run strictly by position, and the first TryGetValue that returns
                // false ends the call with BadInvalidArgument, so the handler never sees a
                // partially decoded set.
                if (!__inputs[0].TryGetValue(out global::Opc.Ua.NodeId __v0))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[1].TryGetValue(out global::Opc.Ua.NodeId __v1))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                // The handler runs only after both NodeIds are decoded. An exception it throws is
                // not caught here, so no output slot is written in that case.
                global::Opc.Ua.NodeId __result = handler(__v0, __v1);

                // Writes through the List indexer, which replaces an existing element and throws
                // ArgumentOutOfRangeException if the list holds no element at index 0, so the
                // caller must size the outputs list beforehand.
                __outputs[0] = global::Opc.Ua.Variant.From(__result);

                // Good is returned only after the output slot has been filled, so callers can read
                // output 0 whenever the status is good.
                return global::Opc.Ua.ServiceResult.Good;
            });
            // Returning the same instance lets registration be chained; a second OnCall call hands
            // another handler to the same node builder.
            return this;
        }

        /// <summary>
        /// Register an async handler for method calls that returns a result.
        /// </summary>
        /// <param name="handler">The asynchronous call handler returning a result.</param>
        /// <returns>This builder for chaining.</returns>
        public GetTrustListMethodBuilder OnCall(global::System.Func<global::Opc.Ua.NodeId, global::Opc.Ua.NodeId, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<global::Opc.Ua.NodeId>> handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            // Same decoding as the synchronous overload, but the lambda is async and also receives
            // a CancellationToken, which is forwarded to the handler unchanged and never checked
            // here.
            _ = __node.OnCall(async (global::Opc.Ua.ISystemContext? __ctx,
                global::Opc.Ua.MethodState __m,
                global::Opc.Ua.NodeId __oid,
                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                global::System.Threading.CancellationToken __ct) =>
            {
                // The argument-count check and the positional conversions happen before any await,
                // so an invalid call completes without starting the handler.
                if (__inputs.Count < 2)
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                }

                if (!__inputs[0].TryGetValue(out global::Opc.Ua.NodeId __v0))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[1].TryGetValue(out global::Opc.Ua.NodeId __v1))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                // ConfigureAwait(false) lets the continuation that writes the outputs run without
                // returning to a captured synchronization context.
                global::Opc.Ua.NodeId __result
                    = await handler(__v0, __v1, __ct).ConfigureAwait(false);

                // Output 0 is written only after the awaited handler finishes, so a cancelled or
                // faulted task leaves the outputs list untouched.
                __outputs[0] = global::Opc.Ua.Variant.From(__result);

                return global::Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Builder for QueryApplications method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed class QueryApplicationsMethodBuilder
    {
        /// <summary>
        /// Node builder for the QueryApplications method; set once in the constructor and used by
        /// both OnCall overloads.
        /// </summary>
        readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
        /// <summary>
        /// A null node builder is rejected at construction, as in the other builders.
        /// </summary>
        internal QueryApplicationsMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node) => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

        /// <summary>
        /// Gets the underlying node builder for chaining.
        /// </summary>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
        /// <summary>
        /// Gets the node state.
        /// </summary>
        public global::Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Register a handler for method calls.
        /// </summary>
        /// <param name="handler">The synchronous call handler.</param>
        /// <returns>This builder for chaining.</returns>
        public QueryApplicationsMethodBuilder OnCall(global::System.Func<uint, uint, string?, string?, uint, string?, global::Opc.Ua.ArrayOf<string?>, (global::Opc.Ua.DateTimeUtc, uint, global::Opc.Ua.ArrayOf<global::Opc.Ua.ApplicationDescription>)> handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            // Registers a lambda that decodes seven positional inputs into three uint, three
            // string and one string array argument before calling the handler.
            _ = __node.OnCall((global::Opc.Ua.ISystemContext? __ctx,
                global::Opc.Ua.MethodState __m,
                global::Opc.Ua.NodeId __oid,
                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
            {
                // Seven inputs are required. A call with six gets BadArgumentsMissing; a call with
                // eight passes, and the eighth input is never read.
                if (__inputs.Count < 7)
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                }

                // Inputs 0 and 1 must convert to uint. If input 0 fails, BadInvalidArgument is
                // returned and the later inputs are not examined.
                if (!__inputs[0].TryGetValue(out uint __v0))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[1].TryGetValue(out uint __v1))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                // Inputs 2, 3 and 5 are read as nullable strings, so the handler must accept null
                // for them.
                if (!__inputs[2].TryGetValue(out string? __v2))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[3].TryGetValue(out string? __v3))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[4].TryGetValue(out uint __v4))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[5].TryGetValue(out string? __v5))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                // The last input must convert to an ArrayOf<string?>; its elements are declared
                // nullable, so the handler must accept null entries.
                if (!__inputs[6].TryGetValue(out global::Opc.Ua.ArrayOf<string?> __v6))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                (global::Opc.Ua.DateTimeUtc, uint, global::Opc.Ua.ArrayOf<global::Opc.Ua.ApplicationDescription>) __result = handler(__v0, __v1, __v2, __v3, __v4, __v5, __v6);

                // The tuple is unpacked by position: Item1, the DateTimeUtc, goes to output 0 and
                // Item2, the uint, to output 1. Both need existing list slots.
                __outputs[0] = global::Opc.Ua.Variant.From(__result.Item1);
                __outputs[1] = global::Opc.Ua.Variant.From(__result.Item2);
                // The ApplicationDescription array is wrapped with FromStructure rather than From,
                // and it fills output 2, so the outputs list must hold at least three elements.
                __outputs[2] = global::Opc.Ua.Variant.FromStructure(__result.Item3);

                return global::Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Register an async handler for method calls that returns a result.
        /// </summary>
        /// <param name="handler">The asynchronous call handler returning a result.</param>
        /// <returns>This builder for chaining.</returns>
        public QueryApplicationsMethodBuilder OnCall(global::System.Func<uint, uint, string?, string?, uint, string?, global::Opc.Ua.ArrayOf<string?>, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<(global::Opc.Ua.DateTimeUtc, uint, global::Opc.Ua.ArrayOf<global::Opc.Ua.ApplicationDescription>)>> handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            // Async counterpart: the same seven-input decoding, with the token passed to the
            // handler as its eighth argument.
            _ = __node.OnCall(async (global::Opc.Ua.ISystemContext? __ctx,
                global::Opc.Ua.MethodState __m,
                global::Opc.Ua.NodeId __oid,
                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                global::System.Threading.CancellationToken __ct) =>
            {
                // Fewer than seven inputs ends the call with BadArgumentsMissing before the
                // handler is invoked or any await occurs.
                if (__inputs.Count < 7)
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                }

                if (!__inputs[0].TryGetValue(out uint __v0))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[1].TryGetValue(out uint __v1))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[2].TryGetValue(out string? __v2))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[3].TryGetValue(out string? __v3))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[4].TryGetValue(out uint __v4))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[5].TryGetValue(out string? __v5))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[6].TryGetValue(out global::Opc.Ua.ArrayOf<string?> __v6))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                (global::Opc.Ua.DateTimeUtc, uint, global::Opc.Ua.ArrayOf<global::Opc.Ua.ApplicationDescription>) __result
                    = await handler(__v0, __v1, __v2, __v3, __v4, __v5, __v6, __ct).ConfigureAwait(false);

                // After the await, the three tuple items are written to outputs 0, 1 and 2 in the
                // same order as the synchronous overload.
                __outputs[0] = global::Opc.Ua.Variant.From(__result.Item1);
                __outputs[1] = global::Opc.Ua.Variant.From(__result.Item2);
                // The ApplicationDescription array again uses FromStructure, so both overloads
                // produce the same output encoding.
                __outputs[2] = global::Opc.Ua.Variant.FromStructure(__result.Item3);

                // Good is returned only after all three outputs are written; a failed conversion
                // returns earlier without writing any.
                return global::Opc.Ua.ServiceResult.Good;
            });
            return this;
        }
    }

    /// <summary>
    /// Builder for QueryServers method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
    internal sealed partial class QueryServersMethodBuilder
    {
        /// <summary>
        /// Node builder for the QueryServers method, fixed at construction and shared by both
        /// OnCall overloads.
        /// </summary>
        readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
        internal QueryServersMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node) => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

        /// <summary>
        /// Gets the underlying node builder for chaining.
        /// </summary>
        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
        /// <summary>
        /// Gets the node state.
        /// </summary>
        public global::Opc.Ua.MethodState Node => __node.Node;

        /// <summary>
        /// Register a handler for method calls.
        /// </summary>
        /// <param name="handler">The synchronous call handler.</param>
        /// <returns>This builder for chaining.</returns>
        public QueryServersMethodBuilder OnCall(global::System.Func<uint, uint, string?, string?, string?, global::Opc.Ua.ArrayOf<string?>, (global::Opc.Ua.DateTimeUtc, global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerOnNetwork>)> handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            // Registers a lambda that decodes six positional inputs, two uint, three string and
            // one string array, into handler arguments.
            _ = __node.OnCall((global::Opc.Ua.ISystemContext? __ctx,
                global::Opc.Ua.MethodState __m,
                global::Opc.Ua.NodeId __oid,
                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs) =>
            {
                // Six inputs are required, one fewer than QueryApplications, because this method
                // has no third uint input; five inputs yield BadArgumentsMissing.
                if (__inputs.Count < 6)
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                }

                if (!__inputs[0].TryGetValue(out uint __v0))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[1].TryGetValue(out uint __v1))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                // Inputs 2, 3 and 4 are read consecutively as nullable strings; a failed
                // conversion at any of them returns BadInvalidArgument without calling the
                // handler.
                if (!__inputs[2].TryGetValue(out string? __v2))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[3].TryGetValue(out string? __v3))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[4].TryGetValue(out string? __v4))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                // Input 5 is the string array, the last argument read; anything past it is
                // ignored.
                if (!__inputs[5].TryGetValue(out global::Opc.Ua.ArrayOf<string?> __v5))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                (global::Opc.Ua.DateTimeUtc, global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerOnNetwork>) __result = handler(__v0, __v1, __v2, __v3, __v4, __v5);

                // Two outputs are written, the array of structures with FromStructure, so the outputs
                // list needs at least two slots. Item1 goes to output 0 and Item2 to output 1.
                __outputs[0] = global::Opc.Ua.Variant.From(__result.Item1);
                // Output 1 receives the ServerOnNetwork array, so an outputs list shorter than two
                // throws at this line after output 0 has already been written.
                __outputs[1] = global::Opc.Ua.Variant.FromStructure(__result.Item2);

                return global::Opc.Ua.ServiceResult.Good;
            });
            return this;
        }

        /// <summary>
        /// Register an async handler for method calls that returns a result.
        /// </summary>
        /// <param name="handler">The asynchronous call handler returning a result.</param>
        /// <returns>This builder for chaining.</returns>
        public QueryServersMethodBuilder OnCall(global::System.Func<uint, uint, string?, string?, string?, global::Opc.Ua.ArrayOf<string?>, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<(global::Opc.Ua.DateTimeUtc, global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerOnNetwork>)>> handler)
        {
            ArgumentNullException.ThrowIfNull(handler);
            // Async version: the token goes to the handler as its seventh argument, and the
            // decoding order matches the synchronous overload.
            _ = __node.OnCall(async (global::Opc.Ua.ISystemContext? __ctx,
                global::Opc.Ua.MethodState __m,
                global::Opc.Ua.NodeId __oid,
                global::Opc.Ua.ArrayOf<global::Opc.Ua.Variant> __inputs,
                global::System.Collections.Generic.List<global::Opc.Ua.Variant> __outputs,
                global::System.Threading.CancellationToken __ct) =>
            {
                // The six-input minimum is checked before the handler is awaited, so a short call
                // completes synchronously with BadArgumentsMissing.
                if (__inputs.Count < 6)
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                }

                if (!__inputs[0].TryGetValue(out uint __v0))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[1].TryGetValue(out uint __v1))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[2].TryGetValue(out string? __v2))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[3].TryGetValue(out string? __v3))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                if (!__inputs[4].TryGetValue(out string? __v4))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                // A failed array conversion returns BadInvalidArgument, even though all five
                // scalar inputs converted.
                if (!__inputs[5].TryGetValue(out global::Opc.Ua.ArrayOf<string?> __v5))
                {
                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                }

                (global::Opc.Ua.DateTimeUtc, global::Opc.Ua.ArrayOf<global::Opc.Ua.ServerOnNetwork>) __result
                    = await handler(__v0, __v1, __v2, __v3, __v4, __v5, __ct).ConfigureAwait(false);

                // The DateTimeUtc from the awaited tuple goes to output 0 with From, matching the
                // synchronous overload.
                __outputs[0] = global::Opc.Ua.Variant.From(__result.Item1);
                // The ServerOnNetwork array goes to output 1 with FromStructure; output 0 is
                // already written by then, so a missing slot here leaves a partial result.
                __outputs[1] = global::Opc.Ua.Variant.FromStructure(__result.Item2);

                return global::Opc.Ua.ServiceResult.Good;
            });
            // Returns this builder so further registrations or node settings can be chained from
            // the same QueryServers builder.
            return this;
        }
    }
}
