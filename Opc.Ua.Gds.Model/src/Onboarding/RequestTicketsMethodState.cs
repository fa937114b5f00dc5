using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#pragma warning disable CS8618, CS8625, CS0419, CS1591
namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Represents an instance of the RequestTicketsMethodType Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class RequestTicketsMethodState : MethodState
    {
        #region Constructors
        public RequestTicketsMethodState(NodeState? parent) : base(parent)
        {
        }

        public static NodeState Construct(NodeState? parent)
        {
            return new RequestTicketsMethodState(parent);
        }

        public override bool DeepEquals(NodeState? node)
        {
            if (node is not RequestTicketsMethodState state)
            {
                return false;
            }

            return base.DeepEquals(node);
        }

        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }

        protected override void CopyTo(NodeState target)
        {
            if (target is not RequestTicketsMethodState typedTarget)
            {
                return;
            }

            base.CopyTo(target);
        }

        protected override NodeState CreateCopy()
        {
            return new RequestTicketsMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaOnboardingExtensions.CreateInstanceOfRequestTicketsMethodType(context));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion

        #region Public Methods
        public RequestTicketsMethodStateMethodCallHandler? OnCall;

        protected override ServiceResult Call(ISystemContext _context, NodeId _objectId, ArrayOf<Variant> _inputArguments, List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult result = null;

            ArrayOf<string> omittedManagementUris = default;
            _outputArguments[0].TryGetValue(ref omittedManagementUris);

            if (OnCall != null)
            {
                result = OnCall(_context, this, _objectId, ref omittedManagementUris);
            }

            _outputArguments[0] = Variant.From(omittedManagementUris);
            return result;
        }
        #endregion

        #region Public Async Methods
        public RequestTicketsMethodStateMethodAsyncCallHandler? OnCallAsync;

        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext _context, NodeId _objectId, ArrayOf<Variant> _inputArguments, List<Variant> _outputArguments, CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            RequestTicketsMethodStateResult result = null;

            if (OnCallAsync != null)
            {
                result = await OnCallAsync(_context, this, _objectId, cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            if (result != null)
            {
                _outputArguments[0] = Variant.From(result.Tickets);
            }

            return result?.ServiceResult;
        }
        #endregion
    }

    #region Delegates
    /// <summary>
    /// Used to receive notifications when the method is called.
    /// </summary>
    public delegate ServiceResult RequestTicketsMethodStateMethodCallHandler(
       ISystemContext context,
       RequestTicketsMethodState method,
       NodeId objectId,
       ref ArrayOf<string> omittedManagementUris);

    /// <summary>
    /// Used to receive Async notifications when the method is called.
    /// </summary>
    public delegate ValueTask<RequestTicketsMethodStateResult?> RequestTicketsMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        RequestTicketsMethodState method,
        NodeId objectId,
        CancellationToken cancellationToken);
    #endregion

    #region RequestTicketsMethodStateResult Class
    /// <summary>
    /// Stores the results returned from a method.
    /// </summary>
    public class RequestTicketsMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public ArrayOf<string> Tickets { get; set; }
    }
    #endregion
}
#pragma warning restore CS8618, CS8625, CS0419, CS1591
