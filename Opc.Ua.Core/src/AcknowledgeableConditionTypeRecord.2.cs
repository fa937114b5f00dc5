#nullable enable
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// A condition that requires acknowledgement.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public record AcknowledgeableConditionTypeRecord : ConditionTypeRecord,
        IEquatable<AcknowledgeableConditionTypeRecord>
    {
        /// <summary>
        /// Whether the condition has been acknowledged.
        /// </summary>
        /// <remarks>
        /// 
        ///             Since Part 9 1.07.
        ///             The normative type definition is specified in Part 9 for AcknowledgeableConditionType.
        ///             Since Corrigendum 1.12.
        ///             The normative type definition is changed to BaseEventType in Part 9 for AcknowledgeableConditionType.
        ///             The normative type definition is specified in Part 9 for AcknowledgeableConditionType.
        ///             Since Part 9 1.07, Corrigendum 1.12.
        ///             The normative type definition is specified in Part 9 for AcknowledgeableConditionType.
        ///         
        /// </remarks>
        public bool? AckedStateId
        {
            get => m_AckedStateId;
            init => m_AckedStateId = value;
        }

        /// <summary>
        /// Whether the condition been confirmed.
        /// </summary>
        /// <remarks>
        /// 
        ///             Since Part 9 1.07.
        ///             The normative type definition is specified in Part 9 for AcknowledgeableConditionType.
        ///             Since Corrigendum 1.12.
        ///             The normative type definition is changed to BaseEventType in Part 9 for AcknowledgeableConditionType.
        ///             The normative type definition is specified in Part 9 for AcknowledgeableConditionType.
        ///             Since Part 9 1.07, Corrigendum 1.12.
        ///             The normative type definition is specified in Part 9 for AcknowledgeableConditionType.
        ///         
        /// </remarks>
        public bool? ConfirmedStateId
        {
            get => m_ConfirmedStateId;
            init => m_ConfirmedStateId = value;
        }

        /// <summary>
        /// Decoder for AcknowledgeableConditionTypeRecord.
        /// </summary>
        public static class Decoder
        {
            /// <summary>
            /// Decodes an event record from a FieldEventFields array.
            /// </summary>
            public static AcknowledgeableConditionTypeRecord? Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0) return null;
                return new AcknowledgeableConditionTypeRecord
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
                    ConditionId = EventRecordFieldReaders.GetNodeId(fields, 24)};
            }

            /// <summary>
            /// Standard browse paths for AcknowledgeableConditionTypeRecord.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields =
            [[QualifiedName.From("EventId")],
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
            [QualifiedName.From("ConditionName")],
            [QualifiedName.From("BranchId")],
            [QualifiedName.From("Retain")],
            [QualifiedName.From("SupportsFilteredRetain")],
            [QualifiedName.From("EnabledState"), QualifiedName.From("Id")],
            [QualifiedName.From("Quality")],
            [QualifiedName.From("LastSeverity")],
            [QualifiedName.From("Comment")],
            [QualifiedName.From("ClientUserId")],
            [QualifiedName.From("AckedState"), QualifiedName.From("Id")],
            [QualifiedName.From("ConfirmedState"), QualifiedName.From("Id")],
            []];
        }


        /// <summary>
        /// Factory for creating event filters for AcknowledgeableConditionType.
        /// </summary>
        public static class EventFilters
        {
            /// <summary>
            /// Builds an EventFilter for AcknowledgeableConditionType.
            /// </summary>
            public static EventFilter Build(
                EventRecordDecoderRegistry? registry = null) =>
                EventFilterFactory.Create(ObjectTypeIds.AcknowledgeableConditionType, registry);
        }

        #region PrintMembers Helpers

        /// <summary>
        /// Prints the members of AcknowledgeableConditionTypeRecord.
        /// </summary>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("AckedStateId = ");
            builder.Append(AckedStateId);
            builder.Append(", ConfirmedStateId = ");
            builder.Append(ConfirmedStateId);
            return true;
        }
        #endregion

        #region IEquatable Members
        /// <inheritdoc/>
        public override int GetHashCode()
        {
            int hashCode = base.GetHashCode();
            hashCode = (hashCode * -1521134295) + EqualityComparer<bool?>.Default.GetHashCode(AckedStateId);
            hashCode = (hashCode * -1521134295) + EqualityComparer<bool?>.Default.GetHashCode(ConfirmedStateId);
            return hashCode;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(AcknowledgeableConditionTypeRecord));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc/>
        public virtual bool Equals(AcknowledgeableConditionTypeRecord? other)
        {
            return (object)this == other || (
                base.Equals(other)
                && EqualityComparer<bool?>.Default.Equals(AckedStateId, other!.AckedStateId)
                && EqualityComparer<bool?>.Default.Equals(ConfirmedStateId, other.ConfirmedStateId));
        }
        #endregion

        /// <summary>
        /// Initializes an instance with the specified values.
        /// </summary>
        protected AcknowledgeableConditionTypeRecord(AcknowledgeableConditionTypeRecord original) : base(original)
        {
            m_AckedStateId = original.m_AckedStateId;
            m_ConfirmedStateId = original.m_ConfirmedStateId;
        }

        /// <summary>
        /// Initializes an instance with the default values.
        /// </summary>
        public AcknowledgeableConditionTypeRecord()
        { }

        private readonly bool? m_AckedStateId;
        private readonly bool? m_ConfirmedStateId;
    }
}
#pragma warning restore CS1591
#nullable disable
