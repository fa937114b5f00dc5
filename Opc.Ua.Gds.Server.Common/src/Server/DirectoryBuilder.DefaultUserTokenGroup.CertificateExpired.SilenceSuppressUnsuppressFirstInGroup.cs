namespace Opc.Ua.Gds.Server
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Opc.Ua.Server;
    using Opc.Ua.Server.Fluent;
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                internal sealed partial class CertificateExpiredBuilder
                {
                    /// <summary>
                    /// Builder for Suppress2Method instances.
                    /// </summary>
                    /// <exception cref="ArgumentNullException">Thrown when a required argument is null.</exception>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Suppress2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance of the <see cref="Suppress2MethodBuilder"/> class.
                        /// </summary>
                        /// <param name="node">The node to construct.</param>
                        internal Suppress2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the builder.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node being constructed.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Register a handler for when the method is called with no outputs.
                        /// </summary>
                        /// <param name="handler">The function to apply.</param>
                        /// <returns>A builder for chaining.</returns>
                        public Suppress2MethodBuilder OnCall(Action<LocalizedText> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out LocalizedText __a))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    handler(__a);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                        /// <summary>
                        /// The async function to apply (with optional trailing
                        /// <see cref="CancellationToken"/> that is populated from the
                        /// ServerUtils.CallDescriptionTimeout).
                        /// </summary>
                        /// <param name="handler">The handler.</param>
                        /// <returns>A builder for chaining.</returns>
                        public Suppress2MethodBuilder OnCall(Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out LocalizedText __a))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    await handler(__a, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for SilenceMethod instances.
                    /// </summary>
                    /// <exception cref="ArgumentNullException">Thrown when a required argument is null.</exception>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SilenceMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance of the <see cref="SilenceMethodBuilder"/> class.
                        /// </summary>
                        /// <param name="node">The node to construct.</param>
                        internal SilenceMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the builder.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node being constructed.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Register a handler for when the method is called takes no inputs and
                        /// has no outputs..
                        /// </summary>
                        /// <param name="handler">The function to apply.</param>
                        /// <returns>A builder for chaining.</returns>
                        public SilenceMethodBuilder OnCall(Action handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                        /// <summary>
                        /// The async function to apply (with optional trailing
                        /// <see cref="CancellationToken"/> that is populated from the
                        /// ServerUtils.CallDescriptionTimeout).
                        /// </summary>
                        /// <param name="handler">The handler.</param>
                        /// <returns>A builder for chaining.</returns>
                        public SilenceMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    await handler(__ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for SuppressMethod instances.
                    /// </summary>
                    /// <exception cref="ArgumentNullException">Thrown when a required argument is null.</exception>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SuppressMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance of the <see cref="SuppressMethodBuilder"/> class.
                        /// </summary>
                        /// <param name="node">The node to construct.</param>
                        internal SuppressMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the builder.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node being constructed.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Register a handler for when the method is called takes no inputs and
                        /// has no outputs..
                        /// </summary>
                        /// <param name="handler">The function to apply.</param>
                        /// <returns>A builder for chaining.</returns>
                        public SuppressMethodBuilder OnCall(Action handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                        /// <summary>
                        /// The async function to apply (with optional trailing
                        /// <see cref="CancellationToken"/> that is populated from the
                        /// ServerUtils.CallDescriptionTimeout).
                        /// </summary>
                        /// <param name="handler">The handler.</param>
                        /// <returns>A builder for chaining.</returns>
                        public SuppressMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    await handler(__ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for UnsuppressMethod instances.
                    /// </summary>
                    /// <exception cref="ArgumentNullException">Thrown when a required argument is null.</exception>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class UnsuppressMethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance of the <see cref="UnsuppressMethodBuilder"/> class.
                        /// </summary>
                        /// <param name="node">The node to construct.</param>
                        internal UnsuppressMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the builder.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node being constructed.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Register a handler for when the method is called takes no inputs and
                        /// has no outputs..
                        /// </summary>
                        /// <param name="handler">The function to apply.</param>
                        /// <returns>A builder for chaining.</returns>
                        public UnsuppressMethodBuilder OnCall(Action handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    handler();
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                        /// <summary>
                        /// The async function to apply (with optional trailing
                        /// <see cref="CancellationToken"/> that is populated from the
                        /// ServerUtils.CallDescriptionTimeout).
                        /// </summary>
                        /// <param name="handler">The handler.</param>
                        /// <returns>A builder for chaining.</returns>
                        public UnsuppressMethodBuilder OnCall(Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    await handler(__ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for Unsuppress2Method instances.
                    /// </summary>
                    /// <exception cref="ArgumentNullException">Thrown when a required argument is null.</exception>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Unsuppress2MethodBuilder
                    {
                        private readonly INodeBuilder<MethodState> __node;
                        /// <summary>
                        /// Initializes a new instance of the <see cref="Unsuppress2MethodBuilder"/> class.
                        /// </summary>
                        /// <param name="node">The node to construct.</param>
                        internal Unsuppress2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the builder.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node being constructed.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public MethodState Node => __node.Node;
                        /// <summary>
                        /// Register a handler for when the method is called with no outputs.
                        /// </summary>
                        /// <param name="handler">The function to apply.</param>
                        /// <returns>A builder for chaining.</returns>
                        public Unsuppress2MethodBuilder OnCall(Action<LocalizedText> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2(
                            (__ctx, __m, __oid, __inputs, __outputs) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out LocalizedText __a))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    handler(__a);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                        /// <summary>
                        /// The async function to apply (with optional trailing
                        /// <see cref="CancellationToken"/> that is populated from the
                        /// ServerUtils.CallDescriptionTimeout).
                        /// </summary>
                        /// <param name="handler">The handler.</param>
                        /// <returns>A builder for chaining.</returns>
                        public Unsuppress2MethodBuilder OnCall(Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null) throw new ArgumentNullException(nameof(handler));
                            __node.OnCall(new GenericMethodCalledEventHandler2Async(
                            async (__ctx, __m, __oid, __inputs, __outputs, __ct) =>
                                {
                                    if (__inputs.Count < 1)
                                    {
                                        return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                    }
                                    if (!__inputs[0].TryGetValue(out LocalizedText __a))
                                    {
                                        return new ServiceResult(StatusCodes.BadInvalidArgument);
                                    }
                                    await handler(__a, __ct).ConfigureAwait(false);
                                    return ServiceResult.Good;
                                }));
                            return this;
                        }
                    }
                    /// <summary>
                    /// Builder for FirstInGroup instances.
                    /// </summary>
                    /// <exception cref="ArgumentNullException">Thrown when a required argument is null.</exception>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class FirstInGroupBuilder
                    {
                        private readonly INodeBuilder<AlarmGroupState> __node;
                        /// <summary>
                        /// Initializes a new instance of the <see cref="FirstInGroupBuilder"/> class.
                        /// </summary>
                        /// <param name="node">The node to construct.</param>
                        internal FirstInGroupBuilder(INodeBuilder<AlarmGroupState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the builder.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public INodeBuilder<AlarmGroupState> Builder => __node;
                        /// <summary>
                        /// Gets the node being constructed.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public AlarmGroupState Node => __node.Node;
                    }
                    /// <summary>
                    /// Builder for ShelvingState instances.
                    /// </summary>
                    /// <exception cref="ArgumentNullException">Thrown when a required argument is null.</exception>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class ShelvingStateBuilder
                    {
                        private readonly INodeBuilder<ShelvedStateMachineState> __node;
                        /// <summary>
                        /// Initializes a new instance of the <see cref="ShelvingStateBuilder"/> class.
                        /// </summary>
                        /// <param name="node">The node to construct.</param>
                        internal ShelvingStateBuilder(INodeBuilder<ShelvedStateMachineState> node)
                        {
                            __node = node ?? throw new ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Get a node builder for the CurrentState instance.
                        /// </summary>
                        /// <returns>The builder.</returns>
                        public IVariableBuilder<LocalizedText> CurrentState
                        {
                            get
                            {
                                ushort namespaceIndex = __node.Builder.Context.NamespaceUris
                                    .GetIndexOrAppend("http://opcfoundation.org/UA/");
                                return __node.Variable<LocalizedText>(
                                    new QualifiedName("CurrentState", namespaceIndex));
                            }
                        }
                        /// <summary>
                        /// Gets the builder.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public INodeBuilder<ShelvedStateMachineState> Builder => __node;
                        /// <summary>
                        /// Gets the node being constructed.
                        /// </summary>
                        /// <returns>The constructed object.</returns>
                        public ShelvedStateMachineState Node => __node.Node;
                    }
                }
            }
        }
    }
}
