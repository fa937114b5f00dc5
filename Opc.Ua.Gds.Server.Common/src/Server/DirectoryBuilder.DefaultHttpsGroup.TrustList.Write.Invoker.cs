/*
 * Keeps the Write handler of the default HTTPS group's trust list, which takes a uint, a byte
 * string and a cancellation token, and rejects a missing handler when the invoker is built.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server
{
    internal sealed partial class DirectoryBuilder
    {
        internal sealed partial class CertificateGroupsBuilder
        {
            internal sealed partial class DefaultHttpsGroupBuilder
            {
                internal sealed partial class TrustListBuilder
                {
                    internal sealed partial class WriteMethodBuilder
                    {
                        /// <summary>
                        /// Calls the Write handler with the decoded inputs.
                        /// </summary>
                        internal sealed partial class Invoker(Func<uint, ByteString, CancellationToken, ValueTask> handler)
                        {
                            /// <summary>
                            /// Copying the primary constructor parameter into this readonly field
                            /// makes a null handler throw ArgumentNullException at construction
                            /// rather than at first use.
                            /// </summary>
                            private readonly Func<uint, ByteString, CancellationToken, ValueTask> handler =
                                handler ?? throw new ArgumentNullException(nameof(handler));
                        }
                    }
                }
            }
        }
    }
}
