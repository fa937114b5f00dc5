using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// TypedEvent for AuditNodeManagementEventType (i=2993).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditNodeManagementEventTypeRecord : AuditEventTypeRecord, IEquatable<AuditNodeManagementEventTypeRecord>
    {
        /// <inheritdoc/>
        protected override Type EqualityContract => typeof(AuditNodeManagementEventTypeRecord);

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(AuditNodeManagementEventTypeRecord));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc/>
        public virtual bool Equals(AuditNodeManagementEventTypeRecord? other)
        {
            return ReferenceEquals(this, other) || (base.Equals(other));
        }

        /// <inheritdoc/>
        protected AuditNodeManagementEventTypeRecord(AuditNodeManagementEventTypeRecord original) : base(original)
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="AuditNodeManagementEventTypeRecord"/>.
        /// </summary>
        public AuditNodeManagementEventTypeRecord()
        {
        }

        /// <summary>
        /// Provides decoding utilities for AuditNodeManagementEventType.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an AuditNodeManagementEventTypeRecord from event fields.
            /// </summary>
            public static AuditNodeManagementEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                return new AuditNodeManagementEventTypeRecord()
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
                ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18)
                };
            }

            /// <summary>
            /// Gets the standard select paths for AuditNodeManagementEventType.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields =
            [
                [QualifiedName.From("EventId")],
                [QualifiedName.From("EventType")],
                [QualifiedName.From("SourceNode")],
                [QualifiedName.From("SourceName")],
                [QualifiedName.From("Time")],
                [QualifiedName.From("ReceiveTime")],
                [QualifiedName.From("LocalTime")],
                [QualifiedName.From("Message")],
                [QualifiedName.From("Severity")],
                [QualifiedName.From("ConditionClassId")],
                [QualifiedName.From("ConditionClassName")],
                [QualifiedName.From("ConditionSubClassId")],
                [QualifiedName.From("ConditionSubClassName")],
                [QualifiedName.From("ActionTimeStamp")],
                [QualifiedName.From("Status")],
                [QualifiedName.From("ServerId")],
                [QualifiedName.From("ClientAuditEntryId")],
                [QualifiedName.From("ClientUserId")],
                [QualifiedName.From("ClientApplicationUri")],
            ];

        }

        /// <summary>
        /// Provides event filters for AuditNodeManagementEventType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an event filter for the specified event type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditNodeManagementEventType, registry);
            }
        }
    }
}
