/*
 * Logs warnings about application certificates that have expired or expire soon, and keeps a
 * single one-shot timer that runs the check again when the next certificate reaches its warning
 * start or expiry. UpdateAndEvaluate reads each known certificate type from the manager, finds the
 * earliest coming moment, and replaces the timer under the lock; the timer callback calls
 * UpdateAndEvaluate again, which sets the next timer. Stop disposes the timer and sets a flag so a
 * check already in progress creates no new one.
 */
using System;
using System.Threading;
using Microsoft.Extensions.Logging;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Watches the expiry of the application certificates: it warns when one has expired or
    /// expires within the warning period, and evaluates again when the next one reaches it.
    /// </summary>
    internal sealed class CertificateAlarmScheduler : IDisposable
    {
        /// <summary>
        /// Warnings start 14 days before a certificate's NotAfter.
        /// </summary>
        private static readonly TimeSpan s_warningPeriod = TimeSpan.FromDays(14);
        private static readonly NodeId[] s_certificateTypes =
        [
            ObjectTypeIds.RsaSha256ApplicationCertificateType,
            ObjectTypeIds.RsaMinApplicationCertificateType,
            ObjectTypeIds.ApplicationCertificateType,
            ObjectTypeIds.EccNistP256ApplicationCertificateType,
            ObjectTypeIds.EccNistP384ApplicationCertificateType,
            ObjectTypeIds.EccBrainpoolP256r1ApplicationCertificateType,
            ObjectTypeIds.EccBrainpoolP384r1ApplicationCertificateType,
            ObjectTypeIds.HttpsCertificateType
        ];

        private readonly TimeProvider m_timeProvider;
        private readonly ILogger m_logger;
        /// <summary>
        /// Read on every check, so a manager that appears later is picked up; when it yields null
        /// no certificate is checked and no timer is set.
        /// </summary>
        private readonly Func<ICertificateManager?> m_certificateManager;
        private readonly Lock m_lock = new();
        private ITimer? m_timer;
        private bool m_stopped;

        public CertificateAlarmScheduler(
            TimeProvider timeProvider,
            ILogger logger,
            Func<ICertificateManager?> certificateManager)
        {
            m_timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            m_logger = logger ?? throw new ArgumentNullException(nameof(logger));
            m_certificateManager = certificateManager ?? throw new ArgumentNullException(nameof(certificateManager));
        }

        /// <summary>
        /// Checks the certificates now and schedules the next check when the soonest one enters
        /// the warning period or expires.
        /// </summary>
        public void UpdateAndEvaluate(ISystemContext context)
        {
            DateTime now = m_timeProvider.GetUtcNow().UtcDateTime;
            DateTime? next = null;
            ICertificateManager? manager = m_certificateManager();
            if (manager != null)
            {
                foreach (NodeId type in s_certificateTypes)
                {
                    using CertificateEntry? entry = manager.AcquireApplicationCertificateByType(type);
                    // An entry of another type than the one asked for is skipped, so each
                    // certificate is evaluated only under its own type.
                    if (entry == null || entry.CertificateType != type)
                    {
                        continue;
                    }
                    DateTime notAfter = entry.Certificate.NotAfter;
                    // An expired certificate is logged on every check but adds no wake-up time.
                    if (notAfter <= now)
                    {
                        m_logger.LogWarning("The application certificate {Subject} expired at {NotAfter}.", entry.Certificate.Subject, notAfter);
                        continue;
                    }
                    DateTime warning = notAfter - s_warningPeriod;
                    // Inside the warning period the next wake-up moves to the expiry itself: a
                    // certificate expiring in 10 days is logged now and checked again in 10 days.
                    if (warning <= now)
                    {
                        m_logger.LogWarning("The application certificate {Subject} expires at {NotAfter}.", entry.Certificate.Subject, notAfter);
                        warning = notAfter;
                    }
                    // The soonest time over all certificates wins.
                    next = next == null || warning < next ? warning : next;
                }
            }

            using (m_lock.EnterScope())
            {
                // Each check replaces the previous timer, so at most one is pending.
                m_timer?.Dispose();
                m_timer = null;
                if (!m_stopped && next != null)
                {
                    // The delay is capped at 30 days: a certificate whose warning starts in 100
                    // days leads to a check after 30 days, which then reschedules from the new
                    // time.
                    TimeSpan due = next.Value - now;
                    m_timer = m_timeProvider.CreateTimer(
                        _ => UpdateAndEvaluate(context),
                        null,
                        due > TimeSpan.FromDays(30) ? TimeSpan.FromDays(30) : due,
                        Timeout.InfiniteTimeSpan);
                }
            }
        }

        /// <summary>Stops the checks.</summary>
        public void Stop()
        {
            using (m_lock.EnterScope())
            {
                m_stopped = true;
                m_timer?.Dispose();
                m_timer = null;
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Stop();
        }
    }
}
