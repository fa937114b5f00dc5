namespace Opc.Ua.Server;
/// <summary>
/// Record for a reconciler session binding, guarded by a semaphore.
/// </summary>
internal sealed class GenerationSessionBindingRecord
{
    internal GenerationReconciler.SessionBinding? Binding { get; set; }
    /// <summary>
    /// Initial and maximum count of one serializes access to Binding.
    /// </summary>
    internal SemaphoreSlim Semaphore { get; } = new SemaphoreSlim(1, 1);
}
