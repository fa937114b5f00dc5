using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Opc.Ua.Client;

/// <summary>
/// Identifies a subscription positioned on a notification queue.
/// </summary>
internal sealed class AcknowledgementScope : IEquatable<AcknowledgementScope>
{
    /// <summary>
    /// Creates a new scope.
    /// </summary>
    /// <param name="owner">The object that owns the notification queue.</param>
    /// <param name="generation">The current queue generation.</param>
    /// <param name="subscriptionId">The subscription identifier.</param>
    public AcknowledgementScope(object owner, long generation, uint subscriptionId)
    {
        Owner = owner;
        Generation = generation;
        SubscriptionId = subscriptionId;
    }

    /// <summary>
    /// The object that owns the notification queue.
    /// </summary>
    public object Owner { get; }

    /// <summary>
    /// The current queue generation.
    /// </summary>
    public long Generation { get; }

    /// <summary>
    /// The subscription identifier.
    /// </summary>
    public uint SubscriptionId { get; }

    public static bool Equals(AcknowledgementScope? left, AcknowledgementScope? right)
    {
        // Two nulls compare equal; a null and a non-null compare unequal.
        return ReferenceEquals(left, right) || left is not null && left.Equals(right);
    }

    /// <summary>
    /// Returns the published scope when the generation and subscription ID match. Otherwise it
    /// publishes a new scope with compare-and-swap and retries if another thread won.
    /// </summary>
    public static AcknowledgementScope GetOrCreate(ref AcknowledgementScope? current, object owner,
        long generation, uint subscriptionId)
    {
        var observed = Volatile.Read(ref current);
        while (true)
        {
            if (observed is not null &&
                observed.Generation == generation &&
                observed.SubscriptionId == subscriptionId)
            {
                return observed;
            }

            var created = new AcknowledgementScope(owner, generation, subscriptionId);
            // The published scope never moves back. With generation 5 published, a caller passing
            // 4 gets an unpublished scope for 4.
            if (observed is not null && observed.Generation > generation)
            {
                return created;
            }

            var prior = Interlocked.CompareExchange(ref current, created, observed);
            if (ReferenceEquals(prior, observed))
            {
                return created;
            }

            // This thread lost the race, so it checks again against the scope the other thread
            // installed.
            observed = prior;
        }
    }

    /// <inheritdoc/>
    public bool Equals(AcknowledgementScope? other)
    {
        return other is not null &&
            ReferenceEquals(Owner, other.Owner) &&
            Generation == other.Generation &&
            SubscriptionId == other.SubscriptionId;
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        return Equals(obj as AcknowledgementScope);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Hashes Owner by identity to agree with the reference comparison in Equals.
        return HashCode.Combine(RuntimeHelpers.GetHashCode(Owner), Generation, SubscriptionId);
    }
}
