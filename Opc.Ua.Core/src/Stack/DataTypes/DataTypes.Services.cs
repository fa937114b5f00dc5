/*
 * Request and response message bodies for the OPC UA secure-channel, session, discovery,
 * node-management, view, query, attribute, history, method, monitored-item and subscription
 * services. Each class holds its fields as properties and implements the same codec contract. The
 * constructor allocates the header and some nested structures. Encode writes the properties in
 * DataTypeField order between PushNamespace and PopNamespace, and Decode reads them back in that
 * same order. IsEqual compares property by property, and Clone starts from MemberwiseClone and
 * swaps in copies of the nested structures. Requests lead with a RequestHeader and responses with
 * a ResponseHeader, and ServiceFault carries nothing but its header.
 */
using System;
using System.Xml;

namespace Opc.Ua
{
    #region ActivateSessionRequest Class
    /// <summary>
    /// The ActivateSessionRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ActivateSessionRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ActivateSessionRequest()
        {
            // RequestHeader, ClientSignature and UserTokenSignature are allocated, so all three
            // are non-null on a new request. The certificate array, LocaleIds and
            // UserIdentityToken keep their defaults until assigned or decoded.
            RequestHeader = new RequestHeader();
            ClientSignature = new SignatureData();
            UserTokenSignature = new SignatureData();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The ClientSignature field.</summary>
        [DataTypeField(Order = 1)]
        public SignatureData ClientSignature { get; set; }

        /// <summary>The ClientSoftwareCertificates field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<SignedSoftwareCertificate> ClientSoftwareCertificates { get; set; }

        /// <summary>The LocaleIds field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<string> LocaleIds { get; set; }

        /// <summary>The UserIdentityToken field.</summary>
        [DataTypeField(Order = 4)]
        public ExtensionObject UserIdentityToken { get; set; }

        /// <summary>The UserTokenSignature field.</summary>
        [DataTypeField(Order = 5)]
        public SignatureData UserTokenSignature { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ActivateSessionRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ActivateSessionRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ActivateSessionRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Six fields go out in Order 0 to 5 under OpcUaXsd. Decode reads the same six in the
            // same order, so a change to one list has to be made to the other.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeable("ClientSignature", ClientSignature);
            // Each signed software certificate is a nested structure written by its own Encode,
            // whereas LocaleIds on the next line is a flat string array.
            encoder.WriteEncodeableArray("ClientSoftwareCertificates", ClientSoftwareCertificates);
            encoder.WriteStringArray("LocaleIds", LocaleIds);
            // The identity token is written as an ExtensionObject, which carries its own type
            // identifier with the body, so this class does not fix which token structure is sent.
            encoder.WriteExtensionObject("UserIdentityToken", UserIdentityToken);
            encoder.WriteEncodeable("UserTokenSignature", UserTokenSignature);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Reading replaces the three instances the constructor allocated with decoded ones,
            // taking the fields in exactly the order Encode wrote them.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            ClientSignature = decoder.ReadEncodeable<SignatureData>("ClientSignature");
            ClientSoftwareCertificates = decoder.ReadEncodeableArray<SignedSoftwareCertificate>("ClientSoftwareCertificates");
            LocaleIds = decoder.ReadStringArray("LocaleIds");
            UserIdentityToken = decoder.ReadExtensionObject("UserIdentityToken");
            UserTokenSignature = decoder.ReadEncodeable<SignatureData>("UserTokenSignature");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance compares equal without any field being visited.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null, or an object that is not an ActivateSessionRequest or a subclass of it,
            // returns false.
            if (encodeable is not ActivateSessionRequest value)
            {
                return false;
            }

            // The header, both signatures and the certificate array go through
            // DataTypeUtils.IsEqual. LocaleIds and UserIdentityToken are compared with their own
            // types' inequality operators. The first mismatch returns false.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(ClientSignature, value.ClientSignature)) return false;
            if (!DataTypeUtils.IsEqual(ClientSoftwareCertificates, value.ClientSoftwareCertificates)) return false;
            if (LocaleIds != value.LocaleIds) return false;
            if (UserIdentityToken != value.UserIdentityToken) return false;
            if (!DataTypeUtils.IsEqual(UserTokenSignature, value.UserTokenSignature)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // After the memberwise copy, the header, both signatures and the certificate array are
            // replaced by DataTypeUtils.Clone results. LocaleIds and UserIdentityToken stay as
            // MemberwiseClone produced them.
            var clone = (ActivateSessionRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.ClientSignature = DataTypeUtils.Clone(ClientSignature);
            clone.ClientSoftwareCertificates = DataTypeUtils.Clone(ClientSoftwareCertificates);
            clone.UserTokenSignature = DataTypeUtils.Clone(UserTokenSignature);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ActivateSessionResponse Class
    /// <summary>
    /// The ActivateSessionResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ActivateSessionResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ActivateSessionResponse()
        {
            // Only ResponseHeader is allocated; ServerNonce, Results and DiagnosticInfos keep
            // their defaults until filled in or decoded.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The ServerNonce field.</summary>
        [DataTypeField(Order = 1)]
        public ByteString ServerNonce { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ActivateSessionResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ActivateSessionResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ActivateSessionResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The order is header, nonce as a byte string, status-code array, then diagnostics
            // array (Order 0 to 3), and Decode below follows the same sequence.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteByteString("ServerNonce", ServerNonce);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Each field is read with the typed call that matches the writer used at that position
            // in Encode, and the decoded header replaces the one the constructor made.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            ServerNonce = decoder.ReadByteString("ServerNonce");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Comparing an instance with itself short-circuits to true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // A null argument, or one of another type, fails the pattern and gives false.
            if (encodeable is not ActivateSessionResponse value)
            {
                return false;
            }

            // Only the header uses DataTypeUtils.IsEqual; the nonce, Results and DiagnosticInfos
            // use their types' own inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (ServerNonce != value.ServerNonce) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only ResponseHeader is replaced after MemberwiseClone; ServerNonce, Results and
            // DiagnosticInfos are whatever the memberwise copy produced.
            var clone = (ActivateSessionResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region AddNodesRequest Class
    /// <summary>
    /// The AddNodesRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AddNodesRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AddNodesRequest()
        {
            // Only the header is allocated, and NodesToAdd keeps its default until it is set or
            // decoded.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The NodesToAdd field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<AddNodesItem> NodesToAdd { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AddNodesRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AddNodesRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AddNodesRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written first, then the array of items to add, each item encoded as a
            // nested structure; Decode reads them back in this order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeableArray("NodesToAdd", NodesToAdd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decoding replaces the constructor's header and fills NodesToAdd from the stream in
            // the order Encode wrote them.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            NodesToAdd = decoder.ReadEncodeableArray<AddNodesItem>("NodesToAdd");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Reference identity counts as equality straight away.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Anything that is not an AddNodesRequest, null included, compares unequal.
            if (encodeable is not AddNodesRequest value)
            {
                return false;
            }

            // Both fields are structure-valued, so both go through DataTypeUtils.IsEqual rather
            // than an operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(NodesToAdd, value.NodesToAdd)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and the NodesToAdd array are both swapped for DataTypeUtils.Clone
            // results, so neither field is left as the memberwise copy made it.
            var clone = (AddNodesRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.NodesToAdd = DataTypeUtils.Clone(NodesToAdd);
            return clone;
        }
        #endregion
    }
    #endregion

    #region AddNodesResponse Class
    /// <summary>
    /// The AddNodesResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AddNodesResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AddNodesResponse()
        {
            // The constructor allocates the header only; Results and DiagnosticInfos stay at their
            // defaults until set or decoded.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<AddNodesResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AddNodesResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AddNodesResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AddNodesResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 2: the header, then one nested structure per added node, then the
            // diagnostics array. Decode expects exactly this sequence.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            // Results are AddNodesResult structures, so they are written with the encodeable-array
            // call and not with a status-code array writer.
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads mirror Encode one to one, and the results come back typed as
            // AddNodesResult through the generic array reader.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<AddNodesResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object compares equal immediately.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types give false here.
            if (encodeable is not AddNodesResponse value)
            {
                return false;
            }

            // The header and the structure-valued Results use DataTypeUtils.IsEqual, and
            // DiagnosticInfos uses its type's inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results are replaced by DataTypeUtils.Clone results after the
            // memberwise copy, while DiagnosticInfos is kept as MemberwiseClone left it.
            var clone = (AddNodesResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region AddReferencesRequest Class
    /// <summary>
    /// The AddReferencesRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AddReferencesRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AddReferencesRequest()
        {
            // Only RequestHeader is allocated; ReferencesToAdd keeps its default until filled in
            // or decoded.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The ReferencesToAdd field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<AddReferencesItem> ReferencesToAdd { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AddReferencesRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AddReferencesRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AddReferencesRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the array of reference items, each item a nested
            // structure; Decode reads the two in the same order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeableArray("ReferencesToAdd", ReferencesToAdd);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the one from the constructor, and ReferencesToAdd is
            // read as AddReferencesItem structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            ReferencesToAdd = decoder.ReadEncodeableArray<AddReferencesItem>("ReferencesToAdd");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance is always equal to itself; this skips the field checks.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type returns false.
            if (encodeable is not AddReferencesRequest value)
            {
                return false;
            }

            // Both properties are structures or arrays of structures and are compared through
            // DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(ReferencesToAdd, value.ReferencesToAdd)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // MemberwiseClone is followed by fresh copies of both the header and ReferencesToAdd
            // from DataTypeUtils.Clone.
            var clone = (AddReferencesRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.ReferencesToAdd = DataTypeUtils.Clone(ReferencesToAdd);
            return clone;
        }
        #endregion
    }
    #endregion

    #region AddReferencesResponse Class
    /// <summary>
    /// The AddReferencesResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class AddReferencesResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public AddReferencesResponse()
        {
            // The header is the only field allocated; Results and DiagnosticInfos keep their
            // defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.AddReferencesResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.AddReferencesResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.AddReferencesResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 2: header, then one status code per reference, then diagnostics. Decode
            // reads them back in this sequence.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The status codes are read with the status-code array reader that matches
            // WriteStatusCodeArray in Encode.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same reference returns true without comparing fields.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and objects of any other type produce false.
            if (encodeable is not AddReferencesResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, while the status-code and diagnostic arrays
            // rely on their types' inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; Results and DiagnosticInfos remain as MemberwiseClone
            // copied them.
            var clone = (AddReferencesResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowseNextRequest Class
    /// <summary>
    /// The BrowseNextRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowseNextRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowseNextRequest()
        {
            // Only the header is allocated; ReleaseContinuationPoints starts false and
            // ContinuationPoints keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The ReleaseContinuationPoints field.</summary>
        [DataTypeField(Order = 1)]
        public bool ReleaseContinuationPoints { get; set; }

        /// <summary>The ContinuationPoints field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<ByteString> ContinuationPoints { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowseNextRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowseNextRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowseNextRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Three fields in Order 0 to 2: the header, the release flag, then the continuation
            // points as an array of byte strings. The flag comes before the array, and Decode has
            // to keep that position.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteBoolean("ReleaseContinuationPoints", ReleaseContinuationPoints);
            encoder.WriteByteStringArray("ContinuationPoints", ContinuationPoints);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The flag is read before the byte-string array, exactly as Encode wrote them.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            ReleaseContinuationPoints = decoder.ReadBoolean("ReleaseContinuationPoints");
            ContinuationPoints = decoder.ReadByteStringArray("ContinuationPoints");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Comparing with itself returns true at once.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type yields false.
            if (encodeable is not BrowseNextRequest value)
            {
                return false;
            }

            // The header goes through DataTypeUtils.IsEqual, the flag is a plain bool comparison,
            // and the byte-string array uses its type's inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (ReleaseContinuationPoints != value.ReleaseContinuationPoints) return false;
            if (ContinuationPoints != value.ContinuationPoints) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only RequestHeader is replaced after the memberwise copy; the flag and
            // ContinuationPoints carry over as MemberwiseClone copied them.
            var clone = (BrowseNextRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowseNextResponse Class
    /// <summary>
    /// The BrowseNextResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowseNextResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowseNextResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos remain at their
            // defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<BrowseResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowseNextResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowseNextResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowseNextResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header comes first, then the BrowseResult structures, then the diagnostics
            // (Order 0 to 2), which is the sequence Decode reads.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Results are read back as nested BrowseResult structures with the generic
            // encodeable-array reader.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<BrowseResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance short-circuits to true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not BrowseNextResponse value)
            {
                return false;
            }

            // The header and the BrowseResult array use DataTypeUtils.IsEqual, and DiagnosticInfos
            // uses its type's inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results are replaced by DataTypeUtils.Clone copies, while
            // DiagnosticInfos keeps the memberwise copy.
            var clone = (BrowseNextResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowseRequest Class
    /// <summary>
    /// The BrowseRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowseRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowseRequest()
        {
            // RequestHeader and View are allocated, so both are non-null on a new request.
            // RequestedMaxReferencesPerNode starts at 0 and NodesToBrowse keeps its default.
            RequestHeader = new RequestHeader();
            View = new ViewDescription();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The View field.</summary>
        [DataTypeField(Order = 1)]
        public ViewDescription View { get; set; }

        /// <summary>The RequestedMaxReferencesPerNode field.</summary>
        [DataTypeField(Order = 2)]
        public uint RequestedMaxReferencesPerNode { get; set; }

        /// <summary>The NodesToBrowse field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<BrowseDescription> NodesToBrowse { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowseRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowseRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowseRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3 puts View between the header and the per-node limit, and the browse
            // descriptions go last; Decode relies on this exact order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeable("View", View);
            // The limit is a single unsigned 32-bit value that applies to the whole request and is
            // written once, not per node.
            encoder.WriteUInt32("RequestedMaxReferencesPerNode", RequestedMaxReferencesPerNode);
            encoder.WriteEncodeableArray("NodesToBrowse", NodesToBrowse);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Reading replaces the constructor's header and View with decoded instances and then
            // takes the limit and the descriptions in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            View = decoder.ReadEncodeable<ViewDescription>("View");
            RequestedMaxReferencesPerNode = decoder.ReadUInt32("RequestedMaxReferencesPerNode");
            NodesToBrowse = decoder.ReadEncodeableArray<BrowseDescription>("NodesToBrowse");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Equal to itself without checking any fields.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types compare unequal.
            if (encodeable is not BrowseRequest value)
            {
                return false;
            }

            // The header, View and NodesToBrowse go through DataTypeUtils.IsEqual, and the uint
            // limit is compared directly.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(View, value.View)) return false;
            if (RequestedMaxReferencesPerNode != value.RequestedMaxReferencesPerNode) return false;
            if (!DataTypeUtils.IsEqual(NodesToBrowse, value.NodesToBrowse)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header, View and NodesToBrowse are all replaced by DataTypeUtils.Clone results;
            // the uint limit is carried over by the memberwise copy.
            var clone = (BrowseRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.View = DataTypeUtils.Clone(View);
            clone.NodesToBrowse = DataTypeUtils.Clone(NodesToBrowse);
            return clone;
        }
        #endregion
    }
    #endregion

    #region BrowseResponse Class
    /// <summary>
    /// The BrowseResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class BrowseResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public BrowseResponse()
        {
            // Only the header is allocated; Results and DiagnosticInfos keep their defaults until
            // set or decoded.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<BrowseResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.BrowseResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.BrowseResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.BrowseResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header, the BrowseResult array and the diagnostics are written in Order 0 to 2,
            // which is the same layout as the BrowseNextResponse above.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads match Encode position for position, and Results comes back as BrowseResult
            // structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<BrowseResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity short-circuit.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a non-BrowseResponse gives false.
            if (encodeable is not BrowseResponse value)
            {
                return false;
            }

            // The header and Results are compared with DataTypeUtils.IsEqual, and DiagnosticInfos
            // with its own inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // After MemberwiseClone the header and Results are recopied through
            // DataTypeUtils.Clone, and DiagnosticInfos is left as copied.
            var clone = (BrowseResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CallRequest Class
    /// <summary>
    /// The CallRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CallRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CallRequest()
        {
            // The header is allocated, and MethodsToCall keeps its default until it is assigned or
            // decoded.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The MethodsToCall field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<CallMethodRequest> MethodsToCall { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CallRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CallRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CallRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is followed by one nested CallMethodRequest structure per method (Order 0
            // and 1), and Decode reads them in the same order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeableArray("MethodsToCall", MethodsToCall);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's instance, and the method requests are
            // read as CallMethodRequest structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            MethodsToCall = decoder.ReadEncodeableArray<CallMethodRequest>("MethodsToCall");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance compared with itself is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not CallRequest value)
            {
                return false;
            }

            // Both fields are structure-valued and compared through DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(MethodsToCall, value.MethodsToCall)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and MethodsToCall are both replaced by DataTypeUtils.Clone results after
            // the memberwise copy.
            var clone = (CallRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.MethodsToCall = DataTypeUtils.Clone(MethodsToCall);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CallResponse Class
    /// <summary>
    /// The CallResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CallResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CallResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<CallMethodResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CallResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CallResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CallResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 2: header, one CallMethodResult structure per method, then diagnostics;
            // Decode follows the same sequence.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Results are read with the generic encodeable-array reader as CallMethodResult
            // structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<CallMethodResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same reference short-circuits to true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or any other type returns false.
            if (encodeable is not CallResponse value)
            {
                return false;
            }

            // The header and the CallMethodResult array use DataTypeUtils.IsEqual, and
            // DiagnosticInfos uses its type's inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results get DataTypeUtils.Clone copies, and DiagnosticInfos keeps
            // what MemberwiseClone copied.
            var clone = (CallResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CancelRequest Class
    /// <summary>
    /// The CancelRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CancelRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CancelRequest()
        {
            // Only the header is allocated; RequestHandle starts at 0.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The RequestHandle field.</summary>
        [DataTypeField(Order = 1)]
        public uint RequestHandle { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CancelRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CancelRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CancelRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then RequestHandle as a single unsigned 32-bit value; Decode
            // reads the two in this order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("RequestHandle", RequestHandle);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's, and the handle is read as a uint in
            // the same position Encode wrote it.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            RequestHandle = decoder.ReadUInt32("RequestHandle");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Equal to itself without further checks.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type yields false.
            if (encodeable is not CancelRequest value)
            {
                return false;
            }

            // The header is compared through DataTypeUtils.IsEqual and the handle as a plain uint.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (RequestHandle != value.RequestHandle) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; RequestHandle is a value type and was already copied by
            // MemberwiseClone.
            var clone = (CancelRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CancelResponse Class
    /// <summary>
    /// The CancelResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CancelResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CancelResponse()
        {
            // Only ResponseHeader is allocated; CancelCount starts at 0.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The CancelCount field.</summary>
        [DataTypeField(Order = 1)]
        public uint CancelCount { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CancelResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CancelResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CancelResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then CancelCount as an unsigned 32-bit value, and Decode
            // reads both in the same order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteUInt32("CancelCount", CancelCount);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Reading mirrors Encode: the header first, then the count.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            CancelCount = decoder.ReadUInt32("CancelCount");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true immediately.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not CancelResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual and the count is a direct uint comparison.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (CancelCount != value.CancelCount) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header needs a fresh copy; CancelCount is a value type copied by
            // MemberwiseClone.
            var clone = (CancelResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CloseSecureChannelRequest Class
    /// <summary>
    /// The CloseSecureChannelRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CloseSecureChannelRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CloseSecureChannelRequest()
        {
            // The request consists of only the header, and the constructor allocates it so that it
            // is non-null.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CloseSecureChannelRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CloseSecureChannelRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CloseSecureChannelRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is the single field, still wrapped in the OpcUaXsd namespace push and pop
            // like every other structure.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the instance the constructor allocated.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Comparison with itself short-circuits to true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not CloseSecureChannelRequest value)
            {
                return false;
            }

            // With a single field, equality comes down to the headers as judged by
            // DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The memberwise copy is followed by a DataTypeUtils.Clone of the only field, the
            // header.
            var clone = (CloseSecureChannelRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CloseSecureChannelResponse Class
    /// <summary>
    /// The CloseSecureChannelResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CloseSecureChannelResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CloseSecureChannelResponse()
        {
            // The response has only a header, which is allocated here.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CloseSecureChannelResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CloseSecureChannelResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CloseSecureChannelResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Only the response header is written, inside the namespace push and pop.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's instance.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal straight away.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types compare unequal.
            if (encodeable is not CloseSecureChannelResponse value)
            {
                return false;
            }

            // Equality is decided entirely by the two response headers.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header is the single field and is replaced by a DataTypeUtils.Clone copy.
            var clone = (CloseSecureChannelResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CloseSessionRequest Class
    /// <summary>
    /// The CloseSessionRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CloseSessionRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CloseSessionRequest()
        {
            // Only the header is allocated; DeleteSubscriptions starts false.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The DeleteSubscriptions field.</summary>
        [DataTypeField(Order = 1)]
        public bool DeleteSubscriptions { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CloseSessionRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CloseSessionRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CloseSessionRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the DeleteSubscriptions flag as a boolean; Decode reads
            // them in this order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteBoolean("DeleteSubscriptions", DeleteSubscriptions);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Reading replaces the header and takes the flag from the position Encode gave it.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            DeleteSubscriptions = decoder.ReadBoolean("DeleteSubscriptions");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity short-circuit.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type returns false.
            if (encodeable is not CloseSessionRequest value)
            {
                return false;
            }

            // The header goes through DataTypeUtils.IsEqual and the flag is compared as a bool.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (DeleteSubscriptions != value.DeleteSubscriptions) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the bool flag is carried over by MemberwiseClone.
            var clone = (CloseSessionRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CloseSessionResponse Class
    /// <summary>
    /// The CloseSessionResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CloseSessionResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CloseSessionResponse()
        {
            // This response is only a header, and the constructor allocates it.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CloseSessionResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CloseSessionResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CloseSessionResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The single header field is written between the namespace push and pop.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's instance.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance compares equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or other types compare unequal.
            if (encodeable is not CloseSessionResponse value)
            {
                return false;
            }

            // Equality depends only on the response headers.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header is replaced by a DataTypeUtils.Clone copy after the memberwise copy.
            var clone = (CloseSessionResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CreateMonitoredItemsRequest Class
    /// <summary>
    /// The CreateMonitoredItemsRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CreateMonitoredItemsRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CreateMonitoredItemsRequest()
        {
            // Only the header is allocated. SubscriptionId starts at 0, TimestampsToReturn at the
            // enum's zero value, and ItemsToCreate at its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The TimestampsToReturn field.</summary>
        [DataTypeField(Order = 2)]
        public TimestampsToReturn TimestampsToReturn { get; set; }

        /// <summary>The ItemsToCreate field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<MonitoredItemCreateRequest> ItemsToCreate { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CreateMonitoredItemsRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CreateMonitoredItemsRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CreateMonitoredItemsRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3: the header, the target subscription id, the timestamp choice as an
            // enumeration, then one nested structure per item to create.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            // The enum is written through WriteEnumerated, and Decode reads it back with
            // ReadEnumerated for the same enum type.
            encoder.WriteEnumerated("TimestampsToReturn", TimestampsToReturn);
            encoder.WriteEncodeableArray("ItemsToCreate", ItemsToCreate);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads follow Encode's order, and ItemsToCreate comes back as
            // MonitoredItemCreateRequest structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            TimestampsToReturn = decoder.ReadEnumerated<TimestampsToReturn>("TimestampsToReturn");
            ItemsToCreate = decoder.ReadEncodeableArray<MonitoredItemCreateRequest>("ItemsToCreate");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An object is equal to itself without comparing fields.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not CreateMonitoredItemsRequest value)
            {
                return false;
            }

            // The header and ItemsToCreate use DataTypeUtils.IsEqual, while the id and the enum
            // are compared directly.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (TimestampsToReturn != value.TimestampsToReturn) return false;
            if (!DataTypeUtils.IsEqual(ItemsToCreate, value.ItemsToCreate)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and ItemsToCreate are replaced by DataTypeUtils.Clone results;
            // SubscriptionId and TimestampsToReturn are value types copied by MemberwiseClone.
            var clone = (CreateMonitoredItemsRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.ItemsToCreate = DataTypeUtils.Clone(ItemsToCreate);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CreateMonitoredItemsResponse Class
    /// <summary>
    /// The CreateMonitoredItemsResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CreateMonitoredItemsResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CreateMonitoredItemsResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<MonitoredItemCreateResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CreateMonitoredItemsResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CreateMonitoredItemsResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CreateMonitoredItemsResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one MonitoredItemCreateResult structure per created
            // item, then diagnostics, in Order 0 to 2.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the same three fields, with Results typed as MonitoredItemCreateResult
            // structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<MonitoredItemCreateResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not CreateMonitoredItemsResponse value)
            {
                return false;
            }

            // The header and the result structures go through DataTypeUtils.IsEqual, and
            // DiagnosticInfos uses its type's inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results are recopied via DataTypeUtils.Clone, and DiagnosticInfos
            // keeps the memberwise copy.
            var clone = (CreateMonitoredItemsResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CreateSessionRequest Class
    /// <summary>
    /// The CreateSessionRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CreateSessionRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CreateSessionRequest()
        {
            // RequestHeader and ClientDescription are allocated. The three strings, both byte
            // strings, the timeout and the size limit keep their defaults until set or decoded.
            RequestHeader = new RequestHeader();
            ClientDescription = new ApplicationDescription();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The ClientDescription field.</summary>
        [DataTypeField(Order = 1)]
        public ApplicationDescription ClientDescription { get; set; }

        /// <summary>The ServerUri field.</summary>
        [DataTypeField(Order = 2)]
        public string ServerUri { get; set; }

        /// <summary>The EndpointUrl field.</summary>
        [DataTypeField(Order = 3)]
        public string EndpointUrl { get; set; }

        /// <summary>The SessionName field.</summary>
        [DataTypeField(Order = 4)]
        public string SessionName { get; set; }

        /// <summary>The ClientNonce field.</summary>
        [DataTypeField(Order = 5)]
        public ByteString ClientNonce { get; set; }

        /// <summary>The ClientCertificate field.</summary>
        [DataTypeField(Order = 6)]
        public ByteString ClientCertificate { get; set; }

        /// <summary>The RequestedSessionTimeout field.</summary>
        [DataTypeField(Order = 7)]
        public double RequestedSessionTimeout { get; set; }

        /// <summary>The MaxResponseMessageSize field.</summary>
        [DataTypeField(Order = 8)]
        public uint MaxResponseMessageSize { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CreateSessionRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CreateSessionRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CreateSessionRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Nine fields go out in Order 0 to 8, and Decode reads exactly the same nine in the
            // same order. Inserting a field in only one of the two lists would, for example, make
            // Decode read the nonce bytes as the certificate.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeable("ClientDescription", ClientDescription);
            // ServerUri, EndpointUrl and SessionName are written in that fixed sequence, each as a
            // string.
            encoder.WriteString("ServerUri", ServerUri);
            encoder.WriteString("EndpointUrl", EndpointUrl);
            encoder.WriteString("SessionName", SessionName);
            encoder.WriteByteString("ClientNonce", ClientNonce);
            encoder.WriteByteString("ClientCertificate", ClientCertificate);
            // The timeout is written as a double, and MaxResponseMessageSize as an unsigned 32-bit
            // value right after it.
            encoder.WriteDouble("RequestedSessionTimeout", RequestedSessionTimeout);
            encoder.WriteUInt32("MaxResponseMessageSize", MaxResponseMessageSize);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header and client description replace the constructor's instances, and
            // the remaining seven values are read in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            ClientDescription = decoder.ReadEncodeable<ApplicationDescription>("ClientDescription");
            ServerUri = decoder.ReadString("ServerUri");
            EndpointUrl = decoder.ReadString("EndpointUrl");
            SessionName = decoder.ReadString("SessionName");
            ClientNonce = decoder.ReadByteString("ClientNonce");
            ClientCertificate = decoder.ReadByteString("ClientCertificate");
            RequestedSessionTimeout = decoder.ReadDouble("RequestedSessionTimeout");
            MaxResponseMessageSize = decoder.ReadUInt32("MaxResponseMessageSize");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance compares equal without any field checks.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not CreateSessionRequest value)
            {
                return false;
            }

            // The header and the client description go through DataTypeUtils.IsEqual. The strings
            // use C# string equality, so two strings that differ only in case compare unequal.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(ClientDescription, value.ClientDescription)) return false;
            if (ServerUri != value.ServerUri) return false;
            if (EndpointUrl != value.EndpointUrl) return false;
            if (SessionName != value.SessionName) return false;
            // The nonce and certificate use the byte-string type's inequality operator.
            if (ClientNonce != value.ClientNonce) return false;
            if (ClientCertificate != value.ClientCertificate) return false;
            // The timeout is compared with the double != operator, so two requests that both carry
            // NaN here compare unequal, because NaN never equals NaN.
            if (RequestedSessionTimeout != value.RequestedSessionTimeout) return false;
            if (MaxResponseMessageSize != value.MaxResponseMessageSize) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and ClientDescription are replaced by DataTypeUtils.Clone results. The
            // strings, byte strings, timeout and size limit are carried over by the memberwise
            // copy.
            var clone = (CreateSessionRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.ClientDescription = DataTypeUtils.Clone(ClientDescription);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CreateSessionResponse Class
    /// <summary>
    /// The CreateSessionResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CreateSessionResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CreateSessionResponse()
        {
            // ResponseHeader and ServerSignature are allocated. The ids, nonce, certificate, both
            // arrays and the numeric fields keep their defaults.
            ResponseHeader = new ResponseHeader();
            ServerSignature = new SignatureData();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The SessionId field.</summary>
        [DataTypeField(Order = 1)]
        public NodeId SessionId { get; set; }

        /// <summary>The AuthenticationToken field.</summary>
        [DataTypeField(Order = 2)]
        public NodeId AuthenticationToken { get; set; }

        /// <summary>The RevisedSessionTimeout field.</summary>
        [DataTypeField(Order = 3)]
        public double RevisedSessionTimeout { get; set; }

        /// <summary>The ServerNonce field.</summary>
        [DataTypeField(Order = 4)]
        public ByteString ServerNonce { get; set; }

        /// <summary>The ServerCertificate field.</summary>
        [DataTypeField(Order = 5)]
        public ByteString ServerCertificate { get; set; }

        /// <summary>The ServerEndpoints field.</summary>
        [DataTypeField(Order = 6)]
        public ArrayOf<EndpointDescription> ServerEndpoints { get; set; }

        /// <summary>The ServerSoftwareCertificates field.</summary>
        [DataTypeField(Order = 7)]
        public ArrayOf<SignedSoftwareCertificate> ServerSoftwareCertificates { get; set; }

        /// <summary>The ServerSignature field.</summary>
        [DataTypeField(Order = 8)]
        public SignatureData ServerSignature { get; set; }

        /// <summary>The MaxRequestMessageSize field.</summary>
        [DataTypeField(Order = 9)]
        public uint MaxRequestMessageSize { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CreateSessionResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CreateSessionResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CreateSessionResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Ten fields go out in Order 0 to 9, from the header through MaxRequestMessageSize,
            // and Decode depends on this exact sequence.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            // SessionId and AuthenticationToken are both written as NodeIds, one after the other,
            // and Decode reads them in the same order.
            encoder.WriteNodeId("SessionId", SessionId);
            encoder.WriteNodeId("AuthenticationToken", AuthenticationToken);
            encoder.WriteDouble("RevisedSessionTimeout", RevisedSessionTimeout);
            encoder.WriteByteString("ServerNonce", ServerNonce);
            encoder.WriteByteString("ServerCertificate", ServerCertificate);
            // Endpoint descriptions and software certificates are arrays of nested structures,
            // each element written by its own Encode.
            encoder.WriteEncodeableArray("ServerEndpoints", ServerEndpoints);
            encoder.WriteEncodeableArray("ServerSoftwareCertificates", ServerSoftwareCertificates);
            encoder.WriteEncodeable("ServerSignature", ServerSignature);
            encoder.WriteUInt32("MaxRequestMessageSize", MaxRequestMessageSize);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header and signature replace the constructor's instances, and the other
            // fields are read in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            SessionId = decoder.ReadNodeId("SessionId");
            AuthenticationToken = decoder.ReadNodeId("AuthenticationToken");
            RevisedSessionTimeout = decoder.ReadDouble("RevisedSessionTimeout");
            ServerNonce = decoder.ReadByteString("ServerNonce");
            ServerCertificate = decoder.ReadByteString("ServerCertificate");
            ServerEndpoints = decoder.ReadEncodeableArray<EndpointDescription>("ServerEndpoints");
            ServerSoftwareCertificates = decoder.ReadEncodeableArray<SignedSoftwareCertificate>("ServerSoftwareCertificates");
            ServerSignature = decoder.ReadEncodeable<SignatureData>("ServerSignature");
            MaxRequestMessageSize = decoder.ReadUInt32("MaxRequestMessageSize");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance compared with itself is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types produce false.
            if (encodeable is not CreateSessionResponse value)
            {
                return false;
            }

            // The header, the two structure arrays and the signature use DataTypeUtils.IsEqual.
            // The NodeIds, byte strings and uint use inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (SessionId != value.SessionId) return false;
            if (AuthenticationToken != value.AuthenticationToken) return false;
            // The timeout uses the double != operator, so a NaN timeout on both sides still makes
            // the responses unequal.
            if (RevisedSessionTimeout != value.RevisedSessionTimeout) return false;
            if (ServerNonce != value.ServerNonce) return false;
            if (ServerCertificate != value.ServerCertificate) return false;
            if (!DataTypeUtils.IsEqual(ServerEndpoints, value.ServerEndpoints)) return false;
            if (!DataTypeUtils.IsEqual(ServerSoftwareCertificates, value.ServerSoftwareCertificates)) return false;
            if (!DataTypeUtils.IsEqual(ServerSignature, value.ServerSignature)) return false;
            if (MaxRequestMessageSize != value.MaxRequestMessageSize) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Four fields are recopied through DataTypeUtils.Clone: the header, both structure
            // arrays and ServerSignature. The NodeIds, byte strings and numbers stay as
            // MemberwiseClone copied them.
            var clone = (CreateSessionResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.ServerEndpoints = DataTypeUtils.Clone(ServerEndpoints);
            clone.ServerSoftwareCertificates = DataTypeUtils.Clone(ServerSoftwareCertificates);
            clone.ServerSignature = DataTypeUtils.Clone(ServerSignature);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CreateSubscriptionRequest Class
    /// <summary>
    /// The CreateSubscriptionRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CreateSubscriptionRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CreateSubscriptionRequest()
        {
            // Only the header is allocated. The interval and counts start at 0, PublishingEnabled
            // at false, and Priority at 0.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The RequestedPublishingInterval field.</summary>
        [DataTypeField(Order = 1)]
        public double RequestedPublishingInterval { get; set; }

        /// <summary>The RequestedLifetimeCount field.</summary>
        [DataTypeField(Order = 2)]
        public uint RequestedLifetimeCount { get; set; }

        /// <summary>The RequestedMaxKeepAliveCount field.</summary>
        [DataTypeField(Order = 3)]
        public uint RequestedMaxKeepAliveCount { get; set; }

        /// <summary>The MaxNotificationsPerPublish field.</summary>
        [DataTypeField(Order = 4)]
        public uint MaxNotificationsPerPublish { get; set; }

        /// <summary>The PublishingEnabled field.</summary>
        [DataTypeField(Order = 5)]
        public bool PublishingEnabled { get; set; }

        /// <summary>The Priority field.</summary>
        [DataTypeField(Order = 6)]
        public byte Priority { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CreateSubscriptionRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CreateSubscriptionRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CreateSubscriptionRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Seven fields in Order 0 to 6: header, interval as a double, three uint counts, the
            // enable flag, and Priority as a single byte. Decode reads the same sequence.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteDouble("RequestedPublishingInterval", RequestedPublishingInterval);
            encoder.WriteUInt32("RequestedLifetimeCount", RequestedLifetimeCount);
            encoder.WriteUInt32("RequestedMaxKeepAliveCount", RequestedMaxKeepAliveCount);
            encoder.WriteUInt32("MaxNotificationsPerPublish", MaxNotificationsPerPublish);
            encoder.WriteBoolean("PublishingEnabled", PublishingEnabled);
            // Priority is written as one byte, so it ranges from 0 to 255.
            encoder.WriteByte("Priority", Priority);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Each read uses the typed call matching Encode's writer at that position, and the
            // header replaces the constructor's instance.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            RequestedPublishingInterval = decoder.ReadDouble("RequestedPublishingInterval");
            RequestedLifetimeCount = decoder.ReadUInt32("RequestedLifetimeCount");
            RequestedMaxKeepAliveCount = decoder.ReadUInt32("RequestedMaxKeepAliveCount");
            MaxNotificationsPerPublish = decoder.ReadUInt32("MaxNotificationsPerPublish");
            PublishingEnabled = decoder.ReadBoolean("PublishingEnabled");
            Priority = decoder.ReadByte("Priority");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true immediately.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not CreateSubscriptionRequest value)
            {
                return false;
            }

            // Only the header needs DataTypeUtils.IsEqual; every other field is a value type
            // compared directly.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            // The interval is a double, so a NaN interval on both sides makes the requests
            // unequal.
            if (RequestedPublishingInterval != value.RequestedPublishingInterval) return false;
            if (RequestedLifetimeCount != value.RequestedLifetimeCount) return false;
            if (RequestedMaxKeepAliveCount != value.RequestedMaxKeepAliveCount) return false;
            if (MaxNotificationsPerPublish != value.MaxNotificationsPerPublish) return false;
            if (PublishingEnabled != value.PublishingEnabled) return false;
            if (Priority != value.Priority) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the six value-type fields were already copied by
            // MemberwiseClone.
            var clone = (CreateSubscriptionRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region CreateSubscriptionResponse Class
    /// <summary>
    /// The CreateSubscriptionResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class CreateSubscriptionResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public CreateSubscriptionResponse()
        {
            // Only ResponseHeader is allocated; the id, interval and counts start at 0.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The RevisedPublishingInterval field.</summary>
        [DataTypeField(Order = 2)]
        public double RevisedPublishingInterval { get; set; }

        /// <summary>The RevisedLifetimeCount field.</summary>
        [DataTypeField(Order = 3)]
        public uint RevisedLifetimeCount { get; set; }

        /// <summary>The RevisedMaxKeepAliveCount field.</summary>
        [DataTypeField(Order = 4)]
        public uint RevisedMaxKeepAliveCount { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.CreateSubscriptionResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.CreateSubscriptionResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.CreateSubscriptionResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the assigned subscription id and the three revised
            // values, in Order 0 to 4.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteDouble("RevisedPublishingInterval", RevisedPublishingInterval);
            encoder.WriteUInt32("RevisedLifetimeCount", RevisedLifetimeCount);
            encoder.WriteUInt32("RevisedMaxKeepAliveCount", RevisedMaxKeepAliveCount);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the header, the uint id, the double interval and the two uint counts,
            // in the same order Encode wrote them.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            RevisedPublishingInterval = decoder.ReadDouble("RevisedPublishingInterval");
            RevisedLifetimeCount = decoder.ReadUInt32("RevisedLifetimeCount");
            RevisedMaxKeepAliveCount = decoder.ReadUInt32("RevisedMaxKeepAliveCount");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance is equal to itself without further checks.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type gives false.
            if (encodeable is not CreateSubscriptionResponse value)
            {
                return false;
            }

            // The header is compared with DataTypeUtils.IsEqual and the remaining value-type
            // fields directly; a NaN revised interval never matches.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (RevisedPublishingInterval != value.RevisedPublishingInterval) return false;
            if (RevisedLifetimeCount != value.RevisedLifetimeCount) return false;
            if (RevisedMaxKeepAliveCount != value.RevisedMaxKeepAliveCount) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header is the only reference field recopied; the id and revised values are
            // copied by MemberwiseClone.
            var clone = (CreateSubscriptionResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteMonitoredItemsRequest Class
    /// <summary>
    /// The DeleteMonitoredItemsRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteMonitoredItemsRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteMonitoredItemsRequest()
        {
            // Only the header is allocated; SubscriptionId starts at 0 and MonitoredItemIds keeps
            // its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The MonitoredItemIds field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<uint> MonitoredItemIds { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteMonitoredItemsRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteMonitoredItemsRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteMonitoredItemsRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the subscription id, then the item ids as a flat array
            // of unsigned 32-bit values.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteUInt32Array("MonitoredItemIds", MonitoredItemIds);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads follow Encode's order, with the ids read by the uint array reader.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            MonitoredItemIds = decoder.ReadUInt32Array("MonitoredItemIds");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Same instance, same value.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not DeleteMonitoredItemsRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the id is a plain uint, and the id array
            // relies on its type's inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (MonitoredItemIds != value.MonitoredItemIds) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; MonitoredItemIds stays as MemberwiseClone copied it.
            var clone = (DeleteMonitoredItemsRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteMonitoredItemsResponse Class
    /// <summary>
    /// The DeleteMonitoredItemsResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteMonitoredItemsResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteMonitoredItemsResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteMonitoredItemsResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteMonitoredItemsResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteMonitoredItemsResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 2: header, one status code per deleted item, then diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The status codes and diagnostics are read with the array readers that match the
            // writers used in Encode.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same reference returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not DeleteMonitoredItemsResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and both arrays use their types' inequality
            // operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; Results and DiagnosticInfos keep the memberwise copy.
            var clone = (DeleteMonitoredItemsResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteNodesRequest Class
    /// <summary>
    /// The DeleteNodesRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteNodesRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteNodesRequest()
        {
            // Only the header is allocated; NodesToDelete keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The NodesToDelete field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<DeleteNodesItem> NodesToDelete { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteNodesRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteNodesRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteNodesRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one DeleteNodesItem structure per node, and Decode reads
            // them back in this order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeableArray("NodesToDelete", NodesToDelete);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's, and the items are read as
            // DeleteNodesItem structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            NodesToDelete = decoder.ReadEncodeableArray<DeleteNodesItem>("NodesToDelete");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance compared with itself is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types return false.
            if (encodeable is not DeleteNodesRequest value)
            {
                return false;
            }

            // Both fields are structure-valued and compared with DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(NodesToDelete, value.NodesToDelete)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Both the header and NodesToDelete are replaced by DataTypeUtils.Clone results.
            var clone = (DeleteNodesRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.NodesToDelete = DataTypeUtils.Clone(NodesToDelete);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteNodesResponse Class
    /// <summary>
    /// The DeleteNodesResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteNodesResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteNodesResponse()
        {
            // Only ResponseHeader is allocated; the two arrays keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteNodesResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteNodesResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteNodesResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one status code per node, then diagnostics, which is the
            // sequence Decode reads back.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The header, the status codes and the diagnostics are read in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance short-circuits to true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type yields false.
            if (encodeable is not DeleteNodesResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the status-code and diagnostic arrays use
            // their own inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header gets a fresh DataTypeUtils.Clone copy.
            var clone = (DeleteNodesResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteReferencesRequest Class
    /// <summary>
    /// The DeleteReferencesRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteReferencesRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteReferencesRequest()
        {
            // Only the header is allocated; ReferencesToDelete keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The ReferencesToDelete field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<DeleteReferencesItem> ReferencesToDelete { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteReferencesRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteReferencesRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteReferencesRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one DeleteReferencesItem structure per reference (Order
            // 0 and 1).
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeableArray("ReferencesToDelete", ReferencesToDelete);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's, and ReferencesToDelete is read as
            // nested structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            ReferencesToDelete = decoder.ReadEncodeableArray<DeleteReferencesItem>("ReferencesToDelete");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An object is equal to itself.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not DeleteReferencesRequest value)
            {
                return false;
            }

            // Both fields go through DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(ReferencesToDelete, value.ReferencesToDelete)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and ReferencesToDelete are both recopied through DataTypeUtils.Clone.
            var clone = (DeleteReferencesRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.ReferencesToDelete = DataTypeUtils.Clone(ReferencesToDelete);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteReferencesResponse Class
    /// <summary>
    /// The DeleteReferencesResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteReferencesResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteReferencesResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteReferencesResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteReferencesResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteReferencesResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header, one status code per reference and the diagnostics are written in Order 0
            // to 2.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the three fields back in the same sequence.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity returns true at once.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types give false.
            if (encodeable is not DeleteReferencesResponse value)
            {
                return false;
            }

            // The header is compared through DataTypeUtils.IsEqual and the two arrays through
            // their inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is replaced after the memberwise copy.
            var clone = (DeleteReferencesResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteSubscriptionsRequest Class
    /// <summary>
    /// The DeleteSubscriptionsRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteSubscriptionsRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteSubscriptionsRequest()
        {
            // Only the header is allocated; SubscriptionIds keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionIds field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<uint> SubscriptionIds { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteSubscriptionsRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteSubscriptionsRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteSubscriptionsRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the subscription ids as a flat unsigned 32-bit array.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32Array("SubscriptionIds", SubscriptionIds);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The header and the uint array are read back in the order Encode wrote them.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionIds = decoder.ReadUInt32Array("SubscriptionIds");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type returns false.
            if (encodeable is not DeleteSubscriptionsRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the id array uses its type's inequality
            // operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionIds != value.SubscriptionIds) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; SubscriptionIds is left as MemberwiseClone copied it.
            var clone = (DeleteSubscriptionsRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region DeleteSubscriptionsResponse Class
    /// <summary>
    /// The DeleteSubscriptionsResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class DeleteSubscriptionsResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public DeleteSubscriptionsResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.DeleteSubscriptionsResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.DeleteSubscriptionsResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.DeleteSubscriptionsResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one status code per subscription id, then diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads mirror Encode's three writes one to one.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Equal to itself without field checks.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types are unequal.
            if (encodeable is not DeleteSubscriptionsResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual and both arrays use inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header gets a DataTypeUtils.Clone copy.
            var clone = (DeleteSubscriptionsResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region FindServersOnNetworkRequest Class
    /// <summary>
    /// The FindServersOnNetworkRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class FindServersOnNetworkRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public FindServersOnNetworkRequest()
        {
            // Only the header is allocated. StartingRecordId and MaxRecordsToReturn start at 0,
            // and the capability filter keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The StartingRecordId field.</summary>
        [DataTypeField(Order = 1)]
        public uint StartingRecordId { get; set; }

        /// <summary>The MaxRecordsToReturn field.</summary>
        [DataTypeField(Order = 2)]
        public uint MaxRecordsToReturn { get; set; }

        /// <summary>The ServerCapabilityFilter field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<string> ServerCapabilityFilter { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.FindServersOnNetworkRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.FindServersOnNetworkRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.FindServersOnNetworkRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3: header, starting record id, maximum record count, then the capability
            // filter as a string array. Decode reads the same order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("StartingRecordId", StartingRecordId);
            encoder.WriteUInt32("MaxRecordsToReturn", MaxRecordsToReturn);
            encoder.WriteStringArray("ServerCapabilityFilter", ServerCapabilityFilter);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The two uint values are read in the order they were written, so swapping them in
            // only one of the two methods would exchange their meanings.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            StartingRecordId = decoder.ReadUInt32("StartingRecordId");
            MaxRecordsToReturn = decoder.ReadUInt32("MaxRecordsToReturn");
            ServerCapabilityFilter = decoder.ReadStringArray("ServerCapabilityFilter");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance is equal to itself.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not FindServersOnNetworkRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the two uints are compared directly, and the
            // string array uses its type's inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (StartingRecordId != value.StartingRecordId) return false;
            if (MaxRecordsToReturn != value.MaxRecordsToReturn) return false;
            if (ServerCapabilityFilter != value.ServerCapabilityFilter) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the uints and the capability filter carry over through
            // MemberwiseClone.
            var clone = (FindServersOnNetworkRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region FindServersOnNetworkResponse Class
    /// <summary>
    /// The FindServersOnNetworkResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class FindServersOnNetworkResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public FindServersOnNetworkResponse()
        {
            // Only ResponseHeader is allocated; LastCounterResetTime keeps DateTimeUtc's default
            // and Servers keeps its default.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The LastCounterResetTime field.</summary>
        [DataTypeField(Order = 1)]
        public DateTimeUtc LastCounterResetTime { get; set; }

        /// <summary>The Servers field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<ServerOnNetwork> Servers { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.FindServersOnNetworkResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.FindServersOnNetworkResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.FindServersOnNetworkResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the reset time as a date-time, then one ServerOnNetwork
            // structure per server (Order 0 to 2).
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteDateTime("LastCounterResetTime", LastCounterResetTime);
            encoder.WriteEncodeableArray("Servers", Servers);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the header, the date-time and the server structures in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            LastCounterResetTime = decoder.ReadDateTime("LastCounterResetTime");
            Servers = decoder.ReadEncodeableArray<ServerOnNetwork>("Servers");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not FindServersOnNetworkResponse value)
            {
                return false;
            }

            // The header and the Servers array use DataTypeUtils.IsEqual, and the timestamp uses
            // DateTimeUtc's inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (LastCounterResetTime != value.LastCounterResetTime) return false;
            if (!DataTypeUtils.IsEqual(Servers, value.Servers)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Servers are replaced by DataTypeUtils.Clone results, and the
            // timestamp is carried over by the memberwise copy.
            var clone = (FindServersOnNetworkResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Servers = DataTypeUtils.Clone(Servers);
            return clone;
        }
        #endregion
    }
    #endregion

    #region FindServersRequest Class
    /// <summary>
    /// The FindServersRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class FindServersRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public FindServersRequest()
        {
            // Only the header is allocated; EndpointUrl, LocaleIds and ServerUris keep their
            // defaults.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The EndpointUrl field.</summary>
        [DataTypeField(Order = 1)]
        public string EndpointUrl { get; set; }

        /// <summary>The LocaleIds field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<string> LocaleIds { get; set; }

        /// <summary>The ServerUris field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<string> ServerUris { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.FindServersRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.FindServersRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.FindServersRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3: header, endpoint URL as a string, then two string arrays for locales
            // and server URIs.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteString("EndpointUrl", EndpointUrl);
            encoder.WriteStringArray("LocaleIds", LocaleIds);
            encoder.WriteStringArray("ServerUris", ServerUris);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The two string arrays are read in the same order they were written, so LocaleIds
            // always precedes ServerUris.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            EndpointUrl = decoder.ReadString("EndpointUrl");
            LocaleIds = decoder.ReadStringArray("LocaleIds");
            ServerUris = decoder.ReadStringArray("ServerUris");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object compares equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types return false.
            if (encodeable is not FindServersRequest value)
            {
                return false;
            }

            // The URL uses C# string equality, which is case-sensitive, while the two arrays use
            // their types' inequality operators.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (EndpointUrl != value.EndpointUrl) return false;
            if (LocaleIds != value.LocaleIds) return false;
            if (ServerUris != value.ServerUris) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the URL and both arrays are carried over by
            // MemberwiseClone.
            var clone = (FindServersRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region FindServersResponse Class
    /// <summary>
    /// The FindServersResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class FindServersResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public FindServersResponse()
        {
            // Only ResponseHeader is allocated; Servers keeps its default.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Servers field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<ApplicationDescription> Servers { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.FindServersResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.FindServersResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.FindServersResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one ApplicationDescription structure per server.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Servers", Servers);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's, and Servers is read as
            // ApplicationDescription structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Servers = decoder.ReadEncodeableArray<ApplicationDescription>("Servers");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Equal to itself straight away.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not FindServersResponse value)
            {
                return false;
            }

            // Both fields are compared through DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Servers, value.Servers)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Servers are both recopied through DataTypeUtils.Clone.
            var clone = (FindServersResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Servers = DataTypeUtils.Clone(Servers);
            return clone;
        }
        #endregion
    }
    #endregion

    #region GetEndpointsRequest Class
    /// <summary>
    /// The GetEndpointsRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class GetEndpointsRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public GetEndpointsRequest()
        {
            // Only the header is allocated; EndpointUrl, LocaleIds and ProfileUris keep their
            // defaults.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The EndpointUrl field.</summary>
        [DataTypeField(Order = 1)]
        public string EndpointUrl { get; set; }

        /// <summary>The LocaleIds field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<string> LocaleIds { get; set; }

        /// <summary>The ProfileUris field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<string> ProfileUris { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.GetEndpointsRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.GetEndpointsRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.GetEndpointsRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3: header, endpoint URL, locale ids, then profile URIs; Decode reads the
            // same four in the same order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteString("EndpointUrl", EndpointUrl);
            encoder.WriteStringArray("LocaleIds", LocaleIds);
            encoder.WriteStringArray("ProfileUris", ProfileUris);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // LocaleIds is read before ProfileUris, matching the write order, so the two string
            // arrays cannot trade places.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            EndpointUrl = decoder.ReadString("EndpointUrl");
            LocaleIds = decoder.ReadStringArray("LocaleIds");
            ProfileUris = decoder.ReadStringArray("ProfileUris");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type returns false.
            if (encodeable is not GetEndpointsRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the URL uses string equality, and the two
            // arrays use their inequality operators.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (EndpointUrl != value.EndpointUrl) return false;
            if (LocaleIds != value.LocaleIds) return false;
            if (ProfileUris != value.ProfileUris) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the URL and both arrays come from the memberwise copy.
            var clone = (GetEndpointsRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region GetEndpointsResponse Class
    /// <summary>
    /// The GetEndpointsResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class GetEndpointsResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public GetEndpointsResponse()
        {
            // Only ResponseHeader is allocated; Endpoints keeps its default.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Endpoints field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<EndpointDescription> Endpoints { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.GetEndpointsResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.GetEndpointsResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.GetEndpointsResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one EndpointDescription structure per endpoint.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Endpoints", Endpoints);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads mirror Encode, with Endpoints typed as EndpointDescription structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Endpoints = decoder.ReadEncodeableArray<EndpointDescription>("Endpoints");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance compared with itself is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types return false.
            if (encodeable is not GetEndpointsResponse value)
            {
                return false;
            }

            // Both fields are compared with DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Endpoints, value.Endpoints)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Endpoints are both replaced by DataTypeUtils.Clone results.
            var clone = (GetEndpointsResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Endpoints = DataTypeUtils.Clone(Endpoints);
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryReadRequest Class
    /// <summary>
    /// The HistoryReadRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryReadRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryReadRequest()
        {
            // Only the header is allocated. HistoryReadDetails and NodesToRead keep their
            // defaults, the timestamp choice is the enum's zero value, and the release flag is
            // false.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The HistoryReadDetails field.</summary>
        [DataTypeField(Order = 1)]
        public ExtensionObject HistoryReadDetails { get; set; }

        /// <summary>The TimestampsToReturn field.</summary>
        [DataTypeField(Order = 2)]
        public TimestampsToReturn TimestampsToReturn { get; set; }

        /// <summary>The ReleaseContinuationPoints field.</summary>
        [DataTypeField(Order = 3)]
        public bool ReleaseContinuationPoints { get; set; }

        /// <summary>The NodesToRead field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<HistoryReadValueId> NodesToRead { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryReadRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryReadRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryReadRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 4: header, the details as an ExtensionObject, the timestamp enum, the
            // release flag, then one HistoryReadValueId per node.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            // The details travel as an ExtensionObject, which carries its own type identifier, so
            // any HistoryReadDetails subtype, such as ReadEventDetails, can be sent in this one
            // field.
            encoder.WriteExtensionObject("HistoryReadDetails", HistoryReadDetails);
            encoder.WriteEnumerated("TimestampsToReturn", TimestampsToReturn);
            encoder.WriteBoolean("ReleaseContinuationPoints", ReleaseContinuationPoints);
            encoder.WriteEncodeableArray("NodesToRead", NodesToRead);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the five fields in Encode's order, with the details read as an
            // ExtensionObject and the enum through ReadEnumerated.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            HistoryReadDetails = decoder.ReadExtensionObject("HistoryReadDetails");
            TimestampsToReturn = decoder.ReadEnumerated<TimestampsToReturn>("TimestampsToReturn");
            ReleaseContinuationPoints = decoder.ReadBoolean("ReleaseContinuationPoints");
            NodesToRead = decoder.ReadEncodeableArray<HistoryReadValueId>("NodesToRead");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not HistoryReadRequest value)
            {
                return false;
            }

            // The header and NodesToRead use DataTypeUtils.IsEqual. The ExtensionObject uses its
            // type's inequality operator, and the enum and flag are compared directly.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (HistoryReadDetails != value.HistoryReadDetails) return false;
            if (TimestampsToReturn != value.TimestampsToReturn) return false;
            if (ReleaseContinuationPoints != value.ReleaseContinuationPoints) return false;
            if (!DataTypeUtils.IsEqual(NodesToRead, value.NodesToRead)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and NodesToRead are recopied through DataTypeUtils.Clone.
            // HistoryReadDetails, the enum and the flag keep what MemberwiseClone produced.
            var clone = (HistoryReadRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.NodesToRead = DataTypeUtils.Clone(NodesToRead);
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryReadResponse Class
    /// <summary>
    /// The HistoryReadResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryReadResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryReadResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<HistoryReadResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryReadResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryReadResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryReadResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one HistoryReadResult structure per node, then
            // diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Results is read back as HistoryReadResult structures, in the position Encode wrote
            // it.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<HistoryReadResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity short-circuit.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types produce false.
            if (encodeable is not HistoryReadResponse value)
            {
                return false;
            }

            // The header and the result structures use DataTypeUtils.IsEqual, and DiagnosticInfos
            // uses its inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results get DataTypeUtils.Clone copies, and DiagnosticInfos keeps the
            // memberwise copy.
            var clone = (HistoryReadResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryUpdateRequest Class
    /// <summary>
    /// The HistoryUpdateRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryUpdateRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryUpdateRequest()
        {
            // Only the header is allocated; HistoryUpdateDetails keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The HistoryUpdateDetails field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<ExtensionObject> HistoryUpdateDetails { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryUpdateRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryUpdateRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryUpdateRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the update details as an array of ExtensionObjects, each
            // carrying its own type identifier, so one request can mix detail types.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteExtensionObjectArray("HistoryUpdateDetails", HistoryUpdateDetails);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The header and the ExtensionObject array are read back in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            HistoryUpdateDetails = decoder.ReadExtensionObjectArray("HistoryUpdateDetails");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal to itself.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not HistoryUpdateRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the ExtensionObject array uses its type's
            // inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (HistoryUpdateDetails != value.HistoryUpdateDetails) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; HistoryUpdateDetails stays as MemberwiseClone copied
            // it.
            var clone = (HistoryUpdateRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region HistoryUpdateResponse Class
    /// <summary>
    /// The HistoryUpdateResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class HistoryUpdateResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public HistoryUpdateResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<HistoryUpdateResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.HistoryUpdateResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.HistoryUpdateResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.HistoryUpdateResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one HistoryUpdateResult structure per update, then
            // diagnostics, in Order 0 to 2.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the three fields in the same order, with Results as HistoryUpdateResult
            // structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<HistoryUpdateResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same reference returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not HistoryUpdateResponse value)
            {
                return false;
            }

            // The header and Results go through DataTypeUtils.IsEqual, and DiagnosticInfos through
            // its inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results are replaced by DataTypeUtils.Clone results, and
            // DiagnosticInfos is left as copied.
            var clone = (HistoryUpdateResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ModifyMonitoredItemsRequest Class
    /// <summary>
    /// The ModifyMonitoredItemsRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ModifyMonitoredItemsRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ModifyMonitoredItemsRequest()
        {
            // Only the header is allocated. SubscriptionId is 0, TimestampsToReturn is the enum's
            // zero value, and ItemsToModify keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The TimestampsToReturn field.</summary>
        [DataTypeField(Order = 2)]
        public TimestampsToReturn TimestampsToReturn { get; set; }

        /// <summary>The ItemsToModify field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<MonitoredItemModifyRequest> ItemsToModify { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ModifyMonitoredItemsRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ModifyMonitoredItemsRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ModifyMonitoredItemsRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3: header, subscription id, timestamp enum, then one
            // MonitoredItemModifyRequest per item. This matches the CreateMonitoredItemsRequest
            // layout above apart from the item type.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteEnumerated("TimestampsToReturn", TimestampsToReturn);
            encoder.WriteEncodeableArray("ItemsToModify", ItemsToModify);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads follow Encode's order, with the enum decoded by ReadEnumerated.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            TimestampsToReturn = decoder.ReadEnumerated<TimestampsToReturn>("TimestampsToReturn");
            ItemsToModify = decoder.ReadEncodeableArray<MonitoredItemModifyRequest>("ItemsToModify");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance equals itself without further checks.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type returns false.
            if (encodeable is not ModifyMonitoredItemsRequest value)
            {
                return false;
            }

            // The header and ItemsToModify use DataTypeUtils.IsEqual, and the id and enum are
            // compared directly.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (TimestampsToReturn != value.TimestampsToReturn) return false;
            if (!DataTypeUtils.IsEqual(ItemsToModify, value.ItemsToModify)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and ItemsToModify are recopied through DataTypeUtils.Clone, and the
            // value-type fields come from the memberwise copy.
            var clone = (ModifyMonitoredItemsRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.ItemsToModify = DataTypeUtils.Clone(ItemsToModify);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ModifyMonitoredItemsResponse Class
    /// <summary>
    /// The ModifyMonitoredItemsResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ModifyMonitoredItemsResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ModifyMonitoredItemsResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<MonitoredItemModifyResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ModifyMonitoredItemsResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ModifyMonitoredItemsResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ModifyMonitoredItemsResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one MonitoredItemModifyResult per item, then
            // diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Results is read as MonitoredItemModifyResult structures, in the same position Encode
            // wrote it.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<MonitoredItemModifyResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not ModifyMonitoredItemsResponse value)
            {
                return false;
            }

            // The header and Results use DataTypeUtils.IsEqual, and DiagnosticInfos uses its
            // inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results are replaced by DataTypeUtils.Clone copies, and
            // DiagnosticInfos keeps the memberwise copy.
            var clone = (ModifyMonitoredItemsResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ModifySubscriptionRequest Class
    /// <summary>
    /// The ModifySubscriptionRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ModifySubscriptionRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ModifySubscriptionRequest()
        {
            // Only the header is allocated; every other field starts at its type's zero value.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The RequestedPublishingInterval field.</summary>
        [DataTypeField(Order = 2)]
        public double RequestedPublishingInterval { get; set; }

        /// <summary>The RequestedLifetimeCount field.</summary>
        [DataTypeField(Order = 3)]
        public uint RequestedLifetimeCount { get; set; }

        /// <summary>The RequestedMaxKeepAliveCount field.</summary>
        [DataTypeField(Order = 4)]
        public uint RequestedMaxKeepAliveCount { get; set; }

        /// <summary>The MaxNotificationsPerPublish field.</summary>
        [DataTypeField(Order = 5)]
        public uint MaxNotificationsPerPublish { get; set; }

        /// <summary>The Priority field.</summary>
        [DataTypeField(Order = 6)]
        public byte Priority { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ModifySubscriptionRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ModifySubscriptionRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ModifySubscriptionRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Seven fields in Order 0 to 6: header, subscription id, interval as a double, three
            // uint counts, and Priority as a byte. Unlike CreateSubscriptionRequest, this layout
            // has no publishing flag, so Decode must not expect one.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteDouble("RequestedPublishingInterval", RequestedPublishingInterval);
            encoder.WriteUInt32("RequestedLifetimeCount", RequestedLifetimeCount);
            encoder.WriteUInt32("RequestedMaxKeepAliveCount", RequestedMaxKeepAliveCount);
            encoder.WriteUInt32("MaxNotificationsPerPublish", MaxNotificationsPerPublish);
            // Priority is a single byte, in the range 0 to 255.
            encoder.WriteByte("Priority", Priority);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Each read matches the typed writer Encode used at the same position.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            RequestedPublishingInterval = decoder.ReadDouble("RequestedPublishingInterval");
            RequestedLifetimeCount = decoder.ReadUInt32("RequestedLifetimeCount");
            RequestedMaxKeepAliveCount = decoder.ReadUInt32("RequestedMaxKeepAliveCount");
            MaxNotificationsPerPublish = decoder.ReadUInt32("MaxNotificationsPerPublish");
            Priority = decoder.ReadByte("Priority");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Comparison with itself returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not ModifySubscriptionRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the other six value-type fields are
            // compared directly.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            // The interval is a double, so NaN on both sides makes the requests unequal.
            if (RequestedPublishingInterval != value.RequestedPublishingInterval) return false;
            if (RequestedLifetimeCount != value.RequestedLifetimeCount) return false;
            if (RequestedMaxKeepAliveCount != value.RequestedMaxKeepAliveCount) return false;
            if (MaxNotificationsPerPublish != value.MaxNotificationsPerPublish) return false;
            if (Priority != value.Priority) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the six value-type fields were already copied by
            // MemberwiseClone.
            var clone = (ModifySubscriptionRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ModifySubscriptionResponse Class
    /// <summary>
    /// The ModifySubscriptionResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ModifySubscriptionResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ModifySubscriptionResponse()
        {
            // Only ResponseHeader is allocated; the revised values start at 0.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The RevisedPublishingInterval field.</summary>
        [DataTypeField(Order = 1)]
        public double RevisedPublishingInterval { get; set; }

        /// <summary>The RevisedLifetimeCount field.</summary>
        [DataTypeField(Order = 2)]
        public uint RevisedLifetimeCount { get; set; }

        /// <summary>The RevisedMaxKeepAliveCount field.</summary>
        [DataTypeField(Order = 3)]
        public uint RevisedMaxKeepAliveCount { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ModifySubscriptionResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ModifySubscriptionResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ModifySubscriptionResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the revised interval as a double and the two revised
            // uint counts, in Order 0 to 3.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteDouble("RevisedPublishingInterval", RevisedPublishingInterval);
            encoder.WriteUInt32("RevisedLifetimeCount", RevisedLifetimeCount);
            encoder.WriteUInt32("RevisedMaxKeepAliveCount", RevisedMaxKeepAliveCount);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads follow Encode: the header, then the double, then the two uints.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            RevisedPublishingInterval = decoder.ReadDouble("RevisedPublishingInterval");
            RevisedLifetimeCount = decoder.ReadUInt32("RevisedLifetimeCount");
            RevisedMaxKeepAliveCount = decoder.ReadUInt32("RevisedMaxKeepAliveCount");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not ModifySubscriptionResponse value)
            {
                return false;
            }

            // The header is compared with DataTypeUtils.IsEqual and the three values directly; a
            // NaN interval never matches.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (RevisedPublishingInterval != value.RevisedPublishingInterval) return false;
            if (RevisedLifetimeCount != value.RevisedLifetimeCount) return false;
            if (RevisedMaxKeepAliveCount != value.RevisedMaxKeepAliveCount) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the revised values are value types copied by
            // MemberwiseClone.
            var clone = (ModifySubscriptionResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region OpenSecureChannelRequest Class
    /// <summary>
    /// The OpenSecureChannelRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class OpenSecureChannelRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public OpenSecureChannelRequest()
        {
            // Only the header is allocated. The version, both enums and the lifetime start at
            // their zero values, and ClientNonce keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The ClientProtocolVersion field.</summary>
        [DataTypeField(Order = 1)]
        public uint ClientProtocolVersion { get; set; }

        /// <summary>The RequestType field.</summary>
        [DataTypeField(Order = 2)]
        public SecurityTokenRequestType RequestType { get; set; }

        /// <summary>The SecurityMode field.</summary>
        [DataTypeField(Order = 3)]
        public MessageSecurityMode SecurityMode { get; set; }

        /// <summary>The ClientNonce field.</summary>
        [DataTypeField(Order = 4)]
        public ByteString ClientNonce { get; set; }

        /// <summary>The RequestedLifetime field.</summary>
        [DataTypeField(Order = 5)]
        public uint RequestedLifetime { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.OpenSecureChannelRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.OpenSecureChannelRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.OpenSecureChannelRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 5: header, protocol version, request type, security mode, nonce and
            // requested lifetime. The two enumerations are written with WriteEnumerated in that
            // fixed order.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("ClientProtocolVersion", ClientProtocolVersion);
            encoder.WriteEnumerated("RequestType", RequestType);
            encoder.WriteEnumerated("SecurityMode", SecurityMode);
            encoder.WriteByteString("ClientNonce", ClientNonce);
            encoder.WriteUInt32("RequestedLifetime", RequestedLifetime);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // RequestType is read before SecurityMode, as Encode wrote them; each uses
            // ReadEnumerated for its own enum type.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            ClientProtocolVersion = decoder.ReadUInt32("ClientProtocolVersion");
            RequestType = decoder.ReadEnumerated<SecurityTokenRequestType>("RequestType");
            SecurityMode = decoder.ReadEnumerated<MessageSecurityMode>("SecurityMode");
            ClientNonce = decoder.ReadByteString("ClientNonce");
            RequestedLifetime = decoder.ReadUInt32("RequestedLifetime");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance compared with itself is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types give false.
            if (encodeable is not OpenSecureChannelRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the nonce uses the byte-string inequality
            // operator, and the version, enums and lifetime are compared directly.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (ClientProtocolVersion != value.ClientProtocolVersion) return false;
            if (RequestType != value.RequestType) return false;
            if (SecurityMode != value.SecurityMode) return false;
            if (ClientNonce != value.ClientNonce) return false;
            if (RequestedLifetime != value.RequestedLifetime) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; ClientNonce and the value-type fields come from the
            // memberwise copy.
            var clone = (OpenSecureChannelRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region OpenSecureChannelResponse Class
    /// <summary>
    /// The OpenSecureChannelResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class OpenSecureChannelResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public OpenSecureChannelResponse()
        {
            // ResponseHeader and SecurityToken are allocated; ServerProtocolVersion is 0 and
            // ServerNonce keeps its default.
            ResponseHeader = new ResponseHeader();
            SecurityToken = new ChannelSecurityToken();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The ServerProtocolVersion field.</summary>
        [DataTypeField(Order = 1)]
        public uint ServerProtocolVersion { get; set; }

        /// <summary>The SecurityToken field.</summary>
        [DataTypeField(Order = 2)]
        public ChannelSecurityToken SecurityToken { get; set; }

        /// <summary>The ServerNonce field.</summary>
        [DataTypeField(Order = 3)]
        public ByteString ServerNonce { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.OpenSecureChannelResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.OpenSecureChannelResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.OpenSecureChannelResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3: header, protocol version, the channel security token as a nested
            // structure, then the nonce.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteUInt32("ServerProtocolVersion", ServerProtocolVersion);
            encoder.WriteEncodeable("SecurityToken", SecurityToken);
            encoder.WriteByteString("ServerNonce", ServerNonce);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header and token replace the constructor's instances, and the version
            // and nonce are read in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            ServerProtocolVersion = decoder.ReadUInt32("ServerProtocolVersion");
            SecurityToken = decoder.ReadEncodeable<ChannelSecurityToken>("SecurityToken");
            ServerNonce = decoder.ReadByteString("ServerNonce");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not OpenSecureChannelResponse value)
            {
                return false;
            }

            // The header and SecurityToken use DataTypeUtils.IsEqual, the version is a uint, and
            // the nonce uses its inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (ServerProtocolVersion != value.ServerProtocolVersion) return false;
            if (!DataTypeUtils.IsEqual(SecurityToken, value.SecurityToken)) return false;
            if (ServerNonce != value.ServerNonce) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and SecurityToken are recopied through DataTypeUtils.Clone, and
            // ServerNonce keeps the memberwise copy.
            var clone = (OpenSecureChannelResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.SecurityToken = DataTypeUtils.Clone(SecurityToken);
            return clone;
        }
        #endregion
    }
    #endregion

    #region PublishRequest Class
    /// <summary>
    /// The PublishRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class PublishRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public PublishRequest()
        {
            // Only the header is allocated; SubscriptionAcknowledgements keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionAcknowledgements field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<SubscriptionAcknowledgement> SubscriptionAcknowledgements { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.PublishRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.PublishRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.PublishRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one SubscriptionAcknowledgement structure per
            // acknowledgement.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeableArray("SubscriptionAcknowledgements", SubscriptionAcknowledgements);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The acknowledgements are read back as nested structures, after the header.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionAcknowledgements = decoder.ReadEncodeableArray<SubscriptionAcknowledgement>("SubscriptionAcknowledgements");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type returns false.
            if (encodeable is not PublishRequest value)
            {
                return false;
            }

            // Both fields go through DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(SubscriptionAcknowledgements, value.SubscriptionAcknowledgements)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and the acknowledgement array are both replaced by DataTypeUtils.Clone
            // results.
            var clone = (PublishRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.SubscriptionAcknowledgements = DataTypeUtils.Clone(SubscriptionAcknowledgements);
            return clone;
        }
        #endregion
    }
    #endregion

    #region PublishResponse Class
    /// <summary>
    /// The PublishResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class PublishResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public PublishResponse()
        {
            // ResponseHeader and NotificationMessage are allocated. SubscriptionId is 0,
            // MoreNotifications is false, and the three arrays keep their defaults.
            ResponseHeader = new ResponseHeader();
            NotificationMessage = new NotificationMessage();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The AvailableSequenceNumbers field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<uint> AvailableSequenceNumbers { get; set; }

        /// <summary>The MoreNotifications field.</summary>
        [DataTypeField(Order = 3)]
        public bool MoreNotifications { get; set; }

        /// <summary>The NotificationMessage field.</summary>
        [DataTypeField(Order = 4)]
        public NotificationMessage NotificationMessage { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 5)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 6)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.PublishResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.PublishResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.PublishResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Seven fields in Order 0 to 6: header, subscription id, available sequence numbers as
            // a uint array, the more-notifications flag, the notification message, status codes
            // and diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteUInt32Array("AvailableSequenceNumbers", AvailableSequenceNumbers);
            encoder.WriteBoolean("MoreNotifications", MoreNotifications);
            // The notification message is a nested structure written by its own Encode, placed
            // after the flag and before the result arrays.
            encoder.WriteEncodeable("NotificationMessage", NotificationMessage);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the seven fields in Encode's order, and the decoded NotificationMessage
            // replaces the constructor's.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            AvailableSequenceNumbers = decoder.ReadUInt32Array("AvailableSequenceNumbers");
            MoreNotifications = decoder.ReadBoolean("MoreNotifications");
            NotificationMessage = decoder.ReadEncodeable<NotificationMessage>("NotificationMessage");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal to itself.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not PublishResponse value)
            {
                return false;
            }

            // The header and NotificationMessage use DataTypeUtils.IsEqual. The three arrays use
            // their inequality operators, and the id and flag are compared directly.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (AvailableSequenceNumbers != value.AvailableSequenceNumbers) return false;
            if (MoreNotifications != value.MoreNotifications) return false;
            if (!DataTypeUtils.IsEqual(NotificationMessage, value.NotificationMessage)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and NotificationMessage are recopied via DataTypeUtils.Clone. The
            // sequence-number, status and diagnostic arrays keep what MemberwiseClone produced.
            var clone = (PublishResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.NotificationMessage = DataTypeUtils.Clone(NotificationMessage);
            return clone;
        }
        #endregion
    }
    #endregion

    #region QueryFirstResponse Class
    /// <summary>
    /// The QueryFirstResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class QueryFirstResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public QueryFirstResponse()
        {
            // ResponseHeader and FilterResult are allocated. QueryDataSets, ContinuationPoint,
            // ParsingResults and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
            FilterResult = new ContentFilterResult();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The QueryDataSets field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<QueryDataSet> QueryDataSets { get; set; }

        /// <summary>The ContinuationPoint field.</summary>
        [DataTypeField(Order = 2)]
        public ByteString ContinuationPoint { get; set; }

        /// <summary>The ParsingResults field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<ParsingResult> ParsingResults { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }

        /// <summary>The FilterResult field.</summary>
        [DataTypeField(Order = 5)]
        public ContentFilterResult FilterResult { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.QueryFirstResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.QueryFirstResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.QueryFirstResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Six fields in Order 0 to 5. FilterResult is written last, after the diagnostics, and
            // Decode reads it last too.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            // Query data sets and parsing results are arrays of nested structures; the
            // continuation point between them is a single byte string.
            encoder.WriteEncodeableArray("QueryDataSets", QueryDataSets);
            encoder.WriteByteString("ContinuationPoint", ContinuationPoint);
            encoder.WriteEncodeableArray("ParsingResults", ParsingResults);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.WriteEncodeable("FilterResult", FilterResult);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header and FilterResult replace the constructor's instances, and the
            // other fields are read in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            QueryDataSets = decoder.ReadEncodeableArray<QueryDataSet>("QueryDataSets");
            ContinuationPoint = decoder.ReadByteString("ContinuationPoint");
            ParsingResults = decoder.ReadEncodeableArray<ParsingResult>("ParsingResults");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            FilterResult = decoder.ReadEncodeable<ContentFilterResult>("FilterResult");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Comparing with itself returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not QueryFirstResponse value)
            {
                return false;
            }

            // The header, both structure arrays and FilterResult use DataTypeUtils.IsEqual, while
            // ContinuationPoint and DiagnosticInfos use their inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(QueryDataSets, value.QueryDataSets)) return false;
            if (ContinuationPoint != value.ContinuationPoint) return false;
            if (!DataTypeUtils.IsEqual(ParsingResults, value.ParsingResults)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;
            if (!DataTypeUtils.IsEqual(FilterResult, value.FilterResult)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header, QueryDataSets, ParsingResults and FilterResult get DataTypeUtils.Clone
            // copies; ContinuationPoint and DiagnosticInfos stay as the memberwise copy made them.
            var clone = (QueryFirstResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.QueryDataSets = DataTypeUtils.Clone(QueryDataSets);
            clone.ParsingResults = DataTypeUtils.Clone(ParsingResults);
            clone.FilterResult = DataTypeUtils.Clone(FilterResult);
            return clone;
        }
        #endregion
    }
    #endregion

    #region QueryNextRequest Class
    /// <summary>
    /// The QueryNextRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class QueryNextRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public QueryNextRequest()
        {
            // Only the header is allocated; ReleaseContinuationPoint is false and
            // ContinuationPoint keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The ReleaseContinuationPoint field.</summary>
        [DataTypeField(Order = 1)]
        public bool ReleaseContinuationPoint { get; set; }

        /// <summary>The ContinuationPoint field.</summary>
        [DataTypeField(Order = 2)]
        public ByteString ContinuationPoint { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.QueryNextRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.QueryNextRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.QueryNextRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the release flag, then the single continuation point as
            // a byte string.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteBoolean("ReleaseContinuationPoint", ReleaseContinuationPoint);
            encoder.WriteByteString("ContinuationPoint", ContinuationPoint);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The flag is read before the byte string, matching Encode.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            ReleaseContinuationPoint = decoder.ReadBoolean("ReleaseContinuationPoint");
            ContinuationPoint = decoder.ReadByteString("ContinuationPoint");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not QueryNextRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the flag is compared as a bool, and the byte
            // string uses its inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (ReleaseContinuationPoint != value.ReleaseContinuationPoint) return false;
            if (ContinuationPoint != value.ContinuationPoint) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the flag and ContinuationPoint come from the memberwise
            // copy.
            var clone = (QueryNextRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region QueryNextResponse Class
    /// <summary>
    /// The QueryNextResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class QueryNextResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public QueryNextResponse()
        {
            // Only ResponseHeader is allocated; QueryDataSets and RevisedContinuationPoint keep
            // their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The QueryDataSets field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<QueryDataSet> QueryDataSets { get; set; }

        /// <summary>The RevisedContinuationPoint field.</summary>
        [DataTypeField(Order = 2)]
        public ByteString RevisedContinuationPoint { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.QueryNextResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.QueryNextResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.QueryNextResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the query data sets as nested structures, then the
            // revised continuation point as a byte string.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("QueryDataSets", QueryDataSets);
            encoder.WriteByteString("RevisedContinuationPoint", RevisedContinuationPoint);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads mirror Encode, with QueryDataSets as QueryDataSet structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            QueryDataSets = decoder.ReadEncodeableArray<QueryDataSet>("QueryDataSets");
            RevisedContinuationPoint = decoder.ReadByteString("RevisedContinuationPoint");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity short-circuit.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types compare unequal.
            if (encodeable is not QueryNextResponse value)
            {
                return false;
            }

            // The header and QueryDataSets use DataTypeUtils.IsEqual, and the byte string uses its
            // inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(QueryDataSets, value.QueryDataSets)) return false;
            if (RevisedContinuationPoint != value.RevisedContinuationPoint) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and QueryDataSets are recopied through DataTypeUtils.Clone, and the
            // continuation point keeps the memberwise copy.
            var clone = (QueryNextResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.QueryDataSets = DataTypeUtils.Clone(QueryDataSets);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ReadRequest Class
    /// <summary>
    /// The ReadRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ReadRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReadRequest()
        {
            // Only the header is allocated. MaxAge starts at 0, TimestampsToReturn at the enum's
            // zero value, and NodesToRead at its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The MaxAge field.</summary>
        [DataTypeField(Order = 1)]
        public double MaxAge { get; set; }

        /// <summary>The TimestampsToReturn field.</summary>
        [DataTypeField(Order = 2)]
        public TimestampsToReturn TimestampsToReturn { get; set; }

        /// <summary>The NodesToRead field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<ReadValueId> NodesToRead { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ReadRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ReadRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ReadRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3: header, MaxAge as a double, the timestamp enum, then one ReadValueId
            // per node to read.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteDouble("MaxAge", MaxAge);
            encoder.WriteEnumerated("TimestampsToReturn", TimestampsToReturn);
            encoder.WriteEncodeableArray("NodesToRead", NodesToRead);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the same four fields in Encode's order, with the enum through
            // ReadEnumerated.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            MaxAge = decoder.ReadDouble("MaxAge");
            TimestampsToReturn = decoder.ReadEnumerated<TimestampsToReturn>("TimestampsToReturn");
            NodesToRead = decoder.ReadEncodeableArray<ReadValueId>("NodesToRead");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or a different type returns false.
            if (encodeable is not ReadRequest value)
            {
                return false;
            }

            // The header and NodesToRead use DataTypeUtils.IsEqual, and MaxAge and the enum are
            // compared directly; a NaN MaxAge never equals another NaN.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (MaxAge != value.MaxAge) return false;
            if (TimestampsToReturn != value.TimestampsToReturn) return false;
            if (!DataTypeUtils.IsEqual(NodesToRead, value.NodesToRead)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and NodesToRead are replaced by DataTypeUtils.Clone results, and MaxAge
            // and the enum are value types copied by MemberwiseClone.
            var clone = (ReadRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.NodesToRead = DataTypeUtils.Clone(NodesToRead);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ReadResponse Class
    /// <summary>
    /// The ReadResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ReadResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ReadResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<DataValue> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ReadResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ReadResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ReadResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one DataValue per node through the DataValue array
            // writer, then diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteDataValueArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The DataValue and diagnostic arrays are read with the readers that match the writers
            // in Encode.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadDataValueArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance compared with itself is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types give false.
            if (encodeable is not ReadResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, while Results and DiagnosticInfos use their
            // types' inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results are replaced by DataTypeUtils.Clone results after the
            // memberwise copy, and DiagnosticInfos keeps what MemberwiseClone copied.
            var clone = (ReadResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RegisterNodesRequest Class
    /// <summary>
    /// The RegisterNodesRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RegisterNodesRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RegisterNodesRequest()
        {
            // Only the header is allocated; NodesToRegister keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The NodesToRegister field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<NodeId> NodesToRegister { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RegisterNodesRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RegisterNodesRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RegisterNodesRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the node ids as a NodeId array.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteNodeIdArray("NodesToRegister", NodesToRegister);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The header and NodeId array are read in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            NodesToRegister = decoder.ReadNodeIdArray("NodesToRegister");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not RegisterNodesRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the NodeId array uses its type's
            // inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (NodesToRegister != value.NodesToRegister) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; NodesToRegister comes from the memberwise copy.
            var clone = (RegisterNodesRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RegisterNodesResponse Class
    /// <summary>
    /// The RegisterNodesResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RegisterNodesResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RegisterNodesResponse()
        {
            // Only ResponseHeader is allocated; RegisteredNodeIds keeps its default.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The RegisteredNodeIds field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<NodeId> RegisteredNodeIds { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RegisterNodesResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RegisterNodesResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RegisterNodesResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the registered ids as a NodeId array.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteNodeIdArray("RegisteredNodeIds", RegisteredNodeIds);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads follow Encode's two writes.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            RegisteredNodeIds = decoder.ReadNodeIdArray("RegisteredNodeIds");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not RegisterNodesResponse value)
            {
                return false;
            }

            // The header is compared with DataTypeUtils.IsEqual, and the NodeId array with its
            // inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (RegisteredNodeIds != value.RegisteredNodeIds) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header gets a fresh DataTypeUtils.Clone copy.
            var clone = (RegisterNodesResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RegisterServer2Request Class
    /// <summary>
    /// The RegisterServer2Request structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RegisterServer2Request : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RegisterServer2Request()
        {
            // RequestHeader and Server are allocated; DiscoveryConfiguration keeps its default.
            RequestHeader = new RequestHeader();
            Server = new RegisteredServer();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The Server field.</summary>
        [DataTypeField(Order = 1)]
        public RegisteredServer Server { get; set; }

        /// <summary>The DiscoveryConfiguration field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<ExtensionObject> DiscoveryConfiguration { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RegisterServer2Request;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RegisterServer2Request_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RegisterServer2Request_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the registered server as a nested structure, then the
            // discovery configuration as an ExtensionObject array. Because each ExtensionObject
            // carries its own type identifier, the entries can be of different configuration
            // types.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeable("Server", Server);
            encoder.WriteExtensionObjectArray("DiscoveryConfiguration", DiscoveryConfiguration);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header and Server replace the constructor's instances, and the
            // ExtensionObject array is read last, as Encode wrote it.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            Server = decoder.ReadEncodeable<RegisteredServer>("Server");
            DiscoveryConfiguration = decoder.ReadExtensionObjectArray("DiscoveryConfiguration");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not RegisterServer2Request value)
            {
                return false;
            }

            // The header and Server use DataTypeUtils.IsEqual, and DiscoveryConfiguration uses its
            // inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(Server, value.Server)) return false;
            if (DiscoveryConfiguration != value.DiscoveryConfiguration) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Server are recopied through DataTypeUtils.Clone, and
            // DiscoveryConfiguration keeps the memberwise copy.
            var clone = (RegisterServer2Request)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.Server = DataTypeUtils.Clone(Server);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RegisterServer2Response Class
    /// <summary>
    /// The RegisterServer2Response structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RegisterServer2Response : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RegisterServer2Response()
        {
            // Only ResponseHeader is allocated; ConfigurationResults and DiagnosticInfos keep
            // their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The ConfigurationResults field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> ConfigurationResults { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RegisterServer2Response;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RegisterServer2Response_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RegisterServer2Response_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one status code per configuration entry, then
            // diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("ConfigurationResults", ConfigurationResults);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The two arrays are read in the order Encode wrote them.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            ConfigurationResults = decoder.ReadStatusCodeArray("ConfigurationResults");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object compares equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types return false.
            if (encodeable is not RegisterServer2Response value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and both arrays use their inequality
            // operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (ConfigurationResults != value.ConfigurationResults) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied.
            var clone = (RegisterServer2Response)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RegisterServerRequest Class
    /// <summary>
    /// The RegisterServerRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RegisterServerRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RegisterServerRequest()
        {
            // RequestHeader and Server are allocated, so both are non-null on a new request.
            RequestHeader = new RequestHeader();
            Server = new RegisteredServer();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The Server field.</summary>
        [DataTypeField(Order = 1)]
        public RegisteredServer Server { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RegisterServerRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RegisterServerRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RegisterServerRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the registered server as a nested structure. This
            // request has no discovery configuration, unlike RegisterServer2Request.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeable("Server", Server);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header and Server replace the constructor's instances.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            Server = decoder.ReadEncodeable<RegisteredServer>("Server");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not RegisterServerRequest value)
            {
                return false;
            }

            // Both fields are structures compared through DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(Server, value.Server)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Server are both replaced by DataTypeUtils.Clone results.
            var clone = (RegisterServerRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.Server = DataTypeUtils.Clone(Server);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RegisterServerResponse Class
    /// <summary>
    /// The RegisterServerResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RegisterServerResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RegisterServerResponse()
        {
            // The response has only a header, allocated here.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RegisterServerResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RegisterServerResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RegisterServerResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Only the header is written, between the namespace push and pop.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's instance.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity short-circuit.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types return false.
            if (encodeable is not RegisterServerResponse value)
            {
                return false;
            }

            // Equality is decided by the headers alone.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header is replaced by a DataTypeUtils.Clone copy.
            var clone = (RegisterServerResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RepublishRequest Class
    /// <summary>
    /// The RepublishRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RepublishRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RepublishRequest()
        {
            // Only the header is allocated; SubscriptionId and RetransmitSequenceNumber start at
            // 0.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The RetransmitSequenceNumber field.</summary>
        [DataTypeField(Order = 2)]
        public uint RetransmitSequenceNumber { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RepublishRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RepublishRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RepublishRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the subscription id, then the sequence number to
            // retransmit, both as uint.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteUInt32("RetransmitSequenceNumber", RetransmitSequenceNumber);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The two uints are read in Encode's order, so the id always comes before the sequence
            // number.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            RetransmitSequenceNumber = decoder.ReadUInt32("RetransmitSequenceNumber");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not RepublishRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the two uints are compared directly.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (RetransmitSequenceNumber != value.RetransmitSequenceNumber) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; both uints were copied by MemberwiseClone.
            var clone = (RepublishRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region RepublishResponse Class
    /// <summary>
    /// The RepublishResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class RepublishResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public RepublishResponse()
        {
            // ResponseHeader and NotificationMessage are allocated, so both are non-null on a new
            // response.
            ResponseHeader = new ResponseHeader();
            NotificationMessage = new NotificationMessage();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The NotificationMessage field.</summary>
        [DataTypeField(Order = 1)]
        public NotificationMessage NotificationMessage { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.RepublishResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.RepublishResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.RepublishResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the notification message as a nested structure.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeable("NotificationMessage", NotificationMessage);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header and message replace the constructor's instances.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            NotificationMessage = decoder.ReadEncodeable<NotificationMessage>("NotificationMessage");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not RepublishResponse value)
            {
                return false;
            }

            // Both fields are structures compared with DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(NotificationMessage, value.NotificationMessage)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and NotificationMessage are both recopied via DataTypeUtils.Clone.
            var clone = (RepublishResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.NotificationMessage = DataTypeUtils.Clone(NotificationMessage);
            return clone;
        }
        #endregion
    }
    #endregion

    #region ServiceFault Class
    /// <summary>
    /// The ServiceFault structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class ServiceFault : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public ServiceFault()
        {
            // The fault consists of just the response header, which is allocated here.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.ServiceFault;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.ServiceFault_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.ServiceFault_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Only the header is written; ServiceFault declares no other field.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's instance.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false, including any other response type that carries
            // the same header.
            if (encodeable is not ServiceFault value)
            {
                return false;
            }

            // Equality depends only on the response headers.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header is replaced by a DataTypeUtils.Clone copy.
            var clone = (ServiceFault)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region SetMonitoringModeRequest Class
    /// <summary>
    /// The SetMonitoringModeRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SetMonitoringModeRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SetMonitoringModeRequest()
        {
            // Only the header is allocated. SubscriptionId is 0, MonitoringMode is the enum's zero
            // value, and MonitoredItemIds keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The MonitoringMode field.</summary>
        [DataTypeField(Order = 2)]
        public MonitoringMode MonitoringMode { get; set; }

        /// <summary>The MonitoredItemIds field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<uint> MonitoredItemIds { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SetMonitoringModeRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SetMonitoringModeRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SetMonitoringModeRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 3: header, subscription id, the mode as an enumeration, then the item ids
            // as a uint array.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteEnumerated("MonitoringMode", MonitoringMode);
            encoder.WriteUInt32Array("MonitoredItemIds", MonitoredItemIds);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads follow Encode's order, with the mode decoded by ReadEnumerated.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            MonitoringMode = decoder.ReadEnumerated<MonitoringMode>("MonitoringMode");
            MonitoredItemIds = decoder.ReadUInt32Array("MonitoredItemIds");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types give false.
            if (encodeable is not SetMonitoringModeRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the id and mode are compared directly, and
            // the id array uses its inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (MonitoringMode != value.MonitoringMode) return false;
            if (MonitoredItemIds != value.MonitoredItemIds) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; MonitoredItemIds and the value-type fields come from
            // the memberwise copy.
            var clone = (SetMonitoringModeRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region SetMonitoringModeResponse Class
    /// <summary>
    /// The SetMonitoringModeResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SetMonitoringModeResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SetMonitoringModeResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SetMonitoringModeResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SetMonitoringModeResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SetMonitoringModeResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one status code per item, then diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the three fields in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not SetMonitoringModeResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the two arrays use their inequality
            // operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied.
            var clone = (SetMonitoringModeResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region SetPublishingModeRequest Class
    /// <summary>
    /// The SetPublishingModeRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SetPublishingModeRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SetPublishingModeRequest()
        {
            // Only the header is allocated; PublishingEnabled is false and SubscriptionIds keeps
            // its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The PublishingEnabled field.</summary>
        [DataTypeField(Order = 1)]
        public bool PublishingEnabled { get; set; }

        /// <summary>The SubscriptionIds field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<uint> SubscriptionIds { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SetPublishingModeRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SetPublishingModeRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SetPublishingModeRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the enable flag, then the subscription ids as a uint
            // array.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteBoolean("PublishingEnabled", PublishingEnabled);
            encoder.WriteUInt32Array("SubscriptionIds", SubscriptionIds);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The flag is read before the id array, matching Encode.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            PublishingEnabled = decoder.ReadBoolean("PublishingEnabled");
            SubscriptionIds = decoder.ReadUInt32Array("SubscriptionIds");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // An instance equals itself.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not SetPublishingModeRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the flag is compared as a bool, and the array
            // uses its inequality operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (PublishingEnabled != value.PublishingEnabled) return false;
            if (SubscriptionIds != value.SubscriptionIds) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the flag and SubscriptionIds come from MemberwiseClone.
            var clone = (SetPublishingModeRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region SetPublishingModeResponse Class
    /// <summary>
    /// The SetPublishingModeResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SetPublishingModeResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SetPublishingModeResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SetPublishingModeResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SetPublishingModeResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SetPublishingModeResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one status code per subscription, then diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The reads mirror Encode one to one.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types give false.
            if (encodeable is not SetPublishingModeResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and both arrays use their inequality
            // operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header gets a DataTypeUtils.Clone copy.
            var clone = (SetPublishingModeResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region SetTriggeringRequest Class
    /// <summary>
    /// The SetTriggeringRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SetTriggeringRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SetTriggeringRequest()
        {
            // Only the header is allocated. SubscriptionId and TriggeringItemId are 0, and both
            // link arrays keep their defaults.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionId field.</summary>
        [DataTypeField(Order = 1)]
        public uint SubscriptionId { get; set; }

        /// <summary>The TriggeringItemId field.</summary>
        [DataTypeField(Order = 2)]
        public uint TriggeringItemId { get; set; }

        /// <summary>The LinksToAdd field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<uint> LinksToAdd { get; set; }

        /// <summary>The LinksToRemove field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<uint> LinksToRemove { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SetTriggeringRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SetTriggeringRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SetTriggeringRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Order 0 to 4: header, subscription id, triggering item id, links to add, then links
            // to remove. Both link lists are uint arrays, and only their position tells them
            // apart.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32("SubscriptionId", SubscriptionId);
            encoder.WriteUInt32("TriggeringItemId", TriggeringItemId);
            encoder.WriteUInt32Array("LinksToAdd", LinksToAdd);
            encoder.WriteUInt32Array("LinksToRemove", LinksToRemove);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // LinksToAdd is read before LinksToRemove; swapping these two reads, or the two
            // writes, would reverse the meaning of the lists.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionId = decoder.ReadUInt32("SubscriptionId");
            TriggeringItemId = decoder.ReadUInt32("TriggeringItemId");
            LinksToAdd = decoder.ReadUInt32Array("LinksToAdd");
            LinksToRemove = decoder.ReadUInt32Array("LinksToRemove");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not SetTriggeringRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the two ids are compared directly, and the
            // two link arrays use their inequality operators.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionId != value.SubscriptionId) return false;
            if (TriggeringItemId != value.TriggeringItemId) return false;
            if (LinksToAdd != value.LinksToAdd) return false;
            if (LinksToRemove != value.LinksToRemove) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; both link arrays come from the memberwise copy.
            var clone = (SetTriggeringRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region SetTriggeringResponse Class
    /// <summary>
    /// The SetTriggeringResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class SetTriggeringResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public SetTriggeringResponse()
        {
            // Only ResponseHeader is allocated; the four arrays keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The AddResults field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> AddResults { get; set; }

        /// <summary>The AddDiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> AddDiagnosticInfos { get; set; }

        /// <summary>The RemoveResults field.</summary>
        [DataTypeField(Order = 3)]
        public ArrayOf<StatusCode> RemoveResults { get; set; }

        /// <summary>The RemoveDiagnosticInfos field.</summary>
        [DataTypeField(Order = 4)]
        public ArrayOf<DiagnosticInfo> RemoveDiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.SetTriggeringResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.SetTriggeringResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.SetTriggeringResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Five fields in Order 0 to 4: the add results and add diagnostics come before the
            // remove results and remove diagnostics. Each list's diagnostics sit directly after
            // its status codes.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("AddResults", AddResults);
            encoder.WriteDiagnosticInfoArray("AddDiagnosticInfos", AddDiagnosticInfos);
            encoder.WriteStatusCodeArray("RemoveResults", RemoveResults);
            encoder.WriteDiagnosticInfoArray("RemoveDiagnosticInfos", RemoveDiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The four arrays are read in the interleaved order Encode wrote them: add results,
            // add diagnostics, remove results, remove diagnostics.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            AddResults = decoder.ReadStatusCodeArray("AddResults");
            AddDiagnosticInfos = decoder.ReadDiagnosticInfoArray("AddDiagnosticInfos");
            RemoveResults = decoder.ReadStatusCodeArray("RemoveResults");
            RemoveDiagnosticInfos = decoder.ReadDiagnosticInfoArray("RemoveDiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types return false.
            if (encodeable is not SetTriggeringResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and all four arrays use their types'
            // inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (AddResults != value.AddResults) return false;
            if (AddDiagnosticInfos != value.AddDiagnosticInfos) return false;
            if (RemoveResults != value.RemoveResults) return false;
            if (RemoveDiagnosticInfos != value.RemoveDiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; the four arrays keep what MemberwiseClone produced.
            var clone = (SetTriggeringResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region TransferSubscriptionsRequest Class
    /// <summary>
    /// The TransferSubscriptionsRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TransferSubscriptionsRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TransferSubscriptionsRequest()
        {
            // Only the header is allocated; SubscriptionIds keeps its default and
            // SendInitialValues is false.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The SubscriptionIds field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<uint> SubscriptionIds { get; set; }

        /// <summary>The SendInitialValues field.</summary>
        [DataTypeField(Order = 2)]
        public bool SendInitialValues { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TransferSubscriptionsRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TransferSubscriptionsRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TransferSubscriptionsRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the subscription ids as a uint array, then the
            // SendInitialValues flag. Here the flag comes after the array, unlike
            // SetPublishingModeRequest, where the flag comes first.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteUInt32Array("SubscriptionIds", SubscriptionIds);
            encoder.WriteBoolean("SendInitialValues", SendInitialValues);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The array is read before the flag, in the order Encode wrote them.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            SubscriptionIds = decoder.ReadUInt32Array("SubscriptionIds");
            SendInitialValues = decoder.ReadBoolean("SendInitialValues");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not TransferSubscriptionsRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, the id array uses its inequality operator,
            // and the flag is compared as a bool.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (SubscriptionIds != value.SubscriptionIds) return false;
            if (SendInitialValues != value.SendInitialValues) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; SubscriptionIds and the flag come from the memberwise
            // copy.
            var clone = (TransferSubscriptionsRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region TransferSubscriptionsResponse Class
    /// <summary>
    /// The TransferSubscriptionsResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TransferSubscriptionsResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TransferSubscriptionsResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<TransferResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TransferSubscriptionsResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TransferSubscriptionsResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TransferSubscriptionsResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one TransferResult structure per subscription, then
            // diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Results is read back as TransferResult structures, in the position Encode wrote it.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<TransferResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not TransferSubscriptionsResponse value)
            {
                return false;
            }

            // The header and Results use DataTypeUtils.IsEqual, and DiagnosticInfos uses its
            // inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results are replaced by DataTypeUtils.Clone results, and
            // DiagnosticInfos keeps the memberwise copy.
            var clone = (TransferSubscriptionsResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region TranslateBrowsePathsToNodeIdsRequest Class
    /// <summary>
    /// The TranslateBrowsePathsToNodeIdsRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TranslateBrowsePathsToNodeIdsRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TranslateBrowsePathsToNodeIdsRequest()
        {
            // Only the header is allocated; BrowsePaths keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The BrowsePaths field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<BrowsePath> BrowsePaths { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TranslateBrowsePathsToNodeIdsRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one BrowsePath structure per path.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeableArray("BrowsePaths", BrowsePaths);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's, and BrowsePaths is read as nested
            // structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            BrowsePaths = decoder.ReadEncodeableArray<BrowsePath>("BrowsePaths");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types return false.
            if (encodeable is not TranslateBrowsePathsToNodeIdsRequest value)
            {
                return false;
            }

            // Both fields go through DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(BrowsePaths, value.BrowsePaths)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and BrowsePaths are both recopied through DataTypeUtils.Clone.
            var clone = (TranslateBrowsePathsToNodeIdsRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.BrowsePaths = DataTypeUtils.Clone(BrowsePaths);
            return clone;
        }
        #endregion
    }
    #endregion

    #region TranslateBrowsePathsToNodeIdsResponse Class
    /// <summary>
    /// The TranslateBrowsePathsToNodeIdsResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class TranslateBrowsePathsToNodeIdsResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public TranslateBrowsePathsToNodeIdsResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<BrowsePathResult> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.TranslateBrowsePathsToNodeIdsResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one BrowsePathResult per path, then diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteEncodeableArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Results is read as BrowsePathResult structures, in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadEncodeableArray<BrowsePathResult>("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not TranslateBrowsePathsToNodeIdsResponse value)
            {
                return false;
            }

            // The header and Results use DataTypeUtils.IsEqual, and DiagnosticInfos uses its
            // inequality operator.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (!DataTypeUtils.IsEqual(Results, value.Results)) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and Results get DataTypeUtils.Clone copies, and DiagnosticInfos is left
            // as copied.
            var clone = (TranslateBrowsePathsToNodeIdsResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            clone.Results = DataTypeUtils.Clone(Results);
            return clone;
        }
        #endregion
    }
    #endregion

    #region UnregisterNodesRequest Class
    /// <summary>
    /// The UnregisterNodesRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class UnregisterNodesRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public UnregisterNodesRequest()
        {
            // Only the header is allocated; NodesToUnregister keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The NodesToUnregister field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<NodeId> NodesToUnregister { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.UnregisterNodesRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.UnregisterNodesRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.UnregisterNodesRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then the node ids as a NodeId array, the same layout
            // RegisterNodesRequest uses.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteNodeIdArray("NodesToUnregister", NodesToUnregister);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The header and the NodeId array are read back in Encode's order.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            NodesToUnregister = decoder.ReadNodeIdArray("NodesToUnregister");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not UnregisterNodesRequest value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the NodeId array uses its inequality
            // operator.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (NodesToUnregister != value.NodesToUnregister) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; NodesToUnregister comes from the memberwise copy.
            var clone = (UnregisterNodesRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region UnregisterNodesResponse Class
    /// <summary>
    /// The UnregisterNodesResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class UnregisterNodesResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public UnregisterNodesResponse()
        {
            // The response is only a header, allocated here.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.UnregisterNodesResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.UnregisterNodesResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.UnregisterNodesResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // Only the header is written between the namespace push and pop.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's instance.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // Identity returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null and other types return false.
            if (encodeable is not UnregisterNodesResponse value)
            {
                return false;
            }

            // Equality rests on the headers alone.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header is replaced by a DataTypeUtils.Clone copy.
            var clone = (UnregisterNodesResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion

    #region WriteRequest Class
    /// <summary>
    /// The WriteRequest structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class WriteRequest : IEncodeable, IServiceRequest, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public WriteRequest()
        {
            // Only the header is allocated; NodesToWrite keeps its default.
            RequestHeader = new RequestHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The RequestHeader field.</summary>
        [DataTypeField(Order = 0)]
        public RequestHeader RequestHeader { get; set; }

        /// <summary>The NodesToWrite field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<WriteValue> NodesToWrite { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.WriteRequest;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.WriteRequest_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.WriteRequest_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one WriteValue structure per node to write.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("RequestHeader", RequestHeader);
            encoder.WriteEncodeableArray("NodesToWrite", NodesToWrite);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // The decoded header replaces the constructor's, and NodesToWrite is read as
            // WriteValue structures.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            RequestHeader = decoder.ReadEncodeable<RequestHeader>("RequestHeader");
            NodesToWrite = decoder.ReadEncodeableArray<WriteValue>("NodesToWrite");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same object returns true.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type returns false.
            if (encodeable is not WriteRequest value)
            {
                return false;
            }

            // Both fields are compared through DataTypeUtils.IsEqual.
            if (!DataTypeUtils.IsEqual(RequestHeader, value.RequestHeader)) return false;
            if (!DataTypeUtils.IsEqual(NodesToWrite, value.NodesToWrite)) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // The header and NodesToWrite are both replaced by DataTypeUtils.Clone results.
            var clone = (WriteRequest)MemberwiseClone();
            clone.RequestHeader = DataTypeUtils.Clone(RequestHeader);
            clone.NodesToWrite = DataTypeUtils.Clone(NodesToWrite);
            return clone;
        }
        #endregion
    }
    #endregion

    #region WriteResponse Class
    /// <summary>
    /// The WriteResponse structure.
    /// </summary>
    [DataType(Namespace = Namespaces.OpcUaXsd)]
    public partial class WriteResponse : IEncodeable, IServiceResponse, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the object with default values.
        /// </summary>
        public WriteResponse()
        {
            // Only ResponseHeader is allocated; Results and DiagnosticInfos keep their defaults.
            ResponseHeader = new ResponseHeader();
        }
        #endregion

        #region Public Properties
        /// <summary>The ResponseHeader field.</summary>
        [DataTypeField(Order = 0)]
        public ResponseHeader ResponseHeader { get; set; }

        /// <summary>The Results field.</summary>
        [DataTypeField(Order = 1)]
        public ArrayOf<StatusCode> Results { get; set; }

        /// <summary>The DiagnosticInfos field.</summary>
        [DataTypeField(Order = 2)]
        public ArrayOf<DiagnosticInfo> DiagnosticInfos { get; set; }
        #endregion

        #region IEncodeable Members
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => DataTypeIds.WriteResponse;

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => ObjectIds.WriteResponse_Encoding_DefaultBinary;

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ObjectIds.WriteResponse_Encoding_DefaultXml;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The header is written, then one status code per write, then diagnostics.
            encoder.PushNamespace(Namespaces.OpcUaXsd);
            encoder.WriteEncodeable("ResponseHeader", ResponseHeader);
            encoder.WriteStatusCodeArray("Results", Results);
            encoder.WriteDiagnosticInfoArray("DiagnosticInfos", DiagnosticInfos);
            encoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            // Decode reads the three fields in the order Encode wrote them.
            decoder.PushNamespace(Namespaces.OpcUaXsd);
            ResponseHeader = decoder.ReadEncodeable<ResponseHeader>("ResponseHeader");
            Results = decoder.ReadStatusCodeArray("Results");
            DiagnosticInfos = decoder.ReadDiagnosticInfoArray("DiagnosticInfos");
            decoder.PopNamespace();
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            // The same instance is equal.
            if (ReferenceEquals(this, encodeable))
            {
                return true;
            }

            // Null or another type gives false.
            if (encodeable is not WriteResponse value)
            {
                return false;
            }

            // The header uses DataTypeUtils.IsEqual, and the status-code and diagnostic arrays use
            // their inequality operators.
            if (!DataTypeUtils.IsEqual(ResponseHeader, value.ResponseHeader)) return false;
            if (Results != value.Results) return false;
            if (DiagnosticInfos != value.DiagnosticInfos) return false;

            return true;
        }

        /// <inheritdoc/>
        public virtual object Clone()
        {
            // Only the header is recopied; Results and DiagnosticInfos keep what MemberwiseClone
            // copied.
            var clone = (WriteResponse)MemberwiseClone();
            clone.ResponseHeader = DataTypeUtils.Clone(ResponseHeader);
            return clone;
        }
        #endregion
    }
    #endregion
}
