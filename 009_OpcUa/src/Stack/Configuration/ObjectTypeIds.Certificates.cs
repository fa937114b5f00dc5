namespace Opc.Ua
{
    /// <summary>
    /// The ids of the certificate types application certificates are checked against (OPC 10000-12,
    /// 7.8.4); the numbers are those of the specification's node set.
    /// </summary>
    public static partial class ObjectTypeIds
    {
        /// <summary>The id of the ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId ApplicationCertificateType = new NodeId(12557u);
        /// <summary>The id of the RsaMinApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId RsaMinApplicationCertificateType = new NodeId(12559u);
        /// <summary>The id of the RsaSha256ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId RsaSha256ApplicationCertificateType = new NodeId(12560u);
        /// <summary>The id of the UserCredentialCertificateType ObjectType.</summary>
        public static readonly NodeId UserCredentialCertificateType = new NodeId(15181u);
        /// <summary>The id of the EccApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccApplicationCertificateType = new NodeId(23537u);
        /// <summary>The id of the EccNistP256ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccNistP256ApplicationCertificateType = new NodeId(23538u);
        /// <summary>The id of the EccNistP384ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccNistP384ApplicationCertificateType = new NodeId(23539u);
        /// <summary>The id of the EccBrainpoolP256r1ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccBrainpoolP256r1ApplicationCertificateType = new NodeId(23540u);
        /// <summary>The id of the EccBrainpoolP384r1ApplicationCertificateType ObjectType.</summary>
        public static readonly NodeId EccBrainpoolP384r1ApplicationCertificateType = new NodeId(23541u);
    }
}
