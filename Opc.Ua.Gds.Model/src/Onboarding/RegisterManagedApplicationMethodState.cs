using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;
using Opc.Ua.Onboarding;
using Opc.Ua.Gds;

#pragma warning disable 1591

namespace Opc.Ua.Onboarding
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Opc.Ua;
    using Opc.Ua.Onboarding;
    using Opc.Ua.Gds;

    #pragma warning disable 1591        // Missing XML Comment
    #pragma warning disable 0660        // Type defines operator == or operator != but does not override Object.Equals(object o)
    #pragma warning disable 0661        // Type defines operator == or operator != but does not override Object.GetHashCode()

    /// <summary>
    /// Stores an instance of the RegisterManagedApplication Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class RegisterManagedApplicationMethodState : MethodState
    {
        /// <summary>
        /// This callback is invoked when the RegisterManagedApplication Method is called (before it executes).
        /// </summary>
        public RegisterManagedApplicationMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// This callback is invoked when the RegisterManagedApplication Method is called (before it executes) for a specified session.
        /// </summary>
        public RegisterManagedApplicationMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterManagedApplicationMethodState"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public RegisterManagedApplicationMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Constructs an instance of a node.
        /// </summary>
        /// <param name="parent">The parent node if the node is a component or member.</param>
        /// <returns>The new node.</returns>
        public static NodeState Construct(NodeState parent)
        {
            return new RegisterManagedApplicationMethodState(parent);
        }
    
        /// <summary>
        /// Determines whether the specified node is equal to the current node.
        /// </summary>
        /// <param name="node">The node to compare.</param>
        /// <returns><c>true</c> if the node is equal to the current instance; otherwise <c>false</c>.</returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not RegisterManagedApplicationMethodState that)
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
            if (target is not RegisterManagedApplicationMethodState casted)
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
            return new RegisterManagedApplicationMethodState(null);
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
            Initialize(context, OpcUaOnboardingExtensions.CreateInstanceOfRegisterManagedApplicationMethodType(context));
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

            ApplicationRecordDataType application;
            _inputArguments[0].TryGetValue(out application, _context.AsMessageContext());

            string pkiType;
            _inputArguments[1].TryGetValue(out pkiType);

            NodeId applicationId = default;
            _outputArguments[0].TryGetValue(out applicationId);

            if (this.OnCall != null)
            {
                _Result = this.OnCall(_context, this, _objectId, application, pkiType, ref applicationId);
            }

            _outputArguments[0] = new Variant(applicationId);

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

            RegisterManagedApplicationMethodStateResult outputArguments = null;

            ApplicationRecordDataType application;
            _inputArguments[0].TryGetValue(out application, _context.AsMessageContext());

            string pkiType;
            _inputArguments[1].TryGetValue(out pkiType);

            if (this.OnCallAsync != null)
            {
                outputArguments = await this.OnCallAsync(_context, this, _objectId, application, pkiType, cancellationToken).ConfigureAwait(false);
            }
            else if (this.OnCall != null)
            {
                return this.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            if (outputArguments != null)
            {
                _outputArguments[0] = Variant.From(outputArguments.ApplicationId);
            }

            return outputArguments?.ServiceResult;
        }
        #endregion
    }

    /// <summary>
    /// A return object for the RegisterManagedApplication method.
    /// </summary>
    public class RegisterManagedApplicationMethodStateResult
    {
        /// <summary>
        /// The service result calling this Method.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }
        /// <summary>
        /// The output argument ApplicationId.
        /// </summary>
        public NodeId ApplicationId { get; set; }
    }
}
