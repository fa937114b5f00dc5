namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Metadata extracted from an authentic, validated ticket.
/// </summary>
/// <param name="Kind">The concrete ticket kind.</param>
/// <param name="ManufacturerName">The manufacturer name from the ticket.</param>
/// <param name="ModelName">The model name from the ticket.</param>
/// <param name="SerialNumber">The serial number from the ticket.</param>
/// <param name="ProductInstanceUri">The normalized ProductInstanceUri or CompositeInstanceUri.</param>
public sealed record TicketMetadata(
    TicketKind Kind,
    string ManufacturerName,
    string ModelName,
    string SerialNumber,
    string ProductInstanceUri);
