using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace Opc.Ua.Gds
{
    /// <summary>
    /// The delegate for the <see cref="RegisterApplicationMethodState"/> method.  
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="method">The method.</param>
    /// <param name="objectId">The object id.</param>
    /// <param name="application">The ApplicationsClientType/RegisterApplication/Application Value.</param>
    /// <param name="applicationId">The ApplicationsClientType/RegisterApplication/ApplicationId Value.</param>
    /// <returns>The result of the call.</returns>
    /// <exception cref="ServiceResultException">Thrown when an error occurs.</exception>
    public delegate ServiceResult RegisterApplicationMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ApplicationRecordDataType application,
        ref NodeId applicationId);

    /// <summary>
    /// The delegate for the <see cref="RegisterApplicationMethodState"/> Async method.  
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="method">The method.</param>
    /// <param name="objectId">The object id.</param>
    /// <param name="application">The ApplicationsClientType/RegisterApplication/Application Value.</param>
    /// <param name="cancellationToken">The cancellation token to cancel the async call.</param>
    /// <returns>The result of the call.</returns>
    /// <exception cref="ServiceResultException">Thrown when an error occurs.</exception>
    public delegate ValueTask<RegisterApplicationMethodStateResult>
        RegisterApplicationMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        ApplicationRecordDataType application,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// RegisterApplicationMethodState Class.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core",
        "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973"),
        System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RegisterApplicationMethodState : MethodState
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterApplicationMethodState"/> class.
        /// </summary>
        /// <param name="parent">The parent NodeState object.</param>
        public RegisterApplicationMethodState(NodeState parent) : base(parent) { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Construct the node state.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public static NodeState Construct(NodeState parent) => new RegisterApplicationMethodState(parent);
#pragma warning disable IDE1006

        /// <summary>
        /// The handler for the Call method.
        /// </summary>
        public RegisterApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// The handler for the asynchronous Call method.
        /// </summary>
        public RegisterApplicationMethodStateMethodAsyncCallHandler OnCallAsync;
#pragma warning restore IDE1006

        /// <summary>
        /// Performs an identity check between model copies.
        /// </summary>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not RegisterApplicationMethodState casted || !base.DeepEquals(casted))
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
            if (target is not RegisterApplicationMethodState)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the specified node.
        /// </summary>
        protected override NodeState CreateCopy() => new RegisterApplicationMethodState(default);

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfRegisterApplicationMethodType(context, default, default));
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

            inputArguments[0].TryGetValue(out ApplicationRecordDataType application, context.AsMessageContext());

            outputArguments[0].TryGetValue(out NodeId applicationId);

            if (OnCall != null)
            {
                result = OnCall(context, this, objectId, application, ref applicationId);
            }

            outputArguments[0] = Variant.From(applicationId);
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
            RegisterApplicationMethodStateResult result = null;

            inputArguments[0].TryGetValue(out ApplicationRecordDataType application, context.AsMessageContext());

            if (OnCallAsync != null)
            {
                result = await OnCallAsync(context, this, objectId, application,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(context, objectId, inputArguments, outputArguments);
            }
            outputArguments[0] = Variant.From(result.ApplicationId);
            return result?.ServiceResult;
        }

        #endregion
    }

    /// <summary>
    /// AsyncResult Model for the RegisterApplicationMethodStateMethodAsyncCallHandler delegate.
    /// </summary>
    public class RegisterApplicationMethodStateResult
    {
        /// <summary>
        /// The call <see cref="ServiceResult"/> to return.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }
        /// <summary>
        /// The ApplicationId value returned by the method.
        /// </summary>
        public NodeId ApplicationId { get; set; }
    }
}
