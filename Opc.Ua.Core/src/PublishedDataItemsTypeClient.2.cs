#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS8618 // Non-nullable property/field must contain a non-null value (OPC UA types with XmlEncoder are safe)
#pragma warning disable CS0164 // This label has not been referenced
#pragma warning disable CS8603 // Possible null reference return (XmlEncoder decode result)

using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A client class for the PublishedDataItemsType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PublishedDataItemsTypeClient : PublishedDataSetTypeClient
    {
        public PublishedDataItemsTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the AddVariables method.
        /// </summary>
        public async ValueTask<(ConfigurationVersionDataType NewConfigurationVersion, ArrayOf<StatusCode> AddResults)> AddVariablesAsync(
            ConfigurationVersionDataType configurationVersion,
            ArrayOf<string> fieldNameAliases,
            ArrayOf<bool> promotedFields,
            ArrayOf<PublishedVariableDataType> variablesToAdd,
            CancellationToken ct = default)
        {
            if (configurationVersion is null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }

            var response = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PublishedDataItemsType_AddVariables, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddVariables",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.From(fieldNameAliases),
                Variant.From(promotedFields),
                Variant.FromStructure(variablesToAdd)).ConfigureAwait(false);

            if (response.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddVariables' returned fewer output arguments than expected.");
            }

            ConfigurationVersionDataType newConfigurationVersion1;
            if (response[0].IsNull)
            {
                newConfigurationVersion1 = default!;
            }
            else if (!response[0].TryGetValue<ConfigurationVersionDataType>(out newConfigurationVersion1, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddVariables' returned an unexpected value for output 'NewConfigurationVersion'.");
            }
            ArrayOf<StatusCode> addResults2;
            if (response[1].IsNull)
            {
                addResults2 = default;
            }
            else if (!response[1].TryGetValue(out addResults2))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddVariables' returned an unexpected value for output 'AddResults'.");
            }

            return (newConfigurationVersion1, addResults2);
        }

        /// <summary>
        /// Calls the RemoveVariables method.
        /// </summary>
        public async ValueTask<(ConfigurationVersionDataType NewConfigurationVersion, ArrayOf<StatusCode> RemoveResults)> RemoveVariablesAsync(
            ConfigurationVersionDataType configurationVersion,
            ArrayOf<uint> variablesToRemove,
            CancellationToken ct = default)
        {
            if (configurationVersion is null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }

            var response = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PublishedDataItemsType_RemoveVariables, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveVariables",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.From(variablesToRemove)).ConfigureAwait(false);

            if (response.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveVariables' returned fewer output arguments than expected.");
            }

            ConfigurationVersionDataType newConfigurationVersion1;
            if (response[0].IsNull)
            {
                newConfigurationVersion1 = default!;
            }
            else if (!response[0].TryGetValue<ConfigurationVersionDataType>(out newConfigurationVersion1, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveVariables' returned an unexpected value for output 'NewConfigurationVersion'.");
            }
            ArrayOf<StatusCode> removeResults2;
            if (response[1].IsNull)
            {
                removeResults2 = default;
            }
            else if (!response[1].TryGetValue(out removeResults2))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveVariables' returned an unexpected value for output 'RemoveResults'.");
            }

            return (newConfigurationVersion1, removeResults2);
        }
    }
}
