using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The cross-session inputs named by the monitored read cache policy.
    /// </summary>
    internal readonly record struct MonitoredReadInputs(
        EndpointDescription Endpoint,
        MessageSecurityMode? SecurityMode,
        string Transport,
        AccessRestrictionType? Restrictions,
        string SecureChannelId,
        long NodePermissionVersion) : IEquatable<MonitoredReadInputs>
    {
        /// <summary>
        /// Captures the inputs for the current session and node.
        /// </summary>
        public static MonitoredReadInputs Capture(
            ISession session,
            NodeState node)
        {
            // A null session yields null endpoint and channel fields. The node must not be null.
            EndpointDescription endpoint = MonitoredReadAuthorization.GetEndpoint(session);
            return new MonitoredReadInputs(
                endpoint,
                endpoint?.SecurityMode,
                endpoint?.TransportProfileUri,
                node.AccessRestrictions,
                session?.SecureChannelId,
                node.PermissionVersion);
        }

        /// <summary>
        /// True when every consulted input still equals the recorded value.
        /// </summary>
        public bool IsCurrent(ISession session, NodeState node)
        {
            EndpointDescription endpoint = MonitoredReadAuthorization.GetEndpoint(session);
            // The endpoint is compared by reference, so a replaced endpoint object invalidates the
            // entry even when its contents are equal. A null session and a null recorded endpoint
            // still compare as current.
            return ReferenceEquals(endpoint, Endpoint) &&
                endpoint?.SecurityMode == SecurityMode &&
                string.Equals(endpoint?.TransportProfileUri, Transport, StringComparison.Ordinal) &&
                node.AccessRestrictions == Restrictions &&
                string.Equals(session?.SecureChannelId, SecureChannelId, StringComparison.Ordinal) &&
                node.PermissionVersion == NodePermissionVersion;
        }

        /// <summary>
        /// True when both instances agree on every consulted input.
        /// </summary>
        public bool Matches(in MonitoredReadInputs other)
        {
            return ReferenceEquals(Endpoint, other.Endpoint) &&
                SecurityMode == other.SecurityMode &&
                string.Equals(Transport, other.Transport, StringComparison.Ordinal) &&
                Restrictions == other.Restrictions &&
                string.Equals(SecureChannelId, other.SecureChannelId, StringComparison.Ordinal) &&
                NodePermissionVersion == other.NodePermissionVersion;
        }
    }

    /// <summary>
    /// One completed monitored read validation. Only the terminal outcome is
    /// retained.
    /// </summary>
    internal sealed class MonitoredReadVerdict
    {
        /// <summary>
        /// The cached validation result.
        /// </summary>
        public ServiceResult Result { get; }

        /// <summary>
        /// True when the node and node manager can support this cache.
        /// </summary>
        public static bool CanCache(IAsyncNodeManager manager, NodeState node, uint attributeId)
        {
            // Permission and node-manager policy may vary independently of the
            // node state observed here; do not mint a cache entry for it.
            if (node.OnReadAccessRestrictions != null ||
                node.OnReadRolePermissions != null ||
                node.OnReadUserRolePermissions != null)
            {
                return false;
            }

            if (manager is AsyncCustomNodeManager asyncManager)
            {
                // On an async custom manager, only a Value read of a variable that has value read
                // authorization is excluded. Other attributes, and non-variable nodes, can still
                // be cached.
                return attributeId != Attributes.Value ||
                    node is not BaseVariableState variable ||
                    !asyncManager.HasValueReadAuthorization(variable);
            }

            // A sync manager qualifies only when the adapter wraps a CustomNodeManager2. Any other
            // manager type never gets an entry.
            if (manager is AsyncNodeManagerAdapter {
                SyncNodeManager: CustomNodeManager2
            })
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the cached validation when every input still matches.
        /// </summary>
        public static bool TryReuse(
            MonitoredReadVerdict verdict,
            IServerInternal server,
            IAsyncNodeManager manager,
            NodeState node,
            uint attributeId,
            in MonitoredReadInputs inputs,
            [NotNullWhen(true)] out ServiceResult result)
        {
            // CanCache is checked again here because read handlers may have been attached to the
            // node after the entry was created. Manager, node and attribute must be the same
            // instances and value the entry was created for.
            if (verdict is not null &&
                ReferenceEquals(verdict.m_manager, manager) &&
                ReferenceEquals(verdict.m_node, node) &&
                verdict.m_attributeId == attributeId &&
                CanCache(manager, node, attributeId) &&
                verdict.Matches(server, node.NodeId.NamespaceIndex, in inputs))
            {
                result = verdict.Result;
                return true;
            }

            result = null;
            return false;
        }

        /// <summary>
        /// Validates one monitored read and returns the cache entry to install,
        /// or null when the outcome must not be cached.
        /// </summary>
        public static async ValueTask<(
            ServiceResult Result,
            MonitoredReadVerdict Verdict)> ValidateAsync(
            IServerInternal server,
            IAsyncNodeManager manager,
            NodeState node,
            ServerSystemContext context,
            uint attributeId,
            MonitoredReadInputs inputs,
            CancellationToken cancellationToken)
        {
            // The generation is read before the defaults and before validation, and it is checked
            // again afterwards. If the namespace defaults change while the check awaits, no entry
            // is created against defaults that may be out of date.
            long generation = NamespaceDefaultPermissionReader.Generation;
            NamespaceMetadataNode defaults = null;
            bool cacheable = CanCache(manager, node, attributeId) &&
                NamespaceDefaultPermissionReader.TryGetStaticDefaults(
                    server,
                    node.NodeId.NamespaceIndex,
                    out defaults);

            // Validation always runs and its result is always returned, whether or not the outcome
            // can be cached.
            ServiceResult result = await MonitoredReadAuthorization
                .ValidateAsync(manager, node, context, attributeId, cancellationToken)
                .ConfigureAwait(false);

            MonitoredReadVerdict verdict = null;
            // Only a Good result is cached. A rejection or error is returned but never reused, so
            // a failing read runs the full check every time.
            if (cacheable &&
                ServiceResult.IsGood(result) &&
                generation == NamespaceDefaultPermissionReader.Generation &&
                NamespaceDefaultPermissionReader.AreDefaultsStatic(defaults))
            {
                verdict = new MonitoredReadVerdict(
                    manager,
                    node,
                    attributeId,
                    generation,
                    defaults,
                    in inputs,
                    result);
            }

            return (result, verdict);
        }

        private MonitoredReadVerdict(
            IAsyncNodeManager manager,
            NodeState node,
            uint attributeId,
            long defaultsGeneration,
            NamespaceMetadataNode defaults,
            in MonitoredReadInputs inputs,
            ServiceResult result)
        {
            m_manager = manager;
            m_node = node;
            m_attributeId = attributeId;
            m_defaultsGeneration = defaultsGeneration;
            m_defaults = defaults;
            m_inputs = inputs;
            Result = result;
        }

        /// <summary>
        /// True while the cross-session inputs still equal the recorded ones:
        /// the namespace defaults by generation and identity, and the caller's
        /// own inputs.
        /// </summary>
        private bool Matches(IServerInternal server, ushort namespaceIndex, in MonitoredReadInputs inputs)
        {
            // The cheap generation comparison runs first. The defaults must then still be static
            // and be the same object that was recorded.
            return m_defaultsGeneration == NamespaceDefaultPermissionReader.Generation &&
                m_inputs.Matches(in inputs) &&
                NamespaceDefaultPermissionReader.TryGetStaticDefaults(
                    server,
                    namespaceIndex,
                    out var current) &&
                ReferenceEquals(current, m_defaults);
        }

        private readonly IAsyncNodeManager m_manager;
        private readonly NodeState m_node;
        private readonly uint m_attributeId;
        private readonly long m_defaultsGeneration;
        private readonly NamespaceMetadataNode m_defaults;
        private readonly MonitoredReadInputs m_inputs;
    }
}
