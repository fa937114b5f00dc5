#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#nullable enable

using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{

    #region TargetVariablesTypeClient Class
    #if (!OPCUA_EXCLUDE_TargetVariablesTypeClient)
    /// <summary>
    /// Client for TargetVariablesType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class TargetVariablesTypeClient : SubscribedDataSetTypeClient
    {
        #region Constructors, Destructor, Initialization

        /// <summary>
        /// Creates an instance of the client based on a session and nodeId.
        /// </summary>
        /// <param name="session"> The session to use. </param>
        /// <param name="objectId"> The object identifier of the current object instance. </param>
        /// <param name="telemetry"> The telemetry context. </param>
        public TargetVariablesTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Invokes the AddTargetVariables method.
        /// </summary>
        /// <param name="configurationVersion"> The 'ConfigurationVersion' parameter. </param>
        /// <param name="targetVariablesToAdd"> The 'TargetVariablesToAdd' parameter. </param>
        /// <param name="ct"> Cancellation token to observe. </param>
        /// <returns> The AddResults value. </returns>
        public async ValueTask<ArrayOf<StatusCode>> AddTargetVariablesAsync(ConfigurationVersionDataType configurationVersion, ArrayOf<FieldTargetDataType> targetVariablesToAdd, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(configurationVersion);
            ArrayOf<Variant> outputArgs = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.TargetVariablesType_AddTargetVariables, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "AddTargetVariables",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.FromStructure(targetVariablesToAdd)).ConfigureAwait(false);

            if (outputArgs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddTargetVariables' returned fewer output arguments than expected.");
            }

            ArrayOf<StatusCode> addResults = default;
            if (!outputArgs[0].IsNull && !outputArgs[0].TryGetValue(out addResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'AddTargetVariables' returned an unexpected value for output 'AddResults'.");
            }
            return addResults;
        }

        /// <summary>
        /// Invokes the RemoveTargetVariables method.
        /// </summary>
        /// <param name="configurationVersion"> The 'ConfigurationVersion' parameter. </param>
        /// <param name="targetsToRemove"> The 'TargetsToRemove' parameter. </param>
        /// <param name="ct"> Cancellation token to observe. </param>
        /// <returns> The RemoveResults value. </returns>
        public async ValueTask<ArrayOf<StatusCode>> RemoveTargetVariablesAsync(ConfigurationVersionDataType configurationVersion, ArrayOf<uint> targetsToRemove, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(configurationVersion);
            ArrayOf<Variant> outputArgs = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.TargetVariablesType_RemoveTargetVariables, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "RemoveTargetVariables",
                ct,
                Variant.FromStructure(configurationVersion),
                Variant.From(targetsToRemove)).ConfigureAwait(false);

            if (outputArgs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveTargetVariables' returned fewer output arguments than expected.");
            }

            ArrayOf<StatusCode> removeResults = default;
            if (!outputArgs[0].IsNull && !outputArgs[0].TryGetValue(out removeResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RemoveTargetVariables' returned an unexpected value for output 'RemoveResults'.");
            }
            return removeResults;
        }
        #endregion
    }
    #endif
    #endregion

}
