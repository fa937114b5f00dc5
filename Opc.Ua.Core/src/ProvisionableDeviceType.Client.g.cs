#nullable enable
using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Typed client proxy for <see cref="ObjectTypeIds.ProvisionableDeviceType"/>.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ProvisionableDeviceTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProvisionableDeviceTypeClient"/> class.
        /// </summary>
        /// <param name="session">The OPC UA session.</param>
        /// <param name="objectId">The NodeId of the instance on the server.</param>
        /// <param name="telemetry">The telemetry context.</param>
        public ProvisionableDeviceTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Invokes the RequestTickets method.
        /// </summary>
        /// <param name="ct">The cancellation token.</param>
        /// <returns>The Tickets output.</returns>
        public async ValueTask<ArrayOf<ByteString>> RequestTicketsAsync(CancellationToken ct = default)
        {
            var results = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ProvisionableDeviceType_RequestTickets, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "RequestTickets",
                ct
            ).ConfigureAwait(false);

            if (results.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError,
                    "Method 'RequestTickets' returned fewer output arguments than expected.");
            }

            ArrayOf<ByteString> result0 = default;
            if (!results[0].IsNull && !results[0].TryGetValue(out result0))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError,
                    "Method 'RequestTickets' returned an unexpected value for output 'Tickets'.");
            }

            return result0;
        }

        /// <summary>
        /// Invokes the SetRegistrarEndpoints method.
        /// </summary>
        /// <param name="registrars">The registrars value.</param>
        /// <param name="ct">The cancellation token.</param>
        public async ValueTask SetRegistrarEndpointsAsync(ArrayOf<ApplicationDescription> registrars, CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.ProvisionableDeviceType_SetRegistrarEndpoints, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "SetRegistrarEndpoints",
                ct,
                Variant.FromStructure(registrars, false)
            ).ConfigureAwait(false);
        }
    }
}
