namespace Opc.Ua.Client;

/// <summary>
/// The final disposition of an acknowledgement.
/// </summary>
public readonly record struct AcknowledgementOutcome(
    AcknowledgementHandle Handle,
    AcknowledgementDisposition Disposition,
    StatusCode Status);
