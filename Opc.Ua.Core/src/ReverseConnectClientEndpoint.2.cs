namespace Opc.Ua
{
    [DataTypeAttribute(Namespace = "http://opcfoundation.org/UA/SDK/Configuration.xsd")]
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class ReverseConnectClientEndpoint : IEncodeable, System.ICloneable
    {
#region Public Properties
        [DataTypeFieldAttribute(Order = 0)]
        public string EndpointUrl { get; set; }

        public virtual ExpandedNodeId TypeId => new("ReverseConnectClientEndpoint", "http://opcfoundation.org/UA/SDK/Configuration.xsd", 0u);

        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

#endregion Public Properties
#region Public Methods
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace("http://opcfoundation.org/UA/SDK/Configuration.xsd");

            if (!encoder.CanOmitFields || EndpointUrl != null)
            {
                encoder.WriteString("EndpointUrl", EndpointUrl);
            }

            encoder.PopNamespace();
        }

        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace("http://opcfoundation.org/UA/SDK/Configuration.xsd");

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("EndpointUrl"))
            {
                EndpointUrl = decoder.ReadString("EndpointUrl");
            }

            decoder.PopNamespace();
        }

        public virtual bool IsEqual(IEncodeable encodeable)
        {
            if (encodeable is null)
            {
                return false;
            }

            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ReverseConnectClientEndpoint value)
            {
                return false;
            }

            if (!Utils.IsEqual(EndpointUrl, value.EndpointUrl))
            {
                return false;
            }

            return true;
        }

        public virtual object Clone()
        {
            return (ReverseConnectClientEndpoint)MemberwiseClone();
        }

        public new object MemberwiseClone()
        {
            return (ReverseConnectClientEndpoint)base.MemberwiseClone();
        }
#endregion Public Methods
    }
}
