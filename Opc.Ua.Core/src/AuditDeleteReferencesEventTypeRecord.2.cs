#nullable enable

namespace Opc.Ua
{
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AuditDeleteReferencesEventTypeRecord : AuditNodeManagementEventTypeRecord, System.IEquatable<AuditDeleteReferencesEventTypeRecord>
    {
        private readonly Variant[] m_referencesToDelete;
        protected override System.Type EqualityContract => typeof(AuditDeleteReferencesEventTypeRecord);
        public Variant[] ReferencesToDelete { get => m_referencesToDelete; init => m_referencesToDelete = value; }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AuditDeleteReferencesEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("ReferencesToDelete = ");
            builder.Append(ReferencesToDelete);
            return true;
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode() * -1521134295) + System.Collections.Generic.EqualityComparer<Variant[]>.Default.GetHashCode(m_referencesToDelete);
        }
        public virtual bool Equals(AuditDeleteReferencesEventTypeRecord? other)
        {
            return ((object)this == other) || (base.Equals(other) && System.Collections.Generic.EqualityComparer<Variant[]>.Default.Equals(m_referencesToDelete, other!.m_referencesToDelete));
        }

        protected AuditDeleteReferencesEventTypeRecord(AuditDeleteReferencesEventTypeRecord original) : base(original)
        {
            m_referencesToDelete = original.m_referencesToDelete;
        }

        public AuditDeleteReferencesEventTypeRecord()
        {
        }

        /// <summary>
        /// Decodes fields to a typed event record
        /// <para>BrowsePath="ReferencesToDelete" DataType="Variant" TypeDefinition="Opc.Ua.AuditDeleteReferencesEventType.ReferencesToDelete"</para>
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// The standard event field browse paths (SelectClause order)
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
                [QualifiedName.From("ReferencesToDelete")]
            ];

            /// <summary>
            /// Decodes fields to a typed event record
            /// </summary>
            /// <param name="fields">The event fields, in SelectClause order</param>
            /// <returns>A typed event record, or null when fields are empty</returns>
            public static AuditDeleteReferencesEventTypeRecord? Decode(System.Collections.Generic.IReadOnlyList<Variant> fields)
            {
                if (fields is not { Count: > 0 })
                {
                    return null;
                }

                return new AuditDeleteReferencesEventTypeRecord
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
                    ReferencesToDelete = EventRecordFieldReaders.GetVariantArray(fields, 19)
                };
            }
        }

        /// <summary>
        /// Event filter builders for AuditDeleteReferencesEventType
        /// <para>BrowsePath="ReferencesToDelete" DataType="Variant" TypeDefinition="Opc.Ua.AuditDeleteReferencesEventType.ReferencesToDelete"</para>
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Creates an event filter for AuditDeleteReferencesEventType
            /// </summary>
            /// <param name="registry">Optional decoder registry, defaults to <see cref="EventRecordDecoderRegistry.Default"/></param>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.AuditDeleteReferencesEventType, registry);
            }
        }
    }
}
