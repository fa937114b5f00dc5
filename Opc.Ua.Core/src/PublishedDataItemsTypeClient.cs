using System;
using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client facet over an OPC UA PublishedDataItemsType instance.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PublishedDataItemsTypeClient : PublishedDataSetTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PublishedDataItemsTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session used to communicate with the server.</param>
        /// <param name="objectId">The node ID of the underlying OPC UA object instance.</param>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        public PublishedDataItemsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the OPC UA AddVariables method on the server.
        /// </summary>
        /// <param name="configurationVersion">The configuration version of the PublishedDataSet.</param>
        /// <param name="fieldNameAliases">An array with the field name aliases for the PublishedVariableDataType.</param>
        /// <param name="promotedFields">An array with PromotedField flags for the PublishedVariableDataType.</param>
        /// <param name="variablesToAdd">The variables added to the PublishedDataSet.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<(ConfigurationVersionDataType newConfigurationVersion, ArrayOf<StatusCode> addResults)> AddVariablesAsync(ConfigurationVersionDataType configurationVersion, ArrayOf<string> fieldNameAliases, ArrayOf<bool> promotedFields, ArrayOf<PublishedVariableDataType> variablesToAdd, CancellationToken ct = default)
        {
            if (configurationVersion is null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }

            ArrayOf<Variant> outputs = (await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PublishedDataItemsType_AddVariables, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddVariables",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.From(fieldNameAliases),
                Variant.From(promotedFields),
                Variant.FromStructure(variablesToAdd)).ConfigureAwait(false));
            if (outputs.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddVariables' returned fewer output arguments than expected.");
            }
            ConfigurationVersionDataType newConfigurationVersion;
            if (outputs[0].IsNull)
            {
                newConfigurationVersion = null;
            }
            else if (!outputs[0].TryGetValue(out newConfigurationVersion, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddVariables' returned an unexpected value for output 'NewConfigurationVersion'.");
            }
            ArrayOf<StatusCode> addResults;
            if (outputs[1].IsNull)
            {
                addResults = default;
            }
            else if (!outputs[1].TryGetValue(out addResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddVariables' returned an unexpected value for output 'AddResults'.");
            }
            return (newConfigurationVersion: newConfigurationVersion, addResults: addResults);
        }

        /// <summary>
        /// Invokes the OPC UA RemoveVariables method on the server.
        /// </summary>
        /// <param name="configurationVersion">The configuration version of the PublishedDataSet.</param>
        /// <param name="variablesToRemove">The variables removed from the PublishedDataSet.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<(ConfigurationVersionDataType newConfigurationVersion, ArrayOf<StatusCode> removeResults)> RemoveVariablesAsync(ConfigurationVersionDataType configurationVersion, ArrayOf<uint> variablesToRemove, CancellationToken ct = default)
        {
            if (configurationVersion is null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }

            ArrayOf<Variant> outputs = (await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PublishedDataItemsType_RemoveVariables, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "RemoveVariables",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.From(variablesToRemove)).ConfigureAwait(false));
            if (outputs.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveVariables' returned fewer output arguments than expected.");
            }
            ConfigurationVersionDataType newConfigurationVersion;
            if (outputs[0].IsNull)
            {
                newConfigurationVersion = null;
            }
            else if (!outputs[0].TryGetValue(out newConfigurationVersion, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveVariables' returned an unexpected value for output 'NewConfigurationVersion'.");
            }
            ArrayOf<StatusCode> removeResults;
            if (outputs[1].IsNull)
            {
                removeResults = default;
            }
            else if (!outputs[1].TryGetValue(out removeResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveVariables' returned an unexpected value for output 'RemoveResults'.");
            }
            return (newConfigurationVersion: newConfigurationVersion, removeResults: removeResults);
        }

    }
}
