using System;
using System.Collections.Generic;

namespace Opc.Ua.Events
{
    /// <summary>
    /// Builds the event filters of the typed event records: one select clause per field the
    /// record's decoder reads and a where clause that passes the events of the type and its
    /// subtypes.
    /// </summary>
    public class EventFilterFactory
    {
        /// <summary>
        /// The decoders of the namespace 0 event types, used for types the caller's registry
        /// does not know.
        /// </summary>
        private static readonly Lazy<Opc.Ua.EventRecordDecoderRegistry> s_standardDecoders =
            new(() => new Opc.Ua.EventRecordDecoderRegistry().RegisterOpcUaDecoders());

        /// <summary>
        /// Only the name in the Opc.Ua namespace derives from this class.
        /// </summary>
        private protected EventFilterFactory()
        {
        }

        /// <summary>
        /// Builds the filter of an event type. The fields are those the registry (or, when it
        /// has none, the standard decoders) gives for the type, BaseEventType's for an unknown
        /// type. With a registry, the fields its subtypes' decoders read follow, each once, so
        /// that events of a subtype can be decoded as their own records.
        /// </summary>
        public static EventFilter Create(NodeId eventTypeId, EventRecordDecoderRegistry? registry = null)
        {
            QualifiedName[][] fields =
                registry?.GetStandardFields(eventTypeId) ??
                s_standardDecoders.Value.GetStandardFields(eventTypeId) ??
                s_standardDecoders.Value.GetStandardFields(ObjectTypeIds.BaseEventType)!;
            var paths = new List<QualifiedName[]>(fields);
            if (registry != null)
            {
                var selected = new HashSet<string>();
                foreach (QualifiedName[] path in fields)
                {
                    selected.Add(EventRecordDecoderRegistry.GetPathKey(path));
                }
                foreach (QualifiedName[][] subtypeFields in registry.GetSubtypeFields(fields))
                {
                    foreach (QualifiedName[] path in subtypeFields)
                    {
                        if (selected.Add(EventRecordDecoderRegistry.GetPathKey(path)))
                        {
                            paths.Add(path);
                        }
                    }
                }
            }
            var selectClauses = new SimpleAttributeOperand[paths.Count];
            for (int ii = 0; ii < selectClauses.Length; ii++)
            {
                selectClauses[ii] = CreateSelectClause(paths[ii]);
            }
            var filter = new EventFilter { SelectClauses = selectClauses };
            filter.WhereClause.Push(FilterOperator.OfType, Variant.From(eventTypeId));
            return filter;
        }

        /// <summary>
        /// The select clause of a field: the value at a browse path from the event, or for the
        /// empty path the node id of the condition that raised it.
        /// </summary>
        private static SimpleAttributeOperand CreateSelectClause(QualifiedName[] path)
        {
            if (path.Length == 0)
            {
                return new SimpleAttributeOperand
                {
                    TypeDefinitionId = ObjectTypeIds.ConditionType,
                    BrowsePath = ArrayOf<QualifiedName>.Empty,
                    AttributeId = Attributes.NodeId
                };
            }
            return new SimpleAttributeOperand
            {
                TypeDefinitionId = ObjectTypeIds.BaseEventType,
                BrowsePath = path,
                AttributeId = Attributes.Value
            };
        }
    }
}

namespace Opc.Ua
{
    /// <summary>
    /// Builds the event filters of the typed event records; the factory of
    /// <see cref="Events.EventFilterFactory"/> under the name the generated models use.
    /// </summary>
    public sealed class EventFilterFactory : Events.EventFilterFactory
    {
        private EventFilterFactory()
        {
        }
    }
}
