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
    #region StartRequestTokenMethodState Class
    #if (!OPCUA_EXCLUDE_StartRequestTokenMethodState)
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class StartRequestTokenMethodState : MethodState
    {
        public StartRequestTokenMethodStateMethodCallHandler OnCall;
        public StartRequestTokenMethodStateMethodAsyncCallHandler OnCallAsync;

        #region Constructors
        public StartRequestTokenMethodState(NodeState parent) : base(parent)
        {
        }

        public static new NodeState Construct(NodeState parent)
        {
            return new StartRequestTokenMethodState(parent);
        }
        #endregion

        #region IEquatable<ValueType> Methods
        public override bool DeepEquals(NodeState node)
        {
            if (node is not StartRequestTokenMethodState value || !base.DeepEquals(value))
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
            if (target is not StartRequestTokenMethodState value)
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
            var copy = new StartRequestTokenMethodState(null);

            return copy;
        }
        #endregion

        #region Initialization String
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfStartRequestTokenMethodType(context, null, default(QualifiedName)));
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

            _inputArguments[0].TryGetValue(out string serviceUri);

            _inputArguments[1].TryGetValue(out string applicationUri);

            _inputArguments[2].TryGetValue(out ByteString serviceData);

            _outputArguments[0].TryGetValue(out ByteString signedServiceData);

            _outputArguments[1].TryGetValue(out Uuid requestId);

            // invoke the call handler.
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    serviceUri,
                    applicationUri,
                    serviceData,
                    ref signedServiceData,
                    ref requestId);
            }

            _outputArguments[0] = Variant.From(signedServiceData);
            _outputArguments[1] = Variant.From(requestId);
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

            StartRequestTokenMethodStateResult _result = null;

            _inputArguments[0].TryGetValue(out string serviceUri);

            _inputArguments[1].TryGetValue(out string applicationUri);

            _inputArguments[2].TryGetValue(out ByteString serviceData);

            if (OnCallAsync != null)
            {
                // invoke the call handler.
                 _result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    serviceUri,
                    applicationUri,
                    serviceData,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(_result.ServiceData);
            _outputArguments[1] = Variant.From(_result.RequestId);
            return _result?.ServiceResult;
        }
		#endregion
    }

    public class StartRequestTokenMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public ByteString ServiceData { get; set; }
        public Uuid RequestId { get; set; }
    }
    #endif
    #endregion
}
