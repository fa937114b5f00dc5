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
    #region FinishRequestMethodState Class
    #if (!OPCUA_EXCLUDE_FinishRequestMethodState)
    /// <summary>
    /// Stores an instance of the FinishRequestMethodType Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    public class FinishRequestMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the instance with its default values.
        /// </summary>
        public FinishRequestMethodState(NodeState parent) : base(parent) { }

        /// <summary>
        /// Construct an instance of a node.
        /// </summary>
        public static new NodeState Construct(NodeState parent)
        {
            return new FinishRequestMethodState(parent);
        }
        #endregion
        #region DeepEquals
        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        public override bool DeepEquals(
            NodeState node)
        {
            if (node is not FinishRequestMethodState target)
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
            if (target is not FinishRequestMethodState typedTarget)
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
            return new FinishRequestMethodState(null);
        }

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);

            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfFinishRequestMethodType(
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
            _inputArguments[1].TryGetValue(out NodeId requestId);
            _outputArguments[0].TryGetValue(out ByteString certificate);
            _outputArguments[1].TryGetValue(out ByteString privateKey);
            _outputArguments[2].TryGetValue(out ArrayOf<ByteString> issuerCertificates);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    certificateGroupId,
                    requestId,
                    ref certificate,
                    ref privateKey,
                    ref issuerCertificates);
            }
            _outputArguments[0] = Variant.From(certificate);
            _outputArguments[1] = Variant.From(privateKey);
            _outputArguments[2] = Variant.From(issuerCertificates);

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

            FinishRequestMethodStateResult _result = null;
            _inputArguments[0].TryGetValue(out NodeId certificateGroupId);
            _inputArguments[1].TryGetValue(out NodeId requestId);

            if (OnCallAsync != null)
            {
                _result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    certificateGroupId,
                    requestId,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }
            _outputArguments[0] = Variant.From(_result.Certificate);
            _outputArguments[1] = Variant.From(_result.PrivateKey);
            _outputArguments[2] = Variant.From(_result.IssuerCertificates);

            return _result?.ServiceResult;
        }
#endif
        #endregion

        #region Public Fields
        public FinishRequestMethodStateMethodCallHandler OnCall;
        public FinishRequestMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    }

    /// <summary>
    /// Holds the results of the FinishRequest.
    /// </summary>
    public class FinishRequestMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public ByteString Certificate { get; set; }
        public ByteString PrivateKey { get; set; }
        public ArrayOf<ByteString> IssuerCertificates { get; set; }
    }
    #endif
    #endregion
}
#pragma warning restore CS1591
