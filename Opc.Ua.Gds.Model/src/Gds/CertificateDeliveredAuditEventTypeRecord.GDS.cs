#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// <para>OPC UA Type &apos;CertificateDeliveredAuditEventType&apos;</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record CertificateDeliveredAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord, IEquatable<CertificateDeliveredAuditEventTypeRecord>
    {
        public NodeId CertificateGroup { get; init; }

        public NodeId CertificateType { get; init; }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append(nameof(CertificateDeliveredAuditEventTypeRecord));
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
            builder.Append("CertificateGroup = ");
            builder.Append(CertificateGroup.ToString());
            builder.Append(", CertificateType = ");
            builder.Append(CertificateType.ToString());
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            var hashCode = base.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(CertificateGroup);
            hashCode = hashCode * -1521134295 + EqualityComparer<NodeId>.Default.GetHashCode(CertificateType);
            return hashCode;
        }

        /// <inheritdoc/>
        public virtual bool Equals(CertificateDeliveredAuditEventTypeRecord other)
        {
            return (ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<NodeId>.Default.Equals(CertificateGroup, other.CertificateGroup) && EqualityComparer<NodeId>.Default.Equals(CertificateType, other.CertificateType)));
        }

        /// <summary>The copy constructor.</summary>
        protected CertificateDeliveredAuditEventTypeRecord(CertificateDeliveredAuditEventTypeRecord original) : base(original)
        {
            CertificateGroup = original.CertificateGroup;
            CertificateType = original.CertificateType;
        }

        /// <summary>Initializes an instance of the <see cref="CertificateDeliveredAuditEventTypeRecord"/> class.</summary>
        public CertificateDeliveredAuditEventTypeRecord()
        {
        }

        /// <summary>Utility methods that assist decoding fields from event notifications for this event type.</summary>
        public static class Decoder
        {
            /// <summary>
            /// The select-clause browse paths for all fields of this event,
            /// resolved with <paramref name="namespaceUris"/> (OPC 10000-4 7.7.4.5).
            /// </summary>
            public static QualifiedName[][] GetStandardFields(NamespaceTable namespaceUris)
            {
                return new[] {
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
                    new[] { new QualifiedName("CertificateGroup", GetNamespaceIndex(namespaceUris, "http://opcfoundation.org/UA/GDS/")) },
                    new[] { new QualifiedName("CertificateType", GetNamespaceIndex(namespaceUris, "http://opcfoundation.org/UA/GDS/")) }
                };
            }

            private static ushort GetNamespaceIndex(NamespaceTable namespaceUris, string namespaceUri)
            {
                if (namespaceUris == null)
                {
                    return 0;
                }
                int index = namespaceUris.GetIndex(namespaceUri);
                if (index <= 0)
                {
                    return ushort.MaxValue;
                }
                return (ushort)index;
            }

            /// <summary>The browse names of a companion model are not in namespace 0, so a select clause built from this table does not match them (OPC 10000-4 7.7.4.5). Use <see cref="GetStandardFields"/> with the session namespace table.</summary>
            [System.Obsolete("The browse names of a companion model are not in namespace 0, so a select clause built from this table does not match them (OPC 10000-4 7.7.4.5). Use GetStandardFields(NamespaceTable) with the session namespace table.")]
            public static readonly QualifiedName[][] StandardFields = GetStandardFields(null);

            /// <summary>Decodes an event notification.</summary>
            public static CertificateDeliveredAuditEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }
                var record = new CertificateDeliveredAuditEventTypeRecord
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
                    CertificateGroup = EventRecordFieldReaders.GetNodeId(fields, 23),
                    CertificateType = EventRecordFieldReaders.GetNodeId(fields, 24)
                };
                return record;
            }
        }

        /// <summary>Utility methods that build event filters for this event type.</summary>
        public static class EventFilters
        {
            /// <summary>Creates a filter for events of this type.</summary>
            public static EventFilter Build(NamespaceTable namespaceUris, EventRecordDecoderRegistry registry = null)
            {
                return EventFilterFactory.Create(ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateDeliveredAuditEventType, namespaceUris, false), registry);
            }
        }
    }
}
#pragma warning restore 1591
