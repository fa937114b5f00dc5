using System;
using System.CodeDom.Compiler;
using System.Xml;

namespace Opc.Ua
{
    #region ReverseConnectClientEndpoint Class
    #region Description
    /// <summary>
    /// A client endpoint configured for reverse connectivity.
    /// </summary>
    #endregion
    #region Class Body and Constructors
    [DataTypeAttribute(Namespace = Namespaces.OpcUaConfig)]
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public class ReverseConnectClientEndpoint : IEncodeable, System.ICloneable
    {
        #region Public Properties

        /// <summary>
        /// The URL of the endpoint.
        /// </summary>
        [DataTypeFieldAttribute(Order = 0)]
        public string EndpointUrl { get; set; }

        #endregion

        #region IEncodeable Members

        /// <summary cref="IEncodeable.TypeId" />
        public virtual ExpandedNodeId TypeId => new ExpandedNodeId("ReverseConnectClientEndpoint", Namespaces.OpcUaConfig, 0);

        /// <summary cref="IEncodeable.BinaryEncodingId" />
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <summary cref="IEncodeable.XmlEncodingId" />
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <summary cref="IEncodeable.Encode(IEncoder)" />
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            if (!encoder.CanOmitFields || EndpointUrl != null) encoder.WriteString("EndpointUrl", EndpointUrl);

            encoder.PopNamespace();
        }

        /// <summary cref="IEncodeable.Decode(IDecoder)" />
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("EndpointUrl"))
                EndpointUrl = decoder.ReadString("EndpointUrl");

            decoder.PopNamespace();
        }

        /// <summary cref="IEncodeable.IsEqual(IEncodeable)" />
        public virtual bool IsEqual(IEncodeable encodeable)
        {
            if (encodeable == null) return false;

            if (ReferenceEquals(this, encodeable)) return true;

            if (encodeable is not ReverseConnectClientEndpoint value)
                return false;

            if (EndpointUrl != value.EndpointUrl) return false;

            return true;
        }

        /// <summary cref="ICloneable.Clone()" />
        public virtual object Clone()
        {
            return (ReverseConnectClientEndpoint)MemberwiseClone();
        }

        /// <summary cref="MemberwiseClone()" />
        public new object MemberwiseClone()
        {
            return (ReverseConnectClientEndpoint)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
    #endregion
}
