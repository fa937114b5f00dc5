using System;
using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client facet over an OPC UA PublishedEventsType instance.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PublishedEventsTypeClient : PublishedDataSetTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PublishedEventsTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session used to communicate with the server.</param>
        /// <param name="objectId">The node ID of the underlying OPC UA object instance.</param>
        /// <param name="telemetry">The telemetry context for logging and tracing.</param>
        public PublishedEventsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the OPC UA ModifyFieldSelection method on the server.
        /// </summary>
        /// <param name="configurationVersion">The configuration version of the PublishedDataSet.</param>
        /// <param name="fieldNameAliases">An array with the field name aliases for the PublishedVariableDataType.</param>
        /// <param name="promotedFields">An array with PromotedField flags for the PublishedVariableDataType.</param>
        /// <param name="selectedFields">An array with selected fields.</param>
        /// <param name="ct">A cancellation token used to cancel the call.</param>
        /// <returns>On success: a completed task. On failure: a task that rethrows the failure.</returns>
        public async ValueTask<ConfigurationVersionDataType> ModifyFieldSelectionAsync(ConfigurationVersionDataType configurationVersion, ArrayOf<string> fieldNameAliases, ArrayOf<bool> promotedFields, ArrayOf<SimpleAttributeOperand> selectedFields, CancellationToken ct = default)
        {
            if (configurationVersion is null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }

            ArrayOf<Variant> outputs = (await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PublishedEventsType_ModifyFieldSelection, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "ModifyFieldSelection",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.From(fieldNameAliases),
                Variant.From(promotedFields),
                Variant.FromStructure(selectedFields)).ConfigureAwait(false));
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ModifyFieldSelection' returned fewer output arguments than expected.");
            }
            ConfigurationVersionDataType newConfigurationVersion;
            if (outputs[0].IsNull)
            {
                newConfigurationVersion = null;
            }
            else if (!outputs[0].TryGetValue(out newConfigurationVersion, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ModifyFieldSelection' returned an unexpected value for output 'NewConfigurationVersion'.");
            }
            return newConfigurationVersion;
        }

    }
}
