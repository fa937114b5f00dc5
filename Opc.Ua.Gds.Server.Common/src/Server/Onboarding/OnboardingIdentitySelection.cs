using System;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// Validated relationship between a selected application identity certificate and
/// the issuer data copied from its ticket.
/// </summary>
public sealed class OnboardingIdentitySelection
{
    private readonly ByteString m_selectedIdentity;
    private readonly Opc.Ua.Onboarding.BaseTicketType? m_matchingTicket;

    /// <summary>
    /// Initializes the validated binding.
    /// </summary>
    /// <param name="selectedIdentity">Raw DER form of the selected application identity.</param>
    /// <param name="matchingTicket">Ticket copied from source origin data by the Issuer.</param>
    /// <param name="productInstanceUri">Address pinned by the ticket; empty for composite external identities.</param>
    public OnboardingIdentitySelection(
        ByteString selectedIdentity,
        Opc.Ua.Onboarding.BaseTicketType matchingTicket,
        string productInstanceUri)
        : this(
            selectedIdentity,
            matchingTicket,
            productInstanceUri,
            string.Empty,
            string.Empty)
    {
    }

    /// <summary>
    /// Initializes the validated binding with ECP origin metadata.
    /// </summary>
    /// <param name="selectedIdentity">Raw DER form of the selected application identity.</param>
    /// <param name="matchingTicket">Ticket copied from ECP source origin data by the Issuer.</param>
    /// <param name="productInstanceUri">Address pinned by the ticket; empty for composite external identities.</param>
    /// <param name="encodedTicket">Base64 wire form of the ticket copied from ECP.</param>
    /// <param name="encodedComposite">JSON wire form of the selected composite instance.</param>
    public OnboardingIdentitySelection(
        ByteString selectedIdentity,
        Opc.Ua.Onboarding.BaseTicketType matchingTicket,
        string productInstanceUri,
        string encodedTicket,
        string encodedComposite)
        : this(
            selectedIdentity,
            matchingTicket,
            productInstanceUri,
            encodedTicket,
            encodedComposite,
            externalAuthentication: false)
    {
    }

    /// <summary>
    /// All public paths go through this constructor, so every instance passes the same checks. Only
    /// FromExternalAuthentication reaches it with externalAuthentication set to true.
    /// </summary>
    private OnboardingIdentitySelection(
        ByteString selectedIdentity,
        Opc.Ua.Onboarding.BaseTicketType? matchingTicket,
        string productInstanceUri,
        string encodedTicket,
        string encodedComposite,
        bool externalAuthentication)
    {
        if (selectedIdentity.IsEmpty)
        {
            throw new ArgumentException(
                "A selected identity certificate is required.",
                nameof(selectedIdentity));
        }

        // A missing ticket is accepted only for external authentication. A public constructor
        // given a null ticket throws here.
        if (matchingTicket is null && !externalAuthentication)
        {
            throw new ArgumentNullException(nameof(matchingTicket));
        }

        // Empty, whitespace-only or relative URIs are rejected on every path, including external
        // authentication. For example "urn:example:device:1" parses as absolute but "device/1"
        // does not.
        if (string.IsNullOrWhiteSpace(productInstanceUri) ||
            !Uri.TryCreate(productInstanceUri, UriKind.Absolute, out _))
        {
            throw new ArgumentException(
                "An absolute product instance URI is required.",
                nameof(productInstanceUri));
        }

        m_selectedIdentity = ByteString.From(selectedIdentity.Span);
        // This keeps its own clone, and MatchingTicket clones again, so neither the caller's
        // ticket nor a returned copy can change the stored one.
        m_matchingTicket = matchingTicket is null
            ? null
            : (Opc.Ua.Onboarding.BaseTicketType)matchingTicket.Clone();
        IsExternalAuthentication = externalAuthentication;
        ProductInstanceUri = productInstanceUri;
        // Null is rejected but empty is allowed, since the three-argument constructor and external
        // authentication both store empty strings.
        EncodedTicket = encodedTicket ??
            throw new ArgumentNullException(nameof(encodedTicket));
        EncodedComposite = encodedComposite ??
            throw new ArgumentNullException(nameof(encodedComposite));
    }

    /// <summary>
    /// Gets the raw DER form of the selected application identity.
    /// </summary>
    public ByteString SelectedIdentity => m_selectedIdentity;

    /// <summary>
    /// Gets the copied ticket after exact-certificate matching succeeds.
    /// </summary>
    public Opc.Ua.Onboarding.BaseTicketType MatchingTicket =>
        m_matchingTicket is null
            ? throw new ServiceResultException(StatusCodes.BadTicketRequired)
            : (Opc.Ua.Onboarding.BaseTicketType)m_matchingTicket.Clone();

    /// <summary>
    /// Gets whether this selected interface identity was accepted without an ECP ticket.
    /// </summary>
    public bool IsExternalAuthentication { get; }

    /// <summary>
    /// Gets the ProductInstanceUri used for authorization and Issuer routing.
    /// </summary>
    public string ProductInstanceUri { get; }

    /// <summary>
    /// Gets the exact Base64 ticket string that was copied through out-of-band transfer.
    /// </summary>
    public string EncodedTicket { get; }

    /// <summary>
    /// Gets the exact JSON composite record that supplied the selected identity.
    /// </summary>
    public string EncodedComposite { get; }

    /// <summary>
    /// Creates a validated application-selection decision for a normal application without ECP provisioning.
    /// </summary>
    /// <param name="selectedIdentity">Selected application certificate.</param>
    /// <param name="productInstanceUri">Client Base URI or selected CompositeInstanceUri.</param>
    /// <returns>Validated selection that requires DeviceRegistrar database confirmation before issuance.</returns>
    public static OnboardingIdentitySelection FromExternalAuthentication(
        ByteString selectedIdentity,
        string productInstanceUri)
    {
        // No ticket is stored, so MatchingTicket throws BadTicketRequired for this selection. The
        // URI must still be absolute.
        return new OnboardingIdentitySelection(
            selectedIdentity,
            matchingTicket: null,
            productInstanceUri,
            encodedTicket: string.Empty,
            encodedComposite: string.Empty,
            externalAuthentication: true);
    }
}
