/*
 * Records one registration of a node manager by binding a generation identity to its slot, id,
 * generation number, node manager and namespace URIs. The first constructor checks the identity
 * against the expected generation, stamps the registration id on the slot and copies the manager's
 * namespaces. The second takes the namespace list as given.
 */
using System;
using System.Linq;

namespace Opc.Ua.Server
{
    public sealed class NodeManagerRegistration
    {
        internal NodeManagerRegistration(
            Guid id,
            long generation,
            NodeManagerGeneration identity)
        {
            if (identity == null)
            {
                throw new ArgumentNullException(nameof(identity));
            }

            IAsyncNodeManager nodeManager = identity.NodeManager;
            // Rejects a mismatched identity: expecting generation 3 while the identity reports 4
            // throws.
            if (identity.Number != generation)
            {
                throw new InvalidOperationException(
                    $"Expected node-manager generation {generation}, but the published identity is {identity.Number}.");
            }

            // Runs before Id is read back from the slot below.
            identity.Slot.SetRegistrationId(id);
            Identity = identity;
            Slot = identity.Slot;
            Id = Slot.Id;
            Generation = identity.Number;
            NodeManager = identity.NodeManager;
            // ToArray takes a copy at registration time; null namespaces leave the default.
            NamespaceUris = nodeManager.NamespaceUris is { } namespaceUris
                ? new ArrayOf<string>(namespaceUris.ToArray())
                : default;
        }

        internal NodeManagerRegistration(
            NodeManagerGeneration identity,
            ArrayOf<string> namespaceUris)
        {
            Identity = identity ?? throw new ArgumentNullException(nameof(identity));
            Slot = identity.Slot;
            Id = Slot.Id;
            Generation = identity.Number;
            NodeManager = identity.NodeManager;
            NamespaceUris = namespaceUris;
        }

        public NodeManagerSlot Slot { get; }

        public Guid Id { get; }

        public long Generation { get; }

        public IAsyncNodeManager NodeManager { get; }

        public ArrayOf<string> NamespaceUris { get; }

        internal NodeManagerGeneration Identity { get; }
    }
}
