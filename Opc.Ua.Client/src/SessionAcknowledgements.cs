using System;
using System.Diagnostics.CodeAnalysis;

namespace Opc.Ua.Client;

/// <summary>
/// Session-wide acknowledgement coordination context.
/// </summary>
public interface ISessionAcknowledgements
{
    /// <summary>
    /// How queued notifications become acknowledgements.
    /// </summary>
    AcknowledgementMode Mode { get; }

    /// <summary>
    /// Supplies acknowledgements before the session transmits the publish request.
    /// </summary>
    ISubscriptionAcknowledgementProvider? Provider { get; }

    /// <summary>
    /// Receives subsequent acknowledgement outcomes.
    /// </summary>
    ISubscriptionAcknowledgementObserver? Observer { get; }

    /// <summary>
    /// Confirms processing of a queued or tracked acknowledgement.
    /// </summary>
    /// <param name="handle">The acknowledgement confirmed for release.</param>
    void Confirm(AcknowledgementHandle handle);
}

/// <summary>
/// Acknowledgement extensions for sessions.
/// </summary>
public static class SessionAcknowledgementsExtensions
{
    /// <summary>
    /// Succeeds only when the session object itself implements ISessionAcknowledgements. Otherwise
    /// it returns false with null.
    /// </summary>
    public static bool TryGetAcknowledgements(
        this ISession session,
        [NotNullWhen(true)] out ISessionAcknowledgements? acknowledgements)
    {
        acknowledgements = session as ISessionAcknowledgements;
        return acknowledgements != null;
    }
}

/// <summary>
/// Immutable acknowledgement policy for a session.
/// </summary>
internal sealed class SessionAcknowledgements : ISessionAcknowledgements
{
    private readonly ConfirmedAcknowledgementProvider? m_confirmations;

    public SessionAcknowledgements(
        AcknowledgementMode mode,
        ISubscriptionAcknowledgementProvider? provider,
        ISubscriptionAcknowledgementObserver? observer)
    {
        Mode = mode;
        Observer = observer;

        // This mode supplies its own confirmation provider, so a caller-supplied provider is
        // rejected rather than ignored.
        if (mode == AcknowledgementMode.AfterConfirmation)
        {
            if (provider != null)
            {
                throw new ArgumentException(
                    "An acknowledgement provider cannot be combined with " +
                    "acknowledging after confirmation.",
                    nameof(provider));
            }

            m_confirmations = new ConfirmedAcknowledgementProvider();
            // Also kept in m_confirmations so Confirm reaches the concrete type.
            Provider = m_confirmations;
        }
        else
        {
            // May be null, and Confirm has no effect in this mode.
            Provider = provider;
        }
    }

    /// <summary>
    /// The policy is fixed at construction, and none of these properties change afterwards.
    /// </summary>
    public AcknowledgementMode Mode { get; }
    public ISubscriptionAcknowledgementProvider? Provider { get; }
    public ISubscriptionAcknowledgementObserver? Observer { get; }

    public void Confirm(AcknowledgementHandle handle)
    {
        // Does nothing unless the mode is AfterConfirmation.
        m_confirmations?.Confirm(handle);
    }
}
