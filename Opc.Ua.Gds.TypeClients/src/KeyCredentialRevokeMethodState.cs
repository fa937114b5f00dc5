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
    /// Result of KeyCredentialRevoke method call.
    /// </summary>
    public class KeyCredentialRevokeMethodStateResult
    {
        // gets or sets the ServiceResult.
        public ServiceResult ServiceResult { get; set; }
    }
    #endregion

    #region KeyCredentialRevokeMethodState Class
    #if (!OPCUA_EXCLUDE_KeyCredentialRevokeMethodState)
    /// <summary>
    /// Stores an instance of the KeyCredentialRevokeMethodType Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    public class KeyCredentialRevokeMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public KeyCredentialRevokeMethodState(NodeState parent) : base(parent)
        {
        }

        // Enable for taking advantage of static Construct methods.
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public static new NodeState Construct(NodeState parent)
        {
            return new KeyCredentialRevokeMethodState(parent);
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            if (!(node is KeyCredentialRevokeMethodState typedNode && base.DeepEquals(node)))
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
            if (target is not KeyCredentialRevokeMethodState instance)
            {
                return;
            }

            base.CopyTo(target);
        }
        #endregion

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new KeyCredentialRevokeMethodState(null);
        }



        /// <summary>
        /// Initializes the instance with the CreateInstanceOfKeyCredentialRevokeMethodType values.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfKeyCredentialRevokeMethodType(context, null, default));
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
            string requestId;
            _inputArguments[0].TryGetValue(out requestId);
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    requestId);
            }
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

            KeyCredentialRevokeMethodStateResult result = null;
            string requestId;
            _inputArguments[0].TryGetValue(out requestId);
            if (OnCallAsync != null)
            {
                result = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    requestId,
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

            return result?.ServiceResult;
        }
        #region Delegates
        /// <summary>
        /// The delegate used to receive notifications when the method is called.
        /// </summary>
        public KeyCredentialRevokeMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// The delegate used to receive notifications when the method is called.
        /// </summary>
        public KeyCredentialRevokeMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    }
    #endif
    #endregion
}
#pragma warning restore 1591
