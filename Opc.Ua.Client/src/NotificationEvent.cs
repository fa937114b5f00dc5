using System.Collections.Generic;

namespace Opc.Ua.Client
{
    /// <summary>
    /// The OPC UA Client API Stack NotificationEvent class.
    /// </summary>
    public class NotificationEvent
    {
        /// <summary>
        /// Fields are assigned only in the constructor, so the pairing never changes after
        /// creation.
        /// </summary>
        private Session m_session;
        private NotificationEventArgs m_notificationArgs;

        /// <summary>
        /// Internal so only the client library pairs a notification with its session; both
        /// references are stored as given, with no null check, so either property may return null.
        /// </summary>
        internal NotificationEvent(Session session, NotificationEventArgs notificationArgs)
        {
            m_session = session;
            m_notificationArgs = notificationArgs;
        }

        /// <summary>
        /// The opc ua session this event is issued for
        /// </summary>
        public Session Session => m_session;

        /// <summary>
        /// The notification which triggered the event.
        /// </summary>
        public NotificationEventArgs NotificationArgs => m_notificationArgs;
    }
}
