using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Client
{
    /// <summary>
    /// Reads a trust list through an open file of a TrustListType object.
    /// </summary>
    internal static class TrustListFileTransferHelper
    {
        /// <summary>
        /// Reads the open file in chunks up to its end, decodes the trust list and closes the
        /// handle, also when the read fails. A file longer than the maximum size is rejected
        /// without reading it further.
        /// </summary>
        public static async ValueTask<TrustListDataType> ReadAndCloseAsync(
            FileTypeClient file,
            uint fileHandle,
            IServiceMessageContext context,
            long maximumSize,
            int chunkSize,
            CancellationToken ct)
        {
            TrustListDataType trustList;
            try
            {
                using var buffer = new MemoryStream();
                while (true)
                {
                    ByteString chunk = await file.ReadAsync(fileHandle, chunkSize, ct)
                        .ConfigureAwait(false);
                    if (chunk.IsEmpty)
                    {
                        break;
                    }
                    if (buffer.Length + chunk.Length > maximumSize)
                    {
                        throw new ServiceResultException(
                            StatusCodes.BadEncodingLimitsExceeded,
                            "The trust list exceeds its size limit.");
                    }
                    buffer.Write(chunk.Span);
                    // A short chunk is the end of the file.
                    if (chunk.Length < chunkSize)
                    {
                        break;
                    }
                }
                using var decoder = new BinaryDecoder(buffer.ToArray(), context);
                trustList = decoder.ReadEncodeable<TrustListDataType>(null);
            }
            catch
            {
                try
                {
                    await file.CloseAsync(fileHandle, CancellationToken.None).ConfigureAwait(false);
                }
                catch (ServiceResultException)
                {
                    // The read failure is the one reported.
                }
                throw;
            }
            await file.CloseAsync(fileHandle, ct).ConfigureAwait(false);
            return trustList;
        }
    }
}
