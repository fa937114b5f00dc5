namespace Opc.Ua.Client;

/// <summary>
/// Identifies an acknowledgement that was dispatched for transmission.
/// </summary>
internal readonly record struct AcknowledgementHandover(
    AcknowledgementHandle Handle,
    bool Confirmed);
