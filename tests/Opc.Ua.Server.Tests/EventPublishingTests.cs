using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// The error path of a fluent event source started with StartPublishing.
    /// </summary>
    public class EventPublishingTests
    {
        [Fact]
        public async Task AFailedPublishGoesToOnErrorAndTheSourceKeepsPublishing()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            try
            {
                var errors = new List<Exception>();
                int dispatched = 0;
                var options = new EventPublishOptions
                {
                    DispatchAsync = (_, _, _) => Interlocked.Increment(ref dispatched) == 1 ? throw new InvalidOperationException("first") : default,
                    OnError = errors.Add
                };
                var pump = new BaseObjectState(null) { NodeId = new NodeId("Pump", 1), BrowseName = new QualifiedName("Pump", 1) };
                await using (pump.StartPublishing(server.CurrentInstance, Events, options))
                {
                    for (int ii = 0; ii < 200 && Volatile.Read(ref dispatched) < 3; ii++)
                    {
                        await Task.Delay(50);
                    }
                }
                Assert.Equal(3, dispatched);
                Assert.Equal("first", Assert.Single(errors).Message);
            }
            finally
            {
                await server.StopAsync();
            }

            async IAsyncEnumerable<BaseEventState> Events([EnumeratorCancellation] CancellationToken cancellationToken)
            {
                for (int ii = 0; ii < 3; ii++)
                {
                    await Task.Yield();
                    yield return new BaseEventState(null);
                }
            }
        }
    }
}
