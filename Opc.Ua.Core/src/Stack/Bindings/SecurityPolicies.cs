using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Opc.Ua
{
    /// <summary>
    /// The URIs of the security policies the secure channel supports.
    /// </summary>
    public static class SecurityPolicies
    {
        /// <summary>
        /// The prefix shared by all security policy URIs.
        /// </summary>
        public const string BaseUri = "http://opcfoundation.org/UA/SecurityPolicy#";

        /// <summary>
        /// No signing and no encryption.
        /// </summary>
        public const string None = BaseUri + "None";

        /// <summary>
        /// RSA-OAEP (SHA-1) key exchange, RSA-PKCS#1 SHA-256 signatures, AES-256-CBC and HMAC-SHA256.
        /// </summary>
        public const string Basic256Sha256 = BaseUri + "Basic256Sha256";

        /// <summary>
        /// RSA-OAEP (SHA-1) key exchange, RSA-PKCS#1 SHA-256 signatures, AES-128-CBC and HMAC-SHA256.
        /// </summary>
        public const string Aes128_Sha256_RsaOaep = BaseUri + "Aes128_Sha256_RsaOaep";

        /// <summary>
        /// RSA-OAEP (SHA-256) key exchange, RSA-PSS SHA-256 signatures, AES-256-CBC and HMAC-SHA256.
        /// </summary>
        public const string Aes256_Sha256_RsaPss = BaseUri + "Aes256_Sha256_RsaPss";

        /// <summary>
        /// The registry of the policies above.
        /// </summary>
        public static ISecurityPolicyRegistry Default { get; } = new SecurityPolicyRegistry(
            new SecurityPolicyInfo(None, 0, null, null),
            new SecurityPolicyInfo(Basic256Sha256, 32, RSAEncryptionPadding.OaepSHA1, RSASignaturePadding.Pkcs1),
            new SecurityPolicyInfo(Aes128_Sha256_RsaOaep, 16, RSAEncryptionPadding.OaepSHA1, RSASignaturePadding.Pkcs1),
            new SecurityPolicyInfo(Aes256_Sha256_RsaPss, 32, RSAEncryptionPadding.OaepSHA256, RSASignaturePadding.Pss));

        private sealed class SecurityPolicyRegistry : ISecurityPolicyRegistry
        {
            private readonly Dictionary<string, SecurityPolicyInfo> m_policies = new(StringComparer.Ordinal);

            public SecurityPolicyRegistry(params SecurityPolicyInfo[] policies)
            {
                foreach (SecurityPolicyInfo policy in policies)
                {
                    m_policies[policy.Uri] = policy;
                }
            }

            public bool TryGet(string? securityPolicyUri, out SecurityPolicyInfo? policy)
            {
                policy = null;
                return securityPolicyUri != null && m_policies.TryGetValue(securityPolicyUri, out policy);
            }
        }
    }

    /// <summary>
    /// Looks up the algorithms of a security policy by its URI.
    /// </summary>
    public interface ISecurityPolicyRegistry
    {
        /// <summary>
        /// Finds the policy with the URI; false when the policy is not supported.
        /// </summary>
        bool TryGet(string? securityPolicyUri, out SecurityPolicyInfo? policy);
    }

    /// <summary>
    /// The algorithms and key lengths of one security policy.
    /// </summary>
    public sealed class SecurityPolicyInfo
    {
        /// <summary>
        /// The AES block size, also the length of the derived initialization vector.
        /// </summary>
        public const int SymmetricBlockSize = 16;

        /// <summary>
        /// The length of an HMAC-SHA256 signature and of the derived signing key.
        /// </summary>
        public const int SymmetricSignatureLength = 32;

        internal SecurityPolicyInfo(
            string uri,
            int symmetricEncryptionKeyLength,
            RSAEncryptionPadding? asymmetricEncryptionPadding,
            RSASignaturePadding? asymmetricSignaturePadding)
        {
            Uri = uri;
            SymmetricEncryptionKeyLength = symmetricEncryptionKeyLength;
            AsymmetricEncryptionPadding = asymmetricEncryptionPadding;
            AsymmetricSignaturePadding = asymmetricSignaturePadding;
        }

        /// <summary>
        /// The policy URI.
        /// </summary>
        public string Uri { get; }

        /// <summary>
        /// True for the None policy: nothing is signed or encrypted.
        /// </summary>
        public bool IsNone => AsymmetricEncryptionPadding == null;

        /// <summary>
        /// The length of the derived AES key in bytes.
        /// </summary>
        public int SymmetricEncryptionKeyLength { get; }

        /// <summary>
        /// The length of the nonces exchanged in OpenSecureChannel.
        /// </summary>
        public int SecureChannelNonceLength => IsNone ? 0 : 32;

        /// <summary>
        /// The RSA padding used to encrypt OpenSecureChannel messages.
        /// </summary>
        public RSAEncryptionPadding? AsymmetricEncryptionPadding { get; }

        /// <summary>
        /// The RSA padding used to sign OpenSecureChannel messages (always with SHA-256).
        /// </summary>
        public RSASignaturePadding? AsymmetricSignaturePadding { get; }

        /// <summary>
        /// How many plain bytes one RSA block of the key holds under the policy's padding.
        /// </summary>
        public int GetPlainTextBlockSize(RSA key)
        {
            // OAEP takes 2 * hash length + 2 bytes of each block.
            int overhead = AsymmetricEncryptionPadding == RSAEncryptionPadding.OaepSHA256 ? 66 : 42;
            return key.KeySize / 8 - overhead;
        }

        /// <summary>
        /// Encrypts data whose length is a multiple of the plain block size, block by block.
        /// </summary>
        public byte[] AsymmetricEncrypt(RSA key, ReadOnlySpan<byte> data)
        {
            int plainBlock = GetPlainTextBlockSize(key);
            int cipherBlock = key.KeySize / 8;
            byte[] result = new byte[data.Length / plainBlock * cipherBlock];
            for (int ii = 0; ii < data.Length / plainBlock; ii++)
            {
                key.Encrypt(data.Slice(ii * plainBlock, plainBlock), result.AsSpan(ii * cipherBlock, cipherBlock), AsymmetricEncryptionPadding!);
            }
            return result;
        }

        /// <summary>
        /// Decrypts data made of whole RSA blocks of the key.
        /// </summary>
        public byte[] AsymmetricDecrypt(RSA key, ReadOnlySpan<byte> data)
        {
            int cipherBlock = key.KeySize / 8;
            if (data.Length % cipherBlock != 0)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "Encrypted data is not a whole number of blocks.");
            }
            var result = new List<byte>(data.Length);
            for (int ii = 0; ii < data.Length / cipherBlock; ii++)
            {
                result.AddRange(key.Decrypt(data.Slice(ii * cipherBlock, cipherBlock).ToArray(), AsymmetricEncryptionPadding!));
            }
            return [.. result];
        }

        /// <summary>
        /// Signs data with the private key.
        /// </summary>
        public byte[] AsymmetricSign(RSA key, ReadOnlySpan<byte> data)
        {
            return key.SignData(data.ToArray(), HashAlgorithmName.SHA256, AsymmetricSignaturePadding!);
        }

        /// <summary>
        /// Checks a signature with the public key.
        /// </summary>
        public bool AsymmetricVerify(RSA key, ReadOnlySpan<byte> data, ReadOnlySpan<byte> signature)
        {
            return key.VerifyData(data, signature, HashAlgorithmName.SHA256, AsymmetricSignaturePadding!);
        }

        /// <summary>
        /// Derives the signing key, the encrypting key and the initialization vector with P_SHA256.
        /// </summary>
        internal SymmetricKeys DeriveKeys(ReadOnlySpan<byte> secret, ReadOnlySpan<byte> seed)
        {
            int length = SymmetricSignatureLength + SymmetricEncryptionKeyLength + SymmetricBlockSize;
            byte[] output = PSha256(secret, seed, length);
            return new SymmetricKeys(
                output[..SymmetricSignatureLength],
                output[SymmetricSignatureLength..(SymmetricSignatureLength + SymmetricEncryptionKeyLength)],
                output[(SymmetricSignatureLength + SymmetricEncryptionKeyLength)..]);
        }

        /// <summary>
        /// P_SHA256(secret, seed): HMAC(secret, A(i) + seed) for A(0) = seed, A(i) = HMAC(secret, A(i-1)).
        /// </summary>
        internal static byte[] PSha256(ReadOnlySpan<byte> secret, ReadOnlySpan<byte> seed, int length)
        {
            using var hmac = new HMACSHA256(secret.ToArray());
            byte[] a = seed.ToArray();
            byte[] output = new byte[length];
            int position = 0;
            while (position < length)
            {
                a = hmac.ComputeHash(a);
                byte[] block = hmac.ComputeHash([.. a, .. seed]);
                int count = Math.Min(block.Length, length - position);
                Array.Copy(block, 0, output, position, count);
                position += count;
            }
            return output;
        }
    }

    /// <summary>
    /// The symmetric keys that secure the messages one side sends under a token.
    /// </summary>
    internal sealed class SymmetricKeys
    {
        public SymmetricKeys(byte[] signingKey, byte[] encryptingKey, byte[] initializationVector)
        {
            SigningKey = signingKey;
            EncryptingKey = encryptingKey;
            InitializationVector = initializationVector;
        }

        public byte[] SigningKey { get; }

        public byte[] EncryptingKey { get; }

        public byte[] InitializationVector { get; }

        /// <summary>
        /// HMAC-SHA256 of the data.
        /// </summary>
        public byte[] Sign(ReadOnlySpan<byte> data) => HMACSHA256.HashData(SigningKey, data);

        /// <summary>
        /// Checks an HMAC-SHA256 signature in constant time.
        /// </summary>
        public bool Verify(ReadOnlySpan<byte> data, ReadOnlySpan<byte> signature)
        {
            return CryptographicOperations.FixedTimeEquals(Sign(data), signature);
        }

        /// <summary>
        /// AES-CBC over whole blocks, without padding (the message carries its own).
        /// </summary>
        public byte[] Encrypt(ReadOnlySpan<byte> data)
        {
            using var aes = Aes.Create();
            aes.Key = EncryptingKey;
            return aes.EncryptCbc(data, InitializationVector, PaddingMode.None);
        }

        /// <summary>
        /// Reverses <see cref="Encrypt"/>.
        /// </summary>
        public byte[] Decrypt(ReadOnlySpan<byte> data)
        {
            if (data.Length % SecurityPolicyInfo.SymmetricBlockSize != 0)
            {
                throw new ServiceResultException(StatusCodes.BadSecurityChecksFailed, "Encrypted data is not a whole number of blocks.");
            }
            using var aes = Aes.Create();
            aes.Key = EncryptingKey;
            return aes.DecryptCbc(data, InitializationVector, PaddingMode.None);
        }
    }
}
