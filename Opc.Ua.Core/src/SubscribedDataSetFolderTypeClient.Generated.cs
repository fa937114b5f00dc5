#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{

    #region SubscribedDataSetFolderTypeClient Class
    #if (!OPCUA_EXCLUDE_SubscribedDataSetFolderTypeClient)
    /// <summary>
    /// Client for SubscribedDataSetFolderType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class SubscribedDataSetFolderTypeClient : FolderTypeClient
    {
        #region Constructors, Destructor, Initialization

        /// <summary>
        /// Creates an instance of the client based on a session and nodeId.
        /// </summary>
        /// <param name="session"> The session to use. </param>
        /// <param name="objectId"> The object identifier of the current object instance. </param>
        /// <param name="telemetry"> The telemetry context. </param>
        public SubscribedDataSetFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Invokes the AddDataSetFolder method.
        /// </summary>
        /// <param name="name"> The 'Name' parameter. </param>
        /// <param name="ct"> Cancellation token to observe. </param>
        /// <returns> The DataSetFolderNodeId value. </returns>
        public async ValueTask<NodeId> AddDataSetFolderAsync(string name, CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArgs = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.SubscribedDataSetFolderType_AddDataSetFolder, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddDataSetFolder",
                ct,
                Variant.From(name)).ConfigureAwait(false);

            if (outputArgs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetFolder' returned fewer output arguments than expected.");
            }

            NodeId dataSetFolderNodeId = default;
            if (!outputArgs[0].IsNull && !outputArgs[0].TryGetValue(out dataSetFolderNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetFolder' returned an unexpected value for output 'DataSetFolderNodeId'.");
            }
            return dataSetFolderNodeId;
        }

        /// <summary>
        /// Invokes the AddSubscribedDataSet method.
        /// </summary>
        /// <param name="subscribedDataSet"> The 'SubscribedDataSet' parameter. </param>
        /// <param name="ct"> Cancellation token to observe. </param>
        /// <returns> The SubscribedDataSetNodeId value. </returns>
        public async ValueTask<NodeId> AddSubscribedDataSetAsync(StandaloneSubscribedDataSetDataType subscribedDataSet, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(subscribedDataSet);
            ArrayOf<Variant> outputArgs = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.SubscribedDataSetFolderType_AddSubscribedDataSet, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddSubscribedDataSet",
                ct,
                Variant.FromStructure(subscribedDataSet)).ConfigureAwait(false);

            if (outputArgs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddSubscribedDataSet' returned fewer output arguments than expected.");
            }

            NodeId subscribedDataSetNodeId = default;
            if (!outputArgs[0].IsNull && !outputArgs[0].TryGetValue(out subscribedDataSetNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddSubscribedDataSet' returned an unexpected value for output 'SubscribedDataSetNodeId'.");
            }
            return subscribedDataSetNodeId;
        }

        /// <summary>
        /// Invokes the RemoveDataSetFolder method.
        /// </summary>
        /// <param name="dataSetFolderNodeId"> The 'DataSetFolderNodeId' parameter. </param>
        /// <param name="ct"> Cancellation token to observe. </param>
        public async ValueTask RemoveDataSetFolderAsync(NodeId dataSetFolderNodeId, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.SubscribedDataSetFolderType_RemoveDataSetFolder, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveDataSetFolder",
                ct,
                Variant.From(dataSetFolderNodeId)).ConfigureAwait(false);

        }

        /// <summary>
        /// Invokes the RemoveSubscribedDataSet method.
        /// </summary>
        /// <param name="subscribedDataSetNodeId"> The 'SubscribedDataSetNodeId' parameter. </param>
        /// <param name="ct"> Cancellation token to observe. </param>
        public async ValueTask RemoveSubscribedDataSetAsync(NodeId subscribedDataSetNodeId, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.SubscribedDataSetFolderType_RemoveSubscribedDataSet, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveSubscribedDataSet",
                ct,
                Variant.From(subscribedDataSetNodeId)).ConfigureAwait(false);

        }
        #endregion
    }
    #endif
    #endregion

}
