using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// A handler for method calls.
    /// </summary>
    public delegate ServiceResult KeyCredentialFinishRequestMethodStateMethodCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId requestId,
        bool encrypt,
        ref string credentialId,
        ref ByteString credentialSecret,
        ref string certificateThumbprint,
        ref string securityPolicyUri,
        ref ArrayOf<NodeId> grantedRoles);

    /// <summary>
    /// A handler for asynchronous method calls.
    /// </summary>
    public delegate ValueTask<KeyCredentialFinishRequestMethodStateResult> KeyCredentialFinishRequestMethodStateMethodAsyncCallHandler(
        ISystemContext context,
        MethodState method,
        NodeId objectId,
        NodeId requestId,
        bool encrypt,
        CancellationToken cancellationToken);

    /// <summary>
    /// Stores the arguments for the KeyCredentialFinishRequest method.
    /// </summary>
    public class KeyCredentialFinishRequestMethodStateResult
    {

        /// <summary>
        /// Gets or sets the service result.
        /// </summary>
        /// <value>The service result.</value>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// Gets or sets the credentialId.
        /// </summary>
        /// <value>The credential id.</value>
        public string CredentialId { get; set; }

        /// <summary>
        /// Gets or sets the credentialSecret.
        /// </summary>
        /// <value>The credential secret.</value>
        public ByteString CredentialSecret { get; set; }

        /// <summary>
        /// Gets or sets the certificateThumbprint.
        /// </summary>
        /// <value>The certificate thumbprint.</value>
        public string CertificateThumbprint { get; set; }

        /// <summary>
        /// Gets or sets the securityPolicyUri.
        /// </summary>
        /// <value>The security policy uri.</value>
        public string SecurityPolicyUri { get; set; }

        /// <summary>
        /// Gets or sets the grantedRoles.
        /// </summary>
        /// <value>The granted roles.</value>
        public ArrayOf<NodeId> GrantedRoles { get; set; }
    }

    #region KeyCredentialFinishRequestMethodState Class
    #if (!OPCUA_EXCLUDE_KeyCredentialFinishRequestMethodState)
    /// <summary>
    /// Stores an instance of the KeyCredentialFinishRequestMethodType Method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class KeyCredentialFinishRequestMethodState : MethodState
    {
        /// <summary>
        /// Initializes the node.
        /// </summary>
        /// <param name="parent">The parent node.</param>
        public KeyCredentialFinishRequestMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Constructs a node instance.
        /// </summary>
        /// <returns>The constructed node</returns>
        public static new NodeState Construct(NodeState parent)
        {
            return new KeyCredentialFinishRequestMethodState(parent);
        }

        #region Public Properties
        /// <summary>
        /// Raised when the method is called.
        /// </summary>
        public KeyCredentialFinishRequestMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// Raised when the method is called asynchronously.
        /// </summary>
        public KeyCredentialFinishRequestMethodStateMethodAsyncCallHandler OnCallAsync;
        #endregion

        #region DeepEquals and DeepGetHashCode Methods

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="node">The object to compare to this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not KeyCredentialFinishRequestMethodState instance) return false;
            return base.DeepEquals(node);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }
        #endregion

        #region Copy, Clone and Reset Functions
        /// <summary>
        /// Populates a copy of the node.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not KeyCredentialFinishRequestMethodState instance)
            {
                return;
            }
            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a copy of the node.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new KeyCredentialFinishRequestMethodState(default);
        }
        #endregion

        #region Initialization String
        /// <summary>
        /// Initializes the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfKeyCredentialFinishRequestMethodType(context, default, default));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes any option children defined for the instance.
        /// </summary>
        /// <param name="context">The context.</param>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        #endregion

        #region Call Support
        /// <summary>
        /// Invokes the KeyCredentialFinishRequest method.
        /// </summary>
        /// <param name="_context">The context.</param>
        /// <param name="_objectId">The id of the context.</param>
        /// <param name="_inputArguments">The input arguments.</param>
        /// <param name="_outputArguments">The output arguments.</param>
        protected override ServiceResult Call(ISystemContext _context, NodeId _objectId, ArrayOf<Variant> _inputArguments, List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult _result = null;
            // select input arguments

            _inputArguments[0].TryGetValue(out NodeId _requestId);

            _inputArguments[1].TryGetValue(out bool _encrypt);

            // select output arguments
            _outputArguments[0].TryGetValue(out string _credentialId);

            _outputArguments[1].TryGetValue(out ByteString _credentialSecret);

            _outputArguments[2].TryGetValue(out string _certificateThumbprint);

            _outputArguments[3].TryGetValue(out string _securityPolicyUri);

            _outputArguments[4].TryGetValue(out ArrayOf<NodeId> _grantedRoles);
            // invoke the call handler.

            if (OnCall != null)
            {
                _result = OnCall(
            _context,
                    this,
                    _objectId,
                    _requestId,
                    _encrypt,
                    ref _credentialId,
                    ref _credentialSecret,
                    ref _certificateThumbprint,
                    ref _securityPolicyUri,
                    ref _grantedRoles);
            }
            // pass output arguments to caller.

            _outputArguments[0] = Variant.From(_credentialId);

            _outputArguments[1] = Variant.From(_credentialSecret);

            _outputArguments[2] = Variant.From(_certificateThumbprint);

            _outputArguments[3] = Variant.From(_securityPolicyUri);

            _outputArguments[4] = Variant.From(_grantedRoles);


            return _result;
        }

        /// <summary>
        /// Invokes the KeyCredentialFinishRequest method.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="objectId">The id of the context.</param>
        /// <param name="inputArguments">The input arguments.</param>
        /// <param name="outputArguments">The output arguments.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected override async ValueTask<ServiceResult> CallAsync(ISystemContext _context, NodeId _objectId, ArrayOf<Variant> _inputArguments, List<Variant> _outputArguments, CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }
            KeyCredentialFinishRequestMethodStateResult _result = default;
            // select input arguments

            _inputArguments[0].TryGetValue(out NodeId _requestId);

            _inputArguments[1].TryGetValue(out bool _encrypt);


            // invoke the call handler.
            if (OnCallAsync != null)
            {
                _result = await OnCallAsync(
             _context,
                    this,
                    _objectId,
                    _requestId,
                    _encrypt,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            // select output arguments
            _outputArguments[0] = Variant.From(_result.CredentialId);

            _outputArguments[1] = Variant.From(_result.CredentialSecret);

            _outputArguments[2] = Variant.From(_result.CertificateThumbprint);

            _outputArguments[3] = Variant.From(_result.SecurityPolicyUri);

            _outputArguments[4] = Variant.From(_result.GrantedRoles);


            return _result?.ServiceResult;
        }
        #endregion
    }
    #endif
    #endregion
}
