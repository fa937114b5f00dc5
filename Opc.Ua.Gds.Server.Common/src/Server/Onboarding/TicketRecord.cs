using System;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Persisted record of a ticket already presented to the GDS.
/// </summary>
/// <param name="TicketId">The normalized duplicate-prevention key.</param>
/// <param name="EncodedTicket">The exact encoded ticket, retained for expiry checks.</param>
/// <param name="Metadata">Metadata extracted during validation.</param>
/// <param name="CreatedAt">When the GDS accepted the ticket.</param>
public sealed record TicketRecord(
    string TicketId,
    byte[] EncodedTicket,
    TicketMetadata Metadata,
    DateTimeOffset CreatedAt)
{
    private static readonly System.Text.UTF8Encoding s_utf8 = new(false, true);

    /// <summary>
    /// The encoded ticket as the text a device hands out; invalid UTF-8 throws.
    /// </summary>
    public string Ticket => EncodedTicket == null ? null : s_utf8.GetString(EncodedTicket);
}
