#pragma warning disable CS1591
#pragma warning disable CS0108
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Opc.Ua
{
    /// <summary>Typed record for OffNormalAlarmType.</summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record OffNormalAlarmTypeRecord : DiscreteAlarmTypeRecord, IEquatable<OffNormalAlarmTypeRecord>
    {

        private readonly NodeId m_normalState;


        /// <summary>The OffNormalAlarmType.NormalState event field.</summary>
        public NodeId NormalState
        {
            get => m_normalState;
            init => m_normalState = value;
        }

        /// <summary>
        /// Formats the record as <c>Name { members }</c>.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(@"OffNormalAlarmTypeRecord");
            stringBuilder.Append(@" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');

            return stringBuilder.ToString();
        }

        /// <summary>Appends this record's members to <paramref name="builder"/>, returning whether any were appended.</summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(@", ");
            }

            builder.Append(@"NormalState = ");
            builder.Append(NormalState.ToString());

            return true;
        }

        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295) + EqualityComparer<NodeId>.Default.GetHashCode(m_normalState)));
        }

        public virtual bool Equals(OffNormalAlarmTypeRecord? other)
        {
            return (ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<NodeId>.Default.Equals(m_normalState, other.m_normalState)));
        }

        protected OffNormalAlarmTypeRecord(OffNormalAlarmTypeRecord original)
        : base(original)
        {
            m_normalState = original.m_normalState;
        }
        public OffNormalAlarmTypeRecord() { }
        /// <summary>Builds a typed bag from a decoded event-field list.</summary>
        public static class Decoder
        {
            public static OffNormalAlarmTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if ((fields is null || (fields.Count == 0)))
                {
                    return null;
                }

                return new OffNormalAlarmTypeRecord
                {
                    EventId = EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = EventRecordFieldReaders.GetString(fields, 3),
                    Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                    ConditionName = EventRecordFieldReaders.GetString(fields, 13),
                    BranchId = EventRecordFieldReaders.GetNodeId(fields, 14),
                    Retain = EventRecordFieldReaders.GetNullableBool(fields, 15),
                    SupportsFilteredRetain = EventRecordFieldReaders.GetNullableBool(fields, 16),
                    EnabledStateId = EventRecordFieldReaders.GetNullableBool(fields, 17),
                    Quality = EventRecordFieldReaders.GetStatusCode(fields, 18),
                    LastSeverity = EventRecordFieldReaders.GetNullableUInt16(fields, 19),
                    Comment = EventRecordFieldReaders.GetLocalizedText(fields, 20),
                    ClientUserId = EventRecordFieldReaders.GetString(fields, 21),
                    AckedStateId = EventRecordFieldReaders.GetNullableBool(fields, 22),
                    ConfirmedStateId = EventRecordFieldReaders.GetNullableBool(fields, 23),
                    ActiveStateId = EventRecordFieldReaders.GetNullableBool(fields, 24),
                    InputNode = EventRecordFieldReaders.GetNodeId(fields, 25),
                    SuppressedStateId = EventRecordFieldReaders.GetNullableBool(fields, 26),
                    OutOfServiceStateId = EventRecordFieldReaders.GetNullableBool(fields, 27),
                    SuppressedOrShelved = EventRecordFieldReaders.GetNullableBool(fields, 28),
                    MaxTimeShelved = EventRecordFieldReaders.GetNullableDouble(fields, 29),
                    AudibleEnabled = EventRecordFieldReaders.GetNullableBool(fields, 30),
                    AudibleSound = EventRecordFieldReaders.GetVariant(fields, 31),
                    SilenceStateId = EventRecordFieldReaders.GetNullableBool(fields, 32),
                    OnDelay = EventRecordFieldReaders.GetNullableDouble(fields, 33),
                    OffDelay = EventRecordFieldReaders.GetNullableDouble(fields, 34),
                    FirstInGroupFlag = EventRecordFieldReaders.GetNullableBool(fields, 35),
                    LatchedStateId = EventRecordFieldReaders.GetNullableBool(fields, 36),
                    ReAlarmTime = EventRecordFieldReaders.GetNullableDouble(fields, 37),
                    ReAlarmRepeatCount = EventRecordFieldReaders.GetNullableInt16(fields, 38),
                    NormalState = EventRecordFieldReaders.GetNodeId(fields, 39),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 40),
                };
            }

            /// <summary>Standard SimpleAttributeOperand fields for this event type.</summary>
            public static readonly QualifiedName[][] StandardFields = [
    new[] { QualifiedName.From(@"EventId"), },
    new[] { QualifiedName.From(@"EventType"), },
    new[] { QualifiedName.From(@"SourceNode"), },
    new[] { QualifiedName.From(@"SourceName"), },
    new[] { QualifiedName.From(@"Time"), },
    new[] { QualifiedName.From(@"ReceiveTime"), },
    new[] { QualifiedName.From(@"LocalTime"), },
    new[] { QualifiedName.From(@"Message"), },
    new[] { QualifiedName.From(@"Severity"), },
    new[] { QualifiedName.From(@"ConditionClassId"), },
    new[] { QualifiedName.From(@"ConditionClassName"), },
    new[] { QualifiedName.From(@"ConditionSubClassId"), },
    new[] { QualifiedName.From(@"ConditionSubClassName"), },
    new[] { QualifiedName.From(@"ConditionName"), },
    new[] { QualifiedName.From(@"BranchId"), },
    new[] { QualifiedName.From(@"Retain"), },
    new[] { QualifiedName.From(@"SupportsFilteredRetain"), },
    new[] { QualifiedName.From(@"EnabledState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"Quality"), },
    new[] { QualifiedName.From(@"LastSeverity"), },
    new[] { QualifiedName.From(@"Comment"), },
    new[] { QualifiedName.From(@"ClientUserId"), },
    new[] { QualifiedName.From(@"AckedState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"ConfirmedState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"ActiveState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"InputNode"), },
    new[] { QualifiedName.From(@"SuppressedState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"OutOfServiceState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"SuppressedOrShelved"), },
    new[] { QualifiedName.From(@"MaxTimeShelved"), },
    new[] { QualifiedName.From(@"AudibleEnabled"), },
    new[] { QualifiedName.From(@"AudibleSound"), },
    new[] { QualifiedName.From(@"SilenceState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"OnDelay"), },
    new[] { QualifiedName.From(@"OffDelay"), },
    new[] { QualifiedName.From(@"FirstInGroupFlag"), },
    new[] { QualifiedName.From(@"LatchedState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"ReAlarmTime"), },
    new[] { QualifiedName.From(@"ReAlarmRepeatCount"), },
    new[] { QualifiedName.From(@"NormalState"), },
    [],
];
        }

        /// <summary>OffNormalAlarmType event-filter builders.</summary>
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.OffNormalAlarmType, registry);
            }
        }
    }

    /// <summary>Typed record for ProgramTransitionAuditEventType.</summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record ProgramTransitionAuditEventTypeRecord : AuditUpdateStateEventTypeRecord, IEquatable<ProgramTransitionAuditEventTypeRecord>
    {

        private readonly LocalizedText m_transition;

        private readonly Variant m_transitionId;


        /// <summary>The ProgramTransitionAuditEventType.Transition event field.</summary>
        public LocalizedText Transition
        {
            get => m_transition;
            init => m_transition = value;
        }

        /// <summary>The ProgramTransitionAuditEventType.TransitionId event field.</summary>
        public Variant TransitionId
        {
            get => m_transitionId;
            init => m_transitionId = value;
        }

        /// <summary>
        /// Formats the record as <c>Name { members }</c>.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(@"ProgramTransitionAuditEventTypeRecord");
            stringBuilder.Append(@" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');

            return stringBuilder.ToString();
        }

        /// <summary>Appends this record's members to <paramref name="builder"/>, returning whether any were appended.</summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(@", ");
            }

            builder.Append(@"Transition = ");
            builder.Append(Transition.ToString());
            builder.Append(@", ");
            builder.Append(@"TransitionId = ");
            builder.Append(TransitionId.ToString());

            return true;
        }

        public override int GetHashCode()
        {
            return (((((base.GetHashCode() * -1521134295) + EqualityComparer<LocalizedText>.Default.GetHashCode(m_transition))) * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_transitionId));
        }

        public virtual bool Equals(ProgramTransitionAuditEventTypeRecord? other)
        {
            return (ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<LocalizedText>.Default.Equals(m_transition, other.m_transition) && EqualityComparer<Variant>.Default.Equals(m_transitionId, other.m_transitionId)));
        }

        protected ProgramTransitionAuditEventTypeRecord(ProgramTransitionAuditEventTypeRecord original)
        : base(original)
        {
            m_transition = original.m_transition;
            m_transitionId = original.m_transitionId;
        }
        public ProgramTransitionAuditEventTypeRecord() { }
        /// <summary>Builds a typed bag from a decoded event-field list.</summary>
        public static class Decoder
        {
            public static ProgramTransitionAuditEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if ((fields is null || (fields.Count == 0)))
                {
                    return null;
                }

                return new ProgramTransitionAuditEventTypeRecord
                {
                    EventId = EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = EventRecordFieldReaders.GetString(fields, 3),
                    Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                    ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13),
                    Status = EventRecordFieldReaders.GetNullableBool(fields, 14),
                    ServerId = EventRecordFieldReaders.GetString(fields, 15),
                    ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16),
                    ClientUserId = EventRecordFieldReaders.GetString(fields, 17),
                    ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18),
                    MethodId = EventRecordFieldReaders.GetNodeId(fields, 19),
                    StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 20),
                    InputArguments = EventRecordFieldReaders.GetVariantArray(fields, 21),
                    OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22),
                    OldStateId = EventRecordFieldReaders.GetVariant(fields, 23),
                    NewStateId = EventRecordFieldReaders.GetVariant(fields, 24),
                    Transition = EventRecordFieldReaders.GetLocalizedText(fields, 25),
                    TransitionId = EventRecordFieldReaders.GetVariant(fields, 26),
                };
            }

            /// <summary>Standard SimpleAttributeOperand fields for this event type.</summary>
            public static readonly QualifiedName[][] StandardFields = [
    new[] { QualifiedName.From(@"EventId"), },
    new[] { QualifiedName.From(@"EventType"), },
    new[] { QualifiedName.From(@"SourceNode"), },
    new[] { QualifiedName.From(@"SourceName"), },
    new[] { QualifiedName.From(@"Time"), },
    new[] { QualifiedName.From(@"ReceiveTime"), },
    new[] { QualifiedName.From(@"LocalTime"), },
    new[] { QualifiedName.From(@"Message"), },
    new[] { QualifiedName.From(@"Severity"), },
    new[] { QualifiedName.From(@"ConditionClassId"), },
    new[] { QualifiedName.From(@"ConditionClassName"), },
    new[] { QualifiedName.From(@"ConditionSubClassId"), },
    new[] { QualifiedName.From(@"ConditionSubClassName"), },
    new[] { QualifiedName.From(@"ActionTimeStamp"), },
    new[] { QualifiedName.From(@"Status"), },
    new[] { QualifiedName.From(@"ServerId"), },
    new[] { QualifiedName.From(@"ClientAuditEntryId"), },
    new[] { QualifiedName.From(@"ClientUserId"), },
    new[] { QualifiedName.From(@"ClientApplicationUri"), },
    new[] { QualifiedName.From(@"MethodId"), },
    new[] { QualifiedName.From(@"StatusCodeId"), },
    new[] { QualifiedName.From(@"InputArguments"), },
    new[] { QualifiedName.From(@"OutputArguments"), },
    new[] { QualifiedName.From(@"OldStateId"), },
    new[] { QualifiedName.From(@"NewStateId"), },
    new[] { QualifiedName.From(@"Transition"), },
    new[] { QualifiedName.From(@"Transition"), QualifiedName.From(@"Id"), },
];
        }

        /// <summary>ProgramTransitionAuditEventType event-filter builders.</summary>
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.ProgramTransitionAuditEventType, registry);
            }
        }
    }

    /// <summary>Typed record for ProgramTransitionEventType.</summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record ProgramTransitionEventTypeRecord : TransitionEventTypeRecord, IEquatable<ProgramTransitionEventTypeRecord>
    {

        private readonly Variant m_intermediateResult;


        /// <summary>The ProgramTransitionEventType.IntermediateResult event field.</summary>
        public Variant IntermediateResult
        {
            get => m_intermediateResult;
            init => m_intermediateResult = value;
        }

        /// <summary>
        /// Formats the record as <c>Name { members }</c>.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(@"ProgramTransitionEventTypeRecord");
            stringBuilder.Append(@" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');

            return stringBuilder.ToString();
        }

        /// <summary>Appends this record's members to <paramref name="builder"/>, returning whether any were appended.</summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(@", ");
            }

            builder.Append(@"IntermediateResult = ");
            builder.Append(IntermediateResult.ToString());

            return true;
        }

        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_intermediateResult)));
        }

        public virtual bool Equals(ProgramTransitionEventTypeRecord? other)
        {
            return (ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<Variant>.Default.Equals(m_intermediateResult, other.m_intermediateResult)));
        }

        protected ProgramTransitionEventTypeRecord(ProgramTransitionEventTypeRecord original)
        : base(original)
        {
            m_intermediateResult = original.m_intermediateResult;
        }
        public ProgramTransitionEventTypeRecord() { }
        /// <summary>Builds a typed bag from a decoded event-field list.</summary>
        public static class Decoder
        {
            public static ProgramTransitionEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if ((fields is null || (fields.Count == 0)))
                {
                    return null;
                }

                return new ProgramTransitionEventTypeRecord
                {
                    EventId = EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = EventRecordFieldReaders.GetString(fields, 3),
                    Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                    Transition = EventRecordFieldReaders.GetLocalizedText(fields, 13),
                    TransitionId = EventRecordFieldReaders.GetVariant(fields, 14),
                    FromState = EventRecordFieldReaders.GetLocalizedText(fields, 15),
                    FromStateId = EventRecordFieldReaders.GetVariant(fields, 16),
                    ToState = EventRecordFieldReaders.GetLocalizedText(fields, 17),
                    ToStateId = EventRecordFieldReaders.GetVariant(fields, 18),
                    IntermediateResult = EventRecordFieldReaders.GetVariant(fields, 19),
                };
            }

            /// <summary>Standard SimpleAttributeOperand fields for this event type.</summary>
            public static readonly QualifiedName[][] StandardFields = [
    new[] { QualifiedName.From(@"EventId"), },
    new[] { QualifiedName.From(@"EventType"), },
    new[] { QualifiedName.From(@"SourceNode"), },
    new[] { QualifiedName.From(@"SourceName"), },
    new[] { QualifiedName.From(@"Time"), },
    new[] { QualifiedName.From(@"ReceiveTime"), },
    new[] { QualifiedName.From(@"LocalTime"), },
    new[] { QualifiedName.From(@"Message"), },
    new[] { QualifiedName.From(@"Severity"), },
    new[] { QualifiedName.From(@"ConditionClassId"), },
    new[] { QualifiedName.From(@"ConditionClassName"), },
    new[] { QualifiedName.From(@"ConditionSubClassId"), },
    new[] { QualifiedName.From(@"ConditionSubClassName"), },
    new[] { QualifiedName.From(@"Transition"), },
    new[] { QualifiedName.From(@"Transition"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"FromState"), },
    new[] { QualifiedName.From(@"FromState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"ToState"), },
    new[] { QualifiedName.From(@"ToState"), QualifiedName.From(@"Id"), },
    new[] { QualifiedName.From(@"IntermediateResult"), },
];
        }

        /// <summary>ProgramTransitionEventType event-filter builders.</summary>
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.ProgramTransitionEventType, registry);
            }
        }
    }

    /// <summary>Typed record for ProgressEventType.</summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record ProgressEventTypeRecord : BaseEventTypeRecord, IEquatable<ProgressEventTypeRecord>
    {

        private readonly Variant m_context;

        private readonly ushort? m_progress;


        /// <summary>The ProgressEventType.Context event field.</summary>
        public Variant Context
        {
            get => m_context;
            init => m_context = value;
        }

        /// <summary>The ProgressEventType.Progress event field.</summary>
        public ushort? Progress
        {
            get => m_progress;
            init => m_progress = value;
        }

        /// <summary>
        /// Formats the record as <c>Name { members }</c>.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(@"ProgressEventTypeRecord");
            stringBuilder.Append(@" { ");
            if (PrintMembers(stringBuilder))
            {
                stringBuilder.Append(' ');
            }

            stringBuilder.Append('}');

            return stringBuilder.ToString();
        }

        /// <summary>Appends this record's members to <paramref name="builder"/>, returning whether any were appended.</summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(@", ");
            }

            builder.Append(@"Context = ");
            builder.Append(Context.ToString());
            builder.Append(@", ");
            builder.Append(@"Progress = ");
            builder.Append(Progress.ToString());

            return true;
        }

        public override int GetHashCode()
        {
            return (((((base.GetHashCode() * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_context))) * -1521134295) + EqualityComparer<ushort?>.Default.GetHashCode(m_progress));
        }

        public virtual bool Equals(ProgressEventTypeRecord? other)
        {
            return (ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<Variant>.Default.Equals(m_context, other.m_context) && EqualityComparer<ushort?>.Default.Equals(m_progress, other.m_progress)));
        }

        protected ProgressEventTypeRecord(ProgressEventTypeRecord original)
        : base(original)
        {
            m_context = original.m_context;
            m_progress = original.m_progress;
        }
        public ProgressEventTypeRecord() { }
        /// <summary>Builds a typed bag from a decoded event-field list.</summary>
        public static class Decoder
        {
            public static ProgressEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if ((fields is null || (fields.Count == 0)))
                {
                    return null;
                }

                return new ProgressEventTypeRecord
                {
                    EventId = EventRecordFieldReaders.GetByteString(fields, 0),
                    EventType = EventRecordFieldReaders.GetNodeId(fields, 1),
                    SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2),
                    SourceName = EventRecordFieldReaders.GetString(fields, 3),
                    Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4),
                    ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5),
                    LocalTime = EventRecordFieldReaders.GetVariant(fields, 6),
                    Message = EventRecordFieldReaders.GetLocalizedText(fields, 7),
                    Severity = EventRecordFieldReaders.GetNullableUInt16(fields, 8),
                    ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9),
                    ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10),
                    ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11),
                    ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12),
                    Context = EventRecordFieldReaders.GetVariant(fields, 13),
                    Progress = EventRecordFieldReaders.GetNullableUInt16(fields, 14),
                };
            }

            /// <summary>Standard SimpleAttributeOperand fields for this event type.</summary>
            public static readonly QualifiedName[][] StandardFields = [
    new[] { QualifiedName.From(@"EventId"), },
    new[] { QualifiedName.From(@"EventType"), },
    new[] { QualifiedName.From(@"SourceNode"), },
    new[] { QualifiedName.From(@"SourceName"), },
    new[] { QualifiedName.From(@"Time"), },
    new[] { QualifiedName.From(@"ReceiveTime"), },
    new[] { QualifiedName.From(@"LocalTime"), },
    new[] { QualifiedName.From(@"Message"), },
    new[] { QualifiedName.From(@"Severity"), },
    new[] { QualifiedName.From(@"ConditionClassId"), },
    new[] { QualifiedName.From(@"ConditionClassName"), },
    new[] { QualifiedName.From(@"ConditionSubClassId"), },
    new[] { QualifiedName.From(@"ConditionSubClassName"), },
    new[] { QualifiedName.From(@"Context"), },
    new[] { QualifiedName.From(@"Progress"), },
];
        }

        /// <summary>ProgressEventType event-filter builders.</summary>
        public static class EventFilters
        {
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.ProgressEventType, registry);
            }
        }
    }
}
