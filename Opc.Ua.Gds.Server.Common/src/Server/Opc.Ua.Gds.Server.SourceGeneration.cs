/*
 * Adapts strongly typed sync and async delegates into the untyped method-call handlers that an OPC
 * UA fluent node builder accepts, with one builder class per method node nested under the trust
 * list builder. Each builder keeps the INodeBuilder<MethodState> given to its constructor and
 * exposes it, and its node, unchanged. Each OnCall overload checks the delegate, wraps it in a
 * lambda, registers that lambda through the non-generic INodeBuilder, and returns the same
 * builder. When the method is called, the lambda checks the input count, converts the Variant
 * inputs in order, calls the delegate and stores any result in output slot zero.
 */
#nullable enable
namespace Opc.Ua.Gds.Server
{
    // <generated />
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                internal sealed partial class TrustListBuilder
                {
                    internal sealed partial class CloseMethodBuilder
                    {
                        /// <summary>
                        /// Attaches a typed async handler for Close. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.CloseMethodBuilder OnCall(global::System.Func<uint, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            // The null check runs when the handler is registered, so the error
                            // appears while the node is being configured. Without it, the lambda
                            // would fail later on handler.Invoke, when a client first calls the
                            // method.
                            if (handler == null)
                            {
                                // nameof keeps the reported parameter name in step with the
                                // signature if the parameter is renamed.
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Only a shortfall is rejected. With one expected input, an empty
                                // input list returns BadArgumentsMissing, while a list of two or
                                // more passes and the extra entries are never read.
                                if (__inputs.Count < 1)
                                {
                                    // Returning a ServiceResult instead of throwing lets the node
                                    // builder report this status to the caller. The delegate is
                                    // not invoked.
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The Variant's TryGetValue decides whether the first input can be
                                // read as a uint. When it cannot, the call ends here with
                                // BadInvalidArgument.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    // This status is returned for any conversion failure, so the
                                    // caller cannot tell which type was expected.
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The token the lambda receives is passed straight to the
                                // delegate. ConfigureAwait(false) lets the rest of the lambda
                                // continue without returning to any captured synchronization
                                // context. Nothing catches exceptions here, so a throw or a
                                // cancellation from the delegate propagates out of the lambda
                                // instead of becoming a status code.
                                await handler.Invoke(par0, __ct).ConfigureAwait(false);
                                // The delegate yields no value, so __outputs is never written and
                                // the call reports Good once the awaited task completes.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returning this lets further configuration calls be chained on the
                            // same builder.
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the node builder of a method that takes one uint input and produces
                    /// one bool output. It offers a sync overload and an async overload for
                    /// attaching the method's implementation.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class CloseAndUpdateMethodBuilder
                    {
                        /// <summary>
                        /// The single piece of state. It is readonly and set once in the
                        /// constructor. Both OnCall overloads register through it, and Builder and
                        /// Node read from it.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Internal, so only code in this assembly can create the builder,
                        /// typically when the enclosing trust list builder is assembled.
                        /// </summary>
                        internal CloseAndUpdateMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // A null builder fails here at once, which lets every other member use
                            // __node without checking it.
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Exposes the wrapped builder itself, so callers can reach fluent
                        /// operations that these typed overloads do not cover.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Reads the node through the wrapped builder on every access instead of
                        /// caching it, so it reflects whatever that builder currently holds.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Attaches a typed sync handler for CloseAndUpdate. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.CloseAndUpdateMethodBuilder OnCall(global::System.Func<uint, bool> handler)
                        {
                            // As in every overload, a null delegate is refused before anything is
                            // registered, so the node keeps its earlier handler state.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // Worked case: inputs [7u] pass this check and the conversion
                                // below, so par0 is 7. An empty list returns BadArgumentsMissing
                                // before any conversion is tried.
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The out variable par0 is only used on the success path. On
                                // failure the lambda returns before par0 is read.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The sync delegate runs on the thread that invoked the handler,
                                // and its bool is held in __result until it is encoded.
                                bool __result = handler.Invoke(par0);
                                // Variant.From wraps the bool as an OPC UA value. Index 0 is
                                // assigned directly, so the outputs list must already have at
                                // least one slot when the lambda runs.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Good is returned only after the output slot has been filled. A
                                // delegate exception skips both steps.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Chaining works the same for the sync and async overloads. Each
                            // returns this builder, not the wrapped node builder.
                            return this;
                        }
                        /// <summary>
                        /// Attaches a typed async handler for CloseAndUpdate. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.CloseAndUpdateMethodBuilder OnCall(global::System.Func<uint, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<bool>> handler)
                        {
                            // The async overload follows the same null rule as its sync
                            // counterpart, throwing before anything is registered.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Same shortfall-only rule: one input is required, and any extra
                                // inputs are ignored.
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // This conversion is identical to the sync overload, so both kinds
                                // of handler reject the same inputs.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The awaited bool comes back through ConfigureAwait(false). If
                                // the task faults or is cancelled, the exception propagates and
                                // nothing is written to __outputs.
                                bool __result = await handler.Invoke(par0, __ct).ConfigureAwait(false);
                                // The result goes into the first output slot, exactly as in the
                                // sync overload, so callers see the same output shape either way.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Good is reached only after the awaited delegate has completed
                                // and its result has been stored.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder so more configuration can follow in the same
                            // expression.
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the node builder of a method with one uint input and one ulong output,
                    /// following the same adapt-and-register pattern as the other method builders.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class GetPositionMethodBuilder
                    {
                        /// <summary>
                        /// Holds the node builder for this method node. It is assigned once and
                        /// used by both OnCall overloads and both properties.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Takes the node builder whose method node this class configures.
                        /// </summary>
                        internal GetPositionMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // The null check guarantees __node is non-null for the builder's whole
                            // lifetime.
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Hands back the exact builder passed to the constructor.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Delegates to the wrapped builder's Node on each read.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Attaches a typed sync handler for GetPosition. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.GetPositionMethodBuilder OnCall(global::System.Func<uint, ulong> handler)
                        {
                            // Rejects a null delegate up front so that no handler that would fail
                            // on first call is ever registered.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // Example: a call with zero inputs returns BadArgumentsMissing,
                                // and a call with [2u, "x"] passes because only index 0 is
                                // consulted.
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The uint is read from index 0. If the Variant cannot yield a
                                // uint, the call stops with BadInvalidArgument and the delegate
                                // never runs.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The delegate's ulong result is kept in __result for encoding.
                                ulong __result = handler.Invoke(par0);
                                // Variant.From wraps the ulong for the first output slot, which
                                // must already exist in the outputs list.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Success is reported only after the output slot has been written.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder for chaining.
                            return this;
                        }
                        /// <summary>
                        /// Attaches a typed async handler for GetPosition. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.GetPositionMethodBuilder OnCall(global::System.Func<uint, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<ulong>> handler)
                        {
                            // The async variant enforces the same non-null delegate rule.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // One input is required here too, and any beyond the first are
                                // ignored.
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // Conversion failures produce BadInvalidArgument before the
                                // delegate is awaited.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The token passed to the lambda is forwarded to the delegate. A
                                // fault or cancellation propagates and leaves __outputs untouched.
                                ulong __result = await handler.Invoke(par0, __ct).ConfigureAwait(false);
                                // The awaited ulong is stored in output slot zero as a Variant,
                                // matching the sync overload.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Good follows only a completed delegate and a stored result.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder for further chained calls.
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the node builder of a method whose single input is read as a byte and
                    /// whose single output is a uint.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class OpenMethodBuilder
                    {
                        /// <summary>
                        /// The wrapped node builder, fixed at construction and shared by all
                        /// members of this class.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Internal constructor that receives the builder for this method node.
                        /// </summary>
                        internal OpenMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // Throws ArgumentNullException for a null builder, so later members
                            // may rely on __node.
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Returns the wrapped builder unchanged.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Reads the node from the wrapped builder each time it is accessed.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Attaches a typed sync handler for Open. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.OpenMethodBuilder OnCall(global::System.Func<byte, uint> handler)
                        {
                            // A null delegate is refused before registration.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // At least one input is needed. With none, BadArgumentsMissing is
                                // returned.
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // Unlike the other builders, this one reads its input as a byte.
                                // Any input that the Variant's TryGetValue cannot produce as a
                                // byte is answered with BadInvalidArgument.
                                if (!__inputs[0].TryGetValue(out byte par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The delegate receives the byte and returns a uint, which is held
                                // for encoding.
                                uint __result = handler.Invoke(par0);
                                // The uint is wrapped by Variant.From and written to output slot
                                // zero, which the outputs list must already contain.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Good is returned once the result has been stored.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder to allow chaining.
                            return this;
                        }
                        /// <summary>
                        /// Attaches a typed async handler for Open. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.OpenMethodBuilder OnCall(global::System.Func<byte, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<uint>> handler)
                        {
                            // Same null-delegate rule as the sync overload.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Missing input yields BadArgumentsMissing, and extras are
                                // ignored.
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The byte conversion here matches the sync path, so both handler
                                // kinds accept the same inputs.
                                if (!__inputs[0].TryGetValue(out byte par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The delegate gets the byte and the forwarded token. Its
                                // exceptions propagate and skip the output write.
                                uint __result = await handler.Invoke(par0, __ct).ConfigureAwait(false);
                                // The awaited uint is stored in the first output slot.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Success is returned after the await completes and the output is
                                // set.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Chains by returning this builder.
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the node builder of a method with one uint input and one uint output.
                    /// The input and output share a type but travel through separate lists.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class OpenWithMasksMethodBuilder
                    {
                        /// <summary>
                        /// The node builder captured at construction and used by all members.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Receives the builder for this method's node. Only code inside the
                        /// assembly can call it.
                        /// </summary>
                        internal OpenWithMasksMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // A null builder throws here, so __node is always set afterwards.
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Passes through the wrapped builder.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Passes through the wrapped builder's node on each access.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Attaches a typed sync handler for OpenWithMasks. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.OpenWithMasksMethodBuilder OnCall(global::System.Func<uint, uint> handler)
                        {
                            // A null delegate throws before any handler is attached.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // One input is required. A call with [0x0Fu] passes this check,
                                // while an empty call returns BadArgumentsMissing.
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // Reads index 0 as a uint. If that fails, BadInvalidArgument is
                                // returned without calling the delegate.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // For the call [0x0Fu], the delegate receives 15 and its uint
                                // result is held in __result.
                                uint __result = handler.Invoke(par0);
                                // Writes the uint result into output slot zero as a Variant. The
                                // slot must already be present.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Good is reported after the write.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder for chaining.
                            return this;
                        }
                        /// <summary>
                        /// Attaches a typed async handler for OpenWithMasks. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.OpenWithMasksMethodBuilder OnCall(global::System.Func<uint, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<uint>> handler)
                        {
                            // Same rule for the async form: a null delegate is rejected at
                            // registration time.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Only a shortfall of inputs fails. Surplus inputs are ignored.
                                if (__inputs.Count < 1)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The conversion is the same as in the sync overload.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The token is forwarded to the delegate, and faults or
                                // cancellations propagate past this point.
                                uint __result = await handler.Invoke(par0, __ct).ConfigureAwait(false);
                                // The awaited uint lands in output slot zero.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Returns Good once the delegate has completed and the result is
                                // stored.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder so calls can continue in one expression.
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the node builder of a method with two inputs, a uint and an int, and
                    /// one ByteString output. It is the only builder here whose delegate takes two
                    /// inputs and also returns a value.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class ReadMethodBuilder
                    {
                        /// <summary>
                        /// The wrapped node builder, assigned once and read by every member.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Receives the node builder for this method node.
                        /// </summary>
                        internal ReadMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // Throws on a null builder, so __node is never null afterwards.
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Returns the builder passed at construction.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Reads the node through the wrapped builder on every access.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Attaches a typed sync handler for Read. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.ReadMethodBuilder OnCall(global::System.Func<uint, int, global::Opc.Ua.ByteString> handler)
                        {
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // Both inputs must be present. A call carrying a single valid uint
                                // still returns BadArgumentsMissing, and any input past the second
                                // is ignored.
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // Inputs are converted left to right, and the first failure ends
                                // the call. If both are invalid, only this check runs.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The second input must be readable as an int. Its failure gives
                                // the same BadInvalidArgument status, so the caller cannot tell
                                // which input was rejected.
                                if (!__inputs[1].TryGetValue(out int par1))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // Worked case: inputs [3u, 4096] give par0 = 3 and par1 = 4096.
                                // The ByteString the delegate returns is held in __result.
                                global::Opc.Ua.ByteString __result = handler.Invoke(par0, par1);
                                // The ByteString is wrapped by Variant.From into output slot zero,
                                // which the outputs list must already provide.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Good follows only a completed delegate call and a stored result.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder for chaining.
                            return this;
                        }
                        /// <summary>
                        /// Attaches a typed async handler for Read. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.ReadMethodBuilder OnCall(global::System.Func<uint, int, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask<global::Opc.Ua.ByteString>> handler)
                        {
                            // The async overload applies the same non-null delegate rule.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Two inputs are required here as well. Fewer gives
                                // BadArgumentsMissing, and more are ignored.
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The first input is converted as a uint, exactly as in the sync
                                // path.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // Then the second is converted as an int. Either failure returns
                                // BadInvalidArgument before any await.
                                if (!__inputs[1].TryGetValue(out int par1))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // Both converted values and the token are passed to the delegate.
                                // A fault or cancellation propagates and nothing is written.
                                global::Opc.Ua.ByteString __result = await handler.Invoke(par0, par1, __ct).ConfigureAwait(false);
                                // The awaited ByteString is stored in output slot zero.
                                __outputs[0] = global::Opc.Ua.Variant.From(__result);
                                // Returns Good after the result has been stored.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder so more calls can follow.
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the node builder of a method that takes a string and a bool and
                    /// produces no output. Its sync overload therefore takes an Action and its
                    /// async overload a ValueTask-returning delegate.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class RemoveCertificateMethodBuilder
                    {
                        /// <summary>
                        /// The wrapped builder, set once and used by both overloads and both
                        /// properties.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Takes the node builder for this method node.
                        /// </summary>
                        internal RemoveCertificateMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // A null builder is rejected at once, so __node can be used without
                            // checks.
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Exposes the wrapped builder as given.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Exposes the wrapped builder's node, read on each access.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Attaches a typed sync handler for RemoveCertificate. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.RemoveCertificateMethodBuilder OnCall(global::System.Action<string, bool> handler)
                        {
                            // A null delegate throws before anything is attached.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // Both the string and the bool must be supplied. With only the
                                // string, BadArgumentsMissing is returned.
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The string is converted first. If the Variant cannot yield a
                                // string, the bool is never examined.
                                if (!__inputs[0].TryGetValue(out string par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The second input must be readable as a bool, or
                                // BadInvalidArgument is returned.
                                if (!__inputs[1].TryGetValue(out bool par1))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The Action runs with both values. Because it returns nothing,
                                // __outputs is left as the caller supplied it.
                                handler.Invoke(par0, par1);
                                // Good is returned once the Action finishes without throwing.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder for chaining.
                            return this;
                        }
                        /// <summary>
                        /// Attaches a typed async handler for RemoveCertificate. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.RemoveCertificateMethodBuilder OnCall(global::System.Func<string, bool, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            // The async form rejects a null delegate the same way.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Requires two inputs and ignores any extras.
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The string conversion comes first, matching the sync overload.
                                if (!__inputs[0].TryGetValue(out string par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // Then the bool conversion. Either failure returns before the
                                // delegate is awaited.
                                if (!__inputs[1].TryGetValue(out bool par1))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The delegate receives both values and the token. Its faults and
                                // cancellations propagate out of the lambda.
                                await handler.Invoke(par0, par1, __ct).ConfigureAwait(false);
                                // There is no result to encode, so Good is returned after the
                                // await.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder for further chained calls.
                            return this;
                        }
                    }
                    /// <summary>
                    /// Wraps the node builder of a method that takes a uint and a ulong and
                    /// produces no output.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SetPositionMethodBuilder
                    {
                        /// <summary>
                        /// The node builder captured at construction and shared by all members.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Receives the builder whose method node this class configures.
                        /// </summary>
                        internal SetPositionMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // Throws on a null builder, so __node is set for the object's
                            // lifetime.
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Returns the wrapped builder unchanged.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Returns the wrapped builder's node on each read.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Attaches a typed sync handler for SetPosition. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.SetPositionMethodBuilder OnCall(global::System.Action<uint, ulong> handler)
                        {
                            // A null Action is refused before registration.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // Worked case: inputs [4u, 1024ul] pass here. A call with only
                                // [4u] returns BadArgumentsMissing.
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // Index 0 must be readable as a uint.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // Index 1 must be readable as a ulong. For [4u, 1024ul], par1 is
                                // 1024.
                                if (!__inputs[1].TryGetValue(out ulong par1))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The Action receives 4 and 1024. It returns nothing, so no output
                                // is written.
                                handler.Invoke(par0, par1);
                                // Good is returned if the Action completes without throwing.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder for chaining.
                            return this;
                        }
                        /// <summary>
                        /// Attaches a typed async handler for SetPosition. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.SetPositionMethodBuilder OnCall(global::System.Func<uint, ulong, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            // The async overload shares the null-delegate rule.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Two inputs are required, and surplus inputs are ignored.
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The uint conversion is the same as in the sync path.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The ulong conversion is the same as in the sync path. Either
                                // failure ends the call with BadInvalidArgument.
                                if (!__inputs[1].TryGetValue(out ulong par1))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The values and the token are passed to the delegate, and any
                                // fault or cancellation propagates.
                                await handler.Invoke(par0, par1, __ct).ConfigureAwait(false);
                                // With nothing to encode, the call reports Good after the await.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder to allow chaining.
                            return this;
                        }
                    }
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class WriteMethodBuilder
                    {
                        /// <summary>
                        /// Holds the node builder for a method that takes a uint and a ByteString
                        /// and produces no output. It is assigned once in the constructor below.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        /// <summary>
                        /// Internal constructor taking the node builder for this method node.
                        /// </summary>
                        internal WriteMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                        {
                            // A null builder throws here, so every member can use __node directly.
                            __node = node ?? throw new global::System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Hands back the wrapped builder itself.
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;
                        /// <summary>
                        /// Reads the node through the wrapped builder each time.
                        /// </summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;
                        /// <summary>
                        /// Attaches a typed sync handler for Write. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.WriteMethodBuilder OnCall(global::System.Action<uint, global::Opc.Ua.ByteString> handler)
                        {
                            // A null Action is rejected before anything is registered.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // The uint and the ByteString must both be present. With only one
                                // input, BadArgumentsMissing is returned.
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The uint at index 0 is converted first. A failure here skips the
                                // ByteString check.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The second input must be readable as a ByteString, or
                                // BadInvalidArgument is returned.
                                if (!__inputs[1].TryGetValue(out global::Opc.Ua.ByteString par1))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The Action receives both values. No output slot is written
                                // because it returns nothing.
                                handler.Invoke(par0, par1);
                                // Good is returned when the Action completes without throwing.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder for chaining.
                            return this;
                        }
                        /// <summary>
                        /// Attaches a typed async handler for Write. Decodes InputArguments into typed parameters, calls your handler, and encodes OutputArguments (if any). Return ValueTask&lt;bool&gt; / ValueTask&lt;int&gt; to provide output.
                        /// </summary>
                        public global::Opc.Ua.Gds.Server.DirectoryBuilder.CertificateGroupsBuilder.DefaultHttpsGroupBuilder.TrustListBuilder.WriteMethodBuilder OnCall(global::System.Func<uint, global::Opc.Ua.ByteString, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            // The async overload enforces the same non-null delegate rule.
                            if (handler == null)
                            {
                                throw new global::System.ArgumentNullException(nameof(handler));
                            }
                            ((global::Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(new global::Opc.Ua.GenericMethodCalledEventHandler2Async(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // Requires both inputs and ignores anything past the second.
                                if (__inputs.Count < 2)
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                }
                                // The uint conversion matches the sync overload.
                                if (!__inputs[0].TryGetValue(out uint par0))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // The ByteString conversion matches the sync overload. Either
                                // failure returns before the delegate is awaited.
                                if (!__inputs[1].TryGetValue(out global::Opc.Ua.ByteString par1))
                                {
                                    return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                }
                                // Both values and the token go to the delegate, and its exceptions
                                // or cancellation propagate out of the lambda.
                                await handler.Invoke(par0, par1, __ct).ConfigureAwait(false);
                                // With no result to store, Good is returned after the await
                                // completes.
                                return global::Opc.Ua.ServiceResult.Good;
                            }));
                            // Returns this builder so configuration can continue in the same
                            // expression.
                            return this;
                        }
                    }
                }
            }
        }
    }
}
