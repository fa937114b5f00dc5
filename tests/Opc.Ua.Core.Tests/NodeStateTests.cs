/*
 * Exercises server-side node states. These include generated program nodes and their children, the
 * argument checks MethodState.Call makes before a handler runs, typed method handlers, value
 * writes checked against access level and data type, TypeTable snapshot publication, and program
 * state machine transitions. Each test builds a fresh SystemContext with a null telemetry context,
 * so no state carries from one test to the next.
 */
using System;
using System.Collections.Generic;
using Opc.Ua.Programs;

namespace Opc.Ua.Core.Tests
{
    public class NodeStateTests
    {
        private static SystemContext NewContext() => new(TelemetryContext.Null);

        [Fact]
        public void GeneratedProgramIsCreatedWithTheChildrenOfItsType()
        {
            SystemContext context = NewContext();
            var program = new ManagedProgramState(null);
            program.Create(context, new NodeId("Program1", 1), new QualifiedName("Program1", 1), default, false);
            // Start is added explicitly after Create; the FindChild check below expects it to be
            // reachable as a child by browse name.
            program.AddStart(context);

            Assert.Same(program.Start, program.FindChild(context, new QualifiedName("Start")));
            Assert.Same(program.CurrentState, program.FindChild(context, new QualifiedName("CurrentState")));
            Assert.NotNull(program.CurrentState.Number);
            // The type definition lives in the SDK programs namespace, so its index is looked up
            // through the context's namespace table rather than fixed.
            Assert.Equal(NodeId.Create(1001u, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris), program.TypeDefinitionId);

            program.SetState(context, 2400);
            // Setting the state updates both the localized text and the Number child of
            // CurrentState; the test checks both.
            Assert.Equal("Ready", program.CurrentState.Value.GetValue<LocalizedText>().Text);
            Assert.Equal((uint)ProgramState.Ready, program.CurrentState.Number.Value);
        }

        [Fact]
        public void MethodCallWithTooFewArgumentsIsRejected()
        {
            SystemContext context = NewContext();
            NodeStateCollection nodes = new NodeStateCollection().AddOpcUaPrograms(context);
            // The Create method is found by a browse name in namespace 1 on the first node the
            // programs collection adds.
            var create = (MethodState)nodes[0].FindChild(context, new QualifiedName("Create", 1));
            bool called = false;
            create.OnCallMethod2 = (_, _, _, _, _) => { called = true; return ServiceResult.Good; };

            var errors = new List<ServiceResult>();
            var outputs = new List<Variant>();
            // Only one input is given, so Call must stop with BadArgumentsMissing before the
            // handler; the called flag proves the handler never ran.
            ServiceResult result = create.Call(context, nodes[0].NodeId, [Variant.From(ObjectIds.ObjectsFolder)], errors, outputs);

            Assert.Equal(StatusCodes.BadArgumentsMissing, result.StatusCode.Code);
            Assert.False(called);
        }

        [Fact]
        public void MethodCallWithAWrongArgumentTypeReportsTheArgument()
        {
            SystemContext context = NewContext();
            NodeStateCollection nodes = new NodeStateCollection().AddOpcUaPrograms(context);
            var create = (MethodState)nodes[0].FindChild(context, new QualifiedName("Create", 1));
            create.OnCallMethod2 = (_, _, _, _, outputs) => { outputs[0] = Variant.From(new NodeId(7u)); return ServiceResult.Good; };

            var errors = new List<ServiceResult>();
            // The second input is an Int32 where another type is required. The call as a whole
            // fails with BadInvalidArgument, and the per-argument error list records
            // BadTypeMismatch at index 1 for the offending input.
            ServiceResult result = create.Call(context, nodes[0].NodeId, [Variant.From(ObjectIds.ObjectsFolder), Variant.From(5)], errors, new List<Variant>());
            Assert.Equal(StatusCodes.BadInvalidArgument, result.StatusCode.Code);
            Assert.Equal(StatusCodes.BadTypeMismatch, errors[1].StatusCode.Code);

            var outputs = new List<Variant>();
            // With a QualifiedName as the second input, the checks pass, the handler runs and its
            // output slot 0 is returned to the caller.
            result = create.Call(context, nodes[0].NodeId, [Variant.From(ObjectIds.ObjectsFolder), Variant.From(new QualifiedName("P"))], new List<ServiceResult>(), outputs);
            Assert.True(ServiceResult.IsGood(result));
            Assert.Equal(new NodeId(7u), outputs[0].GetValue<NodeId>());
        }

        [Fact]
        public void TypedMethodStateDecodesInputsAndEncodesOutputs()
        {
            SystemContext context = NewContext();
            var trustList = new TrustListState(null);
            trustList.Create(context, new NodeId("TrustList", 1), new QualifiedName("TrustList", 1), default, false);
            uint masks = 0;
            // The typed handler receives the input already decoded to uint, and its ref parameter
            // becomes output 0. For example, input 3u arrives as m = 3, and handle = 42 comes back
            // as a uint.
            trustList.OpenWithMasks.OnCall = (_, _, _, m, ref handle) => { masks = m; handle = 42; return ServiceResult.Good; };

            var outputs = new List<Variant>();
            ServiceResult result = trustList.OpenWithMasks.Call(context, trustList.NodeId, [Variant.From(3u)], new List<ServiceResult>(), outputs);

            Assert.True(ServiceResult.IsGood(result));
            Assert.Equal(3u, masks);
            Assert.Equal(42u, outputs[0].GetValue<uint>());
            Assert.NotNull(trustList.Size);
        }

        [Fact]
        public void ValueWriteChecksAccessLevelAndDataType()
        {
            SystemContext context = NewContext();
            var variable = new BaseDataVariableState(null) { DataType = new NodeId((uint)BuiltInType.Int32), ValueRank = ValueRanks.Scalar };
            // The variable starts without write access, so even a correctly typed Int32 is refused
            // with BadNotWritable.
            Assert.Equal(StatusCodes.BadNotWritable, variable.WriteAttribute(context, Attributes.Value, new DataValue(Variant.From(1))).StatusCode.Code);

            variable.AccessLevel = variable.UserAccessLevel = AccessLevels.CurrentReadOrWrite;
            // Once writable, a string is still refused because the declared data type is Int32
            // with scalar rank.
            Assert.Equal(StatusCodes.BadTypeMismatch, variable.WriteAttribute(context, Attributes.Value, new DataValue(Variant.From("x"))).StatusCode.Code);
            Assert.True(ServiceResult.IsGood(variable.WriteAttribute(context, Attributes.Value, new DataValue(Variant.From(5)))));

            var read = new DataValue();
            Assert.True(ServiceResult.IsGood(variable.ReadAttribute(context, Attributes.Value, read)));
            Assert.Equal(5, read.WrappedValue.GetValue<int>());
        }

        [Fact]
        public void TypeTablePublishesAPreparedForkOnlyOverItsCapturedRevision()
        {
            var live = new TypeTable(new NamespaceTable());
            live.AddSubtype(ObjectTypeIds.BaseObjectType, NodeId.Null);
            // CaptureSnapshot returns a fork to edit and gives back the live table's original
            // snapshot and its revision. Edits to the fork stay invisible to live until they are
            // published.
            TypeTable fork = live.CaptureSnapshot(out TypeTable original, out long revision, new NamespaceTable());
            fork.AddSubtype(new NodeId(1000u, 1), ObjectTypeIds.BaseObjectType);
            Assert.False(live.IsKnown(new NodeId(1000u, 1)));

            // Publication is tied to the captured revision; completing it swaps the fork in as the
            // live content.
            live.BeginPublication(revision).Complete(fork);
            Assert.True(live.IsTypeOf(new NodeId(1000u, 1), ObjectTypeIds.BaseObjectType));
            // The published change advances the revision, so the captured snapshot and revision no
            // longer count as current.
            Assert.False(live.IsCurrentSnapshot(original, revision));
            // A revision can be published once; starting a second publication on the now stale
            // revision throws.
            Assert.Throws<InvalidOperationException>(() => live.BeginPublication(revision));
        }

        [Fact]
        public void ProgramTransitionMustStartInTheCurrentState()
        {
            SystemContext context = NewContext();
            var program = new ProgramStateMachineState(null);
            program.Create(context, new NodeId(1u, 1), new QualifiedName("P", 1), default, false);
            // The state machine is initialized to the Ready state before any transition is
            // prepared.
            program.SynchronizeInitialState(context, 2400);

            uint resume = ProgramStateMachineModel.GetTransitionId(ProgramState.Suspended, ProgramState.Running).NumericIdentifier;
            // The resume transition starts from Suspended, but the program is in Ready, so
            // preparation fails with BadInvalidState.
            Assert.Equal(StatusCodes.BadInvalidState, program.PrepareTransition(context, resume, 0, default, [], out _).StatusCode.Code);

            uint start = ProgramStateMachineModel.GetTransitionId(ProgramState.Ready, ProgramState.Running).NumericIdentifier;
            Assert.True(ServiceResult.IsGood(program.PrepareTransition(context, start, 2426, default, [], out PreparedStateMachineTransition prepared)));
            // Preparing and committing are separate steps; only the commit moves CurrentState and
            // LastTransition.
            Assert.True(ServiceResult.IsGood(program.CommitTransition(context, prepared, null)));
            Assert.Equal((uint)ProgramState.Running, program.CurrentState.Number.Value);
            Assert.Equal(2u, program.LastTransition.Number.Value);
            // The prepared transition still starts from Ready, while the program is now Running,
            // so a second commit of it is refused.
            Assert.Equal(StatusCodes.BadInvalidState, program.CommitTransition(context, prepared, null).StatusCode.Code);
        }
    }
}
