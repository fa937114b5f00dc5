namespace Opc.Ua.Gds;

#region GetCertificateStatusMethodState Class
#if (!OPCUA_EXCLUDE_GetCertificateStatusMethodState)
[System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
public class GetCertificateStatusMethodState : MethodState
{
    public GetCertificateStatusMethodState(NodeState? parent) :

            base(parent)
    {
    }

    public new static Opc.Ua.NodeState Construct(Opc.Ua.NodeState? parent)
    {
        return new GetCertificateStatusMethodState(parent);
    }

    public override bool DeepEquals(Opc.Ua.NodeState node)
    {
        if (node is not GetCertificateStatusMethodState value)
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
        if (target is not GetCertificateStatusMethodState value)
        {
            return;
        }

        base.CopyTo(value);
    }

    protected override Opc.Ua.NodeState CreateCopy()
    {
        return new GetCertificateStatusMethodState(default);
    }

    protected override void Initialize(Opc.Ua.ISystemContext context)
    {
        base.Initialize(context);
        Initialize(context, OpcUaGdsExtensions.CreateInstanceOfGetCertificateStatusMethodType(context, null, default(Opc.Ua.QualifiedName)));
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
        _inputArguments[0].TryGetValue(out Opc.Ua.NodeId _input_certificateGroupId);
        _inputArguments[1].TryGetValue(out Opc.Ua.NodeId _input_certificateTypeId);
        _inputArguments[2].TryGetValue(out Opc.Ua.NodeId _input_certificateRequestId);

        // select output arguments.
        _outputArguments[0].TryGetValue(out bool _output_updateRequired);

        // invoke the method handler.
        if (OnCall != null)
        {
            _result = OnCall(
                _context,
                this,
                _objectId,
                _input_certificateGroupId,
                _input_certificateTypeId,
                _input_certificateRequestId,
                ref _output_updateRequired);
        }

        _outputArguments[0] = Opc.Ua.Variant.From(_output_updateRequired);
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

        GetCertificateStatusMethodStateResult? _result = null;

        // select input arguments.
        _inputArguments[0].TryGetValue(out Opc.Ua.NodeId _input_certificateGroupId);
        _inputArguments[1].TryGetValue(out Opc.Ua.NodeId _input_certificateTypeId);
        _inputArguments[2].TryGetValue(out Opc.Ua.NodeId _input_certificateRequestId);

        // invoke the method handler.
        if (OnCallAsync != null)
        {
            _result = await OnCallAsync(
                _context,
                this,
                _objectId,
                _input_certificateGroupId,
                _input_certificateTypeId,
                _input_certificateRequestId,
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
        _outputArguments[0] = Opc.Ua.Variant.From(_result!.UpdateRequired);

        return _result?.ServiceResult ;
    }

    public new GetCertificateStatusMethodStateMethodCallHandler? OnCall;

    public new GetCertificateStatusMethodStateMethodAsyncCallHandler? OnCallAsync;
}
#endif
#endregion
public class GetCertificateStatusMethodStateResult {
    public Opc.Ua.ServiceResult ServiceResult { get; set; }

    public bool UpdateRequired { get; set; }
}
