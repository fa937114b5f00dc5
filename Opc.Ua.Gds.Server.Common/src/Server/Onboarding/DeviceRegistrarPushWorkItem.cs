using System;

namespace Opc.Ua.Gds.Server.Onboarding;

/// <summary>
/// A single queued or active DCA re-validation attempt.
/// </summary>
/// <param name="Id">Stable attempt identifier, preserved across retries.</param>
/// <param name="Application">Detached registration payload.</param>
/// <param name="State">Current queue state.</param>
public sealed record DeviceRegistrarPushWorkItem(
    Guid Id,
    ApplicationDescription Application,
    DeviceRegistrarPushWorkState State);
