using System;
using System.Threading;
using System.Threading.Tasks;
namespace Opc.Ua
{
    /// <summary>
    /// An optional server-hosted object that exposes the configuration access APIs.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubConfigurationTypeClient : FileTypeClient
    {
        public PubSubConfigurationTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Closes the file and commits the configuration changes.
        /// </summary>
        /// <param name="fileHandle">No description available.</param>
        /// <param name="requireCompleteUpdate">No description available.</param>
        /// <param name="configurationReferences">No description available.</param>
        /// <returns>No description available.</returns>
        public async ValueTask<(bool ChangesApplied, ArrayOf<StatusCode> ReferencesResults, ArrayOf<PubSubConfigurationValueDataType> ConfigurationValues, ArrayOf<NodeId> ConfigurationObjects)> CloseAndUpdateAsync(uint fileHandle, bool requireCompleteUpdate, ArrayOf<PubSubConfigurationRefDataType> configurationReferences, CancellationToken ct = default)
        {
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubConfigurationType_CloseAndUpdate, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "CloseAndUpdate", ct, Variant.From(fileHandle), Variant.From(requireCompleteUpdate), Variant.FromStructure(configurationReferences)).ConfigureAwait(false);

            if (output.Count < 4)
            {
                throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned fewer output arguments than expected.");
            }
            bool changesApplied = output[0].IsNull
                ? false
                : output[0].TryGetValue(out bool tmpChangesApplied)
                    ? tmpChangesApplied
                    : throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned an unexpected value for output 'ChangesApplied'.");
            ArrayOf<StatusCode> tmpReferencesResults = default;
            ArrayOf<StatusCode> referencesResults = output[1].IsNull
                ? default
                : output[1].TryGetValue(ref tmpReferencesResults)
                    ? tmpReferencesResults
                    : throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned an unexpected value for output 'ReferencesResults'.");
            ArrayOf<PubSubConfigurationValueDataType> tmpConfigurationValues = default;
            ArrayOf<PubSubConfigurationValueDataType> configurationValues = output[2].IsNull
                ? default
                : output[2].TryGetValue<PubSubConfigurationValueDataType>(ref tmpConfigurationValues, Session.MessageContext)
                    ? tmpConfigurationValues
                    : throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned an unexpected value for output 'ConfigurationValues'.");
            ArrayOf<NodeId> tmpConfigurationObjects = default;
            ArrayOf<NodeId> configurationObjects = output[3].IsNull
                ? default
                : output[3].TryGetValue(ref tmpConfigurationObjects)
                    ? tmpConfigurationObjects
                    : throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned an unexpected value for output 'ConfigurationObjects'.");

            return (changesApplied, referencesResults, configurationValues, configurationObjects);
        }

        /// <summary>
        /// Reserves objects ids for DataSetWriters and WriterGroup in a TransportProfile.
        /// </summary>
        /// <param name="transportProfileUri">
        /// URI of a TransportProfile. 
        /// If set to server's default TransportProfile the method 
        /// will return BadInvalidArgument error.
        /// </param>
        /// <param name="numReqWriterGroupIds">
        /// Number of the requested WriterGroupIds. 
        /// Value of zero means that no WriterGroupIds are requested.
        /// </param>
        /// <param name="numReqDataSetWriterIds">
        /// Number of the requested DataSetWriters
        /// Value of zero means that no DataSetWriterIds are requested.
        /// </param>
        /// <returns>No description available.</returns>
        public async ValueTask<(Variant ReservationHandle, ArrayOf<ushort> WriterGroupIds, ArrayOf<ushort> DataSetWriterIds)> ReserveIdsAsync(string transportProfileUri, ushort numReqWriterGroupIds, ushort numReqDataSetWriterIds, CancellationToken ct = default)
        {
            var output = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PubSubConfigurationType_ReserveIds, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "ReserveIds", ct, Variant.From(transportProfileUri), Variant.From(numReqWriterGroupIds), Variant.From(numReqDataSetWriterIds)).ConfigureAwait(false);

            if (output.Count < 3)
            {
                throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'ReserveIds' returned fewer output arguments than expected.");
            }
            Variant reservationHandle = output[0];
            ArrayOf<ushort> tmpWriterGroupIds = default;
            ArrayOf<ushort> writerGroupIds = output[1].IsNull
                ? default
                : output[1].TryGetValue(ref tmpWriterGroupIds)
                    ? tmpWriterGroupIds
                    : throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'ReserveIds' returned an unexpected value for output 'WriterGroupIds'.");
            ArrayOf<ushort> tmpDataSetWriterIds = default;
            ArrayOf<ushort> dataSetWriterIds = output[2].IsNull
                ? default
                : output[2].TryGetValue(ref tmpDataSetWriterIds)
                    ? tmpDataSetWriterIds
                    : throw new ServiceResultException((StatusCode)StatusCodes.BadUnexpectedError, "Method 'ReserveIds' returned an unexpected value for output 'DataSetWriterIds'.");

            return (reservationHandle, writerGroupIds, dataSetWriterIds);
        }
    }
}
