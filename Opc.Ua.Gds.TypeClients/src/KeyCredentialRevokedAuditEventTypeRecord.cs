using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using Opc.Ua;

namespace Opc.Ua.Gds;

[GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
public record KeyCredentialRevokedAuditEventTypeRecord : KeyCredentialAuditEventTypeRecord, IEquatable<KeyCredentialRevokedAuditEventTypeRecord>
{
    protected override Type EqualityContract => typeof(KeyCredentialRevokedAuditEventTypeRecord);

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("KeyCredentialRevokedAuditEventTypeRecord");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public virtual bool Equals(KeyCredentialRevokedAuditEventTypeRecord? other)
    {
        return (object)this == other || base.Equals((KeyCredentialAuditEventTypeRecord?)other);
    }

    protected KeyCredentialRevokedAuditEventTypeRecord(KeyCredentialRevokedAuditEventTypeRecord original) : base(original)
    {
    }

    public KeyCredentialRevokedAuditEventTypeRecord()
    {
    }

    public static class Decoder
    {
        public static KeyCredentialRevokedAuditEventTypeRecord? Decode(IReadOnlyList<Variant> fields)
        {
            if (fields == null || fields.Count == 0)
            {
                return null;
            }

            var result = new KeyCredentialRevokedAuditEventTypeRecord();
            result.EventId = EventRecordFieldReaders.GetByteString(fields, 0);
            result.EventType = EventRecordFieldReaders.GetNodeId(fields, 1);
            result.SourceNode = EventRecordFieldReaders.GetNodeId(fields, 2);
            result.SourceName = EventRecordFieldReaders.GetString(fields, 3);
            result.Time = EventRecordFieldReaders.GetNullableDateTime(fields, 4);
            result.ReceiveTime = EventRecordFieldReaders.GetNullableDateTime(fields, 5);
            result.Message = EventRecordFieldReaders.GetLocalizedText(fields, 7);
            result.Severity = EventRecordFieldReaders.GetUInt16(fields, 8);
            result.ConditionClassId = EventRecordFieldReaders.GetNodeId(fields, 9);
            result.ConditionClassName = EventRecordFieldReaders.GetLocalizedText(fields, 10);
            result.ConditionSubClassId = EventRecordFieldReaders.GetNodeIdArray(fields, 11);
            result.ConditionSubClassName = EventRecordFieldReaders.GetLocalizedTextArray(fields, 12);
            result.ActionTimeStamp = EventRecordFieldReaders.GetNullableDateTime(fields, 13);
            result.Status = EventRecordFieldReaders.GetNullableBool(fields, 14);
            result.ServerId = EventRecordFieldReaders.GetString(fields, 15);
            result.ClientAuditEntryId = EventRecordFieldReaders.GetString(fields, 16);
            result.ClientUserId = EventRecordFieldReaders.GetString(fields, 17);
            result.ClientApplicationUri = EventRecordFieldReaders.GetString(fields, 18);
            result.MethodId = EventRecordFieldReaders.GetNodeId(fields, 19);
            result.StatusCodeId = EventRecordFieldReaders.GetStatusCode(fields, 20);
            result.ResourceUri = EventRecordFieldReaders.GetString(fields, 23);
            return result;
        }

        public static readonly QualifiedName[][] StandardFields = new[]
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
            new[] { QualifiedName.From("MethodId") },
            new[] { QualifiedName.From("StatusCodeId") },
            new[] { QualifiedName.From("InputArguments") },
            new[] { QualifiedName.From("OutputArguments") },
            new[] { QualifiedName.From("ResourceUri") }
        };

    }

    public static class EventFilters
    {
        /// <summary>
        /// Builds the event filter for KeyCredentialRevokedAuditEventType.
        /// </summary>
        /// <param name="namespaceUris">The namespace URIs.</param>
        /// <param name="registry">Optional registry that receives generated decoder registrations.</param>
        /// <returns>The generated event filter.</returns>
        public static EventFilter Build(NamespaceTable namespaceUris, EventRecordDecoderRegistry? registry = null)
        {
            return EventFilterFactory.Create(ExpandedNodeId.ToNodeId(ObjectTypeIds.KeyCredentialRevokedAuditEventType, namespaceUris, throwOnError: false), registry);
        }
    }

}
