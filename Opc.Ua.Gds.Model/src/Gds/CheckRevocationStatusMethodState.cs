using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Stores an instance of the CheckRevocationStatusMethodType Method.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class CheckRevocationStatusMethodState : MethodState
    {
        #region Public Members

        /// <summary>
        /// An event to receive synchronous call indications.
        /// </summary>
        public CheckRevocationStatusMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// An event to receive asynchronous call indications.
        /// </summary>
        public CheckRevocationStatusMethodStateMethodAsyncCallHandler OnCallAsync;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckRevocationStatusMethodState"/>.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public CheckRevocationStatusMethodState(NodeState parent)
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
            return new CheckRevocationStatusMethodState(parent);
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
            if (!(node is CheckRevocationStatusMethodState state) || !base.DeepEquals(state))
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
            if (!(target is CheckRevocationStatusMethodState copy))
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
            return new CheckRevocationStatusMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfCheckRevocationStatusMethodType(context, null));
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

            ByteString thumbprint = _inputArguments[0].GetValueOrDefault<ByteString>();


            StatusCode certificateStatus = _outputArguments[0].GetValueOrDefault<StatusCode>();

            DateTimeUtc validityTime = _outputArguments[1].GetValueOrDefault<DateTimeUtc>();


            if (OnCall != null)
            {
                callResult = OnCall(
                    _context,
                    this,
                    _objectId,
                    thumbprint,
                    out certificateStatus,
                    out validityTime);
            }

            _outputArguments[0] = Variant.From(certificateStatus);
            _outputArguments[1] = Variant.From(validityTime);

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

            CheckRevocationStatusMethodStateResult result = null;
            if (OnCallAsync != null)
            {
                ByteString _thumbprint = _inputArguments[0].GetValueOrDefault<ByteString>();

                result = await OnCallAsync(_context, this, _objectId, _thumbprint, cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(result.CertificateStatus);
            _outputArguments[1] = Variant.From(result.ValidityTime);

            return result?.ServiceResult;
        }

        #endregion
    }

    #region MethodCallResult Class
    /// <summary>
    /// The results of a CheckRevocationStatus method call.
    /// </summary>
    public class CheckRevocationStatusMethodStateResult
    {
        /// <summary>
        /// The service result from the method call.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// The registration status of the certificate.
        /// </summary>
        public StatusCode CertificateStatus { get; set; }

        /// <summary>
        /// Validity of the result.
        /// </summary>
        public DateTimeUtc ValidityTime { get; set; }

    }
    #endregion
}
