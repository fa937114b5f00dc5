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
    #region StartRequestTokenMethodState Class
    #if (!OPCUA_EXCLUDE_StartRequestTokenMethodState)
    /// <summary>
    /// Stores an instance of the StartRequestToken Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class StartRequestTokenMethodState : MethodState
    {
        public StartRequestTokenMethodStateMethodCallHandler OnCall;
        public StartRequestTokenMethodStateMethodAsyncCallHandler OnCallAsync;

        public StartRequestTokenMethodState(NodeState parent)
        :
            base(parent)
        {
        }
        
        public new static NodeState Construct(NodeState parent)
        {
            return new StartRequestTokenMethodState(parent);
        }

        public override bool DeepEquals(NodeState node)
        {
            var target = node as StartRequestTokenMethodState;
            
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
            if (target is not StartRequestTokenMethodState typedTarget)
            {
                return;
            }

            base.CopyTo(typedTarget);
        }

        protected override NodeState CreateCopy()
        {
            return new StartRequestTokenMethodState(null);
        }
        
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, context.CreateInstanceOfStartRequestTokenMethodType(null, default));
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

            _inputArguments[1].TryGetValue(out string serviceId);

            ByteString serviceData = default;
            _inputArguments[2].TryGetValue(ref serviceData);

            ByteString outputServiceData = default;
            _outputArguments[0].TryGetValue(ref outputServiceData);

            Uuid requestId = default;
            _outputArguments[1].TryGetValue(ref requestId);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId, 
                    applicationUri, 
                    serviceId, 
                    serviceData, 
                    ref outputServiceData, 
                    ref requestId);
            }

            _outputArguments[0] = Variant.From(outputServiceData);

            _outputArguments[1] = Variant.From(requestId);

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

            var methodResult = default(StartRequestTokenMethodStateResult);
            _inputArguments[0].TryGetValue(out string applicationUri);
            _inputArguments[1].TryGetValue(out string serviceId);
            ByteString serviceData = default;
            _inputArguments[2].TryGetValue(ref serviceData);
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    applicationUri,
                    serviceId,
                    serviceData,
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

            _outputArguments[0] = Variant.From(methodResult.ServiceData);
            _outputArguments[1] = Variant.From(methodResult.RequestId);

            return methodResult?.ServiceResult;
        }
    }
    #endif // !OPCUA_EXCLUDE_StartRequestTokenMethodState

    /// <summary>
    /// Used to return results for the StartRequestToken method asynchronously.
    /// </summary>
    public class StartRequestTokenMethodStateResult
    {
        /// <summary>
        /// The Service Result for the method call.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// serviceData
        /// </summary>
        public ByteString ServiceData { get; set; }

        /// <summary>
        /// requestId
        /// </summary>
        public Uuid RequestId { get; set; }
    }
    #endregion
}
