using System;
using System.Threading;
using System.Threading.Tasks;
#if NET8_0_OR_GREATER
#endif
#pragma warning disable CS1591

namespace Opc.Ua
{
    #region DataSetFolderTypeClient Class
    /// <summary>
    /// DataSetFolderType (http://opcfoundation.org/UA/PublishSubscribe_v201/)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class DataSetFolderTypeClient : FolderTypeClient
    {
        /// <inheritdoc/>
        public DataSetFolderTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// NamespaceUri: http://opcfoundation.org/UA/
        /// AddDataSetFolder
        /// </summary>
        /// <param name="name">A <see cref="string"/> value</param>
        public async ValueTask<NodeId> AddDataSetFolderAsync(
            string name,
            CancellationToken ct = default)
        {
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddDataSetFolder, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddDataSetFolder",
                ct,
                Variant.From(name)).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetFolder' returned fewer output arguments than expected.");
            }

            NodeId dataSetFolderNodeId = outputArguments[0].IsNull
                ? default
                : outputArguments[0].TryGetValue(out NodeId value)
                    ? value
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetFolder' returned an unexpected value for output 'DataSetFolderNodeId'.");

            return dataSetFolderNodeId;
        }

        /// <summary>
        /// NamespaceUri: http://opcfoundation.org/UA/
        /// AddPublishedDataItems
        /// </summary>
        /// <param name="name">A <see cref="string"/> value</param>
        /// <param name="fieldNameAliases">A <see cref="string"/> array value</param>
        /// <param name="fieldFlags">A <see cref="ushort"/> array value</param>
        /// <param name="variablesToAdd">A <see cref="PublishedVariableDataType"/> array value</param>
        public async ValueTask<(NodeId dataSetNodeId, ConfigurationVersionDataType configurationVersion, ArrayOf<StatusCode> addResults)> AddPublishedDataItemsAsync(
            string name,
            ArrayOf<string> fieldNameAliases,
            ArrayOf<ushort> fieldFlags,
            ArrayOf<PublishedVariableDataType> variablesToAdd,
            CancellationToken ct = default)
        {
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddPublishedDataItems, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddPublishedDataItems",
                ct,
                Variant.From(name),
                Variant.From(fieldNameAliases),
                Variant.From(fieldFlags),
                Variant.FromStructure(variablesToAdd)).ConfigureAwait(false);

            if (outputArguments.Count < 3)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItems' returned fewer output arguments than expected.");
            }

            NodeId dataSetNodeId = outputArguments[0].IsNull
                ? default
                : outputArguments[0].TryGetValue(out NodeId dataSetNodeIdOutVar)
                    ? dataSetNodeIdOutVar
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItems' returned an unexpected value for output 'DataSetNodeId'.");

            ConfigurationVersionDataType configurationVersion = outputArguments[1].IsNull
                ? default
                : outputArguments[1].TryGetValue(out ConfigurationVersionDataType configurationVersionOutVar, Session.MessageContext)
                    ? configurationVersionOutVar
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItems' returned an unexpected value for output 'ConfigurationVersion'.");

            ArrayOf<StatusCode> addResults = outputArguments[2].IsNull
                ? default
                : outputArguments[2].TryGetValue(out ArrayOf<StatusCode> addResultsOutVar)
                    ? addResultsOutVar
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItems' returned an unexpected value for output 'AddResults'.");

            return (dataSetNodeId, configurationVersion, addResults);
        }

        /// <summary>
        /// NamespaceUri: http://opcfoundation.org/UA/
        /// AddPublishedDataItemsTemplate
        /// </summary>
        /// <param name="name">A <see cref="string"/> value</param>
        /// <param name="dataSetMetaData">A <see cref="DataSetMetaDataType"/> value</param>
        /// <param name="variablesToAdd">A <see cref="PublishedVariableDataType"/> array value</param>
        public async ValueTask<(NodeId dataSetNodeId, ArrayOf<StatusCode> addResults)> AddPublishedDataItemsTemplateAsync(
            string name,
            DataSetMetaDataType dataSetMetaData,
            ArrayOf<PublishedVariableDataType> variablesToAdd,
            CancellationToken ct = default)
        {
            if (dataSetMetaData is null)
            {
                throw new ArgumentNullException(nameof(dataSetMetaData));
            }

            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddPublishedDataItemsTemplate, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddPublishedDataItemsTemplate",
                ct,
                Variant.From(name),
                Variant.FromStructure(dataSetMetaData),
                Variant.FromStructure(variablesToAdd)).ConfigureAwait(false);

            if (outputArguments.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItemsTemplate' returned fewer output arguments than expected.");
            }

            NodeId dataSetNodeId = outputArguments[0].IsNull
                ? default
                : outputArguments[0].TryGetValue(out NodeId dataSetNodeIdOutVar)
                    ? dataSetNodeIdOutVar
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItemsTemplate' returned an unexpected value for output 'DataSetNodeId'.");

            ArrayOf<StatusCode> addResults = outputArguments[1].IsNull
                ? default
                : outputArguments[1].TryGetValue(out ArrayOf<StatusCode> addResultsOutVar)
                    ? addResultsOutVar
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItemsTemplate' returned an unexpected value for output 'AddResults'.");

            return (dataSetNodeId, addResults);
        }

        /// <summary>
        /// NamespaceUri: http://opcfoundation.org/UA/
        /// AddPublishedEvents
        /// </summary>
        /// <param name="name">A <see cref="string"/> value</param>
        /// <param name="eventNotifier">The <see cref="NodeId"/> value</param>
        /// <param name="fieldNameAliases">A <see cref="string"/> array value</param>
        /// <param name="fieldFlags">A <see cref="ushort"/> array value</param>
        /// <param name="selectedFields">A <see cref="SimpleAttributeOperand"/> array value</param>
        /// <param name="filter">A <see cref="ContentFilter"/> value</param>
        public async ValueTask<(ConfigurationVersionDataType configurationVersion, NodeId dataSetNodeId)> AddPublishedEventsAsync(
            string name,
            NodeId eventNotifier,
            ArrayOf<string> fieldNameAliases,
            ArrayOf<ushort> fieldFlags,
            ArrayOf<SimpleAttributeOperand> selectedFields,
            ContentFilter filter,
            CancellationToken ct = default)
        {
            if (filter is null)
            {
                throw new ArgumentNullException(nameof(filter));
            }

            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddPublishedEvents, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddPublishedEvents",
                ct,
                Variant.From(name),
                Variant.From(eventNotifier),
                Variant.From(fieldNameAliases),
                Variant.From(fieldFlags),
                Variant.FromStructure(selectedFields),
                Variant.FromStructure(filter)).ConfigureAwait(false);

            if (outputArguments.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEvents' returned fewer output arguments than expected.");
            }

            ConfigurationVersionDataType configurationVersion = outputArguments[0].IsNull
                ? default
                : outputArguments[0].TryGetValue(out ConfigurationVersionDataType configurationVersionOutVar, Session.MessageContext)
                    ? configurationVersionOutVar
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEvents' returned an unexpected value for output 'ConfigurationVersion'.");

            NodeId dataSetNodeId = outputArguments[1].IsNull
                ? default
                : outputArguments[1].TryGetValue(out NodeId dataSetNodeIdOutVar)
                    ? dataSetNodeIdOutVar
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEvents' returned an unexpected value for output 'DataSetNodeId'.");

            return (configurationVersion, dataSetNodeId);
        }

        /// <summary>
        /// NamespaceUri: http://opcfoundation.org/UA/
        /// AddPublishedEventsTemplate
        /// </summary>
        /// <param name="name">A <see cref="string"/> value</param>
        /// <param name="dataSetMetaData">A <see cref="DataSetMetaDataType"/> value</param>
        /// <param name="eventNotifier">The <see cref="NodeId"/> value</param>
        /// <param name="selectedFields">A <see cref="SimpleAttributeOperand"/> array value</param>
        /// <param name="filter">A <see cref="ContentFilter"/> value</param>
        public async ValueTask<NodeId> AddPublishedEventsTemplateAsync(
            string name,
            DataSetMetaDataType dataSetMetaData,
            NodeId eventNotifier,
            ArrayOf<SimpleAttributeOperand> selectedFields,
            ContentFilter filter,
            CancellationToken ct = default)
        {
            if (dataSetMetaData is null)
            {
                throw new ArgumentNullException(nameof(dataSetMetaData));
            }

            if (filter is null)
            {
                throw new ArgumentNullException(nameof(filter));
            }

            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddPublishedEventsTemplate, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddPublishedEventsTemplate",
                ct,
                Variant.From(name),
                Variant.FromStructure(dataSetMetaData),
                Variant.From(eventNotifier),
                Variant.FromStructure(selectedFields),
                Variant.FromStructure(filter)).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEventsTemplate' returned fewer output arguments than expected.");
            }

            NodeId dataSetNodeId = outputArguments[0].IsNull
                ? default
                : outputArguments[0].TryGetValue(out NodeId value)
                    ? value
                    : throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEventsTemplate' returned an unexpected value for output 'DataSetNodeId'.");

            return dataSetNodeId;
        }

        /// <summary>
        /// NamespaceUri: http://opcfoundation.org/UA/
        /// RemoveDataSetFolder
        /// </summary>
        /// <param name="dataSetFolderNodeId">The <see cref="NodeId"/> value</param>
        public async ValueTask RemoveDataSetFolderAsync(
            NodeId dataSetFolderNodeId,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_RemoveDataSetFolder, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveDataSetFolder",
                ct,
                Variant.From(dataSetFolderNodeId)).ConfigureAwait(false);
        }

        /// <summary>
        /// NamespaceUri: http://opcfoundation.org/UA/
        /// RemovePublishedDataSet
        /// </summary>
        /// <param name="dataSetNodeId">The <see cref="NodeId"/> value</param>
        public async ValueTask RemovePublishedDataSetAsync(
            NodeId dataSetNodeId,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_RemovePublishedDataSet, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemovePublishedDataSet",
                ct,
                Variant.From(dataSetNodeId)).ConfigureAwait(false);
        }
    }
    #endregion
}//namespace
