using System;
using System.Collections.Generic;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// AuditConditionEnableEventType
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record AuditConditionEnableEventTypeRecord : AuditConditionEventTypeRecord
    {
        /// <summary>
        /// Decodes event field values into this record.
        /// Qualified browse paths for each field are listed in <see cref="StandardFields"/>,
        /// indexed by field position: StandardFields[0] = EventId, [1] = EventType, etc.
        /// </summary>
        public static class Decoder
        {
            public static AuditConditionEnableEventTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                if (fields is null || fields.Count == 0)
                {
                    return null;
                }

                return new AuditConditionEnableEventTypeRecord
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
                    OutputArguments = EventRecordFieldReaders.GetVariantArray(fields, 22)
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
                    [ QualifiedName.From("OutputArguments") ]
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
                => EventFilterFactory.Create(ObjectTypeIds.AuditConditionEnableEventType, registry);
        }

#region public Properties
        protected override Type EqualityContract {
            get {
                return typeof(AuditConditionEnableEventTypeRecord);
            }
        }
#endregion

#region public Methods
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("AuditConditionEnableEventTypeRecord");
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
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
            return (
                base.GetHashCode()
                );
        }

        public virtual bool Equals(AuditConditionEnableEventTypeRecord other)
        {
            return (object)this == other || (
                base.Equals((AuditConditionEventTypeRecord)other));
        }
#endregion
#region protected methods
        /// <summary>
        /// Copy constructor for creating a modified copy based on current property values
        /// </summary>
        protected AuditConditionEnableEventTypeRecord(AuditConditionEnableEventTypeRecord original)
     : base((AuditConditionEventTypeRecord)original)
        {
        }

#endregion
#region Constructors
        public AuditConditionEnableEventTypeRecord()
        {
        }
        #endregion
    }
}
