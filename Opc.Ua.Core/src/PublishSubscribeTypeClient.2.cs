#pragma warning disable CS1591

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Opc.Ua
{
    #region PublishSubscribeTypeClient Class
#if COMPLEXTYPECLIENT_ASYNC
    /// <summary>
    /// A typed client for PublishSubscribeType ua:Object nodes.
    /// </summary>
#else
    /// <summary>
    /// A typed client for PublishSubscribeType ua:Object nodes.
    /// </summary>
#endif
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PublishSubscribeTypeClient : PubSubKeyServiceTypeClient
    {
        /// <summary>
        /// Initializes the client with the specified session and node ID.
        /// </summary>
#if COMPLEXTYPECLIENT_ASYNC_AOT
        /// <param name="session">A session implementation.</param>
#else
        /// <param name="session">A session implementation.</param>
#endif
        /// <param name="objectId">The node ID of the ua:Object.</param>
        /// <param name="telemetry">The telemetry context to use.</param>
        public PublishSubscribeTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the AddConnection method.
        /// </summary>
        public async ValueTask<NodeId> AddConnectionAsync(PubSubConnectionDataType configuration, CancellationToken ct = default)
        {
            if (configuration is null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PublishSubscribeType_AddConnection, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddConnection",
                ct,
                [Variant.FromStructure(configuration)]).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'AddConnection' returned fewer output arguments than expected.");
            }

            NodeId connectionId;
            if (outputArguments[0].IsNull)
            {
                connectionId = default;
            }
            else if (!outputArguments[0].TryGetValue(out NodeId connectionIdTypedValue))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'AddConnection' returned an unexpected value for output 'ConnectionId'.");
            }
            else
            {
                connectionId = connectionIdTypedValue;
            }

            return connectionId;
        }


        /// <summary>
        /// Invokes the RemoveConnection method.
        /// </summary>
        public async ValueTask RemoveConnectionAsync(NodeId connectionId, CancellationToken ct = default)
        {
            await CallMethodAsync(
                     ExpandedNodeId.ToNodeId(MethodIds.PublishSubscribeType_RemoveConnection, Session.MessageContext.NamespaceUris),
                     Namespaces.OpcUa,
                     "RemoveConnection",
                     ct,
                     [Variant.From(connectionId)]).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the SetSecurityKeys method.
        /// </summary>
        public async ValueTask SetSecurityKeysAsync(string securityGroupId, string securityPolicyUri, uint currentTokenId, ByteString currentKey, ArrayOf<ByteString> futureKeys, double timeToNextKey, double keyLifetime, CancellationToken ct = default)
        {
            await CallMethodAsync(
                     ExpandedNodeId.ToNodeId(MethodIds.PublishSubscribeType_SetSecurityKeys, Session.MessageContext.NamespaceUris),
                     Namespaces.OpcUa,
                     "SetSecurityKeys",
                     ct,
                     [Variant.From(securityGroupId), Variant.From(securityPolicyUri), Variant.From(currentTokenId), Variant.From(currentKey), Variant.From(futureKeys), Variant.From(timeToNextKey), Variant.From(keyLifetime)]).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the DataSetClasses child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<FolderTypeClient> GetDataSetClassesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            FolderTypeClient? existing = m_dataSetClasses;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "DataSetClasses", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            FolderTypeClient created = new FolderTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_dataSetClasses, created, null) ?? created;
        }

        /// <summary>
        /// Gets the Diagnostics child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<PubSubDiagnosticsRootTypeClient> GetDiagnosticsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            PubSubDiagnosticsRootTypeClient? existing = m_diagnostics;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Diagnostics", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            PubSubDiagnosticsRootTypeClient created = new PubSubDiagnosticsRootTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_diagnostics, created, null) ?? created;
        }

        /// <summary>
        /// Gets the PubSubCapablities child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<PubSubCapabilitiesTypeClient> GetPubSubCapablitiesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            PubSubCapabilitiesTypeClient? existing = m_pubSubCapablities;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "PubSubCapablities", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            PubSubCapabilitiesTypeClient created = new PubSubCapabilitiesTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_pubSubCapablities, created, null) ?? created;
        }

        /// <summary>
        /// Gets the PubSubConfiguration child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<PubSubConfigurationTypeClient> GetPubSubConfigurationAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            PubSubConfigurationTypeClient? existing = m_pubSubConfiguration;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "PubSubConfiguration", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            PubSubConfigurationTypeClient created = new PubSubConfigurationTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_pubSubConfiguration, created, null) ?? created;
        }

        /// <summary>
        /// Gets the PublishedDataSets child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<DataSetFolderTypeClient> GetPublishedDataSetsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            DataSetFolderTypeClient? existing = m_publishedDataSets;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "PublishedDataSets", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            DataSetFolderTypeClient created = new DataSetFolderTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_publishedDataSets, created, null) ?? created;
        }

        /// <summary>
        /// Gets the Status child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<PubSubStatusTypeClient> GetStatusAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            PubSubStatusTypeClient? existing = m_status;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "Status", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            PubSubStatusTypeClient created = new PubSubStatusTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_status, created, null) ?? created;
        }

        /// <summary>
        /// Gets the SubscribedDataSets child object.
        /// </summary>
        /// <param name="telemetry">The telemetry context to use.</param>
        public async ValueTask<SubscribedDataSetFolderTypeClient> GetSubscribedDataSetsAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            SubscribedDataSetFolderTypeClient? existing = m_subscribedDataSets;
            if (existing is not null)
            {
                return existing;
            }

            NodeId childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "SubscribedDataSets", ct).ConfigureAwait(false);
            if (childId.IsNull)
            {
                return null;
            }
            SubscribedDataSetFolderTypeClient created = new SubscribedDataSetFolderTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_subscribedDataSets, created, null) ?? created;
        }
        private FolderTypeClient m_dataSetClasses;
        private PubSubDiagnosticsRootTypeClient m_diagnostics;
        private PubSubCapabilitiesTypeClient m_pubSubCapablities;
        private PubSubConfigurationTypeClient m_pubSubConfiguration;
        private DataSetFolderTypeClient m_publishedDataSets;
        private PubSubStatusTypeClient m_status;
        private SubscribedDataSetFolderTypeClient m_subscribedDataSets;
    }

    #endregion
}
