/*
 * Wraps calls to the methods of a DataSetFolderType object on a server, reached through the
 * session held by the base client. Each method turns the well-known method id into a NodeId using
 * the session's namespace table. It then packs its inputs as Variants in the server's argument
 * order and awaits CallMethodAsync. The five add methods check the number of outputs and unpack
 * each one by position. A null output becomes the default value, while a non-null output of the
 * wrong type throws a ServiceResultException with BadUnexpectedError. The two remove methods await
 * the call and read no outputs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Opc.Ua.Client;

namespace Opc.Ua
{
    /// <summary>
    /// The DataSetFolderType ObjectType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class DataSetFolderTypeClient : FolderTypeClient
    {
        /// <inheritdoc/>
        public DataSetFolderTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <inheritdoc/>
        public async ValueTask<NodeId> AddDataSetFolderAsync(
            string name,
            CancellationToken ct = default)
        {
            // The method id is resolved against the session's namespace table, so the NodeId
            // matches the server's namespace indexes. The standard namespace URI and the method's
            // browse name are passed along with it. The single input is the folder name.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddDataSetFolder, ((IClientBase)Session).MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddDataSetFolder",
                ct,
                Variant.From(name)).ConfigureAwait(false);

            // Only too few outputs is an error here. Any outputs beyond the first are ignored.
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetFolder' returned fewer output arguments than expected.");
            }

            NodeId dataSetFolderNodeId;
            // A null output is not treated as an error, so a caller can receive a default NodeId
            // instead of an exception.
            if (outputArguments[0].IsNull)
            {
                // The default is returned as is, so callers should check it before using it as a
                // real node.
                dataSetFolderNodeId = default;
            }
            else
            if (!outputArguments[0].TryGetValue(out dataSetFolderNodeId))
            {
                // This is reached when the output is present but is not a NodeId, for example a
                // string.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddDataSetFolder' returned an unexpected value for output 'DataSetFolderNodeId'.");
            }

            return dataSetFolderNodeId;
        }

        /// <inheritdoc/>
        public async ValueTask<(NodeId DataSetNodeId, ConfigurationVersionDataType ConfigurationVersion, ArrayOf<StatusCode> AddResults)> AddPublishedDataItemsAsync(
            string name,
            ArrayOf<string> fieldNameAliases,
            ArrayOf<ushort> fieldFlags,
            ArrayOf<PublishedVariableDataType> variablesToAdd,
            CancellationToken ct = default)
        {
            // Scalars and arrays of built-in types are wrapped with Variant.From, and the array of
            // PublishedVariableDataType structures with Variant.FromStructure. The argument order
            // name, aliases, flags, variables must match the server method's inputs.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddPublishedDataItems, ((IClientBase)Session).MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddPublishedDataItems",
                ct,
                Variant.From(name),
                Variant.From(fieldNameAliases),
                Variant.From(fieldFlags),
                Variant.FromStructure(variablesToAdd)).ConfigureAwait(false);

            // Three outputs are required. For example, a reply with only two outputs has Count 2,
            // which is less than 3, so it throws even if both values are valid.
            if (outputArguments.Count < 3)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItems' returned fewer output arguments than expected.");
            }

            NodeId dataSetNodeId;
            // Output 0 is the new data set's NodeId. A null value gives the default NodeId.
            if (outputArguments[0].IsNull)
            {
                dataSetNodeId = default;
            }
            else
            if (!outputArguments[0].TryGetValue(out dataSetNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItems' returned an unexpected value for output 'DataSetNodeId'.");
            }

            // ConfigurationVersion is a structure, so its TryGetValue call also takes the
            // session's message context to decode it. The simpler NodeId and StatusCode reads do
            // not take it.
            ConfigurationVersionDataType configurationVersion;
            if (outputArguments[1].IsNull)
            {
                configurationVersion = default;
            }
            else
            if (!outputArguments[1].TryGetValue(out configurationVersion, ((IClientBase)Session).MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItems' returned an unexpected value for output 'ConfigurationVersion'.");
            }

            // Output 2 holds the per-variable status codes. A null value gives a default array
            // rather than an empty list, so callers should allow for that.
            ArrayOf<StatusCode> addResults;
            if (outputArguments[2].IsNull)
            {
                addResults = default;
            }
            else
            if (!outputArguments[2].TryGetValue(out addResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItems' returned an unexpected value for output 'AddResults'.");
            }

            // The tuple elements follow the server's output order: node id, configuration version,
            // results.
            return (dataSetNodeId, configurationVersion, addResults);
        }

        /// <inheritdoc/>
        public async ValueTask<(NodeId DataSetNodeId, ArrayOf<StatusCode> AddResults)> AddPublishedDataItemsTemplateAsync(
            string name,
            DataSetMetaDataType dataSetMetaData,
            ArrayOf<PublishedVariableDataType> variablesToAdd,
            CancellationToken ct = default)
        {
            // This is the only argument checked for null before the server call. The name and
            // variablesToAdd are sent without checks.
            if (dataSetMetaData == null) throw new ArgumentNullException(nameof(dataSetMetaData));

            // The metadata and the variable list are both structures, so both go through
            // Variant.FromStructure.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddPublishedDataItemsTemplate, ((IClientBase)Session).MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddPublishedDataItemsTemplate",
                ct,
                Variant.From(name),
                Variant.FromStructure(dataSetMetaData),
                Variant.FromStructure(variablesToAdd)).ConfigureAwait(false);

            // Two outputs are expected. Unlike AddPublishedDataItems, there is no
            // ConfigurationVersion among them.
            if (outputArguments.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItemsTemplate' returned fewer output arguments than expected.");
            }

            NodeId dataSetNodeId;
            if (outputArguments[0].IsNull)
            {
                dataSetNodeId = default;
            }
            else
            if (!outputArguments[0].TryGetValue(out dataSetNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItemsTemplate' returned an unexpected value for output 'DataSetNodeId'.");
            }

            // Output 1 holds the status codes for each added variable. Here it sits at index 1
            // instead of 2.
            ArrayOf<StatusCode> addResults;
            if (outputArguments[1].IsNull)
            {
                addResults = default;
            }
            else
            if (!outputArguments[1].TryGetValue(out addResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedDataItemsTemplate' returned an unexpected value for output 'AddResults'.");
            }

            // The tuple follows the output order, node id first.
            return (dataSetNodeId, addResults);
        }

        /// <inheritdoc/>
        public async ValueTask<(ConfigurationVersionDataType ConfigurationVersion, NodeId DataSetNodeId)> AddPublishedEventsAsync(
            string name,
            NodeId eventNotifier,
            ArrayOf<string> fieldNameAliases,
            ArrayOf<ushort> fieldFlags,
            ArrayOf<SimpleAttributeOperand> selectedFields,
            ContentFilter filter,
            CancellationToken ct = default)
        {
            // The filter is checked before the server call, so a null filter fails locally without
            // a round trip.
            if (filter == null) throw new ArgumentNullException(nameof(filter));

            // There are six inputs in server order. The event notifier NodeId goes through
            // Variant.From, and the selected fields and the filter go through
            // Variant.FromStructure.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddPublishedEvents, ((IClientBase)Session).MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddPublishedEvents",
                ct,
                Variant.From(name),
                Variant.From(eventNotifier),
                Variant.From(fieldNameAliases),
                Variant.From(fieldFlags),
                Variant.FromStructure(selectedFields),
                Variant.FromStructure(filter)).ConfigureAwait(false);

            // At least two outputs are required; any extra outputs are ignored.
            if (outputArguments.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEvents' returned fewer output arguments than expected.");
            }

            // Here the configuration version is output 0 and the node id is output 1. This is the
            // reverse of AddPublishedDataItems, and the returned tuple keeps that order.
            ConfigurationVersionDataType configurationVersion;
            if (outputArguments[0].IsNull)
            {
                configurationVersion = default;
            }
            else
            if (!outputArguments[0].TryGetValue(out configurationVersion, ((IClientBase)Session).MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEvents' returned an unexpected value for output 'ConfigurationVersion'.");
            }

            // Output 1 is the data set's NodeId. A null value gives the default NodeId, as in the
            // other add methods.
            NodeId dataSetNodeId;
            if (outputArguments[1].IsNull)
            {
                dataSetNodeId = default;
            }
            else
            if (!outputArguments[1].TryGetValue(out dataSetNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEvents' returned an unexpected value for output 'DataSetNodeId'.");
            }

            // Callers that deconstruct the result must expect the version first.
            return (configurationVersion, dataSetNodeId);
        }

        /// <inheritdoc/>
        public async ValueTask<NodeId> AddPublishedEventsTemplateAsync(
            string name,
            DataSetMetaDataType dataSetMetaData,
            NodeId eventNotifier,
            ArrayOf<SimpleAttributeOperand> selectedFields,
            ContentFilter filter,
            CancellationToken ct = default)
        {
            // Both structure arguments are checked here before any call is made. The metadata is
            // checked first, so if both are null the exception names dataSetMetaData.
            if (dataSetMetaData == null) throw new ArgumentNullException(nameof(dataSetMetaData));
            if (filter == null) throw new ArgumentNullException(nameof(filter));

            // There are five inputs: name, metadata, notifier, selected fields and filter. No
            // field aliases or flags are sent, since the template metadata is passed instead.
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_AddPublishedEventsTemplate, ((IClientBase)Session).MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddPublishedEventsTemplate",
                ct,
                Variant.From(name),
                Variant.FromStructure(dataSetMetaData),
                Variant.From(eventNotifier),
                Variant.FromStructure(selectedFields),
                Variant.FromStructure(filter)).ConfigureAwait(false);

            // One output is required, the new data set's NodeId.
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEventsTemplate' returned fewer output arguments than expected.");
            }

            NodeId dataSetNodeId;
            if (outputArguments[0].IsNull)
            {
                // A null output again yields the default NodeId.
                dataSetNodeId = default;
            }
            else
            if (!outputArguments[0].TryGetValue(out dataSetNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddPublishedEventsTemplate' returned an unexpected value for output 'DataSetNodeId'.");
            }

            // Only the node id is returned. This method exposes no configuration version or status
            // array.
            return dataSetNodeId;
        }

        /// <inheritdoc/>
        public async ValueTask RemoveDataSetFolderAsync(
            NodeId dataSetFolderNodeId,
            CancellationToken ct = default)
        {
            // The folder NodeId is the only input. The returned output array is discarded, so
            // completion carries no value to the caller.
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_RemoveDataSetFolder, ((IClientBase)Session).MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "RemoveDataSetFolder",
                ct,
                Variant.From(dataSetFolderNodeId)).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async ValueTask RemovePublishedDataSetAsync(
            NodeId dataSetNodeId,
            CancellationToken ct = default)
        {
            // The only input is the NodeId of the published data set to remove. The outputs are
            // not read, just as in RemoveDataSetFolderAsync.
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.DataSetFolderType_RemovePublishedDataSet, ((IClientBase)Session).MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "RemovePublishedDataSet",
                ct,
                Variant.From(dataSetNodeId)).ConfigureAwait(false);
        }
    }
}
