using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;


namespace Opc.Ua.Programs
{
    public static class OpcUaProgramsExtensions
    {
        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
        [ExcludeFromCodeCoverage]
        public static NodeStateCollection AddOpcUaPrograms(this NodeStateCollection nodes, ISystemContext context)
        {
            NodeState node = null;

            node = CreateManagedProgramType(context);
            node.CreateAsPredefinedNode(context);
            nodes.Add(node);

            node = CreateManagedProgramTransitionEventType(context);
            node.CreateAsPredefinedNode(context);
            nodes.Add(node);

            node = CreateManagedProgramAuditEventType(context);
            node.CreateAsPredefinedNode(context);
            nodes.Add(node);

            return nodes;
        }

        [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
        [ExcludeFromCodeCoverage]
        public static INodeStateFactoryBuilder AddOpcUaPrograms(this INodeStateFactoryBuilder builder)
        {
            builder = builder.RegisterType(ObjectTypeIds.ManagedProgramType, ManagedProgramStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.ManagedProgramTransitionEventType, ManagedProgramTransitionEventStateActivator.Instance);
            builder = builder.RegisterType(ObjectTypeIds.ManagedProgramAuditEventType, ManagedProgramAuditEventStateActivator.Instance);
            return builder;
        }


        public static ManagedProgramState CreateInstanceOfManagedProgramType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default(QualifiedName))
        {
            var variable = new ManagedProgramState(parent);
            variable.NodeId = NodeId.Create(1001U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);

            if (!browseName.IsNull)
            {
                variable.SymbolicName = browseName.Name;
                variable.BrowseName = browseName;
                variable.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                variable.SymbolicName = "InstanceOfManagedProgramType";
                variable.BrowseName = new QualifiedName("InstanceOfManagedProgramType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/SDK/Programs/"));
                variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfManagedProgramType");
            }

            variable.TypeDefinitionId = NodeId.Create(1001U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);

            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Null;
            variable.EventNotifier = EventNotifiers.None;

            variable.CreateOrReplaceCurrentState(context, CreateManagedProgramType_CurrentState(context, variable, true), false);
            variable.CreateOrReplaceLastTransition(context, CreateManagedProgramType_LastTransition(context, variable, true), false);
            variable.CreateOrReplaceDeletable(context, CreateManagedProgramType_Deletable(context, variable, true), false);
            variable.CreateOrReplaceAutoDelete(context, CreateManagedProgramType_AutoDelete(context, variable, true), false);
            variable.CreateOrReplaceRecycleCount(context, CreateManagedProgramType_RecycleCount(context, variable, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var id = context.AssignInstanceNodeId(variable);
                context.AssignInstanceChildNodeIds(variable, id);
            }

            return variable;
        }



        public static ManagedProgramTransitionEventState CreateInstanceOfManagedProgramTransitionEventType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default(QualifiedName))
        {
            var variable = new ManagedProgramTransitionEventState(parent);
            variable.NodeId = NodeId.Create(1002U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);

            if (!browseName.IsNull)
            {
                variable.SymbolicName = browseName.Name;
                variable.BrowseName = browseName;
                variable.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                variable.SymbolicName = "InstanceOfManagedProgramTransitionEventType";
                variable.BrowseName = new QualifiedName("InstanceOfManagedProgramTransitionEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/SDK/Programs/"));
                variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfManagedProgramTransitionEventType");
            }

            variable.TypeDefinitionId = NodeId.Create(1002U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);

            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Null;
            variable.EventNotifier = EventNotifiers.None;

            variable.CreateOrReplaceEventId(context, CreateManagedProgramTransitionEventType_EventId(context, variable, true), false);
            variable.CreateOrReplaceEventType(context, CreateManagedProgramTransitionEventType_EventType(context, variable, true), false);
            variable.CreateOrReplaceSourceNode(context, CreateManagedProgramTransitionEventType_SourceNode(context, variable, true), false);
            variable.CreateOrReplaceSourceName(context, CreateManagedProgramTransitionEventType_SourceName(context, variable, true), false);
            variable.CreateOrReplaceTime(context, CreateManagedProgramTransitionEventType_Time(context, variable, true), false);
            variable.CreateOrReplaceReceiveTime(context, CreateManagedProgramTransitionEventType_ReceiveTime(context, variable, true), false);
            variable.CreateOrReplaceMessage(context, CreateManagedProgramTransitionEventType_Message(context, variable, true), false);
            variable.CreateOrReplaceSeverity(context, CreateManagedProgramTransitionEventType_Severity(context, variable, true), false);
            variable.CreateOrReplaceTransition(context, CreateManagedProgramTransitionEventType_Transition(context, variable, true), false);
            variable.CreateOrReplaceFromState(context, CreateManagedProgramTransitionEventType_FromState(context, variable, true), false);
            variable.CreateOrReplaceToState(context, CreateManagedProgramTransitionEventType_ToState(context, variable, true), false);
            variable.CreateOrReplaceIntermediateResult(context, CreateManagedProgramTransitionEventType_IntermediateResult(context, variable, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var id = context.AssignInstanceNodeId(variable);
                context.AssignInstanceChildNodeIds(variable, id);
            }

            return variable;
        }



        public static ManagedProgramAuditEventState CreateInstanceOfManagedProgramAuditEventType(this ISystemContext context, NodeState parent = null, QualifiedName browseName = default(QualifiedName))
        {
            var variable = new ManagedProgramAuditEventState(parent);
            variable.NodeId = NodeId.Create(1003U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);

            if (!browseName.IsNull)
            {
                variable.SymbolicName = browseName.Name;
                variable.BrowseName = browseName;
                variable.DisplayName = new LocalizedText(browseName.Name);
            }
            else
            {
                variable.SymbolicName = "InstanceOfManagedProgramAuditEventType";
                variable.BrowseName = new QualifiedName("InstanceOfManagedProgramAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/SDK/Programs/"));
                variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InstanceOfManagedProgramAuditEventType");
            }

            variable.TypeDefinitionId = NodeId.Create(1003U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);

            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Null;
            variable.EventNotifier = EventNotifiers.None;

            variable.CreateOrReplaceEventId(context, CreateManagedProgramAuditEventType_EventId(context, variable, true), false);
            variable.CreateOrReplaceEventType(context, CreateManagedProgramAuditEventType_EventType(context, variable, true), false);
            variable.CreateOrReplaceSourceNode(context, CreateManagedProgramAuditEventType_SourceNode(context, variable, true), false);
            variable.CreateOrReplaceSourceName(context, CreateManagedProgramAuditEventType_SourceName(context, variable, true), false);
            variable.CreateOrReplaceTime(context, CreateManagedProgramAuditEventType_Time(context, variable, true), false);
            variable.CreateOrReplaceReceiveTime(context, CreateManagedProgramAuditEventType_ReceiveTime(context, variable, true), false);
            variable.CreateOrReplaceMessage(context, CreateManagedProgramAuditEventType_Message(context, variable, true), false);
            variable.CreateOrReplaceSeverity(context, CreateManagedProgramAuditEventType_Severity(context, variable, true), false);
            variable.CreateOrReplaceActionTimeStamp(context, CreateManagedProgramAuditEventType_ActionTimeStamp(context, variable, true), false);
            variable.CreateOrReplaceStatus(context, CreateManagedProgramAuditEventType_Status(context, variable, true), false);
            variable.CreateOrReplaceServerId(context, CreateManagedProgramAuditEventType_ServerId(context, variable, true), false);
            variable.CreateOrReplaceClientAuditEntryId(context, CreateManagedProgramAuditEventType_ClientAuditEntryId(context, variable, true), false);
            variable.CreateOrReplaceClientUserId(context, CreateManagedProgramAuditEventType_ClientUserId(context, variable, true), false);
            variable.CreateOrReplaceMethodId(context, CreateManagedProgramAuditEventType_MethodId(context, variable, true), false);
            variable.CreateOrReplaceInputArguments(context, CreateManagedProgramAuditEventType_InputArguments(context, variable, true), false);
            variable.CreateOrReplaceOldStateId(context, CreateManagedProgramAuditEventType_OldStateId(context, variable, true), false);
            variable.CreateOrReplaceNewStateId(context, CreateManagedProgramAuditEventType_NewStateId(context, variable, true), false);
            variable.CreateOrReplaceTransitionNumber(context, CreateManagedProgramAuditEventType_TransitionNumber(context, variable, true), false);
            if (!browseName.IsNull && context.NodeIdFactory != null)
            {
                var id = context.AssignInstanceNodeId(variable);
                context.AssignInstanceChildNodeIds(variable, id);
            }

            return variable;
        }


        #region ManagedProgramType
        internal static BaseObjectTypeState CreateManagedProgramType(this ISystemContext context, bool forInstance = false)
        {
            var node = new BaseObjectTypeState();
            node.SymbolicName = "ManagedProgramType";
            node.NodeId = NodeId.Create(1001U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("ManagedProgramType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/SDK/Programs/"));
            node.DisplayName = new LocalizedText("ManagedProgramType_DisplayName", string.Empty, "ManagedProgramType");
            node.Description = new LocalizedText("ManagedProgramType_Description", string.Empty, "A managed Program invocation with optional control methods and inherited diagnostics and results.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.SuperTypeId = NodeId.Create(2391U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.IsAbstract = false;

            node.AddChild(CreateManagedProgramType_CurrentState(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_LastTransition(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_Deletable(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_AutoDelete(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_RecycleCount(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_Start(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_Suspend(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_Resume(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_Halt(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_Reset(context, node, forInstance));
            node.AddChild(CreateManagedProgramType_Create(context, node, forInstance));
            if (!forInstance)
            {
            node.IsPartOfTypeHierarchy = true;
            }

            return node;
        }


        internal static FiniteStateVariableState CreateManagedProgramType_CurrentState(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new FiniteStateVariableState(parent);
            node.SymbolicName = "CurrentState";
            node.NodeId = NodeId.Create(1000000U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(2760U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000000U;
            node.BrowseName = new QualifiedName("CurrentState", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("StateMachineType_CurrentState_DisplayName", string.Empty, "CurrentState");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.DataType = NodeId.Create(21U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(LocalizedText.Null);

            node.CreateOrReplaceId(context, CreateManagedProgramType_CurrentState_Id(context, node, forInstance), false);
            node.CreateOrReplaceNumber(context, CreateManagedProgramType_CurrentState_Number(context, node, forInstance), false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<NodeId> CreateManagedProgramType_CurrentState_Id(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "Id";
            node.NodeId = NodeId.Create(1000001U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000001U;
            node.BrowseName = new QualifiedName("Id", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("StateVariableType_Id_DisplayName", string.Empty, "Id");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<uint> CreateManagedProgramType_CurrentState_Number(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<uint>.With<VariantBuilder>(parent);
            node.SymbolicName = "Number";
            node.NodeId = NodeId.Create(1000003U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000003U;
            node.BrowseName = new QualifiedName("Number", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("StateVariableType_Number_DisplayName", string.Empty, "Number");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(7U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(0U);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static FiniteTransitionVariableState CreateManagedProgramType_LastTransition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new FiniteTransitionVariableState(parent);
            node.SymbolicName = "LastTransition";
            node.NodeId = NodeId.Create(1000005U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(2767U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000005U;
            node.BrowseName = new QualifiedName("LastTransition", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("StateMachineType_LastTransition_DisplayName", string.Empty, "LastTransition");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.DataType = NodeId.Create(21U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(LocalizedText.Null);

            node.CreateOrReplaceId(context, CreateManagedProgramType_LastTransition_Id(context, node, forInstance), false);
            node.CreateOrReplaceNumber(context, CreateManagedProgramType_LastTransition_Number(context, node, forInstance), false);
            node.CreateOrReplaceTransitionTime(context, CreateManagedProgramType_LastTransition_TransitionTime(context, node, forInstance), false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<NodeId> CreateManagedProgramType_LastTransition_Id(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "Id";
            node.NodeId = NodeId.Create(1000006U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000006U;
            node.BrowseName = new QualifiedName("Id", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TransitionVariableType_Id_DisplayName", string.Empty, "Id");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<uint> CreateManagedProgramType_LastTransition_Number(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<uint>.With<VariantBuilder>(parent);
            node.SymbolicName = "Number";
            node.NodeId = NodeId.Create(1000008U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000008U;
            node.BrowseName = new QualifiedName("Number", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TransitionVariableType_Number_DisplayName", string.Empty, "Number");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(7U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(0U);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<DateTimeUtc> CreateManagedProgramType_LastTransition_TransitionTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "TransitionTime";
            node.NodeId = NodeId.Create(1000009U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000009U;
            node.BrowseName = new QualifiedName("TransitionTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TransitionVariableType_TransitionTime_DisplayName", string.Empty, "TransitionTime");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(294U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<bool> CreateManagedProgramType_Deletable(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "Deletable";
            node.NodeId = NodeId.Create(1000014U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000014U;
            node.BrowseName = new QualifiedName("Deletable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramStateMachineType_Deletable_DisplayName", string.Empty, "Deletable");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(1U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<bool> CreateManagedProgramType_AutoDelete(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "AutoDelete";
            node.NodeId = NodeId.Create(1000015U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000015U;
            node.BrowseName = new QualifiedName("AutoDelete", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramStateMachineType_AutoDelete_DisplayName", string.Empty, "AutoDelete");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(1U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<int> CreateManagedProgramType_RecycleCount(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<int>.With<VariantBuilder>(parent);
            node.SymbolicName = "RecycleCount";
            node.NodeId = NodeId.Create(1000016U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000016U;
            node.BrowseName = new QualifiedName("RecycleCount", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramStateMachineType_RecycleCount_DisplayName", string.Empty, "RecycleCount");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(6U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(0);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static MethodState CreateManagedProgramType_Start(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new MethodState(parent);
            node.SymbolicName = "Start";
            node.NodeId = NodeId.Create(2001U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(2426U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Start", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramStateMachineType_Start_DisplayName", string.Empty, "Start");
            node.NumericId = 2001U;
            node.Description = new LocalizedText(string.Empty, string.Empty, "Starts an invocation in Ready. This default signature has no arguments.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(80U);
            }

            return node;
        }


        internal static MethodState CreateManagedProgramType_Suspend(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new MethodState(parent);
            node.SymbolicName = "Suspend";
            node.NodeId = NodeId.Create(2002U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(2427U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Suspend", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramStateMachineType_Suspend_DisplayName", string.Empty, "Suspend");
            node.NumericId = 2002U;
            node.Description = new LocalizedText(string.Empty, string.Empty, "Suspends an invocation in Running.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(80U);
            }

            return node;
        }


        internal static MethodState CreateManagedProgramType_Resume(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new MethodState(parent);
            node.SymbolicName = "Resume";
            node.NodeId = NodeId.Create(2003U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(2428U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Resume", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramStateMachineType_Resume_DisplayName", string.Empty, "Resume");
            node.NumericId = 2003U;
            node.Description = new LocalizedText(string.Empty, string.Empty, "Resumes an invocation in Suspended without starting a new run.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(80U);
            }

            return node;
        }


        internal static MethodState CreateManagedProgramType_Halt(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new MethodState(parent);
            node.SymbolicName = "Halt";
            node.NodeId = NodeId.Create(2004U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(2429U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Halt", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramStateMachineType_Halt_DisplayName", string.Empty, "Halt");
            node.NumericId = 2004U;
            node.Description = new LocalizedText(string.Empty, string.Empty, "Halts an invocation in Ready, Running or Suspended.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(80U);
            }

            return node;
        }


        internal static MethodState CreateManagedProgramType_Reset(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new MethodState(parent);
            node.SymbolicName = "Reset";
            node.NodeId = NodeId.Create(2005U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(2430U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Reset", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramStateMachineType_Reset_DisplayName", string.Empty, "Reset");
            node.NumericId = 2005U;
            node.Description = new LocalizedText(string.Empty, string.Empty, "Resets an invocation from Halted to Ready.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(80U);
            }

            return node;
        }


        internal static MethodState CreateManagedProgramType_Create(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new MethodState(parent);
            node.SymbolicName = "Create";
            node.NodeId = NodeId.Create(2006U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.MethodDeclarationId = NodeId.Create(2006U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("Create", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/SDK/Programs/"));
            node.DisplayName = new LocalizedText("ManagedProgramType_Create_DisplayName", string.Empty, "Create");
            node.NumericId = 2006U;
            node.Description = new LocalizedText("ManagedProgramType_Create_Description", string.Empty, "Creates an invocation of this registered concrete Program type under the requested parent.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.Executable = true;
            node.UserExecutable = true;

            node.CreateOrReplaceInputArguments(context, CreateManagedProgramType_Create_InputArguments(context, node, forInstance), false);
            node.CreateOrReplaceOutputArguments(context, CreateManagedProgramType_Create_OutputArguments(context, node, forInstance), false);
            return node;
        }


        internal static PropertyState<ArrayOf<Argument>> CreateManagedProgramType_Create_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(3001U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 3001U;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ManagedProgramType_Create_InputArguments_(1)_DisplayName", string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(296U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new global::Opc.Ua.Argument[]
{
                new global::Opc.Ua.Argument()
                {
                    Name = "ParentId",
                    DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                },
                new global::Opc.Ua.Argument()
                {
                    Name = "BrowseName",
                    DataType = NodeId.Create(20U, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
}), false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<ArrayOf<Argument>> CreateManagedProgramType_Create_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = "OutputArguments";
            node.NodeId = NodeId.Create(3002U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 3002U;
            node.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ManagedProgramType_Create_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(296U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(new global::Opc.Ua.Argument[]
{
                new global::Opc.Ua.Argument()
                {
                    Name = "InvocationId",
                    DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                }
}), false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }

        #endregion

        #region ManagedProgramTransitionEventType
        internal static BaseObjectTypeState CreateManagedProgramTransitionEventType(this ISystemContext context, bool forInstance = false)
        {
            var node = new BaseObjectTypeState();
            node.SymbolicName = "ManagedProgramTransitionEventType";
            node.NodeId = NodeId.Create(1002U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("ManagedProgramTransitionEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/SDK/Programs/"));
            node.DisplayName = new LocalizedText("ManagedProgramTransitionEventType_DisplayName", string.Empty, "ManagedProgramTransitionEventType");
            node.Description = new LocalizedText("ManagedProgramTransitionEventType_Description", string.Empty, "A concrete Program transition event carrying a snapshot of intermediate results.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.SuperTypeId = NodeId.Create(2378U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.IsAbstract = false;

            node.AddChild(CreateManagedProgramTransitionEventType_EventId(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_EventType(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_SourceNode(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_SourceName(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_Time(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_ReceiveTime(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_Message(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_Severity(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_Transition(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_FromState(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_ToState(context, node, forInstance));
            node.AddChild(CreateManagedProgramTransitionEventType_IntermediateResult(context, node, forInstance));
            if (!forInstance)
            {
            node.IsPartOfTypeHierarchy = true;
            }

            return node;
        }


        internal static PropertyState<ByteString> CreateManagedProgramTransitionEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ByteString>.With<VariantBuilder>(parent);
            node.SymbolicName = "EventId";
            node.NodeId = NodeId.Create(1000060U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000060U;
            node.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(15U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(ByteString.Empty);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<NodeId> CreateManagedProgramTransitionEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "EventType";
            node.NodeId = NodeId.Create(1000061U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000061U;
            node.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<NodeId> CreateManagedProgramTransitionEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "SourceNode";
            node.NodeId = NodeId.Create(1000062U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000062U;
            node.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<string> CreateManagedProgramTransitionEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "SourceName";
            node.NodeId = NodeId.Create(1000063U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000063U;
            node.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(12U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<DateTimeUtc> CreateManagedProgramTransitionEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "Time";
            node.NodeId = NodeId.Create(1000064U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000064U;
            node.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(294U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<DateTimeUtc> CreateManagedProgramTransitionEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "ReceiveTime";
            node.NodeId = NodeId.Create(1000065U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000065U;
            node.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(294U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<LocalizedText> CreateManagedProgramTransitionEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            node.SymbolicName = "Message";
            node.NodeId = NodeId.Create(1000067U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000067U;
            node.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(21U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(LocalizedText.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<ushort> CreateManagedProgramTransitionEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ushort>.With<VariantBuilder>(parent);
            node.SymbolicName = "Severity";
            node.NodeId = NodeId.Create(1000068U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000068U;
            node.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(5U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((ushort)0);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static TransitionVariableState CreateManagedProgramTransitionEventType_Transition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new TransitionVariableState(parent);
            node.SymbolicName = "Transition";
            node.NodeId = NodeId.Create(1000073U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(2762U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000073U;
            node.BrowseName = new QualifiedName("Transition", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TransitionEventType_Transition_DisplayName", string.Empty, "Transition");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.DataType = NodeId.Create(21U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(LocalizedText.Null);

            node.CreateOrReplaceId(context, CreateManagedProgramTransitionEventType_Transition_Id(context, node, forInstance), false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState CreateManagedProgramTransitionEventType_Transition_Id(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new PropertyState(parent);
            node.SymbolicName = "Id";
            node.NodeId = NodeId.Create(1000074U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000074U;
            node.BrowseName = new QualifiedName("Id", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TransitionVariableType_Id_DisplayName", string.Empty, "Id");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(24U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.Null;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static StateVariableState CreateManagedProgramTransitionEventType_FromState(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new StateVariableState(parent);
            node.SymbolicName = "FromState";
            node.NodeId = NodeId.Create(1000079U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(2755U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000079U;
            node.BrowseName = new QualifiedName("FromState", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TransitionEventType_FromState_DisplayName", string.Empty, "FromState");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.DataType = NodeId.Create(21U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(LocalizedText.Null);

            node.CreateOrReplaceId(context, CreateManagedProgramTransitionEventType_FromState_Id(context, node, forInstance), false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState CreateManagedProgramTransitionEventType_FromState_Id(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new PropertyState(parent);
            node.SymbolicName = "Id";
            node.NodeId = NodeId.Create(1000080U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000080U;
            node.BrowseName = new QualifiedName("Id", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("StateVariableType_Id_DisplayName", string.Empty, "Id");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(24U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.Null;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static StateVariableState CreateManagedProgramTransitionEventType_ToState(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new StateVariableState(parent);
            node.SymbolicName = "ToState";
            node.NodeId = NodeId.Create(1000084U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(2755U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000084U;
            node.BrowseName = new QualifiedName("ToState", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("TransitionEventType_ToState_DisplayName", string.Empty, "ToState");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.DataType = NodeId.Create(21U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(LocalizedText.Null);

            node.CreateOrReplaceId(context, CreateManagedProgramTransitionEventType_ToState_Id(context, node, forInstance), false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState CreateManagedProgramTransitionEventType_ToState_Id(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new PropertyState(parent);
            node.SymbolicName = "Id";
            node.NodeId = NodeId.Create(1000085U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000085U;
            node.BrowseName = new QualifiedName("Id", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("StateVariableType_Id_DisplayName", string.Empty, "Id");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(24U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.Null;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static BaseDataVariableState CreateManagedProgramTransitionEventType_IntermediateResult(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new BaseDataVariableState(parent);
            node.SymbolicName = "IntermediateResult";
            node.NodeId = NodeId.Create(1000089U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(63U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000089U;
            node.BrowseName = new QualifiedName("IntermediateResult", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("ProgramTransitionEventType_IntermediateResult_DisplayName", string.Empty, "IntermediateResult");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasComponent;
            node.DataType = NodeId.Create(24U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.Null;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }

        #endregion

        #region ManagedProgramAuditEventType
        internal static BaseObjectTypeState CreateManagedProgramAuditEventType(this ISystemContext context, bool forInstance = false)
        {
            var node = new BaseObjectTypeState();
            node.SymbolicName = "ManagedProgramAuditEventType";
            node.NodeId = NodeId.Create(1003U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.BrowseName = new QualifiedName("ManagedProgramAuditEventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/SDK/Programs/"));
            node.DisplayName = new LocalizedText("ManagedProgramAuditEventType_DisplayName", string.Empty, "ManagedProgramAuditEventType");
            node.Description = new LocalizedText("ManagedProgramAuditEventType_Description", string.Empty, "A concrete Program transition audit event.");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.SuperTypeId = NodeId.Create(11856U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.IsAbstract = false;

            node.AddChild(CreateManagedProgramAuditEventType_EventId(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_EventType(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_SourceNode(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_SourceName(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_Time(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_ReceiveTime(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_Message(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_Severity(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_ActionTimeStamp(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_Status(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_ServerId(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_ClientAuditEntryId(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_ClientUserId(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_MethodId(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_InputArguments(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_OldStateId(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_NewStateId(context, node, forInstance));
            node.AddChild(CreateManagedProgramAuditEventType_TransitionNumber(context, node, forInstance));
            if (!forInstance)
            {
            node.IsPartOfTypeHierarchy = true;
            }

            return node;
        }


        internal static PropertyState<ByteString> CreateManagedProgramAuditEventType_EventId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ByteString>.With<VariantBuilder>(parent);
            node.SymbolicName = "EventId";
            node.NodeId = NodeId.Create(1000090U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000090U;
            node.BrowseName = new QualifiedName("EventId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_EventId_DisplayName", string.Empty, "EventId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(15U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(ByteString.Empty);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<NodeId> CreateManagedProgramAuditEventType_EventType(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "EventType";
            node.NodeId = NodeId.Create(1000091U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000091U;
            node.BrowseName = new QualifiedName("EventType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_EventType_DisplayName", string.Empty, "EventType");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<NodeId> CreateManagedProgramAuditEventType_SourceNode(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "SourceNode";
            node.NodeId = NodeId.Create(1000092U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000092U;
            node.BrowseName = new QualifiedName("SourceNode", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_SourceNode_DisplayName", string.Empty, "SourceNode");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<string> CreateManagedProgramAuditEventType_SourceName(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "SourceName";
            node.NodeId = NodeId.Create(1000093U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000093U;
            node.BrowseName = new QualifiedName("SourceName", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_SourceName_DisplayName", string.Empty, "SourceName");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(12U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<DateTimeUtc> CreateManagedProgramAuditEventType_Time(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "Time";
            node.NodeId = NodeId.Create(1000094U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000094U;
            node.BrowseName = new QualifiedName("Time", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_Time_DisplayName", string.Empty, "Time");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(294U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<DateTimeUtc> CreateManagedProgramAuditEventType_ReceiveTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "ReceiveTime";
            node.NodeId = NodeId.Create(1000095U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000095U;
            node.BrowseName = new QualifiedName("ReceiveTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_ReceiveTime_DisplayName", string.Empty, "ReceiveTime");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(294U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<LocalizedText> CreateManagedProgramAuditEventType_Message(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<LocalizedText>.With<VariantBuilder>(parent);
            node.SymbolicName = "Message";
            node.NodeId = NodeId.Create(1000097U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000097U;
            node.BrowseName = new QualifiedName("Message", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_Message_DisplayName", string.Empty, "Message");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(21U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(LocalizedText.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<ushort> CreateManagedProgramAuditEventType_Severity(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ushort>.With<VariantBuilder>(parent);
            node.SymbolicName = "Severity";
            node.NodeId = NodeId.Create(1000098U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000098U;
            node.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(5U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((ushort)0);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<DateTimeUtc> CreateManagedProgramAuditEventType_ActionTimeStamp(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = "ActionTimeStamp";
            node.NodeId = NodeId.Create(1000103U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000103U;
            node.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(294U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<bool> CreateManagedProgramAuditEventType_Status(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<bool>.With<VariantBuilder>(parent);
            node.SymbolicName = "Status";
            node.NodeId = NodeId.Create(1000104U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000104U;
            node.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(1U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(false);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<string> CreateManagedProgramAuditEventType_ServerId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "ServerId";
            node.NodeId = NodeId.Create(1000105U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000105U;
            node.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(12U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<string> CreateManagedProgramAuditEventType_ClientAuditEntryId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "ClientAuditEntryId";
            node.NodeId = NodeId.Create(1000106U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000106U;
            node.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(12U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<string> CreateManagedProgramAuditEventType_ClientUserId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<string>.With<VariantBuilder>(parent);
            node.SymbolicName = "ClientUserId";
            node.NodeId = NodeId.Create(1000107U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000107U;
            node.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(12U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From((string)null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<NodeId> CreateManagedProgramAuditEventType_MethodId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<NodeId>.With<VariantBuilder>(parent);
            node.SymbolicName = "MethodId";
            node.NodeId = NodeId.Create(1000109U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000109U;
            node.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(17U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(NodeId.Null);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<ArrayOf<Variant>> CreateManagedProgramAuditEventType_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);
            node.SymbolicName = "InputArguments";
            node.NodeId = NodeId.Create(1000111U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000111U;
            node.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(24U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 0 };
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(ArrayOf.Empty<Variant>());
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState CreateManagedProgramAuditEventType_OldStateId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new PropertyState(parent);
            node.SymbolicName = "OldStateId";
            node.NodeId = NodeId.Create(1000113U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000113U;
            node.BrowseName = new QualifiedName("OldStateId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditUpdateStateEventType_OldStateId_DisplayName", string.Empty, "OldStateId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(24U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.Null;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState CreateManagedProgramAuditEventType_NewStateId(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = new PropertyState(parent);
            node.SymbolicName = "NewStateId";
            node.NodeId = NodeId.Create(1000114U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000114U;
            node.BrowseName = new QualifiedName("NewStateId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditUpdateStateEventType_NewStateId_DisplayName", string.Empty, "NewStateId");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(24U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.Null;
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }


        internal static PropertyState<uint> CreateManagedProgramAuditEventType_TransitionNumber(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            var node = PropertyState<uint>.With<VariantBuilder>(parent);
            node.SymbolicName = "TransitionNumber";
            node.NodeId = NodeId.Create(1000115U, "http://opcfoundation.org/UA/SDK/Programs/", context.NamespaceUris);
            node.TypeDefinitionId = NodeId.Create(68U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1000115U;
            node.BrowseName = new QualifiedName("TransitionNumber", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("AuditProgramTransitionEventType_TransitionNumber_DisplayName", string.Empty, "TransitionNumber");
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = ReferenceTypeIds.HasProperty;
            node.DataType = NodeId.Create(7U, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.From(0U);
            if (!forInstance)
            {
            node.ModellingRuleId = new NodeId(78U);
            }

            return node;
        }
        #endregion
    }
}
