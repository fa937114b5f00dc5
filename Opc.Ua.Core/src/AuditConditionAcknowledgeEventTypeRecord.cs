using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// AuditConditionAcknowledgeEventType
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditConditionAcknowledgeEventTypeRecord : AuditConditionEventTypeRecord
    {
        /// <summary>
        /// Decodes event field values into this record.
        /// Qualified browse paths for each field are listed in <see cref="StandardFields"/>,
        /// indexed by field position: StandardFields[0] = EventId, [1] = EventType, etc.
        /// </summary>
        public static class Decoder
        {
            public static AuditConditionAcknowledgeEventTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                return new AuditConditionAcknowledgeEventTypeRecord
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
                    ConditionEventId = EventRecordFieldReaders.GetByteString(fields, 23),
                    Comment = EventRecordFieldReaders.GetLocalizedText(fields, 24)
                };
            }
            public static readonly QualifiedName[][] StandardFields =

                [
                    [ QualifiedName.From("EventId") ],
                    [ QualifiedName.From("EventType") ],
                    [ QualifiedName.From("SourceNode") ],
                    [ QualifiedName.From("SourceName") ],
                    [ QualifiedName.From("Time") ],
                    [ QualifiedName.From("ReceiveTime") ],
                    [ QualifiedName.From("LocalTime") ],
                    [ QualifiedName.From("Message") ],
                    [ QualifiedName.From("Severity") ],
                    [ QualifiedName.From("ConditionClassId") ],
                    [ QualifiedName.From("ConditionClassName") ],
                    [ QualifiedName.From("ConditionSubClassId") ],
                    [ QualifiedName.From("ConditionSubClassName") ],
                    [ QualifiedName.From("ActionTimeStamp") ],
                    [ QualifiedName.From("Status") ],
                    [ QualifiedName.From("ServerId") ],
                    [ QualifiedName.From("ClientAuditEntryId") ],
                    [ QualifiedName.From("ClientUserId") ],
                    [ QualifiedName.From("ClientApplicationUri") ],
                    [ QualifiedName.From("MethodId") ],
                    [ QualifiedName.From("StatusCodeId") ],
                    [ QualifiedName.From("InputArguments") ],
                    [ QualifiedName.From("OutputArguments") ],
                    [ QualifiedName.From("ConditionEventId") ],
                    [ QualifiedName.From("Comment") ]
                ];
        }

        /// <summary>
        /// Builds <see cref="EventFilter"/> values for the type declared by this record.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an <see cref="EventFilter"/> for this record's event type.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
                => EventFilterFactory.Create(ObjectTypeIds.AuditConditionAcknowledgeEventType, registry);
        }

        private readonly ByteString m_conditionEventId;
        private readonly LocalizedText m_comment;

#region public Properties
        protected override Type EqualityContract {
            get {
                return typeof(AuditConditionAcknowledgeEventTypeRecord);
            }
        }

        /// <summary>AuditConditionAcknowledgeEventType.ConditionEventId</summary>
        public ByteString ConditionEventId { get => m_conditionEventId; init => m_conditionEventId = value; }

        /// <summary>AuditConditionAcknowledgeEventType.Comment</summary>
        public LocalizedText Comment { get => m_comment; init => m_comment = value; }
#endregion

#region public Methods
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AuditConditionAcknowledgeEventTypeRecord");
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
            builder.Append("ConditionEventId = ");
            builder.Append(ConditionEventId.ToString());
            builder.Append(", Comment = ");
            builder.Append(Comment.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            return (((
                base.GetHashCode()
                ) * -1521134295) + EqualityComparer<ByteString>.Default.GetHashCode(m_conditionEventId)
                ) * -1521134295 + EqualityComparer<LocalizedText>.Default.GetHashCode(m_comment);
        }

        public virtual bool Equals(AuditConditionAcknowledgeEventTypeRecord other)
        {
            return (object)this == other || (
                base.Equals((AuditConditionEventTypeRecord)other) && EqualityComparer<ByteString>.Default.Equals(m_conditionEventId, other.m_conditionEventId) && EqualityComparer<LocalizedText>.Default.Equals(m_comment, other.m_comment));
        }
#endregion
#region protected methods
        /// <summary>
        /// Copy constructor for creating a modified copy based on current property values
        /// </summary>
        protected AuditConditionAcknowledgeEventTypeRecord(AuditConditionAcknowledgeEventTypeRecord original)
     : base((AuditConditionEventTypeRecord)original)
        {
            m_conditionEventId = original.m_conditionEventId;
            m_comment = original.m_comment;
        }

#endregion
#region Constructors
        public AuditConditionAcknowledgeEventTypeRecord()
        {
        }
        #endregion
    }
}
