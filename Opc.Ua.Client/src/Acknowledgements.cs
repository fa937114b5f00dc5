using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client;

/// <summary>
/// Identifies the acknowledgement of one notification message of a subscription.
/// </summary>
public readonly struct AcknowledgementHandle : IEquatable<AcknowledgementHandle>
{
    /// <summary>
    /// Creates the handle of a message in a scope.
    /// </summary>
    internal AcknowledgementHandle(AcknowledgementScope scope, uint sequenceNumber)
    {
        Scope = scope;
        SequenceNumber = sequenceNumber;
    }

    /// <summary>
    /// The subscription and queue generation the message belongs to.
    /// </summary>
    internal AcknowledgementScope? Scope { get; }

    /// <summary>
    /// The id of the subscription.
    /// </summary>
    public uint SubscriptionId => Scope?.SubscriptionId ?? 0;

    /// <summary>
    /// The sequence number of the message.
    /// </summary>
    public uint SequenceNumber { get; }

    /// <summary>
    /// Whether the handle identifies no message.
    /// </summary>
    public bool IsNull => Scope is null;

    /// <inheritdoc/>
    public bool Equals(AcknowledgementHandle other)
    {
        return AcknowledgementScope.Equals(Scope, other.Scope) && SequenceNumber == other.SequenceNumber;
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is AcknowledgementHandle other && Equals(other);

    /// <inheritdoc/>
    public override int GetHashCode() => HashCode.Combine(Scope, SequenceNumber);

    /// <summary>Compares two handles.</summary>
    public static bool operator ==(AcknowledgementHandle left, AcknowledgementHandle right) => left.Equals(right);

    /// <summary>Compares two handles.</summary>
    public static bool operator !=(AcknowledgementHandle left, AcknowledgementHandle right) => !left.Equals(right);
}

/// <summary>
/// How queued notifications become acknowledgements.
/// </summary>
public enum AcknowledgementMode
{
    /// <summary>A message is acknowledged once its notifications were delivered.</summary>
    Immediate = 0,

    /// <summary>A message is acknowledged only after the application confirmed it.</summary>
    AfterConfirmation = 1
}

/// <summary>
/// What became of an acknowledgement.
/// </summary>
public enum AcknowledgementDisposition
{
    /// <summary>The server accepted the acknowledgement.</summary>
    Acknowledged = 0,

    /// <summary>The server rejected the acknowledgement.</summary>
    Rejected = 1,

    /// <summary>The acknowledgement was dropped before it was sent, e.g. with its subscription.</summary>
    Discarded = 2
}

/// <summary>
/// Which of the offered acknowledgements are held back from the next publish request.
/// </summary>
public readonly struct AcknowledgementDecision
{
    /// <summary>
    /// Sends every offered acknowledgement.
    /// </summary>
    public static readonly AcknowledgementDecision SendAll = new(default);

    /// <summary>
    /// Holds back the acknowledgements at the indices.
    /// </summary>
    public AcknowledgementDecision(ArrayOf<int> hold)
    {
        Hold = hold;
    }

    /// <summary>
    /// The indices of the offered acknowledgements to hold back.
    /// </summary>
    public ArrayOf<int> Hold { get; }
}

/// <summary>
/// Decides which acknowledgements a publish request carries.
/// </summary>
public interface ISubscriptionAcknowledgementProvider
{
    /// <summary>
    /// Decides for the acknowledgements the session is about to send.
    /// </summary>
    ValueTask<AcknowledgementDecision> DecideAsync(
        ArrayOf<AcknowledgementHandle> acknowledgements,
        CancellationToken ct = default);
}

/// <summary>
/// Learns what became of acknowledgements.
/// </summary>
public interface ISubscriptionAcknowledgementObserver
{
    /// <summary>
    /// Receives the outcomes of acknowledgements; called outside response processing.
    /// </summary>
    ValueTask OnCompletedAsync(ArrayOf<AcknowledgementOutcome> outcomes);
}

/// <summary>
/// Tracks acknowledgements from queueing to their completion.
/// </summary>
internal interface IAcknowledgementTracker
{
    /// <summary>
    /// The number of acknowledgements tracked.
    /// </summary>
    int TrackedAcknowledgements { get; }

    /// <summary>
    /// The number of tracked acknowledgements confirmed and not yet completed.
    /// </summary>
    int PendingConfirmations { get; }

    /// <summary>
    /// Starts tracking an acknowledgement.
    /// </summary>
    void Track(AcknowledgementHandle handle);

    /// <summary>
    /// Stops tracking an acknowledgement the server answered.
    /// </summary>
    void Complete(AcknowledgementHandle handle);

    /// <summary>
    /// Stops tracking an acknowledgement that will not be sent; true when it was confirmed.
    /// </summary>
    bool Release(AcknowledgementHandle handle);

    /// <summary>
    /// Marks an acknowledgement as confirmed by the application.
    /// </summary>
    void Confirm(AcknowledgementHandle handle);
}
