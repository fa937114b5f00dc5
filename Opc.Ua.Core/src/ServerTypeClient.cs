using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Schema.Types;

namespace Opc.Ua
{
    /// <summary>
    /// Client model for the <c>ServerType</c> object type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ServerTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a client model for the <c>ServerType</c> type represented by the specified node.
        /// </summary>
        /// <param name="session">The active session that owns the node.</param>
        /// <param name="objectId">The node identifier of the object or node set model.</param>
        /// <param name="telemetry">The telemetry context used for logging.</param>
        public ServerTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Gets the server and client handles of the monitored items of a subscription.
        /// </summary>
        /// <param name="subscriptionId">Id of the subscription.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        /// <exception cref="ServiceResultException">The method returned too few or unexpected output arguments.</exception>
        public async ValueTask<(ArrayOf<uint> serverHandles, ArrayOf<uint> clientHandles)> GetMonitoredItemsAsync(
            uint subscriptionId,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> _outputArguments = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ServerType_GetMonitoredItems,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "GetMonitoredItems",
            ct,
            Variant.From(subscriptionId)).ConfigureAwait(false);
            if (_outputArguments.Count < 2)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetMonitoredItems' returned fewer output arguments than expected.");
            }
            ArrayOf<uint> serverHandles;
            if (_outputArguments[0].IsNull)
            {
                serverHandles = default;
            }
            else if (!_outputArguments[0].TryGetValue(out serverHandles))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetMonitoredItems' returned an unexpected value for output 'ServerHandles'.");
            }
            ArrayOf<uint> clientHandles;
            if (_outputArguments[1].IsNull)
            {
                clientHandles = default;
            }
            else if (!_outputArguments[1].TryGetValue(out clientHandles))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'GetMonitoredItems' returned an unexpected value for output 'ClientHandles'.");
            }
            return (serverHandles, clientHandles);
        }

        /// <summary>
        /// The requested ServerState, a time in seconds until shutdown and a reason for the ServerState change can be provided.
        /// </summary>
        /// <param name="state">The requested ServerState.</param>
        /// <param name="estimatedReturnTime">Estimated time for the server to return.</param>
        /// <param name="secondsTillShutdown">Time in seconds until shutdown or 0 to trigger
        /// immediate shutdown.</param>
        /// <param name="reason">Reason for the shutdown.</param>
        /// <param name="restart">If set to <c>True</c> the UA Server attempts a restart.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        public async ValueTask RequestServerStateChangeAsync(
            ServerState state,
            DateTimeUtc estimatedReturnTime,
            uint secondsTillShutdown,
            LocalizedText reason,
            bool restart,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ServerType_RequestServerStateChange,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "RequestServerStateChange",
            ct,
            Variant.From(state), Variant.From(estimatedReturnTime), Variant.From(secondsTillShutdown), Variant.From(reason), Variant.From(restart)).ConfigureAwait(false);
        }

        /// <summary>
        /// Requests the server to resend the data of a subscription.
        /// </summary>
        /// <param name="subscriptionId">Identifies the subscription.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        public async ValueTask ResendDataAsync(
            uint subscriptionId,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ServerType_ResendData,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "ResendData",
            ct,
            Variant.From(subscriptionId)).ConfigureAwait(false);
        }

        /// <summary>
        /// A durable subscription is not deleted when a session is closed.
        /// </summary>
        /// <param name="subscriptionId">Identifies the subscription.</param>
        /// <param name="lifetimeInHours">The new lifetime for the subscription.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        /// <returns>The operation result.</returns>
        /// <exception cref="ServiceResultException">The method returned too few or unexpected output arguments.</exception>
        public async ValueTask<uint> SetSubscriptionDurableAsync(
            uint subscriptionId,
            uint lifetimeInHours,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> _outputArguments = await CallMethodAsync(
            ExpandedNodeId.ToNodeId(
                MethodIds.ServerType_SetSubscriptionDurable,
                Session.MessageContext.NamespaceUris,
                false),
            Namespaces.OpcUa,
            "SetSubscriptionDurable",
            ct,
            Variant.From(subscriptionId), Variant.From(lifetimeInHours)).ConfigureAwait(false);
            if (_outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'SetSubscriptionDurable' returned fewer output arguments than expected.");
            }
            uint revisedLifetimeInHours;
            if (_outputArguments[0].IsNull)
            {
                revisedLifetimeInHours = default;
            }
            else if (!_outputArguments[0].TryGetValue(out revisedLifetimeInHours))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'SetSubscriptionDurable' returned an unexpected value for output 'RevisedLifetimeInHours'.");
            }
            return revisedLifetimeInHours;
        }

        private NamespacesTypeClient m_namespaces;

        /// <summary>
        /// Component Namespaces of a ServerType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<NamespacesTypeClient> GetNamespacesAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_namespaces != null)
            {
                return m_namespaces;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "Namespaces",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new NamespacesTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_namespaces, client, null) ?? client;
        }

        private ServerCapabilitiesTypeClient m_serverCapabilities;

        /// <summary>
        /// Component ServerCapabilities of a ServerType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<ServerCapabilitiesTypeClient> GetServerCapabilitiesAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_serverCapabilities != null)
            {
                return m_serverCapabilities;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "ServerCapabilities",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new ServerCapabilitiesTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_serverCapabilities, client, null) ?? client;
        }

        private ServerDiagnosticsTypeClient m_serverDiagnostics;

        /// <summary>
        /// Component ServerDiagnostics of a ServerType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<ServerDiagnosticsTypeClient> GetServerDiagnosticsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_serverDiagnostics != null)
            {
                return m_serverDiagnostics;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "ServerDiagnostics",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new ServerDiagnosticsTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_serverDiagnostics, client, null) ?? client;
        }

        private ServerRedundancyTypeClient m_serverRedundancy;

        /// <summary>
        /// Component ServerRedundancy of a ServerType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<ServerRedundancyTypeClient> GetServerRedundancyAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_serverRedundancy != null)
            {
                return m_serverRedundancy;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "ServerRedundancy",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new ServerRedundancyTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_serverRedundancy, client, null) ?? client;
        }

        private VendorServerInfoTypeClient m_vendorServerInfo;

        /// <summary>
        /// Component VendorServerInfo of a ServerType object.
        /// </summary>
        /// <param name="telemetry">The telemetry context used for diagnostics.</param>
        /// <param name="ct">The cancellation token used to cancel the operation.</param>
        public async ValueTask<VendorServerInfoTypeClient> GetVendorServerInfoAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_vendorServerInfo != null)
            {
                return m_vendorServerInfo;
            }

            NodeId instanceId = await ResolveChildNodeIdAsync(
                Namespaces.OpcUa,
                "VendorServerInfo",
                ct).ConfigureAwait(false);
            if (instanceId.IsNull)
            {
                // optional component missing from the instance
                return null;
            }

            var client = new VendorServerInfoTypeClient(Session, instanceId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_vendorServerInfo, client, null) ?? client;
        }
    }
}
