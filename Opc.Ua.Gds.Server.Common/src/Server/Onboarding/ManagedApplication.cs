namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Stored state for a GDS-managed application.
/// </summary>
/// <param name="NodeId">The node ID of the managed application.</param>
/// <param name="ProductInstanceUri">The ProductInstanceUri pinned by the ticket.</param>
/// <param name="Certificate">The encoded Application Instance Certificate.</param>
/// <param name="Ticket">The ticket record that authorised issuance.</param>
public sealed record ManagedApplication(
    NodeId NodeId,
    string ProductInstanceUri,
    byte[] Certificate,
    TicketRecord Ticket);
