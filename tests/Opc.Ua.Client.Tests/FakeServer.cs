/*
 * Plays the server end of a session in memory by switching on the request type in
 * SendRequestAsync. Browsing serves the five children built in the constructor in pages of
 * kPageSize. Each continuation point is one byte holding the index where the next page starts, and
 * BrowseNextCalls and Released record how a client walked the pages. Publish requests wait on an
 * unbounded channel until a test calls Publish, and the acknowledgements they carry collect in
 * Acknowledged. The subscription id is always 7, and monitored item ids restart at 1 in each
 * create request.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace Opc.Ua.Client.Tests
{
    /// <summary>
    /// Stands in for a remote server behind the transport channel: it answers the service
    /// requests a session sends, serving one folder whose children come in pages of two, one
    /// subscription and the notification messages a test queues.
    /// </summary>
    internal sealed class FakeServer : ITransportChannel
    {
        public const string Namespace = "urn:test";
        public static readonly NodeId Folder = new("Folder", 1);
        private const int kPageSize = 2;
        /// <summary>
        /// Unbounded, so Publish never waits for a reader. Each queued message goes to exactly one
        /// publish request.
        /// </summary>
        private readonly Channel<NotificationMessage> m_messages = Channel.CreateUnbounded<NotificationMessage>();
        /// <summary>
        /// Publish increments this before using it, so the first queued message has sequence number
        /// 1.
        /// </summary>
        private uint m_sequenceNumber;

        public FakeServer()
        {
            MessageContext = new ServiceMessageContext(TelemetryContext.Null)
            {
                NamespaceUris = new NamespaceTable([Namespaces.OpcUa, Namespace])
            };
            EndpointDescription = new EndpointDescription
            {
                EndpointUrl = "opc.tcp://localhost:4840",
                SecurityMode = MessageSecurityMode.None,
                SecurityPolicyUri = SecurityPolicies.None,
                UserIdentityTokens = [new UserTokenPolicy { PolicyId = "anonymous", TokenType = UserTokenType.Anonymous }]
            };
            // Builds Child1 to Child5 as forward Organizes references in namespace index 1. Page
            // slices this list.
            for (int ii = 1; ii <= 5; ii++)
            {
                Children.Add(new ReferenceDescription
                {
                    ReferenceTypeId = ReferenceTypeIds.Organizes,
                    IsForward = true,
                    NodeId = new NodeId("Child" + ii, 1),
                    BrowseName = new QualifiedName("Child" + ii, 1),
                    NodeClass = NodeClass.Object
                });
            }
        }

        public List<ReferenceDescription> Children { get; } = [];

        public List<ByteString> Released { get; } = [];

        /// <summary>
        /// Counts every BrowseNext request, whether it pages on or releases points.
        /// </summary>
        public int BrowseNextCalls { get; private set; }

        public List<SubscriptionAcknowledgement> Acknowledged { get; } = [];

        public TransportChannelFeatures SupportedFeatures => TransportChannelFeatures.None;

        public EndpointDescription EndpointDescription { get; }

        public IServiceMessageContext MessageContext { get; }

        public int OperationTimeout { get; set; }

        public byte[] ChannelThumbprint => [];

        public byte[] ClientChannelCertificate => [];

        public byte[] ServerChannelCertificate => [];

        /// <summary>
        /// Queues a data change of a monitored item for the next publish response.
        /// </summary>
        public void Publish(uint clientHandle, DataValue value)
        {
            var notification = new DataChangeNotification
            {
                MonitoredItems = [new MonitoredItemNotification { ClientHandle = clientHandle, Value = value }]
            };
            // TryWrite on an unbounded channel that is never completed succeeds, so its result is
            // not checked.
            m_messages.Writer.TryWrite(new NotificationMessage
            {
                SequenceNumber = ++m_sequenceNumber,
                PublishTime = DateTimeUtc.Now,
                NotificationData = [new ExtensionObject(notification)]
            });
        }

        public async ValueTask<IServiceResponse> SendRequestAsync(IServiceRequest request, CancellationToken ct = default)
        {
            switch (request)
            {
                case CreateSessionRequest:
                    return new CreateSessionResponse
                    {
                        SessionId = new NodeId(100u, 1),
                        AuthenticationToken = new NodeId(Guid.NewGuid(), 0),
                        RevisedSessionTimeout = 60000
                    };
                // The activate and close requests get empty responses; only CreateSession returns
                // values.
                case ActivateSessionRequest:
                    return new ActivateSessionResponse();
                case CloseSessionRequest:
                    return new CloseSessionResponse();
                case ReadRequest read:
                    return new ReadResponse { Results = read.NodesToRead.ConvertAll(Read) };
                case BrowseRequest browse:
                    // Only Folder has children. Any other node gets Page(Children.Count), an empty
                    // page with no continuation point.
                    return new BrowseResponse { Results = browse.NodesToBrowse.ConvertAll(node => Page(node.NodeId == Folder ? 0 : Children.Count)) };
                case BrowseNextRequest next:
                    BrowseNextCalls++;
                    // A release request pages nothing. Its points are logged in Released and each
                    // one gets an empty result.
                    if (next.ReleaseContinuationPoints)
                    {
                        Released.AddRange(next.ContinuationPoints);
                        return new BrowseNextResponse { Results = next.ContinuationPoints.ConvertAll(_ => new BrowseResult()) };
                    }
                    // Each point's single byte is the start index that Page wrote. For example,
                    // [2] yields Child3 and Child4 plus point [4], and [4] yields only Child5 and
                    // no point.
                    return new BrowseNextResponse { Results = next.ContinuationPoints.ConvertAll(point => Page(point[0])) };
                case CreateSubscriptionRequest create:
                    // The revised values echo the requested ones.
                    return new CreateSubscriptionResponse
                    {
                        SubscriptionId = 7,
                        RevisedPublishingInterval = create.RequestedPublishingInterval,
                        RevisedLifetimeCount = create.RequestedLifetimeCount,
                        RevisedMaxKeepAliveCount = create.RequestedMaxKeepAliveCount
                    };
                case CreateMonitoredItemsRequest items:
                    // Ids count from 1 within each request, so items created by two separate
                    // requests get the same ids.
                    uint id = 0;
                    return new CreateMonitoredItemsResponse
                    {
                        Results = items.ItemsToCreate.ConvertAll(item => new MonitoredItemCreateResult
                        {
                            MonitoredItemId = ++id,
                            RevisedSamplingInterval = item.RequestedParameters.SamplingInterval,
                            RevisedQueueSize = 1
                        })
                    };
                case DeleteSubscriptionsRequest delete:
                    return new DeleteSubscriptionsResponse { Results = delete.SubscriptionIds.ConvertAll(_ => (StatusCode)StatusCodes.Good) };
                case PublishRequest publish:
                    // Locked because several publish calls can be outstanding at once: one can be
                    // waiting on the channel read below while another adds its acknowledgements.
                    lock (Acknowledged)
                    {
                        Acknowledged.AddRange(publish.SubscriptionAcknowledgements);
                    }
                    // Waits until a test queues a message or ct is cancelled. With nothing queued,
                    // a publish request stays open.
                    NotificationMessage message = await m_messages.Reader.ReadAsync(ct).ConfigureAwait(false);
                    return new PublishResponse { SubscriptionId = 7, NotificationMessage = message };
                default:
                    // Any other service throws BadServiceUnsupported.
                    throw new ServiceResultException(StatusCodes.BadServiceUnsupported);
            }
        }

        /// <summary>
        /// A page of the folder's children from an index, with the continuation point of the rest.
        /// </summary>
        private BrowseResult Page(int start)
        {
            // count is clamped between zero and two: start 0 gives 2, start 4 gives 1, start 5
            // gives 0.
            int count = Math.Max(0, Math.Min(kPageSize, Children.Count - start));
            return new BrowseResult
            {
                References = Children.GetRange(Math.Min(start, Children.Count), count).ToArray(),
                ContinuationPoint = start + count < Children.Count ? new ByteString([(byte)(start + count)]) : default
            };
        }

        private DataValue Read(ReadValueId node)
        {
            // Node 2255 gets the same two namespace URIs that MessageContext holds. Every other
            // read returns the integer 0.
            if (node.NodeId == new NodeId(2255u))
            {
                return new DataValue(Variant.From(ArrayOf.Create<string?>(Namespaces.OpcUa, Namespace)));
            }
            return new DataValue(Variant.From(0));
        }

        /// <summary>
        /// Reconnect, close and dispose do nothing, as no connection sits behind this channel.
        /// </summary>
        public ValueTask ReconnectAsync(ITransportWaitingConnection? connection = null, CancellationToken ct = default) => default;

        public ValueTask CloseAsync(CancellationToken ct = default) => default;

        public void Dispose()
        {
        }
    }
}
