using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Extensions.Logging;

namespace Opc.Ua.Server.Fluent
{
    /// <summary>
    /// Starts fluent event sources on the objects of a server program.
    /// </summary>
    public static class EventPublishingExtensions
    {
        /// <summary>
        /// Makes the node an event source of the server and starts the stream of its events:
        /// each event the stream yields is published as the node's event, as the options say.
        /// Disposing the returned lifetime stops the stream.
        /// </summary>
        public static IAsyncDisposable StartPublishing(
            this BaseObjectState node,
            IServerInternal server,
            Func<CancellationToken, IAsyncEnumerable<BaseEventState>> events,
            EventPublishOptions? options = null)
        {
            ArgumentNullException.ThrowIfNull(server);
            var registry = new EventSourceRegistry(server, server.Telemetry.CreateLogger<EventSourceRegistry>());
            registry.Register(node, events, options);
            registry.Activate(node.NodeId);
            return new EventSourceLifetime(registry);
        }
    }
}
