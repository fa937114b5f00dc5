using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Stores an instance of the GetCertificateStatusMethodType Method.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class GetCertificateStatusMethodState : MethodState
    {
        #region Public Members

        /// <summary>
        /// An event to receive synchronous call indications.
        /// </summary>
        public GetCertificateStatusMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// An event to receive asynchronous call indications.
        /// </summary>
        public GetCertificateStatusMethodStateMethodAsyncCallHandler OnCallAsync;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetCertificateStatusMethodState"/>.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public GetCertificateStatusMethodState(NodeState parent)
        : base(parent)
        {

        }

        /// <summary>
        /// Constructs an instance of a node.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>To construct.</returns>
        public static new NodeState Construct(NodeState parent)
        {
            return new GetCertificateStatusMethodState(parent);
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Returns true if the state supplied is equal.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>True if they are equal.</returns>
        public override bool DeepEquals(NodeState node)
        {
            if (!(node is GetCertificateStatusMethodState state) || !base.DeepEquals(state))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hashcode for the instance.
        /// </summary>
        /// <returns>The hashcode.</returns>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        /// <summary>
        /// Assigns the fields of the target.
        /// </summary>
        /// <remarks>
        /// This method does not perform a complete copy. Some fields are not assigned because the same target can be re-used.
        /// </remarks>
        /// <param name="target">The target.</param>
        protected override void CopyTo(NodeState target)
        {
            if (!(target is GetCertificateStatusMethodState copy))
            {
                return;
            }

            base.CopyTo(copy);
        }

        /// <summary>
        /// Creates a deep copy of the current instance.
        /// </summary>
        /// <returns>A deep copy of the current instance.</returns>
        protected override NodeState CreateCopy()
        {
            return new GetCertificateStatusMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfGetCertificateStatusMethodType(context, null));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Invokes the method, returns the result and output argument.
        /// </summary>
        /// <param name="_context">The _context</param>
        /// <param name="_objectId">The _objectId</param>
        /// <param name="_inputArguments">The _inputArguments</param>
        /// <param name="_outputArguments">The _outputArguments list</param>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult callResult = null;

            NodeId applicationId = _inputArguments[0].GetValueOrDefault<NodeId>();

            NodeId certificateGroupId = _inputArguments[1].GetValueOrDefault<NodeId>();

            NodeId certificateTypeId = _inputArguments[2].GetValueOrDefault<NodeId>();


            bool updateRequired = _outputArguments[0].GetValueOrDefault<bool>();


            if (OnCall != null)
            {
                callResult = OnCall(
                    _context,
                    this,
                    _objectId,
                    applicationId,
                    certificateGroupId,
                    certificateTypeId,
                    ref updateRequired);
            }

            _outputArguments[0] = Variant.From(updateRequired);

            return callResult;
        }

        /// <summary>
        /// Invokes the method, returns the result and output argument.
        /// </summary>
        /// <param name="_context">The _context</param>
        /// <param name="_objectId">The _objectId</param>
        /// <param name="_inputArguments">The _inputArguments</param>
        /// <param name="_outputArguments">The _outputArguments list</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                // Falls back to the base implementation.
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            GetCertificateStatusMethodStateResult result = null;
            if (OnCallAsync != null)
            {
                NodeId _applicationId = _inputArguments[0].GetValueOrDefault<NodeId>();
                NodeId _certificateGroupId = _inputArguments[1].GetValueOrDefault<NodeId>();
                NodeId _certificateTypeId = _inputArguments[2].GetValueOrDefault<NodeId>();

                result = await OnCallAsync(_context, this, _objectId, _applicationId, _certificateGroupId, _certificateTypeId, cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(result.UpdateRequired);

            return result?.ServiceResult;
        }

        #endregion
    }

    #region MethodCallResult Class
    /// <summary>
    /// The results of a GetCertificateStatus method call.
    /// </summary>
    public class GetCertificateStatusMethodStateResult
    {
        /// <summary>
        /// The service result from the method call.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// Updates if the state of the certificate has changed.
        /// </summary>
        public bool UpdateRequired { get; set; }

    }
    #endregion
}
