using System;
using System.Xml;

namespace Opc.Ua
{
    #region ServerBaseConfiguration Class

    /// <summary>
    /// The addresses and security policies of a server and the threads serving its requests.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaConfig)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.SourceGeneration.Core", "2.0.3+de5e8b6acf5fba0bedfaa92769ad19ee956ca973")]
    public partial class ServerBaseConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServerBaseConfiguration()
        {
            MinRequestThreadCount = 10;
            MaxRequestThreadCount = 100;
            MaxQueuedRequestCount = 2000;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The base addresses the server listens on.
        /// </summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<string> BaseAddresses { get; set; }

        /// <summary>
        /// Further addresses the server is reachable at (for example through a NAT).
        /// </summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<string> AlternateBaseAddresses { get; set; }

        /// <summary>
        /// The security policies offered on each base address.
        /// </summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<ServerSecurityPolicy> SecurityPolicies { get; set; }

        /// <summary>
        /// The smallest number of threads serving requests.
        /// </summary>
        [DataTypeField(Order = 3)]
        public int MinRequestThreadCount { get; set; }

        /// <summary>
        /// The largest number of threads serving requests.
        /// </summary>
        [DataTypeField(Order = 4)]
        public int MaxRequestThreadCount { get; set; }

        /// <summary>
        /// The largest number of requests waiting for a thread.
        /// </summary>
        [DataTypeField(Order = 5)]
        public int MaxQueuedRequestCount { get; set; }

        /// <summary>
        /// Whether held publish requests do not take a request thread.
        /// </summary>
        [DataTypeField(Order = 6)]
        public bool DecoupleHeldPublishRequests { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => new("ServerBaseConfiguration", Namespaces.OpcUaConfig, 0u);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaConfig);

            encoder.WriteStringArray("BaseAddresses", BaseAddresses!);
            encoder.WriteStringArray("AlternateBaseAddresses", AlternateBaseAddresses!);
            encoder.WriteEncodeableArray("SecurityPolicies", SecurityPolicies);
            encoder.WriteInt32("MinRequestThreadCount", MinRequestThreadCount);
            encoder.WriteInt32("MaxRequestThreadCount", MaxRequestThreadCount);
            encoder.WriteInt32("MaxQueuedRequestCount", MaxQueuedRequestCount);
            encoder.WriteBoolean("DecoupleHeldPublishRequests", DecoupleHeldPublishRequests);

            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaConfig);

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("BaseAddresses"))
            {
                BaseAddresses = decoder.ReadStringArray("BaseAddresses")!;
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("AlternateBaseAddresses"))
            {
                AlternateBaseAddresses = decoder.ReadStringArray("AlternateBaseAddresses")!;
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("SecurityPolicies"))
            {
                SecurityPolicies = decoder.ReadEncodeableArray<ServerSecurityPolicy>("SecurityPolicies");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MinRequestThreadCount"))
            {
                MinRequestThreadCount = decoder.ReadInt32("MinRequestThreadCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxRequestThreadCount"))
            {
                MaxRequestThreadCount = decoder.ReadInt32("MaxRequestThreadCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("MaxQueuedRequestCount"))
            {
                MaxQueuedRequestCount = decoder.ReadInt32("MaxQueuedRequestCount");
            }

            if (decoder.EncodingType != EncodingType.Xml || decoder.HasField("DecoupleHeldPublishRequests"))
            {
                DecoupleHeldPublishRequests = decoder.ReadBoolean("DecoupleHeldPublishRequests");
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

            if (encodeable is not ServerBaseConfiguration value)
            {
                return false;
            }

            if (!ConfigurationUtils.IsEqual(BaseAddresses, value.BaseAddresses)) return false;
            if (!ConfigurationUtils.IsEqual(AlternateBaseAddresses, value.AlternateBaseAddresses)) return false;
            if (!ConfigurationUtils.IsEqual(SecurityPolicies, value.SecurityPolicies)) return false;
            if (MinRequestThreadCount != value.MinRequestThreadCount) return false;
            if (MaxRequestThreadCount != value.MaxRequestThreadCount) return false;
            if (MaxQueuedRequestCount != value.MaxQueuedRequestCount) return false;
            if (DecoupleHeldPublishRequests != value.DecoupleHeldPublishRequests) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ServerBaseConfiguration)MemberwiseClone();
            clone.SecurityPolicies = ConfigurationUtils.Clone(SecurityPolicies);
            return clone;
        }

        /// <inheritdoc cref="Object.MemberwiseClone"/>
        public new object MemberwiseClone()
        {
            return (ServerBaseConfiguration)base.MemberwiseClone();
        }
        #endregion
    }
    #endregion
}
