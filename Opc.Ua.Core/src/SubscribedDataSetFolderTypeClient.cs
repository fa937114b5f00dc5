using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class SubscribedDataSetFolderTypeClient : FolderTypeClient
    {
        public SubscribedDataSetFolderTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        /// <summary>
        /// Calls AddDataSetFolder on this object.
        /// </summary>
        public async ValueTask<NodeId> AddDataSetFolderAsync(
            string name,
            CancellationToken ct = default)
        {
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.SubscribedDataSetFolderType_AddDataSetFolder, Session!.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddDataSetFolder",
                ct,
                [Variant.From(name)]
                ).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetFolder' returned fewer output arguments than expected.");
            }
            NodeId dataSetFolderNodeId;
            if (outputArguments[0].IsNull)
            {
                dataSetFolderNodeId = default;
            }
            else if (!outputArguments[0].TryGetValue(out dataSetFolderNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetFolder' returned an unexpected value for output 'DataSetFolderNodeId'.");
            }
            return dataSetFolderNodeId;
        }
        /// <summary>
        /// Calls AddSubscribedDataSet on this object.
        /// </summary>
        public async ValueTask<NodeId> AddSubscribedDataSetAsync(
            StandaloneSubscribedDataSetDataType subscribedDataSet,
            CancellationToken ct = default)
        {
            if (subscribedDataSet == null)
            {
                throw new ArgumentNullException(nameof(subscribedDataSet));
            }
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.SubscribedDataSetFolderType_AddSubscribedDataSet, Session!.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddSubscribedDataSet",
                ct,
                [Variant.FromStructure(subscribedDataSet)]
                ).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddSubscribedDataSet' returned fewer output arguments than expected.");
            }
            NodeId subscribedDataSetNodeId;
            if (outputArguments[0].IsNull)
            {
                subscribedDataSetNodeId = default;
            }
            else if (!outputArguments[0].TryGetValue(out subscribedDataSetNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddSubscribedDataSet' returned an unexpected value for output 'SubscribedDataSetNodeId'.");
            }
            return subscribedDataSetNodeId;
        }
        /// <summary>
        /// Calls RemoveDataSetFolder on this object.
        /// </summary>
        public async ValueTask RemoveDataSetFolderAsync(
            NodeId dataSetFolderNodeId,
            CancellationToken ct = default)
        {
            _ = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.SubscribedDataSetFolderType_RemoveDataSetFolder, Session!.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveDataSetFolder",
                ct,
                [Variant.From(dataSetFolderNodeId)]
                ).ConfigureAwait(false);
        }
        /// <summary>
        /// Calls RemoveSubscribedDataSet on this object.
        /// </summary>
        public async ValueTask RemoveSubscribedDataSetAsync(
            NodeId subscribedDataSetNodeId,
            CancellationToken ct = default)
        {
            _ = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.SubscribedDataSetFolderType_RemoveSubscribedDataSet, Session!.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveSubscribedDataSet",
                ct,
                [Variant.From(subscribedDataSetNodeId)]
                ).ConfigureAwait(false);
        }
    }
}
