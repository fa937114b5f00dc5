using System;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Server.Core
{
    /// <summary>
    /// Publishes the events of a node to the event monitored items of the server, filling first
    /// the BaseEventType fields the event leaves empty unless its options skip that.
    /// </summary>
    public sealed class MonitoredItemEventPublisher
    {
        private readonly IServerInternal m_server;
        private readonly EventPublishOptions m_options;

        /// <summary>
        /// Creates a publisher over the server with the options of the nodes it publishes for.
        /// </summary>
        public MonitoredItemEventPublisher(IServerInternal server, EventPublishOptions? options = null)
        {
            m_server = server ?? throw new ArgumentNullException(nameof(server));
            m_options = options ?? new EventPublishOptions();
        }

        /// <summary>
        /// Fills the SourceNode, SourceName and EventId the event leaves empty from the source
        /// node (EventId from the options' provider, else a new one) and reports the event.
        /// </summary>
        public ValueTask PublishAsync(BaseObjectState source, BaseEventState e, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(source);
            ArgumentNullException.ThrowIfNull(e);
            if (!m_options.SkipDefaultPopulation)
            {
                if (e.SourceNode != null && e.SourceNode.Value.IsNull)
                {
                    e.SourceNode.Value = source.NodeId;
                }
                if (e.SourceName != null && string.IsNullOrEmpty(e.SourceName.Value))
                {
                    e.SourceName.Value = source.BrowseName.Name;
                }
                if (e.EventId != null && e.EventId.Value.IsNull)
                {
                    e.EventId.Value = m_options.EventIdProvider?.CreateEventId(source, e)
                        ?? ByteString.From(Guid.NewGuid().ToByteArray());
                }
            }

            return m_server.ReportEventAsync(m_server.DefaultSystemContext, e, cancellationToken);
        }
    }
}
