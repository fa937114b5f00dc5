#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    #region FinishRequestTokenMethodState Class
    #if (!OPCUA_EXCLUDE_FinishRequestTokenMethodState)
    /// <summary>
    /// Stores an instance of the FinishRequestToken Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class FinishRequestTokenMethodState : MethodState
    {
        public FinishRequestTokenMethodStateMethodCallHandler OnCall;
        public FinishRequestTokenMethodStateMethodAsyncCallHandler OnCallAsync;

        public FinishRequestTokenMethodState(NodeState parent)
        :
            base(parent)
        {
        }
        
        public new static NodeState Construct(NodeState parent)
        {
            return new FinishRequestTokenMethodState(parent);
        }

        public override bool DeepEquals(NodeState node)
        {
            var target = node as FinishRequestTokenMethodState;
            
            if (target == null)
            {
                return false;
            }

            if (!base.DeepEquals(target))
            {
                return false;
            }

            return true;
        }
        
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        
        protected override void CopyTo(NodeState target)
        {
            if (target is not FinishRequestTokenMethodState typedTarget)
            {
                return;
            }

            base.CopyTo(typedTarget);
        }

        protected override NodeState CreateCopy()
        {
            return new FinishRequestTokenMethodState(null);
        }
        
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, context.CreateInstanceOfFinishRequestTokenMethodType(null, default));
            this.InitializeOptionalChildren(context);
        }

        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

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

            Uuid requestId = default;
            _inputArguments[0].TryGetValue(ref requestId);

            ArrayOf<string> serviceData = default;
            _inputArguments[1].TryGetValue(ref serviceData);

            _inputArguments[2].TryGetValue<UserIdentityToken>(out var context, _context.AsMessageContext());

            _inputArguments[3].TryGetValue<SignatureData>(out var signature, _context.AsMessageContext());

            _outputArguments[0].TryGetValue(out string accessToken);

            DateTimeUtc accessTokenExpiryTime = default;
            _outputArguments[1].TryGetValue(ref accessTokenExpiryTime);

            _outputArguments[2].TryGetValue(out string refreshToken);

            DateTimeUtc refreshTokenExpiryTime = default;
            _outputArguments[3].TryGetValue(ref refreshTokenExpiryTime);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId, 
                    requestId, 
                    serviceData, 
                    context, 
                    signature, 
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
        
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)    
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken)
                    .ConfigureAwait(false);
            }

            var methodResult = default(FinishRequestTokenMethodStateResult);
            Uuid requestId = default;
            _inputArguments[0].TryGetValue(ref requestId);
            ArrayOf<string> serviceData = default;
            _inputArguments[1].TryGetValue(ref serviceData);
            _inputArguments[2].TryGetValue<UserIdentityToken>(out var context, _context.AsMessageContext());
            _inputArguments[3].TryGetValue<SignatureData>(out var signature, _context.AsMessageContext());
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    requestId,
                    serviceData,
                    context,
                    signature,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(
                    _context,
                    _objectId,
                    _inputArguments,
                    _outputArguments);
            }

            _outputArguments[0] = Variant.From(methodResult.AccessToken);
            _outputArguments[1] = Variant.From(methodResult.AccessTokenExpiryTime);
            _outputArguments[2] = Variant.From(methodResult.RefreshToken);
            _outputArguments[3] = Variant.From(methodResult.RefreshTokenExpiryTime);

            return methodResult?.ServiceResult;
        }
    }
    #endif // !OPCUA_EXCLUDE_FinishRequestTokenMethodState

    /// <summary>
    /// Used to return results for the FinishRequestToken method asynchronously.
    /// </summary>
    public class FinishRequestTokenMethodStateResult
    {
        /// <summary>
        /// The Service Result for the method call.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// accessToken
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// accessTokenExpiryTime
        /// </summary>
        public DateTimeUtc AccessTokenExpiryTime { get; set; }

        /// <summary>
        /// refreshToken
        /// </summary>
        public string RefreshToken { get; set; }

        /// <summary>
        /// refreshTokenExpiryTime
        /// </summary>
        public DateTimeUtc RefreshTokenExpiryTime { get; set; }
    }
    #endregion
}
