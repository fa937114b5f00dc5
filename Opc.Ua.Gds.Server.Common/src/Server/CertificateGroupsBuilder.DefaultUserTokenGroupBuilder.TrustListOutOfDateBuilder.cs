using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            /// <summary>
            /// Represents a builder for the DefaultUserTokenGroup trust list instance
            /// </summary>
            internal sealed partial class DefaultUserTokenGroupBuilder
            {
                /// <summary>
                /// Represents a builder for the TrustListOutOfDate alarm condition instance
                /// </summary>
                internal sealed partial class TrustListOutOfDateBuilder
                {
                    /// <summary>
                    /// Represents a builder for the Shelving state instance
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed partial class ShelvingStateBuilder
                    {
                        private readonly INodeBuilder<ShelvedStateMachineState> __node;
                        /// <summary>
                        /// Initializes a new instance of the builder
                        /// </summary>
                        internal ShelvingStateBuilder(
                            INodeBuilder<ShelvedStateMachineState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the node builder
                        /// </summary>
                        public INodeBuilder<ShelvedStateMachineState> Builder => __node;
                        /// <summary>
                        /// Gets the node
                        /// </summary>
                        public ShelvedStateMachineState Node => __node.Node;
                        /// <summary>
                        /// Gets or sets the CurrentState variable instance
                        /// </summary>
                        public IVariableBuilder<LocalizedText> CurrentState
                        {
                            get
                            {
                                ushort qualifiedNameNsZero = __node.Builder.Context.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUa);
                                return __node.Variable<LocalizedText>(new QualifiedName("CurrentState", qualifiedNameNsZero));
                            }
                        }
                    }
                    /// <summary>
                    /// Represents a builder for the Silence method instance
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SilenceMethodBuilder
                    {
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public SilenceMethodBuilder OnCall(
                            System.Action handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            ServiceResult OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs)
                            {
                                handler();
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public SilenceMethodBuilder OnCall(
                            System.Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            async ValueTask<ServiceResult> OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs,
                                CancellationToken __ct)
                            {
                                await handler(
                                    __ct)
                                    .ConfigureAwait(false);
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        internal SilenceMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the node builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node instance
                        /// </summary>
                        public MethodState Node => __node.Node;
                        private readonly INodeBuilder<MethodState> __node;
                    }
                    /// <summary>
                    /// Represents a builder for the Suppress method instance
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class SuppressMethodBuilder
                    {
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public SuppressMethodBuilder OnCall(
                            System.Action handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            ServiceResult OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs)
                            {
                                handler();
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public SuppressMethodBuilder OnCall(
                            System.Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            async ValueTask<ServiceResult> OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs,
                                CancellationToken __ct)
                            {
                                await handler(
                                    __ct)
                                    .ConfigureAwait(false);
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        internal SuppressMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the node builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node instance
                        /// </summary>
                        public MethodState Node => __node.Node;
                        private readonly INodeBuilder<MethodState> __node;
                    }
                    /// <summary>
                    /// Represents a builder for the Suppress2 method instance
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Suppress2MethodBuilder
                    {
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public Suppress2MethodBuilder OnCall(
                            System.Action<LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            ServiceResult OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs)
                            {
                                // Get inputs
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }
                                Variant shelvingTimeValue = __inputs[0];
                                if (!shelvingTimeValue.TryGetValue(out LocalizedText shelvingTimeInput))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }
                                handler(shelvingTimeInput);
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public Suppress2MethodBuilder OnCall(
                            System.Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            async ValueTask<ServiceResult> OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs,
                                CancellationToken __ct)
                            {
                                // Get inputs
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }
                                Variant shelvingTimeValue = __inputs[0];
                                if (!shelvingTimeValue.TryGetValue(out LocalizedText shelvingTimeInput))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }
                                await handler(
                                    shelvingTimeInput,
                                    __ct)
                                    .ConfigureAwait(false);
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        internal Suppress2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the node builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node instance
                        /// </summary>
                        public MethodState Node => __node.Node;
                        private readonly INodeBuilder<MethodState> __node;
                    }
                    /// <summary>
                    /// Represents a builder for the Unsuppress method instance
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class UnsuppressMethodBuilder
                    {
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public UnsuppressMethodBuilder OnCall(
                            System.Action handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            ServiceResult OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs)
                            {
                                handler();
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public UnsuppressMethodBuilder OnCall(
                            System.Func<CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            async ValueTask<ServiceResult> OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs,
                                CancellationToken __ct)
                            {
                                await handler(
                                    __ct)
                                    .ConfigureAwait(false);
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        internal UnsuppressMethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the node builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node instance
                        /// </summary>
                        public MethodState Node => __node.Node;
                        private readonly INodeBuilder<MethodState> __node;
                    }
                    /// <summary>
                    /// Represents a builder for the Unsuppress2 method instance
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class Unsuppress2MethodBuilder
                    {
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public Unsuppress2MethodBuilder OnCall(
                            System.Action<LocalizedText> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            ServiceResult OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs)
                            {
                                // Get inputs
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }
                                Variant shelvingTimeValue = __inputs[0];
                                if (!shelvingTimeValue.TryGetValue(out LocalizedText shelvingTimeInput))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }
                                handler(shelvingTimeInput);
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        /// <summary>
                        /// Sets up the handler to be called when the method is called
                        /// </summary>
                        public Unsuppress2MethodBuilder OnCall(
                            System.Func<LocalizedText, CancellationToken, ValueTask> handler)
                        {
                            if (handler == null)
                            {
                                throw new System.ArgumentNullException(nameof(handler));
                            }
                            async ValueTask<ServiceResult> OnCalled(ISystemContext __ctx,
                                MethodState __m,
                                NodeId __oid,
                                ArrayOf<Variant> __inputs,
                                System.Collections.Generic.List<Variant> __outputs,
                                CancellationToken __ct)
                            {
                                // Get inputs
                                if (__inputs.Count < 1)
                                {
                                    return new ServiceResult(StatusCodes.BadArgumentsMissing);
                                }
                                Variant shelvingTimeValue = __inputs[0];
                                if (!shelvingTimeValue.TryGetValue(out LocalizedText shelvingTimeInput))
                                {
                                    return new ServiceResult(StatusCodes.BadInvalidArgument);
                                }
                                await handler(
                                    shelvingTimeInput,
                                    __ct)
                                    .ConfigureAwait(false);
                                return ServiceResult.Good;
                            }
                            ((INodeBuilder)__node).OnCall(OnCalled);
                            return this;
                        }
                        internal Unsuppress2MethodBuilder(INodeBuilder<MethodState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the node builder
                        /// </summary>
                        public INodeBuilder<MethodState> Builder => __node;
                        /// <summary>
                        /// Gets the node instance
                        /// </summary>
                        public MethodState Node => __node.Node;
                        private readonly INodeBuilder<MethodState> __node;
                    }
                    /// <summary>
                    /// Represents a builder for the FirstInGroup two state variable instance
                    /// </summary>
                    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3.0")]
                    internal sealed class FirstInGroupBuilder
                    {
                        private readonly INodeBuilder<AlarmGroupState> __node;
                        internal FirstInGroupBuilder(
                            INodeBuilder<AlarmGroupState> node)
                        {
                            __node = node ?? throw new System.ArgumentNullException(nameof(node));
                        }
                        /// <summary>
                        /// Gets the node builder
                        /// </summary>
                        public INodeBuilder<AlarmGroupState> Builder => __node;
                        /// <summary>
                        /// Gets the node
                        /// </summary>
                        public AlarmGroupState Node => __node.Node;
                    }
                }
            }
        }
    }
}
