using System;
using System.Collections.Generic;
using Microsoft.Extensions.Options;
using Opc.Ua.Client.Subscriptions.MonitoredItems;

namespace Opc.Ua.Client.Subscriptions;

/// <summary>
/// Snapshot of a subscription used to persist and restore
/// subscription state across client restarts.
/// </summary>
/// <param name="ServerId">The server-side identifier of the subscription.</param>
/// <param name="MonitoredItems">
/// The monitored items belonging to the subscription.
/// </param>
internal sealed record SubscriptionLoadState(
    uint ServerId,
    IReadOnlyList<MonitoredItemLoadState> MonitoredItems);

/// <summary>
/// Snapshot of a monitored item used to persist and restore monitored
/// item state across client restarts.
/// </summary>
/// <param name="Name">The name of the monitored item.</param>
/// <param name="Options">
/// The monitored item options used when the item is recreated.
/// </param>
/// <param name="ClientHandle">The client-side handle of the item.</param>
/// <param name="ServerId">
/// The server-side identifier assigned by the server when the item was
/// created.
/// </param>
/// <param name="TriggeredByNames">
/// The names of monitored items related to the item by triggering.
/// </param>
/// <param name="HasRevisedSettings">
/// Indicates whether the saved values reflect server-revised settings.
/// </param>
/// <param name="RevisedSamplingInterval">
/// The revised sampling interval assigned by the server.
/// </param>
/// <param name="RevisedQueueSize">The revised queue size assigned by the server.</param>
/// <param name="RevisedFilterResult">The revised filter result reported by the server.</param>
internal sealed record MonitoredItemLoadState(
    string Name,
    IOptionsMonitor<MonitoredItemOptions> Options,
    uint ClientHandle,
    uint ServerId,
    IReadOnlyList<string> TriggeredByNames,
    bool HasRevisedSettings = false,
    TimeSpan RevisedSamplingInterval = default,
    uint RevisedQueueSize = 0,
    MonitoringFilterResult? RevisedFilterResult = null);
