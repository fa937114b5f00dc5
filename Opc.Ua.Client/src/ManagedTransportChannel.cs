using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client
{
    /// <summary>
    /// The state of the channel of a managed session.
    /// </summary>
    public enum ChannelState
    {
        /// <summary>No channel is open.</summary>
        Closed = 0,

        /// <summary>The channel is being opened.</summary>
        Opening = 1,

        /// <summary>The channel is open.</summary>
        Open = 2,

        /// <summary>The channel failed and waits to be reconnected.</summary>
        Faulted = 3,

        /// <summary>The channel is being reconnected.</summary>
        Reconnecting = 4
    }

    /// <summary>
    /// A change of the channel of a managed session.
    /// </summary>
    /// <param name="OldState">The state before.</param>
    /// <param name="NewState">The state after.</param>
    /// <param name="ReconnectGeneration">How often the channel was reconnected.</param>
    public readonly record struct ChannelStateChange(ChannelState OldState, ChannelState NewState, long ReconnectGeneration);

    /// <summary>
    /// Handles the channel changes of a managed session.
    /// </summary>
    public delegate void ChannelStateChangedEventHandler(ManagedSession? sender, ChannelStateChange change);

    /// <summary>
    /// A channel whose transport its owner replaces when it reconnects, so the session above it
    /// keeps one channel object.
    /// </summary>
    public interface IManagedTransportChannel : ITransportChannel
    {
    }

    /// <summary>
    /// The transport a managed channel currently runs over, with its state and generation.
    /// </summary>
    internal sealed class ChannelEntry
    {
        private readonly Lock m_lock = new();
        private ITransportChannel m_underlying;
        private ChannelState m_state;
        private long m_reconnectGeneration;

        /// <summary>
        /// Creates the entry of an open transport.
        /// </summary>
        public ChannelEntry(ITransportChannel underlying)
        {
            m_underlying = underlying;
            m_state = ChannelState.Open;
        }

        /// <summary>
        /// Raised when the state changes.
        /// </summary>
        public event Action<ChannelStateChange>? StateChanged;

        /// <summary>
        /// The transport requests go over.
        /// </summary>
        public ITransportChannel Underlying
        {
            get
            {
                lock (m_lock)
                {
                    return m_underlying;
                }
            }
        }

        /// <summary>
        /// The state of the transport.
        /// </summary>
        public ChannelState State
        {
            get
            {
                lock (m_lock)
                {
                    return m_state;
                }
            }
        }

        /// <summary>
        /// How often the transport was reconnected or replaced.
        /// </summary>
        public long ReconnectGeneration => Interlocked.Read(ref m_reconnectGeneration);

        /// <summary>
        /// Moves to a state and tells the handlers.
        /// </summary>
        public void SetState(ChannelState state)
        {
            ChannelState old;
            lock (m_lock)
            {
                old = m_state;
                m_state = state;
            }
            if (old != state)
            {
                StateChanged?.Invoke(new ChannelStateChange(old, state, ReconnectGeneration));
            }
        }

        /// <summary>
        /// Reconnects the transport, or replaces it when another is given, and starts a new
        /// generation.
        /// </summary>
        public async ValueTask ReconnectAsync(ITransportChannel? replacement, ITransportWaitingConnection? connection, CancellationToken ct)
        {
            SetState(ChannelState.Reconnecting);
            try
            {
                if (replacement != null)
                {
                    ITransportChannel previous;
                    lock (m_lock)
                    {
                        previous = m_underlying;
                        m_underlying = replacement;
                    }
                    if (!ReferenceEquals(previous, replacement))
                    {
                        previous.Dispose();
                    }
                }
                else
                {
                    await Underlying.ReconnectAsync(connection, ct).ConfigureAwait(false);
                }
                Interlocked.Increment(ref m_reconnectGeneration);
                SetState(ChannelState.Open);
            }
            catch
            {
                SetState(ChannelState.Faulted);
                throw;
            }
        }
    }

    /// <summary>
    /// The channel a managed session hands its session: it sends over the entry's current
    /// transport until the lease ends.
    /// </summary>
    internal sealed class ManagedTransportChannelLease : IManagedTransportChannel
    {
        private int m_active = 1;

        /// <summary>
        /// Creates a lease on an entry.
        /// </summary>
        public ManagedTransportChannelLease(ChannelEntry entry, Func<ITransportWaitingConnection?, CancellationToken, ValueTask> reconnect)
        {
            Entry = entry;
            m_reconnect = reconnect;
        }

        private readonly Func<ITransportWaitingConnection?, CancellationToken, ValueTask> m_reconnect;

        /// <summary>
        /// The entry of the transport.
        /// </summary>
        public ChannelEntry Entry { get; }

        /// <summary>
        /// Whether the lease was not yet ended.
        /// </summary>
        public bool IsActive => Volatile.Read(ref m_active) != 0;

        /// <inheritdoc/>
        public TransportChannelFeatures SupportedFeatures => Entry.Underlying.SupportedFeatures;

        /// <inheritdoc/>
        public EndpointDescription EndpointDescription => Entry.Underlying.EndpointDescription;

        /// <inheritdoc/>
        public IServiceMessageContext MessageContext => Entry.Underlying.MessageContext;

        /// <inheritdoc/>
        public int OperationTimeout
        {
            get => Entry.Underlying.OperationTimeout;
            set => Entry.Underlying.OperationTimeout = value;
        }

        /// <inheritdoc/>
        public byte[] ChannelThumbprint => Entry.Underlying.ChannelThumbprint;

        /// <inheritdoc/>
        public byte[] ClientChannelCertificate => Entry.Underlying.ClientChannelCertificate;

        /// <inheritdoc/>
        public byte[] ServerChannelCertificate => Entry.Underlying.ServerChannelCertificate;

        /// <inheritdoc/>
        public ValueTask<IServiceResponse> SendRequestAsync(IServiceRequest request, CancellationToken ct = default)
        {
            if (!IsActive)
            {
                throw new ServiceResultException(StatusCodes.BadSecureChannelClosed, "The channel lease has ended.");
            }
            if (Entry.State != ChannelState.Open)
            {
                throw new ServiceResultException(StatusCodes.BadNotConnected, "The channel is not open.");
            }
            return Entry.Underlying.SendRequestAsync(request, ct);
        }

        /// <inheritdoc/>
        public ValueTask ReconnectAsync(ITransportWaitingConnection? connection = null, CancellationToken ct = default)
        {
            return m_reconnect(connection, ct);
        }

        /// <inheritdoc/>
        public async ValueTask CloseAsync(CancellationToken ct = default)
        {
            if (Interlocked.Exchange(ref m_active, 0) != 0)
            {
                Entry.SetState(ChannelState.Closed);
                await Entry.Underlying.CloseAsync(ct).ConfigureAwait(false);
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            if (Interlocked.Exchange(ref m_active, 0) != 0)
            {
                Entry.SetState(ChannelState.Closed);
                Entry.Underlying.Dispose();
            }
        }
    }
}
