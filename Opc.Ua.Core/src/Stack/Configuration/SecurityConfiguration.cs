using System;
using System.Xml;
using System.Collections.Generic;

namespace Opc.Ua
{
    #region SecurityConfiguration Class

    /// <summary>
    /// The certificates of an application, the stores it trusts and how peers are validated.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class SecurityConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SecurityConfiguration()
        {
            TrustedIssuerCertificates = new CertificateTrustList();
            TrustedPeerCertificates = new CertificateTrustList();
            NonceLength = 32;
            MaxRejectedCertificates = 5;
            RejectSHA1SignedCertificates = true;
            MinimumCertificateKeySize = 2048;
            AddAppCertToTrustedStore = true;
            SendCertificateChain = true;
            UserIssuerCertificates = new CertificateTrustList();
            TrustedUserCertificates = new CertificateTrustList();
            HttpsIssuerCertificates = new CertificateTrustList();
            TrustedHttpsCertificates = new CertificateTrustList();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The first application certificate; setting it replaces the first of
        /// ApplicationCertificates.
        /// </summary>
        [DataTypeField(Order = 0)]
        public CertificateIdentifier? ApplicationCertificate
        {
            get => ApplicationCertificates.Count > 0 ? ApplicationCertificates[0] : null;
            set
            {
                if (value == null)
                {
                    ApplicationCertificates = default;
                    return;
                }
                CertificateIdentifier[] certificates = ApplicationCertificates.ToArray() ?? [];
                if (certificates.Length == 0)
                {
                    certificates = [value];
                }
                else
                {
                    certificates[0] = value;
                }
                ApplicationCertificates = certificates;
            }
        }

        /// <summary>
        /// The application certificates, one per certificate type.
        /// </summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<CertificateIdentifier> ApplicationCertificates { get; set; }

        /// <summary>
        /// The store of the issuers that may sign trusted certificates.
        /// </summary>
        [DataTypeField(Order = 2)]
        public CertificateTrustList TrustedIssuerCertificates { get; set; }

        /// <summary>
        /// The store of the trusted application certificates.
        /// </summary>
        [DataTypeField(Order = 3)]
        public CertificateTrustList TrustedPeerCertificates { get; set; }

        /// <summary>
        /// The length of the nonces in bytes.
        /// </summary>
        [DataTypeField(Order = 4)]
        public int NonceLength { get; set; }

        /// <summary>
        /// The store rejected certificates are copied to.
        /// </summary>
        [DataTypeField(Order = 5)]
        public CertificateStoreIdentifier? RejectedCertificateStore { get; set; }

        /// <summary>
        /// The largest number of certificates kept in the rejected store.
        /// </summary>
        [DataTypeField(Order = 6)]
        public int MaxRejectedCertificates { get; set; }

        /// <summary>
        /// Whether untrusted certificates are accepted without a decision.
        /// </summary>
        [DataTypeField(Order = 7)]
        public bool AutoAcceptUntrustedCertificates { get; set; }

        /// <summary>
        /// The directory of the user role assignments.
        /// </summary>
        [DataTypeField(Order = 8)]
        public string? UserRoleDirectory { get; set; }

        /// <summary>
        /// Whether certificates signed with SHA-1 are rejected.
        /// </summary>
        [DataTypeField(Order = 9)]
        public bool RejectSHA1SignedCertificates { get; set; }

        /// <summary>
        /// Whether certificates whose revocation status is unknown are rejected.
        /// </summary>
        [DataTypeField(Order = 10)]
        public bool RejectUnknownRevocationStatus { get; set; }

        /// <summary>
        /// The smallest accepted RSA key size in bits.
        /// </summary>
        [DataTypeField(Order = 11)]
        public ushort MinimumCertificateKeySize { get; set; }

        /// <summary>
        /// Whether certificates that passed validation once are not checked again.
        /// </summary>
        [DataTypeField(Order = 12)]
        public bool UseValidatedCertificates { get; set; }

        /// <summary>
        /// Whether the application certificate is added to the trusted peer store.
        /// </summary>
        [DataTypeField(Order = 13)]
        public bool AddAppCertToTrustedStore { get; set; }

        /// <summary>
        /// Whether the application certificate is sent with its issuer chain.
        /// </summary>
        [DataTypeField(Order = 14)]
        public bool SendCertificateChain { get; set; }

        /// <summary>
        /// The store of the issuers of user certificates.
        /// </summary>
        [DataTypeField(Order = 15)]
        public CertificateTrustList UserIssuerCertificates { get; set; }

        /// <summary>
        /// The store of the trusted user certificates.
        /// </summary>
        [DataTypeField(Order = 16)]
        public CertificateTrustList TrustedUserCertificates { get; set; }

        /// <summary>
        /// The store of the issuers of HTTPS certificates.
        /// </summary>
        [DataTypeField(Order = 17)]
        public CertificateTrustList HttpsIssuerCertificates { get; set; }

        /// <summary>
        /// The store of the trusted HTTPS certificates.
        /// </summary>
        [DataTypeField(Order = 18)]
        public CertificateTrustList TrustedHttpsCertificates { get; set; }

        /// <summary>
        /// Whether nonce validation errors are ignored.
        /// </summary>
        [DataTypeField(Order = 19)]
        public bool SuppressNonceValidationErrors { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("SecurityConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteEncodeable("ApplicationCertificate", ApplicationCertificate);
            encoder.WriteEncodeableArray("ApplicationCertificates", ApplicationCertificates);
            encoder.WriteEncodeable("TrustedIssuerCertificates", TrustedIssuerCertificates);
            encoder.WriteEncodeable("TrustedPeerCertificates", TrustedPeerCertificates);
            encoder.WriteInt32("NonceLength", NonceLength);
            encoder.WriteEncodeable("RejectedCertificateStore", RejectedCertificateStore);
            encoder.WriteInt32("MaxRejectedCertificates", MaxRejectedCertificates);
            encoder.WriteBoolean("AutoAcceptUntrustedCertificates", AutoAcceptUntrustedCertificates);
            encoder.WriteString("UserRoleDirectory", UserRoleDirectory);
            encoder.WriteBoolean("RejectSHA1SignedCertificates", RejectSHA1SignedCertificates);
            encoder.WriteBoolean("RejectUnknownRevocationStatus", RejectUnknownRevocationStatus);
            encoder.WriteUInt16("MinimumCertificateKeySize", MinimumCertificateKeySize);
            encoder.WriteBoolean("UseValidatedCertificates", UseValidatedCertificates);
            encoder.WriteBoolean("AddAppCertToTrustedStore", AddAppCertToTrustedStore);
            encoder.WriteBoolean("SendCertificateChain", SendCertificateChain);
            encoder.WriteEncodeable("UserIssuerCertificates", UserIssuerCertificates);
            encoder.WriteEncodeable("TrustedUserCertificates", TrustedUserCertificates);
            encoder.WriteEncodeable("HttpsIssuerCertificates", HttpsIssuerCertificates);
            encoder.WriteEncodeable("TrustedHttpsCertificates", TrustedHttpsCertificates);
            encoder.WriteBoolean("SuppressNonceValidationErrors", SuppressNonceValidationErrors);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ApplicationCertificate"))
            {
                ApplicationCertificate = decoder.ReadEncodeable<CertificateIdentifier>("ApplicationCertificate");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ApplicationCertificates"))
            {
                ApplicationCertificates = decoder.ReadEncodeableArray<CertificateIdentifier>("ApplicationCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TrustedIssuerCertificates"))
            {
                TrustedIssuerCertificates = decoder.ReadEncodeable<CertificateTrustList>("TrustedIssuerCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TrustedPeerCertificates"))
            {
                TrustedPeerCertificates = decoder.ReadEncodeable<CertificateTrustList>("TrustedPeerCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("NonceLength"))
            {
                NonceLength = decoder.ReadInt32("NonceLength");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("RejectedCertificateStore"))
            {
                RejectedCertificateStore = decoder.ReadEncodeable<CertificateStoreIdentifier>("RejectedCertificateStore");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxRejectedCertificates"))
            {
                MaxRejectedCertificates = decoder.ReadInt32("MaxRejectedCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("AutoAcceptUntrustedCertificates"))
            {
                AutoAcceptUntrustedCertificates = decoder.ReadBoolean("AutoAcceptUntrustedCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("UserRoleDirectory"))
            {
                UserRoleDirectory = decoder.ReadString("UserRoleDirectory");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("RejectSHA1SignedCertificates"))
            {
                RejectSHA1SignedCertificates = decoder.ReadBoolean("RejectSHA1SignedCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("RejectUnknownRevocationStatus"))
            {
                RejectUnknownRevocationStatus = decoder.ReadBoolean("RejectUnknownRevocationStatus");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MinimumCertificateKeySize"))
            {
                MinimumCertificateKeySize = decoder.ReadUInt16("MinimumCertificateKeySize");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("UseValidatedCertificates"))
            {
                UseValidatedCertificates = decoder.ReadBoolean("UseValidatedCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("AddAppCertToTrustedStore"))
            {
                AddAppCertToTrustedStore = decoder.ReadBoolean("AddAppCertToTrustedStore");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SendCertificateChain"))
            {
                SendCertificateChain = decoder.ReadBoolean("SendCertificateChain");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("UserIssuerCertificates"))
            {
                UserIssuerCertificates = decoder.ReadEncodeable<CertificateTrustList>("UserIssuerCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TrustedUserCertificates"))
            {
                TrustedUserCertificates = decoder.ReadEncodeable<CertificateTrustList>("TrustedUserCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("HttpsIssuerCertificates"))
            {
                HttpsIssuerCertificates = decoder.ReadEncodeable<CertificateTrustList>("HttpsIssuerCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TrustedHttpsCertificates"))
            {
                TrustedHttpsCertificates = decoder.ReadEncodeable<CertificateTrustList>("TrustedHttpsCertificates");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SuppressNonceValidationErrors"))
            {
                SuppressNonceValidationErrors = decoder.ReadBoolean("SuppressNonceValidationErrors");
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

            if (encodeable is not SecurityConfiguration value)
            {
                return false;
            }

            if (!ConfigurationUtils.IsEqual(ApplicationCertificate, value.ApplicationCertificate)) return false;
            if (!ConfigurationUtils.IsEqual(ApplicationCertificates, value.ApplicationCertificates)) return false;
            if (!ConfigurationUtils.IsEqual(TrustedIssuerCertificates, value.TrustedIssuerCertificates)) return false;
            if (!ConfigurationUtils.IsEqual(TrustedPeerCertificates, value.TrustedPeerCertificates)) return false;
            if (NonceLength != value.NonceLength) return false;
            if (!ConfigurationUtils.IsEqual(RejectedCertificateStore, value.RejectedCertificateStore)) return false;
            if (MaxRejectedCertificates != value.MaxRejectedCertificates) return false;
            if (AutoAcceptUntrustedCertificates != value.AutoAcceptUntrustedCertificates) return false;
            if (UserRoleDirectory != value.UserRoleDirectory) return false;
            if (RejectSHA1SignedCertificates != value.RejectSHA1SignedCertificates) return false;
            if (RejectUnknownRevocationStatus != value.RejectUnknownRevocationStatus) return false;
            if (MinimumCertificateKeySize != value.MinimumCertificateKeySize) return false;
            if (UseValidatedCertificates != value.UseValidatedCertificates) return false;
            if (AddAppCertToTrustedStore != value.AddAppCertToTrustedStore) return false;
            if (SendCertificateChain != value.SendCertificateChain) return false;
            if (!ConfigurationUtils.IsEqual(UserIssuerCertificates, value.UserIssuerCertificates)) return false;
            if (!ConfigurationUtils.IsEqual(TrustedUserCertificates, value.TrustedUserCertificates)) return false;
            if (!ConfigurationUtils.IsEqual(HttpsIssuerCertificates, value.HttpsIssuerCertificates)) return false;
            if (!ConfigurationUtils.IsEqual(TrustedHttpsCertificates, value.TrustedHttpsCertificates)) return false;
            if (SuppressNonceValidationErrors != value.SuppressNonceValidationErrors) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SecurityConfiguration)MemberwiseClone();
            clone.ApplicationCertificate = ConfigurationUtils.Clone(ApplicationCertificate);
            clone.ApplicationCertificates = ConfigurationUtils.Clone(ApplicationCertificates);
            clone.TrustedIssuerCertificates = ConfigurationUtils.Clone(TrustedIssuerCertificates);
            clone.TrustedPeerCertificates = ConfigurationUtils.Clone(TrustedPeerCertificates);
            clone.RejectedCertificateStore = ConfigurationUtils.Clone(RejectedCertificateStore);
            clone.UserIssuerCertificates = ConfigurationUtils.Clone(UserIssuerCertificates);
            clone.TrustedUserCertificates = ConfigurationUtils.Clone(TrustedUserCertificates);
            clone.HttpsIssuerCertificates = ConfigurationUtils.Clone(HttpsIssuerCertificates);
            clone.TrustedHttpsCertificates = ConfigurationUtils.Clone(TrustedHttpsCertificates);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (SecurityConfiguration)base.MemberwiseClone();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Checks that an application certificate and the trust stores are configured.
        /// </summary>
        public void Validate()
        {
            if (ApplicationCertificates.Count == 0)
            {
                throw ServiceResultException.ConfigurationError("ApplicationCertificate must be specified.");
            }
            // Issuer stores hold CA certificates whose keys the application never needs.
            TrustedIssuerCertificates ??= new CertificateTrustList();
            TrustedPeerCertificates ??= new CertificateTrustList();
            if (string.IsNullOrEmpty(TrustedPeerCertificates.StorePath) && TrustedPeerCertificates.TrustedCertificates.Count == 0)
            {
                throw ServiceResultException.ConfigurationError("TrustedPeerCertificates must be specified.");
            }
        }

        /// <summary>
        /// The application certificate for a certificate type; the null type returns the first.
        /// </summary>
        public CertificateIdentifier? FindApplicationCertificate(NodeId certificateType)
        {
            foreach (CertificateIdentifier identifier in ApplicationCertificates)
            {
                if (certificateType.IsNull || identifier.CertificateType == certificateType)
                {
                    return identifier;
                }
            }
            return null;
        }
        #endregion
    }
    #endregion
}
