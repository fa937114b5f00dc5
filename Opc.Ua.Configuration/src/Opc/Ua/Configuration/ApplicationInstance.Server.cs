using System;

namespace Opc.Ua.Configuration
{
    public partial interface IApplicationInstance
    {
        /// <summary>
        /// The server the instance runs; null for clients.
        /// </summary>
        IServerBase? Server { get; }
    }

    public partial class ApplicationInstance : IDisposable
    {
        /// <summary>
        /// The server the instance runs; it is stopped when the instance is disposed.
        /// </summary>
        public IServerBase? Server { get; set; }

        /// <summary>
        /// Stops the server of the instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Stops the server; an error while stopping is logged, not thrown.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing || Server is not ServerBase server)
            {
                return;
            }
            try
            {
                server.Stop();
            }
            catch (Exception e)
            {
                m_logger.ErrorStoppingServerDuringDispose(e);
            }
            Server = null;
        }
    }
}
