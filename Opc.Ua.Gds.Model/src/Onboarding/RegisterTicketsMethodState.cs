using System.Threading;
using System.Threading.Tasks;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Stores an instance of the RegisterTicketsMethodType Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage()]
    public class RegisterTicketsMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public RegisterTicketsMethodState(NodeState parent) : base(parent)
        {
        }
        #endregion

        #region Public Members
        /// <summary>
        /// The constructor function.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public static new NodeState Construct(NodeState parent)
        {
            return new RegisterTicketsMethodState(parent);
        }

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not RegisterTicketsMethodState instance ||
                !base.DeepEquals(instance))
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            int hashCode = base.DeepGetHashCode();
            return hashCode;
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is not RegisterTicketsMethodState destination)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new RegisterTicketsMethodState(null);
        }
        #endregion

        #region Initialization
        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaOnboardingExtensions.CreateInstanceOfRegisterTicketsMethodType(context, null));

            InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion

        #region Public Methods
        /// <inheritdoc/>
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

            ServiceResult _result = null;
            _inputArguments[0].TryGetValue(out ArrayOf<string> _inputArgumentCertificateGroupIds);
            _outputArguments[0].TryGetValue(out ArrayOf<StatusCode> _outputArgumentResults);


            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    _inputArgumentCertificateGroupIds,
                    ref _outputArgumentResults);
            }
            _outputArguments[0] = Variant.From(_outputArgumentResults);
            return _result;
        }

        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            // Start with no call handling.
            if (OnCall == null && OnCallAsync == null)
            {
                return
                    await base.CallAsync(
                        _context,
                        _objectId,
                        _inputArguments,
                        _outputArguments,
                        cancellationToken
                        )
                    .ConfigureAwait(false);
            }

            RegisterTicketsMethodStateResult _result = null;
            _inputArguments[0].TryGetValue(out ArrayOf<string> _inputArgumentCertificateGroupIds);

            // allow async methods take precedence over sync ones.
            if (OnCallAsync != null)
            {
                _result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    _inputArgumentCertificateGroupIds,
                    cancellationToken
                    )
                .ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return
                    Call(
                        _context,
                        _objectId,
                        _inputArguments,
                        _outputArguments
                        );
            }
            if (_result != null)
            {
                _outputArguments[0] = Variant.From(_result.ResultsOut);
            }
            return _result?.ServiceResult;
        }
        #endregion

        #region Event Callbacks
        /// <summary>
        /// Raised when the method is called.
        /// </summary>
        public RegisterTicketsMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// Raised when the method is called.
        /// </summary>
        public RegisterTicketsMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    }

    /// <summary>
    /// Stores <see cref="OnCallAsync"/> results
    /// </summary>
    public class RegisterTicketsMethodStateResult
    {
        /// <summary>
        /// The ServiceResult of the call.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// The Results output argument.
        /// </summary>
        public ArrayOf<StatusCode> ResultsOut { get; set; }
    }

}
