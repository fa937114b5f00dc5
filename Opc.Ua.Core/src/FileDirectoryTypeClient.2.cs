using System;
using Opc.Ua;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

#nullable enable

namespace Opc.Ua
{
    /// <summary>
    /// Client-side typed proxy for the FileDirectoryType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class FileDirectoryTypeClient : FolderTypeClient
    {
        /// <summary>
        /// Initializes a new client wrapper for the node identified by
        /// <paramref name="objectId"/>.
        /// </summary>
        public FileDirectoryTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(
                session,
                objectId,
                telemetry)
        {
        }


        #region Method Calls
        /// <summary>
        /// Generated client-side method call wrapper.
        /// </summary>
        public async ValueTask<NodeId> CreateDirectoryAsync(
            string directoryName,
            CancellationToken ct = default)
        {
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(
                    MethodIds.FileDirectoryType_CreateDirectory,
                    Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.CreateDirectory,
                ct,
                Variant.From(directoryName)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'CreateDirectory' returned fewer output arguments than expected.");
            }

            NodeId result0 = default;
            if (outputArguments[0].IsNull)
            {
                result0 = default;
            }
            else if (!outputArguments[0].TryGetValue(ref result0))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'CreateDirectory' returned an unexpected value for output 'DirectoryNodeId'.");
            }
            return result0;
        }

        /// <summary>
        /// Generated client-side method call wrapper.
        /// </summary>
        public async ValueTask<(NodeId FileNodeId, uint FileHandle)> CreateFileAsync(
            string fileName,
            bool requestFileOpen,
            CancellationToken ct = default)
        {
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(
                    MethodIds.FileDirectoryType_CreateFile,
                    Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.CreateFile,
                ct,
                Variant.From(fileName),
                Variant.From(requestFileOpen)).ConfigureAwait(false);
            if (outputArguments.Count < 2)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'CreateFile' returned fewer output arguments than expected.");
            }

            NodeId result0 = default;
            if (outputArguments[0].IsNull)
            {
                result0 = default;
            }
            else if (!outputArguments[0].TryGetValue(ref result0))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'CreateFile' returned an unexpected value for output 'FileNodeId'.");
            }
            uint result1;
            if (outputArguments[1].IsNull)
            {
                result1 = default;
            }
            else if (!outputArguments[1].TryGetValue(out result1))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'CreateFile' returned an unexpected value for output 'FileHandle'.");
            }
            return (result0, result1);
        }

        /// <summary>
        /// Generated client-side method call wrapper.
        /// </summary>
        public async ValueTask DeleteFileSystemObjectAsync(
            NodeId objectToDelete,
            CancellationToken ct = default)
        {
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(
                    MethodIds.FileDirectoryType_DeleteFileSystemObject,
                    Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.Delete,
                ct,
                Variant.From(objectToDelete)).ConfigureAwait(false);
        }

        /// <summary>
        /// Generated client-side method call wrapper.
        /// </summary>
        public async ValueTask<NodeId> MoveOrCopyAsync(
            NodeId objectToMoveOrCopy,
            NodeId targetDirectory,
            bool createCopy,
            string? newName,
            CancellationToken ct = default)
        {
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(
                    MethodIds.FileDirectoryType_MoveOrCopy,
                    Session.MessageContext.NamespaceUris),
                Namespaces.OpcUa,
                Opc.Ua.BrowseNames.MoveOrCopy,
                ct,
                Variant.From(objectToMoveOrCopy),
                Variant.From(targetDirectory),
                Variant.From(createCopy),
                Variant.From(newName)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'MoveOrCopy' returned fewer output arguments than expected.");
            }

            NodeId result0 = default;
            if (outputArguments[0].IsNull)
            {
                result0 = default;
            }
            else if (!outputArguments[0].TryGetValue(ref result0))
            {
                throw new ServiceResultException(
                    StatusCodes.BadUnexpectedError,
                    "Method 'MoveOrCopy' returned an unexpected value for output 'NewNodeId'.");
            }
            return result0;
        }
        #endregion
    }
}
