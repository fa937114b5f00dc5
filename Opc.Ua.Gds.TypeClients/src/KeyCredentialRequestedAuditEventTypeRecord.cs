/*
 * Models a key-credential-requested audit event as a record that declares no members of its own.
 * Equality, hashing and printing rely on the inherited key-credential audit record, and the
 * exact-type contract keeps this type separate from its relatives. The nested Decoder fills the
 * inherited properties, including ResourceUri, from a positional Variant list ordered like
 * StandardFields. EventFilters builds an EventFilter for this event type from a namespace table
 * and an optional registry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Opc.Ua.Gds
{
    [global::System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public record KeyCredentialRequestedAuditEventTypeRecord : KeyCredentialAuditEventTypeRecord, global::System.IEquatable<global::Opc.Ua.Gds.KeyCredentialRequestedAuditEventTypeRecord>
    {
        /// <summary>
        /// The exact type serves as the equality contract, so a base or sibling record holding the
        /// same values is not treated as equal under record rules.
        /// </summary>
        protected override global::System.Type EqualityContract
        {
            get
            {
                return typeof( global::Opc.Ua.Gds.KeyCredentialRequestedAuditEventTypeRecord );
            }
        }
        /// <summary>
        /// Yields "KeyCredentialRequestedAuditEventTypeRecord { ... }", filled with the members the
        /// base prints.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
            builder.Append("KeyCredentialRequestedAuditEventTypeRecord");
            builder.Append(" { ");

            // The trailing space appears only when the base reports that it wrote members.
            if (this.PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }
        /// <summary>
        /// No members are added here, so the base decides both the printed text and the returned
        /// flag.
        /// </summary>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        /// <summary>
        /// Passes the base hash through unchanged, consistent with Equals comparing only inherited
        /// members.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// A reference match returns true immediately; all other cases go to the base overload
        /// chosen by the cast.
        /// </summary>
        public virtual bool Equals(global::Opc.Ua.Gds.KeyCredentialRequestedAuditEventTypeRecord other)
        {
            return (object)this == (object)other || base.Equals((KeyCredentialAuditEventTypeRecord) other);
        }
        /// <summary>
        /// Backs with-expressions; because all state is inherited, copying is left to the base.
        /// </summary>
        protected KeyCredentialRequestedAuditEventTypeRecord( global::Opc.Ua.Gds.KeyCredentialRequestedAuditEventTypeRecord original) : base((KeyCredentialAuditEventTypeRecord)original)
        {
        }
        public KeyCredentialRequestedAuditEventTypeRecord() : base()
        {
        }
        
        public static class Decoder
        {
            /// <summary>
            /// A null or empty list returns null, not a partly filled record.
            /// </summary>
            public static global::Opc.Ua.Gds.KeyCredentialRequestedAuditEventTypeRecord Decode(global::System.Collections.Generic.IReadOnlyList<global::Opc.Ua.Variant> fields)
            {
                if( fields == null || fields.Count == 0 )
                {
                    return null;
                }
                global::Opc.Ua.Gds.KeyCredentialRequestedAuditEventTypeRecord record = new global::Opc.Ua.Gds.KeyCredentialRequestedAuditEventTypeRecord
                {
                    // Indexes match positions in StandardFields. LocalTime at 6 and the argument
                    // lists at 21 and 22 are not read, which places ResourceUri at 23.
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
            /// Each entry is a one-element browse path; its position must match the index Decode
            /// reads, so the order is fixed.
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
            /// Resolves the event type id with the namespace table, then builds the filter through
            /// EventFilterFactory with the optional registry.
            /// </summary>
            public static global::Opc.Ua.EventFilter Build(global::Opc.Ua.NamespaceTable namespaceUris, global::Opc.Ua.EventRecordDecoderRegistry registry = null)
            {
                return global::Opc.Ua.EventFilterFactory.Create(global::Opc.Ua.ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialRequestedAuditEventType, namespaceUris, false), registry);
            }
        }
    }
}
