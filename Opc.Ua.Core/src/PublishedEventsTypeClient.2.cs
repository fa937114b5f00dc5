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
    /// A client class for the PublishedEventsType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PublishedEventsTypeClient : PublishedDataSetTypeClient
    {
        public PublishedEventsTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the ModifyFieldSelection method.
        /// </summary>
        public async ValueTask<ConfigurationVersionDataType> ModifyFieldSelectionAsync(
            ConfigurationVersionDataType configurationVersion,
            ArrayOf<string> fieldNameAliases,
            ArrayOf<bool> promotedFields,
            ArrayOf<SimpleAttributeOperand> selectedFields,
            CancellationToken ct = default)
        {
            if (configurationVersion is null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }

            var response = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PublishedEventsType_ModifyFieldSelection, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "ModifyFieldSelection",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.From(fieldNameAliases),
                Variant.From(promotedFields),
                Variant.FromStructure(selectedFields)).ConfigureAwait(false);

            if (response.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ModifyFieldSelection' returned fewer output arguments than expected.");
            }

            ConfigurationVersionDataType newConfigurationVersion;
            if (response[0].IsNull)
            {
                newConfigurationVersion = default!;
            }
            else if (!response[0].TryGetValue<ConfigurationVersionDataType>(out newConfigurationVersion, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ModifyFieldSelection' returned an unexpected value for output 'NewConfigurationVersion'.");
            }

            return newConfigurationVersion;
        }
    }
}
