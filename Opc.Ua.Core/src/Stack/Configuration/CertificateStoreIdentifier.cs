using System;
using System.Xml;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua
{
    #region CertificateStoreIdentifier Class

    /// <summary>
    /// Identifies a certificate store by its type and path.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class CertificateStoreIdentifier : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CertificateStoreIdentifier()
        {
        }

        /// <summary>
        /// Identifies a store by path; the type is derived from the path.
        /// </summary>
        public CertificateStoreIdentifier(string? storePath, bool noPrivateKeys = false)
        {
            StorePath = storePath;
            NoPrivateKeys = noPrivateKeys;
        }

        /// <summary>
        /// Identifies a store by path and type.
        /// </summary>
        public CertificateStoreIdentifier(string? storePath, string? storeType, bool noPrivateKeys = false)
        {
            StorePath = storePath;
            StoreType = storeType;
            NoPrivateKeys = noPrivateKeys;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The type of the store (Directory or X509Store); derived from the path when not set.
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
        /// Validation checks that may be suppressed for certificates of this store.
        /// </summary>
        [DataTypeField(Order = 2)]
        public int ValidationOptions { get; set; }

        /// <summary>
        /// True when the store is opened without private keys.
        /// </summary>
        public bool NoPrivateKeys { get; set; }

        private string? m_storeType;
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("CertificateStoreIdentifier", Namespaces.OpcUaConfig, 0u);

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
            encoder.WriteInt32("ValidationOptions", ValidationOptions);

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

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("ValidationOptions"))
            {
                ValidationOptions = decoder.ReadInt32("ValidationOptions");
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

            if (encodeable is not CertificateStoreIdentifier value)
            {
                return false;
            }

            if (StoreType != value.StoreType) return false;
            if (StorePath != value.StorePath) return false;
            if (ValidationOptions != value.ValidationOptions) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (CertificateStoreIdentifier)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (CertificateStoreIdentifier)base.MemberwiseClone();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Opens the store through the built-in providers; null when the path is empty or no
        /// provider knows the store.
        /// </summary>
        public ICertificateStore? OpenStore(ITelemetryContext telemetry)
        {
            return CertificateStoreProviders.Open(null, StorePath, StoreType, NoPrivateKeys, telemetry);
        }

        /// <inheritdoc/>
        public override string ToString() => StoreType + ":" + StorePath;
        #endregion
    }
    #endregion
}
