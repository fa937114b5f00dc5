using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Typed UA client wrapper for NamespaceMetadataType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NamespaceMetadataTypeClient : BaseObjectTypeClient
    {
        private AddressSpaceFileTypeClient m_namespaceFile;

        /// <summary>
        /// Initializes a new instance of the <see cref="NamespaceMetadataTypeClient"/> class.
        /// </summary>
        public NamespaceMetadataTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Returns the 'NamespaceFile' child (AddressSpaceFileType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<AddressSpaceFileTypeClient> GetNamespaceFileAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_namespaceFile != null)
            {
                return m_namespaceFile;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "NamespaceFile", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new AddressSpaceFileTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_namespaceFile, child, null) ?? child;
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NamespacesType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NamespacesTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NamespacesTypeClient"/> class.
        /// </summary>
        public NamespacesTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NetworkAddressType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NetworkAddressTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkAddressTypeClient"/> class.
        /// </summary>
        public NetworkAddressTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NetworkAddressUrlType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NetworkAddressUrlTypeClient : NetworkAddressTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkAddressUrlTypeClient"/> class.
        /// </summary>
        public NetworkAddressUrlTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NonExclusiveDeviationAlarmType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NonExclusiveDeviationAlarmTypeClient : NonExclusiveLimitAlarmTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonExclusiveDeviationAlarmTypeClient"/> class.
        /// </summary>
        public NonExclusiveDeviationAlarmTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NonExclusiveLevelAlarmType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NonExclusiveLevelAlarmTypeClient : NonExclusiveLimitAlarmTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonExclusiveLevelAlarmTypeClient"/> class.
        /// </summary>
        public NonExclusiveLevelAlarmTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NonExclusiveLimitAlarmType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NonExclusiveLimitAlarmTypeClient : LimitAlarmTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonExclusiveLimitAlarmTypeClient"/> class.
        /// </summary>
        public NonExclusiveLimitAlarmTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NonExclusiveRateOfChangeAlarmType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NonExclusiveRateOfChangeAlarmTypeClient : NonExclusiveLimitAlarmTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonExclusiveRateOfChangeAlarmTypeClient"/> class.
        /// </summary>
        public NonExclusiveRateOfChangeAlarmTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NonTransparentBackupRedundancyType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NonTransparentBackupRedundancyTypeClient : NonTransparentRedundancyTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonTransparentBackupRedundancyTypeClient"/> class.
        /// </summary>
        public NonTransparentBackupRedundancyTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the 'Failover' method.
        /// </summary>
        public async ValueTask FailoverAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.NonTransparentBackupRedundancyType_Failover, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "Failover", ct).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NonTransparentNetworkRedundancyType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NonTransparentNetworkRedundancyTypeClient : NonTransparentRedundancyTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonTransparentNetworkRedundancyTypeClient"/> class.
        /// </summary>
        public NonTransparentNetworkRedundancyTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for NonTransparentRedundancyType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class NonTransparentRedundancyTypeClient : ServerRedundancyTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NonTransparentRedundancyTypeClient"/> class.
        /// </summary>
        public NonTransparentRedundancyTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for OffNormalAlarmType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class OffNormalAlarmTypeClient : DiscreteAlarmTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OffNormalAlarmTypeClient"/> class.
        /// </summary>
        public OffNormalAlarmTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for OperationLimitsType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class OperationLimitsTypeClient : FolderTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationLimitsTypeClient"/> class.
        /// </summary>
        public OperationLimitsTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for OrderedListType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class OrderedListTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderedListTypeClient"/> class.
        /// </summary>
        public OrderedListTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for PriorityMappingTableType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PriorityMappingTableTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PriorityMappingTableTypeClient"/> class.
        /// </summary>
        public PriorityMappingTableTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the 'AddPriorityMappingEntry' method.
        /// </summary>
        public async ValueTask AddPriorityMappingEntryAsync(string mappingUri, string priorityLabel, byte priorityValue_PCP, uint priorityValue_DSCP, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PriorityMappingTableType_AddPriorityMappingEntry, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "AddPriorityMappingEntry", ct,
                Variant.From(mappingUri),
                Variant.From(priorityLabel),
                Variant.From(priorityValue_PCP),
                Variant.From(priorityValue_DSCP)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the 'DeletePriorityMappingEntry' method.
        /// </summary>
        public async ValueTask DeletePriorityMappingEntryAsync(string mappingUri, string priorityLabel, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.PriorityMappingTableType_DeletePriorityMappingEntry, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "DeletePriorityMappingEntry", ct,
                Variant.From(mappingUri),
                Variant.From(priorityLabel)
            ).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Typed UA client wrapper for ProcessConditionClassType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ProcessConditionClassTypeClient : BaseConditionClassTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessConditionClassTypeClient"/> class.
        /// </summary>
        public ProcessConditionClassTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for ProgramStateMachineType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ProgramStateMachineTypeClient : FiniteStateMachineTypeClient
    {
        private BaseObjectTypeClient m_finalResultData;
        private StateTypeClient m_halted;
        private TransitionTypeClient m_haltedToReady;
        private StateTypeClient m_ready;
        private TransitionTypeClient m_readyToHalted;
        private TransitionTypeClient m_readyToRunning;
        private StateTypeClient m_running;
        private TransitionTypeClient m_runningToHalted;
        private TransitionTypeClient m_runningToReady;
        private TransitionTypeClient m_runningToSuspended;
        private StateTypeClient m_suspended;
        private TransitionTypeClient m_suspendedToHalted;
        private TransitionTypeClient m_suspendedToReady;
        private TransitionTypeClient m_suspendedToRunning;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramStateMachineTypeClient"/> class.
        /// </summary>
        public ProgramStateMachineTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the 'Halt' method.
        /// </summary>
        public async ValueTask HaltAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Halt, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "Halt", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the 'Reset' method.
        /// </summary>
        public async ValueTask ResetAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Reset, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "Reset", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the 'Resume' method.
        /// </summary>
        public async ValueTask ResumeAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Resume, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "Resume", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the 'Start' method.
        /// </summary>
        public async ValueTask StartAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Start, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "Start", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Calls the 'Suspend' method.
        /// </summary>
        public async ValueTask SuspendAsync(CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ProgramStateMachineType_Suspend, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "Suspend", ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the 'FinalResultData' child (BaseObjectType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<BaseObjectTypeClient> GetFinalResultDataAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_finalResultData != null)
            {
                return m_finalResultData;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "FinalResultData", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new BaseObjectTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_finalResultData, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'Halted' child (StateType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<StateTypeClient> GetHaltedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_halted != null)
            {
                return m_halted;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Halted", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new StateTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_halted, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'HaltedToReady' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetHaltedToReadyAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_haltedToReady != null)
            {
                return m_haltedToReady;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "HaltedToReady", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_haltedToReady, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'Ready' child (StateType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<StateTypeClient> GetReadyAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_ready != null)
            {
                return m_ready;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Ready", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new StateTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_ready, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'ReadyToHalted' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetReadyToHaltedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_readyToHalted != null)
            {
                return m_readyToHalted;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadyToHalted", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_readyToHalted, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'ReadyToRunning' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetReadyToRunningAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_readyToRunning != null)
            {
                return m_readyToRunning;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "ReadyToRunning", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_readyToRunning, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'Running' child (StateType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<StateTypeClient> GetRunningAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_running != null)
            {
                return m_running;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Running", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new StateTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_running, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'RunningToHalted' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetRunningToHaltedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_runningToHalted != null)
            {
                return m_runningToHalted;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RunningToHalted", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_runningToHalted, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'RunningToReady' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetRunningToReadyAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_runningToReady != null)
            {
                return m_runningToReady;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RunningToReady", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_runningToReady, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'RunningToSuspended' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetRunningToSuspendedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_runningToSuspended != null)
            {
                return m_runningToSuspended;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "RunningToSuspended", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_runningToSuspended, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'Suspended' child (StateType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<StateTypeClient> GetSuspendedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_suspended != null)
            {
                return m_suspended;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "Suspended", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new StateTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_suspended, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'SuspendedToHalted' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetSuspendedToHaltedAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_suspendedToHalted != null)
            {
                return m_suspendedToHalted;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "SuspendedToHalted", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_suspendedToHalted, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'SuspendedToReady' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetSuspendedToReadyAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_suspendedToReady != null)
            {
                return m_suspendedToReady;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "SuspendedToReady", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_suspendedToReady, child, null) ?? child;
        }

        /// <summary>
        /// Returns the 'SuspendedToRunning' child (TransitionType). The child node ID is resolved from
        /// the server on first access and cached.
        /// </summary>
        public async ValueTask<TransitionTypeClient> GetSuspendedToRunningAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            if (m_suspendedToRunning != null)
            {
                return m_suspendedToRunning;
            }

            NodeId childId = await ResolveChildNodeIdAsync("http://opcfoundation.org/UA/", "SuspendedToRunning", ct)
                .ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var child = new TransitionTypeClient(Session, childId, telemetry);
            return Interlocked.CompareExchange(ref m_suspendedToRunning, child, null) ?? child;
        }
    }

    /// <summary>
    /// Typed UA client wrapper for ProgramTransitionAuditEventType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ProgramTransitionAuditEventTypeClient : AuditUpdateStateEventTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramTransitionAuditEventTypeClient"/> class.
        /// </summary>
        public ProgramTransitionAuditEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for ProgramTransitionEventType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ProgramTransitionEventTypeClient : TransitionEventTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgramTransitionEventTypeClient"/> class.
        /// </summary>
        public ProgramTransitionEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for ProgressEventType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ProgressEventTypeClient : BaseEventTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventTypeClient"/> class.
        /// </summary>
        public ProgressEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for ProvisionableDeviceType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ProvisionableDeviceTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProvisionableDeviceTypeClient"/> class.
        /// </summary>
        public ProvisionableDeviceTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// Calls the 'RequestTickets' method.
        /// </summary>
        public async ValueTask<ArrayOf<string>> RequestTicketsAsync(CancellationToken ct = default)
        {
            ArrayOf<Variant> __outputs = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ProvisionableDeviceType_RequestTickets, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "RequestTickets", ct).ConfigureAwait(false);

            if (__outputs.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RequestTickets' returned fewer output arguments than expected.");
            }

            ArrayOf<string> __outputValue;
            if (__outputs[0].IsNull)
            {
                __outputValue = default;
            }
            else if (!__outputs[0].TryGetValue(out __outputValue))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'RequestTickets' returned an unexpected value for output 'Tickets'.");
            }

            return __outputValue;
        }

        /// <summary>
        /// Calls the 'SetRegistrarEndpoints' method.
        /// </summary>
        public async ValueTask SetRegistrarEndpointsAsync(ArrayOf<ApplicationDescription> registrars, CancellationToken ct = default)
        {
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.ProvisionableDeviceType_SetRegistrarEndpoints, Session.MessageContext.NamespaceUris), "http://opcfoundation.org/UA/", "SetRegistrarEndpoints", ct,
                Variant.FromStructure(registrars)
            ).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Typed UA client wrapper for PubSubCapabilitiesType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubCapabilitiesTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PubSubCapabilitiesTypeClient"/> class.
        /// </summary>
        public PubSubCapabilitiesTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }

    /// <summary>
    /// Typed UA client wrapper for PubSubCommunicationFailureEventType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class PubSubCommunicationFailureEventTypeClient : PubSubStatusEventTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PubSubCommunicationFailureEventTypeClient"/> class.
        /// </summary>
        public PubSubCommunicationFailureEventTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
    }
}
