using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
namespace Opc.Ua
{
    /// <summary>
    /// Auto-generated event type: TrustListOutOfDateAlarmType
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record TrustListOutOfDateAlarmTypeRecord : SystemOffNormalAlarmTypeRecord,
        System.IEquatable<TrustListOutOfDateAlarmTypeRecord>
    {
        private readonly NodeId m_trustListId;
        private readonly DateTime? m_lastUpdateTime;
        private readonly double? m_updateFrequency;
        /// <inheritdoc />
        protected override System.Type EqualityContract => typeof(TrustListOutOfDateAlarmTypeRecord);
        /// <summary>
        /// Gets or inits the standard property 'TrustListId'.
        /// </summary>
        public NodeId TrustListId
        {
            get => m_trustListId;
            init => m_trustListId = value;
        }
        /// <summary>
        /// Gets or inits the optional property 'LastUpdateTime'.
        /// </summary>
        public DateTime? LastUpdateTime
        {
            get => m_lastUpdateTime;
            init => m_lastUpdateTime = value;
        }
        /// <summary>
        /// Gets or inits the optional property 'UpdateFrequency'.
        /// </summary>
        public double? UpdateFrequency
        {
            get => m_updateFrequency;
            init => m_updateFrequency = value;
        }
        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("TrustListOutOfDateAlarmTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("TrustListId = ");
            builder.Append((object?)m_trustListId);
            builder.Append(", LastUpdateTime = ");
            builder.Append((object?)m_lastUpdateTime);
            builder.Append(", UpdateFrequency = ");
            builder.Append((object?)m_updateFrequency);
            return true;
        }
        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(m_trustListId);
            hashCode = hashCode * -1521134295 + EqualityComparer<DateTime?>.Default.GetHashCode(m_lastUpdateTime);
            hashCode = hashCode * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(m_updateFrequency);
            return hashCode;
        }
        /// <inheritdoc />
        public virtual bool Equals(TrustListOutOfDateAlarmTypeRecord? other)
        {
            return (object)this == other || (base.Equals((SystemOffNormalAlarmTypeRecord?)other)
                && EqualityComparer<NodeId>.Default.Equals(m_trustListId, other.m_trustListId)
                && EqualityComparer<DateTime?>.Default.Equals(m_lastUpdateTime, other.m_lastUpdateTime)
                && EqualityComparer<double?>.Default.Equals(m_updateFrequency, other.m_updateFrequency));
        }
        /// <inheritdoc />
        protected TrustListOutOfDateAlarmTypeRecord(TrustListOutOfDateAlarmTypeRecord original)
            : base(original)
        {
            m_trustListId = original.m_trustListId;
            m_lastUpdateTime = original.m_lastUpdateTime;
            m_updateFrequency = original.m_updateFrequency;
        }
        /// <summary>
        /// Creates an empty record.
        /// </summary>
        public TrustListOutOfDateAlarmTypeRecord()
        {
        }
        /// <summary>
        /// Auto-generated event decode builder for TrustListOutOfDateAlarmType.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes a TrustListOutOfDateAlarmType instance from a SelectClause result field list.
            /// </summary>
            public static TrustListOutOfDateAlarmTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                return new TrustListOutOfDateAlarmTypeRecord()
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
                    TrustListId = EventRecordFieldReaders.GetNodeId(fields, 40),
                    LastUpdateTime = EventRecordFieldReaders.GetNullableDateTime(fields, 41),
                    UpdateFrequency = EventRecordFieldReaders.GetNullableDouble(fields, 42),
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 43)};
            }
            /// <summary>
            /// The decoder's select-clause field order.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][]
            {
                new[] { QualifiedName.From("EventId") },
                new[] { QualifiedName.From("EventType") },
                new[] { QualifiedName.From("SourceNode") },
                new[] { QualifiedName.From("SourceName") },
                new[] { QualifiedName.From("Time") },
                new[] { QualifiedName.From("ReceiveTime") },
                new[] { QualifiedName.From("LocalTime") },
                new[] { QualifiedName.From("Message") },
                new[] { QualifiedName.From("Severity") },
                new[] { QualifiedName.From("ConditionClassId") },
                new[] { QualifiedName.From("ConditionClassName") },
                new[] { QualifiedName.From("ConditionSubClassId") },
                new[] { QualifiedName.From("ConditionSubClassName") },
                new[] { QualifiedName.From("ConditionName") },
                new[] { QualifiedName.From("BranchId") },
                new[] { QualifiedName.From("Retain") },
                new[] { QualifiedName.From("SupportsFilteredRetain") },
                new[] { QualifiedName.From("EnabledState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("Quality") },
                new[] { QualifiedName.From("LastSeverity") },
                new[] { QualifiedName.From("Comment") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("AckedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("ConfirmedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("ActiveState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("InputNode") },
                new[] { QualifiedName.From("SuppressedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("OutOfServiceState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("SuppressedOrShelved") },
                new[] { QualifiedName.From("MaxTimeShelved") },
                new[] { QualifiedName.From("AudibleEnabled") },
                new[] { QualifiedName.From("AudibleSound") },
                new[] { QualifiedName.From("SilenceState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("OnDelay") },
                new[] { QualifiedName.From("OffDelay") },
                new[] { QualifiedName.From("FirstInGroupFlag") },
                new[] { QualifiedName.From("LatchedState"), QualifiedName.From("Id") },
                new[] { QualifiedName.From("ReAlarmTime") },
                new[] { QualifiedName.From("ReAlarmRepeatCount") },
                new[] { QualifiedName.From("NormalState") },
                new[] { QualifiedName.From("TrustListId") },
                new[] { QualifiedName.From("LastUpdateTime") },
                new[] { QualifiedName.From("UpdateFrequency") },
                System.Array.Empty<QualifiedName>()
            };
        }
        /// <summary>
        /// Auto-generated event filter builder for TrustListOutOfDateAlarmType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an EventFilter for TrustListOutOfDateAlarmType using the registry's resolved namespace indices.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.TrustListOutOfDateAlarmType, registry);
            }
        }
    }
    /// <summary>
    /// Auto-generated event type: TrustListUpdateRequestedAuditEventType
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record TrustListUpdateRequestedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord,
        System.IEquatable<TrustListUpdateRequestedAuditEventTypeRecord>
    {
        /// <inheritdoc />
        protected override System.Type EqualityContract => typeof(TrustListUpdateRequestedAuditEventTypeRecord);
        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("TrustListUpdateRequestedAuditEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            return hashCode;
        }
        /// <inheritdoc />
        public virtual bool Equals(TrustListUpdateRequestedAuditEventTypeRecord? other)
        {
            return (object)this == other || (base.Equals((AuditUpdateMethodEventTypeRecord?)other));
        }
        /// <inheritdoc />
        protected TrustListUpdateRequestedAuditEventTypeRecord(TrustListUpdateRequestedAuditEventTypeRecord original)
            : base(original)
        {
        }
        /// <summary>
        /// Creates an empty record.
        /// </summary>
        public TrustListUpdateRequestedAuditEventTypeRecord()
        {
        }
        /// <summary>
        /// Auto-generated event decode builder for TrustListUpdateRequestedAuditEventType.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes a TrustListUpdateRequestedAuditEventType instance from a SelectClause result field list.
            /// </summary>
            public static TrustListUpdateRequestedAuditEventTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                return new TrustListUpdateRequestedAuditEventTypeRecord()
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
                    OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22)};
            }
            /// <summary>
            /// The decoder's select-clause field order.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][]
            {
                new[] { QualifiedName.From("EventId") },
                new[] { QualifiedName.From("EventType") },
                new[] { QualifiedName.From("SourceNode") },
                new[] { QualifiedName.From("SourceName") },
                new[] { QualifiedName.From("Time") },
                new[] { QualifiedName.From("ReceiveTime") },
                new[] { QualifiedName.From("LocalTime") },
                new[] { QualifiedName.From("Message") },
                new[] { QualifiedName.From("Severity") },
                new[] { QualifiedName.From("ConditionClassId") },
                new[] { QualifiedName.From("ConditionClassName") },
                new[] { QualifiedName.From("ConditionSubClassId") },
                new[] { QualifiedName.From("ConditionSubClassName") },
                new[] { QualifiedName.From("ActionTimeStamp") },
                new[] { QualifiedName.From("Status") },
                new[] { QualifiedName.From("ServerId") },
                new[] { QualifiedName.From("ClientAuditEntryId") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("ClientApplicationUri") },
                new[] { QualifiedName.From("MethodId") },
                new[] { QualifiedName.From("StatusCodeId") },
                new[] { QualifiedName.From("InputArguments") },
                new[] { QualifiedName.From("OutputArguments") }
            };
        }
        /// <summary>
        /// Auto-generated event filter builder for TrustListUpdateRequestedAuditEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an EventFilter for TrustListUpdateRequestedAuditEventType using the registry's resolved namespace indices.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.TrustListUpdateRequestedAuditEventType, registry);
            }
        }
    }
    /// <summary>
    /// Auto-generated event type: TrustListUpdatedAuditEventType
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record TrustListUpdatedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord,
        System.IEquatable<TrustListUpdatedAuditEventTypeRecord>
    {
        private readonly NodeId m_trustListId;
        /// <inheritdoc />
        protected override System.Type EqualityContract => typeof(TrustListUpdatedAuditEventTypeRecord);
        /// <summary>
        /// Gets or inits the standard property 'TrustListId'.
        /// </summary>
        public NodeId TrustListId
        {
            get => m_trustListId;
            init => m_trustListId = value;
        }
        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("TrustListUpdatedAuditEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("TrustListId = ");
            builder.Append((object?)m_trustListId);
            return true;
        }
        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(m_trustListId);
            return hashCode;
        }
        /// <inheritdoc />
        public virtual bool Equals(TrustListUpdatedAuditEventTypeRecord? other)
        {
            return (object)this == other || (base.Equals((AuditUpdateMethodEventTypeRecord?)other)
                && EqualityComparer<NodeId>.Default.Equals(m_trustListId, other.m_trustListId));
        }
        /// <inheritdoc />
        protected TrustListUpdatedAuditEventTypeRecord(TrustListUpdatedAuditEventTypeRecord original)
            : base(original)
        {
            m_trustListId = original.m_trustListId;
        }
        /// <summary>
        /// Creates an empty record.
        /// </summary>
        public TrustListUpdatedAuditEventTypeRecord()
        {
        }
        /// <summary>
        /// Auto-generated event decode builder for TrustListUpdatedAuditEventType.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes a TrustListUpdatedAuditEventType instance from a SelectClause result field list.
            /// </summary>
            public static TrustListUpdatedAuditEventTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }
                return new TrustListUpdatedAuditEventTypeRecord()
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
                    TrustListId = EventRecordFieldReaders.GetNodeId(fields, 23)};
            }
            /// <summary>
            /// The decoder's select-clause field order.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields = new QualifiedName[][]
            {
                new[] { QualifiedName.From("EventId") },
                new[] { QualifiedName.From("EventType") },
                new[] { QualifiedName.From("SourceNode") },
                new[] { QualifiedName.From("SourceName") },
                new[] { QualifiedName.From("Time") },
                new[] { QualifiedName.From("ReceiveTime") },
                new[] { QualifiedName.From("LocalTime") },
                new[] { QualifiedName.From("Message") },
                new[] { QualifiedName.From("Severity") },
                new[] { QualifiedName.From("ConditionClassId") },
                new[] { QualifiedName.From("ConditionClassName") },
                new[] { QualifiedName.From("ConditionSubClassId") },
                new[] { QualifiedName.From("ConditionSubClassName") },
                new[] { QualifiedName.From("ActionTimeStamp") },
                new[] { QualifiedName.From("Status") },
                new[] { QualifiedName.From("ServerId") },
                new[] { QualifiedName.From("ClientAuditEntryId") },
                new[] { QualifiedName.From("ClientUserId") },
                new[] { QualifiedName.From("ClientApplicationUri") },
                new[] { QualifiedName.From("MethodId") },
                new[] { QualifiedName.From("StatusCodeId") },
                new[] { QualifiedName.From("InputArguments") },
                new[] { QualifiedName.From("OutputArguments") },
                new[] { QualifiedName.From("TrustListId") }
            };
        }
        /// <summary>
        /// Auto-generated event filter builder for TrustListUpdatedAuditEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an EventFilter for TrustListUpdatedAuditEventType using the registry's resolved namespace indices.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.TrustListUpdatedAuditEventType, registry);
            }
        }
    }
}
