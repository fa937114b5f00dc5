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
    #region RefreshTokenMethodState Class
    #if (!OPCUA_EXCLUDE_RefreshTokenMethodState)
    /// <summary>
    /// Stores an instance of the RefreshToken Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RefreshTokenMethodState : MethodState
    {
        public RefreshTokenMethodStateMethodCallHandler OnCall;
        public RefreshTokenMethodStateMethodAsyncCallHandler OnCallAsync;

        public RefreshTokenMethodState(NodeState parent)
        :
            base(parent)
        {
        }
        
        public new static NodeState Construct(NodeState parent)
        {
            return new RefreshTokenMethodState(parent);
        }

        public override bool DeepEquals(NodeState node)
        {
            var target = node as RefreshTokenMethodState;
            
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
            if (target is not RefreshTokenMethodState typedTarget)
            {
                return;
            }

            base.CopyTo(typedTarget);
        }

        protected override NodeState CreateCopy()
        {
            return new RefreshTokenMethodState(null);
        }
        
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, context.CreateInstanceOfRefreshTokenMethodType(null, default));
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

            _inputArguments[0].TryGetValue(out string applicationUri);

            _inputArguments[1].TryGetValue(out string refreshToken);

            _outputArguments[0].TryGetValue(out string accessToken);

            DateTimeUtc accessTokenExpiryTime = default;
            _outputArguments[1].TryGetValue(ref accessTokenExpiryTime);

            _outputArguments[2].TryGetValue(out string newRefreshToken);

            DateTimeUtc newRefreshTokenExpiryTime = default;
            _outputArguments[3].TryGetValue(ref newRefreshTokenExpiryTime);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId, 
                    applicationUri, 
                    refreshToken, 
                    ref accessToken, 
                    ref accessTokenExpiryTime, 
                    ref newRefreshToken, 
                    ref newRefreshTokenExpiryTime);
            }

            _outputArguments[0] = Variant.From(accessToken);

            _outputArguments[1] = Variant.From(accessTokenExpiryTime);

            _outputArguments[2] = Variant.From(newRefreshToken);

            _outputArguments[3] = Variant.From(newRefreshTokenExpiryTime);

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

            var methodResult = default(RefreshTokenMethodStateResult);
            _inputArguments[0].TryGetValue(out string applicationUri);
            _inputArguments[1].TryGetValue(out string refreshToken);
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    applicationUri,
                    refreshToken,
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
            _outputArguments[2] = Variant.From(methodResult.NewRefreshToken);
            _outputArguments[3] = Variant.From(methodResult.NewRefreshTokenExpiryTime);

            return methodResult?.ServiceResult;
        }
    }
    #endif // !OPCUA_EXCLUDE_RefreshTokenMethodState
    #endregion
}
