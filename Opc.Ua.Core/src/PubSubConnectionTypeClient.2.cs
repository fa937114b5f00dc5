/*
 * Gives a client typed access to a PubSubConnectionType object. Three wrappers invoke the object's
 * AddReaderGroup, AddWriterGroup and RemoveGroup methods on the server. Four getters return client
 * wrappers for its Address, Diagnostics, Status and TransportSettings children. Method calls map
 * each method's NodeId to the session's namespace table and go through CallMethodAsync. Each
 * getter finds its child by browse name, builds a wrapper and stores it with an atomic
 * compare-and-swap, so later calls get the same object without another lookup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using Opc.Ua.Client;

namespace Opc.Ua
{
    /// <summary>
    /// A concrete client-side wrapper for <see cref="ObjectTypeIds.PubSubConnectionType"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PubSubConnectionTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// These four fields cache the child wrappers. Each stays null until its getter first finds
        /// the child, and this class never clears or replaces a field once it is set.
        /// </summary>
        private NetworkAddressTypeClient m_address;
        private PubSubDiagnosticsConnectionTypeClient m_diagnostics;
        private PubSubStatusTypeClient m_status;
        private ConnectionTransportTypeClient m_transportSettings;

        /// <summary>
        /// Binds the wrapper to the connection object identified by objectId. The child caches
        /// start empty and are filled only by the getters.
        /// </summary>
        public PubSubConnectionTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the AddReaderGroup method.
        /// </summary>
        public async ValueTask<NodeId> AddReaderGroupAsync(
            ReaderGroupDataType configuration,
            CancellationToken ct = default)
        {
            // A null configuration is rejected on the client before any request is sent.
            if (configuration is null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // The reader group configuration is sent as a single structure argument. The new
            // group's NodeId is expected back as the first output.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PubSubConnectionType_AddReaderGroup, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddReaderGroup",
                ct,
                Variant.FromStructure(configuration)).ConfigureAwait(false);

            // An empty output list throws. Any outputs past the first are ignored.
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'AddReaderGroup' returned fewer output arguments than expected.");
            }

            Variant output0 = outputArguments[0];
            NodeId output0Value;
            // A null output yields the default NodeId, not an exception, so the caller receives an
            // empty id.
            if (output0.IsNull)
            {
                output0Value = default;
            }
            else
            {
            // A value at position 0 that is not a NodeId throws BadUnexpectedError naming the
            // GroupId output.
            if (!output0.TryGetValue(out output0Value))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'AddReaderGroup' returned an unexpected value for output 'GroupId'.");
            }
            }

            return output0Value;
        }

        /// <summary>
        /// Invokes the AddWriterGroup method.
        /// </summary>
        public async ValueTask<NodeId> AddWriterGroupAsync(
            WriterGroupDataType configuration,
            CancellationToken ct = default)
        {
            if (configuration is null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // Follows the same steps as AddReaderGroupAsync, but uses the AddWriterGroup method id
            // and sends a WriterGroupDataType.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PubSubConnectionType_AddWriterGroup, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddWriterGroup",
                ct,
                Variant.FromStructure(configuration)).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'AddWriterGroup' returned fewer output arguments than expected.");
            }

            Variant output0 = outputArguments[0];
            NodeId output0Value;
            if (output0.IsNull)
            {
                output0Value = default;
            }
            else
            {
            if (!output0.TryGetValue(out output0Value))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    $"Method 'AddWriterGroup' returned an unexpected value for output 'GroupId'.");
            }
            }

            return output0Value;
        }

        /// <summary>
        /// Invokes the RemoveGroup method.
        /// </summary>
        public async ValueTask RemoveGroupAsync(
            NodeId groupId,
            CancellationToken ct = default)
        {
            // Output arguments are neither counted nor read here. groupId is passed through
            // without a null check, and the task completes when CallMethodAsync does.
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PubSubConnectionType_RemoveGroup, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveGroup",
                ct,
                Variant.From(groupId)).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the 'Address' child node.
        /// </summary>
        /// <remarks>
        /// Can be null if it does not exist.
        /// </remarks>
        public async ValueTask<NetworkAddressTypeClient> GetAddressAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            // Once a wrapper is cached it is returned directly, and the telemetry argument of this
            // and every later call is ignored.
            if (m_address != null)
            {
                return m_address;
            }

            // Looks up the child named Address in the OPC UA namespace below this object. Only
            // this lookup observes ct.
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Address", ct).ConfigureAwait(false);
            // A missing child is not cached, so every later call repeats the lookup.
            if (nodeId.IsNull)
            {
                return null;
            }

            var instance = new NetworkAddressTypeClient(Session, nodeId, telemetry);
            // Two callers racing past the null check may each build a wrapper. CompareExchange
            // stores only the first. It returns null to the caller that stored it, which then
            // keeps its own instance, and returns the stored wrapper to the other caller, so both
            // end up with the same object.
            return System.Threading.Interlocked.CompareExchange(ref m_address, instance, null) ?? instance;
        }

        /// <summary>
        /// Gets the 'Diagnostics' child node.
        /// </summary>
        /// <remarks>
        /// Can be null if it does not exist.
        /// </remarks>
        public async ValueTask<PubSubDiagnosticsConnectionTypeClient> GetDiagnosticsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_diagnostics != null)
            {
                return m_diagnostics;
            }

            // Same pattern as GetAddressAsync, applied to the child named Diagnostics, which is
            // wrapped in a PubSubDiagnosticsConnectionTypeClient.
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Diagnostics", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }

            var instance = new PubSubDiagnosticsConnectionTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_diagnostics, instance, null) ?? instance;
        }

        /// <summary>
        /// Gets the 'Status' child node.
        /// </summary>
        /// <remarks>
        /// Can be null if it does not exist.
        /// </remarks>
        public async ValueTask<PubSubStatusTypeClient> GetStatusAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_status != null)
            {
                return m_status;
            }

            // Same pattern, applied to the child named Status, which is wrapped in a
            // PubSubStatusTypeClient.
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Status", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }

            var instance = new PubSubStatusTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_status, instance, null) ?? instance;
        }

        /// <summary>
        /// Gets the 'TransportSettings' child node.
        /// </summary>
        /// <remarks>
        /// Can be null if it does not exist.
        /// </remarks>
        public async ValueTask<ConnectionTransportTypeClient> GetTransportSettingsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_transportSettings != null)
            {
                return m_transportSettings;
            }

            // Same pattern, applied to the child named TransportSettings, which is wrapped in a
            // ConnectionTransportTypeClient.
            var nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "TransportSettings", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }

            var instance = new ConnectionTransportTypeClient(Session, nodeId, telemetry);
            // A null result from the lookup is never stored, so only a found child can fill
            // m_transportSettings.
            return System.Threading.Interlocked.CompareExchange(ref m_transportSettings, instance, null) ?? instance;
        }
    }
}
