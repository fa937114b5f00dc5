using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class FileDirectoryTypeClient : FolderTypeClient
    {
        public FileDirectoryTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }

        public async ValueTask<NodeId> CreateDirectoryAsync(
            string directoryName,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileDirectoryType_CreateDirectory, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "CreateDirectory",
                ct,
            Variant.From(directoryName)).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateDirectory' returned fewer output arguments than expected.");
            }

            NodeId directoryNodeId;
            if (outputArguments[0].IsNull)
            {
                directoryNodeId = default;
            }
            else if (!outputArguments[0].TryGetValue(out directoryNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateDirectory' returned an unexpected value for output 'DirectoryNodeId'.");
            }

            return directoryNodeId;
        }

        public async ValueTask<(NodeId FileNodeId, uint FileHandle)> CreateFileAsync(
            string fileName,
            bool requestFileOpen,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileDirectoryType_CreateFile, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "CreateFile",
                ct,
            Variant.From(fileName), Variant.From(requestFileOpen)).ConfigureAwait(false);

            if (outputArguments.Count < 2)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateFile' returned fewer output arguments than expected.");
            }

            NodeId fileNodeId;
            if (outputArguments[0].IsNull)
            {
                fileNodeId = default;
            }
            else if (!outputArguments[0].TryGetValue(out fileNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateFile' returned an unexpected value for output 'FileNodeId'.");
            }

            uint fileHandle;
            if (outputArguments[1].IsNull)
            {
                fileHandle = default;
            }
            else if (!outputArguments[1].TryGetValue(out fileHandle))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'CreateFile' returned an unexpected value for output 'FileHandle'.");
            }

            return (fileNodeId, fileHandle);
        }

        public async ValueTask DeleteFileSystemObjectAsync(
            NodeId objectToDelete,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileDirectoryType_DeleteFileSystemObject, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Delete",
                ct,
            Variant.From(objectToDelete)).ConfigureAwait(false);
        }

        public async ValueTask<NodeId> MoveOrCopyAsync(
            NodeId objectToMoveOrCopy,
            NodeId targetDirectory,
            bool createCopy,
            string newName,
            CancellationToken ct = default)
        {
            ArrayOf<Variant> outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileDirectoryType_MoveOrCopy, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "MoveOrCopy",
                ct,
            Variant.From(objectToMoveOrCopy), Variant.From(targetDirectory), Variant.From(createCopy), Variant.From(newName)).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'MoveOrCopy' returned fewer output arguments than expected.");
            }

            NodeId newNodeId;
            if (outputArguments[0].IsNull)
            {
                newNodeId = default;
            }
            else if (!outputArguments[0].TryGetValue(out newNodeId))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'MoveOrCopy' returned an unexpected value for output 'NewNodeId'.");
            }

            return newNodeId;
        }
    }
}
