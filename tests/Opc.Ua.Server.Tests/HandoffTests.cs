/*
 * Adds a node manager from a factory that can also hand it off, queues a handoff of that
 * registration to the same factory, and applies it. The factory and its pause object record each
 * step in one shared list, so the test checks both that a new node manager replaced the old one
 * and the order prepare, pause, drain, finish.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// A node manager replaced by a handoff factory: the predecessor's calls are paused and
    /// drained before the replacement is published, and stay closed after it.
    /// </summary>
    public class HandoffTests
    {
        [Fact]
        public async Task HandoffPausesAndDrainsThePredecessorBeforeTheReplacementServes()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            try
            {
                var steps = new List<string>();
                var factory = new Factory(steps);
                NodeManagerRegistration first = await server.NodeManagerLifecycle.AddAsync(factory);
                var lifecycle = (NodeManagerLifecycle)server.NodeManagerLifecycle;
                // Queueing returns Good but changes nothing yet; the replacement only happens in
                // ApplyQueuedHandoffAsync.
                Assert.Equal(StatusCodes.Good, (uint)lifecycle.QueueHandoff(first, factory));

                NodeManagerRegistration? replaced = await lifecycle.ApplyQueuedHandoffAsync();
                Assert.NotNull(replaced);
                Assert.NotSame(first.NodeManager, replaced!.NodeManager);
                // Finish is called with false, so the predecessor is not reopened once its
                // replacement is published.
                Assert.Equal(["prepare", "pause", "drain", "finish:False"], steps);
            }
            finally
            {
                await server.StopAsync();
            }
        }

        /// <summary>
        /// CreateAsync serves the first AddAsync, and PrepareReplacementAsync builds the
        /// replacement on the staging server, both for the same namespace URI.
        /// </summary>
        private sealed class Factory(List<string> steps) : IAsyncNodeManagerFactory, INodeManagerHandoffFactory
        {
            public ArrayOf<string> NamespacesUris => ["urn:opcua:server:tests:handoff"];

            public ValueTask<IAsyncNodeManager> CreateAsync(IServerInternal server, ApplicationConfiguration configuration, CancellationToken ct = default)
                => new(new AsyncCustomNodeManager(server, configuration, "urn:opcua:server:tests:handoff"));

            public ValueTask<NodeManagerHandoffCandidate> PrepareReplacementAsync(
                IServerInternal stagingServer,
                ApplicationConfiguration configuration,
                IAsyncNodeManager predecessor,
                CancellationToken cancellationToken)
            {
                steps.Add("prepare");
                // The candidate carries the new node manager and a delegate that the lifecycle
                // calls to pause the predecessor; "pause" is recorded when the delegate runs, not
                // when the candidate is made.
                return new(new NodeManagerHandoffCandidate(
                    new AsyncCustomNodeManager(stagingServer, configuration, "urn:opcua:server:tests:handoff"),
                    () =>
                    {
                        steps.Add("pause");
                        return new Pause(steps);
                    }));
            }
        }

        /// <summary>
        /// Records "drain" when the lifecycle waits for the predecessor's calls and "finish:" plus
        /// the reopen flag when the handoff ends.
        /// </summary>
        private sealed class Pause(List<string> steps) : INodeManagerHandoffPause
        {
            public ValueTask DrainAsync(CancellationToken cancellationToken)
            {
                steps.Add("drain");
                return default;
            }

            public void Finish(bool reopen) => steps.Add("finish:" + reopen);
        }
    }
}
