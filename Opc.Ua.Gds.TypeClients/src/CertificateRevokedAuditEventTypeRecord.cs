/*
 * Models a certificate-revoked audit event as a record that adds no members of its own. Equality,
 * hashing and text output all defer to the inherited audit-update-method record, while the
 * exact-type contract still keeps this type distinct. The nested Decoder fills the inherited
 * properties from a positional Variant list whose order matches StandardFields. EventFilters
 * builds an EventFilter for this event type from the caller's namespace table and an optional
 * decoder registry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Opc.Ua.Gds
{
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public record CertificateRevokedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord, global::System.IEquatable<global::Opc.Ua.Gds.CertificateRevokedAuditEventTypeRecord>
    {
        /// <summary>
        /// Gives this type its own equality contract, so records of a base or sibling type with
        /// identical values do not compare equal under record rules.
        /// </summary>
        protected override global::System.Type EqualityContract
        {
            get
            {
                return typeof( global::Opc.Ua.Gds.CertificateRevokedAuditEventTypeRecord );
            }
        }
        /// <summary>
        /// Yields "CertificateRevokedAuditEventTypeRecord { ... }", where the braces hold whatever
        /// the inherited members print.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
            builder.Append("CertificateRevokedAuditEventTypeRecord");
            builder.Append(" { ");

            // Whether a space precedes the closing brace depends entirely on what the base
            // printing step reports.
            if (this.PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }
        /// <summary>
        /// There is nothing to add, so the output and the returned flag come straight from the
        /// base.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// Returns the base hash unchanged, which agrees with Equals because both look only at
        /// inherited members.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Identical references are equal at once; any other comparison is left to the base
        /// overload, reached through the cast.
        /// </summary>
        public virtual bool Equals(global::Opc.Ua.Gds.CertificateRevokedAuditEventTypeRecord other)
        {
            return (object)this == (object)other || base.Equals((AuditUpdateMethodEventTypeRecord) other);
        }
        /// <summary>
        /// Backs with-expressions; the base copies every member because this type holds none.
        /// </summary>
        protected CertificateRevokedAuditEventTypeRecord( global::Opc.Ua.Gds.CertificateRevokedAuditEventTypeRecord original) : base((AuditUpdateMethodEventTypeRecord)original)
        {
        }
        public CertificateRevokedAuditEventTypeRecord() : base()
        {
        }
        
        public static class Decoder
        {
            /// <summary>
            /// A null or empty list returns null instead of an empty record.
            /// </summary>
            public static global::Opc.Ua.Gds.CertificateRevokedAuditEventTypeRecord Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if( fields == null || fields.Count == 0 )
                {
                    return null;
                }
                global::Opc.Ua.Gds.CertificateRevokedAuditEventTypeRecord record = new global::Opc.Ua.Gds.CertificateRevokedAuditEventTypeRecord
                {
                    // Reads positions 0 to 20 by index, skipping 6 (LocalTime). Positions 21 and
                    // 22 are named in StandardFields but never read.
                    EventId = global::Opc.Ua.EventRecordFieldReaders.GetByteString( fields,0 ),
                    EventType = global::Opc.Ua.EventRecordFieldReaders.GetNodeId( fields,1 ),
                    SourceNode = global::Opc.Ua.EventRecordFieldReaders.GetNodeId( fields,2 ),
                    SourceName = global::Opc.Ua.EventRecordFieldReaders.GetString( fields,3 ),
                    Time = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime( fields,4 ),
                    ReceiveTime = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime( fields,5 ),
                    Message = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText( fields,7 ),
                    Severity = global::Opc.Ua.EventRecordFieldReaders.GetUInt16( fields,8 ),
                    ConditionClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId( fields,9 ),
                    ConditionClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedText( fields,10 ),
                    ConditionSubClassId = global::Opc.Ua.EventRecordFieldReaders.GetNodeIdArray( fields,11 ),
                    ConditionSubClassName = global::Opc.Ua.EventRecordFieldReaders.GetLocalizedTextArray( fields,12 ),
                    ActionTimeStamp = global::Opc.Ua.EventRecordFieldReaders.GetNullableDateTime( fields,13),
                    Status = global::Opc.Ua.EventRecordFieldReaders.GetNullableBool( fields,14 ),
                    ServerId = global::Opc.Ua.EventRecordFieldReaders.GetString( fields,15 ),
                    ClientAuditEntryId = global::Opc.Ua.EventRecordFieldReaders.GetString( fields,16 ),
                    ClientUserId = global::Opc.Ua.EventRecordFieldReaders.GetString( fields,17 ),
                    ClientApplicationUri = global::Opc.Ua.EventRecordFieldReaders.GetString( fields,18 ),
                    MethodId = global::Opc.Ua.EventRecordFieldReaders.GetNodeId( fields,19 ),
                    StatusCodeId = global::Opc.Ua.EventRecordFieldReaders.GetStatusCode( fields,20 )
                };
                return record;
            }
            /// <summary>
            /// Each entry is a one-element browse path whose position is the index Decode expects,
            /// so the two must stay in the same order.
            /// </summary>
            public static readonly global::Opc.Ua.QualifiedName[][] StandardFields =  [ 
                [global::Opc.Ua.QualifiedName.From("EventId")],
                [global::Opc.Ua.QualifiedName.From("EventType")],
                [global::Opc.Ua.QualifiedName.From("SourceNode")],
                [global::Opc.Ua.QualifiedName.From("SourceName")],
                [global::Opc.Ua.QualifiedName.From("Time")],
                [global::Opc.Ua.QualifiedName.From("ReceiveTime")],
                [global::Opc.Ua.QualifiedName.From("LocalTime")],
                [global::Opc.Ua.QualifiedName.From("Message")],
                [global::Opc.Ua.QualifiedName.From("Severity")],
                [global::Opc.Ua.QualifiedName.From("ConditionClassId")],
                [global::Opc.Ua.QualifiedName.From("ConditionClassName")],
                [global::Opc.Ua.QualifiedName.From("ConditionSubClassId")],
                [global::Opc.Ua.QualifiedName.From("ConditionSubClassName")],
                [global::Opc.Ua.QualifiedName.From("ActionTimeStamp")],
                [global::Opc.Ua.QualifiedName.From("Status")],
                [global::Opc.Ua.QualifiedName.From("ServerId")],
                [global::Opc.Ua.QualifiedName.From("ClientAuditEntryId")],
                [global::Opc.Ua.QualifiedName.From("ClientUserId")],
                [global::Opc.Ua.QualifiedName.From("ClientApplicationUri")],
                [global::Opc.Ua.QualifiedName.From("MethodId")],
                [global::Opc.Ua.QualifiedName.From("StatusCodeId")],
                [global::Opc.Ua.QualifiedName.From("InputArguments")],
                [global::Opc.Ua.QualifiedName.From("OutputArguments")]
            ];
        }
        public static class EventFilters
        {
            /// <summary>
            /// Resolves the event type id through the namespace table and lets EventFilterFactory
            /// build the filter, passing the registry along.
            /// </summary>
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.NamespaceTable namespaceUris, global::Opc.Ua.EventRecordDecoderRegistry registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateRevokedAuditEventType, namespaceUris, false), registry);
            }
        }
    }
}
