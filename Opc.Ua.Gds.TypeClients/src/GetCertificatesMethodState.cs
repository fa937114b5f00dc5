namespace Opc.Ua.Gds;

#region GetCertificatesMethodState Class
#if (!OPCUA_EXCLUDE_GetCertificatesMethodState)
[System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
public class GetCertificatesMethodState : MethodState
{
    public GetCertificatesMethodState(NodeState? parent) :

            base(parent)
    {
    }

    public new static Opc.Ua.NodeState Construct(Opc.Ua.NodeState? parent)
    {
        return new GetCertificatesMethodState(parent);
    }

    public override bool DeepEquals(Opc.Ua.NodeState node)
    {
        if (node is not GetCertificatesMethodState value)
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
        if (target is not GetCertificatesMethodState value)
        {
            return;
        }

        base.CopyTo(value);
    }

    protected override Opc.Ua.NodeState CreateCopy()
    {
        return new GetCertificatesMethodState(default);
    }

    protected override void Initialize(Opc.Ua.ISystemContext context)
    {
        base.Initialize(context);
        Initialize(context, OpcUaGdsExtensions.CreateInstanceOfGetCertificatesMethodType(context, null, default(Opc.Ua.QualifiedName)));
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

        // select output arguments.
        _outputArguments[0].TryGetValue(out ArrayOf<Opc.Ua.NodeId> _output_certificateTypeIds);
        _outputArguments[1].TryGetValue(out ArrayOf<Opc.Ua.ByteString> _output_certificates);

        // invoke the method handler.
        if (OnCall != null)
        {
            _result = OnCall(
                _context,
                this,
                _objectId,
                _input_certificateGroupId,
                _input_certificateTypeId,
                ref _output_certificateTypeIds,
                ref _output_certificates);
        }

        _outputArguments[0] = Opc.Ua.Variant.From(_output_certificateTypeIds);
        _outputArguments[1] = Opc.Ua.Variant.From(_output_certificates);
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

        GetCertificatesMethodStateResult? _result = null;

        // select input arguments.
        _inputArguments[0].TryGetValue(out Opc.Ua.NodeId _input_certificateGroupId);
        _inputArguments[1].TryGetValue(out Opc.Ua.NodeId _input_certificateTypeId);

        // invoke the method handler.
        if (OnCallAsync != null)
        {
            _result = await OnCallAsync(
                _context,
                this,
                _objectId,
                _input_certificateGroupId,
                _input_certificateTypeId,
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
        _outputArguments[0] = Opc.Ua.Variant.From(_result!.CertificateTypeIds);
        _outputArguments[1] = Opc.Ua.Variant.From(_result.Certificates);

        return _result?.ServiceResult ;
    }

    public new GetCertificatesMethodStateMethodCallHandler? OnCall;

    public new GetCertificatesMethodStateMethodAsyncCallHandler? OnCallAsync;
}
#endif
#endregion
public class GetCertificatesMethodStateResult {
    public Opc.Ua.ServiceResult ServiceResult { get; set; }

    public ArrayOf<Opc.Ua.NodeId> CertificateTypeIds { get; set; }

    public ArrayOf<Opc.Ua.ByteString> Certificates { get; set; }
}
