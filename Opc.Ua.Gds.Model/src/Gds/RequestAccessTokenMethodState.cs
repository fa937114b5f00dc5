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
    #region RequestAccessTokenMethodState Class
    #if (!OPCUA_EXCLUDE_RequestAccessTokenMethodState)
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class RequestAccessTokenMethodState : MethodState
    {
        public RequestAccessTokenMethodStateMethodCallHandler OnCall;
        public RequestAccessTokenMethodStateMethodAsyncCallHandler OnCallAsync;

        #region Constructors
        public RequestAccessTokenMethodState(NodeState parent) : base(parent)
        {
        }

        public static new NodeState Construct(NodeState parent)
        {
            return new RequestAccessTokenMethodState(parent);
        }
        #endregion

        #region IEquatable<ValueType> Methods
        public override bool DeepEquals(NodeState node)
        {
            if (node is not RequestAccessTokenMethodState value || !base.DeepEquals(value))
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
            if (target is not RequestAccessTokenMethodState value)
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
            var copy = new RequestAccessTokenMethodState(null);

            return copy;
        }
        #endregion

        #region Initialization String
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfRequestAccessTokenMethodType(context, null, default(QualifiedName)));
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

            _inputArguments[0].TryGetValue(out UserIdentityToken userIdentityToken,_context.AsMessageContext());

            _inputArguments[1].TryGetValue(out string issuedTokenType);

            _outputArguments[0].TryGetValue(out string accessToken);

            // invoke the call handler.
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    userIdentityToken,
                    issuedTokenType,
                    ref accessToken);
            }

            _outputArguments[0] = Variant.From(accessToken);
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

            RequestAccessTokenMethodStateResult _result = null;

            _inputArguments[0].TryGetValue(out UserIdentityToken userIdentityToken,_context.AsMessageContext());

            _inputArguments[1].TryGetValue(out string issuedTokenType);

            if (OnCallAsync != null)
            {
                // invoke the call handler.
                 _result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    userIdentityToken,
                    issuedTokenType,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(_result.AccessToken);
            return _result?.ServiceResult;
        }
		#endregion
    }

    public class RequestAccessTokenMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public string AccessToken { get; set; }
    }
    #endif
    #endregion
}
