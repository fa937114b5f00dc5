using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// A handler for method calls.
    /// </summary>
    public delegate ServiceResult KeyCredentialRevokeMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        string credentialId);

    /// <summary>
    /// A handler for asynchronous method calls.
    /// </summary>
    public delegate ValueTask<KeyCredentialRevokeMethodStateResult> KeyCredentialRevokeMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        string credentialId,
        CancellationToken cancellationToken);

    /// <summary>
    /// Stores the arguments for the KeyCredentialRevoke method.
    /// </summary>
    public class KeyCredentialRevokeMethodStateResult
    {

        /// <summary>
        /// Gets or sets the service result.
        /// </summary>
        /// <value>The service result.</value>
        public ServiceResult ServiceResult { get; set; }
    }

    #region KeyCredentialRevokeMethodState Class
    #if (!OPCUA_EXCLUDE_KeyCredentialRevokeMethodState)
    /// <summary>
    /// Stores an instance of the KeyCredentialRevokeMethodType Method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class KeyCredentialRevokeMethodState : MethodState
    {
        /// <summary>
        /// Initializes the node.
        /// </summary>
        /// <param name="parent">The parent node.</param>
        public KeyCredentialRevokeMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Constructs a node instance.
        /// </summary>
        /// <returns>The constructed node</returns>
        public static new NodeState Construct(NodeState parent)
        {
            return new KeyCredentialRevokeMethodState(parent);
        }

        #region Public Properties
        /// <summary>
        /// Raised when the method is called.
        /// </summary>
        public KeyCredentialRevokeMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// Raised when the method is called asynchronously.
        /// </summary>
        public KeyCredentialRevokeMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion

        #region DeepEquals and DeepGetHashCode Methods

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="node">The object to compare to this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not KeyCredentialRevokeMethodState instance) return false;
            return base.DeepEquals(node);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Copy, Clone and Reset Functions
        /// <summary>
        /// Populates a copy of the node.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not KeyCredentialRevokeMethodState instance)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new KeyCredentialRevokeMethodState(default);
        }
        #endregion

        #region Initialization String
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfKeyCredentialRevokeMethodType(context, default, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion

        #region Call Support
        /// <summary>
        /// Invokes the KeyCredentialRevoke method.
        /// </summary>
        /// <param name="_context">The context.</param>
        /// <param name="_objectId">The id of the context.</param>
        /// <param name="_inputArguments">The input arguments.</param>
        /// <param name="_outputArguments">The output arguments.</param>
        protected override ServiceResult Call(ISystemContext _context, NodeId _objectId, ArrayOf<Variant> _inputArguments, List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult _result = null;
            // select input arguments

            _inputArguments[0].TryGetValue(out string _credentialId);

            if (OnCall != null)
            {
                _result = OnCall(
            _context,
                    this,
                    _objectId,
                    _credentialId);
            }

            return _result;
        }

        /// <summary>
        /// Invokes the KeyCredentialRevoke method.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="objectId">The id of the context.</param>
        /// <param name="inputArguments">The input arguments.</param>
        /// <param name="outputArguments">The output arguments.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext _context, NodeId _objectId, ArrayOf<Variant> _inputArguments, List<Variant> _outputArguments, CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }
            KeyCredentialRevokeMethodStateResult _result = default;
            // select input arguments

            _inputArguments[0].TryGetValue(out string _credentialId);


            // invoke the call handler.
            if (OnCallAsync != null)
            {
                _result = await OnCallAsync(
             _context,
                    this,
                    _objectId,
                    _credentialId,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }


            return _result?.ServiceResult;
        }
        #endregion
    }
    #endif
    #endregion
}
