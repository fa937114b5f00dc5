using System;
using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client facet over an OPC UA PublishedDataSetType instance.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PublishedDataSetTypeClient : BaseObjectTypeClient
    {
        private ExtensionFieldsTypeClient m_extensionFields;

        /// <summary>
        /// Initializes a new instance of the <see cref="PublishedDataSetTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session used to communicate with the server.</param>
        /// <param name="objectId">The node ID of the underlying OPC UA object instance.</param>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        public PublishedDataSetTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Gets the typed client facet over the server's ExtensionFields child object.
        /// Returns null if the child object is absent in the server type.
        /// </summary>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<ExtensionFieldsTypeClient> GetExtensionFieldsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_extensionFields is not null)
            {
                return m_extensionFields;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ExtensionFields", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }
            ExtensionFieldsTypeClient created = new ExtensionFieldsTypeClient(Session, childNodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_extensionFields, created, null) ?? created;
        }

    }
}
