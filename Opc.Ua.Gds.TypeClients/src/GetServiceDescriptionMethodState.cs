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
    #region GetServiceDescriptionMethodState Class
    #if (!OPCUA_EXCLUDE_GetServiceDescriptionMethodState)
    /// <summary>
    /// Stores an instance of the GetServiceDescription Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class GetServiceDescriptionMethodState : MethodState
    {
        public GetServiceDescriptionMethodStateMethodCallHandler OnCall;
        public GetServiceDescriptionMethodStateMethodAsyncCallHandler OnCallAsync;

        public GetServiceDescriptionMethodState(NodeState parent)
        :
            base(parent)
        {
        }
        
        public new static NodeState Construct(NodeState parent)
        {
            return new GetServiceDescriptionMethodState(parent);
        }

        public override bool DeepEquals(NodeState node)
        {
            var target = node as GetServiceDescriptionMethodState;
            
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
            if (target is not GetServiceDescriptionMethodState typedTarget)
            {
                return;
            }

            base.CopyTo(typedTarget);
        }

        protected override NodeState CreateCopy()
        {
            return new GetServiceDescriptionMethodState(null);
        }
        
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, context.CreateInstanceOfGetServiceDescriptionMethodType(null, default));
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

            _outputArguments[0].TryGetValue(out string serviceUri);

            ByteString serviceCertificate = default;
            _outputArguments[1].TryGetValue(ref serviceCertificate);

            ArrayOf<UserTokenPolicy> userTokenPolicies = default;
            _outputArguments[2].TryGetValue<UserTokenPolicy>(ref userTokenPolicies, _context.AsMessageContext());

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId, 
                    ref serviceUri, 
                    ref serviceCertificate, 
                    ref userTokenPolicies);
            }

            _outputArguments[0] = Variant.From(serviceUri);

            _outputArguments[1] = Variant.From(serviceCertificate);

            _outputArguments[2] = Variant.FromStructure<UserTokenPolicy>(userTokenPolicies, false);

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

            var methodResult = default(GetServiceDescriptionMethodStateResult);
            if (OnCallAsync != null)
            {
                methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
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

            _outputArguments[0] = Variant.From(methodResult.ServiceUri);
            _outputArguments[1] = Variant.From(methodResult.ServiceCertificate);
            _outputArguments[2] = Variant.FromStructure<UserTokenPolicy>(methodResult.UserTokenPolicies, false);

            return methodResult?.ServiceResult;
        }
    }
    #endif // !OPCUA_EXCLUDE_GetServiceDescriptionMethodState

    /// <summary>
    /// Used to return results for the GetServiceDescription method asynchronously.
    /// </summary>
    public class GetServiceDescriptionMethodStateResult
    {
        /// <summary>
        /// The Service Result for the method call.
        /// </summary>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// serviceUri
        /// </summary>
        public string ServiceUri { get; set; }

        /// <summary>
        /// serviceCertificate
        /// </summary>
        public ByteString ServiceCertificate { get; set; }

        /// <summary>
        /// userTokenPolicies
        /// </summary>
        public ArrayOf<UserTokenPolicy> UserTokenPolicies { get; set; }
    }
    #endregion
}
