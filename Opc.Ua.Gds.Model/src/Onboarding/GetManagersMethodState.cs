using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;
using Opc.Ua.Onboarding;

#pragma warning disable 1591

namespace Opc.Ua.Onboarding
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Opc.Ua;
    using Opc.Ua.Onboarding;

    #pragma warning disable 1591        // Missing XML Comment
    #pragma warning disable 0660        // Type defines operator == or operator != but does not override Object.Equals(object o)
    #pragma warning disable 0661        // Type defines operator == or operator != but does not override Object.GetHashCode()

    /// <summary>
    /// Stores an instance of the GetManagers Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class GetManagersMethodState : MethodState
    {
        /// <summary>
        /// This callback is invoked when the GetManagers Method is called (before it executes).
        /// </summary>
        public GetManagersMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// This callback is invoked when the GetManagers Method is called (before it executes) for a specified session.
        /// </summary>
        public GetManagersMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetManagersMethodState"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public GetManagersMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Constructs an instance of a node.
        /// </summary>
        /// <param name="parent">The parent node if the node is a component or member.</param>
        /// <returns>The new node.</returns>
        public static NodeState Construct(NodeState parent)
        {
            return new GetManagersMethodState(parent);
        }
    
        /// <summary>
        /// Determines whether the specified node is equal to the current node.
        /// </summary>
        /// <param name="node">The node to compare.</param>
        /// <returns><c>true</c> if the node is equal to the current instance; otherwise <c>false</c>.</returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not GetManagersMethodState that)
            {
                return false;
            }
        
            if (!base.DeepEquals(that))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hash code for the current instance.
        /// </summary>
        /// <returns>The hash code for the current instance.</returns>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }

        #region Private Methods

        /// <summary>
        /// Populates a target node.
        /// </summary>
        /// <param name="target">The target.</param>
        protected override void CopyTo(NodeState target)
        {
            if (target is not GetManagersMethodState casted)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy using the same context.
        /// </summary>
        /// <returns>A new instance which copy.</returns>
        protected override NodeState CreateCopy()
        {
            return new GetManagersMethodState(null);
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Initializes the node.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context); // call the base class to make sure properties are named consitently.
            Initialize(context, OpcUaOnboardingExtensions.CreateInstanceOfGetManagersMethodType(context));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the optional children defined for the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Calls the associated delegate.
        /// </summary>
        /// <param name="_context">The context.</param>
        /// <param name="_objectId">The identifier of the object that defines the method being called.</param>
        /// <param name="_inputArguments">The input arguments.</param>
        /// <param name="_outputArguments">The output arguments.</param>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            System.Collections.Generic.List<Variant> _outputArguments)
        {
            if (this.OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult _Result = null;

            ArrayOf<ManagerDescription> managers = default;
            _outputArguments[0].TryGetValue(out managers, _context.AsMessageContext());

            if (this.OnCall != null)
            {
                _Result = this.OnCall(_context, this, _objectId, ref managers);
            }

            _outputArguments[0] = Variant.FromStructure(managers, false);

            return _Result;
        }

        /// <summary>
        /// Calls the associated delegate Async.
        /// </summary>
        /// <param name="_context">The context.</param>
        /// <param name="_objectId">The identifier of the object that defines the method being called.</param>
        /// <param name="_inputArguments">The input arguments.</param>
        /// <param name="_outputArguments">The output arguments.</param>
        /// <param name="cancellationToken"></param>
        protected override async System.Threading.Tasks.ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            System.Collections.Generic.List<Variant> _outputArguments, 
            System.Threading.CancellationToken cancellationToken = default)
        {
            if (this.OnCall == null && this.OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            GetManagersMethodStateResult outputArguments = null;

            if (this.OnCallAsync != null)
            {
                outputArguments = await this.OnCallAsync(_context, this, _objectId, cancellationToken).ConfigureAwait(false);
            }
            else if (this.OnCall != null)
            {
                return this.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            if (outputArguments != null)
            {
                _outputArguments[0] = Variant.FromStructure(outputArguments.Managers, false);
            }

            return outputArguments?.ServiceResult;
        }
        #endregion
    }

    /// <summary>
    /// A return object for the GetManagers method.
    /// </summary>
    public class GetManagersMethodStateResult
    {
        /// <summary>
        /// The service result calling this Method.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }
        /// <summary>
        /// The output argument Managers.
        /// </summary>
        public ArrayOf<ManagerDescription> Managers { get; set; }
    }
}
