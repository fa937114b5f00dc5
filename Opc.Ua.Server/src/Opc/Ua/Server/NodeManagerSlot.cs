using System;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The stable place of one node manager in the server: replacements keep the slot and
    /// publish a new generation in it.
    /// </summary>
    public sealed class NodeManagerSlot
    {
        private NodeManagerGeneration? m_current;
        private IDynamicNodeManagerHost? m_host;
        private int m_registered;

        internal NodeManagerSlot()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// The id of the slot; once registered, the id of its registration.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>The generation the slot currently serves, or null.</summary>
        internal NodeManagerGeneration? Current => Volatile.Read(ref m_current);

        /// <summary>The host the slot is published in, or null.</summary>
        internal IDynamicNodeManagerHost? Host => Volatile.Read(ref m_host);

        /// <summary>
        /// Stamps the registration id on the slot. A slot keeps the first id it was registered
        /// with; a different one fails.
        /// </summary>
        internal void SetRegistrationId(Guid id)
        {
            if (Interlocked.CompareExchange(ref m_registered, 1, 0) == 0)
            {
                Id = id;
                return;
            }

            if (Id != id)
            {
                throw new InvalidOperationException(
                    "The slot is already registered under another id.");
            }
        }

        /// <summary>
        /// Binds the slot to the host that routes it.
        /// </summary>
        internal void BindHost(IDynamicNodeManagerHost host)
        {
            IDynamicNodeManagerHost? previous = Interlocked.CompareExchange(ref m_host, host, null);
            if (previous != null && !ReferenceEquals(previous, host))
            {
                throw new InvalidOperationException("The slot belongs to another server.");
            }
        }

        /// <summary>
        /// Makes the generation the one the slot serves.
        /// </summary>
        internal void Publish(NodeManagerGeneration generation)
        {
            ArgumentNullException.ThrowIfNull(generation);
            if (!ReferenceEquals(generation.Slot, this))
            {
                throw new ArgumentException("The generation belongs to another slot.", nameof(generation));
            }

            Volatile.Write(ref m_current, generation);
            generation.MarkRouted();
        }

        /// <summary>
        /// Stops serving the generation; a newer generation already published stays.
        /// </summary>
        internal void Unpublish(NodeManagerGeneration generation)
        {
            Interlocked.CompareExchange(ref m_current, null, generation);
        }
    }
}
