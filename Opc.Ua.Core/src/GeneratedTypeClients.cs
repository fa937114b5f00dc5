using System;
using System.CodeDom.Compiler;

#region S
namespace Opc.Ua
{
    /// <summary>
    /// Client for the ServerType ObjectType (i=2004).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ServerTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="ServerTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public ServerTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the GetMonitoredItems method on this instance.
        /// </summary>
        /// <param name="subscriptionId">The identifier of the Subscription for which monitored items are requested.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The output values.</returns>
        public async System.Threading.Tasks.ValueTask<(ArrayOf<uint> ServerHandles, ArrayOf<uint> ClientHandles)> GetMonitoredItemsAsync(uint subscriptionId, System.Threading.CancellationToken ct = default)
        {
            var output = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ServerType_GetMonitoredItems, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "GetMonitoredItems",
                ct,
                Variant.From(subscriptionId)
                ).ConfigureAwait(false);
            if (output.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetMonitoredItems' returned fewer output arguments than expected.");
            }
            ArrayOf<uint> serverHandles;
            if (output[0].IsNull)
            {
                serverHandles = default;
            }
            else if (!output[0].TryGetValue<ArrayOf<uint>>(out serverHandles))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetMonitoredItems' returned an unexpected value for output 'ServerHandles'.");
            }
            ArrayOf<uint> clientHandles;
            if (output[1].IsNull)
            {
                clientHandles = default;
            }
            else if (!output[1].TryGetValue<ArrayOf<uint>>(out clientHandles))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetMonitoredItems' returned an unexpected value for output 'ClientHandles'.");
            }
            return (serverHandles, clientHandles);
        }

        /// <summary>
        /// Calls the RequestServerStateChange method on this instance.
        /// </summary>
        /// <param name="state">The value of the ServerState.</param>
        /// <param name="estimatedReturnTime">The estimated time the server will be in the new state.</param>
        /// <param name="secondsTillShutdown">The time in seconds (since now) when the server will begin shutting down.</param>
        /// <param name="reason">The reason for the shutdown.</param>
        /// <param name="restart">If TRUE the server should restart.</param>
        /// <param name="ct">Cancellation token.</param>
        public async System.Threading.Tasks.ValueTask RequestServerStateChangeAsync(ServerState state, DateTimeUtc estimatedReturnTime, uint secondsTillShutdown, LocalizedText reason, bool restart, System.Threading.CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ServerType_RequestServerStateChange, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RequestServerStateChange",
                ct,
                Variant.From(state),
                Variant.From(estimatedReturnTime),
                Variant.From(secondsTillShutdown),
                Variant.From(reason),
                Variant.From(restart)
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the ResendData method on this instance.
        /// </summary>
        /// <param name="subscriptionId">The identifier of the Subscription for which data is to be resent.</param>
        /// <param name="ct">Cancellation token.</param>
        public async System.Threading.Tasks.ValueTask ResendDataAsync(uint subscriptionId, System.Threading.CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ServerType_ResendData, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "ResendData",
                ct,
                Variant.From(subscriptionId)
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the SetSubscriptionDurable method on this instance.
        /// </summary>
        /// <param name="subscriptionId">The identifier of the Subscription for which the lifetime is being requested.</param>
        /// <param name="lifetimeInHours">The requested lifetimeInHours for the Subscription.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The output values.</returns>
        public async System.Threading.Tasks.ValueTask<uint> SetSubscriptionDurableAsync(uint subscriptionId, uint lifetimeInHours, System.Threading.CancellationToken ct = default)
        {
            var output = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ServerType_SetSubscriptionDurable, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "SetSubscriptionDurable",
                ct,
                Variant.From(subscriptionId),
                Variant.From(lifetimeInHours)
                ).ConfigureAwait(false);
            if (output.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'SetSubscriptionDurable' returned fewer output arguments than expected.");
            }
            uint revisedLifetimeInHours;
            if (output[0].IsNull)
            {
                revisedLifetimeInHours = 0;
            }
            else if (!output[0].TryGetValue<uint>(out revisedLifetimeInHours))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'SetSubscriptionDurable' returned an unexpected value for output 'RevisedLifetimeInHours'.");
            }
            return revisedLifetimeInHours;
        }

        private NamespacesTypeClient m_namespaces;

        /// <summary>
        /// Gets the Namespaces component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<NamespacesTypeClient> GetNamespacesAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_namespaces != null)
            {
                return m_namespaces;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Namespaces", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new NamespacesTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_namespaces, component, null) ?? component;
        }

        private ServerCapabilitiesTypeClient m_serverCapabilities;

        /// <summary>
        /// Gets the ServerCapabilities component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<ServerCapabilitiesTypeClient> GetServerCapabilitiesAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_serverCapabilities != null)
            {
                return m_serverCapabilities;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ServerCapabilities", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new ServerCapabilitiesTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_serverCapabilities, component, null) ?? component;
        }

        private ServerDiagnosticsTypeClient m_serverDiagnostics;

        /// <summary>
        /// Gets the ServerDiagnostics component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<ServerDiagnosticsTypeClient> GetServerDiagnosticsAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_serverDiagnostics != null)
            {
                return m_serverDiagnostics;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ServerDiagnostics", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new ServerDiagnosticsTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_serverDiagnostics, component, null) ?? component;
        }

        private ServerRedundancyTypeClient m_serverRedundancy;

        /// <summary>
        /// Gets the ServerRedundancy component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<ServerRedundancyTypeClient> GetServerRedundancyAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_serverRedundancy != null)
            {
                return m_serverRedundancy;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ServerRedundancy", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new ServerRedundancyTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_serverRedundancy, component, null) ?? component;
        }

        private VendorServerInfoTypeClient m_vendorServerInfo;

        /// <summary>
        /// Gets the VendorServerInfo component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<VendorServerInfoTypeClient> GetVendorServerInfoAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_vendorServerInfo != null)
            {
                return m_vendorServerInfo;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "VendorServerInfo", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new VendorServerInfoTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_vendorServerInfo, component, null) ?? component;
        }
    }

    /// <summary>
    /// Client for the ServerUnitType ObjectType (i=12010).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ServerUnitTypeClient : UnitTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="ServerUnitTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public ServerUnitTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        private BaseObjectTypeClient m_alternativeUnits;

        /// <summary>
        /// Gets the AlternativeUnits component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<BaseObjectTypeClient> GetAlternativeUnitsAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_alternativeUnits != null)
            {
                return m_alternativeUnits;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "AlternativeUnits", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new BaseObjectTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_alternativeUnits, component, null) ?? component;
        }

        private UnitTypeClient m_coherentUnit;

        /// <summary>
        /// Gets the CoherentUnit component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<UnitTypeClient> GetCoherentUnitAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_coherentUnit != null)
            {
                return m_coherentUnit;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "CoherentUnit", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new UnitTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_coherentUnit, component, null) ?? component;
        }
    }

    /// <summary>
    /// Client for the SessionDiagnosticsObjectType ObjectType (i=2029).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class SessionDiagnosticsObjectTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="SessionDiagnosticsObjectTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public SessionDiagnosticsObjectTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Client for the SessionsDiagnosticsSummaryType ObjectType (i=2028).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class SessionsDiagnosticsSummaryTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="SessionsDiagnosticsSummaryTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public SessionsDiagnosticsSummaryTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Client for the ShelvedStateMachineType ObjectType (i=2933).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ShelvedStateMachineTypeClient : FiniteStateMachineTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="ShelvedStateMachineTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public ShelvedStateMachineTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the OneShotShelve method on this instance.
        /// </summary>
        /// <param name="ct">Cancellation token.</param>
        public async System.Threading.Tasks.ValueTask OneShotShelveAsync(System.Threading.CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ShelvedStateMachineType_OneShotShelve, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "OneShotShelve",
                ct
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the OneShotShelve2 method on this instance.
        /// </summary>
        /// <param name="comment">User comment</param>
        /// <param name="ct">Cancellation token.</param>
        public async System.Threading.Tasks.ValueTask OneShotShelve2Async(LocalizedText comment, System.Threading.CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ShelvedStateMachineType_OneShotShelve2, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "OneShotShelve2",
                ct,
                Variant.From(comment)
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the TimedShelve method on this instance.
        /// </summary>
        /// <param name="shelvingTime">The shelving time in Milliseconds</param>
        /// <param name="ct">Cancellation token.</param>
        public async System.Threading.Tasks.ValueTask TimedShelveAsync(double shelvingTime, System.Threading.CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ShelvedStateMachineType_TimedShelve, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "TimedShelve",
                ct,
                Variant.From(shelvingTime)
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the TimedShelve2 method on this instance.
        /// </summary>
        /// <param name="shelvingTime">The shelving time in Milliseconds</param>
        /// <param name="comment">User comment</param>
        /// <param name="ct">Cancellation token.</param>
        public async System.Threading.Tasks.ValueTask TimedShelve2Async(double shelvingTime, LocalizedText comment, System.Threading.CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ShelvedStateMachineType_TimedShelve2, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "TimedShelve2",
                ct,
                Variant.From(shelvingTime),
                Variant.From(comment)
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the Unshelve method on this instance.
        /// </summary>
        /// <param name="ct">Cancellation token.</param>
        public async System.Threading.Tasks.ValueTask UnshelveAsync(System.Threading.CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ShelvedStateMachineType_Unshelve, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "Unshelve",
                ct
                ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the Unshelve2 method on this instance.
        /// </summary>
        /// <param name="comment">User comment</param>
        /// <param name="ct">Cancellation token.</param>
        public async System.Threading.Tasks.ValueTask Unshelve2Async(LocalizedText comment, System.Threading.CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ShelvedStateMachineType_Unshelve2, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "Unshelve2",
                ct,
                Variant.From(comment)
                ).ConfigureAwait(false);
        }

        private StateTypeClient m_oneShotShelved;

        /// <summary>
        /// Gets the OneShotShelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<StateTypeClient> GetOneShotShelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_oneShotShelved != null)
            {
                return m_oneShotShelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "OneShotShelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new StateTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_oneShotShelved, component, null) ?? component;
        }

        private TransitionTypeClient m_oneShotShelvedToTimedShelved;

        /// <summary>
        /// Gets the OneShotShelvedToTimedShelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<TransitionTypeClient> GetOneShotShelvedToTimedShelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_oneShotShelvedToTimedShelved != null)
            {
                return m_oneShotShelvedToTimedShelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "OneShotShelvedToTimedShelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new TransitionTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_oneShotShelvedToTimedShelved, component, null) ?? component;
        }

        private TransitionTypeClient m_oneShotShelvedToUnshelved;

        /// <summary>
        /// Gets the OneShotShelvedToUnshelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<TransitionTypeClient> GetOneShotShelvedToUnshelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_oneShotShelvedToUnshelved != null)
            {
                return m_oneShotShelvedToUnshelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "OneShotShelvedToUnshelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new TransitionTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_oneShotShelvedToUnshelved, component, null) ?? component;
        }

        private StateTypeClient m_timedShelved;

        /// <summary>
        /// Gets the TimedShelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<StateTypeClient> GetTimedShelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_timedShelved != null)
            {
                return m_timedShelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "TimedShelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new StateTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_timedShelved, component, null) ?? component;
        }

        private TransitionTypeClient m_timedShelvedToOneShotShelved;

        /// <summary>
        /// Gets the TimedShelvedToOneShotShelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<TransitionTypeClient> GetTimedShelvedToOneShotShelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_timedShelvedToOneShotShelved != null)
            {
                return m_timedShelvedToOneShotShelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "TimedShelvedToOneShotShelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new TransitionTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_timedShelvedToOneShotShelved, component, null) ?? component;
        }

        private TransitionTypeClient m_timedShelvedToUnshelved;

        /// <summary>
        /// Gets the TimedShelvedToUnshelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<TransitionTypeClient> GetTimedShelvedToUnshelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_timedShelvedToUnshelved != null)
            {
                return m_timedShelvedToUnshelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "TimedShelvedToUnshelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new TransitionTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_timedShelvedToUnshelved, component, null) ?? component;
        }

        private StateTypeClient m_unshelved;

        /// <summary>
        /// Gets the Unshelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<StateTypeClient> GetUnshelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_unshelved != null)
            {
                return m_unshelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Unshelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new StateTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_unshelved, component, null) ?? component;
        }

        private TransitionTypeClient m_unshelvedToOneShotShelved;

        /// <summary>
        /// Gets the UnshelvedToOneShotShelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<TransitionTypeClient> GetUnshelvedToOneShotShelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_unshelvedToOneShotShelved != null)
            {
                return m_unshelvedToOneShotShelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "UnshelvedToOneShotShelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new TransitionTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_unshelvedToOneShotShelved, component, null) ?? component;
        }

        private TransitionTypeClient m_unshelvedToTimedShelved;

        /// <summary>
        /// Gets the UnshelvedToTimedShelved component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<TransitionTypeClient> GetUnshelvedToTimedShelvedAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_unshelvedToTimedShelved != null)
            {
                return m_unshelvedToTimedShelved;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "UnshelvedToTimedShelved", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new TransitionTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_unshelvedToTimedShelved, component, null) ?? component;
        }
    }

    /// <summary>
    /// Client for the StandaloneSubscribedDataSetType ObjectType (i=14843).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class StandaloneSubscribedDataSetTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="StandaloneSubscribedDataSetTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public StandaloneSubscribedDataSetTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        private SubscribedDataSetTypeClient m_subscribedDataSet;

        /// <summary>
        /// Gets the SubscribedDataSet component.
        /// </summary>
        /// <param name="telemetry">The telemetry context for the component.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>The component client instance, or <see langword="null"/> if not found on the server.</returns>
        public async System.Threading.Tasks.ValueTask<SubscribedDataSetTypeClient> GetSubscribedDataSetAsync(ITelemetryContext telemetry, System.Threading.CancellationToken ct = default)
        {
            if (m_subscribedDataSet != null)
            {
                return m_subscribedDataSet;
            }
            NodeId nodeId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "SubscribedDataSet", ct).ConfigureAwait(false);
            if (nodeId.IsNull)
            {
                return null;
            }
            var component = new SubscribedDataSetTypeClient(Session, nodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_subscribedDataSet, component, null) ?? component;
        }
    }

    /// <summary>
    /// Client for the StateMachineType ObjectType (i=2299).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class StateMachineTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="StateMachineTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public StateMachineTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Client for the StateType ObjectType (i=2307).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class StateTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="StateTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public StateTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Client for the StatisticalConditionClassType ObjectType (i=100495).
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class StatisticalConditionClassTypeClient : BaseConditionClassTypeClient
    {
        /// <summary>
        /// Creates a new instance of <see cref="StatisticalConditionClassTypeClient"/>.
        /// </summary>
        /// <param name="session">The session client.</param>
        /// <param name="objectId">The node ID of the ObjectType instance.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public StatisticalConditionClassTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
#endregion
