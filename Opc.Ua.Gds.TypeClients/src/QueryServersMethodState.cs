namespace Opc.Ua.Gds
{
    /// <summary>
    /// Stores an instance of the QueryServersMethodType Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class QueryServersMethodState : MethodState
    {
        /// <summary>
        /// The method that is called when the QueryServersMethodType method is called.
        /// </summary>
        public QueryServersMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// The method that is called asynchronously when the QueryServersMethodType method is called.
        /// </summary>
        public QueryServersMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public QueryServersMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Initializes the instance with the default values.
        /// </summary>
        public static new global::Opc.Ua.NodeState Construct(global::Opc.Ua.NodeState parent)
        {
            return new QueryServersMethodState(parent);
        }

        #region Overridden Methods

        /// <summary>
        /// Returns whether two nodes are equal.
        /// </summary>
        /// <returns>True if the nodes are equal.</returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not QueryServersMethodState state)
            {
                return false;
            }

            if (!base.DeepEquals(state))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Calculate a hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int DeepGetHashCode()
        {
            return base.DeepGetHashCode();
        }

        /// <summary>
        /// Populates the instance with the values from the target.
        /// </summary>
        protected override void CopyTo(NodeState target)
        {
            if (target is not QueryServersMethodState instance)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <summary>
        /// Creates a new copy of the instance.
        /// </summary>
        protected override NodeState CreateCopy()
        {
            return new QueryServersMethodState(null);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfQueryServersMethodType(context));
            InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }

        /// <summary>
        /// Invokes the QueryServersMethodType method.
        /// </summary>
        /// <param name="_context">The context.</param>
        /// <param name="_objectId">The id of the object the method is called for.</param>
        /// <param name="_inputArguments">The input arguments.</param>
        /// <param name="_outputArguments">The output arguments.</param>
        /// <exception cref="global::System.ObjectDisposedException">Thrown if called after the node has been deleted.</exception>
        protected override ServiceResult Call(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            global::System.Collections.Generic.List<Variant> _outputArguments)
        {
            if (OnCall == null)
            {
                return base.Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            ServiceResult _result = null;

            _inputArguments[0].TryGetValue(out uint startingRecordId);
            _inputArguments[1].TryGetValue(out uint maxRecordsToReturn);
            _inputArguments[2].TryGetValue(out string serverCapability);
            _inputArguments[3].TryGetValue(out string applicationUri);
            _inputArguments[4].TryGetValue(out string productUri);
            _inputArguments[5].TryGetValue(out ArrayOf<string> capabilities);
            _outputArguments[0].TryGetValue(out DateTimeUtc lastCounterResetTime);
            _outputArguments[1].TryGetValue<ServerOnNetwork>(_context.AsMessageContext(), out ArrayOf<ServerOnNetwork> servers);

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    startingRecordId,
                    maxRecordsToReturn,
                    serverCapability,
                    applicationUri,
                    productUri,
                    capabilities,
                    out lastCounterResetTime,
                    out servers);
            }

            _outputArguments[0] = Variant.From(lastCounterResetTime);
            _outputArguments[1] = Variant.FromStructure(servers);

            return _result;
        }

        /// <summary>
        /// Handles the QueryServersMethodType method call with a result.
        /// </summary>
        /// <param name="_context">The context.</param>
        /// <param name="_objectId">The id of the object the method is called for.</param>
        /// <param name="_inputArguments">The input arguments.</param>
        /// <param name="_outputArguments">The output arguments.</param>
        /// <exception cref="global::System.ObjectDisposedException">Thrown if called after the node has been deleted.</exception>
        protected override async System.Threading.Tasks.ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            global::System.Collections.Generic.List<Variant> _outputArguments,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            ServiceResult _result = null;

            QueryServersMethodStateResult _methodResult = null;

            // place inputs in local variables.
            _inputArguments[0].TryGetValue(out uint startingRecordId);
            _inputArguments[1].TryGetValue(out uint maxRecordsToReturn);
            _inputArguments[2].TryGetValue(out string serverCapability);
            _inputArguments[3].TryGetValue(out string applicationUri);
            _inputArguments[4].TryGetValue(out string productUri);
            _inputArguments[5].TryGetValue(out ArrayOf<string> capabilities);

            if (OnCallAsync != null)
            {
                _methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    startingRecordId,
                    maxRecordsToReturn,
                    serverCapability,
                    applicationUri,
                    productUri,
                    capabilities,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                _result = Call(
                    _context,
                    _objectId,
                    _inputArguments,
                    _outputArguments);
                return _result;
            }

            _outputArguments[0] = Variant.From(_methodResult.LastCounterResetTime);
            _outputArguments[1] = Variant.FromStructure(_methodResult.Servers);

            return _methodResult?.ServiceResult;
        }

        #endregion
    }
}
