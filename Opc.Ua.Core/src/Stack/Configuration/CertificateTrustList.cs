using System;
using System.Xml;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    #region CertificateTrustList Class

    /// <summary>
    /// A certificate store whose certificates are trusted, with further certificates trusted
    /// without being in the store.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class CertificateTrustList : CertificateStoreIdentifier
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CertificateTrustList()
        {
        }

        /// <summary>
        /// Identifies a trust list store by path.
        /// </summary>
        public CertificateTrustList(string? storePath)
            : base(storePath, true)
        {
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Certificates trusted in addition to those of the store.
        /// </summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<CertificateIdentifier> TrustedCertificates { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => new("CertificateTrustList", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);

            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteEncodeableArray("TrustedCertificates", TrustedCertificates);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);

            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TrustedCertificates"))
            {
                TrustedCertificates = decoder.ReadEncodeableArray<CertificateIdentifier>("TrustedCertificates");
            }

            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (encodeable is null)
            {
                return false;
            }

            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not CertificateTrustList value)
            {
                return false;
            }

            if (!base.IsEqual(encodeable)) return false;

            if (!ConfigurationUtils.IsEqual(TrustedCertificates, value.TrustedCertificates)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (CertificateTrustList)base.Clone();
            clone.TrustedCertificates = ConfigurationUtils.Clone(TrustedCertificates);
            return clone;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The certificates of the store and the extra trusted certificates that can be loaded.
        /// </summary>
        public async Task<CertificateCollection> GetCertificatesAsync(ITelemetryContext telemetry, CancellationToken ct = default)
        {
            var collection = new CertificateCollection();
            using (ICertificateStore? store = OpenStore(telemetry))
            {
                if (store != null)
                {
                    using CertificateCollection stored = await store.EnumerateAsync(ct).ConfigureAwait(false);
                    collection.AddRange(stored);
                }
            }
            foreach (CertificateIdentifier identifier in TrustedCertificates)
            {
                using Certificate? certificate = await identifier.FindAsync(false, null, telemetry, ct).ConfigureAwait(false);
                if (certificate != null)
                {
                    collection.Add(certificate);
                }
            }
            return collection;
        }
        #endregion
    }
    #endregion
}
