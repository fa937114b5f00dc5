/*
 * Calls the methods of an onboarding registrar object through a client session. Each public method
 * packs its inputs into Variants and invokes the method through the inherited CallMethodAsync,
 * using the onboarding namespace URI and the method's browse name rather than a method NodeId. It
 * then checks the number of outputs and converts each output by position. Too few outputs, or an
 * output that cannot be converted to the expected type, throws BadUnexpectedError. A null output
 * yields the default value of its type.
 */
#nullable enable

using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Client of a DeviceRegistrarType object. The methods are found by their browse names
    /// beneath the object.
    /// </summary>
    public class DeviceRegistrarTypeClient : BaseObjectTypeClient
    {
        public DeviceRegistrarTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Offers the device's identities, their issuers and its tickets; returns the identity
        /// the registrar selected, the ticket that matched, the application id and the software
        /// update manager. Null outputs return defaults; outputs of another type throw.
        /// </summary>
        public async ValueTask<(ByteString SelectedIdentity, BaseTicketType MatchingTicket, NodeId ApplicationId, ManagerDescription SoftwareUpdateManager)> ProvideIdentitiesAsync(
            ArrayOf<ByteString> identities,
            ArrayOf<ByteString> issuers,
            ArrayOf<string> tickets,
            CancellationToken ct = default)
        {
            // Inputs are passed by position, so the order identities, issuers, tickets must stay
            // as it is; NodeId.Null leaves the method to be located by its browse name.
            var outputs = await CallMethodAsync(NodeId.Null, "http://opcfoundation.org/UA/Onboarding/", "ProvideIdentities", ct, [Variant.From(identities), Variant.From(issuers), Variant.From(tickets)]).ConfigureAwait(false);
            // Only a shortfall is rejected; any outputs beyond the fourth are ignored.
            if (outputs.Count < 4)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ProvideIdentities' returned fewer output arguments than expected.");
            }
            ByteString selectedIdentity = default;
            // The IsNull check comes first so that a null output keeps the default value instead
            // of counting as a failed conversion.
            if (!outputs[0].IsNull && !outputs[0].TryGetValue(out selectedIdentity))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ProvideIdentities' returned an unexpected value for output 'SelectedIdentity'.");
            }
            // default! only silences the nullable warning, so a null output still returns the
            // default value here, and callers should check for it.
            BaseTicketType matchingTicket = default!;
            // This overload takes the session's message context, which it uses to convert the
            // structure-typed output, unlike the plain overloads for ByteString and NodeId.
            if (!outputs[1].IsNull && !outputs[1].TryGetValue(out matchingTicket, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ProvideIdentities' returned an unexpected value for output 'MatchingTicket'.");
            }
            NodeId applicationId = default;
            if (!outputs[2].IsNull && !outputs[2].TryGetValue(out applicationId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ProvideIdentities' returned an unexpected value for output 'ApplicationId'.");
            }
            ManagerDescription softwareUpdateManager = default!;
            if (!outputs[3].IsNull && !outputs[3].TryGetValue(out softwareUpdateManager, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'ProvideIdentities' returned an unexpected value for output 'SoftwareUpdateManager'.");
            }
            // The tuple fields follow output positions 0 to 3 in order.
            return (selectedIdentity, matchingTicket, applicationId, softwareUpdateManager);
        }

        /// <summary>
        /// The managers of the calling device.
        /// </summary>
        public async ValueTask<ArrayOf<ManagerDescription>> GetManagersAsync(CancellationToken ct = default)
        {
            var outputs = await CallMethodAsync(NodeId.Null, "http://opcfoundation.org/UA/Onboarding/", "GetManagers", ct).ConfigureAwait(false);
            // Because GetManagers sends no inputs, the only thing checked about the reply is that
            // at least one output came back.
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetManagers' returned fewer output arguments than expected.");
            }
            ArrayOf<ManagerDescription> managers = default;
            // Unlike the out overloads above, this overload takes managers by ref. A null output
            // leaves the default ArrayOf in place.
            if (!outputs[0].IsNull && !outputs[0].TryGetValue(ref managers, Session.MessageContext))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetManagers' returned an unexpected value for output 'Managers'.");
            }
            return managers;
        }

        /// <summary>
        /// Registers an application the device manages; returns its application id.
        /// </summary>
        public async ValueTask<NodeId> RegisterManagedApplicationAsync(ApplicationRecordDataType application, string protocolUri, CancellationToken ct = default)
        {
            // The application record is wrapped as a structure Variant and sent first, followed by
            // protocolUri as the second input.
            var outputs = await CallMethodAsync(NodeId.Null, "http://opcfoundation.org/UA/Onboarding/", "RegisterManagedApplication", ct, [Variant.FromStructure(application, false), Variant.From(protocolUri)]).ConfigureAwait(false);
            if (outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RegisterManagedApplication' returned fewer output arguments than expected.");
            }
            NodeId applicationId = default;
            // A null output returns a default NodeId rather than throwing, so callers cannot tell
            // it apart from an unset id.
            if (!outputs[0].IsNull && !outputs[0].TryGetValue(out applicationId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RegisterManagedApplication' returned an unexpected value for output 'ApplicationId'.");
            }
            return applicationId;
        }
    }
}
