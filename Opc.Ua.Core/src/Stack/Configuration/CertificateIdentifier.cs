using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    #region CertificateIdentifier Class

    /// <summary>
    /// Identifies an application certificate: the store it is kept in and its subject, thumbprint
    /// and type.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class CertificateIdentifier : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CertificateIdentifier()
        {
        }

        /// <summary>
        /// Identifies a certificate that is held in memory.
        /// </summary>
        public CertificateIdentifier(Certificate certificate)
        {
            Certificate = certificate;
            Thumbprint = certificate.Thumbprint;
            SubjectName = certificate.Subject;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The type of the store; derived from the path when not set.
        /// </summary>
        [DataTypeField(Order = 0)]
        public string? StoreType
        {
            get => string.IsNullOrEmpty(m_storeType) && !string.IsNullOrEmpty(StorePath)
                ? CertificateStoreType.GetCertificateStoreTypeByPath(StorePath)
                : m_storeType;
            set => m_storeType = value;
        }

        /// <summary>
        /// The path of the store.
        /// </summary>
        [DataTypeField(Order = 1)]
        public string? StorePath { get; set; }

        /// <summary>
        /// The subject distinguished name, or just the common name.
        /// </summary>
        [DataTypeField(Order = 2)]
        public string? SubjectName { get; set; }

        /// <summary>
        /// The SHA-1 thumbprint as hex.
        /// </summary>
        [DataTypeField(Order = 3)]
        public string? Thumbprint { get; set; }

        /// <summary>
        /// Validation checks that may be suppressed for the certificate.
        /// </summary>
        [DataTypeField(Order = 4)]
        public int ValidationOptions { get; set; }

        /// <summary>
        /// The certificate type (an ApplicationCertificateType subtype); null means RSA SHA-256.
        /// </summary>
        [DataTypeField(Order = 5)]
        public NodeId CertificateType
        {
            get => m_certificateType.IsNull && !string.IsNullOrEmpty(m_certificateTypeString)
                ? GetCertificateType(m_certificateTypeString)
                : m_certificateType;
            set => m_certificateType = value;
        }

        /// <summary>
        /// The certificate type by name (RsaSha256, RsaMin, NistP256, NistP384, BrainpoolP256r1,
        /// BrainpoolP384r1).
        /// </summary>
        [DataTypeField(Order = 6)]
        public string? CertificateTypeString
        {
            get => !string.IsNullOrEmpty(m_certificateTypeString) ? m_certificateTypeString : GetCertificateTypeString(m_certificateType);
            set => m_certificateTypeString = value;
        }

        /// <summary>
        /// The certificate once found, loaded or created; owned by this identifier.
        /// </summary>
        public Certificate? Certificate { get; set; }

        private string? m_storeType;
        private NodeId m_certificateType;
        private string? m_certificateTypeString;
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("CertificateIdentifier", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteString("StoreType", StoreType);
            encoder.WriteString("StorePath", StorePath);
            encoder.WriteString("SubjectName", SubjectName);
            encoder.WriteString("Thumbprint", Thumbprint);
            encoder.WriteInt32("ValidationOptions", ValidationOptions);
            encoder.WriteNodeId("CertificateType", CertificateType);
            encoder.WriteString("CertificateTypeString", CertificateTypeString);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("StoreType"))
            {
                StoreType = decoder.ReadString("StoreType");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("StorePath"))
            {
                StorePath = decoder.ReadString("StorePath");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SubjectName"))
            {
                SubjectName = decoder.ReadString("SubjectName");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("Thumbprint"))
            {
                Thumbprint = decoder.ReadString("Thumbprint");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ValidationOptions"))
            {
                ValidationOptions = decoder.ReadInt32("ValidationOptions");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("CertificateType"))
            {
                CertificateType = decoder.ReadNodeId("CertificateType");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("CertificateTypeString"))
            {
                CertificateTypeString = decoder.ReadString("CertificateTypeString");
            }

            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (encodeable is null)
            {
                return false;
            }

            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not CertificateIdentifier value)
            {
                return false;
            }

            if (StoreType != value.StoreType) return false;
            if (StorePath != value.StorePath) return false;
            if (SubjectName != value.SubjectName) return false;
            if (Thumbprint != value.Thumbprint) return false;
            if (ValidationOptions != value.ValidationOptions) return false;
            if (CertificateType != value.CertificateType) return false;
            if (CertificateTypeString != value.CertificateTypeString) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (CertificateIdentifier)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (CertificateIdentifier)base.MemberwiseClone();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens the store of the certificate; null when it has no path.
        /// </summary>
        public ICertificateStore? OpenStore(ITelemetryContext telemetry)
        {
            return CertificateStoreProviders.Open(null, StorePath, StoreType, false, telemetry);
        }

        /// <summary>
        /// Finds the certificate in its store by thumbprint, else by subject, application URI and
        /// type. With needPrivateKey only a certificate with its key is returned. The result is a
        /// new reference the caller disposes; it is kept in <see cref="Certificate"/> too.
        /// </summary>
        public async Task<Certificate?> FindAsync(
            bool needPrivateKey,
            string? applicationUri,
            ITelemetryContext telemetry,
            CancellationToken ct = default,
            char[]? password = null)
        {
            if (Certificate != null && (!needPrivateKey || Certificate.HasPrivateKey))
            {
                return Certificate.AddRef();
            }
            using ICertificateStore? store = OpenStore(telemetry);
            if (store == null)
            {
                return null;
            }
            Certificate? found = null;
            if (needPrivateKey)
            {
                found = await store.LoadPrivateKeyAsync(Thumbprint, SubjectName, applicationUri, CertificateType, password, ct)
                    .ConfigureAwait(false);
            }
            else
            {
                using CertificateCollection certificates = await store.EnumerateAsync(ct).ConfigureAwait(false);
                Certificate? match = Find(certificates, applicationUri);
                found = match?.AddRef();
            }
            if (found != null)
            {
                Certificate?.Dispose();
                Certificate = found.AddRef();
            }
            return found;
        }

        /// <summary>
        /// The certificate of a collection this identifier denotes, or null.
        /// </summary>
        public Certificate? Find(IEnumerable<Certificate> certificates, string? applicationUri)
        {
            foreach (Certificate certificate in certificates)
            {
                if (!string.IsNullOrEmpty(Thumbprint))
                {
                    if (string.Equals(certificate.Thumbprint, Thumbprint, StringComparison.OrdinalIgnoreCase))
                    {
                        return certificate;
                    }
                    continue;
                }
                if ((string.IsNullOrEmpty(SubjectName) || MatchesSubject(certificate, SubjectName)) &&
                    (string.IsNullOrEmpty(applicationUri) || X509Utils.GetApplicationUrisFromCertificate(certificate).Contains(applicationUri)) &&
                    ValidateCertificateType(certificate, CertificateType))
                {
                    return certificate;
                }
            }
            return null;
        }

        /// <summary>
        /// True when the subject of a certificate matches a distinguished name or a common name.
        /// </summary>
        public static bool MatchesSubject(Certificate certificate, string subjectName)
        {
            if (!subjectName.Contains('=', StringComparison.Ordinal))
            {
                return string.Equals(
                    certificate.AsX509Certificate2().GetNameInfo(X509NameType.SimpleName, false),
                    subjectName,
                    StringComparison.OrdinalIgnoreCase);
            }
            try
            {
                return X509Utils.CompareDistinguishedName(certificate.SubjectName, new X500DistinguishedName(subjectName));
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the key and signature of a certificate fit a certificate type; the null type and
        /// the abstract application certificate type accept any supported key.
        /// </summary>
        public static bool ValidateCertificateType(Certificate certificate, NodeId certificateType)
        {
            using RSA? rsa = certificate.GetRSAPublicKey();
            if (rsa != null)
            {
                if (certificateType.IsNull ||
                    certificateType == ObjectTypeIds.ApplicationCertificateType ||
                    certificateType == ObjectTypeIds.HttpsCertificateType)
                {
                    return true;
                }
                if (certificateType == ObjectTypeIds.RsaSha256ApplicationCertificateType)
                {
                    return rsa.KeySize >= 2048 && !X509Utils.IsSha1Signed(certificate);
                }
                return certificateType == ObjectTypeIds.RsaMinApplicationCertificateType && rsa.KeySize >= 1024;
            }
            using ECDsa? ecdsa = certificate.GetECDsaPublicKey();
            if (ecdsa == null)
            {
                return false;
            }
            if (certificateType.IsNull ||
                certificateType == ObjectTypeIds.ApplicationCertificateType ||
                certificateType == ObjectTypeIds.EccApplicationCertificateType ||
                certificateType == ObjectTypeIds.HttpsCertificateType)
            {
                return true;
            }
            string? curve = ecdsa.ExportParameters(false).Curve.Oid.FriendlyName;
            return GetCurve(certificateType)?.Oid.FriendlyName is string expected &&
                string.Equals(curve, expected, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The curve of an ECC certificate type, or null for RSA types.
        /// </summary>
        public static ECCurve? GetCurve(NodeId certificateType)
        {
            if (certificateType == ObjectTypeIds.EccNistP256ApplicationCertificateType)
            {
                return ECCurve.NamedCurves.nistP256;
            }
            if (certificateType == ObjectTypeIds.EccNistP384ApplicationCertificateType)
            {
                return ECCurve.NamedCurves.nistP384;
            }
            if (certificateType == ObjectTypeIds.EccBrainpoolP256r1ApplicationCertificateType)
            {
                return ECCurve.NamedCurves.brainpoolP256r1;
            }
            if (certificateType == ObjectTypeIds.EccBrainpoolP384r1ApplicationCertificateType)
            {
                return ECCurve.NamedCurves.brainpoolP384r1;
            }
            return null;
        }

        private static readonly (string Name, NodeId Type)[] s_certificateTypes =
        [
            ("RsaSha256", ObjectTypeIds.RsaSha256ApplicationCertificateType),
            ("RsaMin", ObjectTypeIds.RsaMinApplicationCertificateType),
            ("NistP256", ObjectTypeIds.EccNistP256ApplicationCertificateType),
            ("NistP384", ObjectTypeIds.EccNistP384ApplicationCertificateType),
            ("BrainpoolP256r1", ObjectTypeIds.EccBrainpoolP256r1ApplicationCertificateType),
            ("BrainpoolP384r1", ObjectTypeIds.EccBrainpoolP384r1ApplicationCertificateType)
        ];

        private static NodeId GetCertificateType(string name)
        {
            foreach ((string Name, NodeId Type) entry in s_certificateTypes)
            {
                if (string.Equals(entry.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return entry.Type;
                }
            }
            return NodeId.Null;
        }

        private static string? GetCertificateTypeString(NodeId certificateType)
        {
            foreach ((string Name, NodeId Type) entry in s_certificateTypes)
            {
                if (entry.Type == certificateType)
                {
                    return entry.Name;
                }
            }
            return null;
        }

        /// <inheritdoc/>
        public override string ToString() => Certificate?.ToString() ?? SubjectName ?? Thumbprint ?? string.Empty;
        #endregion
    }
    #endregion
}
