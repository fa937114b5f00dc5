using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Confidential copies of a request context.
    /// </summary>
    public sealed partial class SessionRequestContext
    {
        /// <summary>
        /// Captures a context of the same session and generation whose requests require an
        /// encrypted channel. A context that is no longer valid cannot be copied.
        /// </summary>
        private ValueTask<SessionRequestContext> CaptureConfidentialCopyAsync(CancellationToken ct)
        {
            ct.ThrowIfCancellationRequested();
            if (m_invalidated.Task.IsCompleted)
            {
                throw InvalidSession();
            }
            return ValueTask.FromResult(new SessionRequestContext(m_owner, m_originalSession, m_generation, true));
        }
    }
}
