/*
 * Calls the standard CloseAndUpdate and ConfirmUpdate methods on a configuration file object
 * through the session and the base class's CallMethodAsync. CloseAndUpdate wraps each argument in
 * a Variant, checks that at least three outputs came back, and unpacks them in order. A null
 * output becomes the type's default, and a value of the wrong type throws BadUnexpectedError. The
 * Uuid it returns has the same type as the one ConfirmUpdate sends.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Types;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client for OPC UA object type ConfigurationFileType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ConfigurationFileTypeClient : FileTypeClient
    {
        /// <summary>
        /// Initializes a new instance bound to the specified session and node.
        /// </summary>
        public ConfigurationFileTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes method CloseAndUpdate.
        /// </summary>
        public async ValueTask<(ArrayOf<StatusCode> updateResults, uint newVersion, Uuid updateId)> CloseAndUpdateAsync(
            uint fileHandle,
            uint versionToUpdate,
            ArrayOf<ConfigurationUpdateTargetType> targets,
            double revertAfterTime,
            double restartDelayTime,
            CancellationToken ct = default)
        {
            // The method NodeId is resolved against the session's current namespace table on each
            // call, so namespace index changes are picked up.
            var _outputs = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ConfigurationFileType_CloseAndUpdate, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "CloseAndUpdate", ct,
                Variant.From(fileHandle), Variant.From(versionToUpdate), Variant.FromStructure(targets, false), Variant.From(revertAfterTime), Variant.From(restartDelayTime)).ConfigureAwait(false);
            // Outputs beyond the third are ignored. Fewer than three throws before any indexing,
            // so the reads below cannot go out of range.
            if (_outputs.Count < 3)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned fewer output arguments than expected.");
            }

            ArrayOf<StatusCode> updateResults = default;
            // A null output yields an empty default array instead of failing.
            if (_outputs[0].IsNull)
            {
                updateResults = default;
            }
            else if (!_outputs[0].TryGetValue(ref updateResults))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned an unexpected value for output 'UpdateResults'.");
            }

            // No initial value is needed here, because the out parameter of TryGetValue always
            // assigns it.
            uint newVersion;
            if (_outputs[1].IsNull)
            {
                newVersion = default;
            }
            else if (!_outputs[1].TryGetValue(out newVersion))
            {
                // For example, a server returning a string for NewVersion fails the conversion and
                // ends up here.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned an unexpected value for output 'NewVersion'.");
            }

            Uuid updateId = default;
            if (_outputs[2].IsNull)
            {
                updateId = default;
            }
            else if (!_outputs[2].TryGetValue(ref updateId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CloseAndUpdate' returned an unexpected value for output 'UpdateId'.");
            }

            // Tuple order follows the output argument order: index 0, then 1, then 2.
            return (updateResults, newVersion, updateId);
        }

        /// <summary>
        /// Invokes method ConfirmUpdate.
        /// </summary>
        public async ValueTask ConfirmUpdateAsync(
            Uuid updateId,
            CancellationToken ct = default)
        {
            // Any output arguments are discarded, and the method completes once the call returns.
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ConfigurationFileType_ConfirmUpdate, Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                "ConfirmUpdate", ct,
                Variant.From(updateId)).ConfigureAwait(false);
        }
    }
}
