using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;
using Opc.Ua.Gds;

#pragma warning disable CS1591

namespace Opc.Ua.Gds
{
    #region StartSigningRequestMethodState Class
    #if (!OPCUA_EXCLUDE_StartSigningRequestMethodState)
    /// <summary>
    /// Stores an instance of the StartSigningRequestMethodType Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    public class StartSigningRequestMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its default values.
        /// </summary>
        public StartSigningRequestMethodState(NodeState parent) : base(parent) { }

        /// <summary>
        /// Construct an instance of a node.
        /// </summary>
        public static new NodeState Construct(NodeState parent)
        {
            return new StartSigningRequestMethodState(parent);
        }
        #endregion
        #region DeepEquals
        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        public override bool DeepEquals(
            NodeState node)
        {
            if (node is not StartSigningRequestMethodState target)
            {
                return false;
            }

            if (!base.DeepEquals(target)) return false;

            return true;
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Performs a deep copy of the instance.
        /// </summary>
        protected override void CopyTo(
            NodeState target)
        {
            if (target is not StartSigningRequestMethodState typedTarget)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the current object without copying inner objects.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new StartSigningRequestMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfStartSigningRequestMethodType(
                context,
                null,
                default));

            InitializeOptionalChildren(context);
        }
        /// <summary>
        /// Initializes any optional children defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(
            ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        #endregion

        #region Method Invocation
#if (!OPCUA_EXCLUDE_METHOD_INVOKE)

        /// <summary>
        /// Invokes a method with synchronous semantics.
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
            _inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            _inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            _inputArguments[2].TryGetValue(out NodeId certificateRequest);
            _inputArguments[3].TryGetValue(out ByteString signingRequest);
            _outputArguments[0].TryGetValue(out NodeId requestId);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    certificateGroupId,
                    certificateTypeId,
                    certificateRequest,
                    signingRequest,
                    ref requestId);
            }
            _outputArguments[0] = Variant.From(requestId);

            return _result;
        }

        /// <summary>
        /// Invokes a method with asynchronous semantics.
        /// </summary>
        protected override async System.Threading.Tasks.ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            System.Threading.CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            StartSigningRequestMethodStateResult _result = null;
            _inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            _inputArguments[1].TryGetValue(out NodeId certificateTypeId);
            _inputArguments[2].TryGetValue(out NodeId certificateRequest);
            _inputArguments[3].TryGetValue(out ByteString signingRequest);

            if (OnCallAsync != null)
            {
                _result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    certificateGroupId,
                    certificateTypeId,
                    certificateRequest,
                    signingRequest,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }
            _outputArguments[0] = Variant.From(_result.RequestId);

            return _result?.ServiceResult;
        }
#endif
        #endregion

        #region Public Fields
        public StartSigningRequestMethodStateMethodCallHandler OnCall;
        public StartSigningRequestMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    }

    /// <summary>
    /// Holds the results of the StartSigningRequest.
    /// </summary>
    public class StartSigningRequestMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public NodeId RequestId { get; set; }
    }
    #endif
    #endregion
}
#pragma warning restore CS1591
