/*
 * Awaits a task and, if it is still unfinished after a threshold, invokes a warning callback once
 * with the measured elapsed time, then keeps waiting for completion. A wait that has already
 * completed returns without starting a timer. Otherwise a delay from the supplied TimeProvider
 * races the wait, and that delay is cancelled on every exit path.
 */
namespace Opc.Ua.Server;

/// <summary>
/// Exercises one structural wait and reports a single elapsed callback only
/// when that wait is still unfinished after the diagnostic threshold.
/// </summary>
internal static class LifecycleWaitDiagnostics
{
    internal static TimeSpan WarningThreshold { get; } =
        TimeSpan.FromSeconds(30);

    internal static async Task WaitAsync(
        Task operation,
        TimeProvider timeProvider,
        TimeSpan warningThreshold,
        Action<TimeSpan> warning,
        CancellationToken cancellationToken = default)
    {
        if (operation is null)
        {
            throw new ArgumentNullException(nameof(operation));
        }
        if (timeProvider is null)
        {
            throw new ArgumentNullException(nameof(timeProvider));
        }
        if (warning is null)
        {
            throw new ArgumentNullException(nameof(warning));
        }

        // The cancellation token only ends this wait; the operation itself keeps running.
        Task wait = operation.WaitAsync(cancellationToken);
        if (wait.IsCompleted)
        {
            await wait.ConfigureAwait(false);
            return;
        }

        long started = timeProvider.GetTimestamp();
        using var warningCancellation = new CancellationTokenSource();
        try
        {
            Task warningDelay = timeProvider.Delay(
                warningThreshold,
                warningCancellation.Token);
            if (ReferenceEquals(
                await Task.WhenAny(wait, warningDelay)
                    .ConfigureAwait(false), wait))
            {
                await wait.ConfigureAwait(false);
                return;
            }

            // Elapsed time is measured from the timestamp taken just before the delay started, so
            // with the default threshold it is usually about 30 seconds.
            warning(timeProvider.GetElapsedTime(started));
            await wait.ConfigureAwait(false);
        }
        finally
        {
            // Cancels the pending delay when the wait wins or faults, so no timer is left running.
            warningCancellation.Cancel();
        }
    }
}
