using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Stores an instance of the GetCertificatesMethodType Method.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class GetCertificatesMethodState : MethodState
    {
        #region Public Members

        /// <summary>
        /// An event to receive synchronous call indications.
        /// </summary>
        public GetCertificatesMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// An event to receive asynchronous call indications.
        /// </summary>
        public GetCertificatesMethodStateMethodAsyncCallHandler OnCallAsync;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetCertificatesMethodState"/>.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public GetCertificatesMethodState(NodeState parent)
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
            return new GetCertificatesMethodState(parent);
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
            if (!(node is GetCertificatesMethodState state) || !base.DeepEquals(state))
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
            if (!(target is GetCertificatesMethodState copy))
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
            return new GetCertificatesMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfGetCertificatesMethodType(context, null));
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


            ArrayOf<NodeId> certificateTypeIds = _outputArguments[0].GetValueOrDefault<ArrayOf<NodeId>>();

            ArrayOf<ByteString> certificates = _outputArguments[1].GetValueOrDefault<ArrayOf<ByteString>>();


            if (OnCall != null)
            {
                callResult = OnCall(
                    _context,
                    this,
                    _objectId,
                    applicationId,
                    certificateGroupId,
                    out certificateTypeIds,
                    out certificates);
            }

            _outputArguments[0] = Variant.From(certificateTypeIds);
            _outputArguments[1] = Variant.From(certificates);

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

            GetCertificatesMethodStateResult result = null;
            if (OnCallAsync != null)
            {
                NodeId _applicationId = _inputArguments[0].GetValueOrDefault<NodeId>();
                NodeId _certificateGroupId = _inputArguments[1].GetValueOrDefault<NodeId>();

                result = await OnCallAsync(_context, this, _objectId, _applicationId, _certificateGroupId, cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(result.CertificateTypeIds);
            _outputArguments[1] = Variant.From(result.Certificates);

            return result?.ServiceResult;
        }

        #endregion
    }

    #region MethodCallResult Class
    /// <summary>
    /// The results of a GetCertificates method call.
    /// </summary>
    public class GetCertificatesMethodStateResult
    {
        /// <summary>
        /// The service result from the method call.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// The typeIds of the returned certificates.
        /// </summary>
        public ArrayOf<NodeId> CertificateTypeIds { get; set; }

        /// <summary>
        /// The list of the certificates.
        /// </summary>
        public ArrayOf<ByteString> Certificates { get; set; }

    }
    #endregion
}
