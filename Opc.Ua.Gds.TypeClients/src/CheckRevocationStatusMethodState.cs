namespace Opc.Ua.Gds;

#region CheckRevocationStatusMethodState Class
#if (!OPCUA_EXCLUDE_CheckRevocationStatusMethodState)
[System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
public class CheckRevocationStatusMethodState : MethodState
{
    public CheckRevocationStatusMethodState(NodeState? parent) :

            base(parent)
    {
    }

    public new static Opc.Ua.NodeState Construct(Opc.Ua.NodeState? parent)
    {
        return new CheckRevocationStatusMethodState(parent);
    }

    public override bool DeepEquals(Opc.Ua.NodeState node)
    {
        if (node is not CheckRevocationStatusMethodState value)
        {
            return false;
        }

        if (!base.DeepEquals(value))
        {
            return false;
        }

        return true;
    }

    public override int DeepGetHashCode()
    {
        return base.DeepGetHashCode() ;
    }

    protected override void CopyTo(Opc.Ua.NodeState target)
    {
        if (target is not CheckRevocationStatusMethodState value)
        {
            return;
        }

        base.CopyTo(value);
    }

    protected override Opc.Ua.NodeState CreateCopy()
    {
        return new CheckRevocationStatusMethodState(default);
    }

    protected override void Initialize(Opc.Ua.ISystemContext context)
    {
        base.Initialize(context);
        Initialize(context, OpcUaGdsExtensions.CreateInstanceOfCheckRevocationStatusMethodType(context, null, default(Opc.Ua.QualifiedName)));
        InitializeOptionalChildren(context);
    }

    /// <inheritdoc/>
    protected override void InitializeOptionalChildren(Opc.Ua.ISystemContext context)
    {
        base.InitializeOptionalChildren(context);
    }

    /// <inheritdoc/>
    protected override Opc.Ua.ServiceResult Call(
        Opc.Ua.ISystemContext _context,
        Opc.Ua.NodeId _objectId,
        ArrayOf<Opc.Ua.Variant> _inputArguments,
        System.Collections.Generic.List<Opc.Ua.Variant> _outputArguments)
    {
        if (OnCall == null)
        {
            return base.Call(
                _context,
                _objectId,
                _inputArguments,
                _outputArguments);
        }

        Opc.Ua.ServiceResult? _result = null;

        // select input arguments.
        _inputArguments[0].TryGetValue(out Opc.Ua.ByteString _input_thumbprints);

        // select output arguments.
        _outputArguments[0].TryGetValue(out Opc.Ua.StatusCode _output_certificateStatus);
        _outputArguments[1].TryGetValue(out Opc.Ua.DateTimeUtc _output_validityTime);

        // invoke the method handler.
        if (OnCall != null)
        {
            _result = OnCall(
                _context,
                this,
                _objectId,
                _input_thumbprints,
                ref _output_certificateStatus,
                ref _output_validityTime);
        }

        _outputArguments[0] = Opc.Ua.Variant.From(_output_certificateStatus);
        _outputArguments[1] = Opc.Ua.Variant.From(_output_validityTime);
        return _result;
    }

    /// <inheritdoc/>
    protected override async System.Threading.Tasks.ValueTask<Opc.Ua.ServiceResult> CallAsync(
        Opc.Ua.ISystemContext _context,
        Opc.Ua.NodeId _objectId,
        ArrayOf<Opc.Ua.Variant> _inputArguments,
        System.Collections.Generic.List<Opc.Ua.Variant> _outputArguments,
        System.Threading.CancellationToken cancellationToken = default)
    {
        if (OnCall == null  && OnCallAsync == null)
        {
            return await base.CallAsync(
                _context,
                _objectId,
                _inputArguments,
                _outputArguments,
                cancellationToken).ConfigureAwait(false);
        }

        CheckRevocationStatusMethodStateResult? _result = null;

        // select input arguments.
        _inputArguments[0].TryGetValue(out Opc.Ua.ByteString _input_thumbprints);

        // invoke the method handler.
        if (OnCallAsync != null)
        {
            _result = await OnCallAsync(
                _context,
                this,
                _objectId,
                _input_thumbprints,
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

        // set output arguments.
        _outputArguments[0] = Opc.Ua.Variant.From(_result!.CertificateStatus);
        _outputArguments[1] = Opc.Ua.Variant.From(_result.ValidityTime);

        return _result?.ServiceResult ;
    }

    public new CheckRevocationStatusMethodStateMethodCallHandler? OnCall;

    public new CheckRevocationStatusMethodStateMethodAsyncCallHandler? OnCallAsync;
}
#endif
#endregion
public class CheckRevocationStatusMethodStateResult {
    public Opc.Ua.ServiceResult ServiceResult { get; set; }

    public Opc.Ua.StatusCode CertificateStatus { get; set; }

    public Opc.Ua.DateTimeUtc ValidityTime { get; set; }
}
