using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// The delegate for the <see cref="UnregisterApplicationMethodState"/> method.  
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="method">The method.</param>
    /// <param name="objectId">The object id.</param>
    /// <param name="applicationId">The ApplicationsClientType/UnregisterApplication/ApplicationId Value.</param>
    /// <returns>The result of the call.</returns>
    /// <exception cref="ServiceResultException">Thrown when an error occurs.</exception>
    public delegate ServiceResult UnregisterApplicationMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId applicationId);

    /// <summary>
    /// The delegate for the <see cref="UnregisterApplicationMethodState"/> Async method.  
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="method">The method.</param>
    /// <param name="objectId">The object id.</param>
    /// <param name="applicationId">The ApplicationsClientType/UnregisterApplication/ApplicationId Value.</param>
    /// <param name="cancellationToken">The cancellation token to cancel the async call.</param>
    /// <returns>The result of the call.</returns>
    /// <exception cref="ServiceResultException">Thrown when an error occurs.</exception>
    public delegate ValueTask<UnregisterApplicationMethodStateResult>
        UnregisterApplicationMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId applicationId,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// UnregisterApplicationMethodState Class.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core",
        "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973"),
        System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class UnregisterApplicationMethodState : MethodState
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnregisterApplicationMethodState"/> class.
        /// </summary>
        /// <param name="parent">The parent NodeState object.</param>
        public UnregisterApplicationMethodState(NodeState parent) : base(parent) { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Construct the node state.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public static NodeState Construct(NodeState parent) => new UnregisterApplicationMethodState(parent);
#pragma warning disable IDE1006

        /// <summary>
        /// The handler for the Call method.
        /// </summary>
        public UnregisterApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// The handler for the asynchronous Call method.
        /// </summary>
        public UnregisterApplicationMethodStateMethodAsyncCallHandler OnCallAsync;
#pragma warning restore IDE1006

        /// <summary>
        /// Performs an identity check between model copies.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not UnregisterApplicationMethodState casted || !base.DeepEquals(casted))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets a deep hash code appropriate for a deep clone of the node.
        /// </summary>
        public override int DeepGetHashCode() => base.DeepGetHashCode();

        #endregion

        #region Protected Members

        /// <summary>
        /// Creates a copy of the specified node.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not UnregisterApplicationMethodState)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the specified node.
        /// </summary>
        protected override NodeState CreateCopy() => new UnregisterApplicationMethodState(default);

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfUnregisterApplicationMethodType(context, default, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes any instance children with their default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Invokes the Call method.
        /// </summary>
        protected override ServiceResult Call(
            ISystemContext context,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            List<Variant> outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(context, objectId, inputArguments, outputArguments);
            }

            ServiceResult result = null;

            inputArguments[0].TryGetValue(out NodeId applicationId);

            if (OnCall != null)
            {
                result = OnCall(context, this, objectId, applicationId);
            }

            return result;
        }

        /// <summary>
        /// Asynchronously Invokes the Call method.
        /// </summary>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext context,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            List<Variant> outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(context, objectId, inputArguments, outputArguments,
                    cancellationToken).ConfigureAwait(false);
            }
            UnregisterApplicationMethodStateResult result = null;

            inputArguments[0].TryGetValue(out NodeId applicationId);

            if (OnCallAsync != null)
            {
                result = await OnCallAsync(context, this, objectId, applicationId,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(context, objectId, inputArguments, outputArguments);
            }
            return result?.ServiceResult;
        }

        #endregion
    }

    /// <summary>
    /// AsyncResult Model for the UnregisterApplicationMethodStateMethodAsyncCallHandler delegate.
    /// </summary>
    public class UnregisterApplicationMethodStateResult
    {
        /// <summary>
        /// The call <see cref="ServiceResult"/> to return.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }
    }
}
