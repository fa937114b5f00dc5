namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Ticket whose detached ECP PKCS#7 signature has already verified.
/// </summary>
public sealed class ValidatedOnboardingTicket
{
    private readonly Opc.Ua.Onboarding.BaseTicketType m_ticket;

    /// <summary>
    /// The reference is stored without cloning. Ticket hands out clones so outside code cannot
    /// change it.
    /// </summary>
    internal ValidatedOnboardingTicket(
        Opc.Ua.Onboarding.BaseTicketType ticket,
        string? compositeInstanceUri)
    {
        m_ticket = ticket;
        CompositeInstanceUri = compositeInstanceUri;
    }

    /// <summary>
    /// Gets a copy of the validated ticket.
    /// </summary>
    public Opc.Ua.Onboarding.BaseTicketType Ticket => (Opc.Ua.Onboarding.BaseTicketType)m_ticket.Clone();

    /// <summary>
    /// Gets the composite instance URI carried by a Composite ticket.
    /// </summary>
    public string? CompositeInstanceUri { get; }

    /// <summary>
    /// Gets metadata extracted only from the validated ticket.
    /// </summary>
    public TicketMetadata Metadata
    {
        get
        {
            // Any ticket that is not a DeviceIdentityTicketType is labelled CompositeIdentity.
            TicketKind kind = m_ticket is Opc.Ua.Onboarding.DeviceIdentityTicketType
                ? TicketKind.DeviceIdentity
                : TicketKind.CompositeIdentity;

            // Manufacturer name is mandatory, while model name and serial number fall back to
            // empty.
            string manufacturerName = m_ticket.ManufacturerName ??
                throw new ServiceResultException(StatusCodes.BadTicketInvalid);

            string modelName = m_ticket.ModelName ?? string.Empty;
            string serialNumber = m_ticket.SerialNumber ?? string.Empty;

            // An unrecognised ticket type yields an empty URI, which passes the null check below.
            // A null URI on a known type throws BadTicketInvalid.
            string? productInstanceUri = m_ticket switch
            {
                Opc.Ua.Onboarding.DeviceIdentityTicketType device =>
                    device.ProductInstanceUri,
                Opc.Ua.Onboarding.CompositeIdentityTicketType composite =>
                    composite.CompositeInstanceUri,
                _ => string.Empty
            };

            return new TicketMetadata(
                kind,
                manufacturerName,
                modelName,
                serialNumber,
                productInstanceUri
                    ?? throw new ServiceResultException(StatusCodes.BadTicketInvalid));
        }
    }
}
