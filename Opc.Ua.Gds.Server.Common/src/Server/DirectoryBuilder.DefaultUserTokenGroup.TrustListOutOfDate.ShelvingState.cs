/*
 * Provides typed fluent accessors for the children of a shelving-state node nested under the
 * directory's certificate group builders, and wraps the method children so server code can attach
 * strongly typed call handlers. Each property getter looks up the OPC UA base namespace index in
 * the builder context's namespace table. It builds a QualifiedName from the child's browse name
 * and asks the underlying node builder for either a variable or a MethodState child. Method
 * children are wrapped in small sealed builders whose OnCall overloads adapt a typed Action or
 * Func into the untyped call delegate the node builder accepts. Those adapters check the input
 * count, read each Variant as its declared type, and return Bad status codes before the user
 * handler runs. Every OnCall returns its own wrapper, so registrations can be chained.
 */
#nullable enable
namespace Opc.Ua.Gds.Server
{
    using System;
    using System.Collections.Generic;
    using Opc.Ua;
    using Opc.Ua.Server.Fluent;

    // Auto generated - do not modify.
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    internal sealed partial class ShelvingStateBuilder
                    {
                        /// <summary>
                        /// The <c>LastTransition</c> Property.
                        /// </summary>
                        public IVariableBuilder<LocalizedText> LastTransition
                        {
                            // Resolves the child on every read rather than caching it, so each
                            // read repeats the namespace lookup and builds a new QualifiedName;
                            // the returned variable builder is typed as LocalizedText.
                            get
                            {
                                // GetIndexOrAppend returns the index of the OPC UA base namespace
                                // URI in the context's namespace table and adds the URI when it is
                                // absent, so the browse name below always carries an index that
                                // exists in that table.
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                // The child is found by QualifiedName, which is the name together
                                // with the namespace index, so the string must match the child's
                                // browse name exactly, including case.
                                return ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Variable<LocalizedText>(new QualifiedName("LastTransition", __ns));
                            }
                        }

                        /// <summary>
                        /// The <c>AvailableStates</c> Property.
                        /// </summary>
                        public IVariableBuilder<ArrayOf<NodeId>> AvailableStates
                        {
                            // Follows the same steps as LastTransition, but the variable builder
                            // is typed as an array of NodeId values.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                // Only the browse name and the type argument differ from the other
                                // variable accessors; the namespace index is the same base
                                // namespace.
                                return ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Variable<ArrayOf<NodeId>>(new QualifiedName("AvailableStates", __ns));
                            }
                        }

                        /// <summary>
                        /// The <c>AvailableTransitions</c> Property.
                        /// </summary>
                        public IVariableBuilder<ArrayOf<NodeId>> AvailableTransitions
                        {
                            // Also typed as an array of NodeId; the browse name is the only
                            // difference from AvailableStates.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                return ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Variable<ArrayOf<NodeId>>(new QualifiedName("AvailableTransitions", __ns));
                            }
                        }

                        /// <summary>
                        /// The <c>UnshelveTime</c> Property.
                        /// </summary>
                        public IVariableBuilder<double> UnshelveTime
                        {
                            // Typed as double, with the same namespace-then-name lookup as the
                            // other variable accessors.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                return ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Variable<double>(new QualifiedName("UnshelveTime", __ns));
                            }
                        }

                        /// <summary>
                        /// The <c>TimedShelve</c> Method.
                        /// </summary>
                        public TimedShelveMethodBuilder TimedShelve
                        {
                            // Unlike the variable accessors, the method accessors ask for a
                            // MethodState child and wrap it in a dedicated builder, and each read
                            // creates a new wrapper around the node builder returned by Child.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                // The wrapper keeps no state beyond the node builder it is given,
                                // and OnCall registers on that node builder, so a handler attached
                                // through one wrapper instance does not depend on keeping that
                                // instance.
                                return new TimedShelveMethodBuilder(((Opc.Ua.Server.Fluent.INodeBuilder)__node).Child<MethodState>(new QualifiedName("TimedShelve", __ns)));
                            }
                        }

                        /// <summary>
                        /// The <c>TimedShelve2</c> Method.
                        /// </summary>
                        public TimedShelve2MethodBuilder TimedShelve2
                        {
                            // TimedShelve2 is a separate MethodState child from TimedShelve, and
                            // its wrapper expects two inputs instead of one.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                // The browse name string here selects the child; pairing it with
                                // the wrong wrapper type would apply the wrong argument checks to
                                // calls.
                                return new TimedShelve2MethodBuilder(((Opc.Ua.Server.Fluent.INodeBuilder)__node).Child<MethodState>(new QualifiedName("TimedShelve2", __ns)));
                            }
                        }

                        /// <summary>
                        /// The <c>Unshelve</c> Method.
                        /// </summary>
                        public UnshelveMethodBuilder Unshelve
                        {
                            // Wrapped like the other methods, with the browse name Unshelve in the
                            // base namespace.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                return new UnshelveMethodBuilder(((Opc.Ua.Server.Fluent.INodeBuilder)__node).Child<MethodState>(new QualifiedName("Unshelve", __ns)));
                            }
                        }

                        /// <summary>
                        /// The <c>Unshelve2</c> Method.
                        /// </summary>
                        public Unshelve2MethodBuilder Unshelve2
                        {
                            // Unshelve2 gets its own MethodState child and its own wrapper,
                            // distinct from Unshelve.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                return new Unshelve2MethodBuilder(((Opc.Ua.Server.Fluent.INodeBuilder)__node).Child<MethodState>(new QualifiedName("Unshelve2", __ns)));
                            }
                        }

                        /// <summary>
                        /// The <c>OneShotShelve</c> Method.
                        /// </summary>
                        public OneShotShelveMethodBuilder OneShotShelve
                        {
                            // The wrapper returned here takes handlers with no parameters.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                return new OneShotShelveMethodBuilder(((Opc.Ua.Server.Fluent.INodeBuilder)__node).Child<MethodState>(new QualifiedName("OneShotShelve", __ns)));
                            }
                        }

                        /// <summary>
                        /// The <c>OneShotShelve2</c> Method.
                        /// </summary>
                        public OneShotShelve2MethodBuilder OneShotShelve2
                        {
                            // The wrapper returned here passes one LocalizedText input to its
                            // handlers.
                            get
                            {
                                ushort __ns = ((Opc.Ua.Server.Fluent.INodeBuilder)__node).Builder.Context.NamespaceUris.GetIndexOrAppend(global::Opc.Ua.Namespaces.OpcUa);
                                return new OneShotShelve2MethodBuilder(((Opc.Ua.Server.Fluent.INodeBuilder)__node).Child<MethodState>(new QualifiedName("OneShotShelve2", __ns)));
                            }
                        }

                        /// <summary>
                        /// Wraps the OneShotShelve method node; its handlers take no arguments, and
                        /// its adapters never read the call's inputs.
                        /// </summary>
                        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class OneShotShelveMethodBuilder
                        {
                            /// <summary>
                            /// The only state of the wrapper; it is set once in the constructor and
                            /// cannot be null afterwards.
                            /// </summary>
                            private readonly INodeBuilder<MethodState> __node;

                            internal OneShotShelveMethodBuilder(INodeBuilder<MethodState> node)
                            {
                                // Rejecting a null node builder here lets Builder, Node and both
                                // OnCall overloads use __node without further checks.
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>
                            /// The <see cref="INodeBuilder{TNode}"/> backing this builder.
                            /// </summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>
                            /// The <see cref="MethodState"/> instance backing this builder.
                            /// </summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a synchronous handler for the method.
                            /// </summary>
                            public OneShotShelveMethodBuilder OnCall(Action handler)
                            {
                                // A null handler fails at registration time, not later when a
                                // client calls the method.
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                ((Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(
                                    (Opc.Ua.ISystemContext __ctx,
                                        Opc.Ua.MethodState __m,
                                        Opc.Ua.NodeId __oid,
                                        Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs,
                                        List<Opc.Ua.Variant> __outputs) =>
                                    {
                                        // No input count check or conversion happens here, so a
                                        // call with any number of inputs reaches the handler, and
                                        // the output list is left untouched.
                                        handler.Invoke();
                                        // Good is returned only when the handler returns normally;
                                        // an exception from the handler is not caught in this
                                        // delegate.
                                        return ServiceResult.Good;
                                    });
                                // Returning this lets callers chain further configuration on the
                                // same wrapper.
                                return this;
                            }

                            /// <summary>
                            /// Registers an asynchronous handler for the method.
                            /// </summary>
                            public OneShotShelveMethodBuilder OnCall(
                                Func<System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                // Same registration-time null check as the synchronous overload.
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                ((Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(
                                    async (Opc.Ua.ISystemContext __ctx,
                                        Opc.Ua.MethodState __m,
                                        Opc.Ua.NodeId __oid,
                                        Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs,
                                        List<Opc.Ua.Variant> __outputs,
                                        System.Threading.CancellationToken __ct) =>
                                    {
                                        // The call's cancellation token is passed on to the
                                        // handler; ConfigureAwait(false) lets the continuation run
                                        // without resuming on a captured synchronization context.
                                        await handler.Invoke(__ct).ConfigureAwait(false);
                                        // Good is produced only after the handler's ValueTask has
                                        // completed without throwing.
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }


                        }

                        /// <summary>
                        /// Wraps OneShotShelve2, whose handlers receive one LocalizedText argument
                        /// taken from the first input.
                        /// </summary>
                        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class OneShotShelve2MethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal OneShotShelve2MethodBuilder(INodeBuilder<MethodState> node)
                            {
                                // Same null guard as the other wrappers, so every member below can
                                // rely on __node being set.
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>
                            /// The <see cref="INodeBuilder{TNode}"/> backing this builder.
                            /// </summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>
                            /// The <see cref="MethodState"/> instance backing this builder.
                            /// </summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a synchronous handler for the method.
                            /// </summary>
                            public OneShotShelve2MethodBuilder OnCall(
                                Action<LocalizedText> handler)
                            {
                                // The handler is checked before anything is registered, so a
                                // failed call leaves the node builder unchanged.
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                ((Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(
                                    (Opc.Ua.ISystemContext __ctx,
                                        Opc.Ua.MethodState __m,
                                        Opc.Ua.NodeId __oid,
                                        Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs,
                                        List<Opc.Ua.Variant> __outputs) =>
                                    {
                                        // Only a lower bound is checked: zero inputs end the call
                                        // with BadArgumentsMissing before any conversion, while
                                        // inputs after the first are ignored.
                                        if (__inputs.Count < 1)
                                        {
                                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        }
                                        // A local passed by ref must be definitely assigned first,
                                        // so it starts as default and is filled only when
                                        // TryGetValue succeeds.
                                        LocalizedText shelvingTime = default;
                                        // If TryGetValue cannot read the first Variant as a
                                        // LocalizedText, the call ends with BadInvalidArgument and
                                        // the handler is skipped.
                                        if (!__inputs[0].TryGetValue(ref shelvingTime))
                                        {
                                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        }
                                        // Example: inputs holding the single LocalizedText
                                        // "maintenance" pass both checks and the handler receives
                                        // that text.
                                        handler.Invoke(shelvingTime);
                                        return ServiceResult.Good;
                                    });
                                // Returns the same wrapper so the asynchronous overload or other
                                // settings can follow in one chain.
                                return this;
                            }

                            /// <summary>
                            /// Registers an asynchronous handler for the method.
                            /// </summary>
                            public OneShotShelve2MethodBuilder OnCall(
                                Func<LocalizedText, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                ((Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(
                                    async (Opc.Ua.ISystemContext __ctx,
                                        Opc.Ua.MethodState __m,
                                        Opc.Ua.NodeId __oid,
                                        Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs,
                                        List<Opc.Ua.Variant> __outputs,
                                        System.Threading.CancellationToken __ct) =>
                                    {
                                        // The asynchronous adapter repeats the synchronous checks
                                        // in the same order, so both overloads report the same
                                        // status codes for the same inputs.
                                        if (__inputs.Count < 1)
                                        {
                                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        }
                                        // Starts as default for the same by-ref reason as in the
                                        // synchronous adapter.
                                        LocalizedText shelvingTime = default;
                                        if (!__inputs[0].TryGetValue(ref shelvingTime))
                                        {
                                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        }
                                        // The text and the call's cancellation token go to the
                                        // handler; Good follows only once its ValueTask completes.
                                        await handler.Invoke(shelvingTime, __ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });
                                return this;
                            }
                        }

                        /// <summary>
                        /// Wraps TimedShelve, whose handlers receive one double taken from the
                        /// first input.
                        /// </summary>
                        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed class TimedShelveMethodBuilder
                        {
                            private readonly INodeBuilder<MethodState> __node;

                            internal TimedShelveMethodBuilder(INodeBuilder<MethodState> node)
                            {
                                // Null guard shared with the other wrappers.
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>
                            /// The <see cref="INodeBuilder{TNode}"/> backing this builder.
                            /// </summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>
                            /// The <see cref="MethodState"/> instance backing this builder.
                            /// </summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a synchronous handler for the method.
                            /// </summary>
                            public TimedShelveMethodBuilder OnCall(
                                Action<double> handler)
                            {
                                // Null handlers are rejected before the adapter is built.
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                ((Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(
                                    (Opc.Ua.ISystemContext __ctx,
                                        Opc.Ua.MethodState __m,
                                        Opc.Ua.NodeId __oid,
                                        Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs,
                                        List<Opc.Ua.Variant> __outputs) =>
                                    {
                                        // Zero inputs give BadArgumentsMissing; a second or later
                                        // input is ignored.
                                        if (__inputs.Count < 1)
                                        {
                                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        }
                                        // The double is read through an out parameter, so unlike
                                        // the LocalizedText case no default initialization is
                                        // needed. Example: a first input holding 5000.0 calls the
                                        // handler with 5000; a first input that TryGetValue cannot
                                        // read as double gives BadInvalidArgument.
                                        if (!__inputs[0].TryGetValue(out double shelvingTime))
                                        {
                                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        }
                                        // The handler runs only after both checks pass, so it
                                        // never sees a missing or unreadable value.
                                        handler.Invoke(shelvingTime);
                                        return ServiceResult.Good;
                                    });
                                // Returns the wrapper for chaining.
                                return this;
                            }

                            /// <summary>
                            /// Registers an asynchronous handler for the method.
                            /// </summary>
                            public TimedShelveMethodBuilder OnCall(
                                Func<double, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                ((Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(
                                    async (Opc.Ua.ISystemContext __ctx,
                                        Opc.Ua.MethodState __m,
                                        Opc.Ua.NodeId __oid,
                                        Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs,
                                        List<Opc.Ua.Variant> __outputs,
                                        System.Threading.CancellationToken __ct) =>
                                    {
                                        // Same lower-bound check as the synchronous adapter,
                                        // giving the same status code.
                                        if (__inputs.Count < 1)
                                        {
                                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        }
                                        // Reads the first input as double exactly as the
                                        // synchronous adapter does.
                                        if (!__inputs[0].TryGetValue(out double shelvingTime))
                                        {
                                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        }
                                        // The token from the call is forwarded, and the
                                        // continuation need not return to a captured context.
                                        await handler.Invoke(shelvingTime, __ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });
                                // Returns the wrapper for chaining.
                                return this;
                            }
                        }

                        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed partial class TimedShelve2MethodBuilder
                        {
                            /// <summary>
                            /// Sole state of the TimedShelve2 wrapper, assigned once and never null
                            /// after construction.
                            /// </summary>
                            private readonly INodeBuilder<MethodState> __node;

                            internal TimedShelve2MethodBuilder(INodeBuilder<MethodState> node)
                            {
                                // Guarding here keeps Builder, Node and OnCall free of null
                                // checks.
                                __node = node ?? throw new ArgumentNullException(nameof(node));
                            }

                            /// <summary>
                            /// The <see cref="INodeBuilder{TNode}"/> backing this builder.
                            /// </summary>
                            public INodeBuilder<MethodState> Builder => __node;

                            /// <summary>
                            /// The <see cref="MethodState"/> instance backing this builder.
                            /// </summary>
                            public MethodState Node => __node.Node;

                            /// <summary>
                            /// Registers a synchronous handler for the method.
                            /// </summary>
                            public TimedShelve2MethodBuilder OnCall(
                                Action<double, LocalizedText> handler)
                            {
                                // Null handlers fail at registration, before any delegate reaches
                                // the node builder.
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                ((Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(
                                    (Opc.Ua.ISystemContext __ctx,
                                        Opc.Ua.MethodState __m,
                                        Opc.Ua.NodeId __oid,
                                        Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs,
                                        List<Opc.Ua.Variant> __outputs) =>
                                    {
                                        // Both inputs are required: a call with exactly one input
                                        // gets BadArgumentsMissing before either conversion is
                                        // tried.
                                        if (__inputs.Count < 2)
                                        {
                                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        }
                                        // Inputs are read in order, so an unreadable first input
                                        // is reported before the second is examined, and both
                                        // failures give the same BadInvalidArgument code.
                                        if (!__inputs[0].TryGetValue(out double shelvingTime))
                                        {
                                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        }
                                        // Starts as default because it is passed by ref below.
                                        LocalizedText reason = default;
                                        // The second input must be readable as LocalizedText;
                                        // otherwise the handler is skipped and BadInvalidArgument
                                        // is returned.
                                        if (!__inputs[1].TryGetValue(ref reason))
                                        {
                                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        }
                                        // Example: inputs [60000.0, LocalizedText "maintenance"]
                                        // invoke the handler with 60000 and that text; a third
                                        // input would be ignored.
                                        handler.Invoke(shelvingTime, reason);
                                        return ServiceResult.Good;
                                    });
                                // Returns the wrapper so registrations can be chained.
                                return this;
                            }

                            /// <summary>
                            /// Registers an asynchronous handler for the method.
                            /// </summary>
                            public TimedShelve2MethodBuilder OnCall(
                                Func<double, LocalizedText, System.Threading.CancellationToken, System.Threading.Tasks.ValueTask> handler)
                            {
                                if (handler == null) throw new ArgumentNullException(nameof(handler));
                                ((Opc.Ua.Server.Fluent.INodeBuilder)__node).OnCall(
                                    async (Opc.Ua.ISystemContext __ctx,
                                        Opc.Ua.MethodState __m,
                                        Opc.Ua.NodeId __oid,
                                        Opc.Ua.ArrayOf<Opc.Ua.Variant> __inputs,
                                        List<Opc.Ua.Variant> __outputs,
                                        System.Threading.CancellationToken __ct) =>
                                    {
                                        // Same two-input requirement as the synchronous adapter.
                                        if (__inputs.Count < 2)
                                        {
                                            return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                        }
                                        // The double is read first, matching the synchronous order
                                        // of checks.
                                        if (!__inputs[0].TryGetValue(out double shelvingTime))
                                        {
                                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        }
                                        // Default-initialized for the by-ref read that follows.
                                        LocalizedText reason = default;
                                        if (!__inputs[1].TryGetValue(ref reason))
                                        {
                                            return new ServiceResult(StatusCodes.BadInvalidArgument);
                                        }
                                        // Both values and the call's cancellation token go to the
                                        // handler; Good is returned only after its ValueTask
                                        // completes.
                                        await handler.Invoke(shelvingTime, reason, __ct).ConfigureAwait(false);
                                        return ServiceResult.Good;
                                    });
                                // Returns the wrapper for chaining, like every other OnCall
                                // overload here.
                                return this;
                            }
                        }
                    }
                }
            }
        }
    }
}
