using System.Collections.Generic;
using System.Linq;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Identifies an installed node manager runtime generation.
    /// </summary>
    public sealed class NodeManagerRegistration
    {
        /// <summary>
        /// Only server code can create a registration. The nodeManager argument must not be null,
        /// because its NamespaceUris is read right away.
        /// </summary>
        internal NodeManagerRegistration(
            System.Guid id,
            long generation,
            IAsyncNodeManager nodeManager)
        {
            Id = id;
            Generation = generation;
            NodeManager = nodeManager;
            // Copy namespace ownership from the live runtime so lifecycle
            // validation uses a value that remains valid if the manager changes.
            IEnumerable<string> namespaceUris = nodeManager.NamespaceUris;
            // A null namespace list is stored as the default ArrayOf rather than throwing.
            // Otherwise ToArray takes a snapshot, so later changes to the manager's list are not
            // seen here.
            NamespaceUris = namespaceUris == null
                ? default
                : new ArrayOf<string>(namespaceUris.ToArray());
        }

        /// <summary>
        /// Unique identifier of the installed runtime.
        /// </summary>
        public System.Guid Id { get; }

        /// <summary>
        /// Monotonically increasing runtime generation assigned at install time.
        /// </summary>
        public long Generation { get; }

        /// <summary>
        /// The installed runtime.
        /// </summary>
        public IAsyncNodeManager NodeManager { get; }

        /// <summary>
        /// Gets namespaces owned when the node manager was installed.
        /// </summary>
        public ArrayOf<string> NamespaceUris { get; }
    }
}
