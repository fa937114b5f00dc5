/*
 * Round-trips bytes through a FileType object served by an in-process server. The node manager
 * binds the file with a commit callback that stores the written bytes on its factory. The test
 * writes 10,000 seeded random bytes through a UaFileStream opened for write with erase. It checks
 * that the server committed exactly those bytes, then reads them back through a fresh stream
 * opened for read.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Client.FileSystem;
using Opc.Ua.Server;
using Opc.Ua.Server.FileSystem;
using Opc.Ua.Server.Hosting;

namespace Opc.Ua.Client.Integration.Tests
{
    /// <summary>
    /// A file bound by the server's file type binder, written and read back through
    /// UaFileStream.
    /// </summary>
    public class FileTransferTests
    {
        private const string kNamespace = "urn:localhost:client-integration-tests:files";

        [Fact]
        public async Task FileWrittenThroughTheStreamIsCommittedAndReadBack()
        {
            var factory = new FileNodeManagerFactory();
            await using InProcessServer server = await InProcessServer.StartAsync(builder => builder.AddNodeManager(factory));
            await using Session session = await server.ConnectAsync();
            // The namespace index is looked up in the session's namespace table by the URI the
            // node manager registers, because the server assigns that index.
            var file = new FileTypeClient(session, new NodeId("File", (ushort)session.NamespaceUris.GetIndex(kNamespace)), TelemetryContext.Null);
            byte[] content = new byte[10_000];
            // A fixed seed gives the same content on every run.
            new Random(5).NextBytes(content);

            UaFileMode mode = UaFileMode.Write | UaFileMode.EraseExisting;
            // The stream wraps the handle that OpenAsync returns. The check on Committed below
            // relies on the commit having happened by the time this stream is disposed at the end
            // of the block.
            await using (var writer = new UaFileStream(file, await file.OpenAsync((byte)mode), mode, 0, 0, 4096))
            {
                await writer.WriteAsync(content);
            }
            Assert.Equal(content, factory.Committed.ToArray());

            using var read = new MemoryStream();
            await using (var reader = new UaFileStream(file, await file.OpenAsync((byte)UaFileMode.Read), UaFileMode.Read, 0, 0, 4096))
            {
                await reader.CopyToAsync(read);
            }
            Assert.Equal(content, read.ToArray());
        }

        private sealed class FileNodeManagerFactory : IAsyncNodeManagerFactory
        {
            /// <summary>
            /// Set only by the commit callback bound in FileNodeManager, and read by the test after
            /// the writer is disposed.
            /// </summary>
            public ByteString Committed { get; set; }

            public ArrayOf<string> NamespacesUris => [kNamespace];

            public ValueTask<IAsyncNodeManager> CreateAsync(IServerInternal server, ApplicationConfiguration configuration, CancellationToken ct = default)
                => new(new FileNodeManager(server, configuration, this));
        }

        /// <summary>
        /// Serves one FileType object under the Objects folder, bound by the file type binder.
        /// </summary>
        private sealed class FileNodeManager(IServerInternal server, ApplicationConfiguration configuration, FileNodeManagerFactory factory)
            : AsyncCustomNodeManager(server, configuration, kNamespace)
        {
            protected override NodeStateCollection LoadPredefinedNodes(ISystemContext context)
            {
                var file = new FileState(null);
                file.Create(context, new NodeId("File", NamespaceIndex), new QualifiedName("File", NamespaceIndex), new LocalizedText("File"), true);
                file.AddReference(ReferenceTypeIds.Organizes, true, ObjectIds.ObjectsFolder);
                // The file starts empty. The callback ignores its second argument, stores the
                // written bytes on the factory and returns a default value.
                new FileTypeBinder().Bind(file, context, ByteString.Empty, (written, _) => { factory.Committed = written; return default; }, commitOnClose: true);
                return [file];
            }
        }
    }
}
