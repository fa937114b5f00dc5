using Opc.Ua;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds
{
    #region Method Class
    /// <summary>
    /// Stores an instance of the QueryApplicationsMethodType Method.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    [ExcludeFromCodeCoverage]
    public class QueryApplicationsMethodState : MethodState
    {
        public QueryApplicationsMethodStateMethodCallHandler OnCall;
        public QueryApplicationsMethodStateMethodAsyncCallHandler OnCallAsync;

        public QueryApplicationsMethodState(NodeState parent) : base(parent)
        {
        }

        /// <remarks />
        public new static NodeState Construct(NodeState parent)
        {
            return new QueryApplicationsMethodState(parent);
        }

        /// <inheritdoc/>
        public override bool DeepEquals(NodeState node)
        {
            QueryApplicationsMethodState state = node as QueryApplicationsMethodState;
            if (state == null || !base.DeepEquals(state))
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
            if (target is not QueryApplicationsMethodState state)
            {
                return;
            }

            base.CopyTo(target);
        }

        /// <inheritdoc/>
        protected override NodeState CreateCopy()
        {
            return new QueryApplicationsMethodState(null);
        }

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            base.Initialize(context);
            Initialize(context, Opc.Ua.Gds.OpcUaGdsExtensions.CreateInstanceOfQueryApplicationsMethodType(context, null));
            InitializeOptionalChildren(context);
        }
        /// <inheritdoc/>
        protected override void InitializeOptionalChildren(ISystemContext context)
        {
            base.InitializeOptionalChildren(context);
        }
        /// <inheritdoc/>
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

            _inputArguments[0].TryGetValue(out uint _input0);
            _inputArguments[1].TryGetValue(out uint _input1);
            _inputArguments[2].TryGetValue(out string _input2);
            _inputArguments[3].TryGetValue(out string _input3);
            _inputArguments[4].TryGetValue(out uint _input4);
            _inputArguments[5].TryGetValue(out string _input5);
            _inputArguments[6].TryGetValue(out ArrayOf<string> _input6);
            _outputArguments[0].TryGetValue(out DateTimeUtc _output0);
            _outputArguments[1].TryGetValue(out uint _output1);
            _outputArguments[2].TryGetValue(out ArrayOf<ApplicationDescription> _output2, _context.AsMessageContext());

            if (OnCall != null)
            {
                _result = OnCall(
                    _context,
                    this,
                    _objectId,
                    _input0,
                    _input1,
                    _input2,
                    _input3,
                    _input4,
                    _input5,
                    _input6,
                    out _output0,
                    out _output1,
                    out _output2);
            }

            _outputArguments[0] = Variant.From(_output0);
            _outputArguments[1] = Variant.From(_output1);
            _outputArguments[2] = Variant.FromStructure(_output2);

            return _result;
        }
        /// <inheritdoc/>
        protected override async ValueTask<ServiceResult> CallAsync(
            ISystemContext _context,
            NodeId _objectId,
            ArrayOf<Variant> _inputArguments,
            List<Variant> _outputArguments,
            CancellationToken cancellationToken = default)
        {
            if (OnCall == null && OnCallAsync == null)
            {
                return await base.CallAsync(_context, _objectId, _inputArguments, _outputArguments, cancellationToken).ConfigureAwait(false);
            }

            QueryApplicationsMethodStateResult _output = null;

            _inputArguments[0].TryGetValue(out uint _input0);
            _inputArguments[1].TryGetValue(out uint _input1);
            _inputArguments[2].TryGetValue(out string _input2);
            _inputArguments[3].TryGetValue(out string _input3);
            _inputArguments[4].TryGetValue(out uint _input4);
            _inputArguments[5].TryGetValue(out string _input5);
            _inputArguments[6].TryGetValue(out ArrayOf<string> _input6);

            if (OnCallAsync != null)
            {
                _output = await OnCallAsync(
                    _context,
                    this,
                    _objectId,
                    _input0,
                    _input1,
                    _input2,
                    _input3,
                    _input4,
                    _input5,
                    _input6,
                    cancellationToken).ConfigureAwait(false);
            }
            else if (OnCall != null)
            {
                return Call(_context, _objectId, _inputArguments, _outputArguments);
            }

            _outputArguments[0] = Variant.From(_output.LastCounterResetTime);
            _outputArguments[1] = Variant.From(_output.NextRecordId);
            _outputArguments[2] = Variant.FromStructure(_output.Applications);

            return _output?.ServiceResult;
        }
    }
    #endregion

    #region Delegates
    /// <remarks />
    /// <exclude />
    public class QueryApplicationsMethodStateResult
    {
        /// <exclude />
        public ServiceResult ServiceResult { get; set; }
        /// <exclude />
        public DateTimeUtc LastCounterResetTime { get; set; }
        /// <exclude />
        public uint NextRecordId { get; set; }
        /// <exclude />
        public ArrayOf<ApplicationDescription>  Applications { get; set; }
    }
    #endregion
}
