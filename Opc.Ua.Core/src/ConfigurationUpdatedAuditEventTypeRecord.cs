/*
 * Holds the two version values of a configuration-updated audit event on top of the inherited
 * audit fields, and builds such a record from a positional list of selected field values.
 * Decoder.Decode reads that list by index, and Decoder.StandardFields gives the browse path for
 * each index in the same order, so the two must change together. EventFilters.Build asks
 * EventFilterFactory for a filter keyed on the ConfigurationUpdatedAuditEventType id. Equality,
 * hashing and text output call the base record first and then add OldVersion and NewVersion.
 */
using System;
using System.Collections.Generic;

namespace Opc.Ua
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public record ConfigurationUpdatedAuditEventTypeRecord : AuditEventTypeRecord, IEquatable<ConfigurationUpdatedAuditEventTypeRecord>
    {
        /// <summary>
        /// Both fields are readonly and are set only through the init accessors or the copy
        /// constructor, so a record's versions stay fixed after it is built.
        /// </summary>
        private readonly Variant m_oldVersion;
        private readonly Variant m_newVersion;
        /// <summary>
        /// Returning this exact type makes record equality treat a base or sibling record as
        /// unequal, even when every shared field matches.
        /// </summary>
        protected override Type EqualityContract => typeof(ConfigurationUpdatedAuditEventTypeRecord);

        /// <summary>
        /// Selected 'OldVersion' value from the event notification follows.
        /// </summary>
        public Variant OldVersion
        {
            get => m_oldVersion;
            init => m_oldVersion = value;
        }

        /// <summary>
        /// Selected 'NewVersion' value from the event notification follows.
        /// </summary>
        public Variant NewVersion
        {
            get => m_newVersion;
            init => m_newVersion = value;
        }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("ConfigurationUpdatedAuditEventTypeRecord");
            builder.Append(" { ");
            // PrintMembers here always returns true, so the text always ends with a space before
            // the brace, e.g. "ConfigurationUpdatedAuditEventTypeRecord { ..., OldVersion = a,
            // NewVersion = b }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            // The separator is written only when the base reports that it printed something, which
            // keeps a leading comma out of the text.
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append("OldVersion = ");
            builder.Append(this.OldVersion.ToString());
            builder.Append(", NewVersion = ");
            builder.Append(this.NewVersion.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            // Each step multiplies the running hash by -1521134295 before adding the next field's
            // hash, so swapping the OldVersion and NewVersion values usually changes the result.
            // The products leave the int range and rely on the unchecked arithmetic C# uses by
            // default.
            return (((base.GetHashCode() * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_oldVersion)) * -1521134295) + EqualityComparer<Variant>.Default.GetHashCode(m_newVersion);
        }

        public virtual bool Equals(ConfigurationUpdatedAuditEventTypeRecord other)
        {
            // The field comparisons read other's fields, so they depend on base.Equals returning
            // false for a null other. The reference check lets a record compared with itself skip
            // all field work.
            return ((object)this == (object)other) || (
                    base.Equals(other)
                    && EqualityComparer<Variant>.Default.Equals(m_oldVersion, other.m_oldVersion)
                    && EqualityComparer<Variant>.Default.Equals(m_newVersion, other.m_newVersion));
        }

        /// <summary>
        /// With-expressions use this to clone the record before the changed init values are
        /// applied.
        /// </summary>
        protected ConfigurationUpdatedAuditEventTypeRecord(ConfigurationUpdatedAuditEventTypeRecord original)
            : base(original)
        {
            m_oldVersion = original.m_oldVersion;
            m_newVersion = original.m_newVersion;
        }
        public ConfigurationUpdatedAuditEventTypeRecord()
        {
        }

        public static class Decoder
        {
            public static ConfigurationUpdatedAuditEventTypeRecord Decode(IReadOnlyList<Variant> fields)
            {
                // A null or empty field list gives a null record, not a record with every value
                // unset.
                if (fields == null || fields.Count == 0)
                {
                    return null;
                }

                // Each index must match the position of the same name in StandardFields. Indexes 0
                // to 18 fill members inherited from the audit base record, and 19 and 20 hold the
                // two versions.
                return new ConfigurationUpdatedAuditEventTypeRecord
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
                    OldVersion = EventRecordFieldReaders.GetVariant(fields, 19),
                    NewVersion = EventRecordFieldReaders.GetVariant(fields, 20),
                };
            }

            /// <summary>
            /// Each inner array is one browse path, and its position in the outer array is the
            /// index Decode reads. Here every path has a single element.
            /// </summary>
            public static readonly QualifiedName[][] StandardFields =
            {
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
                new[] { QualifiedName.From("OldVersion") },
                new[] { QualifiedName.From("NewVersion") },
            };
        }

        public static class EventFilters
        {
            /// <summary>
            /// The registry is optional, defaults to null, and is passed on unchanged with the
            /// event type id.
            /// </summary>
            public static EventFilter Build(EventRecordDecoderRegistry registry = null)
                => EventFilterFactory.Create(Ua.ObjectTypeIds.ConfigurationUpdatedAuditEventType, registry);
        }
    }
}
