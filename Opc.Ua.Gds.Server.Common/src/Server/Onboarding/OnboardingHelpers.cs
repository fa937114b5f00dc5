using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Gds.Server.Onboarding
{
    /// <summary>
    /// Argument checks of the onboarding code.
    /// </summary>
    internal static class ValueGuards
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> for a null value.
        /// </summary>
        public static void ThrowIfNull(object? value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }

    /// <summary>
    /// Random nonces.
    /// </summary>
    internal static class Nonce
    {
        /// <summary>
        /// Creates random bytes from the cryptographic generator.
        /// </summary>
        public static byte[] CreateRandomNonceData(int length)
        {
            return RandomNumberGenerator.GetBytes(length);
        }

        /// <summary>
        /// The bytes as a byte string.
        /// </summary>
        public static ByteString ToByteString(this byte[] bytes)
        {
            return new ByteString(bytes);
        }
    }

    /// <summary>
    /// The transport an endpoint is reached by.
    /// </summary>
    internal static class TransportProfileIdentity
    {
        /// <summary>
        /// The transport profile of the endpoint; without one, the profile its URL scheme and
        /// encoding stand for.
        /// </summary>
        public static string GetEffective(string? transportProfileUri, string endpointUrl, bool useBinaryEncoding)
        {
            if (!string.IsNullOrEmpty(transportProfileUri))
            {
                return transportProfileUri;
            }
            if (endpointUrl.StartsWith("opc.tcp:", StringComparison.OrdinalIgnoreCase))
            {
                return "http://opcfoundation.org/UA-Profile/Transport/uatcp-uasc-uabinary";
            }
            if (endpointUrl.StartsWith("https:", StringComparison.OrdinalIgnoreCase) ||
                endpointUrl.StartsWith("opc.https:", StringComparison.OrdinalIgnoreCase))
            {
                return useBinaryEncoding
                    ? "http://opcfoundation.org/UA-Profile/Transport/https-uabinary"
                    : "http://opcfoundation.org/UA-Profile/Transport/https-uajson";
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Time-bounded cancellation.
    /// </summary>
    internal static class TimeProviderExtensions
    {
        /// <summary>
        /// A source cancelled after the delay, measured by the time provider.
        /// </summary>
        public static CancellationTokenSource CreateCancellationTokenSource(this TimeProvider timeProvider, TimeSpan delay)
        {
            return new CancellationTokenSource(delay, timeProvider);
        }
    }

    /// <summary>
    /// Reading whole files through the FileType methods.
    /// </summary>
    public static class FileTypeClientExtensions
    {
        /// <summary>
        /// Reads the file into the stream in pieces of <paramref name="chunkSize"/> bytes and
        /// closes it; a file longer than <paramref name="maxBytes"/> fails with
        /// BadEncodingLimitsExceeded.
        /// </summary>
        public static async ValueTask DownloadToStreamAsync(
            this FileTypeClient client,
            Stream destination,
            long maxBytes,
            int chunkSize,
            CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(client);
            ArgumentNullException.ThrowIfNull(destination);
            if (chunkSize <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(chunkSize));
            }
            uint handle = await client.OpenAsync(1, ct).ConfigureAwait(false);
            try
            {
                long total = 0;
                while (true)
                {
                    ByteString chunk = await client.ReadAsync(handle, chunkSize, ct).ConfigureAwait(false);
                    if (chunk.IsEmpty)
                    {
                        break;
                    }
                    total += chunk.Length;
                    if (total > maxBytes)
                    {
                        throw new ServiceResultException(StatusCodes.BadEncodingLimitsExceeded);
                    }
                    await destination.WriteAsync(chunk.Memory, ct).ConfigureAwait(false);
                }
            }
            finally
            {
                await client.CloseAsync(handle, CancellationToken.None).ConfigureAwait(false);
            }
        }
    }
}
