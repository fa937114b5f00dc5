using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Method calls on the object of a typed client that return the whole method result.
    /// </summary>
    public static class ObjectTypeClientExtensions
    {
        /// <summary>
        /// Calls a method of the object and returns its result, statuses included; only a bad
        /// service result is thrown.
        /// </summary>
        public static async ValueTask<CallMethodResult> CallWithResultAsync(
            this ObjectTypeClient client,
            ExpandedNodeId methodId,
            ArrayOf<Variant> arguments,
            CancellationToken ct = default)
        {
            ArrayOf<CallMethodRequest> requests =
            [
                new CallMethodRequest
                {
                    ObjectId = client.ObjectId,
                    MethodId = ExpandedNodeId.ToNodeId(methodId, client.Session.MessageContext.NamespaceUris),
                    InputArguments = arguments
                }
            ];
            CallResponse response = await client.Session.CallAsync(null, requests, ct).ConfigureAwait(false);
            if (StatusCode.IsBad(response.ResponseHeader.ServiceResult))
            {
                throw new ServiceResultException(response.ResponseHeader.ServiceResult);
            }
            ClientBase.ValidateResponse(response.Results, requests);
            ClientBase.ValidateDiagnosticInfos(response.DiagnosticInfos, requests);
            return response.Results[0];
        }
    }
}
