/*
 * Exposes a server-side FileType object's file methods as async calls. Each method converts its
 * MethodIds entry to a NodeId using the session's namespace table and passes its inputs to
 * CallMethodAsync as Variants. The uint that OpenAsync returns is the fileHandle argument that
 * Read, Write, GetPosition, SetPosition and Close take. The methods that return a value read only
 * the first output argument, map a null one to the type's default, and throw
 * ServiceResultException when it is missing or holds the wrong type.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua;
namespace Opc.Ua
{
    using BitFaster.Caching;
    /// <summary>
    /// Client interface for the FileType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class FileTypeClient : BaseObjectTypeClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileTypeClient"/> class.
        /// </summary>
        public FileTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
            : base(session, objectId, telemetry)
        {
        }
        /// <summary>Calls the Close method on this object.</summary>
        public async ValueTask CloseAsync(uint fileHandle, CancellationToken ct = default(CancellationToken))
        {
            // Close produces no value here, so any output arguments are discarded.
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.FileType_Close, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "Close", ct, Variant.From(fileHandle)).ConfigureAwait(false);
        }
        /// <summary>Calls the GetPosition method on this object.</summary>
        public async ValueTask<ulong> GetPositionAsync(uint fileHandle, CancellationToken ct = default(CancellationToken))
        {
            // Only outputArguments[0] is inspected below; any extra outputs are ignored.
            var outputArguments = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.FileType_GetPosition, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "GetPosition", ct, Variant.From(fileHandle)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                // An empty output list is treated as an error, not a default. For example, zero
                // outputs raises BadUnexpectedError rather than returning position 0.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetPosition' returned fewer output arguments than expected.");
            }
            ulong position;
            if (outputArguments[0].IsNull)
            {
                // A null Variant becomes 0, which the caller cannot tell apart from a real
                // position of 0.
                position = default;
            }
            else if (!outputArguments[0].TryGetValue(out position))
            {
                // TryGetValue fails when the Variant holds something other than a ulong, and that
                // case is reported as BadUnexpectedError.
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'GetPosition' returned an unexpected value for output 'Position'.");
            }
            return position;
        }
        /// <summary>Calls the Open method on this object.</summary>
        public async ValueTask<uint> OpenAsync(byte mode, CancellationToken ct = default(CancellationToken))
        {
            // mode is passed as a byte Variant without any check on its value here.
            var outputArguments = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.FileType_Open, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "Open", ct, Variant.From(mode)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'Open' returned fewer output arguments than expected.");
            }
            uint fileHandle;
            if (outputArguments[0].IsNull)
            {
                // A null output yields handle 0, which is returned like any other handle.
                fileHandle = default;
            }
            else if (!outputArguments[0].TryGetValue(out fileHandle))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'Open' returned an unexpected value for output 'FileHandle'.");
            }
            return fileHandle;
        }
        /// <summary>Calls the Read method on this object.</summary>
        public async ValueTask<ByteString> ReadAsync(uint fileHandle, int length, CancellationToken ct = default(CancellationToken))
        {
            // length is sent as a signed int and not checked here, so a zero or negative value is
            // passed on unchanged.
            var outputArguments = await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.FileType_Read, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "Read", ct, Variant.From(fileHandle), Variant.From(length)).ConfigureAwait(false);
            if (outputArguments.Count < 1)
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'Read' returned fewer output arguments than expected.");
            }
            ByteString data;
            if (outputArguments[0].IsNull)
            {
                // A null Data output returns default(ByteString) instead of throwing.
                data = default;
            }
            else if (!outputArguments[0].TryGetValue(out data))
            {
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "Method 'Read' returned an unexpected value for output 'Data'.");
            }
            return data;
        }
        /// <summary>Calls the SetPosition method on this object.</summary>
        public async ValueTask SetPositionAsync(uint fileHandle, ulong position, CancellationToken ct = default(CancellationToken))
        {
            // position is sent as a ulong, the same type GetPositionAsync reads back.
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.FileType_SetPosition, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "SetPosition", ct, Variant.From(fileHandle), Variant.From(position)).ConfigureAwait(false);
        }
        /// <summary>Calls the Write method on this object.</summary>
        public async ValueTask WriteAsync(uint fileHandle, ByteString data, CancellationToken ct = default(CancellationToken))
        {
            // data is wrapped in a Variant as given; no outputs are read, so the method reports
            // nothing beyond the call completing or throwing.
            await CallMethodAsync(ExpandedNodeId.ToNodeId(MethodIds.FileType_Write, Session.MessageContext.NamespaceUris), Namespaces.OpcUa, "Write", ct, Variant.From(fileHandle), Variant.From(data)).ConfigureAwait(false);
        }
    }
}
