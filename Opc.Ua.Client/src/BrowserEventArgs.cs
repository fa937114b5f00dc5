using System;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Provides information about the progress in browsing an address space.
    /// </summary>
    public class BrowserEventArgs : EventArgs
    {
        /// <summary>
        /// Internal so only the browser creates these. References has no setter, so each batch
        /// needs a new instance, and Cancel and ContinueUntilDone start false for every batch.
        /// </summary>
        internal BrowserEventArgs(ArrayOf<ReferenceDescription> references)
        {
            References = references;
        }

        /// <summary>
        /// An indicator to stopp browsing after the last batch.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// The next references returned from the server.
        /// </summary>
        public ArrayOf<ReferenceDescription> References { get; }

        /// <summary>
        /// An indicator to signal the browser to fetch all
        /// remaining batches without raising an event.
        /// </summary>
        public bool ContinueUntilDone { get; set; }

        /// <summary>
        /// Time Provider
        /// </summary>
        internal TimeProvider TimeProvider { get; set; } = TimeProvider.System;
    }
}
