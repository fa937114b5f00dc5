using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;


namespace Opc.Ua.Gds
{
    #region GetTrustListMethodStateResult Class
    /// <remarks />
    public class GetTrustListMethodStateResult
    {
        /// <remarks />
        public ServiceResult ServiceResult { get; set; }

        /// <remarks />
        public NodeId TrustListId { get; set; }
    }
    #endregion

    #region GetTrustListMethodState Class
    #pragma warning disable 1591
    #pragma warning restore 1591
    /// <remarks />
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class GetTrustListMethodState : MethodState
    {
        #region Public Fields
        /// <remarks />
        public GetTrustListMethodStateMethodCallHandler OnCall;

        /// <remarks />
        public GetTrustListMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion

        #region Contructor
        /// <remarks />
        public GetTrustListMethodState(NodeState parent) : base(parent)
        {
        }

        /// <remarks />
        public static new NodeState Construct(NodeState parent)
        {
            return new GetTrustListMethodState(parent);
        }
        #endregion

        #region Public Methods

        /// <remarks />
        public override bool DeepEquals(NodeState node)
        {
            if (!(node is GetTrustListMethodState target))
            {
                return false;
            }

            if (!base.DeepEquals(target))
            {
                return false;
            }

            return true;
        }

        /// <remarks />
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Protected Methods

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is not GetTrustListMethodState instance)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new GetTrustListMethodState(null);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfGetTrustListMethodType(context, null, default)!);
            InitializeOptionalChildren(context);
        }

        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }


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
            NodeId applicationId = default;
            _inputArguments[0].TryGetValue(ref applicationId);
            NodeId certificateGroupId = default;
            _inputArguments[1].TryGetValue(ref certificateGroupId);
            NodeId trustListId = default;
            // set up default values for uninitialized out parameters.
            _outputArguments[0].TryGetValue(ref trustListId);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    applicationId,
                    certificateGroupId,
                    ref trustListId);
            }
            _outputArguments[0] = Variant.From(trustListId);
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
            GetTrustListMethodStateResult result = null;
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            NodeId applicationId = default;
            _inputArguments[0].TryGetValue(ref applicationId);
            NodeId certificateGroupId = default;
            _inputArguments[1].TryGetValue(ref certificateGroupId);

            if (OnCallAsync != null)
            {
                result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    applicationId,
                    certificateGroupId,
                    cancellationToken)
                .ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(
                    _context,
                    _objectId,
                    _inputArguments,
                    _outputArguments);
            }
            if (result != null)
            {
                _outputArguments[0] = Variant.From(result.TrustListId);
            }

            return result?.ServiceResult;
        }

        #endregion

    }
    #endregion
}
