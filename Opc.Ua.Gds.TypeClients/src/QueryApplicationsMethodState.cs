namespace Opc.Ua.Gds
{
    /// <summary>
    /// Stores an instance of the QueryApplicationsMethodType Method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class QueryApplicationsMethodState : MethodState
    {
        /// <summary>
        /// The method that is called when the QueryApplicationsMethodType method is called.
        /// </summary>
        public QueryApplicationsMethodStateMethodCallHandler OnCall;

        /// <summary>
        /// The method that is called asynchronously when the QueryApplicationsMethodType method is called.
        /// </summary>
        public QueryApplicationsMethodStateMethodAsyncCallHandler OnCallAsync;

        /// <summary>
        /// Initializes the instance.
        /// </summary>
        public QueryApplicationsMethodState(NodeState parent) : base(parent)
        {
        }

        /// <summary>
        /// Initializes the instance with the default values.
        /// </summary>
        public static new global::Opc.Ua.NodeState Construct(global::Opc.Ua.NodeState parent)
        {
            return new QueryApplicationsMethodState(parent);
        }

        #region Overridden Methods

        /// <summary>
        /// Returns whether two nodes are equal.
        /// </summary>
        /// <returns>True if the nodes are equal.</returns>
        public override bool DeepEquals(NodeState node)
        {
            if (node is not QueryApplicationsMethodState state)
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
            if (target is not QueryApplicationsMethodState instance)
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
            return new QueryApplicationsMethodState(null);
        }

        /// <summary>
        /// Initializes the any option children defined for the instance.
        /// </summary>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, OpcUaGdsExtensions.CreateInstanceOfQueryApplicationsMethodType(context));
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
        /// Invokes the QueryApplicationsMethodType method.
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
            _inputArguments[2].TryGetValue(out string applicationName);
            _inputArguments[3].TryGetValue(out string applicationUri);
            _inputArguments[4].TryGetValue(out uint applicationType);
            _inputArguments[5].TryGetValue(out string productUri);
            _inputArguments[6].TryGetValue(out ArrayOf<string> serverCapabilities);
            _outputArguments[0].TryGetValue(out DateTimeUtc lastCounterResetTime);
            _outputArguments[1].TryGetValue(out uint nextRecordId);
            _outputArguments[2].TryGetValue<ApplicationDescription>(_context.AsMessageContext(), out ArrayOf<ApplicationDescription> applications);


            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    startingRecordId,
                    maxRecordsToReturn,
                    applicationName,
                    applicationUri,
                    applicationType,
                    productUri,
                    serverCapabilities,
                    out lastCounterResetTime,
                    out nextRecordId,
                    out applications);
            }

            _outputArguments[0] = Variant.From(lastCounterResetTime);
            _outputArguments[1] = Variant.From(nextRecordId);
            _outputArguments[2] = Variant.FromStructure(applications);

            return _result;
        }

        /// <summary>
        /// Handles the QueryApplicationsMethodType method call with a result.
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

            QueryApplicationsMethodStateResult _methodResult = null;

            // place inputs in local variables.
            _inputArguments[0].TryGetValue(out uint startingRecordId);
            _inputArguments[1].TryGetValue(out uint maxRecordsToReturn);
            _inputArguments[2].TryGetValue(out string applicationName);
            _inputArguments[3].TryGetValue(out string applicationUri);
            _inputArguments[4].TryGetValue(out uint applicationType);
            _inputArguments[5].TryGetValue(out string productUri);
            _inputArguments[6].TryGetValue(out ArrayOf<string> serverCapabilities);

            if (OnCallAsync != null)
            {
                _methodResult = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    startingRecordId,
                    maxRecordsToReturn,
                    applicationName,
                    applicationUri,
                    applicationType,
                    productUri,
                    serverCapabilities,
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
            _outputArguments[1] = Variant.From(_methodResult.NextRecordId);
            _outputArguments[2] = Variant.FromStructure(_methodResult.Applications);

            return _methodResult?.ServiceResult;
        }

        #endregion
    }
}
