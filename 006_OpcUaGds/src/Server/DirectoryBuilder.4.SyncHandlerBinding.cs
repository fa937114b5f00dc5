using System;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class QueryServersMethodBuilder
        {
            /// <summary>
            /// Calls the QueryServers handler with the decoded inputs.
            /// </summary>
            internal sealed partial class SyncHandlerBinding(
                Func<uint, uint, string, string, string, ArrayOf<string>, (DateTimeUtc LastCounterResetTime, ArrayOf<ServerOnNetwork> Servers)> handler)
            {
                private readonly Func<uint, uint, string, string, string, ArrayOf<string>, (DateTimeUtc LastCounterResetTime, ArrayOf<ServerOnNetwork> Servers)> handler =
                    handler ?? throw new ArgumentNullException(nameof(handler));
            }
        }
    }
}
