/*
 * Models a key-credential-delivered audit event as a record with no members of its own. Equality,
 * hashing and printing defer to the inherited key-credential audit record, and the exact-type
 * contract keeps this type distinct. The nested Decoder fills the inherited properties, including
 * ResourceUri, from a positional Variant list laid out like StandardFields. EventFilters builds an
 * EventFilter for this event type from the caller's namespace table and an optional registry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Opc.Ua.Gds
{
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public record KeyCredentialDeliveredAuditEventTypeRecord : KeyCredentialAuditEventTypeRecord, global::System.IEquatable<global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventTypeRecord>
    {
        /// <summary>
        /// Returning the exact type keeps record equality from matching this type against a base or
        /// sibling record with the same values.
        /// </summary>
        protected override global::System.Type EqualityContract
        {
            get
            {
                return typeof( global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventTypeRecord );
            }
        }
        /// <summary>
        /// Yields "KeyCredentialDeliveredAuditEventTypeRecord { ... }", with the inherited members
        /// between the braces.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
            builder.Append("KeyCredentialDeliveredAuditEventTypeRecord");
            builder.Append(" { ");

            // The space before the closing brace is added only when the base reports that it
            // printed something.
            if (this.PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }
        /// <summary>
        /// This type has nothing extra to print, so both the text and the flag come from the base.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// The base hash is used as is, matching Equals, which compares only inherited members.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// The same instance is equal at once; otherwise the cast selects the base overload to
        /// compare the inherited members.
        /// </summary>
        public virtual bool Equals(global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventTypeRecord other)
        {
            return (object)this == (object)other || base.Equals((KeyCredentialAuditEventTypeRecord) other);
        }
        /// <summary>
        /// Backs with-expressions; every member lives in the base, so the base copy is all that is
        /// needed.
        /// </summary>
        protected KeyCredentialDeliveredAuditEventTypeRecord( global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventTypeRecord original) : base((KeyCredentialAuditEventTypeRecord)original)
        {
        }
        public KeyCredentialDeliveredAuditEventTypeRecord() : base()
        {
        }
        
        public static class Decoder
        {
            /// <summary>
            /// A null or empty list gives null rather than a record with no fields set.
            /// </summary>
            public static global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventTypeRecord Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if( fields == null || fields.Count == 0 )
                {
                    return null;
                }
                global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventTypeRecord record = new global::Opc.Ua.Gds.KeyCredentialDeliveredAuditEventTypeRecord
                {
                    // Indexes follow StandardFields. Position 6 (LocalTime) and positions 21 and
                    // 22 (InputArguments, OutputArguments) are skipped, so ResourceUri is read
                    // from 23.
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
                    ResourceUri = global::Opc.Ua.EventRecordFieldReaders.GetString( fields,23 )
                };
                return record;
            }
            /// <summary>
            /// One single-segment browse path per field. An entry's position is the index Decode
            /// reads, so adding or moving one shifts every later value.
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
                [global::Opc.Ua.QualifiedName.From("ResourceUri")]
            ];
        }
        public static class EventFilters
        {
            /// <summary>
            /// Converts the event type id to a NodeId against the given namespace table and hands
            /// it with the optional registry to EventFilterFactory.
            /// </summary>
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.NamespaceTable namespaceUris, global::Opc.Ua.EventRecordDecoderRegistry registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialDeliveredAuditEventType, namespaceUris, false), registry);
            }
        }
    }
}
