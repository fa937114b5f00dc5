/*
 * Starts a StandardServer, opens a session and adds a Program node manager built for one
 * ManagedProgramType definition whose executions accept Start and Halt. The test creates one
 * invocation, then calls its control methods through the Call service and checks the status codes
 * and the program states. The Execution class records each control that reaches it, so the test
 * can show that a control refused by the state machine never gets to the execution.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Programs;
using Opc.Ua.Server.Programs;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// A Program invocation created by the Program node manager on a running server, started and
    /// halted through its control methods with the Call service.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public async Task ProgramIsStartedAndHaltedThroughItsMethods()
        {
            var server = new StandardServer(TelemetryContext.Null);
            await server.StartAsync(NodeManagerLifecycleTests.CreateConfiguration());
            try
            {
                RequestHeader header = await NodeManagerLifecycleTests.OpenSessionAsync(server);
                var controls = new List<ProgramControlMethod>();
                // The definition allows only the Start and Halt controls, starts in Ready, and
                // builds a new Execution for each invocation through the delegate provider.
                var definition = new ProgramDefinition(
                    Opc.Ua.Programs.ObjectTypeIds.ManagedProgramType,
                    parent => new ManagedProgramState(parent),
                    new DelegateProgramProvider((_, _) => new ValueTask<IProgramExecution>(new Execution(controls))),
                    [ProgramControlMethod.Start, ProgramControlMethod.Halt],
                    ProgramState.Ready,
                    10,
                    10);
                NodeManagerRegistration registration = await server.NodeManagerLifecycle.AddAsync(
                    new ProgramNodeManagerFactory([definition], "urn:opcua:server:tests:programs", default, null));
                var manager = (ProgramNodeManager)registration.NodeManager;
                // The namespace index comes from the server's table after the node manager has
                // been added, so the invocation's browse name lands in that node manager's
                // namespace.
                ushort ns = (ushort)server.CurrentInstance.NamespaceUris.GetIndex("urn:opcua:server:tests:programs");
                ProgramRuntime runtime = await manager.CreateInvocationAsync(
                    Opc.Ua.Programs.ObjectTypeIds.ManagedProgramType,
                    new QualifiedName("Run1", ns));
                // Exactly one instance exists after a single CreateInvocationAsync.
                Assert.Equal(1u, manager.GetInstanceCount(Opc.Ua.Programs.ObjectTypeIds.ManagedProgramType));

                Assert.Equal(StatusCodes.Good, await CallAsync(server, header, runtime, "Start"));
                Assert.Equal(ProgramState.Running, runtime.CurrentState);
                // Start is not defined from Running, so it is not executable there.
                Assert.Equal(StatusCodes.BadNotExecutable, await CallAsync(server, header, runtime, "Start"));
                Assert.Equal(StatusCodes.Good, await CallAsync(server, header, runtime, "Halt"));
                Assert.Equal(ProgramState.Halted, runtime.CurrentState);
                // Only two controls reach the execution: the second Start is refused with
                // BadNotExecutable before the execution is asked.
                Assert.Equal([ProgramControlMethod.Start, ProgramControlMethod.Halt], controls);
            }
            finally
            {
                await server.StopAsync();
            }
        }

        /// <summary>
        /// Finds the control method as a child of the program node, by the control's name in the
        /// node's own namespace, then calls it with no input arguments and returns the status code
        /// of the single result.
        /// </summary>
        private static async Task<uint> CallAsync(StandardServer server, RequestHeader header, ProgramRuntime runtime, string control)
        {
            NodeId methodId = runtime.Node.FindChild(server.CurrentInstance.DefaultSystemContext, new QualifiedName(control, runtime.Node.BrowseName.NamespaceIndex)).NodeId;
            CallResponse response = await server.CallAsync(
                null,
                header,
                [new CallMethodRequest { ObjectId = runtime.Node.NodeId, MethodId = methodId }]);
            return (uint)response.Results[0].StatusCode;
        }

        /// <summary>
        /// Accepts every control and records it; reports nothing on its own.
        /// </summary>
        private sealed class Execution(List<ProgramControlMethod> controls) : IProgramExecution
        {
            /// <summary>
            /// Records the control and returns Good with a default payload, so every transition the
            /// state machine allows succeeds.
            /// </summary>
            public ValueTask<ProgramControlResult> ControlAsync(ProgramControlContext context, CancellationToken cancellationToken = default)
            {
                controls.Add(context.Control);
                return new ValueTask<ProgramControlResult>(new ProgramControlResult(ServiceResult.Good, default));
            }

            public async IAsyncEnumerable<ProgramExecutionUpdate> ObserveAsync([EnumeratorCancellation] CancellationToken cancellationToken = default)
            {
                // Waits until the token is cancelled; ContinueWith swallows the cancellation, so
                // the enumerator ends with yield break without throwing and never yields an
                // update.
                await Task.Delay(Timeout.Infinite, cancellationToken).ContinueWith(_ => { }, TaskScheduler.Default);
                yield break;
            }

            public ValueTask DisposeAsync() => default;
        }
    }
}
