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
    /// Result of KeyCredentialFinishRequest method call.
    /// </summary>
    public class KeyCredentialFinishRequestMethodStateResult
    {
        // gets or sets the ServiceResult.
        public ServiceResult ServiceResult { get; set; }
        // gets or sets the CredentialId.
        public string CredentialId { get; set; }
        // gets or sets the CredentialSecret.
        public ByteString CredentialSecret { get; set; }
        // gets or sets the CertificateThumbprint.
        public string CertificateThumbprint { get; set; }
        // gets or sets the SecurityPolicyUri.
        public string SecurityPolicyUri { get; set; }
        // gets or sets the GrantedRoles.
        public ArrayOf<NodeId> GrantedRoles { get; set; }
    }
    #endregion

    #region KeyCredentialFinishRequestMethodState Class
    #if (!OPCUA_EXCLUDE_KeyCredentialFinishRequestMethodState)
    /// <summary>
    /// Stores an instance of the KeyCredentialFinishRequestMethodType Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [ExcludeFromCodeCoverage]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    public class KeyCredentialFinishRequestMethodState : MethodState
    {
        #region Constructors
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public KeyCredentialFinishRequestMethodState(NodeState parent) : base(parent)
        {
        }

        // Enable for taking advantage of static Construct methods.
        /// <summary>
        /// Initializes the type with its default attribute values.
        /// </summary>
        public static new NodeState Construct(NodeState parent)
        {
            return new KeyCredentialFinishRequestMethodState(parent);
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            if (!(node is KeyCredentialFinishRequestMethodState typedNode && base.DeepEquals(node)))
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
            if (target is not KeyCredentialFinishRequestMethodState instance)
            {
                return;
            }

            base.CopyTo(target);
        }
        #endregion

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new KeyCredentialFinishRequestMethodState(null);
        }

        /// <summary>
        /// Initializes the instance with the CreateInstanceOfKeyCredentialFinishRequestMethodType values.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfKeyCredentialFinishRequestMethodType(context, null, default));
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
            NodeId requestId = default;
            _inputArguments[0].TryGetValue(ref requestId);
            bool cancelRequest;
            _inputArguments[1].TryGetValue(out cancelRequest);
            string credentialId;
            _outputArguments[0].TryGetValue(out credentialId);
            ByteString credentialSecret = default;
            _outputArguments[1].TryGetValue(ref credentialSecret);
            string certificateThumbprint;
            _outputArguments[2].TryGetValue(out certificateThumbprint);
            string securityPolicyUri;
            _outputArguments[3].TryGetValue(out securityPolicyUri);
            ArrayOf<NodeId> grantedRoles = default;
            _outputArguments[4].TryGetValue(ref grantedRoles);
            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    requestId,
                    cancelRequest,
                    ref credentialId,
                    ref credentialSecret,
                    ref certificateThumbprint,
                    ref securityPolicyUri,
                    ref grantedRoles);
            }
            _outputArguments[0] = Variant.From(credentialId);
            _outputArguments[1] = Variant.From(credentialSecret);
            _outputArguments[2] = Variant.From(certificateThumbprint);
            _outputArguments[3] = Variant.From(securityPolicyUri);
            _outputArguments[4] = Variant.From(grantedRoles);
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

            KeyCredentialFinishRequestMethodStateResult result = null;
            NodeId requestId = default;
            _inputArguments[0].TryGetValue(ref requestId);
            bool cancelRequest;
            _inputArguments[1].TryGetValue(out cancelRequest);
            if (OnCallAsync != null)
            {
                KeyCredentialFinishRequestMethodStateResult callResult = null;
                callResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    requestId,
                    cancelRequest,
                    cancellationToken).ConfigureAwait(false);
                _outputArguments[0] = Variant.From(callResult.CredentialId);
                _outputArguments[1] = Variant.From(callResult.CredentialSecret);
                _outputArguments[2] = Variant.From(callResult.CertificateThumbprint);
                _outputArguments[3] = Variant.From(callResult.SecurityPolicyUri);
                _outputArguments[4] = Variant.From(callResult.GrantedRoles);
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
        public KeyCredentialFinishRequestMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// The delegate used to receive notifications when the method is called.
        /// </summary>
        public KeyCredentialFinishRequestMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion
    }
    #endif
    #endregion
}
#pragma warning restore 1591
