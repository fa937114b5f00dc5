/*
 * Serves ApplyChanges, CancelChanges and ResetToServerDefaults against the engine's transaction
 * coordinator, each after the engine authorizes the caller. ApplyChanges snapshots the staged
 * transaction and commits it for the caller's session. Only when the commit is good and the
 * snapshot was active does it collect the pending rotations and the affected trust lists and
 * groups. It then chains a background task onto the previous one, so updates reach the application
 * in commit order while the method already returns Good. The rotation list and the chain tail are
 * shared with other callers and are touched only under the engine's PendingApplyChangesLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// ApplyChanges, CancelChanges and ResetToServerDefaults. ApplyChanges commits the staged
    /// changes into the stores at once and, after the grace period (so the response still goes
    /// out over the old channel), tells the application which certificates and trust lists
    /// changed.
    /// </summary>
    internal sealed class PushConfigurationApplyChanges
    {
        private readonly ServerPushConfiguration m_engine;
        private readonly PushConfigurationTrustMaterial m_trustMaterial;
        private readonly ManagedApplicationPush? m_applications;
        /// <summary>
        /// Filled by RegisterPendingRotation between commits, emptied by each ApplyChanges, and the
        /// old certificates are disposed once that update has run.
        /// </summary>
        private readonly List<PendingCertificateRotation> m_rotations = [];
        /// <summary>
        /// The tail of the update chain; it starts completed, so the first update does not wait.
        /// </summary>
        private Task m_pending = Task.CompletedTask;

        public PushConfigurationApplyChanges(
            ServerPushConfiguration engine,
            PushConfigurationTrustMaterial trustMaterial,
            ManagedApplicationPush? applications)
        {
            m_engine = engine ?? throw new ArgumentNullException(nameof(engine));
            m_trustMaterial = trustMaterial ?? throw new ArgumentNullException(nameof(trustMaterial));
            m_applications = applications;
        }

        /// <summary>How long the application update waits after ApplyChanges returns.</summary>
        public TimeSpan GracePeriod { get; set; } = TimeSpan.Zero;

        /// <summary>The application update of the last ApplyChanges.</summary>
        public Task PendingApplyChangesTask
        {
            get
            {
                // Read under the lock because ApplyChangesAsync replaces the field.
                using (m_engine.PendingApplyChangesLock.EnterScope())
                {
                    return m_pending;
                }
            }
        }

        /// <summary>Waits for the application update of the last ApplyChanges.</summary>
        public Task DrainPendingApplyChangesAsync(CancellationToken cancellationToken = default)
        {
            // Only the update current at the call is awaited, not one queued later; cancelling
            // stops the wait, not the update, and a failed update faults this task.
            return PendingApplyChangesTask.WaitAsync(cancellationToken);
        }

        /// <summary>Remembers a certificate an update replaced.</summary>
        public void RegisterPendingRotation(NodeId certificateType, Certificate oldCertificateWithKey)
        {
            using (m_engine.PendingApplyChangesLock.EnterScope())
            {
                m_rotations.Add(new PendingCertificateRotation(certificateType, oldCertificateWithKey));
            }
        }

        /// <summary>Evaluates the certificate expiration alarms again.</summary>
        public void ReevaluateCertificateAlarms()
        {
            m_engine.AlarmScheduler.UpdateAndEvaluate(m_engine.SystemContext);
        }

        /// <summary>
        /// Commits the transaction of the caller's session.
        /// </summary>
        public async ValueTask<ServiceResult> ApplyChangesAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            List<Variant> outputArguments,
            CancellationToken cancellationToken)
        {
            await m_engine.AuthorizePushMutationAsync(context, true, cancellationToken).ConfigureAwait(false);
            // Taken before the commit so its state and affected lists describe what was staged.
            PushConfigurationTransactionSnapshot staged = m_engine.Coordinator.GetSnapshot();
            ServiceResult result = await m_engine.Coordinator
                .CommitAsync(ServerPushConfiguration.GetSessionId(context), cancellationToken)
                .ConfigureAwait(false);
            m_engine.UpdateTransactionDiagnostics(context);
            // Without an active transaction nothing is handed to the application, and registered
            // rotations stay for the next commit.
            if (ServiceResult.IsBad(result) || staged.State != PushConfigurationTransactionState.Active)
            {
                return result;
            }

            List<PendingCertificateRotation> rotations;
            using (m_engine.PendingApplyChangesLock.EnterScope())
            {
                // Copied and cleared in one step, so rotations registered after this point belong
                // to the next ApplyChanges.
                rotations = [.. m_rotations];
                m_rotations.Clear();
            }
            List<TrustListChangeEffect> effects = GetEffects(staged.AffectedTrustLists);
            ArrayOf<NodeId> groups = staged.AffectedCertificateGroups;

            // The completion hook runs only when the authorization object also implements it, and
            // it is awaited before the response.
            if (m_engine.Options.PushAuthorization is IPushConfigurationCompletion completion)
            {
                await completion.CompleteAsync(context, cancellationToken).ConfigureAwait(false);
            }

            using (m_engine.PendingApplyChangesLock.EnterScope())
            {
                // Each update awaits the one before it, so two quick ApplyChanges calls never
                // update the application concurrently.
                Task previous = m_pending;
                m_pending = ApplyToApplicationAsync(previous, rotations, groups, effects);
            }
            // Good is returned before the background update runs; its failure shows only in the
            // log and in PendingApplyChangesTask.
            return ServiceResult.Good;
        }

        /// <summary>Drops the transaction of the caller's session.</summary>
        public async ValueTask<ServiceResult> CancelChangesAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            List<Variant> outputArguments,
            CancellationToken cancellationToken)
        {
            await m_engine.AuthorizePushMutationAsync(context, true, cancellationToken).ConfigureAwait(false);
            ServiceResult result = m_engine.Coordinator.Cancel(ServerPushConfiguration.GetSessionId(context));
            m_engine.UpdateTransactionDiagnostics(context);
            return result;
        }

        /// <summary>Resets the security configuration through the reset provider.</summary>
        public async ValueTask<ServiceResult> ResetToServerDefaultsAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            ArrayOf<Variant> inputArguments,
            List<Variant> outputArguments,
            CancellationToken cancellationToken)
        {
            await m_engine.AuthorizePushMutationAsync(context, true, cancellationToken).ConfigureAwait(false);
            // Authorization runs first, so an unauthorized caller gets that error even when no
            // reset provider is set.
            IServerConfigurationResetProvider provider = m_engine.Options.ResetProvider ??
                throw new ServiceResultException(StatusCodes.BadNotSupported);
            m_engine.Coordinator.RequireOwnerOrIdle(ServerPushConfiguration.GetSessionId(context));
            await provider.ResetToServerDefaultsAsync(cancellationToken).ConfigureAwait(false);
            m_engine.UpdateTransactionDiagnostics(context);
            return ServiceResult.Good;
        }

        /// <summary>
        /// The effects of the committed trust lists: every list of their stores may have changed.
        /// </summary>
        private List<TrustListChangeEffect> GetEffects(ArrayOf<NodeId> trustLists)
        {
            var effects = new List<TrustListChangeEffect>();
            foreach (NodeId trustListId in trustLists)
            {
                // A group matches by its stored trust list id or by its node's trust list id; a
                // trust list with no matching group gives no effect.
                ServerCertificateGroup? group = m_engine.CertificateGroups.FirstOrDefault(item =>
                    item.TrustListId == trustListId || item.Node?.TrustList?.NodeId == trustListId);
                if (group != null)
                {
                    // All masks are reported because the commit may have replaced any list in the
                    // group's trusted and issuer stores.
                    effects.Add(new TrustListChangeEffect(trustListId, TrustListMasks.All, group.TrustedStore, group.IssuerStore));
                }
            }
            return effects;
        }

        private async Task ApplyToApplicationAsync(
            Task previous,
            List<PendingCertificateRotation> rotations,
            ArrayOf<NodeId> groups,
            List<TrustListChangeEffect> effects)
        {
            try
            {
                // A fault of the previous update is swallowed here, so one failed update does not
                // block the later ones.
                await previous.ConfigureAwait(false);
            }
            catch
            {
                // The fault of the previous update was logged where it happened.
            }

            try
            {
                // The delay runs only with a positive grace period and an available shutdown
                // token; shutdown cancels it, and that cancellation is logged and rethrown below.
                if (GracePeriod > TimeSpan.Zero && m_engine.TryGetShutdownToken(out CancellationToken shutdown))
                {
                    await Task.Delay(GracePeriod, m_engine.TimeProvider, shutdown).ConfigureAwait(false);
                }
                else
                {
                    // This method starts inside the lock in ApplyChangesAsync; yielding makes the
                    // rest run later rather than inside the lock and before the response.
                    await Task.Yield();
                }

                // Managed applications receive rotations, groups and effects; otherwise only trust
                // material is notified, and only when there are effects, before alarms are
                // evaluated again.
                if (m_applications != null)
                {
                    await m_applications.ApplyChangesAsync(rotations, groups, effects).ConfigureAwait(false);
                }
                else
                {
                    if (effects.Count > 0)
                    {
                        m_trustMaterial.NotifyTrustMaterialChanged(effects);
                    }
                    ReevaluateCertificateAlarms();
                }
            }
            catch (Exception ex)
            {
                m_engine.Logger.LogError(ex, "Applying the pushed configuration to the application failed.");
                // Rethrowing faults the pending task, so DrainPendingApplyChangesAsync sees the
                // error.
                throw;
            }
            finally
            {
                // Old certificates are disposed on success and failure alike, so nothing may use
                // them after this update ends.
                foreach (PendingCertificateRotation rotation in rotations)
                {
                    rotation.OldCertificate?.Dispose();
                }
            }
        }
    }
}
