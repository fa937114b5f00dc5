namespace Opc.Ua.Server
{
    public sealed partial class NodeManagerCleanupRecovery
    {
        /// <summary>
        /// Reconciles a confirmation after the host settled the participant's outcome: the
        /// retained failure is verified and confirmed again through the same authorized and
        /// audited path as a confirmation, so a confirmation that did not take effect is
        /// repeated and one that did is a no-op for the participant.
        /// </summary>
        private ValueTask ReconcileCoreAsync(
            NodeManagerCleanupFailureHandle handle,
            NodeManagerCleanupVerificationContext? verificationContext,
            CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(handle);
            return ConfirmCoreAsync(handle, verificationContext!, cancellationToken);
        }
    }
}
