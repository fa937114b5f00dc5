#nullable enable
using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client proxy for <see cref="ObjectTypeIds.PriorityMappingTableType"/>.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PriorityMappingTableTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PriorityMappingTableTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session.</param>
        /// <param name="objectId">The NodeId of the instance on the server.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public PriorityMappingTableTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the AddPriorityMappingEntry method.
        /// </summary>
        /// <param name="mappingUri">The mappingUri value.</param>
        /// <param name="priorityLabel">The priorityLabel value.</param>
        /// <param name="priorityValue_PCP">The priorityValue_PCP value.</param>
        /// <param name="priorityValue_DSCP">The priorityValue_DSCP value.</param>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask AddPriorityMappingEntryAsync(string mappingUri, string priorityLabel, byte priorityValue_PCP, uint priorityValue_DSCP, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PriorityMappingTableType_AddPriorityMappingEntry, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "AddPriorityMappingEntry",
                ct,
                Variant.From(mappingUri),
                Variant.From(priorityLabel),
                Variant.From(priorityValue_PCP),
                Variant.From(priorityValue_DSCP)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the DeletePriorityMappingEntry method.
        /// </summary>
        /// <param name="mappingUri">The mappingUri value.</param>
        /// <param name="priorityLabel">The priorityLabel value.</param>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask DeletePriorityMappingEntryAsync(string mappingUri, string priorityLabel, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.PriorityMappingTableType_DeletePriorityMappingEntry, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "DeletePriorityMappingEntry",
                ct,
                Variant.From(mappingUri),
                Variant.From(priorityLabel)
            ).ConfigureAwait(false);
        }
    }
}
