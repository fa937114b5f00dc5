/*
 * Builds a table that sends each incoming service request to the matching asynchronous method of a
 * StandardServer. The constructor calls Register once per request type. Register stores, under the
 * type id of that request type, a ServiceDefinition wrapping a typed delegate. Each delegate
 * unpacks the request's fields into arguments, forwards the secure channel context and request
 * lifetime unchanged, awaits the server and returns its response. The base class, given the host,
 * owns SupportedServices, the table these entries go into.
 */
using System;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The endpoint of a <see cref="StandardServer"/>: it dispatches the session, attribute,
    /// history, view, node management, method, monitored item and subscription requests that arrive on the server's listeners to the
    /// server's service methods.
    /// </summary>
    public class SessionEndpoint : EndpointBase
    {
        /// <summary>
        /// Creates the endpoint of a host of the server.
        /// </summary>
        public SessionEndpoint(IServiceHostBase host, StandardServer server)
            : base(host)
        {
            // Every registered lambda captures server, so a null server is refused here at
            // construction rather than surfacing only when the first request is dispatched.
            ArgumentNullException.ThrowIfNull(server);
            // Session creation is registered like every other service: the channel context passes
            // through unchanged, so the server learns which secure channel and endpoint the client
            // used.
            Register<CreateSessionRequest>(
                async (r, channel, lifetime) => await server.CreateSessionAsync(channel, r.RequestHeader, r.ClientDescription, r.ServerUri, r.EndpointUrl, r.SessionName, r.ClientNonce, r.ClientCertificate, r.RequestedSessionTimeout, r.MaxResponseMessageSize, lifetime).ConfigureAwait(false));
            Register<ActivateSessionRequest>(
                async (r, channel, lifetime) => await server.ActivateSessionAsync(channel, r.RequestHeader, r.ClientSignature, r.ClientSoftwareCertificates, r.LocaleIds, r.UserIdentityToken, r.UserTokenSignature, lifetime).ConfigureAwait(false));
            Register<CloseSessionRequest>(
                async (r, channel, lifetime) => await server.CloseSessionAsync(channel, r.RequestHeader, r.DeleteSubscriptions, lifetime).ConfigureAwait(false));
            // For example, a ReadRequest is looked up by its type id, cast back to ReadRequest,
            // and its MaxAge, TimestampsToReturn and NodesToRead become the arguments of
            // ReadAsync.
            Register<ReadRequest>(
                async (r, channel, lifetime) => await server.ReadAsync(channel, r.RequestHeader, r.MaxAge, r.TimestampsToReturn, r.NodesToRead, lifetime).ConfigureAwait(false));
            Register<WriteRequest>(
                async (r, channel, lifetime) => await server.WriteAsync(channel, r.RequestHeader, r.NodesToWrite, lifetime).ConfigureAwait(false));
            Register<BrowseRequest>(
                async (r, channel, lifetime) => await server.BrowseAsync(channel, r.RequestHeader, r.View, r.RequestedMaxReferencesPerNode, r.NodesToBrowse, lifetime).ConfigureAwait(false));
            Register<BrowseNextRequest>(
                async (r, channel, lifetime) => await server.BrowseNextAsync(channel, r.RequestHeader, r.ReleaseContinuationPoints, r.ContinuationPoints, lifetime).ConfigureAwait(false));
            Register<TranslateBrowsePathsToNodeIdsRequest>(
                async (r, channel, lifetime) => await server.TranslateBrowsePathsToNodeIdsAsync(channel, r.RequestHeader, r.BrowsePaths, lifetime).ConfigureAwait(false));
            Register<CallRequest>(
                async (r, channel, lifetime) => await server.CallAsync(channel, r.RequestHeader, r.MethodsToCall, lifetime).ConfigureAwait(false));
            // Creating a subscription takes PublishingEnabled, but modifying one does not; a
            // client changes publishing later through SetPublishingMode, registered below.
            Register<CreateSubscriptionRequest>(
                async (r, channel, lifetime) => await server.CreateSubscriptionAsync(channel, r.RequestHeader, r.RequestedPublishingInterval, r.RequestedLifetimeCount, r.RequestedMaxKeepAliveCount, r.MaxNotificationsPerPublish, r.PublishingEnabled, r.Priority, lifetime).ConfigureAwait(false));
            Register<CreateMonitoredItemsRequest>(
                async (r, channel, lifetime) => await server.CreateMonitoredItemsAsync(channel, r.RequestHeader, r.SubscriptionId, r.TimestampsToReturn, r.ItemsToCreate, lifetime).ConfigureAwait(false));
            Register<DeleteMonitoredItemsRequest>(
                async (r, channel, lifetime) => await server.DeleteMonitoredItemsAsync(channel, r.RequestHeader, r.SubscriptionId, r.MonitoredItemIds, lifetime).ConfigureAwait(false));
            // Only the acknowledgements are passed on; the session comes from the request header,
            // like every call here.
            Register<PublishRequest>(
                async (r, channel, lifetime) => await server.PublishAsync(channel, r.RequestHeader, r.SubscriptionAcknowledgements, lifetime).ConfigureAwait(false));
            Register<DeleteSubscriptionsRequest>(
                async (r, channel, lifetime) => await server.DeleteSubscriptionsAsync(channel, r.RequestHeader, r.SubscriptionIds, lifetime).ConfigureAwait(false));
            Register<ModifySubscriptionRequest>(
                async (r, channel, lifetime) => await server.ModifySubscriptionAsync(channel, r.RequestHeader, r.SubscriptionId, r.RequestedPublishingInterval, r.RequestedLifetimeCount, r.RequestedMaxKeepAliveCount, r.MaxNotificationsPerPublish, r.Priority, lifetime).ConfigureAwait(false));
            Register<SetPublishingModeRequest>(
                async (r, channel, lifetime) => await server.SetPublishingModeAsync(channel, r.RequestHeader, r.PublishingEnabled, r.SubscriptionIds, lifetime).ConfigureAwait(false));
            Register<RepublishRequest>(
                async (r, channel, lifetime) => await server.RepublishAsync(channel, r.RequestHeader, r.SubscriptionId, r.RetransmitSequenceNumber, lifetime).ConfigureAwait(false));
            Register<TransferSubscriptionsRequest>(
                async (r, channel, lifetime) => await server.TransferSubscriptionsAsync(channel, r.RequestHeader, r.SubscriptionIds, r.SendInitialValues, lifetime).ConfigureAwait(false));
            Register<ModifyMonitoredItemsRequest>(
                async (r, channel, lifetime) => await server.ModifyMonitoredItemsAsync(channel, r.RequestHeader, r.SubscriptionId, r.TimestampsToReturn, r.ItemsToModify, lifetime).ConfigureAwait(false));
            Register<SetMonitoringModeRequest>(
                async (r, channel, lifetime) => await server.SetMonitoringModeAsync(channel, r.RequestHeader, r.SubscriptionId, r.MonitoringMode, r.MonitoredItemIds, lifetime).ConfigureAwait(false));
            // ReleaseContinuationPoints goes along with the read details, so one request type
            // serves both reading history and releasing continuation points; BrowseNext does the
            // same for browsing.
            Register<HistoryReadRequest>(
                async (r, channel, lifetime) => await server.HistoryReadAsync(channel, r.RequestHeader, r.HistoryReadDetails, r.TimestampsToReturn, r.ReleaseContinuationPoints, r.NodesToRead, lifetime).ConfigureAwait(false));
            Register<HistoryUpdateRequest>(
                async (r, channel, lifetime) => await server.HistoryUpdateAsync(channel, r.RequestHeader, r.HistoryUpdateDetails, lifetime).ConfigureAwait(false));
            Register<AddNodesRequest>(
                async (r, channel, lifetime) => await server.AddNodesAsync(channel, r.RequestHeader, r.NodesToAdd, lifetime).ConfigureAwait(false));
            Register<DeleteNodesRequest>(
                async (r, channel, lifetime) => await server.DeleteNodesAsync(channel, r.RequestHeader, r.NodesToDelete, lifetime).ConfigureAwait(false));
            Register<AddReferencesRequest>(
                async (r, channel, lifetime) => await server.AddReferencesAsync(channel, r.RequestHeader, r.ReferencesToAdd, lifetime).ConfigureAwait(false));
            Register<DeleteReferencesRequest>(
                async (r, channel, lifetime) => await server.DeleteReferencesAsync(channel, r.RequestHeader, r.ReferencesToDelete, lifetime).ConfigureAwait(false));
            // Endpoint discovery is answered on this endpoint too, beside the session services.
            Register<GetEndpointsRequest>(
                async (r, channel, lifetime) => await server.GetEndpointsAsync(channel, r.RequestHeader, r.EndpointUrl, r.LocaleIds, r.ProfileUris, lifetime).ConfigureAwait(false));
        }

        /// <summary>
        /// TRequest must have a parameterless constructor, because Register builds one throwaway
        /// instance just to learn the type id it is keyed under.
        /// </summary>
        private void Register<TRequest>(
            Func<TRequest, SecureChannelContext, RequestLifetime, ValueTask<IServiceResponse>> invoke)
            where TRequest : IServiceRequest, new()
        {
            // The wrapper casts the untyped request back to TRequest. It relies on dispatch
            // handing each entry only requests whose type id matched its key; a request of another
            // type would make the cast throw InvalidCastException.
            SupportedServices[new TRequest().TypeId] = new ServiceDefinition(
                typeof(TRequest),
                (request, channel, lifetime) => invoke((TRequest)request, channel, lifetime));
        }
    }
}
