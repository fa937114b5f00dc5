namespace Opc.Ua.Client.Subscriptions;

/// <summary>
/// One notification payload calculated by a subscription CalculationSet.
/// </summary>
/// <param name="Kind">
/// The notification kind.
/// </param>
/// <param name="DataChanges">
/// The ordered data changes.
/// </param>
/// <param name="Events">
/// The ordered event notifications.
/// </param>
/// <param name="Status">
/// The notification status change.
/// </param>
/// <param name="DiagnosticInfo">
/// The notification diagnostic information.
/// </param>
public readonly record struct SubscriptionNotificationPayload(
    SubscriptionNotificationKind Kind,
    ArrayOf<DataValueChange> DataChanges,
    ArrayOf<EventNotification> Events,
    StatusCode Status,
    DiagnosticInfo DiagnosticInfo);
