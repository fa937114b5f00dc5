using System;
using System.Collections.Generic;
using System.Threading;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The kinds of requests a server handles.
    /// </summary>
    public enum RequestType
    {
        /// <summary>The type is not known.</summary>
        Unknown,
        /// <summary>FindServers.</summary>
        FindServers,
        /// <summary>GetEndpoints.</summary>
        GetEndpoints,
        /// <summary>CreateSession.</summary>
        CreateSession,
        /// <summary>ActivateSession.</summary>
        ActivateSession,
        /// <summary>CloseSession.</summary>
        CloseSession,
        /// <summary>Cancel.</summary>
        Cancel,
        /// <summary>Read.</summary>
        Read,
        /// <summary>HistoryRead.</summary>
        HistoryRead,
        /// <summary>Write.</summary>
        Write,
        /// <summary>HistoryUpdate.</summary>
        HistoryUpdate,
        /// <summary>Call.</summary>
        Call,
        /// <summary>CreateMonitoredItems.</summary>
        CreateMonitoredItems,
        /// <summary>ModifyMonitoredItems.</summary>
        ModifyMonitoredItems,
        /// <summary>SetMonitoringMode.</summary>
        SetMonitoringMode,
        /// <summary>SetTriggering.</summary>
        SetTriggering,
        /// <summary>DeleteMonitoredItems.</summary>
        DeleteMonitoredItems,
        /// <summary>CreateSubscription.</summary>
        CreateSubscription,
        /// <summary>ModifySubscription.</summary>
        ModifySubscription,
        /// <summary>SetPublishingMode.</summary>
        SetPublishingMode,
        /// <summary>Publish.</summary>
        Publish,
        /// <summary>Republish.</summary>
        Republish,
        /// <summary>TransferSubscriptions.</summary>
        TransferSubscriptions,
        /// <summary>DeleteSubscriptions.</summary>
        DeleteSubscriptions,
        /// <summary>AddNodes.</summary>
        AddNodes,
        /// <summary>AddReferences.</summary>
        AddReferences,
        /// <summary>DeleteNodes.</summary>
        DeleteNodes,
        /// <summary>DeleteReferences.</summary>
        DeleteReferences,
        /// <summary>Browse.</summary>
        Browse,
        /// <summary>BrowseNext.</summary>
        BrowseNext,
        /// <summary>TranslateBrowsePathsToNodeIds.</summary>
        TranslateBrowsePathsToNodeIds,
        /// <summary>QueryFirst.</summary>
        QueryFirst,
        /// <summary>QueryNext.</summary>
        QueryNext,
        /// <summary>RegisterNodes.</summary>
        RegisterNodes,
        /// <summary>UnregisterNodes.</summary>
        UnregisterNodes
    }

    /// <summary>
    /// The context of one service request or one server-initiated operation: who asks, on
    /// which session and channel, which routing revision it sees and how much response it may
    /// still produce.
    /// </summary>
    public class OperationContext : IOperationContext, IDisposable
    {
        private readonly OperationContext? m_parent;
        private readonly RequestLifetime? m_requestLifetime;
        private NodeManagerRoutingTable.RoutingSnapshot? m_routingSnapshot;
        private Dictionary<ushort, NamespaceDefaultPermissions>? m_defaultPermissions;
        private long m_responseBytesRemaining = -1;
        private int m_disposed;

        /// <summary>
        /// Creates the context of a service request.
        /// </summary>
        public OperationContext(
            RequestHeader? requestHeader,
            SecureChannelContext? channelContext,
            RequestType requestType,
            ISession? session = null,
            RequestLifetime? requestLifetime = null)
        {
            RequestType = requestType;
            ChannelContext = channelContext;
            Session = session;
            m_requestLifetime = requestLifetime;
            if (requestHeader != null)
            {
                RequestId = requestHeader.RequestHandle;
                DiagnosticsMask = (DiagnosticsMasks)requestHeader.ReturnDiagnostics;
                AuditEntryId = requestHeader.AuditEntryId;
                if (requestHeader.TimeoutHint > 0)
                {
                    OperationDeadline = DateTime.UtcNow.AddMilliseconds(requestHeader.TimeoutHint);
                }
            }

            if (session != null)
            {
                SessionId = session.Id;
                UserIdentity = session.EffectiveIdentity;
                PreferredLocales = session.PreferredLocales;
            }
        }

        /// <summary>
        /// Creates the context of an operation the server runs on behalf of a session.
        /// </summary>
        public OperationContext(ISession? session, DiagnosticsMasks diagnosticsMask)
            : this(null, null, RequestType.Unknown, session)
        {
            DiagnosticsMask = diagnosticsMask;
        }

        /// <summary>
        /// Creates the context of an operation run for a monitored item (such as sampling or
        /// event delivery) with the identity of its session.
        /// </summary>
        public OperationContext(IMonitoredItem monitoredItem)
            : this(monitoredItem?.Session, DiagnosticsMasks.None)
        {
            if (monitoredItem?.Session == null && monitoredItem?.EffectiveIdentity != null)
            {
                UserIdentity = monitoredItem.EffectiveIdentity;
            }
        }

        /// <summary>
        /// Creates a child context that shares the request of its parent with another history
        /// flow.
        /// </summary>
        public OperationContext(OperationContext parent, SessionContinuationPoints.HistoryFlow historyFlow)
        {
            m_parent = parent ?? throw new ArgumentNullException(nameof(parent));
            RequestType = parent.RequestType;
            RequestId = parent.RequestId;
            ChannelContext = parent.ChannelContext;
            Session = parent.Session;
            SessionId = parent.SessionId;
            UserIdentity = parent.UserIdentity;
            PreferredLocales = parent.PreferredLocales;
            DiagnosticsMask = parent.DiagnosticsMask;
            AuditEntryId = parent.AuditEntryId;
            OperationDeadline = parent.OperationDeadline;
            StringTable = parent.StringTable;
            Readiness = parent.Readiness;
            m_requestLifetime = parent.m_requestLifetime;
            m_routingSnapshot = parent.RoutingSnapshot;
            HistoryFlow = historyFlow;
        }

        /// <summary>The type of the request.</summary>
        public RequestType RequestType { get; }

        /// <summary>The request handle the client gave.</summary>
        public uint RequestId { get; }

        /// <summary>The secure channel the request arrived on, or null.</summary>
        public SecureChannelContext? ChannelContext { get; }

        /// <summary>The session of the request, or null.</summary>
        public ISession? Session { get; }

        /// <summary>The id of the session, or null.</summary>
        public NodeId SessionId { get; }

        /// <summary>The identity the request runs with.</summary>
        public IUserIdentity? UserIdentity { get; protected set; }

        /// <summary>The locales the client prefers.</summary>
        public ArrayOf<string> PreferredLocales { get; set; }

        /// <summary>The diagnostics the client asked for.</summary>
        public DiagnosticsMasks DiagnosticsMask { get; set; }

        /// <summary>The audit entry id of the request.</summary>
        public string? AuditEntryId { get; set; }

        /// <summary>The time after which the request is timed out.</summary>
        public DateTime OperationDeadline { get; set; } = DateTime.MaxValue;

        /// <summary>The strings referenced by the diagnostics of the response.</summary>
        public StringTable StringTable { get; set; } = new StringTable();

        /// <summary>
        /// Good while the request may continue; BadRequestCancelledByClient or BadTimeout
        /// afterwards.
        /// </summary>
        public StatusCode OperationStatus
        {
            get
            {
                if (m_requestLifetime?.CancellationToken.IsCancellationRequested == true)
                {
                    return StatusCodes.BadRequestCancelledByClient;
                }

                return DateTime.UtcNow > OperationDeadline
                    ? StatusCodes.BadTimeout
                    : StatusCodes.Good;
            }
        }

        /// <summary>
        /// The readiness scope of a generation whose initializer issues this request, or null.
        /// </summary>
        internal NodeManagerReadinessScope? Readiness { get; set; }

        /// <summary>The history continuation flow of the request.</summary>
        internal SessionContinuationPoints.HistoryFlow HistoryFlow { get; }

        /// <summary>
        /// The routing revision pinned for this request, or null when none is pinned.
        /// </summary>
        internal NodeManagerRoutingTable.RoutingSnapshot? RoutingSnapshot =>
            m_routingSnapshot ?? m_parent?.RoutingSnapshot;

        /// <summary>
        /// The response bytes the request may still produce; negative when unlimited.
        /// </summary>
        public long ResponseBytesRemaining =>
            m_parent?.ResponseBytesRemaining ?? Interlocked.Read(ref m_responseBytesRemaining);

        /// <summary>Whether a charge was refused because the response budget ran out.</summary>
        public bool ResponseBudgetExceeded =>
            m_parent?.ResponseBudgetExceeded ?? Volatile.Read(ref m_budgetExceeded) != 0;

        private int m_budgetExceeded;

        /// <summary>
        /// Limits the response of the request to the given number of bytes.
        /// </summary>
        public void SetResponseBudget(long maxResponseBytes)
        {
            Interlocked.Exchange(ref m_responseBytesRemaining, maxResponseBytes);
        }

        /// <summary>
        /// Charges the given bytes to the response budget; false when they do not fit.
        /// </summary>
        public bool TryChargeResponse(long bytes)
        {
            if (m_parent != null)
            {
                return m_parent.TryChargeResponse(bytes);
            }

            while (true)
            {
                long remaining = Interlocked.Read(ref m_responseBytesRemaining);
                if (remaining < 0)
                {
                    return true;
                }

                if (bytes > remaining)
                {
                    Volatile.Write(ref m_budgetExceeded, 1);
                    return false;
                }

                if (Interlocked.CompareExchange(ref m_responseBytesRemaining, remaining - bytes, remaining) == remaining)
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Returns the namespace default permissions this request has already read.
        /// </summary>
        internal bool TryGetDefaultPermissions(ushort namespaceIndex, out NamespaceDefaultPermissions permissions)
        {
            if (m_parent != null)
            {
                return m_parent.TryGetDefaultPermissions(namespaceIndex, out permissions);
            }

            lock (this)
            {
                if (m_defaultPermissions != null &&
                    m_defaultPermissions.TryGetValue(namespaceIndex, out permissions))
                {
                    return true;
                }
            }

            permissions = default;
            return false;
        }

        /// <summary>
        /// Keeps namespace default permissions for the rest of the request.
        /// </summary>
        internal void SetDefaultPermissions(NamespaceDefaultPermissions permissions)
        {
            if (m_parent != null)
            {
                m_parent.SetDefaultPermissions(permissions);
                return;
            }

            lock (this)
            {
                (m_defaultPermissions ??= [])[permissions.NamespaceIndex] = permissions;
            }
        }

        /// <summary>
        /// Pins the routing revision for the request unless one is already pinned. Disposing
        /// the scope releases only a pin it made.
        /// </summary>
        internal RoutingScope PinRouting(NodeManagerRoutingTable.RoutingSnapshot snapshot)
        {
            if (RoutingSnapshot != null)
            {
                return new RoutingScope(null);
            }

            m_routingSnapshot = snapshot;
            return new RoutingScope(this);
        }

        /// <summary>
        /// Releases the routing pin of the request.
        /// </summary>
        public void Dispose()
        {
            if (Interlocked.Exchange(ref m_disposed, 1) == 0 && m_parent == null)
            {
                m_routingSnapshot = null;
            }
        }

        /// <summary>
        /// A routing pin held for the duration of one dispatch.
        /// </summary>
        internal readonly struct RoutingScope : IDisposable
        {
            private readonly OperationContext? m_owner;

            internal RoutingScope(OperationContext? owner)
            {
                m_owner = owner;
            }

            /// <summary>Whether this scope made the pin.</summary>
            internal bool IsOwner => m_owner != null;

            /// <summary>Releases the pin when this scope made it.</summary>
            public void Dispose()
            {
                if (m_owner != null)
                {
                    m_owner.m_routingSnapshot = null;
                }
            }
        }
    }
}
