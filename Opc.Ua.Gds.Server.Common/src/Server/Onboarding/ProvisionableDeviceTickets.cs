/*
 * Two enums: ticket kind, defaulting to Unspecified, and ticket source, defaulting to OutOfBand.
 */
namespace Opc.Ua.Gds.Server.Onboarding
{
    public enum TicketKind
    {
        Unspecified,
        DeviceIdentity,
        CompositeIdentity
    }

    public enum OnboardingTicketSource
    {
        OutOfBand,
        Device
    }
}
