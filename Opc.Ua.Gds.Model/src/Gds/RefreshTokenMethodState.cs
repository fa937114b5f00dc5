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
    #region RefreshTokenMethodState Class
    #if (!OPCUA_EXCLUDE_RefreshTokenMethodState)
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class RefreshTokenMethodState : MethodState
    {
        public RefreshTokenMethodStateMethodCallHandler OnCall;
        public RefreshTokenMethodStateMethodAsyncCallHandler OnCallAsync;

        #region Constructors
        public RefreshTokenMethodState(NodeState parent) : base(parent)
        {
        }

        public static new NodeState Construct(NodeState parent)
        {
            return new RefreshTokenMethodState(parent);
        }
        #endregion

        #region IEquatable<ValueType> Methods
        public override bool DeepEquals(NodeState node)
        {
            if (node is not RefreshTokenMethodState value || !base.DeepEquals(value))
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
            if (target is not RefreshTokenMethodState value)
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
            var copy = new RefreshTokenMethodState(null);

            return copy;
        }
        #endregion

        #region Initialization String
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfRefreshTokenMethodType(context, null, default(QualifiedName)));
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

            _inputArguments[0].TryGetValue(out string accessToken);

            _inputArguments[1].TryGetValue(out string refreshToken);

            _outputArguments[0].TryGetValue(out string newAccessToken);

            _outputArguments[1].TryGetValue(out DateTimeUtc accessTokenExpiryTime);

            _outputArguments[2].TryGetValue(out string newRefreshToken);

            _outputArguments[3].TryGetValue(out DateTimeUtc refreshTokenExpiryTime);

            // invoke the call handler.
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    accessToken,
                    refreshToken,
                    ref newAccessToken,
                    ref accessTokenExpiryTime,
                    ref newRefreshToken,
                    ref refreshTokenExpiryTime);
            }

            _outputArguments[0] = Variant.From(newAccessToken);
            _outputArguments[1] = Variant.From(accessTokenExpiryTime);
            _outputArguments[2] = Variant.From(newRefreshToken);
            _outputArguments[3] = Variant.From(refreshTokenExpiryTime);
            return _result;
        }

        protected override async ValueTask<ServiceResult> CallAsync(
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

            RefreshTokenMethodStateResult _result = null;

            _inputArguments[0].TryGetValue(out string accessToken);

            _inputArguments[1].TryGetValue(out string refreshToken);

            if (OnCallAsync != null)
            {
                // invoke the call handler.
                 _result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    accessToken,
                    refreshToken,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(_result.AccessToken);
            _outputArguments[1] = Variant.From(_result.AccessTokenExpiryTime);
            _outputArguments[2] = Variant.From(_result.NewRefreshToken);
            _outputArguments[3] = Variant.From(_result.NewRefreshTokenExpiryTime);
            return _result?.ServiceResult;
        }
		#endregion
    }

    public class RefreshTokenMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public string AccessToken { get; set; }
        public DateTimeUtc AccessTokenExpiryTime { get; set; }
        public string NewRefreshToken { get; set; }
        public DateTimeUtc NewRefreshTokenExpiryTime { get; set; }
    }
    #endif
    #endregion
}
