/*
 * Builds a door state machine with two states, Closed (1) and Open (2), and one transition (10)
 * from Closed to Open. Preparing and committing that transition moves the machine to Open.
 * Preparing the same transition again is then refused, because it no longer starts from the
 * current state.
 */
using Opc.Ua.Server.StateMachines;

namespace Opc.Ua.Server.Tests
{
    /// <summary>
    /// A fluent state machine built by the state machine builder and moved through a transition.
    /// </summary>
    public class StateMachineTests
    {
        [Fact]
        public void BuiltStateMachineTakesOnlyTransitionsFromItsCurrentState()
        {
            var context = new SystemContext(TelemetryContext.Null) { NamespaceUris = new NamespaceTable() };
            FluentFiniteStateMachineState machine = StateMachineBuilder
                .Create(null!, context, new NodeId("Door", 2), new QualifiedName("Door", 2))
                .AddState("Closed", 1, initial: true)
                .AddState("Open", 2)
                .AddTransition("ClosedToOpen", 10, 1, 2)
                .Build();
            Assert.Equal(1u, machine.CurrentStateId);
            // The current state's Id is a NodeId made from the numeric state id in namespace 2,
            // which is the machine's own namespace.
            Assert.Equal(new NodeId(1u, 2), machine.CurrentState.Id.Value);

            // Prepare checks the transition against the current state and hands back a prepared
            // transition; the state only changes when commit applies it.
            Assert.True(ServiceResult.IsGood(machine.PrepareTransition(context, 10, 0, default, [], out PreparedStateMachineTransition prepared)));
            Assert.True(ServiceResult.IsGood(machine.CommitTransition(context, prepared, null!)));
            Assert.Equal(2u, machine.CurrentStateId);
            Assert.Equal(new LocalizedText("Open"), machine.CurrentState.Value);
            Assert.Equal(new NodeId(10u, 2), machine.LastTransition.Id.Value);

            // The transition starts in Closed, which is no longer current.
            Assert.Equal(StatusCodes.BadInvalidState, (uint)machine.PrepareTransition(context, 10, 0, default, [], out _).StatusCode);
        }
    }
}
