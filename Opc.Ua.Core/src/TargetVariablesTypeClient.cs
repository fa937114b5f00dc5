using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class TargetVariablesTypeClient : SubscribedDataSetTypeClient
    {
        public TargetVariablesTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        /// <summary>
        /// Calls AddTargetVariables on this object.
        /// </summary>
        public async ValueTask<ArrayOf<StatusCode>> AddTargetVariablesAsync(
            ConfigurationVersionDataType configurationVersion,
            ArrayOf<FieldTargetDataType> targetVariablesToAdd,
            CancellationToken ct = default)
        {
            if (configurationVersion == null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.TargetVariablesType_AddTargetVariables, Session!.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddTargetVariables",
                ct,
                [Variant.FromStructure(configurationVersion), Variant.FromStructure(targetVariablesToAdd)]
                ).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddTargetVariables' returned fewer output arguments than expected.");
            }
            ArrayOf<StatusCode> addResults;
            if (outputArguments[0].IsNull)
            {
                addResults = default;
            }
            else if (!outputArguments[0].TryGetValue(out addResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddTargetVariables' returned an unexpected value for output 'AddResults'.");
            }
            return addResults;
        }
        /// <summary>
        /// Calls RemoveTargetVariables on this object.
        /// </summary>
        public async ValueTask<ArrayOf<StatusCode>> RemoveTargetVariablesAsync(
            ConfigurationVersionDataType configurationVersion,
            ArrayOf<uint> targetsToRemove,
            CancellationToken ct = default)
        {
            if (configurationVersion == null)
            {
                throw new ArgumentNullException(nameof(configurationVersion));
            }
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.TargetVariablesType_RemoveTargetVariables, Session!.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveTargetVariables",
                ct,
                [Variant.FromStructure(configurationVersion), Variant.From(targetsToRemove)]
                ).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveTargetVariables' returned fewer output arguments than expected.");
            }
            ArrayOf<StatusCode> removeResults;
            if (outputArguments[0].IsNull)
            {
                removeResults = default;
            }
            else if (!outputArguments[0].TryGetValue(out removeResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveTargetVariables' returned an unexpected value for output 'RemoveResults'.");
            }
            return removeResults;
        }
    }
}
