using System;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class QueryServersMethodBuilder
        {
            internal sealed partial class SyncHandlerBinding
            {
                /// <summary>
                /// The QueryServers handler the binding calls with the decoded inputs; set like
                /// the one of <see cref="AsyncHandlerBinding"/>.
                /// </summary>
                public Func<uint, uint, string, string, string, ArrayOf<string>, (DateTimeUtc LastCounterResetTime, ArrayOf<ServerOnNetwork> Servers)> handler;
            }
        }
    }
}
