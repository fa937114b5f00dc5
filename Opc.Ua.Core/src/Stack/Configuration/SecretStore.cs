using System;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// Names a secret in a secret store.
    /// </summary>
    public sealed record SecretIdentifier
    {
        /// <summary>
        /// Creates an identifier.
        /// </summary>
        public SecretIdentifier(string name, string storeType, string? storePath = null)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("A secret name is required.", nameof(name));
            }
            Name = name;
            StoreType = storeType;
            StorePath = storePath;
        }

        /// <summary>
        /// The name of the secret.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The type of the store that keeps it.
        /// </summary>
        public string StoreType { get; }

        /// <summary>
        /// The path of the store, when the type needs one.
        /// </summary>
        public string? StorePath { get; }
    }

    /// <summary>
    /// A secret read from a store; disposing it clears its bytes.
    /// </summary>
    public interface ISecret : IDisposable
    {
        /// <summary>
        /// The bytes of the secret.
        /// </summary>
        ReadOnlySpan<byte> Bytes { get; }
    }

    /// <summary>
    /// Keeps secrets (keys, passwords, checkpoints) protected at rest.
    /// </summary>
    public interface ISecretStore
    {
        /// <summary>
        /// The type of the store.
        /// </summary>
        string StoreType { get; }

        /// <summary>
        /// The secret with an identifier; null when there is none.
        /// </summary>
        ValueTask<ISecret?> GetAsync(SecretIdentifier identifier, CancellationToken ct = default);

        /// <summary>
        /// Stores a secret, replacing one with the same identifier.
        /// </summary>
        ValueTask SetAsync(SecretIdentifier identifier, ReadOnlyMemory<byte> secret, CancellationToken ct = default);

        /// <summary>
        /// Removes a secret; false when there was none.
        /// </summary>
        ValueTask<bool> RemoveAsync(SecretIdentifier identifier, CancellationToken ct = default);
    }
}
