#pragma warning disable 1591

namespace Opc.Ua
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;

    /// <summary>
    /// Client proxy for a file object. Each method is one server method call, and the file handle
    /// returned by OpenAsync is passed back as a plain UInt32.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class FileTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// All method calls go through the given session. This class keeps no per-file state, so
        /// handles are tracked only by the caller.
        /// </summary>
        public FileTypeClient(ISessionClient session, NodeId objectId, ITelemetryContext telemetry) : base(session, objectId, telemetry)
        {
        }

        /// <summary>
        /// <summary>
        ///     Closes the file.
        /// </summary>
        ///
        /// <remarks>
        ///     When a client closes a file the handle supplied becomes invalid. This method will be called automatically if an
        ///     open file handle is abandoned. This method is analogous to the fclose()
        ///     function defined in ISO 9899.
        /// </remarks>
        ///
        /// <param name="fileHandle">
        /// A handle that identifies an open file. The UAMethod FileType.Open specifies how handles are allocated.</param>
        ///
        /// <param name="ct">
        /// The CancellationToken to use.</param>
        /// </summary>
        public async ValueTask CloseAsync(
            UInt32 fileHandle,
            CancellationToken ct = default)
        {
            // No outputs are read. Server failures surface from CallMethodAsync.
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileType_Close, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Close",
                ct,
                Variant.From(fileHandle)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// <summary>
        ///     Returns the position of the file pointer.
        /// </summary>
        ///
        /// <remarks>
        ///     This method is analogous to the fgetpos() function defined in ISO 9899.
        /// </remarks>
        ///
        /// <param name="fileHandle">
        /// A file handle that was returned by a previous call to Open.</param>
        ///
        /// <param name="ct">
        /// The CancellationToken to use.</param>
        ///
        /// <returns>
        /// A position of the file pointer.</returns>
        ///
        /// <exception cref="ServiceResultException">Thrown when the operation cannot be
        /// completed.</exception>
        /// </summary>
        public async ValueTask<UInt64> GetPositionAsync(
            UInt32 fileHandle,
            CancellationToken ct = default)
        {
            // The method id is resolved against the session's namespace table at call time.
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileType_GetPosition, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "GetPosition",
                ct,
                Variant.From(fileHandle)
            ).ConfigureAwait(false);
            // With fewer than one output the result cannot be read, so this throws
            // BadUnexpectedError instead of returning a made-up position. Extra outputs are
            // ignored.
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetPosition' returned fewer output arguments than expected.");
            }

            UInt64 position;
            // A null output is not treated as an error. It yields position 0, which callers cannot
            // tell apart from a real position of 0.
            if (outputArguments[0].IsNull)
            {
                position = default;
            }
            else if (!outputArguments[0].TryGetValue(out position))
            {
                // A value of the wrong type, for example a signed integer, is rejected here rather
                // than converted.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetPosition' returned an unexpected value for output 'Position'.");
            }

            return position;
        }

        /// <summary>
        /// <summary>
        ///     Opens a file so that it can be read or written.
        /// </summary>
        ///
        /// <remarks>
        ///     This method provides begins a read or write operation by providing the Server with the desired mode (read/write)
        ///     that the client wants to use to access the file. The client shall call the Close Method on a file\'s parent
        ///     Object when it has finished accessing it.
        /// </remarks>
        ///
        /// <param name="mode">
        /// A flag that indicates the mode that the client wants to use to open the file.</param>
        ///
        /// <param name="ct">
        /// The CancellationToken to use.</param>
        ///
        /// <returns>
        /// A file handle.</returns>
        ///
        /// <exception cref="ServiceResultException">Thrown when the operation cannot be
        /// completed.</exception>
        /// </summary>
        public async ValueTask<UInt32> OpenAsync(
            Byte mode,
            CancellationToken ct = default)
        {
            // The mode byte is passed through unchecked. The server decides which mode values are
            // accepted.
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileType_Open, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Open",
                ct,
                Variant.From(mode)
            ).ConfigureAwait(false);
            // Fewer than one output throws, because there is no handle to return.
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'Open' returned fewer output arguments than expected.");
            }

            UInt32 fileHandle;
            // A null output gives handle 0 rather than an exception. Callers should not take 0 as
            // proof that the open failed or succeeded.
            if (outputArguments[0].IsNull)
            {
                fileHandle = default;
            }
            else if (!outputArguments[0].TryGetValue(out fileHandle))
            {
                // An output that is not a UInt32 is rejected here rather than converted.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'Open' returned an unexpected value for output 'FileHandle'.");
            }

            return fileHandle;
        }

        /// <summary>
        /// <summary>
        ///     Reads a file
        /// </summary>
        ///
        /// <remarks>
        ///     The operation reads a file starting from the current file position. If the length passed is such that it would
        ///     read past the end of the file the read operation returns with the available
        ///     bytes. If there are no available bytes, and the end of file has been reached, the operation returns a Bad_EndOfFile
        ///     error. This method combines the semantics of the fread() and feof()
        ///     functions defined in ISO 9899.
        /// </remarks>
        ///
        /// <param name="fileHandle">
        /// A file handle that was returned by a previous call to Open.</param>
        ///
        /// <param name="length">
        /// The length of the data to be returned. The Server is allowed to limit reads to a maximum size it can support.</param>
        ///
        /// <param name="ct">
        /// The CancellationToken to use.</param>
        ///
        /// <returns>
        /// Returns a buffer of Server defined size containing the requested data.</returns>
        ///
        /// <exception cref="ServiceResultException">Thrown when the operation cannot be
        /// completed.</exception>
        /// </summary>
        public async ValueTask<ByteString> ReadAsync(
            UInt32 fileHandle,
            Int32 length,
            CancellationToken ct = default)
        {
            // The length is sent as Int32 without checks. The server may return fewer bytes than
            // asked.
            var outputArguments = await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileType_Read, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Read",
                ct,
                Variant.From(fileHandle),
                Variant.From(length)
            ).ConfigureAwait(false);
            // Without a Data output there is nothing to return, so this throws BadUnexpectedError.
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'Read' returned fewer output arguments than expected.");
            }

            ByteString data;
            // A null output returns a default ByteString, not an exception, so callers must handle
            // that value as well as an empty buffer.
            if (outputArguments[0].IsNull)
            {
                data = default;
            }
            else if (!outputArguments[0].TryGetValue(out data))
            {
                // An output that is not a ByteString is treated as a protocol error.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'Read' returned an unexpected value for output 'Data'.");
            }

            return data;
        }

        /// <summary>
        /// <summary>
        ///     Sets the position of the file pointer.
        /// </summary>
        ///
        /// <remarks>
        ///     This method is analogous to the fsetpos() function defined in ISO 9899.
        /// </remarks>
        ///
        /// <param name="fileHandle">
        /// A file handle that was returned by a previous call to Open.</param>
        ///
        /// <param name="position">
        /// A new position for the file pointer.</param>
        ///
        /// <param name="ct">
        /// The CancellationToken to use.</param>
        /// </summary>
        public async ValueTask SetPositionAsync(
            UInt32 fileHandle,
            UInt64 position,
            CancellationToken ct = default)
        {
            // The position is sent as UInt64. Any range check is left to the server.
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileType_SetPosition, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "SetPosition",
                ct,
                Variant.From(fileHandle),
                Variant.From(position)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// <summary>
        ///     Writes a sequence of bytes to a file.
        /// </summary>
        ///
        /// <remarks>
        ///     This method causes number of bytes specified by the Data parameter to be written to the file starting at the
        ///     current file position. This method returns a Bad_EndOfFile result if the write
        ///     operation was unable to write all of the data because the Server\'s maximum file size would be exceeded. If this
        ///     error occurs the client must increase the file size.
        /// </remarks>
        ///
        /// <param name="fileHandle">
        /// A file handle that was returned by a previous call to Open.</param>
        ///
        /// <param name="data">
        /// A buffer of a Server defined length containing the data to be written.</param>
        ///
        /// <param name="ct">
        /// The CancellationToken to use.</param>
        ///
        /// <exception cref="ServiceResultException">Thrown when the operation cannot be
        /// completed.</exception>
        /// </summary>
        public async ValueTask WriteAsync(
            UInt32 fileHandle,
            ByteString data,
            CancellationToken ct = default)
        {
            // The data is sent in one call. Splitting large buffers to fit a server limit is left
            // to the caller.
            await CallMethodAsync(
                ExpandedNodeId.ToNodeId(MethodIds.FileType_Write, Session.MessageContext.NamespaceUris),
                "http://opcfoundation.org/UA/",
                "Write",
                ct,
                Variant.From(fileHandle),
                Variant.From(data)
            ).ConfigureAwait(false);
        }
    }
}
#pragma warning restore 1591
