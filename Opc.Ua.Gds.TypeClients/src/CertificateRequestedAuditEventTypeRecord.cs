/*
 * Models a certificate-requested audit event as an immutable record. It adds a certificate group
 * NodeId and a certificate type NodeId to the inherited audit-update-method members, and extends
 * equality, hashing and text output over those two values. The nested Decoder builds a record from
 * a positional list of Variant values, and StandardFields names the field at each position. The
 * indexes Decode reads and the order of StandardFields must therefore change together.
 * EventFilters builds an EventFilter for this event type, resolving the type id against the
 * caller's namespace table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Opc.Ua.Gds
{
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public record CertificateRequestedAuditEventTypeRecord : AuditUpdateMethodEventTypeRecord, global::System.IEquatable<global::Opc.Ua.Gds.CertificateRequestedAuditEventTypeRecord>
    {
        /// <summary>
        /// Returning the exact type means record equality keeps this type apart from base and
        /// sibling records, even when every shared property matches.
        /// </summary>
        protected override global::System.Type EqualityContract
        {
            get
            {
                return typeof( global::Opc.Ua.Gds.CertificateRequestedAuditEventTypeRecord );
            }
        }
        /// <summary>
        /// Produces text of the form "CertificateRequestedAuditEventTypeRecord { inherited members,
        /// CertificateGroup = g, CertificateType = t }", with PrintMembers filling the space
        /// between the braces.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
            builder.Append("CertificateRequestedAuditEventTypeRecord");
            builder.Append(" { ");

            // The space before the closing brace is added only when PrintMembers reports that it
            // wrote something; here it always does, so the text ends in " }".
            if (this.PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            // The comma goes in only when the base wrote members, so no leading separator appears
            // when the inherited part is empty.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("CertificateGroup = "); builder.Append(CertificateGroup.ToString());
            builder.Append(", CertificateType = "); builder.Append(CertificateType.ToString());

            return true;
        }
        /// <summary>
        /// Folds the base hash and the two NodeId hashes with the multiplier m = -1521134295. For
        /// example, a base hash of 0 with group hash 1 and type hash 2 gives (0 * m + 1) * m + 2 =
        /// -1521134293. It covers the same members as Equals, so equal records hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.NodeId>.Default.GetHashCode(this.certificateGroup)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.NodeId>.Default.GetHashCode(this.certificateType);
        }
        /// <summary>
        /// Set only through the init accessor or the copy constructor, so the value is fixed once
        /// the object is built.
        /// </summary>
        private readonly global::Opc.Ua.NodeId certificateGroup;
        public global::Opc.Ua.NodeId CertificateGroup
        {
            init
            {
                this.certificateGroup = value;
            }
            get
            {
                return this.certificateGroup;
            }
        }
        private readonly global::Opc.Ua.NodeId certificateType;
        public global::Opc.Ua.NodeId CertificateType
        {
            init
            {
                this.certificateType = value;
            }
            get
            {
                return this.certificateType;
            }
        }
        /// <summary>
        /// Identical references short-circuit to true. Otherwise the inherited members are compared
        /// through the base overload first, then both NodeIds through the default equality
        /// comparer.
        /// </summary>
        public virtual bool Equals(global::Opc.Ua.Gds.CertificateRequestedAuditEventTypeRecord other)
        {
            return (object)this == (object)other || (base.Equals((AuditUpdateMethodEventTypeRecord) other) && global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.NodeId>.Default.Equals(this.certificateGroup, other.certificateGroup) && global::System.Collections.Generic.EqualityComparer<global::Opc.Ua.NodeId>.Default.Equals(this.certificateType, other.certificateType));
        }
        /// <summary>
        /// Backs with-expressions: the base copies the inherited members, then both NodeId fields
        /// are copied across.
        /// </summary>
        protected CertificateRequestedAuditEventTypeRecord( global::Opc.Ua.Gds.CertificateRequestedAuditEventTypeRecord original) : base((AuditUpdateMethodEventTypeRecord)original)
        {
            this.certificateGroup = original.certificateGroup;
            this.certificateType = original.certificateType;
        }
        public CertificateRequestedAuditEventTypeRecord() : base()
        {
        }
        
        /// <summary>
        /// Turns a positional Variant list into a record; the list must follow the order of
        /// StandardFields.
        /// </summary>
        public static class Decoder
        {
            public static global::Opc.Ua.Gds.CertificateRequestedAuditEventTypeRecord Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                // A missing or empty list yields null rather than a record with nothing set.
                if( fields == null || fields.Count == 0 )
                {
                    return null;
                }
                global::Opc.Ua.Gds.CertificateRequestedAuditEventTypeRecord record = new global::Opc.Ua.Gds.CertificateRequestedAuditEventTypeRecord
                {
                    // Each index is a position in StandardFields. Positions 6 (LocalTime), 21
                    // (InputArguments) and 22 (OutputArguments) are never read, which is why the
                    // certificate values sit at 23 and 24.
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
                    StatusCodeId = global::Opc.Ua.EventRecordFieldReaders.GetStatusCode( fields,20 ),
                    CertificateGroup = global::Opc.Ua.EventRecordFieldReaders.GetNodeId( fields,23 ),
                    CertificateType = global::Opc.Ua.EventRecordFieldReaders.GetNodeId( fields,24 )
                };
                return record;
            }
            /// <summary>
            /// Each entry is a one-element browse path, and its position is the index Decode reads.
            /// Inserting or reordering an entry shifts every later value.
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
                [global::Opc.Ua.QualifiedName.From("OutputArguments")],
                [global::Opc.Ua.QualifiedName.From("CertificateGroup")],
                [global::Opc.Ua.QualifiedName.From("CertificateType")]
            ];
        }
        public static class EventFilters
        {
            /// <summary>
            /// Turns the event type id into a NodeId using the given namespace table, then passes
            /// it with the optional registry to EventFilterFactory.
            /// </summary>
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.NamespaceTable namespaceUris, global::Opc.Ua.EventRecordDecoderRegistry registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ExpandedNodeId.ToNodeId(ObjectTypeIds.CertificateRequestedAuditEventType, namespaceUris, false), registry);
            }
        }
    }
}
