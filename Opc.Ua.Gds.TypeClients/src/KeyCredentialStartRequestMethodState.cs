#pragma warning disable 1591

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

using Opc.Ua;

namespace Opc.Ua.Gds
{
    #region Method Call Result Classes
    /// <summary>
    /// Result of KeyCredentialStartRequest method call.
    /// </summary>
    public class KeyCredentialStartRequestMethodStateResult
    {
        // gets or sets the ServiceResult.
        public ServiceResult ServiceResult { get; set; }
        // gets or sets the RequestId.
        public NodeId RequestId { get; set; }
    }
    #endregion

    #region KeyCredentialStartRequestMethodState Class
    #if (!OPCUA_EXCLUDE_KeyCredentialStartRequestMethodState)
    /// <summary>
    /// Stores an instance of the KeyCredentialStartRequestMethodType Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    public class KeyCredentialStartRequestMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public KeyCredentialStartRequestMethodState(NodeState parent) : base(parent)
        {
        }

        // Enable for taking advantage of static Construct methods.
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public static new NodeState Construct(NodeState parent)
        {
            return new KeyCredentialStartRequestMethodState(parent);
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            if (!(node is KeyCredentialStartRequestMethodState typedNode && base.DeepEquals(node)))
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }

        /// <inheritdoc/>
        protected override void CopyTo(NodeState target)
        {
            if (target is not KeyCredentialStartRequestMethodState instance)
            {
                return;
            }

            base.CopyTo(target);
        }
        #endregion

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new KeyCredentialStartRequestMethodState(null);
        }

        /// <summary>
        /// Initializes the instance with the CreateInstanceOfKeyCredentialStartRequestMethodType values.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfKeyCredentialStartRequestMethodType(context, null, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes any instance children with its default values.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Calls the OnCall delegate, if defined.
        /// </summary>
        protected override ServiceResult Call(ISystemContext _context, NodeId _objectId, ArrayOf<Variant> _inputArguments, List<Variant> _outputArguments)
        {
            if(OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult _result = null;
            string userName;
            _inputArguments[0].TryGetValue(out userName);
            ByteString publicKey = default;
            _inputArguments[1].TryGetValue(ref publicKey);
            string certificateThumbprint;
            _inputArguments[2].TryGetValue(out certificateThumbprint);
            ArrayOf<NodeId> requestedRoles = default;
            _inputArguments[3].TryGetValue(ref requestedRoles);
            NodeId requestId = default;
            _outputArguments[0].TryGetValue(ref requestId);
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    userName,
                    publicKey,
                    certificateThumbprint,
                    requestedRoles,
                    ref requestId);
            }
            _outputArguments[0] = Variant.From(requestId);
            return _result;
        }

        /// <summary>
        /// Calls the OnCall or OnCallAsync delegate, if defined.
        /// </summary>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if ((OnCall == null) && (OnCallAsync == null))
            {
                return await base.CallAsync(
                    _context,
                    _objectId,
                    _inputArguments,
                    _outputArguments,
                    cancellationToken).ConfigureAwait(false);
            }

            KeyCredentialStartRequestMethodStateResult result = null;
            string userName;
            _inputArguments[0].TryGetValue(out userName);
            ByteString publicKey = default;
            _inputArguments[1].TryGetValue(ref publicKey);
            string certificateThumbprint;
            _inputArguments[2].TryGetValue(out certificateThumbprint);
            ArrayOf<NodeId> requestedRoles = default;
            _inputArguments[3].TryGetValue(ref requestedRoles);
            if (OnCallAsync != null)
            {
                KeyCredentialStartRequestMethodStateResult callResult = null;
                callResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    userName,
                    publicKey,
                    certificateThumbprint,
                    requestedRoles,
                    cancellationToken).ConfigureAwait(false);
                _outputArguments[0] = Variant.From(callResult.RequestId);
                result = callResult;
            }
            else if (OnCall != null)
            {
                return Call(
                    _context,
                    _objectId,
                    _inputArguments,
                    _outputArguments);
            }

            return result?.ServiceResult;
        }
        #region Delegates
        /// <summary>
        /// The delegate used to receive notifications when the method is called.
        /// </summary>
        public KeyCredentialStartRequestMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// The delegate used to receive notifications when the method is called.
        /// </summary>
        public KeyCredentialStartRequestMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    }
    #endif
    #endregion
}
#pragma warning restore 1591
