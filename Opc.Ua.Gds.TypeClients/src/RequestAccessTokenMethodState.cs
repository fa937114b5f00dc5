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
    #region RequestAccessTokenMethodState Class
    #if (!OPCUA_EXCLUDE_RequestAccessTokenMethodState)
    /// <summary>
    /// Stores an instance of the RequestAccessToken Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RequestAccessTokenMethodState : MethodState
    {
        public RequestAccessTokenMethodStateMethodCallHandler OnCall;
        public RequestAccessTokenMethodStateMethodAsyncCallHandler OnCallAsync;

        public RequestAccessTokenMethodState(NodeState parent)
        :
            base(parent)
        {
        }
        
        public new static NodeState Construct(NodeState parent)
        {
            return new RequestAccessTokenMethodState(parent);
        }

        public override bool DeepEquals(NodeState node)
        {
            var target = node as RequestAccessTokenMethodState;
            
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
            if (target is not RequestAccessTokenMethodState typedTarget)
            {
                return;
            }

            base.CopyTo(typedTarget);
        }

        protected override NodeState CreateCopy()
        {
            return new RequestAccessTokenMethodState(null);
        }
        
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, context.CreateInstanceOfRequestAccessTokenMethodType(null, default));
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

            _inputArguments[0].TryGetValue<UserIdentityToken>(out var context, _context.AsMessageContext());

            _inputArguments[1].TryGetValue(out string serviceId);

            _outputArguments[0].TryGetValue(out string accessToken);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId, 
                    context, 
                    serviceId, 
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
            if (OnCall == null && OnCallAsync == null)    
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken)
                    .ConfigureAwait(false);
            }

            var methodResult = default(RequestAccessTokenMethodStateResult);
            _inputArguments[0].TryGetValue<UserIdentityToken>(out var context, _context.AsMessageContext());
            _inputArguments[1].TryGetValue(out string serviceId);
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    context,
                    serviceId,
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

            return methodResult?.ServiceResult;
        }
    }
    #endif // !OPCUA_EXCLUDE_RequestAccessTokenMethodState

    /// <summary>
    /// Used to return results for the RequestAccessToken method asynchronously.
    /// </summary>
    public class RequestAccessTokenMethodStateResult
    {
        /// <summary>
        /// The Service Result for the method call.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// accessToken
        /// </summary>
        public string AccessToken { get; set; }
    }
    #endregion
}
