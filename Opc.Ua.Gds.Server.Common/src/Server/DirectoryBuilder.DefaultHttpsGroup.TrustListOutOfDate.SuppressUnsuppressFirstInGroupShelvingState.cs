/*
 * Wraps fluent server node builders so application code can attach call handlers to alarm methods
 * and reach the children of an alarm's shelving state machine through typed members. Each wrapper
 * class holds one INodeBuilder for its node and forwards to it. The OnCall overloads turn a plain
 * or async delegate into the raw handler shape that INodeBuilder.OnCall expects. Where the method
 * takes a LocalizedText input, they unpack that input first and answer missing or mistyped
 * arguments with a Bad status instead of running the delegate. ShelvingStateBuilder resolves the
 * standard OPC UA namespace index on each access to build the browse name it asks the underlying
 * builder for. Every OnCall returns the same builder, so registrations can be chained.
 */
namespace Opc.Ua.Gds.Server
{
    using Opc.Ua.Server.Fluent;

    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    internal sealed partial class SuppressMethodBuilder
                    {
                        /// <summary>
                        /// Registers an OnCall handler for this method. The handler receives
                        /// strongly-typed input arguments and returns output values via out parameters.
                        /// </summary>
                        public SuppressMethodBuilder OnCall(
                            global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            // The null check runs when the handler is registered, so a missing
                            // delegate fails during address space setup rather than later, when a
                            // client calls the method.
                            if (handler == null) throw new global::System.ArgumentNullException("handler");
                            // This uses the async registration, whose raw handler also receives a
                            // cancellation token. The method takes no arguments, so the context,
                            // method, object id, inputs and outputs are all ignored and only the
                            // token reaches the user delegate.
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // ConfigureAwait(false) means the rest of the lambda does not need
                                // the captured synchronization context. An exception thrown by the
                                // handler is not caught here, so Good is reported only after the
                                // handler completes normally.
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            // Returning the same instance allows chaining, for example OnCall(...)
                            // followed by reading Node on the result.
                            return this;
                        }
                    }

                    /// <summary>
                    /// Typed wrapper for a method node whose first input argument is a
                    /// LocalizedText. Both OnCall overloads check that argument before any user
                    /// code runs. The synchronous overload suits handlers that do not wait on I/O,
                    /// and the async overload also passes the call's cancellation token.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Suppress2MethodBuilder
                    {
                        /// <summary>
                        /// This is the only state of the wrapper. It is assigned once in the
                        /// constructor and is never null afterwards, so Builder, Node and OnCall
                        /// use it without further checks.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        /// <summary>
                        /// A null node throws ArgumentNullException here, so a wrapper can never
                        /// exist without a node to forward to.
                        /// </summary>
                        internal Suppress2MethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                            => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                        /// <summary>The underlying method node builder.</summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>The underlying method node.</summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers an OnCall handler for this method. The handler receives
                        /// strongly-typed input arguments and returns output values via out parameters.
                        /// </summary>
                        public Suppress2MethodBuilder OnCall(
                            global::System.Action<global::Opc.Ua.LocalizedText> handler)
                        {
                            // Checked eagerly, as in the other overloads, so a null delegate is
                            // rejected before anything is attached to the node.
                            if (handler == null) throw new global::System.ArgumentNullException("handler");
                            // This is the synchronous registration form, whose raw handler takes
                            // no cancellation token. Only the inputs list is read, and the outputs
                            // list is left untouched, so the method returns no output values.
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // The argument count is checked before indexing, so indexing
                                // cannot go out of range. For example, a call with zero inputs
                                // returns BadArgumentsMissing and the handler never runs. A call
                                // with two inputs passes this check, and the extra input is
                                // silently ignored because only index 0 is read.
                                if (__inputs.Count < 1) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                // TryGetValue succeeds only when the variant at index 0 can be
                                // read as a LocalizedText. If a client sends another type there,
                                // such as a plain string, the call ends with BadInvalidArgument
                                // and the user delegate is skipped.
                                if (!__inputs[0].TryGetValue<global::Opc.Ua.LocalizedText>(out var __arg0)) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                // The user delegate sees only the unpacked text. Any exception it
                                // throws leaves this lambda unhandled, so Good below is reached
                                // only on normal completion.
                                handler(__arg0);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an OnCall handler for this method. The handler receives
                        /// strongly-typed input arguments and returns output values via out parameters.
                        /// </summary>
                        public Suppress2MethodBuilder OnCall(
                            global::System.Func<global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            // This is the async counterpart of the overload above. The argument
                            // checks are identical, so both forms reject the same calls with the
                            // same status codes.
                            if (handler == null) throw new global::System.ArgumentNullException("handler");
                            // Unlike the synchronous registration, this raw handler also receives
                            // the cancellation token, which is passed on to the delegate.
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // The count is validated before the await, so a call missing its
                                // argument returns BadArgumentsMissing without starting any
                                // asynchronous work.
                                if (__inputs.Count < 1) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                // A type mismatch at index 0 returns BadInvalidArgument, again
                                // without invoking the delegate.
                                if (!__inputs[0].TryGetValue<global::Opc.Ua.LocalizedText>(out var __arg0)) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                // Good is returned only after the awaited ValueTask completes. A
                                // faulted or cancelled task surfaces as an exception from this
                                // lambda rather than as a status code chosen here.
                                await handler(__arg0, __ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
                    /// Typed wrapper for a method node whose handlers take no arguments. The inputs
                    /// list is never inspected, so a call that supplies arguments still runs the
                    /// handler and returns Good.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class UnsuppressMethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        internal UnsuppressMethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                            => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                        /// <summary>The underlying method node builder.</summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>The underlying method node.</summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers an OnCall handler for this method. The handler receives
                        /// strongly-typed input arguments and returns output values via out parameters.
                        /// </summary>
                        public UnsuppressMethodBuilder OnCall(
                            global::System.Action handler)
                        {
                            if (handler == null) throw new global::System.ArgumentNullException("handler");
                            // Synchronous registration. The delegate is called with no parameters,
                            // and the context and object id are discarded.
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // An exception thrown by the handler is not caught, so Good below
                                // means the handler returned normally.
                                handler();
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an OnCall handler for this method. The handler receives
                        /// strongly-typed input arguments and returns output values via out parameters.
                        /// </summary>
                        public UnsuppressMethodBuilder OnCall(
                            global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) throw new global::System.ArgumentNullException("handler");
                            // Async registration for the same argument-free method. Only the
                            // cancellation token is forwarded to the delegate.
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // ConfigureAwait(false) is used as in every async overload here,
                                // so the continuation does not rely on the caller's context.
                                await handler(__ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
                    /// Same shape as Suppress2MethodBuilder: one required LocalizedText input,
                    /// checked identically in the synchronous and async overloads before the user
                    /// delegate runs.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Unsuppress2MethodBuilder
                    {
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;

                        /// <summary>
                        /// Rejecting a null node here keeps Builder and Node from ever
                        /// dereferencing null.
                        /// </summary>
                        internal Unsuppress2MethodBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> node)
                            => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                        /// <summary>The underlying method node builder.</summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> Builder => __node;

                        /// <summary>The underlying method node.</summary>
                        public global::Opc.Ua.MethodState Node => __node.Node;

                        /// <summary>
                        /// Registers an OnCall handler for this method. The handler receives
                        /// strongly-typed input arguments and returns output values via out parameters.
                        /// </summary>
                        public Unsuppress2MethodBuilder OnCall(
                            global::System.Action<global::Opc.Ua.LocalizedText> handler)
                        {
                            if (handler == null) throw new global::System.ArgumentNullException("handler");
                            __node.OnCall((__ctx, __m, __oid, __inputs, __outputs) =>
                            {
                                // A call with no inputs ends with BadArgumentsMissing before index
                                // 0 is read.
                                if (__inputs.Count < 1) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                // A first argument that is not a LocalizedText yields
                                // BadInvalidArgument, and the handler is not called.
                                if (!__inputs[0].TryGetValue<global::Opc.Ua.LocalizedText>(out var __arg0)) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                // Only the first input reaches the delegate, and nothing is
                                // written to the outputs list.
                                handler(__arg0);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }

                        /// <summary>
                        /// Registers an OnCall handler for this method. The handler receives
                        /// strongly-typed input arguments and returns output values via out parameters.
                        /// </summary>
                        public Unsuppress2MethodBuilder OnCall(
                            global::System.Func<global::Opc.Ua.LocalizedText, global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> handler)
                        {
                            if (handler == null) throw new global::System.ArgumentNullException("handler");
                            __node.OnCall(async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                            {
                                // These checks come before the await, so a malformed call returns
                                // synchronously with a Bad status.
                                if (__inputs.Count < 1) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadArgumentsMissing);
                                // The type check matches the synchronous overload, so clients see
                                // the same status for a wrong argument type whichever form was
                                // registered.
                                if (!__inputs[0].TryGetValue<global::Opc.Ua.LocalizedText>(out var __arg0)) return new global::Opc.Ua.ServiceResult(global::Opc.Ua.StatusCodes.BadInvalidArgument);
                                // The token from the call is passed through so the delegate can
                                // stop early. Good follows only if the ValueTask completes without
                                // throwing.
                                await handler(__arg0, __ct).ConfigureAwait(false);
                                return global::Opc.Ua.ServiceResult.Good;
                            });
                            return this;
                        }
                    }

                    /// <summary>
                    /// Wraps an AlarmGroupState node and exposes only the builder and the node
                    /// itself; it registers no handlers and reads no children.
                    /// </summary>
                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class FirstInGroupBuilder
                    {
                        /// <summary>
                        /// The group node builder is set once and guaranteed non-null by the
                        /// constructor.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.AlarmGroupState> __node;

                        internal FirstInGroupBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.AlarmGroupState> node)
                            => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                        /// <summary>The underlying alarm variable node builder.</summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.AlarmGroupState> Builder => __node;

                        /// <summary>The underlying alarm variable node.</summary>
                        public global::Opc.Ua.AlarmGroupState Node => __node.Node;
                    }

                    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class ShelvingStateBuilder
                    {
                        /// <summary>
                        /// The shelving state machine builder. Every child property below resolves
                        /// its child through this field.
                        /// </summary>
                        private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.ShelvedStateMachineState> __node;

                        /// <summary>
                        /// A null builder throws immediately, so the child property getters can
                        /// dereference this field safely.
                        /// </summary>
                        internal ShelvingStateBuilder(global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.ShelvedStateMachineState> node)
                            => __node = node ?? throw new global::System.ArgumentNullException(nameof(node));

                        /// <summary>The underlying alarm variable node builder.</summary>
                        public global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.ShelvedStateMachineState> Builder => __node;

                        /// <summary>The underlying alarm variable node.</summary>
                        public global::Opc.Ua.ShelvedStateMachineState Node => __node.Node;

                        /// <summary>
                        /// Builder for the <c>CurrentState</c> variable (<c>LocalizedText</c>).
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> CurrentState
                        {
                            get
                            {
                                // GetIndexOrAppend returns the index of the standard OPC UA
                                // namespace in this server's table, adding it if absent. The
                                // child's browse name is qualified by that index, and a name built
                                // with another index would not refer to the standard child. The
                                // lookup repeats on every get, and no result is cached.
                                var __uaNs = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                // The getter returns a fresh builder on each access, typed as
                                // LocalizedText to match the CurrentState value, so storing the
                                // result avoids repeating the namespace lookup.
                                return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("CurrentState", __uaNs));
                            }
                        }

                        /// <summary>
                        /// Builder for the <c>LastTransition</c> variable (<c>LocalizedText</c>).
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.LocalizedText> LastTransition
                        {
                            get
                            {
                                var __uaNs = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                // Same lookup pattern, with LocalizedText as the value type for
                                // the LastTransition child.
                                return __node.Variable<global::Opc.Ua.LocalizedText>(new global::Opc.Ua.QualifiedName("LastTransition", __uaNs));
                            }
                        }

                        /// <summary>
                        /// Builder for the <c>AvailableStates</c> variable (<c>NodeId</c> array).
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>> AvailableStates
                        {
                            get
                            {
                                var __uaNs = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                // Typed as an array of NodeId, matching the AvailableStates child,
                                // which holds a list of node ids rather than a single value.
                                return __node.Variable<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>>(new global::Opc.Ua.QualifiedName("AvailableStates", __uaNs));
                            }
                        }

                        /// <summary>
                        /// Builder for the <c>AvailableTransitions</c> variable (<c>NodeId</c> array).
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>> AvailableTransitions
                        {
                            get
                            {
                                var __uaNs = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                // Also a NodeId array. Only the browse name differs from
                                // AvailableStates.
                                return __node.Variable<global::Opc.Ua.ArrayOf<global::Opc.Ua.NodeId>>(new global::Opc.Ua.QualifiedName("AvailableTransitions", __uaNs));
                            }
                        }

                        /// <summary>
                        /// Builder for the <c>UnshelveTime</c> variable (<c>double</c>).
                        /// </summary>
                        public global::Opc.Ua.Server.Fluent.IVariableBuilder<double> UnshelveTime
                        {
                            get
                            {
                                var __uaNs = __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/");
                                // The value type is double, so writers through this builder must
                                // supply a double for the UnshelveTime child.
                                return __node.Variable<double>(new global::Opc.Ua.QualifiedName("UnshelveTime", __uaNs));
                            }
                        }

                        /// <summary>
                        /// Builder for the <c>TimedShelve</c> method.
                        /// </summary>
                        public TimedShelveMethodBuilder TimedShelve => new TimedShelveMethodBuilder(
                            __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("TimedShelve", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                        /// <summary>
                        /// Builder for the <c>TimedShelve2</c> method.
                        /// </summary>
                        public TimedShelve2MethodBuilder TimedShelve2 => new TimedShelve2MethodBuilder(
                            __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("TimedShelve2", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                        /// <summary>
                        /// Builder for the <c>Unshelve</c> method.
                        /// </summary>
                        public UnshelveMethodBuilder Unshelve => new UnshelveMethodBuilder(
                            __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Unshelve", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                        /// <summary>
                        /// Builder for the <c>Unshelve2</c> method.
                        /// </summary>
                        public Unshelve2MethodBuilder Unshelve2 => new Unshelve2MethodBuilder(
                            __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("Unshelve2", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                        /// <summary>
                        /// Builder for the <c>OneShotShelve</c> method.
                        /// </summary>
                        public OneShotShelveMethodBuilder OneShotShelve => new OneShotShelveMethodBuilder(
                            __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("OneShotShelve", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                        /// <summary>
                        /// Builder for the <c>OneShotShelve2</c> method.
                        /// </summary>
                        public OneShotShelve2MethodBuilder OneShotShelve2 => new OneShotShelve2MethodBuilder(
                            __node.Child<global::Opc.Ua.MethodState>(new global::Opc.Ua.QualifiedName("OneShotShelve2", __node.Builder.Context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"))));

                        [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                        internal sealed partial class OneShotShelveMethodBuilder
                        {
                            /// <summary>
                            /// The method node builder that this nested wrapper forwards to, held
                            /// read-only in the same way as in the sibling method wrappers.
                            /// </summary>
                            private readonly global::Opc.Ua.Server.Fluent.INodeBuilder<global::Opc.Ua.MethodState> __node;
                        }
                    }
                }
            }
        }
    }
}
