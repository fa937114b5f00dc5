using System;

namespace Opc.Ua.Client.Subscriptions;

/// <summary>
/// Snapshot notification unit produced by one subscription processing step.
/// </summary>
/// <param name="Acknowledgement">
/// The logical acknowledgement handle.
/// </param>
/// <param name="PublishTime">
/// The requested server publish time.
/// </param>
/// <param name="Notifications">
/// The ordered notification payloads.
/// </param>
/// <param name="StringTable">
/// The diagnostic string table.
/// </param>
public readonly record struct SubscriptionNotificationMessage(
    AcknowledgementHandle Acknowledgement,
    DateTime PublishTime,
    ArrayOf<SubscriptionNotificationPayload> Notifications,
    ArrayOf<string> StringTable)
{
    /// <summary>
    /// Gets a value indicating whether Subscription.Publish should be called again promptly.
    /// </summary>
    public bool? MoreNotifications { get; init; }
}
