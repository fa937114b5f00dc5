using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Strong-typed client wrapper for the AlarmConditionType type.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class AlarmConditionTypeClient : AcknowledgeableConditionTypeClient
    {
        /// <summary>
        /// Initializes a new instance from an existing session.
        /// </summary>
        public AlarmConditionTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the GetGroupMemberships method.
        /// </summary>
        public async ValueTask<ArrayOf<NodeId>> GetGroupMembershipsAsync(CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_GetGroupMemberships, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "GetGroupMemberships", ct).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetGroupMemberships' returned fewer output arguments than expected.");
            }

            ArrayOf<NodeId> groups;
            if (outputArguments[0].IsNull)
            {
                groups = default;
            }
            else if (!outputArguments[0].TryGetValue(out groups))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetGroupMemberships' returned an unexpected value for output 'Groups'.");
            }

            return groups;
        }

        /// <summary>
        /// Invokes the PlaceInService method.
        /// </summary>
        public async ValueTask PlaceInServiceAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_PlaceInService, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "PlaceInService", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the PlaceInService2 method.
        /// </summary>
        public async ValueTask PlaceInService2Async(LocalizedText comment, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_PlaceInService2, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "PlaceInService2", ct, Variant.From(comment)).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the RemoveFromService method.
        /// </summary>
        public async ValueTask RemoveFromServiceAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_RemoveFromService, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "RemoveFromService", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the RemoveFromService2 method.
        /// </summary>
        public async ValueTask RemoveFromService2Async(LocalizedText comment, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_RemoveFromService2, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "RemoveFromService2", ct, Variant.From(comment)).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Reset method.
        /// </summary>
        public async ValueTask ResetAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_Reset, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Reset", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Reset2 method.
        /// </summary>
        public async ValueTask Reset2Async(LocalizedText comment, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_Reset2, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Reset2", ct, Variant.From(comment)).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Silence method.
        /// </summary>
        public async ValueTask SilenceAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_Silence, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Silence", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Suppress method.
        /// </summary>
        public async ValueTask SuppressAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_Suppress, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Suppress", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Suppress2 method.
        /// </summary>
        public async ValueTask Suppress2Async(LocalizedText comment, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_Suppress2, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Suppress2", ct, Variant.From(comment)).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Unsuppress method.
        /// </summary>
        public async ValueTask UnsuppressAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_Unsuppress, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Unsuppress", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the Unsuppress2 method.
        /// </summary>
        public async ValueTask Unsuppress2Async(LocalizedText comment, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.AlarmConditionType_Unsuppress2, Session.MessageContext.NamespaceUris), Opc.Ua.Namespaces.OpcUa, "Unsuppress2", ct, Variant.From(comment)).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the FirstInGroup subtype client.
        /// </summary>
        public async ValueTask<AlarmGroupTypeClient?> GetFirstInGroupAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var clientHandle = m_firstInGroup;
            if (clientHandle != null)
            {
                return clientHandle;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(Opc.Ua.Namespaces.OpcUa, "FirstInGroup", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var newClient = new AlarmGroupTypeClient(Session, childNodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_firstInGroup, newClient, null) ?? newClient;
        }

        /// <summary>
        /// Gets the ShelvingState subtype client.
        /// </summary>
        public async ValueTask<ShelvedStateMachineTypeClient?> GetShelvingStateAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var clientHandle = m_shelvingState;
            if (clientHandle != null)
            {
                return clientHandle;
            }

            NodeId childNodeId = await ResolveChildNodeIdAsync(Opc.Ua.Namespaces.OpcUa, "ShelvingState", ct).ConfigureAwait(false);
            if (childNodeId.IsNull)
            {
                return null;
            }

            var newClient = new ShelvedStateMachineTypeClient(Session, childNodeId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_shelvingState, newClient, null) ?? newClient;
        }

        private AlarmGroupTypeClient? m_firstInGroup;
        private ShelvedStateMachineTypeClient? m_shelvingState;
    }
}
