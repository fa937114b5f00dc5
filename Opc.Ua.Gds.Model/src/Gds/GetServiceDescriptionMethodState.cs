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
    #region GetServiceDescriptionMethodState Class
    #if (!OPCUA_EXCLUDE_GetServiceDescriptionMethodState)
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class GetServiceDescriptionMethodState : MethodState
    {
        public GetServiceDescriptionMethodStateMethodCallHandler OnCall;
        public GetServiceDescriptionMethodStateMethodAsyncCallHandler OnCallAsync;

        #region Constructors
        public GetServiceDescriptionMethodState(NodeState parent) : base(parent)
        {
        }

        public static new NodeState Construct(NodeState parent)
        {
            return new GetServiceDescriptionMethodState(parent);
        }
        #endregion

        #region IEquatable<ValueType> Methods
        public override bool DeepEquals(NodeState node)
        {
            if (node is not GetServiceDescriptionMethodState value || !base.DeepEquals(value))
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
            if (target is not GetServiceDescriptionMethodState value)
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
            var copy = new GetServiceDescriptionMethodState(null);

            return copy;
        }
        #endregion

        #region Initialization String
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfGetServiceDescriptionMethodType(context, null, default(QualifiedName)));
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

            _outputArguments[0].TryGetValue(out string serviceUri);

            _outputArguments[1].TryGetValue(out ByteString serviceCertificate);

            _outputArguments[2].TryGetValue(out ArrayOf<UserTokenPolicy> userTokenPolicies,_context.AsMessageContext());

            // invoke the call handler.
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
            _outputArguments[2] = Variant.FromStructure(userTokenPolicies);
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

            GetServiceDescriptionMethodStateResult _result = null;
            if (OnCallAsync != null)
            {
                // invoke the call handler.
                 _result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(_result.ServiceUri);
            _outputArguments[1] = Variant.From(_result.ServiceCertificate);
            _outputArguments[2] = Variant.FromStructure(_result.UserTokenPolicies);
            return _result?.ServiceResult;
        }
		#endregion
    }

    public class GetServiceDescriptionMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public string ServiceUri { get; set; }
        public ByteString ServiceCertificate { get; set; }
        public ArrayOf<UserTokenPolicy> UserTokenPolicies { get; set; }
    }
    #endif
    #endregion
}
