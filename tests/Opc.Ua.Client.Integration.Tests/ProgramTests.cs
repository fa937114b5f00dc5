/*
 * Registers a creatable, deletable ManagedProgramType whose execution accepts every control,
 * starts an in-process server with it, and drives one invocation through ProgramClient: it creates
 * the invocation under the Programs folder, starts it while waiting for the Running transition
 * event, reads the state machine, then halts and deletes it. The streaming subscription has to
 * exist before WaitForProgramTransitionAsync, which watches events from the Server object.
 * StartAsync is handed over as onReady instead of being called beforehand. The ten-second
 * WaitAsync ends the test if no transition event arrives.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Opc.Ua.Client.Programs;
using Opc.Ua.Client.StateMachines;
using Opc.Ua.Client.Subscriptions.Streaming;
using Opc.Ua.Programs;
using Opc.Ua.Server.Programs;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// A Program of the server's Program node manager created, started and observed
    /// through ProgramClient, its state machine read as a snapshot, then halted and deleted.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// URI under which AddPrograms registers the program nodes; the server assigns the matching
        /// namespace index, so the test looks it up in the session's namespace table instead of
        /// hard-coding it.
        /// </summary>
        private const string kNamespace = "urn:localhost:client-integration-tests:programs";

        [Fact]
        public async Task ProgramCreatedAndStartedIsObservedRunningAndReadAsSnapshot()
        {
            // Invocations start in Ready, and Start and Halt are the only control methods offered;
            // Creatable and Deletable are what let CreateAsync and DeleteAsync below succeed.
            var definition = new ProgramDefinition(
                Opc.Ua.Programs.ObjectTypeIds.ManagedProgramType,
                parent => new ManagedProgramState(parent),
                new DelegateProgramProvider((_, _) => new ValueTask<IProgramExecution>(new Execution())),
                [ProgramControlMethod.Start, ProgramControlMethod.Halt],
                ProgramState.Ready,
                10,
                10) { Creatable = true, Deletable = true };
            await using InProcessServer server = await InProcessServer.StartAsync(builder => builder.AddPrograms([definition], kNamespace));
            await using Session session = await server.ConnectAsync();
            await using var streaming = new StreamingSubscription(session, new SubscriptionOptions { PublishingInterval = 100, KeepAliveCount = 10, LifetimeCount = 100, PublishingEnabled = true });
            ProgramClient programs = session.GetProgramClient(TelemetryContext.Null);
            // The index found here builds both the parent NodeId and the browse name of the new
            // invocation.
            ushort ns = (ushort)session.NamespaceUris.GetIndex(kNamespace);

            // The type id is an ExpandedNodeId and must be resolved against the session's
            // namespace table before CreateAsync accepts it; the call returns the NodeId the
            // server gave the new invocation.
            NodeId invocationId = await programs.CreateAsync(
                ExpandedNodeId.ToNodeId(Opc.Ua.Programs.ObjectTypeIds.ManagedProgramType, session.NamespaceUris),
                new NodeId("Programs", ns),
                new QualifiedName("Run1", ns));
            ProgramStateMachineTypeClient program = programs.GetProgram(invocationId);
            ProgramTransitionEventTypeRecord transition = await program.WaitForProgramTransitionAsync(
                streaming,
                ObjectIds.Server,
                ProgramState.Running,
                onReady: program.StartAsync).AsTask().WaitAsync(System.TimeSpan.FromSeconds(10));
            // Matching SourceNode against the new invocation's id shows that the Running event
            // came from this invocation.
            Assert.Equal(invocationId, transition.SourceNode);

            // The snapshot is read directly from the address space, so its display text and its
            // state id are both checked against the model's id for Running.
            FiniteStateSnapshot snapshot = await session.ReadFiniteStateMachineAsync(invocationId);
            Assert.Equal("Running", snapshot.CurrentState.Text);
            Assert.Equal(ProgramStateMachineModel.GetStateId(ProgramState.Running), snapshot.CurrentStateId);

            // Halted, the invocation is deleted through DeleteNodes.
            await program.HaltAsync();
            await programs.DeleteAsync(invocationId);
            // A read of a deleted node does not throw; the BadNodeIdUnknown status comes back
            // inside the DataValue.
            Assert.Equal(StatusCodes.BadNodeIdUnknown, (await session.ReadValueAsync(invocationId)).StatusCode);
        }

        /// <summary>
        /// Accepts every control; reports nothing on its own.
        /// </summary>
        internal sealed class Execution : IProgramExecution
        {
            /// <summary>
            /// Every control request gets a Good result with a default payload, so Start and Halt
            /// take effect at once.
            /// </summary>
            public ValueTask<ProgramControlResult> ControlAsync(ProgramControlContext context, CancellationToken cancellationToken = default)
                => new(new ProgramControlResult(ServiceResult.Good, default));

            public async IAsyncEnumerable<ProgramExecutionUpdate> ObserveAsync([EnumeratorCancellation] CancellationToken cancellationToken = default)
            {
                // Waits until the observer is cancelled; ContinueWith swallows the cancellation
                // exception so the iterator ends through yield break instead of throwing, and it
                // yields no updates at all.
                await Task.Delay(Timeout.Infinite, cancellationToken).ContinueWith(_ => { }, TaskScheduler.Default);
                yield break;
            }

            /// <summary>
            /// Holds no resources, so disposal completes synchronously.
            /// </summary>
            public ValueTask DisposeAsync() => default;
        }
    }
}
