using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;


namespace Opc.Ua.Gds
{
    #region GetCertificateGroupsMethodStateResult Class
    /// <remarks />
    public class GetCertificateGroupsMethodStateResult
    {
        /// <remarks />
        public ServiceResult ServiceResult { get; set; }

        /// <remarks />
        public ArrayOf<NodeId> CertificateGroupIds { get; set; }
    }
    #endregion

    #region GetCertificateGroupsMethodState Class
    #pragma warning disable 1591
    #pragma warning restore 1591
    /// <remarks />
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class GetCertificateGroupsMethodState : MethodState
    {
        #region Public Fields
        /// <remarks />
        public GetCertificateGroupsMethodStateMethodCallHandler OnCall;

        /// <remarks />
        public GetCertificateGroupsMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion

        #region Contructor
        /// <remarks />
        public GetCertificateGroupsMethodState(NodeState parent) : base(parent)
        {
        }

        /// <remarks />
        public static new NodeState Construct(NodeState parent)
        {
            return new GetCertificateGroupsMethodState(parent);
        }
        #endregion

        #region Public Methods

        /// <remarks />
        public override bool DeepEquals(NodeState node)
        {
            if (!(node is GetCertificateGroupsMethodState target))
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
            if (target is not GetCertificateGroupsMethodState instance)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new GetCertificateGroupsMethodState(null);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfGetCertificateGroupsMethodType(context, null, default)!);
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
            ArrayOf<NodeId> certificateGroupIds = default;
            // set up default values for uninitialized out parameters.
            _outputArguments[0].TryGetValue(ref certificateGroupIds);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    applicationId,
                    ref certificateGroupIds);
            }
            _outputArguments[0] = Variant.From(certificateGroupIds);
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
            GetCertificateGroupsMethodStateResult result = null;
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            NodeId applicationId = default;
            _inputArguments[0].TryGetValue(ref applicationId);

            if (OnCallAsync != null)
            {
                result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    applicationId,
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
                _outputArguments[0] = Variant.From(result.CertificateGroupIds);
            }

            return result?.ServiceResult;
        }

        #endregion

    }
    #endregion
}
