#nullable enable

using System;
using System.Xml;

namespace Opc.Ua
{
    #region TransportConfiguration Class

    /// <summary>
    /// Stores the configuration options for a transport provider.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class TransportConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TransportConfiguration()
        {
        }

        /// <summary>
        /// Initializes the object with a URI scheme and a transport type.
        /// </summary>
        public TransportConfiguration(string urlScheme, Type type)
        {
            UriScheme = urlScheme;
            TypeName = type.AssemblyQualifiedName!;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The URI scheme associated with the transport.
        /// </summary>
        [DataTypeField(IsRequired = true, Order = 0)]
        public string UriScheme { get; set; } = string.Empty;

        /// <summary>
        /// The assembly qualified name of the transport channel type.
        /// </summary>
        [DataTypeField(IsRequired = true, Order = 1)]
        public string TypeName { get; set; } = string.Empty;
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("TransportConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteString("UriScheme", UriScheme);
            encoder.WriteString("TypeName", TypeName);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("UriScheme"))
            {
                UriScheme = decoder.ReadString("UriScheme");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("TypeName"))
            {
                TypeName = decoder.ReadString("TypeName");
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

            if (encodeable is not TransportConfiguration value)
            {
                return false;
            }

            if (UriScheme != value.UriScheme) return false;
            if (TypeName != value.TypeName) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            return (TransportConfiguration)MemberwiseClone();
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (TransportConfiguration)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
