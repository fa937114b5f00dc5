using System;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;

namespace Opc.Ua
{
    /// <summary>
    /// Class KeyCredentialDeletedAuditEventTypeRecord.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record  KeyCredentialDeletedAuditEventTypeRecord : KeyCredentialAuditEventTypeRecord, IEquatable<KeyCredentialDeletedAuditEventTypeRecord>
    {
        #region Overridden Methods

        /// <inheritdoc />
        protected override Type EqualityContract => typeof(KeyCredentialDeletedAuditEventTypeRecord);

        /// <summary>
        /// Returns the string representation of the <see cref="KeyCredentialDeletedAuditEventTypeRecord"/> object./>.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("KeyCredentialDeletedAuditEventTypeRecord");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Prints the fields of the record to the provided<see cref="StringBuilder"/> object./>.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The right.</param>
        /// <returns>True if objects are equal</returns>
        public virtual bool Equals(KeyCredentialDeletedAuditEventTypeRecord? other)
        {
            return (ReferenceEquals(this, other) || base.Equals((KeyCredentialAuditEventTypeRecord?)other));
        }

        /// <summary>
        /// The copy constructor.
        /// </summary>
        /// <param name="original">The original.</param>
        protected KeyCredentialDeletedAuditEventTypeRecord(KeyCredentialDeletedAuditEventTypeRecord original) : base(original)
        {
        }
        #endregion
        #region AdditionalMembers

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyCredentialDeletedAuditEventTypeRecord"/> class.
        /// </summary> 
        public KeyCredentialDeletedAuditEventTypeRecord()
        {
        }

        /// <summary>
        /// Decodes typed event fields for <see cref="KeyCredentialDeletedAuditEventTypeRecord"/> event instances.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Materializes a <see cref="KeyCredentialDeletedAuditEventTypeRecord"/> from a decoded event field list.
            /// Returns <c>null</c> when the supplied list is null or empty.
            /// </summary>
            public static KeyCredentialDeletedAuditEventTypeRecord? Decode(IReadOnlyList<Variant>? fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                return new KeyCredentialDeletedAuditEventTypeRecord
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
                    ResourceUri = EventRecordFieldReaders.GetString(fields, 23)
                };
            }

            /// <summary>
            /// The qualified name paths the source generator selected for this event type, in declaration order.
            /// Indices align with the field list produced by <see cref="EventFilters.Build(EventRecordDecoderRegistry?)"/>.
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
                [QualifiedName.From("MethodId")],
                [QualifiedName.From("StatusCodeId")],
                [QualifiedName.From("InputArguments")],
                [QualifiedName.From("OutputArguments")],
                [QualifiedName.From("ResourceUri")],
            ];
        }

        /// <summary>
        /// Static helpers for building event filters on
        /// <see cref="KeyCredentialDeletedAuditEventTypeRecord"/>.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Creates an <see cref="EventFilter"/> that selects the standard event fields
            /// for <see cref="KeyCredentialDeletedAuditEventTypeRecord"/> event instances.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry? registry = null)
            {
                return EventFilterFactory.Create(ObjectTypeIds.KeyCredentialDeletedAuditEventType, registry);
            }
        }
        #endregion
    }
}
