/*
 * Wraps a PubSub group object and gives lazy access to its Status child as a
 * PubSubStatusTypeClient, which is looked up by browse name once and then cached.
 */
#nullable enable
#pragma warning disable CS1591
#pragma warning disable CS0108
namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// Client-side type wrapper for PubSubGroupType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubGroupTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the client type wrapper.
        /// </summary>
        public PubSubGroupTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        private PubSubStatusTypeClient? m_status;

        /// <summary>
        /// Returns null when the server has no Status child, and that result is not cached. When
        /// calls race, the first wrapper stored wins. The telemetry passed on later calls is not
        /// used, because the cached wrapper is returned as it is.
        /// </summary>
        public async ValueTask<PubSubStatusTypeClient?> GetStatusAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_status != null)
            {
                return m_status;
            }
            // The child is found by the browse name Status in the standard namespace.
            NodeId objectId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Status", ct).ConfigureAwait(false);
            if (objectId.IsNull)
            {
                return null;
            }
            PubSubStatusTypeClient newObject = new(
                Session,
                objectId,
                telemetry);
            return Interlocked.CompareExchange(ref m_status, newObject, null) ?? newObject;
        }
    }
}
