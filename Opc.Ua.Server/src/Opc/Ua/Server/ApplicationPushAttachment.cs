/*
 * Binds one application configuration node to the push engine, certificate groups and binding that
 * serve it. The owner can then ask whether work is still pending, carry file version state over to
 * a replacement, react to a closing session and tear everything down. Session closing and disposal
 * both walk the same certificate-group list and then the configuration file. They reach trust
 * lists only through handles that are TrustList instances. RefreshFrom copies file state from the
 * attachment being replaced before it refreshes transaction diagnostics.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Adds no members; construction passes straight to the base node manager.
    /// </summary>
    internal sealed class PushPermissionOwner : AsyncCustomNodeManager
    {
        public PushPermissionOwner(
            IServerInternal server,
            ApplicationConfiguration configuration)
            : base(server, configuration)
        {
        }
    }

    /// <summary>
    /// Couples a current configuration node with its push engine.
    /// </summary>
    internal sealed class ApplicationPushAttachment : IDisposable
    {
        private readonly ManagedApplicationPush m_owner;
        private readonly ServerPushConfiguration m_engine;
        /// <summary>
        /// Each pair links a certificate group to its node; the trust list handle reached through
        /// that node is notified on session close and disposed with this attachment.
        /// </summary>
        private readonly List<
            (ServerCertificateGroup Group, CertificateGroupState State)> m_certificateGroups;
        private readonly ApplicationConfigurationPushBinding m_binding;

        public ApplicationPushAttachment(
            ManagedApplicationPush owner,
            ServerPushConfiguration engine,
            ServerSystemContext context,
            ApplicationConfigurationState node,
            List<(ServerCertificateGroup Group, CertificateGroupState State)> groups,
            ApplicationConfigurationPushBinding binding)
        {
            m_owner = owner;
            m_engine = engine;
            m_certificateGroups = groups;
            m_binding = binding;
            Node = node;
            Context = context;
        }

        internal ApplicationConfigurationState Node { get; }

        internal ServerSystemContext Context { get; }

        /// <summary>
        /// Set after construction and may stay null; every use goes through a null-conditional.
        /// </summary>
        internal ApplicationConfigurationFile File { get; set; }

        internal bool IsServing => m_binding.IsServing;

        /// <summary>
        /// True while the coordinator has an active transaction or an open trust list writer, the
        /// file reports pending work, or any group's trust list has open handles; a null file, or a
        /// handle that is not a TrustList, counts as no work.
        /// </summary>
        internal bool HasOutstandingWork =>
            m_engine.Coordinator.IsTransactionActive ||
            m_engine.Coordinator.HasOpenTrustListWriter ||
            (File?.HasOutstandingAttachmentWork ?? false) ||
            m_certificateGroups.Any(
                pair => pair.State.TrustList?.Handle is TrustList trustList &&
                    trustList.HasOpenHandles);

        /// <summary>
        /// Version and last-update time are copied only when both the new and the previous node
        /// expose a typed configuration file; otherwise they are left as they are, and diagnostics
        /// are refreshed in either case.
        /// </summary>
        internal void RefreshFrom(ApplicationPushAttachment previous)
        {
            if (Node.ConfigurationFile is ApplicationConfigurationFileState current &&
                previous.Node.ConfigurationFile is ApplicationConfigurationFileState prior)
            {
                current.CurrentVersion.Value = prior.CurrentVersion.Value;
                current.LastUpdateTime.Value = prior.LastUpdateTime.Value;
            }

            RefreshDiagnostics();
        }

        internal void RefreshDiagnostics()
        {
            m_engine.UpdateTransactionDiagnostics(
                Context,
                Node.TransactionDiagnostics);
            // Runs after the diagnostics are written; true also clears the masks of child nodes.
            Node.ClearChangeMasks(Context, true);
        }

        internal void SessionClosing(NodeId sessionId)
        {
            // Coordinator work for the session is cancelled before the owner updates diagnostics,
            // so that update sees the cancelled state.
            m_engine.Coordinator.CancelForSessionClose(sessionId);
            m_owner.UpdateDiagnostics(Context);
            foreach ((ServerCertificateGroup group,
                CertificateGroupState state) in m_certificateGroups)
            {
                (state.TrustList?.Handle as TrustList)
                    ?.NotifySessionClosing(sessionId);
            }
            File?.NotifySessionClosing(sessionId);
        }

        public void Dispose()
        {
            // Detaches from the owner first, then disposes every reachable trust list and the
            // file.
            m_owner.Detach(this);
            foreach ((ServerCertificateGroup group,
                CertificateGroupState state) in m_certificateGroups)
            {
                (state.TrustList?.Handle as TrustList)?.Dispose();
            }
            File?.Dispose();
        }
    }
}
