using System;
using System.Xml;

namespace Opc.Ua
{
    #region ServerSecurityPolicy Class

    /// <summary>
    /// A security mode and policy that a server offers on its endpoints.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ServerSecurityPolicy : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServerSecurityPolicy()
        {
            SecurityMode = MessageSecurityMode.SignAndEncrypt;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The message security mode.
        /// </summary>
        [DataTypeField(Order = 0)]
        public MessageSecurityMode SecurityMode { get; set; }

        /// <summary>
        /// The URI of the security policy.
        /// </summary>
        [DataTypeField(Order = 1)]
        public string? SecurityPolicyUri { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ServerSecurityPolicy", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteEnumerated("SecurityMode", SecurityMode);
            encoder.WriteString("SecurityPolicyUri", SecurityPolicyUri);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SecurityMode"))
            {
                SecurityMode = decoder.ReadEnumerated<MessageSecurityMode>("SecurityMode");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SecurityPolicyUri"))
            {
                SecurityPolicyUri = decoder.ReadString("SecurityPolicyUri");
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

            if (encodeable is not ServerSecurityPolicy value)
            {
                return false;
            }

            if (SecurityMode != value.SecurityMode) return false;
            if (SecurityPolicyUri != value.SecurityPolicyUri) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ServerSecurityPolicy)MemberwiseClone();
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ServerSecurityPolicy)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
