#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Gds;

namespace Opc.Ua.Gds
{
    #region FinishRequestTokenMethodState Class
    #if (!OPCUA_EXCLUDE_FinishRequestTokenMethodState)
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class FinishRequestTokenMethodState : MethodState
    {
        public FinishRequestTokenMethodStateMethodCallHandler OnCall;
        public FinishRequestTokenMethodStateMethodAsyncCallHandler OnCallAsync;

        #region Constructors
        public FinishRequestTokenMethodState(NodeState parent) : base(parent)
        {
        }

        public static new NodeState Construct(NodeState parent)
        {
            return new FinishRequestTokenMethodState(parent);
        }
        #endregion

        #region IEquatable<ValueType> Methods
        public override bool DeepEquals(NodeState node)
        {
            if (node is not FinishRequestTokenMethodState value || !base.DeepEquals(value))
            {
                return false;
            }

            return true;
        }

        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region INode Methods
        protected override void CopyTo(NodeState target)
        {
            if (target is not FinishRequestTokenMethodState value)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new copy of the instance (deep clone).
        /// </summary>
        /// <returns>The cloned node.</returns>
        protected override NodeState CreateCopy()
        {
            var copy = new FinishRequestTokenMethodState(null);

            return copy;
        }
        #endregion

        #region Initialization String
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfFinishRequestTokenMethodType(context, null, default(QualifiedName)));
            InitializeOptionalChildren(context);
        }

        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion

		#region Event Callbacks


        /// <summary>
        /// Call the method through code (as opposed to the OPC UA Client).
        /// </summary>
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

            _inputArguments[0].TryGetValue(out Uuid requestId);

            _inputArguments[1].TryGetValue(out ArrayOf<string> acceptedCertificateTypes);

            _inputArguments[2].TryGetValue(out UserIdentityToken userIdentityToken,_context.AsMessageContext());

            _inputArguments[3].TryGetValue(out SignatureData proofOfPossession,_context.AsMessageContext());

            _outputArguments[0].TryGetValue(out string accessToken);

            _outputArguments[1].TryGetValue(out DateTimeUtc accessTokenExpiryTime);

            _outputArguments[2].TryGetValue(out string refreshToken);

            _outputArguments[3].TryGetValue(out DateTimeUtc refreshTokenExpiryTime);

            // invoke the call handler.
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    requestId,
                    acceptedCertificateTypes,
                    userIdentityToken,
                    proofOfPossession,
                    ref accessToken,
                    ref accessTokenExpiryTime,
                    ref refreshToken,
                    ref refreshTokenExpiryTime);
            }

            _outputArguments[0] = Variant.From(accessToken);
            _outputArguments[1] = Variant.From(accessTokenExpiryTime);
            _outputArguments[2] = Variant.From(refreshToken);
            _outputArguments[3] = Variant.From(refreshTokenExpiryTime);
            return _result;
        }

        protected async override ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if ((OnCall == null) && (OnCallAsync == null))
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            FinishRequestTokenMethodStateResult _result = null;

            _inputArguments[0].TryGetValue(out Uuid requestId);

            _inputArguments[1].TryGetValue(out ArrayOf<string> acceptedCertificateTypes);

            _inputArguments[2].TryGetValue(out UserIdentityToken userIdentityToken,_context.AsMessageContext());

            _inputArguments[3].TryGetValue(out SignatureData proofOfPossession,_context.AsMessageContext());

            if (OnCallAsync != null)
            {
                // invoke the call handler.
                 _result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    requestId,
                    acceptedCertificateTypes,
                    userIdentityToken,
                    proofOfPossession,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(_result.AccessToken);
            _outputArguments[1] = Variant.From(_result.AccessTokenExpiryTime);
            _outputArguments[2] = Variant.From(_result.RefreshToken);
            _outputArguments[3] = Variant.From(_result.RefreshTokenExpiryTime);
            return _result?.ServiceResult;
        }
		#endregion
    }

    public class FinishRequestTokenMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public string AccessToken { get; set; }
        public DateTimeUtc AccessTokenExpiryTime { get; set; }
        public string RefreshToken { get; set; }
        public DateTimeUtc RefreshTokenExpiryTime { get; set; }
    }
    #endif
    #endregion
}
