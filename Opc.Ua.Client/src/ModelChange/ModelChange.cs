/*
 * Describes model changes as value records, each with a verb, the affected node and its type
 * definition. An event-args class carries a list of these changes plus two flags: one asks for
 * full cache invalidation, the other reports a namespace table refresh.
 */
using Opc.Ua;
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
namespace Opc.Ua.Client.ModelChange
{
    /// <summary>
    /// As a readonly record struct, two changes with the same verb, node and type definition
    /// compare equal.
    /// </summary>
    public readonly record struct ModelChange(
    ModelChangeVerb Verb,
    NodeId AffectedNode,
    NodeId TypeDefinition);
    public sealed class ModelChangedEventArgs : EventArgs
    {
        public IReadOnlyList<ModelChange> Changes { get; }
        public bool RequiresFullCacheInvalidation { get; }
        public bool NamespaceTableRefreshed { get; }
        public ModelChangedEventArgs(
        IReadOnlyList<ModelChange> changes,
        bool requiresFullCacheInvalidation,
        bool namespaceTableRefreshed = false)
        {
            // A null list becomes an empty array, so handlers can enumerate Changes without a null
            // check.
            Changes = changes ?? Array.Empty<ModelChange>();
            RequiresFullCacheInvalidation =
            requiresFullCacheInvalidation;
            NamespaceTableRefreshed = namespaceTableRefreshed;
        }
    }
}
