using System;

namespace Opc.Ua.Client.FileSystem
{
    /// <summary>
    /// The file Type
    /// </summary>
    internal readonly struct FileMetadata
    {
        /// <summary>
        /// Holds the size of the file.
        /// </summary>
        public ulong? Size { get; init; }

        /// <summary>
        /// Holds a flag indicating that a file can be written.
        /// </summary>
        public bool? Writable { get; init; }

        /// <summary>
        /// Holds a flag indicating that a file can be written
        /// using the current user context.
        /// </summary>
        public bool? UserWritable { get; init; }

        /// <summary>
        /// Holds the number of times the file is currently open.
        /// </summary>
        public ushort? OpenCount { get; init; }

        /// <summary>
        /// Holds the mime type of the file.
        /// </summary>
        public string? MimeType { get; init; }

        /// <summary>
        /// Maximum size of a byte string response, used for data transfer block size.
        /// </summary>
        public uint? MaxByteStringLength { get; init; }

        /// <summary>
        /// Client side time when the metadata was last updated.
        /// </summary>
        public DateTime? LastModifiedTime { get; init; }
    }
}
