using System;
using System.Xml;

namespace Opc.Ua
{
    #region AddNodesItem Class
    /// <summary>
    /// The AddNodesItem structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AddNodesItem : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AddNodesItem()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ParentNodeId field.</summary>
        [DataTypeField(Order = 0)]
        public ExpandedNodeId ParentNodeId { get; set; }

        /// <summary>The ReferenceTypeId field.</summary>
        [DataTypeField(Order = 1)]
        public NodeId ReferenceTypeId { get; set; }

        /// <summary>The RequestedNewNodeId field.</summary>
        [DataTypeField(Order = 2)]
        public ExpandedNodeId RequestedNewNodeId { get; set; }

        /// <summary>The BrowseName field.</summary>
        [DataTypeField(Order = 3)]
        public QualifiedName BrowseName { get; set; }

        /// <summary>The NodeClass field.</summary>
        [DataTypeField(Order = 4)]
        public NodeClass NodeClass { get; set; }

        /// <summary>The NodeAttributes field.</summary>
        [DataTypeField(Order = 5)]
        public ExtensionObject NodeAttributes { get; set; }

        /// <summary>The TypeDefinition field.</summary>
        [DataTypeField(Order = 6)]
        public ExpandedNodeId TypeDefinition { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AddNodesItem;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AddNodesItem_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AddNodesItem_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteExpandedNodeId("ParentNodeId", ParentNodeId);
            encoder.WriteNodeId("ReferenceTypeId", ReferenceTypeId);
            encoder.WriteExpandedNodeId("RequestedNewNodeId", RequestedNewNodeId);
            encoder.WriteQualifiedName("BrowseName", BrowseName);
            encoder.WriteEnumerated("NodeClass", NodeClass);
            encoder.WriteExtensionObject("NodeAttributes", NodeAttributes);
            encoder.WriteExpandedNodeId("TypeDefinition", TypeDefinition);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ParentNodeId = decoder.ReadExpandedNodeId("ParentNodeId");
            ReferenceTypeId = decoder.ReadNodeId("ReferenceTypeId");
            RequestedNewNodeId = decoder.ReadExpandedNodeId("RequestedNewNodeId");
            BrowseName = decoder.ReadQualifiedName("BrowseName");
            NodeClass = decoder.ReadEnumerated<NodeClass>("NodeClass");
            NodeAttributes = decoder.ReadExtensionObject("NodeAttributes");
            TypeDefinition = decoder.ReadExpandedNodeId("TypeDefinition");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not AddNodesItem value)
            {
                return false;
            }

            if (ParentNodeId != value.ParentNodeId) return false;
            if (ReferenceTypeId != value.ReferenceTypeId) return false;
            if (RequestedNewNodeId != value.RequestedNewNodeId) return false;
            if (BrowseName != value.BrowseName) return false;
            if (NodeClass != value.NodeClass) return false;
            if (NodeAttributes != value.NodeAttributes) return false;
            if (TypeDefinition != value.TypeDefinition) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (AddNodesItem)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region AddNodesResult Class
    /// <summary>
    /// The AddNodesResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AddNodesResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AddNodesResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The AddedNodeId field.</summary>
        [DataTypeField(Order = 1)]
        public NodeId AddedNodeId { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AddNodesResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AddNodesResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AddNodesResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteNodeId("AddedNodeId", AddedNodeId);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            AddedNodeId = decoder.ReadNodeId("AddedNodeId");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not AddNodesResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (AddedNodeId != value.AddedNodeId) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (AddNodesResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region AddReferencesItem Class
    /// <summary>
    /// The AddReferencesItem structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AddReferencesItem : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AddReferencesItem()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The SourceNodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId SourceNodeId { get; set; }

        /// <summary>The ReferenceTypeId field.</summary>
        [DataTypeField(Order = 1)]
        public NodeId ReferenceTypeId { get; set; }

        /// <summary>The IsForward field.</summary>
        [DataTypeField(Order = 2)]
        public bool IsForward { get; set; }

        /// <summary>The TargetServerUri field.</summary>
        [DataTypeField(Order = 3)]
        public string TargetServerUri { get; set; }

        /// <summary>The TargetNodeId field.</summary>
        [DataTypeField(Order = 4)]
        public ExpandedNodeId TargetNodeId { get; set; }

        /// <summary>The TargetNodeClass field.</summary>
        [DataTypeField(Order = 5)]
        public NodeClass TargetNodeClass { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AddReferencesItem;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AddReferencesItem_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AddReferencesItem_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("SourceNodeId", SourceNodeId);
            encoder.WriteNodeId("ReferenceTypeId", ReferenceTypeId);
            encoder.WriteBoolean("IsForward", IsForward);
            encoder.WriteString("TargetServerUri", TargetServerUri);
            encoder.WriteExpandedNodeId("TargetNodeId", TargetNodeId);
            encoder.WriteEnumerated("TargetNodeClass", TargetNodeClass);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SourceNodeId = decoder.ReadNodeId("SourceNodeId");
            ReferenceTypeId = decoder.ReadNodeId("ReferenceTypeId");
            IsForward = decoder.ReadBoolean("IsForward");
            TargetServerUri = decoder.ReadString("TargetServerUri");
            TargetNodeId = decoder.ReadExpandedNodeId("TargetNodeId");
            TargetNodeClass = decoder.ReadEnumerated<NodeClass>("TargetNodeClass");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not AddReferencesItem value)
            {
                return false;
            }

            if (SourceNodeId != value.SourceNodeId) return false;
            if (ReferenceTypeId != value.ReferenceTypeId) return false;
            if (IsForward != value.IsForward) return false;
            if (TargetServerUri != value.TargetServerUri) return false;
            if (TargetNodeId != value.TargetNodeId) return false;
            if (TargetNodeClass != value.TargetNodeClass) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (AddReferencesItem)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region AdditionalParametersType Class
    /// <summary>
    /// The AdditionalParametersType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AdditionalParametersType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AdditionalParametersType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Parameters field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<KeyValuePair> Parameters { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AdditionalParametersType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AdditionalParametersType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AdditionalParametersType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("Parameters", Parameters);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Parameters = decoder.ReadEncodeableArray<KeyValuePair>("Parameters");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not AdditionalParametersType value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(Parameters, value.Parameters)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (AdditionalParametersType)MemberwiseClone();
            clone.Parameters = DataTypeUtils.Clone(Parameters);
            return clone;
        }
        #endregion
    }
    #endregion

    #region AggregateConfiguration Class
    /// <summary>
    /// The AggregateConfiguration structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AggregateConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AggregateConfiguration()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The UseServerCapabilitiesDefaults field.</summary>
        [DataTypeField(Order = 0)]
        public bool UseServerCapabilitiesDefaults { get; set; }

        /// <summary>The TreatUncertainAsBad field.</summary>
        [DataTypeField(Order = 1)]
        public bool TreatUncertainAsBad { get; set; }

        /// <summary>The PercentDataBad field.</summary>
        [DataTypeField(Order = 2)]
        public byte PercentDataBad { get; set; }

        /// <summary>The PercentDataGood field.</summary>
        [DataTypeField(Order = 3)]
        public byte PercentDataGood { get; set; }

        /// <summary>The UseSlopedExtrapolation field.</summary>
        [DataTypeField(Order = 4)]
        public bool UseSlopedExtrapolation { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AggregateConfiguration;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AggregateConfiguration_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AggregateConfiguration_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteBoolean("UseServerCapabilitiesDefaults", UseServerCapabilitiesDefaults);
            encoder.WriteBoolean("TreatUncertainAsBad", TreatUncertainAsBad);
            encoder.WriteByte("PercentDataBad", PercentDataBad);
            encoder.WriteByte("PercentDataGood", PercentDataGood);
            encoder.WriteBoolean("UseSlopedExtrapolation", UseSlopedExtrapolation);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            UseServerCapabilitiesDefaults = decoder.ReadBoolean("UseServerCapabilitiesDefaults");
            TreatUncertainAsBad = decoder.ReadBoolean("TreatUncertainAsBad");
            PercentDataBad = decoder.ReadByte("PercentDataBad");
            PercentDataGood = decoder.ReadByte("PercentDataGood");
            UseSlopedExtrapolation = decoder.ReadBoolean("UseSlopedExtrapolation");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not AggregateConfiguration value)
            {
                return false;
            }

            if (UseServerCapabilitiesDefaults != value.UseServerCapabilitiesDefaults) return false;
            if (TreatUncertainAsBad != value.TreatUncertainAsBad) return false;
            if (PercentDataBad != value.PercentDataBad) return false;
            if (PercentDataGood != value.PercentDataGood) return false;
            if (UseSlopedExtrapolation != value.UseSlopedExtrapolation) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (AggregateConfiguration)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region AliasNameDataType Class
    /// <summary>
    /// The AliasNameDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AliasNameDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AliasNameDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The AliasName field.</summary>
        [DataTypeField(Order = 0)]
        public QualifiedName AliasName { get; set; }

        /// <summary>The ReferencedNodes field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<ExpandedNodeId> ReferencedNodes { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AliasNameDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AliasNameDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AliasNameDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteQualifiedName("AliasName", AliasName);
            encoder.WriteExpandedNodeIdArray("ReferencedNodes", ReferencedNodes);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            AliasName = decoder.ReadQualifiedName("AliasName");
            ReferencedNodes = decoder.ReadExpandedNodeIdArray("ReferencedNodes");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not AliasNameDataType value)
            {
                return false;
            }

            if (AliasName != value.AliasName) return false;
            if (ReferencedNodes != value.ReferencedNodes) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (AliasNameDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region AliasNameVerboseDataType Class
    /// <summary>
    /// The AliasNameVerboseDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AliasNameVerboseDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AliasNameVerboseDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The AliasName field.</summary>
        [DataTypeField(Order = 0)]
        public QualifiedName AliasName { get; set; }

        /// <summary>The ReferencedNodes field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<ExpandedNodeId> ReferencedNodes { get; set; }

        /// <summary>The ServerUris field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<string> ServerUris { get; set; }

        /// <summary>The AliasNameCategoryId field.</summary>
        [DataTypeField(Order = 3)]
        public NodeId AliasNameCategoryId { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AliasNameVerboseDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AliasNameVerboseDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AliasNameVerboseDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteQualifiedName("AliasName", AliasName);
            encoder.WriteExpandedNodeIdArray("ReferencedNodes", ReferencedNodes);
            encoder.WriteStringArray("ServerUris", ServerUris);
            encoder.WriteNodeId("AliasNameCategoryId", AliasNameCategoryId);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            AliasName = decoder.ReadQualifiedName("AliasName");
            ReferencedNodes = decoder.ReadExpandedNodeIdArray("ReferencedNodes");
            ServerUris = decoder.ReadStringArray("ServerUris");
            AliasNameCategoryId = decoder.ReadNodeId("AliasNameCategoryId");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not AliasNameVerboseDataType value)
            {
                return false;
            }

            if (AliasName != value.AliasName) return false;
            if (ReferencedNodes != value.ReferencedNodes) return false;
            if (ServerUris != value.ServerUris) return false;
            if (AliasNameCategoryId != value.AliasNameCategoryId) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (AliasNameVerboseDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region AnonymousIdentityToken Class
    /// <summary>
    /// The AnonymousIdentityToken structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AnonymousIdentityToken : UserIdentityToken
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AnonymousIdentityToken()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.AnonymousIdentityToken;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.AnonymousIdentityToken_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.AnonymousIdentityToken_Encoding_DefaultXml;

        /// <summary>The id of the JSON encoding.</summary>
        public override ExpandedNodeId JsonEncodingId => ObjectIds.AnonymousIdentityToken_Encoding_DefaultJson;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not AnonymousIdentityToken value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (AnonymousIdentityToken)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ApplicationDescription Class
    /// <summary>
    /// The ApplicationDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ApplicationDescription : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ApplicationDescription()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ApplicationUri field.</summary>
        [DataTypeField(Order = 0)]
        public string ApplicationUri { get; set; }

        /// <summary>The ProductUri field.</summary>
        [DataTypeField(Order = 1)]
        public string ProductUri { get; set; }

        /// <summary>The ApplicationName field.</summary>
        [DataTypeField(Order = 2)]
        public LocalizedText ApplicationName { get; set; }

        /// <summary>The ApplicationType field.</summary>
        [DataTypeField(Order = 3)]
        public ApplicationType ApplicationType { get; set; }

        /// <summary>The GatewayServerUri field.</summary>
        [DataTypeField(Order = 4)]
        public string GatewayServerUri { get; set; }

        /// <summary>The DiscoveryProfileUri field.</summary>
        [DataTypeField(Order = 5)]
        public string DiscoveryProfileUri { get; set; }

        /// <summary>The DiscoveryUrls field.</summary>
        [DataTypeField(Order = 6)]
        public ArrayOf<string> DiscoveryUrls { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ApplicationDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ApplicationDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ApplicationDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("ApplicationUri", ApplicationUri);
            encoder.WriteString("ProductUri", ProductUri);
            encoder.WriteLocalizedText("ApplicationName", ApplicationName);
            encoder.WriteEnumerated("ApplicationType", ApplicationType);
            encoder.WriteString("GatewayServerUri", GatewayServerUri);
            encoder.WriteString("DiscoveryProfileUri", DiscoveryProfileUri);
            encoder.WriteStringArray("DiscoveryUrls", DiscoveryUrls);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ApplicationUri = decoder.ReadString("ApplicationUri");
            ProductUri = decoder.ReadString("ProductUri");
            ApplicationName = decoder.ReadLocalizedText("ApplicationName");
            ApplicationType = decoder.ReadEnumerated<ApplicationType>("ApplicationType");
            GatewayServerUri = decoder.ReadString("GatewayServerUri");
            DiscoveryProfileUri = decoder.ReadString("DiscoveryProfileUri");
            DiscoveryUrls = decoder.ReadStringArray("DiscoveryUrls");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ApplicationDescription value)
            {
                return false;
            }

            if (ApplicationUri != value.ApplicationUri) return false;
            if (ProductUri != value.ProductUri) return false;
            if (ApplicationName != value.ApplicationName) return false;
            if (ApplicationType != value.ApplicationType) return false;
            if (GatewayServerUri != value.GatewayServerUri) return false;
            if (DiscoveryProfileUri != value.DiscoveryProfileUri) return false;
            if (DiscoveryUrls != value.DiscoveryUrls) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ApplicationDescription)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region Argument Class
    /// <summary>
    /// The Argument structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class Argument : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public Argument()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The DataType field.</summary>
        [DataTypeField(Order = 1)]
        public NodeId DataType { get; set; }

        /// <summary>The ValueRank field.</summary>
        [DataTypeField(Order = 2)]
        public int ValueRank { get; set; }

        /// <summary>The ArrayDimensions field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<uint> ArrayDimensions { get; set; }

        /// <summary>The Description field.</summary>
        [DataTypeField(Order = 4)]
        public LocalizedText Description { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.Argument;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.Argument_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.Argument_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteNodeId("DataType", DataType);
            encoder.WriteInt32("ValueRank", ValueRank);
            encoder.WriteUInt32Array("ArrayDimensions", ArrayDimensions);
            encoder.WriteLocalizedText("Description", Description);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            DataType = decoder.ReadNodeId("DataType");
            ValueRank = decoder.ReadInt32("ValueRank");
            ArrayDimensions = decoder.ReadUInt32Array("ArrayDimensions");
            Description = decoder.ReadLocalizedText("Description");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not Argument value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (DataType != value.DataType) return false;
            if (ValueRank != value.ValueRank) return false;
            if (ArrayDimensions != value.ArrayDimensions) return false;
            if (Description != value.Description) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (Argument)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowseDescription Class
    /// <summary>
    /// The BrowseDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowseDescription : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowseDescription()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId NodeId { get; set; }

        /// <summary>The BrowseDirection field.</summary>
        [DataTypeField(Order = 1)]
        public BrowseDirection BrowseDirection { get; set; }

        /// <summary>The ReferenceTypeId field.</summary>
        [DataTypeField(Order = 2)]
        public NodeId ReferenceTypeId { get; set; }

        /// <summary>The IncludeSubtypes field.</summary>
        [DataTypeField(Order = 3)]
        public bool IncludeSubtypes { get; set; }

        /// <summary>The NodeClassMask field.</summary>
        [DataTypeField(Order = 4)]
        public uint NodeClassMask { get; set; }

        /// <summary>The ResultMask field.</summary>
        [DataTypeField(Order = 5)]
        public uint ResultMask { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowseDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowseDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowseDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("NodeId", NodeId);
            encoder.WriteEnumerated("BrowseDirection", BrowseDirection);
            encoder.WriteNodeId("ReferenceTypeId", ReferenceTypeId);
            encoder.WriteBoolean("IncludeSubtypes", IncludeSubtypes);
            encoder.WriteUInt32("NodeClassMask", NodeClassMask);
            encoder.WriteUInt32("ResultMask", ResultMask);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadNodeId("NodeId");
            BrowseDirection = decoder.ReadEnumerated<BrowseDirection>("BrowseDirection");
            ReferenceTypeId = decoder.ReadNodeId("ReferenceTypeId");
            IncludeSubtypes = decoder.ReadBoolean("IncludeSubtypes");
            NodeClassMask = decoder.ReadUInt32("NodeClassMask");
            ResultMask = decoder.ReadUInt32("ResultMask");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not BrowseDescription value)
            {
                return false;
            }

            if (NodeId != value.NodeId) return false;
            if (BrowseDirection != value.BrowseDirection) return false;
            if (ReferenceTypeId != value.ReferenceTypeId) return false;
            if (IncludeSubtypes != value.IncludeSubtypes) return false;
            if (NodeClassMask != value.NodeClassMask) return false;
            if (ResultMask != value.ResultMask) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (BrowseDescription)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowsePath Class
    /// <summary>
    /// The BrowsePath structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowsePath : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowsePath()
        {
            RelativePath = new RelativePath();
        }
        #endregion

        #region Public Properties
        /// <summary>The StartingNode field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId StartingNode { get; set; }

        /// <summary>The RelativePath field.</summary>
        [DataTypeField(Order = 1)]
        public RelativePath RelativePath { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowsePath;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowsePath_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowsePath_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("StartingNode", StartingNode);
            encoder.WriteEncodeable("RelativePath", RelativePath);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StartingNode = decoder.ReadNodeId("StartingNode");
            RelativePath = decoder.ReadEncodeable<RelativePath>("RelativePath");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not BrowsePath value)
            {
                return false;
            }

            if (StartingNode != value.StartingNode) return false;
            if (!DataTypeUtils.IsEqual(RelativePath, value.RelativePath)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (BrowsePath)MemberwiseClone();
            clone.RelativePath = DataTypeUtils.Clone(RelativePath);
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowsePathResult Class
    /// <summary>
    /// The BrowsePathResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowsePathResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowsePathResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The Targets field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<BrowsePathTarget> Targets { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowsePathResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowsePathResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowsePathResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteEncodeableArray("Targets", Targets);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            Targets = decoder.ReadEncodeableArray<BrowsePathTarget>("Targets");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not BrowsePathResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (!DataTypeUtils.IsEqual(Targets, value.Targets)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (BrowsePathResult)MemberwiseClone();
            clone.Targets = DataTypeUtils.Clone(Targets);
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowsePathTarget Class
    /// <summary>
    /// The BrowsePathTarget structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowsePathTarget : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowsePathTarget()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The TargetId field.</summary>
        [DataTypeField(Order = 0)]
        public ExpandedNodeId TargetId { get; set; }

        /// <summary>The RemainingPathIndex field.</summary>
        [DataTypeField(Order = 1)]
        public uint RemainingPathIndex { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowsePathTarget;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowsePathTarget_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowsePathTarget_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteExpandedNodeId("TargetId", TargetId);
            encoder.WriteUInt32("RemainingPathIndex", RemainingPathIndex);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TargetId = decoder.ReadExpandedNodeId("TargetId");
            RemainingPathIndex = decoder.ReadUInt32("RemainingPathIndex");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not BrowsePathTarget value)
            {
                return false;
            }

            if (TargetId != value.TargetId) return false;
            if (RemainingPathIndex != value.RemainingPathIndex) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (BrowsePathTarget)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowseResult Class
    /// <summary>
    /// The BrowseResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowseResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowseResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The ContinuationPoint field.</summary>
        [DataTypeField(Order = 1)]
        public ByteString ContinuationPoint { get; set; }

        /// <summary>The References field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<ReferenceDescription> References { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowseResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowseResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowseResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteByteString("ContinuationPoint", ContinuationPoint);
            encoder.WriteEncodeableArray("References", References);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            ContinuationPoint = decoder.ReadByteString("ContinuationPoint");
            References = decoder.ReadEncodeableArray<ReferenceDescription>("References");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not BrowseResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (ContinuationPoint != value.ContinuationPoint) return false;
            if (!DataTypeUtils.IsEqual(References, value.References)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (BrowseResult)MemberwiseClone();
            clone.References = DataTypeUtils.Clone(References);
            return clone;
        }
        #endregion
    }
    #endregion

    #region BuildInfo Class
    /// <summary>
    /// The BuildInfo structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BuildInfo : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BuildInfo()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ProductUri field.</summary>
        [DataTypeField(Order = 0)]
        public string ProductUri { get; set; }

        /// <summary>The ManufacturerName field.</summary>
        [DataTypeField(Order = 1)]
        public string ManufacturerName { get; set; }

        /// <summary>The ProductName field.</summary>
        [DataTypeField(Order = 2)]
        public string ProductName { get; set; }

        /// <summary>The SoftwareVersion field.</summary>
        [DataTypeField(Order = 3)]
        public string SoftwareVersion { get; set; }

        /// <summary>The BuildNumber field.</summary>
        [DataTypeField(Order = 4)]
        public string BuildNumber { get; set; }

        /// <summary>The BuildDate field.</summary>
        [DataTypeField(Order = 5)]
        public DateTimeUtc BuildDate { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BuildInfo;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BuildInfo_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BuildInfo_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("ProductUri", ProductUri);
            encoder.WriteString("ManufacturerName", ManufacturerName);
            encoder.WriteString("ProductName", ProductName);
            encoder.WriteString("SoftwareVersion", SoftwareVersion);
            encoder.WriteString("BuildNumber", BuildNumber);
            encoder.WriteDateTime("BuildDate", BuildDate);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ProductUri = decoder.ReadString("ProductUri");
            ManufacturerName = decoder.ReadString("ManufacturerName");
            ProductName = decoder.ReadString("ProductName");
            SoftwareVersion = decoder.ReadString("SoftwareVersion");
            BuildNumber = decoder.ReadString("BuildNumber");
            BuildDate = decoder.ReadDateTime("BuildDate");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not BuildInfo value)
            {
                return false;
            }

            if (ProductUri != value.ProductUri) return false;
            if (ManufacturerName != value.ManufacturerName) return false;
            if (ProductName != value.ProductName) return false;
            if (SoftwareVersion != value.SoftwareVersion) return false;
            if (BuildNumber != value.BuildNumber) return false;
            if (BuildDate != value.BuildDate) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (BuildInfo)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region CallMethodRequest Class
    /// <summary>
    /// The CallMethodRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CallMethodRequest : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CallMethodRequest()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ObjectId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId ObjectId { get; set; }

        /// <summary>The MethodId field.</summary>
        [DataTypeField(Order = 1)]
        public NodeId MethodId { get; set; }

        /// <summary>The InputArguments field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<Variant> InputArguments { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CallMethodRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CallMethodRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CallMethodRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("ObjectId", ObjectId);
            encoder.WriteNodeId("MethodId", MethodId);
            encoder.WriteVariantArray("InputArguments", InputArguments);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ObjectId = decoder.ReadNodeId("ObjectId");
            MethodId = decoder.ReadNodeId("MethodId");
            InputArguments = decoder.ReadVariantArray("InputArguments");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not CallMethodRequest value)
            {
                return false;
            }

            if (ObjectId != value.ObjectId) return false;
            if (MethodId != value.MethodId) return false;
            if (InputArguments != value.InputArguments) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (CallMethodRequest)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region CallMethodResult Class
    /// <summary>
    /// The CallMethodResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CallMethodResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CallMethodResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The InputArgumentResults field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> InputArgumentResults { get; set; }

        /// <summary>The InputArgumentDiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> InputArgumentDiagnosticInfos { get; set; }

        /// <summary>The OutputArguments field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<Variant> OutputArguments { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CallMethodResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CallMethodResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CallMethodResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteStatusCodeArray("InputArgumentResults", InputArgumentResults);
            encoder.WriteDiagnosticInfoArray("InputArgumentDiagnosticInfos", InputArgumentDiagnosticInfos);
            encoder.WriteVariantArray("OutputArguments", OutputArguments);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            InputArgumentResults = decoder.ReadStatusCodeArray("InputArgumentResults");
            InputArgumentDiagnosticInfos = decoder.ReadDiagnosticInfoArray("InputArgumentDiagnosticInfos");
            OutputArguments = decoder.ReadVariantArray("OutputArguments");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not CallMethodResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (InputArgumentResults != value.InputArgumentResults) return false;
            if (InputArgumentDiagnosticInfos != value.InputArgumentDiagnosticInfos) return false;
            if (OutputArguments != value.OutputArguments) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (CallMethodResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ChannelSecurityToken Class
    /// <summary>
    /// The ChannelSecurityToken structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ChannelSecurityToken : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ChannelSecurityToken()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ChannelId field.</summary>
        [DataTypeField(Order = 0)]
        public uint ChannelId { get; set; }

        /// <summary>The TokenId field.</summary>
        [DataTypeField(Order = 1)]
        public uint TokenId { get; set; }

        /// <summary>The CreatedAt field.</summary>
        [DataTypeField(Order = 2)]
        public DateTimeUtc CreatedAt { get; set; }

        /// <summary>The RevisedLifetime field.</summary>
        [DataTypeField(Order = 3)]
        public uint RevisedLifetime { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ChannelSecurityToken;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ChannelSecurityToken_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ChannelSecurityToken_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("ChannelId", ChannelId);
            encoder.WriteUInt32("TokenId", TokenId);
            encoder.WriteDateTime("CreatedAt", CreatedAt);
            encoder.WriteUInt32("RevisedLifetime", RevisedLifetime);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ChannelId = decoder.ReadUInt32("ChannelId");
            TokenId = decoder.ReadUInt32("TokenId");
            CreatedAt = decoder.ReadDateTime("CreatedAt");
            RevisedLifetime = decoder.ReadUInt32("RevisedLifetime");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ChannelSecurityToken value)
            {
                return false;
            }

            if (ChannelId != value.ChannelId) return false;
            if (TokenId != value.TokenId) return false;
            if (CreatedAt != value.CreatedAt) return false;
            if (RevisedLifetime != value.RevisedLifetime) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ChannelSecurityToken)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ConfigurationUpdateTargetType Class
    /// <summary>
    /// The ConfigurationUpdateTargetType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ConfigurationUpdateTargetType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ConfigurationUpdateTargetType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Path field.</summary>
        [DataTypeField(Order = 0)]
        public string Path { get; set; }

        /// <summary>The UpdateType field.</summary>
        [DataTypeField(Order = 1)]
        public ConfigurationUpdateType UpdateType { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ConfigurationUpdateTargetType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ConfigurationUpdateTargetType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ConfigurationUpdateTargetType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Path", Path);
            encoder.WriteEnumerated("UpdateType", UpdateType);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Path = decoder.ReadString("Path");
            UpdateType = decoder.ReadEnumerated<ConfigurationUpdateType>("UpdateType");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ConfigurationUpdateTargetType value)
            {
                return false;
            }

            if (Path != value.Path) return false;
            if (UpdateType != value.UpdateType) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ConfigurationUpdateTargetType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ConfigurationVersionDataType Class
    /// <summary>
    /// The ConfigurationVersionDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ConfigurationVersionDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ConfigurationVersionDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The MajorVersion field.</summary>
        [DataTypeField(Order = 0)]
        public uint MajorVersion { get; set; }

        /// <summary>The MinorVersion field.</summary>
        [DataTypeField(Order = 1)]
        public uint MinorVersion { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ConfigurationVersionDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ConfigurationVersionDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ConfigurationVersionDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("MajorVersion", MajorVersion);
            encoder.WriteUInt32("MinorVersion", MinorVersion);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            MajorVersion = decoder.ReadUInt32("MajorVersion");
            MinorVersion = decoder.ReadUInt32("MinorVersion");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ConfigurationVersionDataType value)
            {
                return false;
            }

            if (MajorVersion != value.MajorVersion) return false;
            if (MinorVersion != value.MinorVersion) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ConfigurationVersionDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ContentFilterElementResult Class
    /// <summary>
    /// The ContentFilterElementResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ContentFilterElementResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ContentFilterElementResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The OperandStatusCodes field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> OperandStatusCodes { get; set; }

        /// <summary>The OperandDiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> OperandDiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ContentFilterElementResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ContentFilterElementResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ContentFilterElementResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteStatusCodeArray("OperandStatusCodes", OperandStatusCodes);
            encoder.WriteDiagnosticInfoArray("OperandDiagnosticInfos", OperandDiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            OperandStatusCodes = decoder.ReadStatusCodeArray("OperandStatusCodes");
            OperandDiagnosticInfos = decoder.ReadDiagnosticInfoArray("OperandDiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ContentFilterElementResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (OperandStatusCodes != value.OperandStatusCodes) return false;
            if (OperandDiagnosticInfos != value.OperandDiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ContentFilterElementResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ContentFilterResult Class
    /// <summary>
    /// The ContentFilterResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ContentFilterResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ContentFilterResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ElementResults field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<ContentFilterElementResult> ElementResults { get; set; }

        /// <summary>The ElementDiagnosticInfos field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<DiagnosticInfo> ElementDiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ContentFilterResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ContentFilterResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ContentFilterResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("ElementResults", ElementResults);
            encoder.WriteDiagnosticInfoArray("ElementDiagnosticInfos", ElementDiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ElementResults = decoder.ReadEncodeableArray<ContentFilterElementResult>("ElementResults");
            ElementDiagnosticInfos = decoder.ReadDiagnosticInfoArray("ElementDiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ContentFilterResult value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(ElementResults, value.ElementResults)) return false;
            if (ElementDiagnosticInfos != value.ElementDiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ContentFilterResult)MemberwiseClone();
            clone.ElementResults = DataTypeUtils.Clone(ElementResults);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DataChangeNotification Class
    /// <summary>
    /// The DataChangeNotification structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DataChangeNotification : NotificationData
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DataChangeNotification()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The MonitoredItems field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<MonitoredItemNotification> MonitoredItems { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.DataChangeNotification;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.DataChangeNotification_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.DataChangeNotification_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("MonitoredItems", MonitoredItems);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            MonitoredItems = decoder.ReadEncodeableArray<MonitoredItemNotification>("MonitoredItems");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not DataChangeNotification value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(MonitoredItems, value.MonitoredItems)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (DataChangeNotification)base.Clone();
            clone.MonitoredItems = DataTypeUtils.Clone(MonitoredItems);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DataSetMetaDataType Class
    /// <summary>
    /// The DataSetMetaDataType structure.
    /// </summary>
    [DataType(Namespace = Opc.Ua.Namespaces.OpcUaXsd)]
    public partial class DataSetMetaDataType : DataTypeSchemaHeader
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DataSetMetaDataType()
        {
            ConfigurationVersion = new ConfigurationVersionDataType();
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The Description field.</summary>
        [DataTypeField(Order = 1)]
        public LocalizedText Description { get; set; }

        /// <summary>The Fields field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<FieldMetaData> Fields { get; set; }

        /// <summary>The DataSetClassId field.</summary>
        [DataTypeField(Order = 3)]
        public Uuid DataSetClassId { get; set; }

        /// <summary>The ConfigurationVersion field.</summary>
        [DataTypeField(Order = 4)]
        public ConfigurationVersionDataType ConfigurationVersion { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.DataSetMetaDataType;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.DataSetMetaDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.DataSetMetaDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Opc.Ua.Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteLocalizedText("Description", Description);
            encoder.WriteEncodeableArray("Fields", Fields);
            encoder.WriteGuid("DataSetClassId", DataSetClassId);
            encoder.WriteEncodeable("ConfigurationVersion", ConfigurationVersion);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Opc.Ua.Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            Description = decoder.ReadLocalizedText("Description");
            Fields = decoder.ReadEncodeableArray<FieldMetaData>("Fields");
            DataSetClassId = decoder.ReadGuid("DataSetClassId");
            ConfigurationVersion = decoder.ReadEncodeable<ConfigurationVersionDataType>("ConfigurationVersion");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not DataSetMetaDataType value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (Description != value.Description) return false;
            if (!DataTypeUtils.IsEqual(Fields, value.Fields)) return false;
            if (DataSetClassId != value.DataSetClassId) return false;
            if (!DataTypeUtils.IsEqual(ConfigurationVersion, value.ConfigurationVersion)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (DataSetMetaDataType)base.Clone();
            clone.Fields = DataTypeUtils.Clone(Fields);
            clone.ConfigurationVersion = DataTypeUtils.Clone(ConfigurationVersion);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DataSetReaderDataType Class
    /// <summary>
    /// The DataSetReaderDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DataSetReaderDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DataSetReaderDataType()
        {
            DataSetMetaData = new DataSetMetaDataType();
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The Enabled field.</summary>
        [DataTypeField(Order = 1)]
        public bool Enabled { get; set; }

        /// <summary>The PublisherId field.</summary>
        [DataTypeField(Order = 2)]
        public Variant PublisherId { get; set; }

        /// <summary>The WriterGroupId field.</summary>
        [DataTypeField(Order = 3)]
        public ushort WriterGroupId { get; set; }

        /// <summary>The DataSetWriterId field.</summary>
        [DataTypeField(Order = 4)]
        public ushort DataSetWriterId { get; set; }

        /// <summary>The DataSetMetaData field.</summary>
        [DataTypeField(Order = 5)]
        public DataSetMetaDataType DataSetMetaData { get; set; }

        /// <summary>The DataSetFieldContentMask field.</summary>
        [DataTypeField(Order = 6)]
        public uint DataSetFieldContentMask { get; set; }

        /// <summary>The MessageReceiveTimeout field.</summary>
        [DataTypeField(Order = 7)]
        public double MessageReceiveTimeout { get; set; }

        /// <summary>The KeyFrameCount field.</summary>
        [DataTypeField(Order = 8)]
        public uint KeyFrameCount { get; set; }

        /// <summary>The HeaderLayoutUri field.</summary>
        [DataTypeField(Order = 9)]
        public string HeaderLayoutUri { get; set; }

        /// <summary>The SecurityMode field.</summary>
        [DataTypeField(Order = 10)]
        public MessageSecurityMode SecurityMode { get; set; }

        /// <summary>The SecurityGroupId field.</summary>
        [DataTypeField(Order = 11)]
        public string SecurityGroupId { get; set; }

        /// <summary>The SecurityKeyServices field.</summary>
        [DataTypeField(Order = 12)]
        public ArrayOf<EndpointDescription> SecurityKeyServices { get; set; }

        /// <summary>The DataSetReaderProperties field.</summary>
        [DataTypeField(Order = 13)]
        public ArrayOf<KeyValuePair> DataSetReaderProperties { get; set; }

        /// <summary>The TransportSettings field.</summary>
        [DataTypeField(Order = 14)]
        public ExtensionObject TransportSettings { get; set; }

        /// <summary>The MessageSettings field.</summary>
        [DataTypeField(Order = 15)]
        public ExtensionObject MessageSettings { get; set; }

        /// <summary>The SubscribedDataSet field.</summary>
        [DataTypeField(Order = 16)]
        public ExtensionObject SubscribedDataSet { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DataSetReaderDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DataSetReaderDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DataSetReaderDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteBoolean("Enabled", Enabled);
            encoder.WriteVariant("PublisherId", PublisherId);
            encoder.WriteUInt16("WriterGroupId", WriterGroupId);
            encoder.WriteUInt16("DataSetWriterId", DataSetWriterId);
            encoder.WriteEncodeable("DataSetMetaData", DataSetMetaData);
            encoder.WriteUInt32("DataSetFieldContentMask", DataSetFieldContentMask);
            encoder.WriteDouble("MessageReceiveTimeout", MessageReceiveTimeout);
            encoder.WriteUInt32("KeyFrameCount", KeyFrameCount);
            encoder.WriteString("HeaderLayoutUri", HeaderLayoutUri);
            encoder.WriteEnumerated("SecurityMode", SecurityMode);
            encoder.WriteString("SecurityGroupId", SecurityGroupId);
            encoder.WriteEncodeableArray("SecurityKeyServices", SecurityKeyServices);
            encoder.WriteEncodeableArray("DataSetReaderProperties", DataSetReaderProperties);
            encoder.WriteExtensionObject("TransportSettings", TransportSettings);
            encoder.WriteExtensionObject("MessageSettings", MessageSettings);
            encoder.WriteExtensionObject("SubscribedDataSet", SubscribedDataSet);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            Enabled = decoder.ReadBoolean("Enabled");
            PublisherId = decoder.ReadVariant("PublisherId");
            WriterGroupId = decoder.ReadUInt16("WriterGroupId");
            DataSetWriterId = decoder.ReadUInt16("DataSetWriterId");
            DataSetMetaData = decoder.ReadEncodeable<DataSetMetaDataType>("DataSetMetaData");
            DataSetFieldContentMask = decoder.ReadUInt32("DataSetFieldContentMask");
            MessageReceiveTimeout = decoder.ReadDouble("MessageReceiveTimeout");
            KeyFrameCount = decoder.ReadUInt32("KeyFrameCount");
            HeaderLayoutUri = decoder.ReadString("HeaderLayoutUri");
            SecurityMode = decoder.ReadEnumerated<MessageSecurityMode>("SecurityMode");
            SecurityGroupId = decoder.ReadString("SecurityGroupId");
            SecurityKeyServices = decoder.ReadEncodeableArray<EndpointDescription>("SecurityKeyServices");
            DataSetReaderProperties = decoder.ReadEncodeableArray<KeyValuePair>("DataSetReaderProperties");
            TransportSettings = decoder.ReadExtensionObject("TransportSettings");
            MessageSettings = decoder.ReadExtensionObject("MessageSettings");
            SubscribedDataSet = decoder.ReadExtensionObject("SubscribedDataSet");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DataSetReaderDataType value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (Enabled != value.Enabled) return false;
            if (PublisherId != value.PublisherId) return false;
            if (WriterGroupId != value.WriterGroupId) return false;
            if (DataSetWriterId != value.DataSetWriterId) return false;
            if (!DataTypeUtils.IsEqual(DataSetMetaData, value.DataSetMetaData)) return false;
            if (DataSetFieldContentMask != value.DataSetFieldContentMask) return false;
            if (MessageReceiveTimeout != value.MessageReceiveTimeout) return false;
            if (KeyFrameCount != value.KeyFrameCount) return false;
            if (HeaderLayoutUri != value.HeaderLayoutUri) return false;
            if (SecurityMode != value.SecurityMode) return false;
            if (SecurityGroupId != value.SecurityGroupId) return false;
            if (!DataTypeUtils.IsEqual(SecurityKeyServices, value.SecurityKeyServices)) return false;
            if (!DataTypeUtils.IsEqual(DataSetReaderProperties, value.DataSetReaderProperties)) return false;
            if (TransportSettings != value.TransportSettings) return false;
            if (MessageSettings != value.MessageSettings) return false;
            if (SubscribedDataSet != value.SubscribedDataSet) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (DataSetReaderDataType)MemberwiseClone();
            clone.DataSetMetaData = DataTypeUtils.Clone(DataSetMetaData);
            clone.SecurityKeyServices = DataTypeUtils.Clone(SecurityKeyServices);
            clone.DataSetReaderProperties = DataTypeUtils.Clone(DataSetReaderProperties);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DataSetWriterDataType Class
    /// <summary>
    /// The DataSetWriterDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DataSetWriterDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DataSetWriterDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The Enabled field.</summary>
        [DataTypeField(Order = 1)]
        public bool Enabled { get; set; }

        /// <summary>The DataSetWriterId field.</summary>
        [DataTypeField(Order = 2)]
        public ushort DataSetWriterId { get; set; }

        /// <summary>The DataSetFieldContentMask field.</summary>
        [DataTypeField(Order = 3)]
        public uint DataSetFieldContentMask { get; set; }

        /// <summary>The KeyFrameCount field.</summary>
        [DataTypeField(Order = 4)]
        public uint KeyFrameCount { get; set; }

        /// <summary>The DataSetName field.</summary>
        [DataTypeField(Order = 5)]
        public string DataSetName { get; set; }

        /// <summary>The DataSetWriterProperties field.</summary>
        [DataTypeField(Order = 6)]
        public ArrayOf<KeyValuePair> DataSetWriterProperties { get; set; }

        /// <summary>The TransportSettings field.</summary>
        [DataTypeField(Order = 7)]
        public ExtensionObject TransportSettings { get; set; }

        /// <summary>The MessageSettings field.</summary>
        [DataTypeField(Order = 8)]
        public ExtensionObject MessageSettings { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DataSetWriterDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DataSetWriterDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DataSetWriterDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteBoolean("Enabled", Enabled);
            encoder.WriteUInt16("DataSetWriterId", DataSetWriterId);
            encoder.WriteUInt32("DataSetFieldContentMask", DataSetFieldContentMask);
            encoder.WriteUInt32("KeyFrameCount", KeyFrameCount);
            encoder.WriteString("DataSetName", DataSetName);
            encoder.WriteEncodeableArray("DataSetWriterProperties", DataSetWriterProperties);
            encoder.WriteExtensionObject("TransportSettings", TransportSettings);
            encoder.WriteExtensionObject("MessageSettings", MessageSettings);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            Enabled = decoder.ReadBoolean("Enabled");
            DataSetWriterId = decoder.ReadUInt16("DataSetWriterId");
            DataSetFieldContentMask = decoder.ReadUInt32("DataSetFieldContentMask");
            KeyFrameCount = decoder.ReadUInt32("KeyFrameCount");
            DataSetName = decoder.ReadString("DataSetName");
            DataSetWriterProperties = decoder.ReadEncodeableArray<KeyValuePair>("DataSetWriterProperties");
            TransportSettings = decoder.ReadExtensionObject("TransportSettings");
            MessageSettings = decoder.ReadExtensionObject("MessageSettings");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DataSetWriterDataType value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (Enabled != value.Enabled) return false;
            if (DataSetWriterId != value.DataSetWriterId) return false;
            if (DataSetFieldContentMask != value.DataSetFieldContentMask) return false;
            if (KeyFrameCount != value.KeyFrameCount) return false;
            if (DataSetName != value.DataSetName) return false;
            if (!DataTypeUtils.IsEqual(DataSetWriterProperties, value.DataSetWriterProperties)) return false;
            if (TransportSettings != value.TransportSettings) return false;
            if (MessageSettings != value.MessageSettings) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (DataSetWriterDataType)MemberwiseClone();
            clone.DataSetWriterProperties = DataTypeUtils.Clone(DataSetWriterProperties);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DataTypeDefinition Class
    /// <summary>
    /// The DataTypeDefinition structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DataTypeDefinition : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DataTypeDefinition()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DataTypeDefinition;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DataTypeDefinition_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DataTypeDefinition_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DataTypeDefinition value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (DataTypeDefinition)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region DataTypeDescription Class
    /// <summary>
    /// The DataTypeDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DataTypeDescription : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DataTypeDescription()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The DataTypeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId DataTypeId { get; set; }

        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 1)]
        public QualifiedName Name { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DataTypeDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DataTypeDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DataTypeDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("DataTypeId", DataTypeId);
            encoder.WriteQualifiedName("Name", Name);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            DataTypeId = decoder.ReadNodeId("DataTypeId");
            Name = decoder.ReadQualifiedName("Name");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DataTypeDescription value)
            {
                return false;
            }

            if (DataTypeId != value.DataTypeId) return false;
            if (Name != value.Name) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (DataTypeDescription)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region DataTypeSchemaHeader Class
    /// <summary>
    /// The DataTypeSchemaHeader structure.
    /// </summary>
    [DataType(Namespace = Opc.Ua.Namespaces.OpcUaXsd)]
    public partial class DataTypeSchemaHeader : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DataTypeSchemaHeader()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Namespaces field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<string> Namespaces { get; set; }

        /// <summary>The StructureDataTypes field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StructureDescription> StructureDataTypes { get; set; }

        /// <summary>The EnumDataTypes field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<EnumDescription> EnumDataTypes { get; set; }

        /// <summary>The SimpleDataTypes field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<SimpleTypeDescription> SimpleDataTypes { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DataTypeSchemaHeader;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DataTypeSchemaHeader_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DataTypeSchemaHeader_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Opc.Ua.Namespaces.OpcUaXsd);
            encoder.WriteStringArray("Namespaces", Namespaces);
            encoder.WriteEncodeableArray("StructureDataTypes", StructureDataTypes);
            encoder.WriteEncodeableArray("EnumDataTypes", EnumDataTypes);
            encoder.WriteEncodeableArray("SimpleDataTypes", SimpleDataTypes);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Opc.Ua.Namespaces.OpcUaXsd);
            Namespaces = decoder.ReadStringArray("Namespaces");
            StructureDataTypes = decoder.ReadEncodeableArray<StructureDescription>("StructureDataTypes");
            EnumDataTypes = decoder.ReadEncodeableArray<EnumDescription>("EnumDataTypes");
            SimpleDataTypes = decoder.ReadEncodeableArray<SimpleTypeDescription>("SimpleDataTypes");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DataTypeSchemaHeader value)
            {
                return false;
            }

            if (Namespaces != value.Namespaces) return false;
            if (!DataTypeUtils.IsEqual(StructureDataTypes, value.StructureDataTypes)) return false;
            if (!DataTypeUtils.IsEqual(EnumDataTypes, value.EnumDataTypes)) return false;
            if (!DataTypeUtils.IsEqual(SimpleDataTypes, value.SimpleDataTypes)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (DataTypeSchemaHeader)MemberwiseClone();
            clone.StructureDataTypes = DataTypeUtils.Clone(StructureDataTypes);
            clone.EnumDataTypes = DataTypeUtils.Clone(EnumDataTypes);
            clone.SimpleDataTypes = DataTypeUtils.Clone(SimpleDataTypes);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteNodesItem Class
    /// <summary>
    /// The DeleteNodesItem structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteNodesItem : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteNodesItem()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId NodeId { get; set; }

        /// <summary>The DeleteTargetReferences field.</summary>
        [DataTypeField(Order = 1)]
        public bool DeleteTargetReferences { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteNodesItem;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteNodesItem_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteNodesItem_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("NodeId", NodeId);
            encoder.WriteBoolean("DeleteTargetReferences", DeleteTargetReferences);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadNodeId("NodeId");
            DeleteTargetReferences = decoder.ReadBoolean("DeleteTargetReferences");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DeleteNodesItem value)
            {
                return false;
            }

            if (NodeId != value.NodeId) return false;
            if (DeleteTargetReferences != value.DeleteTargetReferences) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (DeleteNodesItem)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteReferencesItem Class
    /// <summary>
    /// The DeleteReferencesItem structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteReferencesItem : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteReferencesItem()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The SourceNodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId SourceNodeId { get; set; }

        /// <summary>The ReferenceTypeId field.</summary>
        [DataTypeField(Order = 1)]
        public NodeId ReferenceTypeId { get; set; }

        /// <summary>The IsForward field.</summary>
        [DataTypeField(Order = 2)]
        public bool IsForward { get; set; }

        /// <summary>The TargetNodeId field.</summary>
        [DataTypeField(Order = 3)]
        public ExpandedNodeId TargetNodeId { get; set; }

        /// <summary>The DeleteBidirectional field.</summary>
        [DataTypeField(Order = 4)]
        public bool DeleteBidirectional { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteReferencesItem;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteReferencesItem_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteReferencesItem_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("SourceNodeId", SourceNodeId);
            encoder.WriteNodeId("ReferenceTypeId", ReferenceTypeId);
            encoder.WriteBoolean("IsForward", IsForward);
            encoder.WriteExpandedNodeId("TargetNodeId", TargetNodeId);
            encoder.WriteBoolean("DeleteBidirectional", DeleteBidirectional);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SourceNodeId = decoder.ReadNodeId("SourceNodeId");
            ReferenceTypeId = decoder.ReadNodeId("ReferenceTypeId");
            IsForward = decoder.ReadBoolean("IsForward");
            TargetNodeId = decoder.ReadExpandedNodeId("TargetNodeId");
            DeleteBidirectional = decoder.ReadBoolean("DeleteBidirectional");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DeleteReferencesItem value)
            {
                return false;
            }

            if (SourceNodeId != value.SourceNodeId) return false;
            if (ReferenceTypeId != value.ReferenceTypeId) return false;
            if (IsForward != value.IsForward) return false;
            if (TargetNodeId != value.TargetNodeId) return false;
            if (DeleteBidirectional != value.DeleteBidirectional) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (DeleteReferencesItem)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region DiscoveryConfiguration Class
    /// <summary>
    /// The DiscoveryConfiguration structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DiscoveryConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DiscoveryConfiguration()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DiscoveryConfiguration;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DiscoveryConfiguration_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DiscoveryConfiguration_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not DiscoveryConfiguration value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (DiscoveryConfiguration)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region EUInformation Class
    /// <summary>
    /// The EUInformation structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EUInformation : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EUInformation()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NamespaceUri field.</summary>
        [DataTypeField(Order = 0)]
        public string NamespaceUri { get; set; }

        /// <summary>The UnitId field.</summary>
        [DataTypeField(Order = 1)]
        public int UnitId { get; set; }

        /// <summary>The DisplayName field.</summary>
        [DataTypeField(Order = 2)]
        public LocalizedText DisplayName { get; set; }

        /// <summary>The Description field.</summary>
        [DataTypeField(Order = 3)]
        public LocalizedText Description { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.EUInformation;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.EUInformation_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.EUInformation_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("NamespaceUri", NamespaceUri);
            encoder.WriteInt32("UnitId", UnitId);
            encoder.WriteLocalizedText("DisplayName", DisplayName);
            encoder.WriteLocalizedText("Description", Description);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NamespaceUri = decoder.ReadString("NamespaceUri");
            UnitId = decoder.ReadInt32("UnitId");
            DisplayName = decoder.ReadLocalizedText("DisplayName");
            Description = decoder.ReadLocalizedText("Description");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not EUInformation value)
            {
                return false;
            }

            if (NamespaceUri != value.NamespaceUri) return false;
            if (UnitId != value.UnitId) return false;
            if (DisplayName != value.DisplayName) return false;
            if (Description != value.Description) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (EUInformation)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region EndpointConfiguration Class
    /// <summary>
    /// The EndpointConfiguration structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EndpointConfiguration : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EndpointConfiguration()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The OperationTimeout field.</summary>
        [DataTypeField(Order = 0)]
        public int OperationTimeout { get; set; }

        /// <summary>The UseBinaryEncoding field.</summary>
        [DataTypeField(Order = 1)]
        public bool UseBinaryEncoding { get; set; }

        /// <summary>The MaxStringLength field.</summary>
        [DataTypeField(Order = 2)]
        public int MaxStringLength { get; set; }

        /// <summary>The MaxByteStringLength field.</summary>
        [DataTypeField(Order = 3)]
        public int MaxByteStringLength { get; set; }

        /// <summary>The MaxArrayLength field.</summary>
        [DataTypeField(Order = 4)]
        public int MaxArrayLength { get; set; }

        /// <summary>The MaxMessageSize field.</summary>
        [DataTypeField(Order = 5)]
        public int MaxMessageSize { get; set; }

        /// <summary>The MaxBufferSize field.</summary>
        [DataTypeField(Order = 6)]
        public int MaxBufferSize { get; set; }

        /// <summary>The ChannelLifetime field.</summary>
        [DataTypeField(Order = 7)]
        public int ChannelLifetime { get; set; }

        /// <summary>The SecurityTokenLifetime field.</summary>
        [DataTypeField(Order = 8)]
        public int SecurityTokenLifetime { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.EndpointConfiguration;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.EndpointConfiguration_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.EndpointConfiguration_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteInt32("OperationTimeout", OperationTimeout);
            encoder.WriteBoolean("UseBinaryEncoding", UseBinaryEncoding);
            encoder.WriteInt32("MaxStringLength", MaxStringLength);
            encoder.WriteInt32("MaxByteStringLength", MaxByteStringLength);
            encoder.WriteInt32("MaxArrayLength", MaxArrayLength);
            encoder.WriteInt32("MaxMessageSize", MaxMessageSize);
            encoder.WriteInt32("MaxBufferSize", MaxBufferSize);
            encoder.WriteInt32("ChannelLifetime", ChannelLifetime);
            encoder.WriteInt32("SecurityTokenLifetime", SecurityTokenLifetime);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            OperationTimeout = decoder.ReadInt32("OperationTimeout");
            UseBinaryEncoding = decoder.ReadBoolean("UseBinaryEncoding");
            MaxStringLength = decoder.ReadInt32("MaxStringLength");
            MaxByteStringLength = decoder.ReadInt32("MaxByteStringLength");
            MaxArrayLength = decoder.ReadInt32("MaxArrayLength");
            MaxMessageSize = decoder.ReadInt32("MaxMessageSize");
            MaxBufferSize = decoder.ReadInt32("MaxBufferSize");
            ChannelLifetime = decoder.ReadInt32("ChannelLifetime");
            SecurityTokenLifetime = decoder.ReadInt32("SecurityTokenLifetime");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not EndpointConfiguration value)
            {
                return false;
            }

            if (OperationTimeout != value.OperationTimeout) return false;
            if (UseBinaryEncoding != value.UseBinaryEncoding) return false;
            if (MaxStringLength != value.MaxStringLength) return false;
            if (MaxByteStringLength != value.MaxByteStringLength) return false;
            if (MaxArrayLength != value.MaxArrayLength) return false;
            if (MaxMessageSize != value.MaxMessageSize) return false;
            if (MaxBufferSize != value.MaxBufferSize) return false;
            if (ChannelLifetime != value.ChannelLifetime) return false;
            if (SecurityTokenLifetime != value.SecurityTokenLifetime) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (EndpointConfiguration)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region EndpointDescription Class
    /// <summary>
    /// The EndpointDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EndpointDescription : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EndpointDescription()
        {
            Server = new ApplicationDescription();
        }
        #endregion

        #region Public Properties
        /// <summary>The EndpointUrl field.</summary>
        [DataTypeField(Order = 0)]
        public string EndpointUrl { get; set; }

        /// <summary>The Server field.</summary>
        [DataTypeField(Order = 1)]
        public ApplicationDescription Server { get; set; }

        /// <summary>The ServerCertificate field.</summary>
        [DataTypeField(Order = 2)]
        public ByteString ServerCertificate { get; set; }

        /// <summary>The SecurityMode field.</summary>
        [DataTypeField(Order = 3)]
        public MessageSecurityMode SecurityMode { get; set; }

        /// <summary>The SecurityPolicyUri field.</summary>
        [DataTypeField(Order = 4)]
        public string SecurityPolicyUri { get; set; }

        /// <summary>The UserIdentityTokens field.</summary>
        [DataTypeField(Order = 5)]
        public ArrayOf<UserTokenPolicy> UserIdentityTokens { get; set; }

        /// <summary>The TransportProfileUri field.</summary>
        [DataTypeField(Order = 6)]
        public string TransportProfileUri { get; set; }

        /// <summary>The SecurityLevel field.</summary>
        [DataTypeField(Order = 7)]
        public byte SecurityLevel { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.EndpointDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.EndpointDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.EndpointDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("EndpointUrl", EndpointUrl);
            encoder.WriteEncodeable("Server", Server);
            encoder.WriteByteString("ServerCertificate", ServerCertificate);
            encoder.WriteEnumerated("SecurityMode", SecurityMode);
            encoder.WriteString("SecurityPolicyUri", SecurityPolicyUri);
            encoder.WriteEncodeableArray("UserIdentityTokens", UserIdentityTokens);
            encoder.WriteString("TransportProfileUri", TransportProfileUri);
            encoder.WriteByte("SecurityLevel", SecurityLevel);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            EndpointUrl = decoder.ReadString("EndpointUrl");
            Server = decoder.ReadEncodeable<ApplicationDescription>("Server");
            ServerCertificate = decoder.ReadByteString("ServerCertificate");
            SecurityMode = decoder.ReadEnumerated<MessageSecurityMode>("SecurityMode");
            SecurityPolicyUri = decoder.ReadString("SecurityPolicyUri");
            UserIdentityTokens = decoder.ReadEncodeableArray<UserTokenPolicy>("UserIdentityTokens");
            TransportProfileUri = decoder.ReadString("TransportProfileUri");
            SecurityLevel = decoder.ReadByte("SecurityLevel");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not EndpointDescription value)
            {
                return false;
            }

            if (EndpointUrl != value.EndpointUrl) return false;
            if (!DataTypeUtils.IsEqual(Server, value.Server)) return false;
            if (ServerCertificate != value.ServerCertificate) return false;
            if (SecurityMode != value.SecurityMode) return false;
            if (SecurityPolicyUri != value.SecurityPolicyUri) return false;
            if (!DataTypeUtils.IsEqual(UserIdentityTokens, value.UserIdentityTokens)) return false;
            if (TransportProfileUri != value.TransportProfileUri) return false;
            if (SecurityLevel != value.SecurityLevel) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (EndpointDescription)MemberwiseClone();
            clone.Server = DataTypeUtils.Clone(Server);
            clone.UserIdentityTokens = DataTypeUtils.Clone(UserIdentityTokens);
            return clone;
        }
        #endregion
    }
    #endregion

    #region EndpointType Class
    /// <summary>
    /// The EndpointType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EndpointType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EndpointType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The EndpointUrl field.</summary>
        [DataTypeField(Order = 0)]
        public string EndpointUrl { get; set; }

        /// <summary>The SecurityMode field.</summary>
        [DataTypeField(Order = 1)]
        public MessageSecurityMode SecurityMode { get; set; }

        /// <summary>The SecurityPolicyUri field.</summary>
        [DataTypeField(Order = 2)]
        public string SecurityPolicyUri { get; set; }

        /// <summary>The TransportProfileUri field.</summary>
        [DataTypeField(Order = 3)]
        public string TransportProfileUri { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.EndpointType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.EndpointType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.EndpointType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("EndpointUrl", EndpointUrl);
            encoder.WriteEnumerated("SecurityMode", SecurityMode);
            encoder.WriteString("SecurityPolicyUri", SecurityPolicyUri);
            encoder.WriteString("TransportProfileUri", TransportProfileUri);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            EndpointUrl = decoder.ReadString("EndpointUrl");
            SecurityMode = decoder.ReadEnumerated<MessageSecurityMode>("SecurityMode");
            SecurityPolicyUri = decoder.ReadString("SecurityPolicyUri");
            TransportProfileUri = decoder.ReadString("TransportProfileUri");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not EndpointType value)
            {
                return false;
            }

            if (EndpointUrl != value.EndpointUrl) return false;
            if (SecurityMode != value.SecurityMode) return false;
            if (SecurityPolicyUri != value.SecurityPolicyUri) return false;
            if (TransportProfileUri != value.TransportProfileUri) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (EndpointType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region EnumDefinition Class
    /// <summary>
    /// The EnumDefinition structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EnumDefinition : DataTypeDefinition
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EnumDefinition()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Fields field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<EnumField> Fields { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.EnumDefinition;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.EnumDefinition_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.EnumDefinition_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("Fields", Fields);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Fields = decoder.ReadEncodeableArray<EnumField>("Fields");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not EnumDefinition value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(Fields, value.Fields)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (EnumDefinition)base.Clone();
            clone.Fields = DataTypeUtils.Clone(Fields);
            return clone;
        }
        #endregion
    }
    #endregion

    #region EnumDescription Class
    /// <summary>
    /// The EnumDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EnumDescription : DataTypeDescription
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EnumDescription()
        {
            EnumDefinition = new EnumDefinition();
        }
        #endregion

        #region Public Properties
        /// <summary>The EnumDefinition field.</summary>
        [DataTypeField(Order = 0)]
        public EnumDefinition EnumDefinition { get; set; }

        /// <summary>The BuiltInType field.</summary>
        [DataTypeField(Order = 1)]
        public byte BuiltInType { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.EnumDescription;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.EnumDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.EnumDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("EnumDefinition", EnumDefinition);
            encoder.WriteByte("BuiltInType", BuiltInType);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            EnumDefinition = decoder.ReadEncodeable<EnumDefinition>("EnumDefinition");
            BuiltInType = decoder.ReadByte("BuiltInType");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not EnumDescription value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(EnumDefinition, value.EnumDefinition)) return false;
            if (BuiltInType != value.BuiltInType) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (EnumDescription)base.Clone();
            clone.EnumDefinition = DataTypeUtils.Clone(EnumDefinition);
            return clone;
        }
        #endregion
    }
    #endregion

    #region EnumField Class
    /// <summary>
    /// The EnumField structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EnumField : EnumValueType
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EnumField()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.EnumField;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.EnumField_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.EnumField_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not EnumField value)
            {
                return false;
            }

            if (Name != value.Name) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (EnumField)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region EnumValueType Class
    /// <summary>
    /// The EnumValueType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EnumValueType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EnumValueType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Value field.</summary>
        [DataTypeField(Order = 0)]
        public long Value { get; set; }

        /// <summary>The DisplayName field.</summary>
        [DataTypeField(Order = 1)]
        public LocalizedText DisplayName { get; set; }

        /// <summary>The Description field.</summary>
        [DataTypeField(Order = 2)]
        public LocalizedText Description { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.EnumValueType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.EnumValueType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.EnumValueType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteInt64("Value", Value);
            encoder.WriteLocalizedText("DisplayName", DisplayName);
            encoder.WriteLocalizedText("Description", Description);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Value = decoder.ReadInt64("Value");
            DisplayName = decoder.ReadLocalizedText("DisplayName");
            Description = decoder.ReadLocalizedText("Description");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not EnumValueType value)
            {
                return false;
            }

            if (Value != value.Value) return false;
            if (DisplayName != value.DisplayName) return false;
            if (Description != value.Description) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (EnumValueType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region EventFieldList Class
    /// <summary>
    /// The EventFieldList structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EventFieldList : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EventFieldList()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ClientHandle field.</summary>
        [DataTypeField(Order = 0)]
        public uint ClientHandle { get; set; }

        /// <summary>The EventFields field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<Variant> EventFields { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.EventFieldList;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.EventFieldList_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.EventFieldList_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("ClientHandle", ClientHandle);
            encoder.WriteVariantArray("EventFields", EventFields);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ClientHandle = decoder.ReadUInt32("ClientHandle");
            EventFields = decoder.ReadVariantArray("EventFields");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not EventFieldList value)
            {
                return false;
            }

            if (ClientHandle != value.ClientHandle) return false;
            if (EventFields != value.EventFields) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (EventFieldList)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region EventFilterResult Class
    /// <summary>
    /// The EventFilterResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EventFilterResult : MonitoringFilterResult
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EventFilterResult()
        {
            WhereClauseResult = new ContentFilterResult();
        }
        #endregion

        #region Public Properties
        /// <summary>The SelectClauseResults field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<StatusCode> SelectClauseResults { get; set; }

        /// <summary>The SelectClauseDiagnosticInfos field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<DiagnosticInfo> SelectClauseDiagnosticInfos { get; set; }

        /// <summary>The WhereClauseResult field.</summary>
        [DataTypeField(Order = 2)]
        public ContentFilterResult WhereClauseResult { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.EventFilterResult;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.EventFilterResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.EventFilterResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCodeArray("SelectClauseResults", SelectClauseResults);
            encoder.WriteDiagnosticInfoArray("SelectClauseDiagnosticInfos", SelectClauseDiagnosticInfos);
            encoder.WriteEncodeable("WhereClauseResult", WhereClauseResult);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SelectClauseResults = decoder.ReadStatusCodeArray("SelectClauseResults");
            SelectClauseDiagnosticInfos = decoder.ReadDiagnosticInfoArray("SelectClauseDiagnosticInfos");
            WhereClauseResult = decoder.ReadEncodeable<ContentFilterResult>("WhereClauseResult");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not EventFilterResult value)
            {
                return false;
            }

            if (SelectClauseResults != value.SelectClauseResults) return false;
            if (SelectClauseDiagnosticInfos != value.SelectClauseDiagnosticInfos) return false;
            if (!DataTypeUtils.IsEqual(WhereClauseResult, value.WhereClauseResult)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (EventFilterResult)base.Clone();
            clone.WhereClauseResult = DataTypeUtils.Clone(WhereClauseResult);
            return clone;
        }
        #endregion
    }
    #endregion

    #region EventNotificationList Class
    /// <summary>
    /// The EventNotificationList structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class EventNotificationList : NotificationData
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public EventNotificationList()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Events field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<EventFieldList> Events { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.EventNotificationList;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.EventNotificationList_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.EventNotificationList_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("Events", Events);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Events = decoder.ReadEncodeableArray<EventFieldList>("Events");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not EventNotificationList value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(Events, value.Events)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (EventNotificationList)base.Clone();
            clone.Events = DataTypeUtils.Clone(Events);
            return clone;
        }
        #endregion
    }
    #endregion

    #region FieldMetaData Class
    /// <summary>
    /// The FieldMetaData structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class FieldMetaData : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public FieldMetaData()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The Description field.</summary>
        [DataTypeField(Order = 1)]
        public LocalizedText Description { get; set; }

        /// <summary>The FieldFlags field.</summary>
        [DataTypeField(Order = 2)]
        public ushort FieldFlags { get; set; }

        /// <summary>The BuiltInType field.</summary>
        [DataTypeField(Order = 3)]
        public byte BuiltInType { get; set; }

        /// <summary>The DataType field.</summary>
        [DataTypeField(Order = 4)]
        public NodeId DataType { get; set; }

        /// <summary>The ValueRank field.</summary>
        [DataTypeField(Order = 5)]
        public int ValueRank { get; set; }

        /// <summary>The ArrayDimensions field.</summary>
        [DataTypeField(Order = 6)]
        public ArrayOf<uint> ArrayDimensions { get; set; }

        /// <summary>The MaxStringLength field.</summary>
        [DataTypeField(Order = 7)]
        public uint MaxStringLength { get; set; }

        /// <summary>The DataSetFieldId field.</summary>
        [DataTypeField(Order = 8)]
        public Uuid DataSetFieldId { get; set; }

        /// <summary>The Properties field.</summary>
        [DataTypeField(Order = 9)]
        public ArrayOf<KeyValuePair> Properties { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.FieldMetaData;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.FieldMetaData_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.FieldMetaData_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteLocalizedText("Description", Description);
            encoder.WriteUInt16("FieldFlags", FieldFlags);
            encoder.WriteByte("BuiltInType", BuiltInType);
            encoder.WriteNodeId("DataType", DataType);
            encoder.WriteInt32("ValueRank", ValueRank);
            encoder.WriteUInt32Array("ArrayDimensions", ArrayDimensions);
            encoder.WriteUInt32("MaxStringLength", MaxStringLength);
            encoder.WriteGuid("DataSetFieldId", DataSetFieldId);
            encoder.WriteEncodeableArray("Properties", Properties);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            Description = decoder.ReadLocalizedText("Description");
            FieldFlags = decoder.ReadUInt16("FieldFlags");
            BuiltInType = decoder.ReadByte("BuiltInType");
            DataType = decoder.ReadNodeId("DataType");
            ValueRank = decoder.ReadInt32("ValueRank");
            ArrayDimensions = decoder.ReadUInt32Array("ArrayDimensions");
            MaxStringLength = decoder.ReadUInt32("MaxStringLength");
            DataSetFieldId = decoder.ReadGuid("DataSetFieldId");
            Properties = decoder.ReadEncodeableArray<KeyValuePair>("Properties");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not FieldMetaData value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (Description != value.Description) return false;
            if (FieldFlags != value.FieldFlags) return false;
            if (BuiltInType != value.BuiltInType) return false;
            if (DataType != value.DataType) return false;
            if (ValueRank != value.ValueRank) return false;
            if (ArrayDimensions != value.ArrayDimensions) return false;
            if (MaxStringLength != value.MaxStringLength) return false;
            if (DataSetFieldId != value.DataSetFieldId) return false;
            if (!DataTypeUtils.IsEqual(Properties, value.Properties)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (FieldMetaData)MemberwiseClone();
            clone.Properties = DataTypeUtils.Clone(Properties);
            return clone;
        }
        #endregion
    }
    #endregion

    #region FieldTargetDataType Class
    /// <summary>
    /// The FieldTargetDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class FieldTargetDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public FieldTargetDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The DataSetFieldId field.</summary>
        [DataTypeField(Order = 0)]
        public Uuid DataSetFieldId { get; set; }

        /// <summary>The ReceiverIndexRange field.</summary>
        [DataTypeField(Order = 1)]
        public string ReceiverIndexRange { get; set; }

        /// <summary>The TargetNodeId field.</summary>
        [DataTypeField(Order = 2)]
        public NodeId TargetNodeId { get; set; }

        /// <summary>The AttributeId field.</summary>
        [DataTypeField(Order = 3)]
        public uint AttributeId { get; set; }

        /// <summary>The WriteIndexRange field.</summary>
        [DataTypeField(Order = 4)]
        public string WriteIndexRange { get; set; }

        /// <summary>The OverrideValueHandling field.</summary>
        [DataTypeField(Order = 5)]
        public OverrideValueHandling OverrideValueHandling { get; set; }

        /// <summary>The OverrideValue field.</summary>
        [DataTypeField(Order = 6)]
        public Variant OverrideValue { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.FieldTargetDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.FieldTargetDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.FieldTargetDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteGuid("DataSetFieldId", DataSetFieldId);
            encoder.WriteString("ReceiverIndexRange", ReceiverIndexRange);
            encoder.WriteNodeId("TargetNodeId", TargetNodeId);
            encoder.WriteUInt32("AttributeId", AttributeId);
            encoder.WriteString("WriteIndexRange", WriteIndexRange);
            encoder.WriteEnumerated("OverrideValueHandling", OverrideValueHandling);
            encoder.WriteVariant("OverrideValue", OverrideValue);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            DataSetFieldId = decoder.ReadGuid("DataSetFieldId");
            ReceiverIndexRange = decoder.ReadString("ReceiverIndexRange");
            TargetNodeId = decoder.ReadNodeId("TargetNodeId");
            AttributeId = decoder.ReadUInt32("AttributeId");
            WriteIndexRange = decoder.ReadString("WriteIndexRange");
            OverrideValueHandling = decoder.ReadEnumerated<OverrideValueHandling>("OverrideValueHandling");
            OverrideValue = decoder.ReadVariant("OverrideValue");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not FieldTargetDataType value)
            {
                return false;
            }

            if (DataSetFieldId != value.DataSetFieldId) return false;
            if (ReceiverIndexRange != value.ReceiverIndexRange) return false;
            if (TargetNodeId != value.TargetNodeId) return false;
            if (AttributeId != value.AttributeId) return false;
            if (WriteIndexRange != value.WriteIndexRange) return false;
            if (OverrideValueHandling != value.OverrideValueHandling) return false;
            if (OverrideValue != value.OverrideValue) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (FieldTargetDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryData Class
    /// <summary>
    /// The HistoryData structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryData : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryData()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The DataValues field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<DataValue> DataValues { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryData;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryData_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryData_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteDataValueArray("DataValues", DataValues);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            DataValues = decoder.ReadDataValueArray("DataValues");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not HistoryData value)
            {
                return false;
            }

            if (DataValues != value.DataValues) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (HistoryData)MemberwiseClone();
            clone.DataValues = DataTypeUtils.Clone(DataValues);
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryReadDetails Class
    /// <summary>
    /// The HistoryReadDetails structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryReadDetails : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryReadDetails()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryReadDetails;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryReadDetails_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryReadDetails_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not HistoryReadDetails value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (HistoryReadDetails)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryReadResult Class
    /// <summary>
    /// The HistoryReadResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryReadResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryReadResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The ContinuationPoint field.</summary>
        [DataTypeField(Order = 1)]
        public ByteString ContinuationPoint { get; set; }

        /// <summary>The HistoryData field.</summary>
        [DataTypeField(Order = 2)]
        public ExtensionObject HistoryData { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryReadResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryReadResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryReadResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteByteString("ContinuationPoint", ContinuationPoint);
            encoder.WriteExtensionObject("HistoryData", HistoryData);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            ContinuationPoint = decoder.ReadByteString("ContinuationPoint");
            HistoryData = decoder.ReadExtensionObject("HistoryData");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not HistoryReadResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (ContinuationPoint != value.ContinuationPoint) return false;
            if (HistoryData != value.HistoryData) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (HistoryReadResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryReadValueId Class
    /// <summary>
    /// The HistoryReadValueId structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryReadValueId : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryReadValueId()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId NodeId { get; set; }

        /// <summary>The IndexRange field.</summary>
        [DataTypeField(Order = 1)]
        public string IndexRange { get; set; }

        /// <summary>The DataEncoding field.</summary>
        [DataTypeField(Order = 2)]
        public QualifiedName DataEncoding { get; set; }

        /// <summary>The ContinuationPoint field.</summary>
        [DataTypeField(Order = 3)]
        public ByteString ContinuationPoint { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryReadValueId;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryReadValueId_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryReadValueId_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("NodeId", NodeId);
            encoder.WriteString("IndexRange", IndexRange);
            encoder.WriteQualifiedName("DataEncoding", DataEncoding);
            encoder.WriteByteString("ContinuationPoint", ContinuationPoint);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadNodeId("NodeId");
            IndexRange = decoder.ReadString("IndexRange");
            DataEncoding = decoder.ReadQualifiedName("DataEncoding");
            ContinuationPoint = decoder.ReadByteString("ContinuationPoint");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not HistoryReadValueId value)
            {
                return false;
            }

            if (NodeId != value.NodeId) return false;
            if (IndexRange != value.IndexRange) return false;
            if (DataEncoding != value.DataEncoding) return false;
            if (ContinuationPoint != value.ContinuationPoint) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (HistoryReadValueId)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryUpdateDetails Class
    /// <summary>
    /// The HistoryUpdateDetails structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryUpdateDetails : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryUpdateDetails()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryUpdateDetails;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryUpdateDetails_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryUpdateDetails_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not HistoryUpdateDetails value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (HistoryUpdateDetails)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryUpdateResult Class
    /// <summary>
    /// The HistoryUpdateResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryUpdateResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryUpdateResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The OperationResults field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> OperationResults { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryUpdateResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryUpdateResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryUpdateResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteStatusCodeArray("OperationResults", OperationResults);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            OperationResults = decoder.ReadStatusCodeArray("OperationResults");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not HistoryUpdateResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (OperationResults != value.OperationResults) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (HistoryUpdateResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region IdentityMappingRuleType Class
    /// <summary>
    /// The IdentityMappingRuleType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class IdentityMappingRuleType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public IdentityMappingRuleType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The CriteriaType field.</summary>
        [DataTypeField(Order = 0)]
        public IdentityCriteriaType CriteriaType { get; set; }

        /// <summary>The Criteria field.</summary>
        [DataTypeField(Order = 1)]
        public string Criteria { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.IdentityMappingRuleType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.IdentityMappingRuleType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.IdentityMappingRuleType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEnumerated("CriteriaType", CriteriaType);
            encoder.WriteString("Criteria", Criteria);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            CriteriaType = decoder.ReadEnumerated<IdentityCriteriaType>("CriteriaType");
            Criteria = decoder.ReadString("Criteria");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not IdentityMappingRuleType value)
            {
                return false;
            }

            if (CriteriaType != value.CriteriaType) return false;
            if (Criteria != value.Criteria) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (IdentityMappingRuleType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region IssuedIdentityToken Class
    /// <summary>
    /// The IssuedIdentityToken structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class IssuedIdentityToken : UserIdentityToken
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public IssuedIdentityToken()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The TokenData field.</summary>
        [DataTypeField(Order = 0)]
        public ByteString TokenData { get; set; }

        /// <summary>The EncryptionAlgorithm field.</summary>
        [DataTypeField(Order = 1)]
        public string EncryptionAlgorithm { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.IssuedIdentityToken;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.IssuedIdentityToken_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.IssuedIdentityToken_Encoding_DefaultXml;

        /// <summary>The id of the JSON encoding.</summary>
        public override ExpandedNodeId JsonEncodingId => ObjectIds.IssuedIdentityToken_Encoding_DefaultJson;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteByteString("TokenData", TokenData);
            encoder.WriteString("EncryptionAlgorithm", EncryptionAlgorithm);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TokenData = decoder.ReadByteString("TokenData");
            EncryptionAlgorithm = decoder.ReadString("EncryptionAlgorithm");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not IssuedIdentityToken value)
            {
                return false;
            }

            if (TokenData != value.TokenData) return false;
            if (EncryptionAlgorithm != value.EncryptionAlgorithm) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (IssuedIdentityToken)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region KeyValuePair Class
    /// <summary>
    /// The KeyValuePair structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class KeyValuePair : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public KeyValuePair()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Key field.</summary>
        [DataTypeField(Order = 0)]
        public QualifiedName Key { get; set; }

        /// <summary>The Value field.</summary>
        [DataTypeField(Order = 1)]
        public Variant Value { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.KeyValuePair;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.KeyValuePair_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.KeyValuePair_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteQualifiedName("Key", Key);
            encoder.WriteVariant("Value", Value);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Key = decoder.ReadQualifiedName("Key");
            Value = decoder.ReadVariant("Value");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not KeyValuePair value)
            {
                return false;
            }

            if (Key != value.Key) return false;
            if (Value != value.Value) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (KeyValuePair)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region LldpManagementAddressTxPortType Class
    /// <summary>
    /// The LldpManagementAddressTxPortType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class LldpManagementAddressTxPortType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public LldpManagementAddressTxPortType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The AddressSubtype field.</summary>
        [DataTypeField(Order = 0)]
        public uint AddressSubtype { get; set; }

        /// <summary>The ManAddress field.</summary>
        [DataTypeField(Order = 1)]
        public string ManAddress { get; set; }

        /// <summary>The TxEnable field.</summary>
        [DataTypeField(Order = 2)]
        public bool TxEnable { get; set; }

        /// <summary>The AddrLen field.</summary>
        [DataTypeField(Order = 3)]
        public uint AddrLen { get; set; }

        /// <summary>The IfSubtype field.</summary>
        [DataTypeField(Order = 4)]
        public ManAddrIfSubtype IfSubtype { get; set; }

        /// <summary>The IfId field.</summary>
        [DataTypeField(Order = 5)]
        public uint IfId { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.LldpManagementAddressTxPortType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.LldpManagementAddressTxPortType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.LldpManagementAddressTxPortType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("AddressSubtype", AddressSubtype);
            encoder.WriteString("ManAddress", ManAddress);
            encoder.WriteBoolean("TxEnable", TxEnable);
            encoder.WriteUInt32("AddrLen", AddrLen);
            encoder.WriteEnumerated("IfSubtype", IfSubtype);
            encoder.WriteUInt32("IfId", IfId);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            AddressSubtype = decoder.ReadUInt32("AddressSubtype");
            ManAddress = decoder.ReadString("ManAddress");
            TxEnable = decoder.ReadBoolean("TxEnable");
            AddrLen = decoder.ReadUInt32("AddrLen");
            IfSubtype = decoder.ReadEnumerated<ManAddrIfSubtype>("IfSubtype");
            IfId = decoder.ReadUInt32("IfId");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not LldpManagementAddressTxPortType value)
            {
                return false;
            }

            if (AddressSubtype != value.AddressSubtype) return false;
            if (ManAddress != value.ManAddress) return false;
            if (TxEnable != value.TxEnable) return false;
            if (AddrLen != value.AddrLen) return false;
            if (IfSubtype != value.IfSubtype) return false;
            if (IfId != value.IfId) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (LldpManagementAddressTxPortType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region LldpManagementAddressType Class
    /// <summary>
    /// The LldpManagementAddressType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class LldpManagementAddressType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public LldpManagementAddressType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The AddressSubtype field.</summary>
        [DataTypeField(Order = 0)]
        public uint AddressSubtype { get; set; }

        /// <summary>The Address field.</summary>
        [DataTypeField(Order = 1)]
        public string Address { get; set; }

        /// <summary>The IfSubtype field.</summary>
        [DataTypeField(Order = 2)]
        public ManAddrIfSubtype IfSubtype { get; set; }

        /// <summary>The IfId field.</summary>
        [DataTypeField(Order = 3)]
        public uint IfId { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.LldpManagementAddressType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.LldpManagementAddressType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.LldpManagementAddressType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("AddressSubtype", AddressSubtype);
            encoder.WriteString("Address", Address);
            encoder.WriteEnumerated("IfSubtype", IfSubtype);
            encoder.WriteUInt32("IfId", IfId);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            AddressSubtype = decoder.ReadUInt32("AddressSubtype");
            Address = decoder.ReadString("Address");
            IfSubtype = decoder.ReadEnumerated<ManAddrIfSubtype>("IfSubtype");
            IfId = decoder.ReadUInt32("IfId");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not LldpManagementAddressType value)
            {
                return false;
            }

            if (AddressSubtype != value.AddressSubtype) return false;
            if (Address != value.Address) return false;
            if (IfSubtype != value.IfSubtype) return false;
            if (IfId != value.IfId) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (LldpManagementAddressType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region LldpTlvType Class
    /// <summary>
    /// The LldpTlvType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class LldpTlvType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public LldpTlvType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The TlvType field.</summary>
        [DataTypeField(Order = 0)]
        public uint TlvType { get; set; }

        /// <summary>The TlvInfo field.</summary>
        [DataTypeField(Order = 1)]
        public ByteString TlvInfo { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.LldpTlvType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.LldpTlvType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.LldpTlvType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("TlvType", TlvType);
            encoder.WriteByteString("TlvInfo", TlvInfo);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TlvType = decoder.ReadUInt32("TlvType");
            TlvInfo = decoder.ReadByteString("TlvInfo");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not LldpTlvType value)
            {
                return false;
            }

            if (TlvType != value.TlvType) return false;
            if (TlvInfo != value.TlvInfo) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (LldpTlvType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region LogRecord Class
    /// <summary>
    /// The LogRecord structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class LogRecord : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public LogRecord()
        {
            TraceContext = new TraceContextDataType();
        }
        #endregion

        #region Public Properties
        /// <summary>The bits that tell which optional fields are present.</summary>
        public uint EncodingMask { get; set; }

        /// <summary>The Time field.</summary>
        [DataTypeField(Order = 0)]
        public DateTimeUtc Time { get; set; }

        /// <summary>The Severity field.</summary>
        [DataTypeField(Order = 1)]
        public ushort Severity { get; set; }

        /// <summary>The EventType field.</summary>
        [DataTypeField(Order = 2)]
        public NodeId EventType { get; set; }

        /// <summary>The SourceNode field.</summary>
        [DataTypeField(Order = 3)]
        public NodeId SourceNode { get; set; }

        /// <summary>The SourceName field.</summary>
        [DataTypeField(Order = 4)]
        public string SourceName { get; set; }

        /// <summary>The Message field.</summary>
        [DataTypeField(Order = 5)]
        public LocalizedText Message { get; set; }

        /// <summary>The TraceContext field.</summary>
        [DataTypeField(Order = 6)]
        public TraceContextDataType TraceContext { get; set; }

        /// <summary>The AdditionalData field.</summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<NameValuePair> AdditionalData { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.LogRecord;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.LogRecord_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.LogRecord_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("EncodingMask", EncodingMask);
            encoder.WriteDateTime("Time", Time);
            encoder.WriteUInt16("Severity", Severity);
            if ((EncodingMask & 1u) != 0)
                encoder.WriteNodeId("EventType", EventType);
            if ((EncodingMask & 2u) != 0)
                encoder.WriteNodeId("SourceNode", SourceNode);
            if ((EncodingMask & 4u) != 0)
                encoder.WriteString("SourceName", SourceName);
            encoder.WriteLocalizedText("Message", Message);
            if ((EncodingMask & 8u) != 0)
                encoder.WriteEncodeable("TraceContext", TraceContext);
            if ((EncodingMask & 16u) != 0)
                encoder.WriteEncodeableArray("AdditionalData", AdditionalData);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            EncodingMask = decoder.ReadUInt32("EncodingMask");
            Time = decoder.ReadDateTime("Time");
            Severity = decoder.ReadUInt16("Severity");
            if ((EncodingMask & 1u) != 0)
                EventType = decoder.ReadNodeId("EventType");
            if ((EncodingMask & 2u) != 0)
                SourceNode = decoder.ReadNodeId("SourceNode");
            if ((EncodingMask & 4u) != 0)
                SourceName = decoder.ReadString("SourceName");
            Message = decoder.ReadLocalizedText("Message");
            if ((EncodingMask & 8u) != 0)
                TraceContext = decoder.ReadEncodeable<TraceContextDataType>("TraceContext");
            if ((EncodingMask & 16u) != 0)
                AdditionalData = decoder.ReadEncodeableArray<NameValuePair>("AdditionalData");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not LogRecord value)
            {
                return false;
            }

            if (EncodingMask != value.EncodingMask) return false;
            if (Time != value.Time) return false;
            if (Severity != value.Severity) return false;
            if (EventType != value.EventType) return false;
            if (SourceNode != value.SourceNode) return false;
            if (SourceName != value.SourceName) return false;
            if (Message != value.Message) return false;
            if (!DataTypeUtils.IsEqual(TraceContext, value.TraceContext)) return false;
            if (!DataTypeUtils.IsEqual(AdditionalData, value.AdditionalData)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (LogRecord)MemberwiseClone();
            clone.TraceContext = DataTypeUtils.Clone(TraceContext);
            clone.AdditionalData = DataTypeUtils.Clone(AdditionalData);
            return clone;
        }
        #endregion
    }
    #endregion

    #region LogRecordsDataType Class
    /// <summary>
    /// The LogRecordsDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class LogRecordsDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public LogRecordsDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The LogRecordArray field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<LogRecord> LogRecordArray { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.LogRecordsDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.LogRecordsDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.LogRecordsDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("LogRecordArray", LogRecordArray);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            LogRecordArray = decoder.ReadEncodeableArray<LogRecord>("LogRecordArray");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not LogRecordsDataType value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(LogRecordArray, value.LogRecordArray)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (LogRecordsDataType)MemberwiseClone();
            clone.LogRecordArray = DataTypeUtils.Clone(LogRecordArray);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ModificationInfo Class
    /// <summary>
    /// The ModificationInfo structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ModificationInfo : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ModificationInfo()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ModificationTime field.</summary>
        [DataTypeField(Order = 0)]
        public DateTimeUtc ModificationTime { get; set; }

        /// <summary>The UpdateType field.</summary>
        [DataTypeField(Order = 1)]
        public HistoryUpdateType UpdateType { get; set; }

        /// <summary>The UserName field.</summary>
        [DataTypeField(Order = 2)]
        public string UserName { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ModificationInfo;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ModificationInfo_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ModificationInfo_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteDateTime("ModificationTime", ModificationTime);
            encoder.WriteEnumerated("UpdateType", UpdateType);
            encoder.WriteString("UserName", UserName);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ModificationTime = decoder.ReadDateTime("ModificationTime");
            UpdateType = decoder.ReadEnumerated<HistoryUpdateType>("UpdateType");
            UserName = decoder.ReadString("UserName");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ModificationInfo value)
            {
                return false;
            }

            if (ModificationTime != value.ModificationTime) return false;
            if (UpdateType != value.UpdateType) return false;
            if (UserName != value.UserName) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ModificationInfo)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region MonitoredItemCreateRequest Class
    /// <summary>
    /// The MonitoredItemCreateRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class MonitoredItemCreateRequest : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public MonitoredItemCreateRequest()
        {
            ItemToMonitor = new ReadValueId();
            RequestedParameters = new MonitoringParameters();
        }
        #endregion

        #region Public Properties
        /// <summary>The ItemToMonitor field.</summary>
        [DataTypeField(Order = 0)]
        public ReadValueId ItemToMonitor { get; set; }

        /// <summary>The MonitoringMode field.</summary>
        [DataTypeField(Order = 1)]
        public MonitoringMode MonitoringMode { get; set; }

        /// <summary>The RequestedParameters field.</summary>
        [DataTypeField(Order = 2)]
        public MonitoringParameters RequestedParameters { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.MonitoredItemCreateRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.MonitoredItemCreateRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.MonitoredItemCreateRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ItemToMonitor", ItemToMonitor);
            encoder.WriteEnumerated("MonitoringMode", MonitoringMode);
            encoder.WriteEncodeable("RequestedParameters", RequestedParameters);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ItemToMonitor = decoder.ReadEncodeable<ReadValueId>("ItemToMonitor");
            MonitoringMode = decoder.ReadEnumerated<MonitoringMode>("MonitoringMode");
            RequestedParameters = decoder.ReadEncodeable<MonitoringParameters>("RequestedParameters");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not MonitoredItemCreateRequest value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(ItemToMonitor, value.ItemToMonitor)) return false;
            if (MonitoringMode != value.MonitoringMode) return false;
            if (!DataTypeUtils.IsEqual(RequestedParameters, value.RequestedParameters)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (MonitoredItemCreateRequest)MemberwiseClone();
            clone.ItemToMonitor = DataTypeUtils.Clone(ItemToMonitor);
            clone.RequestedParameters = DataTypeUtils.Clone(RequestedParameters);
            return clone;
        }
        #endregion
    }
    #endregion

    #region MonitoredItemCreateResult Class
    /// <summary>
    /// The MonitoredItemCreateResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class MonitoredItemCreateResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public MonitoredItemCreateResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The MonitoredItemId field.</summary>
        [DataTypeField(Order = 1)]
        public uint MonitoredItemId { get; set; }

        /// <summary>The RevisedSamplingInterval field.</summary>
        [DataTypeField(Order = 2)]
        public double RevisedSamplingInterval { get; set; }

        /// <summary>The RevisedQueueSize field.</summary>
        [DataTypeField(Order = 3)]
        public uint RevisedQueueSize { get; set; }

        /// <summary>The FilterResult field.</summary>
        [DataTypeField(Order = 4)]
        public ExtensionObject FilterResult { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.MonitoredItemCreateResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.MonitoredItemCreateResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.MonitoredItemCreateResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteUInt32("MonitoredItemId", MonitoredItemId);
            encoder.WriteDouble("RevisedSamplingInterval", RevisedSamplingInterval);
            encoder.WriteUInt32("RevisedQueueSize", RevisedQueueSize);
            encoder.WriteExtensionObject("FilterResult", FilterResult);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            MonitoredItemId = decoder.ReadUInt32("MonitoredItemId");
            RevisedSamplingInterval = decoder.ReadDouble("RevisedSamplingInterval");
            RevisedQueueSize = decoder.ReadUInt32("RevisedQueueSize");
            FilterResult = decoder.ReadExtensionObject("FilterResult");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not MonitoredItemCreateResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (MonitoredItemId != value.MonitoredItemId) return false;
            if (RevisedSamplingInterval != value.RevisedSamplingInterval) return false;
            if (RevisedQueueSize != value.RevisedQueueSize) return false;
            if (FilterResult != value.FilterResult) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (MonitoredItemCreateResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region MonitoredItemModifyRequest Class
    /// <summary>
    /// The MonitoredItemModifyRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class MonitoredItemModifyRequest : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public MonitoredItemModifyRequest()
        {
            RequestedParameters = new MonitoringParameters();
        }
        #endregion

        #region Public Properties
        /// <summary>The MonitoredItemId field.</summary>
        [DataTypeField(Order = 0)]
        public uint MonitoredItemId { get; set; }

        /// <summary>The RequestedParameters field.</summary>
        [DataTypeField(Order = 1)]
        public MonitoringParameters RequestedParameters { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.MonitoredItemModifyRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.MonitoredItemModifyRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.MonitoredItemModifyRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("MonitoredItemId", MonitoredItemId);
            encoder.WriteEncodeable("RequestedParameters", RequestedParameters);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            MonitoredItemId = decoder.ReadUInt32("MonitoredItemId");
            RequestedParameters = decoder.ReadEncodeable<MonitoringParameters>("RequestedParameters");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not MonitoredItemModifyRequest value)
            {
                return false;
            }

            if (MonitoredItemId != value.MonitoredItemId) return false;
            if (!DataTypeUtils.IsEqual(RequestedParameters, value.RequestedParameters)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (MonitoredItemModifyRequest)MemberwiseClone();
            clone.RequestedParameters = DataTypeUtils.Clone(RequestedParameters);
            return clone;
        }
        #endregion
    }
    #endregion

    #region MonitoredItemModifyResult Class
    /// <summary>
    /// The MonitoredItemModifyResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class MonitoredItemModifyResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public MonitoredItemModifyResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The RevisedSamplingInterval field.</summary>
        [DataTypeField(Order = 1)]
        public double RevisedSamplingInterval { get; set; }

        /// <summary>The RevisedQueueSize field.</summary>
        [DataTypeField(Order = 2)]
        public uint RevisedQueueSize { get; set; }

        /// <summary>The FilterResult field.</summary>
        [DataTypeField(Order = 3)]
        public ExtensionObject FilterResult { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.MonitoredItemModifyResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.MonitoredItemModifyResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.MonitoredItemModifyResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteDouble("RevisedSamplingInterval", RevisedSamplingInterval);
            encoder.WriteUInt32("RevisedQueueSize", RevisedQueueSize);
            encoder.WriteExtensionObject("FilterResult", FilterResult);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            RevisedSamplingInterval = decoder.ReadDouble("RevisedSamplingInterval");
            RevisedQueueSize = decoder.ReadUInt32("RevisedQueueSize");
            FilterResult = decoder.ReadExtensionObject("FilterResult");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not MonitoredItemModifyResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (RevisedSamplingInterval != value.RevisedSamplingInterval) return false;
            if (RevisedQueueSize != value.RevisedQueueSize) return false;
            if (FilterResult != value.FilterResult) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (MonitoredItemModifyResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region MonitoredItemNotification Class
    /// <summary>
    /// The MonitoredItemNotification structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class MonitoredItemNotification : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public MonitoredItemNotification()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ClientHandle field.</summary>
        [DataTypeField(Order = 0)]
        public uint ClientHandle { get; set; }

        /// <summary>The Value field.</summary>
        [DataTypeField(Order = 1)]
        public DataValue Value { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.MonitoredItemNotification;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.MonitoredItemNotification_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.MonitoredItemNotification_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("ClientHandle", ClientHandle);
            encoder.WriteDataValue("Value", Value);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ClientHandle = decoder.ReadUInt32("ClientHandle");
            Value = decoder.ReadDataValue("Value");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not MonitoredItemNotification value)
            {
                return false;
            }

            if (ClientHandle != value.ClientHandle) return false;
            if (!DataTypeUtils.IsEqual(Value, value.Value)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (MonitoredItemNotification)MemberwiseClone();
            clone.Value = DataTypeUtils.Clone(Value);
            return clone;
        }
        #endregion
    }
    #endregion

    #region MonitoringFilter Class
    /// <summary>
    /// The MonitoringFilter structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class MonitoringFilter : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public MonitoringFilter()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.MonitoringFilter;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.MonitoringFilter_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.MonitoringFilter_Encoding_DefaultXml;

        /// <summary>The id of the JSON encoding.</summary>
        public virtual ExpandedNodeId JsonEncodingId => ObjectIds.MonitoringFilter_Encoding_DefaultJson;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not MonitoringFilter value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (MonitoringFilter)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region MonitoringFilterResult Class
    /// <summary>
    /// The MonitoringFilterResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class MonitoringFilterResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public MonitoringFilterResult()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.MonitoringFilterResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.MonitoringFilterResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.MonitoringFilterResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not MonitoringFilterResult value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (MonitoringFilterResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region MonitoringParameters Class
    /// <summary>
    /// The MonitoringParameters structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class MonitoringParameters : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public MonitoringParameters()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ClientHandle field.</summary>
        [DataTypeField(Order = 0)]
        public uint ClientHandle { get; set; }

        /// <summary>The SamplingInterval field.</summary>
        [DataTypeField(Order = 1)]
        public double SamplingInterval { get; set; }

        /// <summary>The Filter field.</summary>
        [DataTypeField(Order = 2)]
        public ExtensionObject Filter { get; set; }

        /// <summary>The QueueSize field.</summary>
        [DataTypeField(Order = 3)]
        public uint QueueSize { get; set; }

        /// <summary>The DiscardOldest field.</summary>
        [DataTypeField(Order = 4)]
        public bool DiscardOldest { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.MonitoringParameters;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.MonitoringParameters_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.MonitoringParameters_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("ClientHandle", ClientHandle);
            encoder.WriteDouble("SamplingInterval", SamplingInterval);
            encoder.WriteExtensionObject("Filter", Filter);
            encoder.WriteUInt32("QueueSize", QueueSize);
            encoder.WriteBoolean("DiscardOldest", DiscardOldest);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ClientHandle = decoder.ReadUInt32("ClientHandle");
            SamplingInterval = decoder.ReadDouble("SamplingInterval");
            Filter = decoder.ReadExtensionObject("Filter");
            QueueSize = decoder.ReadUInt32("QueueSize");
            DiscardOldest = decoder.ReadBoolean("DiscardOldest");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not MonitoringParameters value)
            {
                return false;
            }

            if (ClientHandle != value.ClientHandle) return false;
            if (SamplingInterval != value.SamplingInterval) return false;
            if (Filter != value.Filter) return false;
            if (QueueSize != value.QueueSize) return false;
            if (DiscardOldest != value.DiscardOldest) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (MonitoringParameters)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region NameValuePair Class
    /// <summary>
    /// The NameValuePair structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class NameValuePair : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public NameValuePair()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The Value field.</summary>
        [DataTypeField(Order = 1)]
        public Variant Value { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.NameValuePair;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.NameValuePair_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.NameValuePair_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteVariant("Value", Value);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            Value = decoder.ReadVariant("Value");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not NameValuePair value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (Value != value.Value) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (NameValuePair)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region NodeAttributes Class
    /// <summary>
    /// The NodeAttributes structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class NodeAttributes : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public NodeAttributes()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The SpecifiedAttributes field.</summary>
        [DataTypeField(Order = 0)]
        public uint SpecifiedAttributes { get; set; }

        /// <summary>The DisplayName field.</summary>
        [DataTypeField(Order = 1)]
        public LocalizedText DisplayName { get; set; }

        /// <summary>The Description field.</summary>
        [DataTypeField(Order = 2)]
        public LocalizedText Description { get; set; }

        /// <summary>The WriteMask field.</summary>
        [DataTypeField(Order = 3)]
        public uint WriteMask { get; set; }

        /// <summary>The UserWriteMask field.</summary>
        [DataTypeField(Order = 4)]
        public uint UserWriteMask { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.NodeAttributes;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.NodeAttributes_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.NodeAttributes_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("SpecifiedAttributes", SpecifiedAttributes);
            encoder.WriteLocalizedText("DisplayName", DisplayName);
            encoder.WriteLocalizedText("Description", Description);
            encoder.WriteUInt32("WriteMask", WriteMask);
            encoder.WriteUInt32("UserWriteMask", UserWriteMask);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SpecifiedAttributes = decoder.ReadUInt32("SpecifiedAttributes");
            DisplayName = decoder.ReadLocalizedText("DisplayName");
            Description = decoder.ReadLocalizedText("Description");
            WriteMask = decoder.ReadUInt32("WriteMask");
            UserWriteMask = decoder.ReadUInt32("UserWriteMask");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not NodeAttributes value)
            {
                return false;
            }

            if (SpecifiedAttributes != value.SpecifiedAttributes) return false;
            if (DisplayName != value.DisplayName) return false;
            if (Description != value.Description) return false;
            if (WriteMask != value.WriteMask) return false;
            if (UserWriteMask != value.UserWriteMask) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (NodeAttributes)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region NodeTypeDescription Class
    /// <summary>
    /// The NodeTypeDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class NodeTypeDescription : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public NodeTypeDescription()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The TypeDefinitionNode field.</summary>
        [DataTypeField(Order = 0)]
        public ExpandedNodeId TypeDefinitionNode { get; set; }

        /// <summary>The IncludeSubTypes field.</summary>
        [DataTypeField(Order = 1)]
        public bool IncludeSubTypes { get; set; }

        /// <summary>The DataToReturn field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<QueryDataDescription> DataToReturn { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.NodeTypeDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.NodeTypeDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.NodeTypeDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteExpandedNodeId("TypeDefinitionNode", TypeDefinitionNode);
            encoder.WriteBoolean("IncludeSubTypes", IncludeSubTypes);
            encoder.WriteEncodeableArray("DataToReturn", DataToReturn);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TypeDefinitionNode = decoder.ReadExpandedNodeId("TypeDefinitionNode");
            IncludeSubTypes = decoder.ReadBoolean("IncludeSubTypes");
            DataToReturn = decoder.ReadEncodeableArray<QueryDataDescription>("DataToReturn");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not NodeTypeDescription value)
            {
                return false;
            }

            if (TypeDefinitionNode != value.TypeDefinitionNode) return false;
            if (IncludeSubTypes != value.IncludeSubTypes) return false;
            if (!DataTypeUtils.IsEqual(DataToReturn, value.DataToReturn)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (NodeTypeDescription)MemberwiseClone();
            clone.DataToReturn = DataTypeUtils.Clone(DataToReturn);
            return clone;
        }
        #endregion
    }
    #endregion

    #region NotificationData Class
    /// <summary>
    /// The NotificationData structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class NotificationData : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public NotificationData()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.NotificationData;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.NotificationData_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.NotificationData_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not NotificationData value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (NotificationData)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region NotificationMessage Class
    /// <summary>
    /// The NotificationMessage structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class NotificationMessage : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public NotificationMessage()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The SequenceNumber field.</summary>
        [DataTypeField(Order = 0)]
        public uint SequenceNumber { get; set; }

        /// <summary>The PublishTime field.</summary>
        [DataTypeField(Order = 1)]
        public DateTimeUtc PublishTime { get; set; }

        /// <summary>The NotificationData field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<ExtensionObject> NotificationData { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.NotificationMessage;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.NotificationMessage_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.NotificationMessage_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("SequenceNumber", SequenceNumber);
            encoder.WriteDateTime("PublishTime", PublishTime);
            encoder.WriteExtensionObjectArray("NotificationData", NotificationData);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SequenceNumber = decoder.ReadUInt32("SequenceNumber");
            PublishTime = decoder.ReadDateTime("PublishTime");
            NotificationData = decoder.ReadExtensionObjectArray("NotificationData");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not NotificationMessage value)
            {
                return false;
            }

            if (SequenceNumber != value.SequenceNumber) return false;
            if (PublishTime != value.PublishTime) return false;
            if (NotificationData != value.NotificationData) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (NotificationMessage)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ObjectAttributes Class
    /// <summary>
    /// The ObjectAttributes structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ObjectAttributes : NodeAttributes
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ObjectAttributes()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The EventNotifier field.</summary>
        [DataTypeField(Order = 0)]
        public byte EventNotifier { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.ObjectAttributes;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.ObjectAttributes_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.ObjectAttributes_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteByte("EventNotifier", EventNotifier);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            EventNotifier = decoder.ReadByte("EventNotifier");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not ObjectAttributes value)
            {
                return false;
            }

            if (EventNotifier != value.EventNotifier) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (ObjectAttributes)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ParsingResult Class
    /// <summary>
    /// The ParsingResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ParsingResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ParsingResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The DataStatusCodes field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> DataStatusCodes { get; set; }

        /// <summary>The DataDiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DataDiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ParsingResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ParsingResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ParsingResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteStatusCodeArray("DataStatusCodes", DataStatusCodes);
            encoder.WriteDiagnosticInfoArray("DataDiagnosticInfos", DataDiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            DataStatusCodes = decoder.ReadStatusCodeArray("DataStatusCodes");
            DataDiagnosticInfos = decoder.ReadDiagnosticInfoArray("DataDiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ParsingResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (DataStatusCodes != value.DataStatusCodes) return false;
            if (DataDiagnosticInfos != value.DataDiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ParsingResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region PriorityMappingEntryType Class
    /// <summary>
    /// The PriorityMappingEntryType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class PriorityMappingEntryType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public PriorityMappingEntryType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The MappingUri field.</summary>
        [DataTypeField(Order = 0)]
        public string MappingUri { get; set; }

        /// <summary>The PriorityLabel field.</summary>
        [DataTypeField(Order = 1)]
        public string PriorityLabel { get; set; }

        /// <summary>The PriorityValue_PCP field.</summary>
        [DataTypeField(Order = 2)]
        public byte PriorityValue_PCP { get; set; }

        /// <summary>The PriorityValue_DSCP field.</summary>
        [DataTypeField(Order = 3)]
        public uint PriorityValue_DSCP { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.PriorityMappingEntryType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.PriorityMappingEntryType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.PriorityMappingEntryType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("MappingUri", MappingUri);
            encoder.WriteString("PriorityLabel", PriorityLabel);
            encoder.WriteByte("PriorityValue_PCP", PriorityValue_PCP);
            encoder.WriteUInt32("PriorityValue_DSCP", PriorityValue_DSCP);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            MappingUri = decoder.ReadString("MappingUri");
            PriorityLabel = decoder.ReadString("PriorityLabel");
            PriorityValue_PCP = decoder.ReadByte("PriorityValue_PCP");
            PriorityValue_DSCP = decoder.ReadUInt32("PriorityValue_DSCP");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not PriorityMappingEntryType value)
            {
                return false;
            }

            if (MappingUri != value.MappingUri) return false;
            if (PriorityLabel != value.PriorityLabel) return false;
            if (PriorityValue_PCP != value.PriorityValue_PCP) return false;
            if (PriorityValue_DSCP != value.PriorityValue_DSCP) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (PriorityMappingEntryType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ProgramDiagnostic2DataType Class
    /// <summary>
    /// The ProgramDiagnostic2DataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ProgramDiagnostic2DataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ProgramDiagnostic2DataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The CreateSessionId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId CreateSessionId { get; set; }

        /// <summary>The CreateClientName field.</summary>
        [DataTypeField(Order = 1)]
        public string CreateClientName { get; set; }

        /// <summary>The InvocationCreationTime field.</summary>
        [DataTypeField(Order = 2)]
        public DateTimeUtc InvocationCreationTime { get; set; }

        /// <summary>The LastTransitionTime field.</summary>
        [DataTypeField(Order = 3)]
        public DateTimeUtc LastTransitionTime { get; set; }

        /// <summary>The LastMethodCall field.</summary>
        [DataTypeField(Order = 4)]
        public string LastMethodCall { get; set; }

        /// <summary>The LastMethodSessionId field.</summary>
        [DataTypeField(Order = 5)]
        public NodeId LastMethodSessionId { get; set; }

        /// <summary>The LastMethodInputArguments field.</summary>
        [DataTypeField(Order = 6)]
        public ArrayOf<Argument> LastMethodInputArguments { get; set; }

        /// <summary>The LastMethodOutputArguments field.</summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<Argument> LastMethodOutputArguments { get; set; }

        /// <summary>The LastMethodInputValues field.</summary>
        [DataTypeField(Order = 8)]
        public ArrayOf<Variant> LastMethodInputValues { get; set; }

        /// <summary>The LastMethodOutputValues field.</summary>
        [DataTypeField(Order = 9)]
        public ArrayOf<Variant> LastMethodOutputValues { get; set; }

        /// <summary>The LastMethodCallTime field.</summary>
        [DataTypeField(Order = 10)]
        public DateTimeUtc LastMethodCallTime { get; set; }

        /// <summary>The LastMethodReturnStatus field.</summary>
        [DataTypeField(Order = 11)]
        public StatusCode LastMethodReturnStatus { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ProgramDiagnostic2DataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ProgramDiagnostic2DataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ProgramDiagnostic2DataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("CreateSessionId", CreateSessionId);
            encoder.WriteString("CreateClientName", CreateClientName);
            encoder.WriteDateTime("InvocationCreationTime", InvocationCreationTime);
            encoder.WriteDateTime("LastTransitionTime", LastTransitionTime);
            encoder.WriteString("LastMethodCall", LastMethodCall);
            encoder.WriteNodeId("LastMethodSessionId", LastMethodSessionId);
            encoder.WriteEncodeableArray("LastMethodInputArguments", LastMethodInputArguments);
            encoder.WriteEncodeableArray("LastMethodOutputArguments", LastMethodOutputArguments);
            encoder.WriteVariantArray("LastMethodInputValues", LastMethodInputValues);
            encoder.WriteVariantArray("LastMethodOutputValues", LastMethodOutputValues);
            encoder.WriteDateTime("LastMethodCallTime", LastMethodCallTime);
            encoder.WriteStatusCode("LastMethodReturnStatus", LastMethodReturnStatus);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            CreateSessionId = decoder.ReadNodeId("CreateSessionId");
            CreateClientName = decoder.ReadString("CreateClientName");
            InvocationCreationTime = decoder.ReadDateTime("InvocationCreationTime");
            LastTransitionTime = decoder.ReadDateTime("LastTransitionTime");
            LastMethodCall = decoder.ReadString("LastMethodCall");
            LastMethodSessionId = decoder.ReadNodeId("LastMethodSessionId");
            LastMethodInputArguments = decoder.ReadEncodeableArray<Argument>("LastMethodInputArguments");
            LastMethodOutputArguments = decoder.ReadEncodeableArray<Argument>("LastMethodOutputArguments");
            LastMethodInputValues = decoder.ReadVariantArray("LastMethodInputValues");
            LastMethodOutputValues = decoder.ReadVariantArray("LastMethodOutputValues");
            LastMethodCallTime = decoder.ReadDateTime("LastMethodCallTime");
            LastMethodReturnStatus = decoder.ReadStatusCode("LastMethodReturnStatus");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ProgramDiagnostic2DataType value)
            {
                return false;
            }

            if (CreateSessionId != value.CreateSessionId) return false;
            if (CreateClientName != value.CreateClientName) return false;
            if (InvocationCreationTime != value.InvocationCreationTime) return false;
            if (LastTransitionTime != value.LastTransitionTime) return false;
            if (LastMethodCall != value.LastMethodCall) return false;
            if (LastMethodSessionId != value.LastMethodSessionId) return false;
            if (!DataTypeUtils.IsEqual(LastMethodInputArguments, value.LastMethodInputArguments)) return false;
            if (!DataTypeUtils.IsEqual(LastMethodOutputArguments, value.LastMethodOutputArguments)) return false;
            if (LastMethodInputValues != value.LastMethodInputValues) return false;
            if (LastMethodOutputValues != value.LastMethodOutputValues) return false;
            if (LastMethodCallTime != value.LastMethodCallTime) return false;
            if (LastMethodReturnStatus != value.LastMethodReturnStatus) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ProgramDiagnostic2DataType)MemberwiseClone();
            clone.LastMethodInputArguments = DataTypeUtils.Clone(LastMethodInputArguments);
            clone.LastMethodOutputArguments = DataTypeUtils.Clone(LastMethodOutputArguments);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ProgramDiagnosticDataType Class
    /// <summary>
    /// The ProgramDiagnosticDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ProgramDiagnosticDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ProgramDiagnosticDataType()
        {
            LastMethodReturnStatus = new StatusResult();
        }
        #endregion

        #region Public Properties
        /// <summary>The CreateSessionId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId CreateSessionId { get; set; }

        /// <summary>The CreateClientName field.</summary>
        [DataTypeField(Order = 1)]
        public string CreateClientName { get; set; }

        /// <summary>The InvocationCreationTime field.</summary>
        [DataTypeField(Order = 2)]
        public DateTimeUtc InvocationCreationTime { get; set; }

        /// <summary>The LastTransitionTime field.</summary>
        [DataTypeField(Order = 3)]
        public DateTimeUtc LastTransitionTime { get; set; }

        /// <summary>The LastMethodCall field.</summary>
        [DataTypeField(Order = 4)]
        public string LastMethodCall { get; set; }

        /// <summary>The LastMethodSessionId field.</summary>
        [DataTypeField(Order = 5)]
        public NodeId LastMethodSessionId { get; set; }

        /// <summary>The LastMethodInputArguments field.</summary>
        [DataTypeField(Order = 6)]
        public ArrayOf<Argument> LastMethodInputArguments { get; set; }

        /// <summary>The LastMethodOutputArguments field.</summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<Argument> LastMethodOutputArguments { get; set; }

        /// <summary>The LastMethodCallTime field.</summary>
        [DataTypeField(Order = 8)]
        public DateTimeUtc LastMethodCallTime { get; set; }

        /// <summary>The LastMethodReturnStatus field.</summary>
        [DataTypeField(Order = 9)]
        public StatusResult LastMethodReturnStatus { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ProgramDiagnosticDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ProgramDiagnosticDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ProgramDiagnosticDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("CreateSessionId", CreateSessionId);
            encoder.WriteString("CreateClientName", CreateClientName);
            encoder.WriteDateTime("InvocationCreationTime", InvocationCreationTime);
            encoder.WriteDateTime("LastTransitionTime", LastTransitionTime);
            encoder.WriteString("LastMethodCall", LastMethodCall);
            encoder.WriteNodeId("LastMethodSessionId", LastMethodSessionId);
            encoder.WriteEncodeableArray("LastMethodInputArguments", LastMethodInputArguments);
            encoder.WriteEncodeableArray("LastMethodOutputArguments", LastMethodOutputArguments);
            encoder.WriteDateTime("LastMethodCallTime", LastMethodCallTime);
            encoder.WriteEncodeable("LastMethodReturnStatus", LastMethodReturnStatus);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            CreateSessionId = decoder.ReadNodeId("CreateSessionId");
            CreateClientName = decoder.ReadString("CreateClientName");
            InvocationCreationTime = decoder.ReadDateTime("InvocationCreationTime");
            LastTransitionTime = decoder.ReadDateTime("LastTransitionTime");
            LastMethodCall = decoder.ReadString("LastMethodCall");
            LastMethodSessionId = decoder.ReadNodeId("LastMethodSessionId");
            LastMethodInputArguments = decoder.ReadEncodeableArray<Argument>("LastMethodInputArguments");
            LastMethodOutputArguments = decoder.ReadEncodeableArray<Argument>("LastMethodOutputArguments");
            LastMethodCallTime = decoder.ReadDateTime("LastMethodCallTime");
            LastMethodReturnStatus = decoder.ReadEncodeable<StatusResult>("LastMethodReturnStatus");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ProgramDiagnosticDataType value)
            {
                return false;
            }

            if (CreateSessionId != value.CreateSessionId) return false;
            if (CreateClientName != value.CreateClientName) return false;
            if (InvocationCreationTime != value.InvocationCreationTime) return false;
            if (LastTransitionTime != value.LastTransitionTime) return false;
            if (LastMethodCall != value.LastMethodCall) return false;
            if (LastMethodSessionId != value.LastMethodSessionId) return false;
            if (!DataTypeUtils.IsEqual(LastMethodInputArguments, value.LastMethodInputArguments)) return false;
            if (!DataTypeUtils.IsEqual(LastMethodOutputArguments, value.LastMethodOutputArguments)) return false;
            if (LastMethodCallTime != value.LastMethodCallTime) return false;
            if (!DataTypeUtils.IsEqual(LastMethodReturnStatus, value.LastMethodReturnStatus)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ProgramDiagnosticDataType)MemberwiseClone();
            clone.LastMethodInputArguments = DataTypeUtils.Clone(LastMethodInputArguments);
            clone.LastMethodOutputArguments = DataTypeUtils.Clone(LastMethodOutputArguments);
            clone.LastMethodReturnStatus = DataTypeUtils.Clone(LastMethodReturnStatus);
            return clone;
        }
        #endregion
    }
    #endregion

    #region PubSubConfigurationRefDataType Class
    /// <summary>
    /// The PubSubConfigurationRefDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class PubSubConfigurationRefDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public PubSubConfigurationRefDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ConfigurationMask field.</summary>
        [DataTypeField(Order = 0)]
        public uint ConfigurationMask { get; set; }

        /// <summary>The ElementIndex field.</summary>
        [DataTypeField(Order = 1)]
        public ushort ElementIndex { get; set; }

        /// <summary>The ConnectionIndex field.</summary>
        [DataTypeField(Order = 2)]
        public ushort ConnectionIndex { get; set; }

        /// <summary>The GroupIndex field.</summary>
        [DataTypeField(Order = 3)]
        public ushort GroupIndex { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.PubSubConfigurationRefDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.PubSubConfigurationRefDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.PubSubConfigurationRefDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("ConfigurationMask", ConfigurationMask);
            encoder.WriteUInt16("ElementIndex", ElementIndex);
            encoder.WriteUInt16("ConnectionIndex", ConnectionIndex);
            encoder.WriteUInt16("GroupIndex", GroupIndex);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ConfigurationMask = decoder.ReadUInt32("ConfigurationMask");
            ElementIndex = decoder.ReadUInt16("ElementIndex");
            ConnectionIndex = decoder.ReadUInt16("ConnectionIndex");
            GroupIndex = decoder.ReadUInt16("GroupIndex");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not PubSubConfigurationRefDataType value)
            {
                return false;
            }

            if (ConfigurationMask != value.ConfigurationMask) return false;
            if (ElementIndex != value.ElementIndex) return false;
            if (ConnectionIndex != value.ConnectionIndex) return false;
            if (GroupIndex != value.GroupIndex) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (PubSubConfigurationRefDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region PubSubConfigurationValueDataType Class
    /// <summary>
    /// The PubSubConfigurationValueDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class PubSubConfigurationValueDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public PubSubConfigurationValueDataType()
        {
            ConfigurationElement = new PubSubConfigurationRefDataType();
        }
        #endregion

        #region Public Properties
        /// <summary>The ConfigurationElement field.</summary>
        [DataTypeField(Order = 0)]
        public PubSubConfigurationRefDataType ConfigurationElement { get; set; }

        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 1)]
        public string Name { get; set; }

        /// <summary>The Identifier field.</summary>
        [DataTypeField(Order = 2)]
        public Variant Identifier { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.PubSubConfigurationValueDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.PubSubConfigurationValueDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.PubSubConfigurationValueDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ConfigurationElement", ConfigurationElement);
            encoder.WriteString("Name", Name);
            encoder.WriteVariant("Identifier", Identifier);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ConfigurationElement = decoder.ReadEncodeable<PubSubConfigurationRefDataType>("ConfigurationElement");
            Name = decoder.ReadString("Name");
            Identifier = decoder.ReadVariant("Identifier");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not PubSubConfigurationValueDataType value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(ConfigurationElement, value.ConfigurationElement)) return false;
            if (Name != value.Name) return false;
            if (Identifier != value.Identifier) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (PubSubConfigurationValueDataType)MemberwiseClone();
            clone.ConfigurationElement = DataTypeUtils.Clone(ConfigurationElement);
            return clone;
        }
        #endregion
    }
    #endregion

    #region PubSubConnectionDataType Class
    /// <summary>
    /// The PubSubConnectionDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class PubSubConnectionDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public PubSubConnectionDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The Enabled field.</summary>
        [DataTypeField(Order = 1)]
        public bool Enabled { get; set; }

        /// <summary>The PublisherId field.</summary>
        [DataTypeField(Order = 2)]
        public Variant PublisherId { get; set; }

        /// <summary>The TransportProfileUri field.</summary>
        [DataTypeField(Order = 3)]
        public string TransportProfileUri { get; set; }

        /// <summary>The Address field.</summary>
        [DataTypeField(Order = 4)]
        public ExtensionObject Address { get; set; }

        /// <summary>The ConnectionProperties field.</summary>
        [DataTypeField(Order = 5)]
        public ArrayOf<KeyValuePair> ConnectionProperties { get; set; }

        /// <summary>The TransportSettings field.</summary>
        [DataTypeField(Order = 6)]
        public ExtensionObject TransportSettings { get; set; }

        /// <summary>The WriterGroups field.</summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<WriterGroupDataType> WriterGroups { get; set; }

        /// <summary>The ReaderGroups field.</summary>
        [DataTypeField(Order = 8)]
        public ArrayOf<ReaderGroupDataType> ReaderGroups { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.PubSubConnectionDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.PubSubConnectionDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.PubSubConnectionDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteBoolean("Enabled", Enabled);
            encoder.WriteVariant("PublisherId", PublisherId);
            encoder.WriteString("TransportProfileUri", TransportProfileUri);
            encoder.WriteExtensionObject("Address", Address);
            encoder.WriteEncodeableArray("ConnectionProperties", ConnectionProperties);
            encoder.WriteExtensionObject("TransportSettings", TransportSettings);
            encoder.WriteEncodeableArray("WriterGroups", WriterGroups);
            encoder.WriteEncodeableArray("ReaderGroups", ReaderGroups);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            Enabled = decoder.ReadBoolean("Enabled");
            PublisherId = decoder.ReadVariant("PublisherId");
            TransportProfileUri = decoder.ReadString("TransportProfileUri");
            Address = decoder.ReadExtensionObject("Address");
            ConnectionProperties = decoder.ReadEncodeableArray<KeyValuePair>("ConnectionProperties");
            TransportSettings = decoder.ReadExtensionObject("TransportSettings");
            WriterGroups = decoder.ReadEncodeableArray<WriterGroupDataType>("WriterGroups");
            ReaderGroups = decoder.ReadEncodeableArray<ReaderGroupDataType>("ReaderGroups");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not PubSubConnectionDataType value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (Enabled != value.Enabled) return false;
            if (PublisherId != value.PublisherId) return false;
            if (TransportProfileUri != value.TransportProfileUri) return false;
            if (Address != value.Address) return false;
            if (!DataTypeUtils.IsEqual(ConnectionProperties, value.ConnectionProperties)) return false;
            if (TransportSettings != value.TransportSettings) return false;
            if (!DataTypeUtils.IsEqual(WriterGroups, value.WriterGroups)) return false;
            if (!DataTypeUtils.IsEqual(ReaderGroups, value.ReaderGroups)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (PubSubConnectionDataType)MemberwiseClone();
            clone.ConnectionProperties = DataTypeUtils.Clone(ConnectionProperties);
            clone.WriterGroups = DataTypeUtils.Clone(WriterGroups);
            clone.ReaderGroups = DataTypeUtils.Clone(ReaderGroups);
            return clone;
        }
        #endregion
    }
    #endregion

    #region PubSubGroupDataType Class
    /// <summary>
    /// The PubSubGroupDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class PubSubGroupDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public PubSubGroupDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The Enabled field.</summary>
        [DataTypeField(Order = 1)]
        public bool Enabled { get; set; }

        /// <summary>The SecurityMode field.</summary>
        [DataTypeField(Order = 2)]
        public MessageSecurityMode SecurityMode { get; set; }

        /// <summary>The SecurityGroupId field.</summary>
        [DataTypeField(Order = 3)]
        public string SecurityGroupId { get; set; }

        /// <summary>The SecurityKeyServices field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<EndpointDescription> SecurityKeyServices { get; set; }

        /// <summary>The MaxNetworkMessageSize field.</summary>
        [DataTypeField(Order = 5)]
        public uint MaxNetworkMessageSize { get; set; }

        /// <summary>The GroupProperties field.</summary>
        [DataTypeField(Order = 6)]
        public ArrayOf<KeyValuePair> GroupProperties { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.PubSubGroupDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.PubSubGroupDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.PubSubGroupDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteBoolean("Enabled", Enabled);
            encoder.WriteEnumerated("SecurityMode", SecurityMode);
            encoder.WriteString("SecurityGroupId", SecurityGroupId);
            encoder.WriteEncodeableArray("SecurityKeyServices", SecurityKeyServices);
            encoder.WriteUInt32("MaxNetworkMessageSize", MaxNetworkMessageSize);
            encoder.WriteEncodeableArray("GroupProperties", GroupProperties);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            Enabled = decoder.ReadBoolean("Enabled");
            SecurityMode = decoder.ReadEnumerated<MessageSecurityMode>("SecurityMode");
            SecurityGroupId = decoder.ReadString("SecurityGroupId");
            SecurityKeyServices = decoder.ReadEncodeableArray<EndpointDescription>("SecurityKeyServices");
            MaxNetworkMessageSize = decoder.ReadUInt32("MaxNetworkMessageSize");
            GroupProperties = decoder.ReadEncodeableArray<KeyValuePair>("GroupProperties");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not PubSubGroupDataType value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (Enabled != value.Enabled) return false;
            if (SecurityMode != value.SecurityMode) return false;
            if (SecurityGroupId != value.SecurityGroupId) return false;
            if (!DataTypeUtils.IsEqual(SecurityKeyServices, value.SecurityKeyServices)) return false;
            if (MaxNetworkMessageSize != value.MaxNetworkMessageSize) return false;
            if (!DataTypeUtils.IsEqual(GroupProperties, value.GroupProperties)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (PubSubGroupDataType)MemberwiseClone();
            clone.SecurityKeyServices = DataTypeUtils.Clone(SecurityKeyServices);
            clone.GroupProperties = DataTypeUtils.Clone(GroupProperties);
            return clone;
        }
        #endregion
    }
    #endregion

    #region PublishedVariableDataType Class
    /// <summary>
    /// The PublishedVariableDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class PublishedVariableDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public PublishedVariableDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The PublishedVariable field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId PublishedVariable { get; set; }

        /// <summary>The AttributeId field.</summary>
        [DataTypeField(Order = 1)]
        public uint AttributeId { get; set; }

        /// <summary>The SamplingIntervalHint field.</summary>
        [DataTypeField(Order = 2)]
        public double SamplingIntervalHint { get; set; }

        /// <summary>The DeadbandType field.</summary>
        [DataTypeField(Order = 3)]
        public uint DeadbandType { get; set; }

        /// <summary>The DeadbandValue field.</summary>
        [DataTypeField(Order = 4)]
        public double DeadbandValue { get; set; }

        /// <summary>The IndexRange field.</summary>
        [DataTypeField(Order = 5)]
        public string IndexRange { get; set; }

        /// <summary>The SubstituteValue field.</summary>
        [DataTypeField(Order = 6)]
        public Variant SubstituteValue { get; set; }

        /// <summary>The MetaDataProperties field.</summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<QualifiedName> MetaDataProperties { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.PublishedVariableDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.PublishedVariableDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.PublishedVariableDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("PublishedVariable", PublishedVariable);
            encoder.WriteUInt32("AttributeId", AttributeId);
            encoder.WriteDouble("SamplingIntervalHint", SamplingIntervalHint);
            encoder.WriteUInt32("DeadbandType", DeadbandType);
            encoder.WriteDouble("DeadbandValue", DeadbandValue);
            encoder.WriteString("IndexRange", IndexRange);
            encoder.WriteVariant("SubstituteValue", SubstituteValue);
            encoder.WriteQualifiedNameArray("MetaDataProperties", MetaDataProperties);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            PublishedVariable = decoder.ReadNodeId("PublishedVariable");
            AttributeId = decoder.ReadUInt32("AttributeId");
            SamplingIntervalHint = decoder.ReadDouble("SamplingIntervalHint");
            DeadbandType = decoder.ReadUInt32("DeadbandType");
            DeadbandValue = decoder.ReadDouble("DeadbandValue");
            IndexRange = decoder.ReadString("IndexRange");
            SubstituteValue = decoder.ReadVariant("SubstituteValue");
            MetaDataProperties = decoder.ReadQualifiedNameArray("MetaDataProperties");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not PublishedVariableDataType value)
            {
                return false;
            }

            if (PublishedVariable != value.PublishedVariable) return false;
            if (AttributeId != value.AttributeId) return false;
            if (SamplingIntervalHint != value.SamplingIntervalHint) return false;
            if (DeadbandType != value.DeadbandType) return false;
            if (DeadbandValue != value.DeadbandValue) return false;
            if (IndexRange != value.IndexRange) return false;
            if (SubstituteValue != value.SubstituteValue) return false;
            if (MetaDataProperties != value.MetaDataProperties) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (PublishedVariableDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region QueryDataDescription Class
    /// <summary>
    /// The QueryDataDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class QueryDataDescription : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public QueryDataDescription()
        {
            RelativePath = new RelativePath();
        }
        #endregion

        #region Public Properties
        /// <summary>The RelativePath field.</summary>
        [DataTypeField(Order = 0)]
        public RelativePath RelativePath { get; set; }

        /// <summary>The AttributeId field.</summary>
        [DataTypeField(Order = 1)]
        public uint AttributeId { get; set; }

        /// <summary>The IndexRange field.</summary>
        [DataTypeField(Order = 2)]
        public string IndexRange { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.QueryDataDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.QueryDataDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.QueryDataDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RelativePath", RelativePath);
            encoder.WriteUInt32("AttributeId", AttributeId);
            encoder.WriteString("IndexRange", IndexRange);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RelativePath = decoder.ReadEncodeable<RelativePath>("RelativePath");
            AttributeId = decoder.ReadUInt32("AttributeId");
            IndexRange = decoder.ReadString("IndexRange");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not QueryDataDescription value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(RelativePath, value.RelativePath)) return false;
            if (AttributeId != value.AttributeId) return false;
            if (IndexRange != value.IndexRange) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (QueryDataDescription)MemberwiseClone();
            clone.RelativePath = DataTypeUtils.Clone(RelativePath);
            return clone;
        }
        #endregion
    }
    #endregion

    #region QueryDataSet Class
    /// <summary>
    /// The QueryDataSet structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class QueryDataSet : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public QueryDataSet()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 0)]
        public ExpandedNodeId NodeId { get; set; }

        /// <summary>The TypeDefinitionNode field.</summary>
        [DataTypeField(Order = 1)]
        public ExpandedNodeId TypeDefinitionNode { get; set; }

        /// <summary>The Values field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<Variant> Values { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.QueryDataSet;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.QueryDataSet_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.QueryDataSet_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteExpandedNodeId("NodeId", NodeId);
            encoder.WriteExpandedNodeId("TypeDefinitionNode", TypeDefinitionNode);
            encoder.WriteVariantArray("Values", Values);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadExpandedNodeId("NodeId");
            TypeDefinitionNode = decoder.ReadExpandedNodeId("TypeDefinitionNode");
            Values = decoder.ReadVariantArray("Values");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not QueryDataSet value)
            {
                return false;
            }

            if (NodeId != value.NodeId) return false;
            if (TypeDefinitionNode != value.TypeDefinitionNode) return false;
            if (Values != value.Values) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (QueryDataSet)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ReadProcessedDetails Class
    /// <summary>
    /// The ReadProcessedDetails structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ReadProcessedDetails : HistoryReadDetails
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReadProcessedDetails()
        {
            AggregateConfiguration = new AggregateConfiguration();
        }
        #endregion

        #region Public Properties
        /// <summary>The StartTime field.</summary>
        [DataTypeField(Order = 0)]
        public DateTimeUtc StartTime { get; set; }

        /// <summary>The EndTime field.</summary>
        [DataTypeField(Order = 1)]
        public DateTimeUtc EndTime { get; set; }

        /// <summary>The ProcessingInterval field.</summary>
        [DataTypeField(Order = 2)]
        public double ProcessingInterval { get; set; }

        /// <summary>The AggregateType field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<NodeId> AggregateType { get; set; }

        /// <summary>The AggregateConfiguration field.</summary>
        [DataTypeField(Order = 4)]
        public AggregateConfiguration AggregateConfiguration { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.ReadProcessedDetails;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.ReadProcessedDetails_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.ReadProcessedDetails_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteDateTime("StartTime", StartTime);
            encoder.WriteDateTime("EndTime", EndTime);
            encoder.WriteDouble("ProcessingInterval", ProcessingInterval);
            encoder.WriteNodeIdArray("AggregateType", AggregateType);
            encoder.WriteEncodeable("AggregateConfiguration", AggregateConfiguration);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StartTime = decoder.ReadDateTime("StartTime");
            EndTime = decoder.ReadDateTime("EndTime");
            ProcessingInterval = decoder.ReadDouble("ProcessingInterval");
            AggregateType = decoder.ReadNodeIdArray("AggregateType");
            AggregateConfiguration = decoder.ReadEncodeable<AggregateConfiguration>("AggregateConfiguration");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not ReadProcessedDetails value)
            {
                return false;
            }

            if (StartTime != value.StartTime) return false;
            if (EndTime != value.EndTime) return false;
            if (ProcessingInterval != value.ProcessingInterval) return false;
            if (AggregateType != value.AggregateType) return false;
            if (!DataTypeUtils.IsEqual(AggregateConfiguration, value.AggregateConfiguration)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (ReadProcessedDetails)base.Clone();
            clone.AggregateConfiguration = DataTypeUtils.Clone(AggregateConfiguration);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ReadRawModifiedDetails Class
    /// <summary>
    /// The ReadRawModifiedDetails structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ReadRawModifiedDetails : HistoryReadDetails
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReadRawModifiedDetails()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The IsReadModified field.</summary>
        [DataTypeField(Order = 0)]
        public bool IsReadModified { get; set; }

        /// <summary>The StartTime field.</summary>
        [DataTypeField(Order = 1)]
        public DateTimeUtc StartTime { get; set; }

        /// <summary>The EndTime field.</summary>
        [DataTypeField(Order = 2)]
        public DateTimeUtc EndTime { get; set; }

        /// <summary>The NumValuesPerNode field.</summary>
        [DataTypeField(Order = 3)]
        public uint NumValuesPerNode { get; set; }

        /// <summary>The ReturnBounds field.</summary>
        [DataTypeField(Order = 4)]
        public bool ReturnBounds { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.ReadRawModifiedDetails;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.ReadRawModifiedDetails_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.ReadRawModifiedDetails_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteBoolean("IsReadModified", IsReadModified);
            encoder.WriteDateTime("StartTime", StartTime);
            encoder.WriteDateTime("EndTime", EndTime);
            encoder.WriteUInt32("NumValuesPerNode", NumValuesPerNode);
            encoder.WriteBoolean("ReturnBounds", ReturnBounds);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            IsReadModified = decoder.ReadBoolean("IsReadModified");
            StartTime = decoder.ReadDateTime("StartTime");
            EndTime = decoder.ReadDateTime("EndTime");
            NumValuesPerNode = decoder.ReadUInt32("NumValuesPerNode");
            ReturnBounds = decoder.ReadBoolean("ReturnBounds");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not ReadRawModifiedDetails value)
            {
                return false;
            }

            if (IsReadModified != value.IsReadModified) return false;
            if (StartTime != value.StartTime) return false;
            if (EndTime != value.EndTime) return false;
            if (NumValuesPerNode != value.NumValuesPerNode) return false;
            if (ReturnBounds != value.ReturnBounds) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (ReadRawModifiedDetails)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ReadValueId Class
    /// <summary>
    /// The ReadValueId structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ReadValueId : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReadValueId()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId NodeId { get; set; }

        /// <summary>The AttributeId field.</summary>
        [DataTypeField(Order = 1)]
        public uint AttributeId { get; set; }

        /// <summary>The IndexRange field.</summary>
        [DataTypeField(Order = 2)]
        public string IndexRange { get; set; }

        /// <summary>The DataEncoding field.</summary>
        [DataTypeField(Order = 3)]
        public QualifiedName DataEncoding { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ReadValueId;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ReadValueId_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ReadValueId_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("NodeId", NodeId);
            encoder.WriteUInt32("AttributeId", AttributeId);
            encoder.WriteString("IndexRange", IndexRange);
            encoder.WriteQualifiedName("DataEncoding", DataEncoding);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadNodeId("NodeId");
            AttributeId = decoder.ReadUInt32("AttributeId");
            IndexRange = decoder.ReadString("IndexRange");
            DataEncoding = decoder.ReadQualifiedName("DataEncoding");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ReadValueId value)
            {
                return false;
            }

            if (NodeId != value.NodeId) return false;
            if (AttributeId != value.AttributeId) return false;
            if (IndexRange != value.IndexRange) return false;
            if (DataEncoding != value.DataEncoding) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ReadValueId)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ReaderGroupDataType Class
    /// <summary>
    /// The ReaderGroupDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ReaderGroupDataType : PubSubGroupDataType
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReaderGroupDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The TransportSettings field.</summary>
        [DataTypeField(Order = 0)]
        public ExtensionObject TransportSettings { get; set; }

        /// <summary>The MessageSettings field.</summary>
        [DataTypeField(Order = 1)]
        public ExtensionObject MessageSettings { get; set; }

        /// <summary>The DataSetReaders field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DataSetReaderDataType> DataSetReaders { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.ReaderGroupDataType;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.ReaderGroupDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.ReaderGroupDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteExtensionObject("TransportSettings", TransportSettings);
            encoder.WriteExtensionObject("MessageSettings", MessageSettings);
            encoder.WriteEncodeableArray("DataSetReaders", DataSetReaders);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TransportSettings = decoder.ReadExtensionObject("TransportSettings");
            MessageSettings = decoder.ReadExtensionObject("MessageSettings");
            DataSetReaders = decoder.ReadEncodeableArray<DataSetReaderDataType>("DataSetReaders");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not ReaderGroupDataType value)
            {
                return false;
            }

            if (TransportSettings != value.TransportSettings) return false;
            if (MessageSettings != value.MessageSettings) return false;
            if (!DataTypeUtils.IsEqual(DataSetReaders, value.DataSetReaders)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (ReaderGroupDataType)base.Clone();
            clone.DataSetReaders = DataTypeUtils.Clone(DataSetReaders);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ReferenceDescription Class
    /// <summary>
    /// The ReferenceDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ReferenceDescription : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReferenceDescription()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ReferenceTypeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId ReferenceTypeId { get; set; }

        /// <summary>The IsForward field.</summary>
        [DataTypeField(Order = 1)]
        public bool IsForward { get; set; }

        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 2)]
        public ExpandedNodeId NodeId { get; set; }

        /// <summary>The BrowseName field.</summary>
        [DataTypeField(Order = 3)]
        public QualifiedName BrowseName { get; set; }

        /// <summary>The DisplayName field.</summary>
        [DataTypeField(Order = 4)]
        public LocalizedText DisplayName { get; set; }

        /// <summary>The NodeClass field.</summary>
        [DataTypeField(Order = 5)]
        public NodeClass NodeClass { get; set; }

        /// <summary>The TypeDefinition field.</summary>
        [DataTypeField(Order = 6)]
        public ExpandedNodeId TypeDefinition { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ReferenceDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ReferenceDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ReferenceDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("ReferenceTypeId", ReferenceTypeId);
            encoder.WriteBoolean("IsForward", IsForward);
            encoder.WriteExpandedNodeId("NodeId", NodeId);
            encoder.WriteQualifiedName("BrowseName", BrowseName);
            encoder.WriteLocalizedText("DisplayName", DisplayName);
            encoder.WriteEnumerated("NodeClass", NodeClass);
            encoder.WriteExpandedNodeId("TypeDefinition", TypeDefinition);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ReferenceTypeId = decoder.ReadNodeId("ReferenceTypeId");
            IsForward = decoder.ReadBoolean("IsForward");
            NodeId = decoder.ReadExpandedNodeId("NodeId");
            BrowseName = decoder.ReadQualifiedName("BrowseName");
            DisplayName = decoder.ReadLocalizedText("DisplayName");
            NodeClass = decoder.ReadEnumerated<NodeClass>("NodeClass");
            TypeDefinition = decoder.ReadExpandedNodeId("TypeDefinition");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ReferenceDescription value)
            {
                return false;
            }

            if (ReferenceTypeId != value.ReferenceTypeId) return false;
            if (IsForward != value.IsForward) return false;
            if (NodeId != value.NodeId) return false;
            if (BrowseName != value.BrowseName) return false;
            if (DisplayName != value.DisplayName) return false;
            if (NodeClass != value.NodeClass) return false;
            if (TypeDefinition != value.TypeDefinition) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ReferenceDescription)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region RegisteredServer Class
    /// <summary>
    /// The RegisteredServer structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RegisteredServer : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RegisteredServer()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ServerUri field.</summary>
        [DataTypeField(Order = 0)]
        public string ServerUri { get; set; }

        /// <summary>The ProductUri field.</summary>
        [DataTypeField(Order = 1)]
        public string ProductUri { get; set; }

        /// <summary>The ServerNames field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<LocalizedText> ServerNames { get; set; }

        /// <summary>The ServerType field.</summary>
        [DataTypeField(Order = 3)]
        public ApplicationType ServerType { get; set; }

        /// <summary>The GatewayServerUri field.</summary>
        [DataTypeField(Order = 4)]
        public string GatewayServerUri { get; set; }

        /// <summary>The DiscoveryUrls field.</summary>
        [DataTypeField(Order = 5)]
        public ArrayOf<string> DiscoveryUrls { get; set; }

        /// <summary>The SemaphoreFilePath field.</summary>
        [DataTypeField(Order = 6)]
        public string SemaphoreFilePath { get; set; }

        /// <summary>The IsOnline field.</summary>
        [DataTypeField(Order = 7)]
        public bool IsOnline { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RegisteredServer;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RegisteredServer_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RegisteredServer_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("ServerUri", ServerUri);
            encoder.WriteString("ProductUri", ProductUri);
            encoder.WriteLocalizedTextArray("ServerNames", ServerNames);
            encoder.WriteEnumerated("ServerType", ServerType);
            encoder.WriteString("GatewayServerUri", GatewayServerUri);
            encoder.WriteStringArray("DiscoveryUrls", DiscoveryUrls);
            encoder.WriteString("SemaphoreFilePath", SemaphoreFilePath);
            encoder.WriteBoolean("IsOnline", IsOnline);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ServerUri = decoder.ReadString("ServerUri");
            ProductUri = decoder.ReadString("ProductUri");
            ServerNames = decoder.ReadLocalizedTextArray("ServerNames");
            ServerType = decoder.ReadEnumerated<ApplicationType>("ServerType");
            GatewayServerUri = decoder.ReadString("GatewayServerUri");
            DiscoveryUrls = decoder.ReadStringArray("DiscoveryUrls");
            SemaphoreFilePath = decoder.ReadString("SemaphoreFilePath");
            IsOnline = decoder.ReadBoolean("IsOnline");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not RegisteredServer value)
            {
                return false;
            }

            if (ServerUri != value.ServerUri) return false;
            if (ProductUri != value.ProductUri) return false;
            if (ServerNames != value.ServerNames) return false;
            if (ServerType != value.ServerType) return false;
            if (GatewayServerUri != value.GatewayServerUri) return false;
            if (DiscoveryUrls != value.DiscoveryUrls) return false;
            if (SemaphoreFilePath != value.SemaphoreFilePath) return false;
            if (IsOnline != value.IsOnline) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (RegisteredServer)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region RelativePath Class
    /// <summary>
    /// The RelativePath structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RelativePath : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RelativePath()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Elements field.</summary>
        [DataTypeField(Order = 0)]
        public ArrayOf<RelativePathElement> Elements { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RelativePath;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RelativePath_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RelativePath_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeableArray("Elements", Elements);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Elements = decoder.ReadEncodeableArray<RelativePathElement>("Elements");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not RelativePath value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(Elements, value.Elements)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (RelativePath)MemberwiseClone();
            clone.Elements = DataTypeUtils.Clone(Elements);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RelativePathElement Class
    /// <summary>
    /// The RelativePathElement structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RelativePathElement : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RelativePathElement()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ReferenceTypeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId ReferenceTypeId { get; set; }

        /// <summary>The IsInverse field.</summary>
        [DataTypeField(Order = 1)]
        public bool IsInverse { get; set; }

        /// <summary>The IncludeSubtypes field.</summary>
        [DataTypeField(Order = 2)]
        public bool IncludeSubtypes { get; set; }

        /// <summary>The TargetName field.</summary>
        [DataTypeField(Order = 3)]
        public QualifiedName TargetName { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RelativePathElement;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RelativePathElement_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RelativePathElement_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("ReferenceTypeId", ReferenceTypeId);
            encoder.WriteBoolean("IsInverse", IsInverse);
            encoder.WriteBoolean("IncludeSubtypes", IncludeSubtypes);
            encoder.WriteQualifiedName("TargetName", TargetName);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ReferenceTypeId = decoder.ReadNodeId("ReferenceTypeId");
            IsInverse = decoder.ReadBoolean("IsInverse");
            IncludeSubtypes = decoder.ReadBoolean("IncludeSubtypes");
            TargetName = decoder.ReadQualifiedName("TargetName");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not RelativePathElement value)
            {
                return false;
            }

            if (ReferenceTypeId != value.ReferenceTypeId) return false;
            if (IsInverse != value.IsInverse) return false;
            if (IncludeSubtypes != value.IncludeSubtypes) return false;
            if (TargetName != value.TargetName) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (RelativePathElement)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region RequestHeader Class
    /// <summary>
    /// The RequestHeader structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RequestHeader : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RequestHeader()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The AuthenticationToken field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId AuthenticationToken { get; set; }

        /// <summary>The Timestamp field.</summary>
        [DataTypeField(Order = 1)]
        public DateTimeUtc Timestamp { get; set; }

        /// <summary>The RequestHandle field.</summary>
        [DataTypeField(Order = 2)]
        public uint RequestHandle { get; set; }

        /// <summary>The ReturnDiagnostics field.</summary>
        [DataTypeField(Order = 3)]
        public uint ReturnDiagnostics { get; set; }

        /// <summary>The AuditEntryId field.</summary>
        [DataTypeField(Order = 4)]
        public string AuditEntryId { get; set; }

        /// <summary>The TimeoutHint field.</summary>
        [DataTypeField(Order = 5)]
        public uint TimeoutHint { get; set; }

        /// <summary>The AdditionalHeader field.</summary>
        [DataTypeField(Order = 6)]
        public ExtensionObject AdditionalHeader { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RequestHeader;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RequestHeader_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RequestHeader_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("AuthenticationToken", AuthenticationToken);
            encoder.WriteDateTime("Timestamp", Timestamp);
            encoder.WriteUInt32("RequestHandle", RequestHandle);
            encoder.WriteUInt32("ReturnDiagnostics", ReturnDiagnostics);
            encoder.WriteString("AuditEntryId", AuditEntryId);
            encoder.WriteUInt32("TimeoutHint", TimeoutHint);
            encoder.WriteExtensionObject("AdditionalHeader", AdditionalHeader);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            AuthenticationToken = decoder.ReadNodeId("AuthenticationToken");
            Timestamp = decoder.ReadDateTime("Timestamp");
            RequestHandle = decoder.ReadUInt32("RequestHandle");
            ReturnDiagnostics = decoder.ReadUInt32("ReturnDiagnostics");
            AuditEntryId = decoder.ReadString("AuditEntryId");
            TimeoutHint = decoder.ReadUInt32("TimeoutHint");
            AdditionalHeader = decoder.ReadExtensionObject("AdditionalHeader");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not RequestHeader value)
            {
                return false;
            }

            if (AuthenticationToken != value.AuthenticationToken) return false;
            if (Timestamp != value.Timestamp) return false;
            if (RequestHandle != value.RequestHandle) return false;
            if (ReturnDiagnostics != value.ReturnDiagnostics) return false;
            if (AuditEntryId != value.AuditEntryId) return false;
            if (TimeoutHint != value.TimeoutHint) return false;
            if (AdditionalHeader != value.AdditionalHeader) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (RequestHeader)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ResponseHeader Class
    /// <summary>
    /// The ResponseHeader structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ResponseHeader : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ResponseHeader()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Timestamp field.</summary>
        [DataTypeField(Order = 0)]
        public DateTimeUtc Timestamp { get; set; }

        /// <summary>The RequestHandle field.</summary>
        [DataTypeField(Order = 1)]
        public uint RequestHandle { get; set; }

        /// <summary>The ServiceResult field.</summary>
        [DataTypeField(Order = 2)]
        public StatusCode ServiceResult { get; set; }

        /// <summary>The ServiceDiagnostics field.</summary>
        [DataTypeField(Order = 3)]
        public DiagnosticInfo ServiceDiagnostics { get; set; }

        /// <summary>The StringTable field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<string> StringTable { get; set; }

        /// <summary>The AdditionalHeader field.</summary>
        [DataTypeField(Order = 5)]
        public ExtensionObject AdditionalHeader { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ResponseHeader;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ResponseHeader_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ResponseHeader_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteDateTime("Timestamp", Timestamp);
            encoder.WriteUInt32("RequestHandle", RequestHandle);
            encoder.WriteStatusCode("ServiceResult", ServiceResult);
            encoder.WriteDiagnosticInfo("ServiceDiagnostics", ServiceDiagnostics);
            encoder.WriteStringArray("StringTable", StringTable);
            encoder.WriteExtensionObject("AdditionalHeader", AdditionalHeader);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Timestamp = decoder.ReadDateTime("Timestamp");
            RequestHandle = decoder.ReadUInt32("RequestHandle");
            ServiceResult = decoder.ReadStatusCode("ServiceResult");
            ServiceDiagnostics = decoder.ReadDiagnosticInfo("ServiceDiagnostics");
            StringTable = decoder.ReadStringArray("StringTable");
            AdditionalHeader = decoder.ReadExtensionObject("AdditionalHeader");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ResponseHeader value)
            {
                return false;
            }

            if (Timestamp != value.Timestamp) return false;
            if (RequestHandle != value.RequestHandle) return false;
            if (ServiceResult != value.ServiceResult) return false;
            if (!DataTypeUtils.IsEqual(ServiceDiagnostics, value.ServiceDiagnostics)) return false;
            if (StringTable != value.StringTable) return false;
            if (AdditionalHeader != value.AdditionalHeader) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ResponseHeader)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region RolePermissionType Class
    /// <summary>
    /// The RolePermissionType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RolePermissionType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RolePermissionType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The RoleId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId RoleId { get; set; }

        /// <summary>The Permissions field.</summary>
        [DataTypeField(Order = 1)]
        public uint Permissions { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RolePermissionType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RolePermissionType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RolePermissionType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("RoleId", RoleId);
            encoder.WriteUInt32("Permissions", Permissions);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RoleId = decoder.ReadNodeId("RoleId");
            Permissions = decoder.ReadUInt32("Permissions");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not RolePermissionType value)
            {
                return false;
            }

            if (RoleId != value.RoleId) return false;
            if (Permissions != value.Permissions) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (RolePermissionType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ServerDiagnosticsSummaryDataType Class
    /// <summary>
    /// The ServerDiagnosticsSummaryDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ServerDiagnosticsSummaryDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServerDiagnosticsSummaryDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ServerViewCount field.</summary>
        [DataTypeField(Order = 0)]
        public uint ServerViewCount { get; set; }

        /// <summary>The CurrentSessionCount field.</summary>
        [DataTypeField(Order = 1)]
        public uint CurrentSessionCount { get; set; }

        /// <summary>The CumulatedSessionCount field.</summary>
        [DataTypeField(Order = 2)]
        public uint CumulatedSessionCount { get; set; }

        /// <summary>The SecurityRejectedSessionCount field.</summary>
        [DataTypeField(Order = 3)]
        public uint SecurityRejectedSessionCount { get; set; }

        /// <summary>The RejectedSessionCount field.</summary>
        [DataTypeField(Order = 4)]
        public uint RejectedSessionCount { get; set; }

        /// <summary>The SessionTimeoutCount field.</summary>
        [DataTypeField(Order = 5)]
        public uint SessionTimeoutCount { get; set; }

        /// <summary>The SessionAbortCount field.</summary>
        [DataTypeField(Order = 6)]
        public uint SessionAbortCount { get; set; }

        /// <summary>The CurrentSubscriptionCount field.</summary>
        [DataTypeField(Order = 7)]
        public uint CurrentSubscriptionCount { get; set; }

        /// <summary>The CumulatedSubscriptionCount field.</summary>
        [DataTypeField(Order = 8)]
        public uint CumulatedSubscriptionCount { get; set; }

        /// <summary>The PublishingIntervalCount field.</summary>
        [DataTypeField(Order = 9)]
        public uint PublishingIntervalCount { get; set; }

        /// <summary>The SecurityRejectedRequestsCount field.</summary>
        [DataTypeField(Order = 10)]
        public uint SecurityRejectedRequestsCount { get; set; }

        /// <summary>The RejectedRequestsCount field.</summary>
        [DataTypeField(Order = 11)]
        public uint RejectedRequestsCount { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ServerDiagnosticsSummaryDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ServerDiagnosticsSummaryDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ServerDiagnosticsSummaryDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("ServerViewCount", ServerViewCount);
            encoder.WriteUInt32("CurrentSessionCount", CurrentSessionCount);
            encoder.WriteUInt32("CumulatedSessionCount", CumulatedSessionCount);
            encoder.WriteUInt32("SecurityRejectedSessionCount", SecurityRejectedSessionCount);
            encoder.WriteUInt32("RejectedSessionCount", RejectedSessionCount);
            encoder.WriteUInt32("SessionTimeoutCount", SessionTimeoutCount);
            encoder.WriteUInt32("SessionAbortCount", SessionAbortCount);
            encoder.WriteUInt32("CurrentSubscriptionCount", CurrentSubscriptionCount);
            encoder.WriteUInt32("CumulatedSubscriptionCount", CumulatedSubscriptionCount);
            encoder.WriteUInt32("PublishingIntervalCount", PublishingIntervalCount);
            encoder.WriteUInt32("SecurityRejectedRequestsCount", SecurityRejectedRequestsCount);
            encoder.WriteUInt32("RejectedRequestsCount", RejectedRequestsCount);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ServerViewCount = decoder.ReadUInt32("ServerViewCount");
            CurrentSessionCount = decoder.ReadUInt32("CurrentSessionCount");
            CumulatedSessionCount = decoder.ReadUInt32("CumulatedSessionCount");
            SecurityRejectedSessionCount = decoder.ReadUInt32("SecurityRejectedSessionCount");
            RejectedSessionCount = decoder.ReadUInt32("RejectedSessionCount");
            SessionTimeoutCount = decoder.ReadUInt32("SessionTimeoutCount");
            SessionAbortCount = decoder.ReadUInt32("SessionAbortCount");
            CurrentSubscriptionCount = decoder.ReadUInt32("CurrentSubscriptionCount");
            CumulatedSubscriptionCount = decoder.ReadUInt32("CumulatedSubscriptionCount");
            PublishingIntervalCount = decoder.ReadUInt32("PublishingIntervalCount");
            SecurityRejectedRequestsCount = decoder.ReadUInt32("SecurityRejectedRequestsCount");
            RejectedRequestsCount = decoder.ReadUInt32("RejectedRequestsCount");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ServerDiagnosticsSummaryDataType value)
            {
                return false;
            }

            if (ServerViewCount != value.ServerViewCount) return false;
            if (CurrentSessionCount != value.CurrentSessionCount) return false;
            if (CumulatedSessionCount != value.CumulatedSessionCount) return false;
            if (SecurityRejectedSessionCount != value.SecurityRejectedSessionCount) return false;
            if (RejectedSessionCount != value.RejectedSessionCount) return false;
            if (SessionTimeoutCount != value.SessionTimeoutCount) return false;
            if (SessionAbortCount != value.SessionAbortCount) return false;
            if (CurrentSubscriptionCount != value.CurrentSubscriptionCount) return false;
            if (CumulatedSubscriptionCount != value.CumulatedSubscriptionCount) return false;
            if (PublishingIntervalCount != value.PublishingIntervalCount) return false;
            if (SecurityRejectedRequestsCount != value.SecurityRejectedRequestsCount) return false;
            if (RejectedRequestsCount != value.RejectedRequestsCount) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ServerDiagnosticsSummaryDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ServerOnNetwork Class
    /// <summary>
    /// The ServerOnNetwork structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ServerOnNetwork : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServerOnNetwork()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The RecordId field.</summary>
        [DataTypeField(Order = 0)]
        public uint RecordId { get; set; }

        /// <summary>The ServerName field.</summary>
        [DataTypeField(Order = 1)]
        public string ServerName { get; set; }

        /// <summary>The DiscoveryUrl field.</summary>
        [DataTypeField(Order = 2)]
        public string DiscoveryUrl { get; set; }

        /// <summary>The ServerCapabilities field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<string> ServerCapabilities { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ServerOnNetwork;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ServerOnNetwork_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ServerOnNetwork_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("RecordId", RecordId);
            encoder.WriteString("ServerName", ServerName);
            encoder.WriteString("DiscoveryUrl", DiscoveryUrl);
            encoder.WriteStringArray("ServerCapabilities", ServerCapabilities);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RecordId = decoder.ReadUInt32("RecordId");
            ServerName = decoder.ReadString("ServerName");
            DiscoveryUrl = decoder.ReadString("DiscoveryUrl");
            ServerCapabilities = decoder.ReadStringArray("ServerCapabilities");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ServerOnNetwork value)
            {
                return false;
            }

            if (RecordId != value.RecordId) return false;
            if (ServerName != value.ServerName) return false;
            if (DiscoveryUrl != value.DiscoveryUrl) return false;
            if (ServerCapabilities != value.ServerCapabilities) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ServerOnNetwork)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ServerStatusDataType Class
    /// <summary>
    /// The ServerStatusDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ServerStatusDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServerStatusDataType()
        {
            BuildInfo = new BuildInfo();
        }
        #endregion

        #region Public Properties
        /// <summary>The StartTime field.</summary>
        [DataTypeField(Order = 0)]
        public DateTimeUtc StartTime { get; set; }

        /// <summary>The CurrentTime field.</summary>
        [DataTypeField(Order = 1)]
        public DateTimeUtc CurrentTime { get; set; }

        /// <summary>The State field.</summary>
        [DataTypeField(Order = 2)]
        public ServerState State { get; set; }

        /// <summary>The BuildInfo field.</summary>
        [DataTypeField(Order = 3)]
        public BuildInfo BuildInfo { get; set; }

        /// <summary>The SecondsTillShutdown field.</summary>
        [DataTypeField(Order = 4)]
        public uint SecondsTillShutdown { get; set; }

        /// <summary>The ShutdownReason field.</summary>
        [DataTypeField(Order = 5)]
        public LocalizedText ShutdownReason { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ServerStatusDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ServerStatusDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ServerStatusDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteDateTime("StartTime", StartTime);
            encoder.WriteDateTime("CurrentTime", CurrentTime);
            encoder.WriteEnumerated("State", State);
            encoder.WriteEncodeable("BuildInfo", BuildInfo);
            encoder.WriteUInt32("SecondsTillShutdown", SecondsTillShutdown);
            encoder.WriteLocalizedText("ShutdownReason", ShutdownReason);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StartTime = decoder.ReadDateTime("StartTime");
            CurrentTime = decoder.ReadDateTime("CurrentTime");
            State = decoder.ReadEnumerated<ServerState>("State");
            BuildInfo = decoder.ReadEncodeable<BuildInfo>("BuildInfo");
            SecondsTillShutdown = decoder.ReadUInt32("SecondsTillShutdown");
            ShutdownReason = decoder.ReadLocalizedText("ShutdownReason");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ServerStatusDataType value)
            {
                return false;
            }

            if (StartTime != value.StartTime) return false;
            if (CurrentTime != value.CurrentTime) return false;
            if (State != value.State) return false;
            if (!DataTypeUtils.IsEqual(BuildInfo, value.BuildInfo)) return false;
            if (SecondsTillShutdown != value.SecondsTillShutdown) return false;
            if (ShutdownReason != value.ShutdownReason) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ServerStatusDataType)MemberwiseClone();
            clone.BuildInfo = DataTypeUtils.Clone(BuildInfo);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ServiceCounterDataType Class
    /// <summary>
    /// The ServiceCounterDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ServiceCounterDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServiceCounterDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The TotalCount field.</summary>
        [DataTypeField(Order = 0)]
        public uint TotalCount { get; set; }

        /// <summary>The ErrorCount field.</summary>
        [DataTypeField(Order = 1)]
        public uint ErrorCount { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ServiceCounterDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ServiceCounterDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ServiceCounterDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("TotalCount", TotalCount);
            encoder.WriteUInt32("ErrorCount", ErrorCount);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TotalCount = decoder.ReadUInt32("TotalCount");
            ErrorCount = decoder.ReadUInt32("ErrorCount");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ServiceCounterDataType value)
            {
                return false;
            }

            if (TotalCount != value.TotalCount) return false;
            if (ErrorCount != value.ErrorCount) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ServiceCounterDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region SessionDiagnosticsDataType Class
    /// <summary>
    /// The SessionDiagnosticsDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SessionDiagnosticsDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SessionDiagnosticsDataType()
        {
            ClientDescription = new ApplicationDescription();
            TotalRequestCount = new ServiceCounterDataType();
            ReadCount = new ServiceCounterDataType();
            HistoryReadCount = new ServiceCounterDataType();
            WriteCount = new ServiceCounterDataType();
            HistoryUpdateCount = new ServiceCounterDataType();
            CallCount = new ServiceCounterDataType();
            CreateMonitoredItemsCount = new ServiceCounterDataType();
            ModifyMonitoredItemsCount = new ServiceCounterDataType();
            SetMonitoringModeCount = new ServiceCounterDataType();
            SetTriggeringCount = new ServiceCounterDataType();
            DeleteMonitoredItemsCount = new ServiceCounterDataType();
            CreateSubscriptionCount = new ServiceCounterDataType();
            ModifySubscriptionCount = new ServiceCounterDataType();
            SetPublishingModeCount = new ServiceCounterDataType();
            PublishCount = new ServiceCounterDataType();
            RepublishCount = new ServiceCounterDataType();
            TransferSubscriptionsCount = new ServiceCounterDataType();
            DeleteSubscriptionsCount = new ServiceCounterDataType();
            AddNodesCount = new ServiceCounterDataType();
            AddReferencesCount = new ServiceCounterDataType();
            DeleteNodesCount = new ServiceCounterDataType();
            DeleteReferencesCount = new ServiceCounterDataType();
            BrowseCount = new ServiceCounterDataType();
            BrowseNextCount = new ServiceCounterDataType();
            TranslateBrowsePathsToNodeIdsCount = new ServiceCounterDataType();
            QueryFirstCount = new ServiceCounterDataType();
            QueryNextCount = new ServiceCounterDataType();
            RegisterNodesCount = new ServiceCounterDataType();
            UnregisterNodesCount = new ServiceCounterDataType();
        }
        #endregion

        #region Public Properties
        /// <summary>The SessionId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId SessionId { get; set; }

        /// <summary>The SessionName field.</summary>
        [DataTypeField(Order = 1)]
        public string SessionName { get; set; }

        /// <summary>The ClientDescription field.</summary>
        [DataTypeField(Order = 2)]
        public ApplicationDescription ClientDescription { get; set; }

        /// <summary>The ServerUri field.</summary>
        [DataTypeField(Order = 3)]
        public string ServerUri { get; set; }

        /// <summary>The EndpointUrl field.</summary>
        [DataTypeField(Order = 4)]
        public string EndpointUrl { get; set; }

        /// <summary>The LocaleIds field.</summary>
        [DataTypeField(Order = 5)]
        public ArrayOf<string> LocaleIds { get; set; }

        /// <summary>The ActualSessionTimeout field.</summary>
        [DataTypeField(Order = 6)]
        public double ActualSessionTimeout { get; set; }

        /// <summary>The MaxResponseMessageSize field.</summary>
        [DataTypeField(Order = 7)]
        public uint MaxResponseMessageSize { get; set; }

        /// <summary>The ClientConnectionTime field.</summary>
        [DataTypeField(Order = 8)]
        public DateTimeUtc ClientConnectionTime { get; set; }

        /// <summary>The ClientLastContactTime field.</summary>
        [DataTypeField(Order = 9)]
        public DateTimeUtc ClientLastContactTime { get; set; }

        /// <summary>The CurrentSubscriptionsCount field.</summary>
        [DataTypeField(Order = 10)]
        public uint CurrentSubscriptionsCount { get; set; }

        /// <summary>The CurrentMonitoredItemsCount field.</summary>
        [DataTypeField(Order = 11)]
        public uint CurrentMonitoredItemsCount { get; set; }

        /// <summary>The CurrentPublishRequestsInQueue field.</summary>
        [DataTypeField(Order = 12)]
        public uint CurrentPublishRequestsInQueue { get; set; }

        /// <summary>The TotalRequestCount field.</summary>
        [DataTypeField(Order = 13)]
        public ServiceCounterDataType TotalRequestCount { get; set; }

        /// <summary>The UnauthorizedRequestCount field.</summary>
        [DataTypeField(Order = 14)]
        public uint UnauthorizedRequestCount { get; set; }

        /// <summary>The ReadCount field.</summary>
        [DataTypeField(Order = 15)]
        public ServiceCounterDataType ReadCount { get; set; }

        /// <summary>The HistoryReadCount field.</summary>
        [DataTypeField(Order = 16)]
        public ServiceCounterDataType HistoryReadCount { get; set; }

        /// <summary>The WriteCount field.</summary>
        [DataTypeField(Order = 17)]
        public ServiceCounterDataType WriteCount { get; set; }

        /// <summary>The HistoryUpdateCount field.</summary>
        [DataTypeField(Order = 18)]
        public ServiceCounterDataType HistoryUpdateCount { get; set; }

        /// <summary>The CallCount field.</summary>
        [DataTypeField(Order = 19)]
        public ServiceCounterDataType CallCount { get; set; }

        /// <summary>The CreateMonitoredItemsCount field.</summary>
        [DataTypeField(Order = 20)]
        public ServiceCounterDataType CreateMonitoredItemsCount { get; set; }

        /// <summary>The ModifyMonitoredItemsCount field.</summary>
        [DataTypeField(Order = 21)]
        public ServiceCounterDataType ModifyMonitoredItemsCount { get; set; }

        /// <summary>The SetMonitoringModeCount field.</summary>
        [DataTypeField(Order = 22)]
        public ServiceCounterDataType SetMonitoringModeCount { get; set; }

        /// <summary>The SetTriggeringCount field.</summary>
        [DataTypeField(Order = 23)]
        public ServiceCounterDataType SetTriggeringCount { get; set; }

        /// <summary>The DeleteMonitoredItemsCount field.</summary>
        [DataTypeField(Order = 24)]
        public ServiceCounterDataType DeleteMonitoredItemsCount { get; set; }

        /// <summary>The CreateSubscriptionCount field.</summary>
        [DataTypeField(Order = 25)]
        public ServiceCounterDataType CreateSubscriptionCount { get; set; }

        /// <summary>The ModifySubscriptionCount field.</summary>
        [DataTypeField(Order = 26)]
        public ServiceCounterDataType ModifySubscriptionCount { get; set; }

        /// <summary>The SetPublishingModeCount field.</summary>
        [DataTypeField(Order = 27)]
        public ServiceCounterDataType SetPublishingModeCount { get; set; }

        /// <summary>The PublishCount field.</summary>
        [DataTypeField(Order = 28)]
        public ServiceCounterDataType PublishCount { get; set; }

        /// <summary>The RepublishCount field.</summary>
        [DataTypeField(Order = 29)]
        public ServiceCounterDataType RepublishCount { get; set; }

        /// <summary>The TransferSubscriptionsCount field.</summary>
        [DataTypeField(Order = 30)]
        public ServiceCounterDataType TransferSubscriptionsCount { get; set; }

        /// <summary>The DeleteSubscriptionsCount field.</summary>
        [DataTypeField(Order = 31)]
        public ServiceCounterDataType DeleteSubscriptionsCount { get; set; }

        /// <summary>The AddNodesCount field.</summary>
        [DataTypeField(Order = 32)]
        public ServiceCounterDataType AddNodesCount { get; set; }

        /// <summary>The AddReferencesCount field.</summary>
        [DataTypeField(Order = 33)]
        public ServiceCounterDataType AddReferencesCount { get; set; }

        /// <summary>The DeleteNodesCount field.</summary>
        [DataTypeField(Order = 34)]
        public ServiceCounterDataType DeleteNodesCount { get; set; }

        /// <summary>The DeleteReferencesCount field.</summary>
        [DataTypeField(Order = 35)]
        public ServiceCounterDataType DeleteReferencesCount { get; set; }

        /// <summary>The BrowseCount field.</summary>
        [DataTypeField(Order = 36)]
        public ServiceCounterDataType BrowseCount { get; set; }

        /// <summary>The BrowseNextCount field.</summary>
        [DataTypeField(Order = 37)]
        public ServiceCounterDataType BrowseNextCount { get; set; }

        /// <summary>The TranslateBrowsePathsToNodeIdsCount field.</summary>
        [DataTypeField(Order = 38)]
        public ServiceCounterDataType TranslateBrowsePathsToNodeIdsCount { get; set; }

        /// <summary>The QueryFirstCount field.</summary>
        [DataTypeField(Order = 39)]
        public ServiceCounterDataType QueryFirstCount { get; set; }

        /// <summary>The QueryNextCount field.</summary>
        [DataTypeField(Order = 40)]
        public ServiceCounterDataType QueryNextCount { get; set; }

        /// <summary>The RegisterNodesCount field.</summary>
        [DataTypeField(Order = 41)]
        public ServiceCounterDataType RegisterNodesCount { get; set; }

        /// <summary>The UnregisterNodesCount field.</summary>
        [DataTypeField(Order = 42)]
        public ServiceCounterDataType UnregisterNodesCount { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SessionDiagnosticsDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SessionDiagnosticsDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SessionDiagnosticsDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("SessionId", SessionId);
            encoder.WriteString("SessionName", SessionName);
            encoder.WriteEncodeable("ClientDescription", ClientDescription);
            encoder.WriteString("ServerUri", ServerUri);
            encoder.WriteString("EndpointUrl", EndpointUrl);
            encoder.WriteStringArray("LocaleIds", LocaleIds);
            encoder.WriteDouble("ActualSessionTimeout", ActualSessionTimeout);
            encoder.WriteUInt32("MaxResponseMessageSize", MaxResponseMessageSize);
            encoder.WriteDateTime("ClientConnectionTime", ClientConnectionTime);
            encoder.WriteDateTime("ClientLastContactTime", ClientLastContactTime);
            encoder.WriteUInt32("CurrentSubscriptionsCount", CurrentSubscriptionsCount);
            encoder.WriteUInt32("CurrentMonitoredItemsCount", CurrentMonitoredItemsCount);
            encoder.WriteUInt32("CurrentPublishRequestsInQueue", CurrentPublishRequestsInQueue);
            encoder.WriteEncodeable("TotalRequestCount", TotalRequestCount);
            encoder.WriteUInt32("UnauthorizedRequestCount", UnauthorizedRequestCount);
            encoder.WriteEncodeable("ReadCount", ReadCount);
            encoder.WriteEncodeable("HistoryReadCount", HistoryReadCount);
            encoder.WriteEncodeable("WriteCount", WriteCount);
            encoder.WriteEncodeable("HistoryUpdateCount", HistoryUpdateCount);
            encoder.WriteEncodeable("CallCount", CallCount);
            encoder.WriteEncodeable("CreateMonitoredItemsCount", CreateMonitoredItemsCount);
            encoder.WriteEncodeable("ModifyMonitoredItemsCount", ModifyMonitoredItemsCount);
            encoder.WriteEncodeable("SetMonitoringModeCount", SetMonitoringModeCount);
            encoder.WriteEncodeable("SetTriggeringCount", SetTriggeringCount);
            encoder.WriteEncodeable("DeleteMonitoredItemsCount", DeleteMonitoredItemsCount);
            encoder.WriteEncodeable("CreateSubscriptionCount", CreateSubscriptionCount);
            encoder.WriteEncodeable("ModifySubscriptionCount", ModifySubscriptionCount);
            encoder.WriteEncodeable("SetPublishingModeCount", SetPublishingModeCount);
            encoder.WriteEncodeable("PublishCount", PublishCount);
            encoder.WriteEncodeable("RepublishCount", RepublishCount);
            encoder.WriteEncodeable("TransferSubscriptionsCount", TransferSubscriptionsCount);
            encoder.WriteEncodeable("DeleteSubscriptionsCount", DeleteSubscriptionsCount);
            encoder.WriteEncodeable("AddNodesCount", AddNodesCount);
            encoder.WriteEncodeable("AddReferencesCount", AddReferencesCount);
            encoder.WriteEncodeable("DeleteNodesCount", DeleteNodesCount);
            encoder.WriteEncodeable("DeleteReferencesCount", DeleteReferencesCount);
            encoder.WriteEncodeable("BrowseCount", BrowseCount);
            encoder.WriteEncodeable("BrowseNextCount", BrowseNextCount);
            encoder.WriteEncodeable("TranslateBrowsePathsToNodeIdsCount", TranslateBrowsePathsToNodeIdsCount);
            encoder.WriteEncodeable("QueryFirstCount", QueryFirstCount);
            encoder.WriteEncodeable("QueryNextCount", QueryNextCount);
            encoder.WriteEncodeable("RegisterNodesCount", RegisterNodesCount);
            encoder.WriteEncodeable("UnregisterNodesCount", UnregisterNodesCount);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SessionId = decoder.ReadNodeId("SessionId");
            SessionName = decoder.ReadString("SessionName");
            ClientDescription = decoder.ReadEncodeable<ApplicationDescription>("ClientDescription");
            ServerUri = decoder.ReadString("ServerUri");
            EndpointUrl = decoder.ReadString("EndpointUrl");
            LocaleIds = decoder.ReadStringArray("LocaleIds");
            ActualSessionTimeout = decoder.ReadDouble("ActualSessionTimeout");
            MaxResponseMessageSize = decoder.ReadUInt32("MaxResponseMessageSize");
            ClientConnectionTime = decoder.ReadDateTime("ClientConnectionTime");
            ClientLastContactTime = decoder.ReadDateTime("ClientLastContactTime");
            CurrentSubscriptionsCount = decoder.ReadUInt32("CurrentSubscriptionsCount");
            CurrentMonitoredItemsCount = decoder.ReadUInt32("CurrentMonitoredItemsCount");
            CurrentPublishRequestsInQueue = decoder.ReadUInt32("CurrentPublishRequestsInQueue");
            TotalRequestCount = decoder.ReadEncodeable<ServiceCounterDataType>("TotalRequestCount");
            UnauthorizedRequestCount = decoder.ReadUInt32("UnauthorizedRequestCount");
            ReadCount = decoder.ReadEncodeable<ServiceCounterDataType>("ReadCount");
            HistoryReadCount = decoder.ReadEncodeable<ServiceCounterDataType>("HistoryReadCount");
            WriteCount = decoder.ReadEncodeable<ServiceCounterDataType>("WriteCount");
            HistoryUpdateCount = decoder.ReadEncodeable<ServiceCounterDataType>("HistoryUpdateCount");
            CallCount = decoder.ReadEncodeable<ServiceCounterDataType>("CallCount");
            CreateMonitoredItemsCount = decoder.ReadEncodeable<ServiceCounterDataType>("CreateMonitoredItemsCount");
            ModifyMonitoredItemsCount = decoder.ReadEncodeable<ServiceCounterDataType>("ModifyMonitoredItemsCount");
            SetMonitoringModeCount = decoder.ReadEncodeable<ServiceCounterDataType>("SetMonitoringModeCount");
            SetTriggeringCount = decoder.ReadEncodeable<ServiceCounterDataType>("SetTriggeringCount");
            DeleteMonitoredItemsCount = decoder.ReadEncodeable<ServiceCounterDataType>("DeleteMonitoredItemsCount");
            CreateSubscriptionCount = decoder.ReadEncodeable<ServiceCounterDataType>("CreateSubscriptionCount");
            ModifySubscriptionCount = decoder.ReadEncodeable<ServiceCounterDataType>("ModifySubscriptionCount");
            SetPublishingModeCount = decoder.ReadEncodeable<ServiceCounterDataType>("SetPublishingModeCount");
            PublishCount = decoder.ReadEncodeable<ServiceCounterDataType>("PublishCount");
            RepublishCount = decoder.ReadEncodeable<ServiceCounterDataType>("RepublishCount");
            TransferSubscriptionsCount = decoder.ReadEncodeable<ServiceCounterDataType>("TransferSubscriptionsCount");
            DeleteSubscriptionsCount = decoder.ReadEncodeable<ServiceCounterDataType>("DeleteSubscriptionsCount");
            AddNodesCount = decoder.ReadEncodeable<ServiceCounterDataType>("AddNodesCount");
            AddReferencesCount = decoder.ReadEncodeable<ServiceCounterDataType>("AddReferencesCount");
            DeleteNodesCount = decoder.ReadEncodeable<ServiceCounterDataType>("DeleteNodesCount");
            DeleteReferencesCount = decoder.ReadEncodeable<ServiceCounterDataType>("DeleteReferencesCount");
            BrowseCount = decoder.ReadEncodeable<ServiceCounterDataType>("BrowseCount");
            BrowseNextCount = decoder.ReadEncodeable<ServiceCounterDataType>("BrowseNextCount");
            TranslateBrowsePathsToNodeIdsCount = decoder.ReadEncodeable<ServiceCounterDataType>("TranslateBrowsePathsToNodeIdsCount");
            QueryFirstCount = decoder.ReadEncodeable<ServiceCounterDataType>("QueryFirstCount");
            QueryNextCount = decoder.ReadEncodeable<ServiceCounterDataType>("QueryNextCount");
            RegisterNodesCount = decoder.ReadEncodeable<ServiceCounterDataType>("RegisterNodesCount");
            UnregisterNodesCount = decoder.ReadEncodeable<ServiceCounterDataType>("UnregisterNodesCount");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not SessionDiagnosticsDataType value)
            {
                return false;
            }

            if (SessionId != value.SessionId) return false;
            if (SessionName != value.SessionName) return false;
            if (!DataTypeUtils.IsEqual(ClientDescription, value.ClientDescription)) return false;
            if (ServerUri != value.ServerUri) return false;
            if (EndpointUrl != value.EndpointUrl) return false;
            if (LocaleIds != value.LocaleIds) return false;
            if (ActualSessionTimeout != value.ActualSessionTimeout) return false;
            if (MaxResponseMessageSize != value.MaxResponseMessageSize) return false;
            if (ClientConnectionTime != value.ClientConnectionTime) return false;
            if (ClientLastContactTime != value.ClientLastContactTime) return false;
            if (CurrentSubscriptionsCount != value.CurrentSubscriptionsCount) return false;
            if (CurrentMonitoredItemsCount != value.CurrentMonitoredItemsCount) return false;
            if (CurrentPublishRequestsInQueue != value.CurrentPublishRequestsInQueue) return false;
            if (!DataTypeUtils.IsEqual(TotalRequestCount, value.TotalRequestCount)) return false;
            if (UnauthorizedRequestCount != value.UnauthorizedRequestCount) return false;
            if (!DataTypeUtils.IsEqual(ReadCount, value.ReadCount)) return false;
            if (!DataTypeUtils.IsEqual(HistoryReadCount, value.HistoryReadCount)) return false;
            if (!DataTypeUtils.IsEqual(WriteCount, value.WriteCount)) return false;
            if (!DataTypeUtils.IsEqual(HistoryUpdateCount, value.HistoryUpdateCount)) return false;
            if (!DataTypeUtils.IsEqual(CallCount, value.CallCount)) return false;
            if (!DataTypeUtils.IsEqual(CreateMonitoredItemsCount, value.CreateMonitoredItemsCount)) return false;
            if (!DataTypeUtils.IsEqual(ModifyMonitoredItemsCount, value.ModifyMonitoredItemsCount)) return false;
            if (!DataTypeUtils.IsEqual(SetMonitoringModeCount, value.SetMonitoringModeCount)) return false;
            if (!DataTypeUtils.IsEqual(SetTriggeringCount, value.SetTriggeringCount)) return false;
            if (!DataTypeUtils.IsEqual(DeleteMonitoredItemsCount, value.DeleteMonitoredItemsCount)) return false;
            if (!DataTypeUtils.IsEqual(CreateSubscriptionCount, value.CreateSubscriptionCount)) return false;
            if (!DataTypeUtils.IsEqual(ModifySubscriptionCount, value.ModifySubscriptionCount)) return false;
            if (!DataTypeUtils.IsEqual(SetPublishingModeCount, value.SetPublishingModeCount)) return false;
            if (!DataTypeUtils.IsEqual(PublishCount, value.PublishCount)) return false;
            if (!DataTypeUtils.IsEqual(RepublishCount, value.RepublishCount)) return false;
            if (!DataTypeUtils.IsEqual(TransferSubscriptionsCount, value.TransferSubscriptionsCount)) return false;
            if (!DataTypeUtils.IsEqual(DeleteSubscriptionsCount, value.DeleteSubscriptionsCount)) return false;
            if (!DataTypeUtils.IsEqual(AddNodesCount, value.AddNodesCount)) return false;
            if (!DataTypeUtils.IsEqual(AddReferencesCount, value.AddReferencesCount)) return false;
            if (!DataTypeUtils.IsEqual(DeleteNodesCount, value.DeleteNodesCount)) return false;
            if (!DataTypeUtils.IsEqual(DeleteReferencesCount, value.DeleteReferencesCount)) return false;
            if (!DataTypeUtils.IsEqual(BrowseCount, value.BrowseCount)) return false;
            if (!DataTypeUtils.IsEqual(BrowseNextCount, value.BrowseNextCount)) return false;
            if (!DataTypeUtils.IsEqual(TranslateBrowsePathsToNodeIdsCount, value.TranslateBrowsePathsToNodeIdsCount)) return false;
            if (!DataTypeUtils.IsEqual(QueryFirstCount, value.QueryFirstCount)) return false;
            if (!DataTypeUtils.IsEqual(QueryNextCount, value.QueryNextCount)) return false;
            if (!DataTypeUtils.IsEqual(RegisterNodesCount, value.RegisterNodesCount)) return false;
            if (!DataTypeUtils.IsEqual(UnregisterNodesCount, value.UnregisterNodesCount)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SessionDiagnosticsDataType)MemberwiseClone();
            clone.ClientDescription = DataTypeUtils.Clone(ClientDescription);
            clone.TotalRequestCount = DataTypeUtils.Clone(TotalRequestCount);
            clone.ReadCount = DataTypeUtils.Clone(ReadCount);
            clone.HistoryReadCount = DataTypeUtils.Clone(HistoryReadCount);
            clone.WriteCount = DataTypeUtils.Clone(WriteCount);
            clone.HistoryUpdateCount = DataTypeUtils.Clone(HistoryUpdateCount);
            clone.CallCount = DataTypeUtils.Clone(CallCount);
            clone.CreateMonitoredItemsCount = DataTypeUtils.Clone(CreateMonitoredItemsCount);
            clone.ModifyMonitoredItemsCount = DataTypeUtils.Clone(ModifyMonitoredItemsCount);
            clone.SetMonitoringModeCount = DataTypeUtils.Clone(SetMonitoringModeCount);
            clone.SetTriggeringCount = DataTypeUtils.Clone(SetTriggeringCount);
            clone.DeleteMonitoredItemsCount = DataTypeUtils.Clone(DeleteMonitoredItemsCount);
            clone.CreateSubscriptionCount = DataTypeUtils.Clone(CreateSubscriptionCount);
            clone.ModifySubscriptionCount = DataTypeUtils.Clone(ModifySubscriptionCount);
            clone.SetPublishingModeCount = DataTypeUtils.Clone(SetPublishingModeCount);
            clone.PublishCount = DataTypeUtils.Clone(PublishCount);
            clone.RepublishCount = DataTypeUtils.Clone(RepublishCount);
            clone.TransferSubscriptionsCount = DataTypeUtils.Clone(TransferSubscriptionsCount);
            clone.DeleteSubscriptionsCount = DataTypeUtils.Clone(DeleteSubscriptionsCount);
            clone.AddNodesCount = DataTypeUtils.Clone(AddNodesCount);
            clone.AddReferencesCount = DataTypeUtils.Clone(AddReferencesCount);
            clone.DeleteNodesCount = DataTypeUtils.Clone(DeleteNodesCount);
            clone.DeleteReferencesCount = DataTypeUtils.Clone(DeleteReferencesCount);
            clone.BrowseCount = DataTypeUtils.Clone(BrowseCount);
            clone.BrowseNextCount = DataTypeUtils.Clone(BrowseNextCount);
            clone.TranslateBrowsePathsToNodeIdsCount = DataTypeUtils.Clone(TranslateBrowsePathsToNodeIdsCount);
            clone.QueryFirstCount = DataTypeUtils.Clone(QueryFirstCount);
            clone.QueryNextCount = DataTypeUtils.Clone(QueryNextCount);
            clone.RegisterNodesCount = DataTypeUtils.Clone(RegisterNodesCount);
            clone.UnregisterNodesCount = DataTypeUtils.Clone(UnregisterNodesCount);
            return clone;
        }
        #endregion
    }
    #endregion

    #region SignatureData Class
    /// <summary>
    /// The SignatureData structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SignatureData : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SignatureData()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Algorithm field.</summary>
        [DataTypeField(Order = 0)]
        public string Algorithm { get; set; }

        /// <summary>The Signature field.</summary>
        [DataTypeField(Order = 1)]
        public ByteString Signature { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SignatureData;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SignatureData_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SignatureData_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Algorithm", Algorithm);
            encoder.WriteByteString("Signature", Signature);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Algorithm = decoder.ReadString("Algorithm");
            Signature = decoder.ReadByteString("Signature");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not SignatureData value)
            {
                return false;
            }

            if (Algorithm != value.Algorithm) return false;
            if (Signature != value.Signature) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SignatureData)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region SignedSoftwareCertificate Class
    /// <summary>
    /// The SignedSoftwareCertificate structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SignedSoftwareCertificate : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SignedSoftwareCertificate()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The CertificateData field.</summary>
        [DataTypeField(Order = 0)]
        public ByteString CertificateData { get; set; }

        /// <summary>The Signature field.</summary>
        [DataTypeField(Order = 1)]
        public ByteString Signature { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SignedSoftwareCertificate;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SignedSoftwareCertificate_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SignedSoftwareCertificate_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteByteString("CertificateData", CertificateData);
            encoder.WriteByteString("Signature", Signature);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            CertificateData = decoder.ReadByteString("CertificateData");
            Signature = decoder.ReadByteString("Signature");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not SignedSoftwareCertificate value)
            {
                return false;
            }

            if (CertificateData != value.CertificateData) return false;
            if (Signature != value.Signature) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SignedSoftwareCertificate)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region SimpleTypeDescription Class
    /// <summary>
    /// The SimpleTypeDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SimpleTypeDescription : DataTypeDescription
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SimpleTypeDescription()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The BaseDataType field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId BaseDataType { get; set; }

        /// <summary>The BuiltInType field.</summary>
        [DataTypeField(Order = 1)]
        public byte BuiltInType { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.SimpleTypeDescription;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.SimpleTypeDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.SimpleTypeDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("BaseDataType", BaseDataType);
            encoder.WriteByte("BuiltInType", BuiltInType);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            BaseDataType = decoder.ReadNodeId("BaseDataType");
            BuiltInType = decoder.ReadByte("BuiltInType");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not SimpleTypeDescription value)
            {
                return false;
            }

            if (BaseDataType != value.BaseDataType) return false;
            if (BuiltInType != value.BuiltInType) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (SimpleTypeDescription)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region SpanContextDataType Class
    /// <summary>
    /// The SpanContextDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SpanContextDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SpanContextDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The TraceId field.</summary>
        [DataTypeField(Order = 0)]
        public Uuid TraceId { get; set; }

        /// <summary>The SpanId field.</summary>
        [DataTypeField(Order = 1)]
        public ulong SpanId { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SpanContextDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SpanContextDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SpanContextDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteGuid("TraceId", TraceId);
            encoder.WriteUInt64("SpanId", SpanId);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TraceId = decoder.ReadGuid("TraceId");
            SpanId = decoder.ReadUInt64("SpanId");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not SpanContextDataType value)
            {
                return false;
            }

            if (TraceId != value.TraceId) return false;
            if (SpanId != value.SpanId) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SpanContextDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region StandaloneSubscribedDataSetDataType Class
    /// <summary>
    /// The StandaloneSubscribedDataSetDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class StandaloneSubscribedDataSetDataType : SubscribedDataSetDataType
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public StandaloneSubscribedDataSetDataType()
        {
            DataSetMetaData = new DataSetMetaDataType();
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The DataSetFolder field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<string> DataSetFolder { get; set; }

        /// <summary>The DataSetMetaData field.</summary>
        [DataTypeField(Order = 2)]
        public DataSetMetaDataType DataSetMetaData { get; set; }

        /// <summary>The SubscribedDataSet field.</summary>
        [DataTypeField(Order = 3)]
        public ExtensionObject SubscribedDataSet { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.StandaloneSubscribedDataSetDataType;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.StandaloneSubscribedDataSetDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.StandaloneSubscribedDataSetDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteStringArray("DataSetFolder", DataSetFolder);
            encoder.WriteEncodeable("DataSetMetaData", DataSetMetaData);
            encoder.WriteExtensionObject("SubscribedDataSet", SubscribedDataSet);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            DataSetFolder = decoder.ReadStringArray("DataSetFolder");
            DataSetMetaData = decoder.ReadEncodeable<DataSetMetaDataType>("DataSetMetaData");
            SubscribedDataSet = decoder.ReadExtensionObject("SubscribedDataSet");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not StandaloneSubscribedDataSetDataType value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (DataSetFolder != value.DataSetFolder) return false;
            if (!DataTypeUtils.IsEqual(DataSetMetaData, value.DataSetMetaData)) return false;
            if (SubscribedDataSet != value.SubscribedDataSet) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (StandaloneSubscribedDataSetDataType)base.Clone();
            clone.DataSetMetaData = DataTypeUtils.Clone(DataSetMetaData);
            return clone;
        }
        #endregion
    }
    #endregion

    #region StatusChangeNotification Class
    /// <summary>
    /// The StatusChangeNotification structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class StatusChangeNotification : NotificationData
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public StatusChangeNotification()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Status field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode Status { get; set; }

        /// <summary>The DiagnosticInfo field.</summary>
        [DataTypeField(Order = 1)]
        public DiagnosticInfo DiagnosticInfo { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.StatusChangeNotification;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.StatusChangeNotification_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.StatusChangeNotification_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("Status", Status);
            encoder.WriteDiagnosticInfo("DiagnosticInfo", DiagnosticInfo);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Status = decoder.ReadStatusCode("Status");
            DiagnosticInfo = decoder.ReadDiagnosticInfo("DiagnosticInfo");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not StatusChangeNotification value)
            {
                return false;
            }

            if (Status != value.Status) return false;
            if (!DataTypeUtils.IsEqual(DiagnosticInfo, value.DiagnosticInfo)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (StatusChangeNotification)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region StatusResult Class
    /// <summary>
    /// The StatusResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class StatusResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public StatusResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The DiagnosticInfo field.</summary>
        [DataTypeField(Order = 1)]
        public DiagnosticInfo DiagnosticInfo { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.StatusResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.StatusResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.StatusResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteDiagnosticInfo("DiagnosticInfo", DiagnosticInfo);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            DiagnosticInfo = decoder.ReadDiagnosticInfo("DiagnosticInfo");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not StatusResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (!DataTypeUtils.IsEqual(DiagnosticInfo, value.DiagnosticInfo)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (StatusResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region StructureDefinition Class
    /// <summary>
    /// The StructureDefinition structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class StructureDefinition : DataTypeDefinition
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public StructureDefinition()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The DefaultEncodingId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId DefaultEncodingId { get; set; }

        /// <summary>The BaseDataType field.</summary>
        [DataTypeField(Order = 1)]
        public NodeId BaseDataType { get; set; }

        /// <summary>The StructureType field.</summary>
        [DataTypeField(Order = 2)]
        public StructureType StructureType { get; set; }

        /// <summary>The Fields field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<StructureField> Fields { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.StructureDefinition;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.StructureDefinition_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.StructureDefinition_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("DefaultEncodingId", DefaultEncodingId);
            encoder.WriteNodeId("BaseDataType", BaseDataType);
            encoder.WriteEnumerated("StructureType", StructureType);
            encoder.WriteEncodeableArray("Fields", Fields);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            DefaultEncodingId = decoder.ReadNodeId("DefaultEncodingId");
            BaseDataType = decoder.ReadNodeId("BaseDataType");
            StructureType = decoder.ReadEnumerated<StructureType>("StructureType");
            Fields = decoder.ReadEncodeableArray<StructureField>("Fields");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not StructureDefinition value)
            {
                return false;
            }

            if (DefaultEncodingId != value.DefaultEncodingId) return false;
            if (BaseDataType != value.BaseDataType) return false;
            if (StructureType != value.StructureType) return false;
            if (!DataTypeUtils.IsEqual(Fields, value.Fields)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (StructureDefinition)base.Clone();
            clone.Fields = DataTypeUtils.Clone(Fields);
            return clone;
        }
        #endregion
    }
    #endregion

    #region StructureDescription Class
    /// <summary>
    /// The StructureDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class StructureDescription : DataTypeDescription
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public StructureDescription()
        {
            StructureDefinition = new StructureDefinition();
        }
        #endregion

        #region Public Properties
        /// <summary>The StructureDefinition field.</summary>
        [DataTypeField(Order = 0)]
        public StructureDefinition StructureDefinition { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.StructureDescription;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.StructureDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.StructureDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("StructureDefinition", StructureDefinition);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StructureDefinition = decoder.ReadEncodeable<StructureDefinition>("StructureDefinition");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not StructureDescription value)
            {
                return false;
            }

            if (!DataTypeUtils.IsEqual(StructureDefinition, value.StructureDefinition)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (StructureDescription)base.Clone();
            clone.StructureDefinition = DataTypeUtils.Clone(StructureDefinition);
            return clone;
        }
        #endregion
    }
    #endregion

    #region StructureField Class
    /// <summary>
    /// The StructureField structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class StructureField : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public StructureField()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Name field.</summary>
        [DataTypeField(Order = 0)]
        public string Name { get; set; }

        /// <summary>The Description field.</summary>
        [DataTypeField(Order = 1)]
        public LocalizedText Description { get; set; }

        /// <summary>The DataType field.</summary>
        [DataTypeField(Order = 2)]
        public NodeId DataType { get; set; }

        /// <summary>The ValueRank field.</summary>
        [DataTypeField(Order = 3)]
        public int ValueRank { get; set; }

        /// <summary>The ArrayDimensions field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<uint> ArrayDimensions { get; set; }

        /// <summary>The MaxStringLength field.</summary>
        [DataTypeField(Order = 5)]
        public uint MaxStringLength { get; set; }

        /// <summary>The IsOptional field.</summary>
        [DataTypeField(Order = 6)]
        public bool IsOptional { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.StructureField;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.StructureField_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.StructureField_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("Name", Name);
            encoder.WriteLocalizedText("Description", Description);
            encoder.WriteNodeId("DataType", DataType);
            encoder.WriteInt32("ValueRank", ValueRank);
            encoder.WriteUInt32Array("ArrayDimensions", ArrayDimensions);
            encoder.WriteUInt32("MaxStringLength", MaxStringLength);
            encoder.WriteBoolean("IsOptional", IsOptional);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Name = decoder.ReadString("Name");
            Description = decoder.ReadLocalizedText("Description");
            DataType = decoder.ReadNodeId("DataType");
            ValueRank = decoder.ReadInt32("ValueRank");
            ArrayDimensions = decoder.ReadUInt32Array("ArrayDimensions");
            MaxStringLength = decoder.ReadUInt32("MaxStringLength");
            IsOptional = decoder.ReadBoolean("IsOptional");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not StructureField value)
            {
                return false;
            }

            if (Name != value.Name) return false;
            if (Description != value.Description) return false;
            if (DataType != value.DataType) return false;
            if (ValueRank != value.ValueRank) return false;
            if (ArrayDimensions != value.ArrayDimensions) return false;
            if (MaxStringLength != value.MaxStringLength) return false;
            if (IsOptional != value.IsOptional) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (StructureField)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region SubscribedDataSetDataType Class
    /// <summary>
    /// The SubscribedDataSetDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SubscribedDataSetDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SubscribedDataSetDataType()
        {
        }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SubscribedDataSetDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SubscribedDataSetDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SubscribedDataSetDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not SubscribedDataSetDataType value)
            {
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SubscribedDataSetDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region SubscriptionAcknowledgement Class
    /// <summary>
    /// The SubscriptionAcknowledgement structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SubscriptionAcknowledgement : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SubscriptionAcknowledgement()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 0)]
        public uint SubscriptionId { get; set; }

        /// <summary>The SequenceNumber field.</summary>
        [DataTypeField(Order = 1)]
        public uint SequenceNumber { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SubscriptionAcknowledgement;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SubscriptionAcknowledgement_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SubscriptionAcknowledgement_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteUInt32("SequenceNumber", SequenceNumber);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            SequenceNumber = decoder.ReadUInt32("SequenceNumber");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not SubscriptionAcknowledgement value)
            {
                return false;
            }

            if (SubscriptionId != value.SubscriptionId) return false;
            if (SequenceNumber != value.SequenceNumber) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SubscriptionAcknowledgement)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region SubscriptionDiagnosticsDataType Class
    /// <summary>
    /// The SubscriptionDiagnosticsDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SubscriptionDiagnosticsDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SubscriptionDiagnosticsDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The SessionId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId SessionId { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The Priority field.</summary>
        [DataTypeField(Order = 2)]
        public byte Priority { get; set; }

        /// <summary>The PublishingInterval field.</summary>
        [DataTypeField(Order = 3)]
        public double PublishingInterval { get; set; }

        /// <summary>The MaxKeepAliveCount field.</summary>
        [DataTypeField(Order = 4)]
        public uint MaxKeepAliveCount { get; set; }

        /// <summary>The MaxLifetimeCount field.</summary>
        [DataTypeField(Order = 5)]
        public uint MaxLifetimeCount { get; set; }

        /// <summary>The MaxNotificationsPerPublish field.</summary>
        [DataTypeField(Order = 6)]
        public uint MaxNotificationsPerPublish { get; set; }

        /// <summary>The PublishingEnabled field.</summary>
        [DataTypeField(Order = 7)]
        public bool PublishingEnabled { get; set; }

        /// <summary>The ModifyCount field.</summary>
        [DataTypeField(Order = 8)]
        public uint ModifyCount { get; set; }

        /// <summary>The EnableCount field.</summary>
        [DataTypeField(Order = 9)]
        public uint EnableCount { get; set; }

        /// <summary>The DisableCount field.</summary>
        [DataTypeField(Order = 10)]
        public uint DisableCount { get; set; }

        /// <summary>The RepublishRequestCount field.</summary>
        [DataTypeField(Order = 11)]
        public uint RepublishRequestCount { get; set; }

        /// <summary>The RepublishMessageRequestCount field.</summary>
        [DataTypeField(Order = 12)]
        public uint RepublishMessageRequestCount { get; set; }

        /// <summary>The RepublishMessageCount field.</summary>
        [DataTypeField(Order = 13)]
        public uint RepublishMessageCount { get; set; }

        /// <summary>The TransferRequestCount field.</summary>
        [DataTypeField(Order = 14)]
        public uint TransferRequestCount { get; set; }

        /// <summary>The TransferredToAltClientCount field.</summary>
        [DataTypeField(Order = 15)]
        public uint TransferredToAltClientCount { get; set; }

        /// <summary>The TransferredToSameClientCount field.</summary>
        [DataTypeField(Order = 16)]
        public uint TransferredToSameClientCount { get; set; }

        /// <summary>The PublishRequestCount field.</summary>
        [DataTypeField(Order = 17)]
        public uint PublishRequestCount { get; set; }

        /// <summary>The DataChangeNotificationsCount field.</summary>
        [DataTypeField(Order = 18)]
        public uint DataChangeNotificationsCount { get; set; }

        /// <summary>The EventNotificationsCount field.</summary>
        [DataTypeField(Order = 19)]
        public uint EventNotificationsCount { get; set; }

        /// <summary>The NotificationsCount field.</summary>
        [DataTypeField(Order = 20)]
        public uint NotificationsCount { get; set; }

        /// <summary>The LatePublishRequestCount field.</summary>
        [DataTypeField(Order = 21)]
        public uint LatePublishRequestCount { get; set; }

        /// <summary>The CurrentKeepAliveCount field.</summary>
        [DataTypeField(Order = 22)]
        public uint CurrentKeepAliveCount { get; set; }

        /// <summary>The CurrentLifetimeCount field.</summary>
        [DataTypeField(Order = 23)]
        public uint CurrentLifetimeCount { get; set; }

        /// <summary>The UnacknowledgedMessageCount field.</summary>
        [DataTypeField(Order = 24)]
        public uint UnacknowledgedMessageCount { get; set; }

        /// <summary>The DiscardedMessageCount field.</summary>
        [DataTypeField(Order = 25)]
        public uint DiscardedMessageCount { get; set; }

        /// <summary>The MonitoredItemCount field.</summary>
        [DataTypeField(Order = 26)]
        public uint MonitoredItemCount { get; set; }

        /// <summary>The DisabledMonitoredItemCount field.</summary>
        [DataTypeField(Order = 27)]
        public uint DisabledMonitoredItemCount { get; set; }

        /// <summary>The MonitoringQueueOverflowCount field.</summary>
        [DataTypeField(Order = 28)]
        public uint MonitoringQueueOverflowCount { get; set; }

        /// <summary>The NextSequenceNumber field.</summary>
        [DataTypeField(Order = 29)]
        public uint NextSequenceNumber { get; set; }

        /// <summary>The EventQueueOverflowCount field.</summary>
        [DataTypeField(Order = 30)]
        public uint EventQueueOverflowCount { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SubscriptionDiagnosticsDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SubscriptionDiagnosticsDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SubscriptionDiagnosticsDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("SessionId", SessionId);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteByte("Priority", Priority);
            encoder.WriteDouble("PublishingInterval", PublishingInterval);
            encoder.WriteUInt32("MaxKeepAliveCount", MaxKeepAliveCount);
            encoder.WriteUInt32("MaxLifetimeCount", MaxLifetimeCount);
            encoder.WriteUInt32("MaxNotificationsPerPublish", MaxNotificationsPerPublish);
            encoder.WriteBoolean("PublishingEnabled", PublishingEnabled);
            encoder.WriteUInt32("ModifyCount", ModifyCount);
            encoder.WriteUInt32("EnableCount", EnableCount);
            encoder.WriteUInt32("DisableCount", DisableCount);
            encoder.WriteUInt32("RepublishRequestCount", RepublishRequestCount);
            encoder.WriteUInt32("RepublishMessageRequestCount", RepublishMessageRequestCount);
            encoder.WriteUInt32("RepublishMessageCount", RepublishMessageCount);
            encoder.WriteUInt32("TransferRequestCount", TransferRequestCount);
            encoder.WriteUInt32("TransferredToAltClientCount", TransferredToAltClientCount);
            encoder.WriteUInt32("TransferredToSameClientCount", TransferredToSameClientCount);
            encoder.WriteUInt32("PublishRequestCount", PublishRequestCount);
            encoder.WriteUInt32("DataChangeNotificationsCount", DataChangeNotificationsCount);
            encoder.WriteUInt32("EventNotificationsCount", EventNotificationsCount);
            encoder.WriteUInt32("NotificationsCount", NotificationsCount);
            encoder.WriteUInt32("LatePublishRequestCount", LatePublishRequestCount);
            encoder.WriteUInt32("CurrentKeepAliveCount", CurrentKeepAliveCount);
            encoder.WriteUInt32("CurrentLifetimeCount", CurrentLifetimeCount);
            encoder.WriteUInt32("UnacknowledgedMessageCount", UnacknowledgedMessageCount);
            encoder.WriteUInt32("DiscardedMessageCount", DiscardedMessageCount);
            encoder.WriteUInt32("MonitoredItemCount", MonitoredItemCount);
            encoder.WriteUInt32("DisabledMonitoredItemCount", DisabledMonitoredItemCount);
            encoder.WriteUInt32("MonitoringQueueOverflowCount", MonitoringQueueOverflowCount);
            encoder.WriteUInt32("NextSequenceNumber", NextSequenceNumber);
            encoder.WriteUInt32("EventQueueOverflowCount", EventQueueOverflowCount);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SessionId = decoder.ReadNodeId("SessionId");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            Priority = decoder.ReadByte("Priority");
            PublishingInterval = decoder.ReadDouble("PublishingInterval");
            MaxKeepAliveCount = decoder.ReadUInt32("MaxKeepAliveCount");
            MaxLifetimeCount = decoder.ReadUInt32("MaxLifetimeCount");
            MaxNotificationsPerPublish = decoder.ReadUInt32("MaxNotificationsPerPublish");
            PublishingEnabled = decoder.ReadBoolean("PublishingEnabled");
            ModifyCount = decoder.ReadUInt32("ModifyCount");
            EnableCount = decoder.ReadUInt32("EnableCount");
            DisableCount = decoder.ReadUInt32("DisableCount");
            RepublishRequestCount = decoder.ReadUInt32("RepublishRequestCount");
            RepublishMessageRequestCount = decoder.ReadUInt32("RepublishMessageRequestCount");
            RepublishMessageCount = decoder.ReadUInt32("RepublishMessageCount");
            TransferRequestCount = decoder.ReadUInt32("TransferRequestCount");
            TransferredToAltClientCount = decoder.ReadUInt32("TransferredToAltClientCount");
            TransferredToSameClientCount = decoder.ReadUInt32("TransferredToSameClientCount");
            PublishRequestCount = decoder.ReadUInt32("PublishRequestCount");
            DataChangeNotificationsCount = decoder.ReadUInt32("DataChangeNotificationsCount");
            EventNotificationsCount = decoder.ReadUInt32("EventNotificationsCount");
            NotificationsCount = decoder.ReadUInt32("NotificationsCount");
            LatePublishRequestCount = decoder.ReadUInt32("LatePublishRequestCount");
            CurrentKeepAliveCount = decoder.ReadUInt32("CurrentKeepAliveCount");
            CurrentLifetimeCount = decoder.ReadUInt32("CurrentLifetimeCount");
            UnacknowledgedMessageCount = decoder.ReadUInt32("UnacknowledgedMessageCount");
            DiscardedMessageCount = decoder.ReadUInt32("DiscardedMessageCount");
            MonitoredItemCount = decoder.ReadUInt32("MonitoredItemCount");
            DisabledMonitoredItemCount = decoder.ReadUInt32("DisabledMonitoredItemCount");
            MonitoringQueueOverflowCount = decoder.ReadUInt32("MonitoringQueueOverflowCount");
            NextSequenceNumber = decoder.ReadUInt32("NextSequenceNumber");
            EventQueueOverflowCount = decoder.ReadUInt32("EventQueueOverflowCount");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not SubscriptionDiagnosticsDataType value)
            {
                return false;
            }

            if (SessionId != value.SessionId) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (Priority != value.Priority) return false;
            if (PublishingInterval != value.PublishingInterval) return false;
            if (MaxKeepAliveCount != value.MaxKeepAliveCount) return false;
            if (MaxLifetimeCount != value.MaxLifetimeCount) return false;
            if (MaxNotificationsPerPublish != value.MaxNotificationsPerPublish) return false;
            if (PublishingEnabled != value.PublishingEnabled) return false;
            if (ModifyCount != value.ModifyCount) return false;
            if (EnableCount != value.EnableCount) return false;
            if (DisableCount != value.DisableCount) return false;
            if (RepublishRequestCount != value.RepublishRequestCount) return false;
            if (RepublishMessageRequestCount != value.RepublishMessageRequestCount) return false;
            if (RepublishMessageCount != value.RepublishMessageCount) return false;
            if (TransferRequestCount != value.TransferRequestCount) return false;
            if (TransferredToAltClientCount != value.TransferredToAltClientCount) return false;
            if (TransferredToSameClientCount != value.TransferredToSameClientCount) return false;
            if (PublishRequestCount != value.PublishRequestCount) return false;
            if (DataChangeNotificationsCount != value.DataChangeNotificationsCount) return false;
            if (EventNotificationsCount != value.EventNotificationsCount) return false;
            if (NotificationsCount != value.NotificationsCount) return false;
            if (LatePublishRequestCount != value.LatePublishRequestCount) return false;
            if (CurrentKeepAliveCount != value.CurrentKeepAliveCount) return false;
            if (CurrentLifetimeCount != value.CurrentLifetimeCount) return false;
            if (UnacknowledgedMessageCount != value.UnacknowledgedMessageCount) return false;
            if (DiscardedMessageCount != value.DiscardedMessageCount) return false;
            if (MonitoredItemCount != value.MonitoredItemCount) return false;
            if (DisabledMonitoredItemCount != value.DisabledMonitoredItemCount) return false;
            if (MonitoringQueueOverflowCount != value.MonitoringQueueOverflowCount) return false;
            if (NextSequenceNumber != value.NextSequenceNumber) return false;
            if (EventQueueOverflowCount != value.EventQueueOverflowCount) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (SubscriptionDiagnosticsDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region TimeZoneDataType Class
    /// <summary>
    /// The TimeZoneDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TimeZoneDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TimeZoneDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The Offset field.</summary>
        [DataTypeField(Order = 0)]
        public short Offset { get; set; }

        /// <summary>The DaylightSavingInOffset field.</summary>
        [DataTypeField(Order = 1)]
        public bool DaylightSavingInOffset { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TimeZoneDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TimeZoneDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TimeZoneDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteInt16("Offset", Offset);
            encoder.WriteBoolean("DaylightSavingInOffset", DaylightSavingInOffset);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            Offset = decoder.ReadInt16("Offset");
            DaylightSavingInOffset = decoder.ReadBoolean("DaylightSavingInOffset");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not TimeZoneDataType value)
            {
                return false;
            }

            if (Offset != value.Offset) return false;
            if (DaylightSavingInOffset != value.DaylightSavingInOffset) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (TimeZoneDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region TraceContextDataType Class
    /// <summary>
    /// The TraceContextDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TraceContextDataType : SpanContextDataType
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TraceContextDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ParentSpanId field.</summary>
        [DataTypeField(Order = 0)]
        public ulong ParentSpanId { get; set; }

        /// <summary>The ParentIdentifier field.</summary>
        [DataTypeField(Order = 1)]
        public string ParentIdentifier { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.TraceContextDataType;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.TraceContextDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.TraceContextDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt64("ParentSpanId", ParentSpanId);
            encoder.WriteString("ParentIdentifier", ParentIdentifier);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ParentSpanId = decoder.ReadUInt64("ParentSpanId");
            ParentIdentifier = decoder.ReadString("ParentIdentifier");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not TraceContextDataType value)
            {
                return false;
            }

            if (ParentSpanId != value.ParentSpanId) return false;
            if (ParentIdentifier != value.ParentIdentifier) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (TraceContextDataType)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region TransactionErrorType Class
    /// <summary>
    /// The TransactionErrorType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TransactionErrorType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TransactionErrorType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The TargetId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId TargetId { get; set; }

        /// <summary>The Error field.</summary>
        [DataTypeField(Order = 1)]
        public StatusCode Error { get; set; }

        /// <summary>The Message field.</summary>
        [DataTypeField(Order = 2)]
        public LocalizedText Message { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TransactionErrorType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TransactionErrorType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TransactionErrorType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("TargetId", TargetId);
            encoder.WriteStatusCode("Error", Error);
            encoder.WriteLocalizedText("Message", Message);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            TargetId = decoder.ReadNodeId("TargetId");
            Error = decoder.ReadStatusCode("Error");
            Message = decoder.ReadLocalizedText("Message");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not TransactionErrorType value)
            {
                return false;
            }

            if (TargetId != value.TargetId) return false;
            if (Error != value.Error) return false;
            if (Message != value.Message) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (TransactionErrorType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region TransferResult Class
    /// <summary>
    /// The TransferResult structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TransferResult : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TransferResult()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The StatusCode field.</summary>
        [DataTypeField(Order = 0)]
        public StatusCode StatusCode { get; set; }

        /// <summary>The AvailableSequenceNumbers field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<uint> AvailableSequenceNumbers { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TransferResult;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TransferResult_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TransferResult_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteStatusCode("StatusCode", StatusCode);
            encoder.WriteUInt32Array("AvailableSequenceNumbers", AvailableSequenceNumbers);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            StatusCode = decoder.ReadStatusCode("StatusCode");
            AvailableSequenceNumbers = decoder.ReadUInt32Array("AvailableSequenceNumbers");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not TransferResult value)
            {
                return false;
            }

            if (StatusCode != value.StatusCode) return false;
            if (AvailableSequenceNumbers != value.AvailableSequenceNumbers) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (TransferResult)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region TrustListDataType Class
    /// <summary>
    /// The TrustListDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TrustListDataType : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TrustListDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The SpecifiedLists field.</summary>
        [DataTypeField(Order = 0)]
        public uint SpecifiedLists { get; set; }

        /// <summary>The TrustedCertificates field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<ByteString> TrustedCertificates { get; set; }

        /// <summary>The TrustedCrls field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<ByteString> TrustedCrls { get; set; }

        /// <summary>The IssuerCertificates field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<ByteString> IssuerCertificates { get; set; }

        /// <summary>The IssuerCrls field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<ByteString> IssuerCrls { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TrustListDataType;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TrustListDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TrustListDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt32("SpecifiedLists", SpecifiedLists);
            encoder.WriteByteStringArray("TrustedCertificates", TrustedCertificates);
            encoder.WriteByteStringArray("TrustedCrls", TrustedCrls);
            encoder.WriteByteStringArray("IssuerCertificates", IssuerCertificates);
            encoder.WriteByteStringArray("IssuerCrls", IssuerCrls);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            SpecifiedLists = decoder.ReadUInt32("SpecifiedLists");
            TrustedCertificates = decoder.ReadByteStringArray("TrustedCertificates");
            TrustedCrls = decoder.ReadByteStringArray("TrustedCrls");
            IssuerCertificates = decoder.ReadByteStringArray("IssuerCertificates");
            IssuerCrls = decoder.ReadByteStringArray("IssuerCrls");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not TrustListDataType value)
            {
                return false;
            }

            if (SpecifiedLists != value.SpecifiedLists) return false;
            if (TrustedCertificates != value.TrustedCertificates) return false;
            if (TrustedCrls != value.TrustedCrls) return false;
            if (IssuerCertificates != value.IssuerCertificates) return false;
            if (IssuerCrls != value.IssuerCrls) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (TrustListDataType)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region UpdateDataDetails Class
    /// <summary>
    /// The UpdateDataDetails structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class UpdateDataDetails : HistoryUpdateDetails
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public UpdateDataDetails()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId NodeId { get; set; }

        /// <summary>The PerformInsertReplace field.</summary>
        [DataTypeField(Order = 1)]
        public PerformUpdateType PerformInsertReplace { get; set; }

        /// <summary>The UpdateValues field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DataValue> UpdateValues { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.UpdateDataDetails;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.UpdateDataDetails_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.UpdateDataDetails_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("NodeId", NodeId);
            encoder.WriteEnumerated("PerformInsertReplace", PerformInsertReplace);
            encoder.WriteDataValueArray("UpdateValues", UpdateValues);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadNodeId("NodeId");
            PerformInsertReplace = decoder.ReadEnumerated<PerformUpdateType>("PerformInsertReplace");
            UpdateValues = decoder.ReadDataValueArray("UpdateValues");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not UpdateDataDetails value)
            {
                return false;
            }

            if (NodeId != value.NodeId) return false;
            if (PerformInsertReplace != value.PerformInsertReplace) return false;
            if (UpdateValues != value.UpdateValues) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (UpdateDataDetails)base.Clone();
            clone.UpdateValues = DataTypeUtils.Clone(UpdateValues);
            return clone;
        }
        #endregion
    }
    #endregion

    #region UpdateStructureDataDetails Class
    /// <summary>
    /// The UpdateStructureDataDetails structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class UpdateStructureDataDetails : HistoryUpdateDetails
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public UpdateStructureDataDetails()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId NodeId { get; set; }

        /// <summary>The PerformInsertReplace field.</summary>
        [DataTypeField(Order = 1)]
        public PerformUpdateType PerformInsertReplace { get; set; }

        /// <summary>The UpdateValues field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DataValue> UpdateValues { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.UpdateStructureDataDetails;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.UpdateStructureDataDetails_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.UpdateStructureDataDetails_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("NodeId", NodeId);
            encoder.WriteEnumerated("PerformInsertReplace", PerformInsertReplace);
            encoder.WriteDataValueArray("UpdateValues", UpdateValues);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadNodeId("NodeId");
            PerformInsertReplace = decoder.ReadEnumerated<PerformUpdateType>("PerformInsertReplace");
            UpdateValues = decoder.ReadDataValueArray("UpdateValues");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not UpdateStructureDataDetails value)
            {
                return false;
            }

            if (NodeId != value.NodeId) return false;
            if (PerformInsertReplace != value.PerformInsertReplace) return false;
            if (UpdateValues != value.UpdateValues) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (UpdateStructureDataDetails)base.Clone();
            clone.UpdateValues = DataTypeUtils.Clone(UpdateValues);
            return clone;
        }
        #endregion
    }
    #endregion

    #region UserIdentityToken Class
    /// <summary>
    /// The UserIdentityToken structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class UserIdentityToken : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public UserIdentityToken()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The PolicyId field.</summary>
        [DataTypeField(Order = 0)]
        public string PolicyId { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.UserIdentityToken;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.UserIdentityToken_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.UserIdentityToken_Encoding_DefaultXml;

        /// <summary>The id of the JSON encoding.</summary>
        public virtual ExpandedNodeId JsonEncodingId => ObjectIds.UserIdentityToken_Encoding_DefaultJson;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("PolicyId", PolicyId);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            PolicyId = decoder.ReadString("PolicyId");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not UserIdentityToken value)
            {
                return false;
            }

            if (PolicyId != value.PolicyId) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (UserIdentityToken)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region UserNameIdentityToken Class
    /// <summary>
    /// The UserNameIdentityToken structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class UserNameIdentityToken : UserIdentityToken
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public UserNameIdentityToken()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The UserName field.</summary>
        [DataTypeField(Order = 0)]
        public string UserName { get; set; }

        /// <summary>The Password field.</summary>
        [DataTypeField(Order = 1)]
        public ByteString Password { get; set; }

        /// <summary>The EncryptionAlgorithm field.</summary>
        [DataTypeField(Order = 2)]
        public string EncryptionAlgorithm { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.UserNameIdentityToken;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.UserNameIdentityToken_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.UserNameIdentityToken_Encoding_DefaultXml;

        /// <summary>The id of the JSON encoding.</summary>
        public override ExpandedNodeId JsonEncodingId => ObjectIds.UserNameIdentityToken_Encoding_DefaultJson;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("UserName", UserName);
            encoder.WriteByteString("Password", Password);
            encoder.WriteString("EncryptionAlgorithm", EncryptionAlgorithm);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            UserName = decoder.ReadString("UserName");
            Password = decoder.ReadByteString("Password");
            EncryptionAlgorithm = decoder.ReadString("EncryptionAlgorithm");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not UserNameIdentityToken value)
            {
                return false;
            }

            if (UserName != value.UserName) return false;
            if (Password != value.Password) return false;
            if (EncryptionAlgorithm != value.EncryptionAlgorithm) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (UserNameIdentityToken)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region UserTokenPolicy Class
    /// <summary>
    /// The UserTokenPolicy structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class UserTokenPolicy : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public UserTokenPolicy()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The PolicyId field.</summary>
        [DataTypeField(Order = 0)]
        public string PolicyId { get; set; }

        /// <summary>The TokenType field.</summary>
        [DataTypeField(Order = 1)]
        public UserTokenType TokenType { get; set; }

        /// <summary>The IssuedTokenType field.</summary>
        [DataTypeField(Order = 2)]
        public string IssuedTokenType { get; set; }

        /// <summary>The IssuerEndpointUrl field.</summary>
        [DataTypeField(Order = 3)]
        public string IssuerEndpointUrl { get; set; }

        /// <summary>The SecurityPolicyUri field.</summary>
        [DataTypeField(Order = 4)]
        public string SecurityPolicyUri { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.UserTokenPolicy;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.UserTokenPolicy_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.UserTokenPolicy_Encoding_DefaultXml;

        /// <summary>The id of the JSON encoding.</summary>
        public virtual ExpandedNodeId JsonEncodingId => ObjectIds.UserTokenPolicy_Encoding_DefaultJson;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteString("PolicyId", PolicyId);
            encoder.WriteEnumerated("TokenType", TokenType);
            encoder.WriteString("IssuedTokenType", IssuedTokenType);
            encoder.WriteString("IssuerEndpointUrl", IssuerEndpointUrl);
            encoder.WriteString("SecurityPolicyUri", SecurityPolicyUri);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            PolicyId = decoder.ReadString("PolicyId");
            TokenType = decoder.ReadEnumerated<UserTokenType>("TokenType");
            IssuedTokenType = decoder.ReadString("IssuedTokenType");
            IssuerEndpointUrl = decoder.ReadString("IssuerEndpointUrl");
            SecurityPolicyUri = decoder.ReadString("SecurityPolicyUri");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not UserTokenPolicy value)
            {
                return false;
            }

            if (PolicyId != value.PolicyId) return false;
            if (TokenType != value.TokenType) return false;
            if (IssuedTokenType != value.IssuedTokenType) return false;
            if (IssuerEndpointUrl != value.IssuerEndpointUrl) return false;
            if (SecurityPolicyUri != value.SecurityPolicyUri) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (UserTokenPolicy)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region ViewDescription Class
    /// <summary>
    /// The ViewDescription structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ViewDescription : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ViewDescription()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The ViewId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId ViewId { get; set; }

        /// <summary>The Timestamp field.</summary>
        [DataTypeField(Order = 1)]
        public DateTimeUtc Timestamp { get; set; }

        /// <summary>The ViewVersion field.</summary>
        [DataTypeField(Order = 2)]
        public uint ViewVersion { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ViewDescription;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ViewDescription_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ViewDescription_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("ViewId", ViewId);
            encoder.WriteDateTime("Timestamp", Timestamp);
            encoder.WriteUInt32("ViewVersion", ViewVersion);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ViewId = decoder.ReadNodeId("ViewId");
            Timestamp = decoder.ReadDateTime("Timestamp");
            ViewVersion = decoder.ReadUInt32("ViewVersion");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not ViewDescription value)
            {
                return false;
            }

            if (ViewId != value.ViewId) return false;
            if (Timestamp != value.Timestamp) return false;
            if (ViewVersion != value.ViewVersion) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (ViewDescription)MemberwiseClone();
            return clone;
        }
        #endregion
    }
    #endregion

    #region WriteValue Class
    /// <summary>
    /// The WriteValue structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class WriteValue : IEncodeable, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public WriteValue()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The NodeId field.</summary>
        [DataTypeField(Order = 0)]
        public NodeId NodeId { get; set; }

        /// <summary>The AttributeId field.</summary>
        [DataTypeField(Order = 1)]
        public uint AttributeId { get; set; }

        /// <summary>The IndexRange field.</summary>
        [DataTypeField(Order = 2)]
        public string IndexRange { get; set; }

        /// <summary>The Value field.</summary>
        [DataTypeField(Order = 3)]
        public DataValue Value { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.WriteValue;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.WriteValue_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.WriteValue_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteNodeId("NodeId", NodeId);
            encoder.WriteUInt32("AttributeId", AttributeId);
            encoder.WriteString("IndexRange", IndexRange);
            encoder.WriteDataValue("Value", Value);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            NodeId = decoder.ReadNodeId("NodeId");
            AttributeId = decoder.ReadUInt32("AttributeId");
            IndexRange = decoder.ReadString("IndexRange");
            Value = decoder.ReadDataValue("Value");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            if (encodeable is not WriteValue value)
            {
                return false;
            }

            if (NodeId != value.NodeId) return false;
            if (AttributeId != value.AttributeId) return false;
            if (IndexRange != value.IndexRange) return false;
            if (!DataTypeUtils.IsEqual(Value, value.Value)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            var clone = (WriteValue)MemberwiseClone();
            clone.Value = DataTypeUtils.Clone(Value);
            return clone;
        }
        #endregion
    }
    #endregion

    #region WriterGroupDataType Class
    /// <summary>
    /// The WriterGroupDataType structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class WriterGroupDataType : PubSubGroupDataType
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public WriterGroupDataType()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The WriterGroupId field.</summary>
        [DataTypeField(Order = 0)]
        public ushort WriterGroupId { get; set; }

        /// <summary>The PublishingInterval field.</summary>
        [DataTypeField(Order = 1)]
        public double PublishingInterval { get; set; }

        /// <summary>The KeepAliveTime field.</summary>
        [DataTypeField(Order = 2)]
        public double KeepAliveTime { get; set; }

        /// <summary>The Priority field.</summary>
        [DataTypeField(Order = 3)]
        public byte Priority { get; set; }

        /// <summary>The LocaleIds field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<string> LocaleIds { get; set; }

        /// <summary>The HeaderLayoutUri field.</summary>
        [DataTypeField(Order = 5)]
        public string HeaderLayoutUri { get; set; }

        /// <summary>The TransportSettings field.</summary>
        [DataTypeField(Order = 6)]
        public ExtensionObject TransportSettings { get; set; }

        /// <summary>The MessageSettings field.</summary>
        [DataTypeField(Order = 7)]
        public ExtensionObject MessageSettings { get; set; }

        /// <summary>The DataSetWriters field.</summary>
        [DataTypeField(Order = 8)]
        public ArrayOf<DataSetWriterDataType> DataSetWriters { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.WriterGroupDataType;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.WriterGroupDataType_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.WriterGroupDataType_Encoding_DefaultXml;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteUInt16("WriterGroupId", WriterGroupId);
            encoder.WriteDouble("PublishingInterval", PublishingInterval);
            encoder.WriteDouble("KeepAliveTime", KeepAliveTime);
            encoder.WriteByte("Priority", Priority);
            encoder.WriteStringArray("LocaleIds", LocaleIds);
            encoder.WriteString("HeaderLayoutUri", HeaderLayoutUri);
            encoder.WriteExtensionObject("TransportSettings", TransportSettings);
            encoder.WriteExtensionObject("MessageSettings", MessageSettings);
            encoder.WriteEncodeableArray("DataSetWriters", DataSetWriters);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            WriterGroupId = decoder.ReadUInt16("WriterGroupId");
            PublishingInterval = decoder.ReadDouble("PublishingInterval");
            KeepAliveTime = decoder.ReadDouble("KeepAliveTime");
            Priority = decoder.ReadByte("Priority");
            LocaleIds = decoder.ReadStringArray("LocaleIds");
            HeaderLayoutUri = decoder.ReadString("HeaderLayoutUri");
            TransportSettings = decoder.ReadExtensionObject("TransportSettings");
            MessageSettings = decoder.ReadExtensionObject("MessageSettings");
            DataSetWriters = decoder.ReadEncodeableArray<DataSetWriterDataType>("DataSetWriters");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not WriterGroupDataType value)
            {
                return false;
            }

            if (WriterGroupId != value.WriterGroupId) return false;
            if (PublishingInterval != value.PublishingInterval) return false;
            if (KeepAliveTime != value.KeepAliveTime) return false;
            if (Priority != value.Priority) return false;
            if (LocaleIds != value.LocaleIds) return false;
            if (HeaderLayoutUri != value.HeaderLayoutUri) return false;
            if (TransportSettings != value.TransportSettings) return false;
            if (MessageSettings != value.MessageSettings) return false;
            if (!DataTypeUtils.IsEqual(DataSetWriters, value.DataSetWriters)) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (WriterGroupDataType)base.Clone();
            clone.DataSetWriters = DataTypeUtils.Clone(DataSetWriters);
            return clone;
        }
        #endregion
    }
    #endregion

    #region X509IdentityToken Class
    /// <summary>
    /// The X509IdentityToken structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class X509IdentityToken : UserIdentityToken
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public X509IdentityToken()
        {
        }
        #endregion

        #region Public Properties
        /// <summary>The CertificateData field.</summary>
        [DataTypeField(Order = 0)]
        public ByteString CertificateData { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => DataTypeIds.X509IdentityToken;

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => ObjectIds.X509IdentityToken_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public override ExpandedNodeId XmlEncodingId => ObjectIds.X509IdentityToken_Encoding_DefaultXml;

        /// <summary>The id of the JSON encoding.</summary>
        public override ExpandedNodeId JsonEncodingId => ObjectIds.X509IdentityToken_Encoding_DefaultJson;

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteByteString("CertificateData", CertificateData);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            CertificateData = decoder.ReadByteString("CertificateData");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            if (!base.IsEqual(encodeable))
            {
                return false;
            }

            if (encodeable is not X509IdentityToken value)
            {
                return false;
            }

            if (CertificateData != value.CertificateData) return false;

            return true;
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            var clone = (X509IdentityToken)base.Clone();
            return clone;
        }
        #endregion
    }
    #endregion
}
