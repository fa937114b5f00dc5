/*
 * Builds, as extension methods on ISystemContext, the node states that describe how Onboarding
 * data types are encoded: parentless DataTypeEncoding objects for the "Default Binary" and
 * "Default XML" encodings, and a binary type dictionary variable with two properties and six
 * description variables. Every node id is resolved through context.NamespaceUris, so the same
 * context's namespace table must be in place when the nodes are later used. An encoding object is
 * tied into the model only by its HasEncoding and HasDescription references.
 * CreateOpcUaOnboarding_BinarySchema builds its own children and attaches them, and the
 * forInstance flag decides whether a node gets the Mandatory modelling rule.
 */
using System;
using System.Reflection;
using System.IO;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using Opc.Ua;
using Opc.Ua.Export;

#pragma warning disable 1591  // Missing XML Comment
namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        #region Object States
        #region TicketListType_Encoding_DefaultBinary
        /// <summary>
        /// Creates a new TicketListType_Encoding_DefaultBinary object.
        /// </summary>
        internal static DataTypeEncodingState CreateTicketListType_Encoding_DefaultBinary(
            this ISystemContext context,
            bool forInstance = true)
        {
            // The encoding object is created with a null parent, so nothing links it to a parent
            // node; ReferenceTypeId is set to NodeId.Null below for the same reason, and its only
            // links are the two references added further down.
            var node = new DataTypeEncodingState(null);

            ((NodeState)node).SymbolicName = "DefaultBinary";
            ((NodeState)node).NodeId = NodeId.Create(1443, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId repeats the numeric part of the NodeId set just above; whenever one of
            // them changes the other has to change with it, or the two ids will disagree.
            node.NumericId = 1443;
            ((NodeState)node).BrowseName = new QualifiedName("Default Binary", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)node).DisplayName = new LocalizedText("", "", "Default Binary");
            ((NodeState)node).WriteMask = 0;
            ((NodeState)node).UserWriteMask = 0;
            // The node id is in the Onboarding namespace, but the browse name above and this type
            // definition are qualified by the base UA namespace. NodeId.Create looks each URI up
            // in context.NamespaceUris, so with the base URI at index 0 this yields ns=0;i=76.
            node.TypeDefinitionId = NodeId.Create(76 /*DataTypeEncodingType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((BaseInstanceState)node).ReferenceTypeId = NodeId.Null;
            // EventNotifier 0 means the object raises no events. The HasEncoding reference below
            // is added with the inverse flag true, so it runs back from data type 1168 to this
            // encoding. HasDescription is added forward to 1460, the node id
            // CreateOpcUaOnboarding_BinarySchema_TicketListType gives its description variable.
            node.EventNotifier = 0;
            // add reference to the data type.
            ((NodeState)node).AddReference(NodeId.Create(38 /*HasEncoding*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1168, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // add reference to the description.
            ((NodeState)node).AddReference(NodeId.Create(39 /*HasDescription*/, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1460, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // The default forInstance of true leaves ModellingRuleId unset; only a caller that
            // passes false gets the Mandatory rule on this object.
            if (!forInstance)
            {
                ((BaseInstanceState)node).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            // The node is returned with no parent; adding it to an address space is up to the
            // caller, and its two references name their targets only by id.
            return node;
        }
        #endregion

        #region ManagerDescription_Encoding_DefaultBinary
        /// <summary>
        /// Creates a new ManagerDescription_Encoding_DefaultBinary object.
        /// </summary>
        internal static DataTypeEncodingState CreateManagerDescription_Encoding_DefaultBinary(
            this ISystemContext context,
            bool forInstance = true)
        {
            // Same construction as the TicketListType binary encoding, differing only in the ids:
            // node 4206, data type 1495 for HasEncoding, and description 4208 for HasDescription.
            var node = new DataTypeEncodingState(null);

            ((NodeState)node).SymbolicName = "DefaultBinary";
            ((NodeState)node).NodeId = NodeId.Create(4206, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Must stay equal to the 4206 used in the NodeId above.
            node.NumericId = 4206;
            ((NodeState)node).BrowseName = new QualifiedName("Default Binary", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)node).DisplayName = new LocalizedText("", "", "Default Binary");
            ((NodeState)node).WriteMask = 0;
            ((NodeState)node).UserWriteMask = 0;
            node.TypeDefinitionId = NodeId.Create(76 /*DataTypeEncodingType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((BaseInstanceState)node).ReferenceTypeId = NodeId.Null;
            // The HasDescription target 4208 below is the node id
            // CreateOpcUaOnboarding_BinarySchema_ManagerDescription gives its description
            // variable, which links this encoding to that entry of the binary dictionary; changing
            // either id alone breaks the link.
            node.EventNotifier = 0;
            // add reference to the data type.
            ((NodeState)node).AddReference(NodeId.Create(38 /*HasEncoding*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1495, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // add reference to the description.
            ((NodeState)node).AddReference(NodeId.Create(39 /*HasDescription*/, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(4208, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // As with the other encodings, passing false adds the Mandatory modelling rule; the
            // default leaves it unset.
            if (!forInstance)
            {
                ((BaseInstanceState)node).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return node;
        }
        #endregion

        #endregion

        #region Data Type Encoding Object States
        //========================================================================
        // Create Model Design Instances
        //========================================================================

        #region OpcUaOnboarding_BinarySchema
        /// <summary>
        /// Creates a new OpcUaOnboarding_BinarySchema object.
        /// </summary>
        internal static DataTypeDictionaryState CreateOpcUaOnboarding_BinarySchema(
            this ISystemContext context,
            bool forInstance = true)
        {
            // The dictionary is a variable node that holds the whole binary schema. It is created
            // without a parent and is hung under base-namespace node 93 by the reference added
            // below, which uses the HasComponent type with the inverse flag true.
            var node = new DataTypeDictionaryState(null);

            ((NodeState)node).SymbolicName = "OpcUaOnboarding_BinarySchema";
            ((NodeState)node).NodeId = NodeId.Create(1444, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId repeats 1444 from the NodeId. Unlike the encoding objects, the browse name
            // and display name here are "Opc.Ua.Onboarding", qualified by the Onboarding namespace
            // rather than the base one.
            node.NumericId = 1444;
            ((NodeState)node).BrowseName = new QualifiedName("Opc.Ua.Onboarding", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            ((NodeState)node).DisplayName = new LocalizedText("", "", "Opc.Ua.Onboarding");
            ((NodeState)node).WriteMask = 0;
            ((NodeState)node).UserWriteMask = 0;
            // The type definition is DataTypeDictionaryType from the base namespace; the parent
            // reference below reuses the base namespace too.
            node.TypeDefinitionId = NodeId.Create(72 /*DataTypeDictionaryType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((BaseInstanceState)node).ReferenceTypeId = NodeId.Null;
            node.DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank -1 makes the value a scalar, and AccessLevel and UserAccessLevel of 1 set
            // only the read bit; with WriteMask 0 as well, neither the value nor the attributes
            // can be written by clients.
            node.ValueRank = -1;
            node.AccessLevel = 1;
            node.UserAccessLevel = 1;
            node.MinimumSamplingInterval = 0;
            // Historizing false means no history is recorded for the schema value.
            node.Historizing = false;
            // The value is built from XmlSchemas.TypesBsd on each call: its contents are turned
            // into an array with ToArray and wrapped as a ByteString inside a Variant.
            node.WrappedValue = Variant.From(ByteString.From(XmlSchemas.TypesBsd.ToArray()));
            // The dictionary and every child built below carry ReleaseStatus.Deprecated, and the
            // Deprecated property is given the value true to match.
            node.ReleaseStatus = ReleaseStatus.Deprecated;
            // add reference to parent.
            ((NodeState)node).AddReference(NodeId.Create(47 /*HasComponent*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(93, "http://opcfoundation.org/UA/", context.NamespaceUris));

            // The NamespaceUri property is built with this node as parent and forInstance true, so
            // it receives no modelling rule, and is then handed to the dictionary's
            // CreateOrReplaceNamespaceUri.
            BaseVariableState child_NamespaceUri = CreateOpcUaOnboarding_BinarySchema_NamespaceUri(context, node, true);
            node.CreateOrReplaceNamespaceUri(context, child_NamespaceUri, false);

            // The Deprecated property goes through the same create-then-CreateOrReplace pair as
            // NamespaceUri, again with the dictionary as parent and no modelling rule.
            BaseVariableState child_Deprecated = CreateOpcUaOnboarding_BinarySchema_Deprecated(context, node, true);
            // The six description variables that follow are attached with AddChild instead. Two of
            // their ids, 1460 and 4208, are the HasDescription targets of the TicketListType and
            // ManagerDescription binary encodings above.
            node.CreateOrReplaceDeprecated(context, child_Deprecated, false);

            ((NodeState)node).AddChild(CreateOpcUaOnboarding_BinarySchema_CertificateAuthorityType(context, node, true));
            ((NodeState)node).AddChild(CreateOpcUaOnboarding_BinarySchema_BaseTicketType(context, node, true));
            ((NodeState)node).AddChild(CreateOpcUaOnboarding_BinarySchema_DeviceIdentityTicketType(context, node, true));
            ((NodeState)node).AddChild(CreateOpcUaOnboarding_BinarySchema_CompositeIdentityTicketType(context, node, true));
            ((NodeState)node).AddChild(CreateOpcUaOnboarding_BinarySchema_TicketListType(context, node, true));
            ((NodeState)node).AddChild(CreateOpcUaOnboarding_BinarySchema_ManagerDescription(context, node, true));

            // forInstance defaults to true here, so the dictionary is marked Mandatory only when a
            // caller passes false explicitly.
            if (!forInstance)
            {
                ((BaseInstanceState)node).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return node;
        }
        #endregion

        #region NamespaceUri
        /// <summary>
        /// Creates a new NamespaceUri variable.
        /// </summary>
        internal static PropertyState<string> CreateOpcUaOnboarding_BinarySchema_NamespaceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // PropertyState<string>.With<VariantBuilder> creates the property under the parent
            // passed in; CreateOpcUaOnboarding_BinarySchema passes the dictionary node.
            PropertyState<string> variable = PropertyState<string>.With<VariantBuilder>(parent);

            variable.SymbolicName = "NamespaceUri";
            // The property is linked to its parent by base reference type 46 and typed by 68,
            // while the six description variables use 47 and 69.
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Node id 1446 is in the Onboarding namespace, but the browse name below is qualified
            // by the base UA namespace, as for the Deprecated property.
            variable.NodeId = NodeId.Create(1446, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.NumericId = 1446;
            variable.BrowseName = new QualifiedName("NamespaceUri", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the other nodes here, this display name carries a non-empty key,
            // DataTypeDictionaryType_NamespaceUri_DisplayName, as its first argument beside the
            // text.
            variable.DisplayName = new LocalizedText("DataTypeDictionaryType_NamespaceUri_DisplayName", "", "NamespaceUri");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A scalar, read-only value like the dictionary: ValueRank -1, access levels 1 and
            // WriteMask 0.
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The value is the Onboarding namespace URI, the same literal used to build every
            // Onboarding node id in this class; if that URI changes, this value and all those ids
            // must change together.
            variable.WrappedValue = Variant.From("http://opcfoundation.org/UA/Onboarding/");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;

            // The default here is false, but CreateOpcUaOnboarding_BinarySchema passes true, so
            // the property it builds has no modelling rule; only a call relying on the default
            // gets Mandatory.
            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
        #endregion

        #region Deprecated
        /// <summary>
        /// Creates a new Deprecated variable.
        /// </summary>
        internal static PropertyState<bool> CreateOpcUaOnboarding_BinarySchema_Deprecated(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built the same way as the NamespaceUri property, with node id 1447 and its own name,
            // data type and value.
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);

            variable.SymbolicName = "Deprecated";
            variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NodeId = NodeId.Create(1447, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.NumericId = 1447;
            variable.BrowseName = new QualifiedName("Deprecated", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Like NamespaceUri, the display name carries a key,
            // DataTypeDictionaryType_Deprecated_DisplayName, in addition to the text.
            variable.DisplayName = new LocalizedText("DataTypeDictionaryType_Deprecated_DisplayName", "", "Deprecated");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            // DataType is base id 1 rather than the 12 used by NamespaceUri; the rest of the
            // attribute block matches that property.
            variable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The value true matches the Deprecated release status set on this property and on the
            // dictionary.
            variable.WrappedValue = Variant.From(true);
            variable.ReleaseStatus = ReleaseStatus.Deprecated;

            // Default false here; the dictionary passes true, so that call adds no modelling rule.
            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
        #endregion

        #region CertificateAuthorityType
        /// <summary>
        /// Creates a new CertificateAuthorityType description.
        /// </summary>
        internal static DataTypeDescriptionState CreateOpcUaOnboarding_BinarySchema_CertificateAuthorityType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A description variable names one type inside the binary dictionary. It is created
            // under the parent passed in, and the dictionary attaches the result with AddChild.
            DataTypeDescriptionState variable = new DataTypeDescriptionState(parent);

            variable.SymbolicName = "CertificateAuthorityType";
            // Reference type 47, the same id the dictionary uses for its HasComponent link, ties
            // the description to its parent; type definition 69 is shared by all six descriptions.
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(69, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Node id 1448, which the next line repeats as NumericId. The six description ids step
            // by three, 1448, 1451, 1454, 1457 and 1460, apart from ManagerDescription at 4208.
            variable.NodeId = NodeId.Create(1448, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            variable.NumericId = 1448;
            // Symbolic name, browse name, display name and value all use the same text,
            // CertificateAuthorityType, and the browse name is qualified by the Onboarding
            // namespace.
            variable.BrowseName = new QualifiedName("CertificateAuthorityType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("", "", "CertificateAuthorityType");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The value is the type's name as a string, the same text as the browse name; renaming
            // the type means changing all four places together.
            variable.WrappedValue = Variant.From("CertificateAuthorityType");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;
            // Specification "Part21" is set on each of the six descriptions but not on the
            // dictionary or its two properties.
            variable.Specification = "Part21";

            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
        #endregion

        #region BaseTicketType
        /// <summary>
        /// Creates a new BaseTicketType description.
        /// </summary>
        internal static DataTypeDescriptionState CreateOpcUaOnboarding_BinarySchema_BaseTicketType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same layout as CertificateAuthorityType, with node id 1451 and the name
            // BaseTicketType.
            DataTypeDescriptionState variable = new DataTypeDescriptionState(parent);

            variable.SymbolicName = "BaseTicketType";
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(69, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NodeId = NodeId.Create(1451, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat the 1451 of the NodeId above.
            variable.NumericId = 1451;
            variable.BrowseName = new QualifiedName("BaseTicketType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("", "", "BaseTicketType");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The string value repeats the browse name text, BaseTicketType.
            variable.WrappedValue = Variant.From("BaseTicketType");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;
            variable.Specification = "Part21";

            // The dictionary passes forInstance true, so this description gets no modelling rule
            // from that call.
            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
        #endregion

        #region DeviceIdentityTicketType
        /// <summary>
        /// Creates a new DeviceIdentityTicketType description.
        /// </summary>
        internal static DataTypeDescriptionState CreateOpcUaOnboarding_BinarySchema_DeviceIdentityTicketType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same layout as the other descriptions, with node id 1454 and the name
            // DeviceIdentityTicketType.
            DataTypeDescriptionState variable = new DataTypeDescriptionState(parent);

            variable.SymbolicName = "DeviceIdentityTicketType";
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(69, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NodeId = NodeId.Create(1454, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat the 1454 of the NodeId above.
            variable.NumericId = 1454;
            variable.BrowseName = new QualifiedName("DeviceIdentityTicketType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("", "", "DeviceIdentityTicketType");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The string value repeats the browse name text, DeviceIdentityTicketType.
            variable.WrappedValue = Variant.From("DeviceIdentityTicketType");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;
            variable.Specification = "Part21";

            // Only a caller passing false, which the dictionary does not, marks this description
            // Mandatory.
            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
        #endregion

        #region CompositeIdentityTicketType
        /// <summary>
        /// Creates a new CompositeIdentityTicketType description.
        /// </summary>
        internal static DataTypeDescriptionState CreateOpcUaOnboarding_BinarySchema_CompositeIdentityTicketType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same layout as the other descriptions, with node id 1457 and the name
            // CompositeIdentityTicketType.
            DataTypeDescriptionState variable = new DataTypeDescriptionState(parent);

            variable.SymbolicName = "CompositeIdentityTicketType";
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(69, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NodeId = NodeId.Create(1457, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat the 1457 of the NodeId above.
            variable.NumericId = 1457;
            variable.BrowseName = new QualifiedName("CompositeIdentityTicketType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("", "", "CompositeIdentityTicketType");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The string value repeats the browse name text, CompositeIdentityTicketType.
            variable.WrappedValue = Variant.From("CompositeIdentityTicketType");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;
            variable.Specification = "Part21";

            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
        #endregion

        #region TicketListType
        /// <summary>
        /// Creates a new TicketListType description.
        /// </summary>
        internal static DataTypeDescriptionState CreateOpcUaOnboarding_BinarySchema_TicketListType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Node id 1460 here is the HasDescription target of
            // CreateTicketListType_Encoding_DefaultBinary, so changing it breaks that link unless
            // both ids are updated together.
            DataTypeDescriptionState variable = new DataTypeDescriptionState(parent);

            variable.SymbolicName = "TicketListType";
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(69, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NodeId = NodeId.Create(1460, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat 1460 as well.
            variable.NumericId = 1460;
            variable.BrowseName = new QualifiedName("TicketListType", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("", "", "TicketListType");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The string value repeats the browse name text, TicketListType.
            variable.WrappedValue = Variant.From("TicketListType");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;
            variable.Specification = "Part21";

            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
        #endregion

        #region ManagerDescription
        /// <summary>
        /// Creates a new ManagerDescription description.
        /// </summary>
        internal static DataTypeDescriptionState CreateOpcUaOnboarding_BinarySchema_ManagerDescription(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Node id 4208 breaks the step-by-three run of the other descriptions and is the
            // HasDescription target of CreateManagerDescription_Encoding_DefaultBinary; the two
            // must change together.
            DataTypeDescriptionState variable = new DataTypeDescriptionState(parent);

            variable.SymbolicName = "ManagerDescription";
            variable.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.TypeDefinitionId = NodeId.Create(69, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.NodeId = NodeId.Create(4208, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat 4208.
            variable.NumericId = 4208;
            variable.BrowseName = new QualifiedName("ManagerDescription", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            variable.DisplayName = new LocalizedText("", "", "ManagerDescription");
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
            variable.ValueRank = -1;
            variable.AccessLevel = 1;
            variable.UserAccessLevel = 1;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The string value repeats the browse name text, ManagerDescription.
            variable.WrappedValue = Variant.From("ManagerDescription");
            variable.ReleaseStatus = ReleaseStatus.Deprecated;
            variable.Specification = "Part21";

            if (!forInstance)
            {
                ((BaseInstanceState)variable).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return variable;
        }
        #endregion

        #region CertificateAuthorityType_Encoding_DefaultXml
        /// <summary>
        /// Creates a new CertificateAuthorityType_Encoding_DefaultXml object.
        /// </summary>
        internal static DataTypeEncodingState CreateCertificateAuthorityType_Encoding_DefaultXml(
            this ISystemContext context,
            bool forInstance = true)
        {
            // The XML encodings mirror the binary ones: a parentless DataTypeEncodingState whose
            // symbolic name is DefaultXml and whose browse and display name is "Default XML", with
            // the browse name in the base namespace.
            var node = new DataTypeEncodingState(null);

            ((NodeState)node).SymbolicName = "DefaultXml";
            ((NodeState)node).NodeId = NodeId.Create(1463, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId repeats 1463. The five XML encodings use ids 1463 to 1467, paired in order
            // with data types 1164 to 1168 and description targets 1472 to 1484 stepping by three.
            node.NumericId = 1463;
            ((NodeState)node).BrowseName = new QualifiedName("Default XML", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)node).DisplayName = new LocalizedText("", "", "Default XML");
            ((NodeState)node).WriteMask = 0;
            ((NodeState)node).UserWriteMask = 0;
            node.TypeDefinitionId = NodeId.Create(76 /*DataTypeEncodingType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((BaseInstanceState)node).ReferenceTypeId = NodeId.Null;
            // The HasEncoding reference below runs back from data type 1164 (inverse flag true),
            // and HasDescription points forward to node 1472.
            node.EventNotifier = 0;
            // add reference to the data type.
            ((NodeState)node).AddReference(NodeId.Create(38 /*HasEncoding*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1164, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // add reference to the description.
            ((NodeState)node).AddReference(NodeId.Create(39 /*HasDescription*/, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1472, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // Passing false adds the Mandatory modelling rule; the default true leaves it unset.
            if (!forInstance)
            {
                ((BaseInstanceState)node).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return node;
        }
        #endregion

        #region BaseTicketType_Encoding_DefaultXml
        /// <summary>
        /// Creates a new BaseTicketType_Encoding_DefaultXml object.
        /// </summary>
        internal static DataTypeEncodingState CreateBaseTicketType_Encoding_DefaultXml(
            this ISystemContext context,
            bool forInstance = true)
        {
            // Second in the XML series: node 1464, data type 1165, description target 1475.
            var node = new DataTypeEncodingState(null);

            ((NodeState)node).SymbolicName = "DefaultXml";
            ((NodeState)node).NodeId = NodeId.Create(1464, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat the 1464 of the NodeId above.
            node.NumericId = 1464;
            ((NodeState)node).BrowseName = new QualifiedName("Default XML", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)node).DisplayName = new LocalizedText("", "", "Default XML");
            ((NodeState)node).WriteMask = 0;
            ((NodeState)node).UserWriteMask = 0;
            node.TypeDefinitionId = NodeId.Create(76 /*DataTypeEncodingType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((BaseInstanceState)node).ReferenceTypeId = NodeId.Null;
            // HasEncoding below runs back from data type 1165; HasDescription points forward to
            // 1475.
            node.EventNotifier = 0;
            // add reference to the data type.
            ((NodeState)node).AddReference(NodeId.Create(38 /*HasEncoding*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1165, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // add reference to the description.
            ((NodeState)node).AddReference(NodeId.Create(39 /*HasDescription*/, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1475, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            if (!forInstance)
            {
                ((BaseInstanceState)node).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return node;
        }
        #endregion

        #region DeviceIdentityTicketType_Encoding_DefaultXml
        /// <summary>
        /// Creates a new DeviceIdentityTicketType_Encoding_DefaultXml object.
        /// </summary>
        internal static DataTypeEncodingState CreateDeviceIdentityTicketType_Encoding_DefaultXml(
            this ISystemContext context,
            bool forInstance = true)
        {
            // Third in the XML series: node 1465, data type 1166, description target 1478.
            var node = new DataTypeEncodingState(null);

            ((NodeState)node).SymbolicName = "DefaultXml";
            ((NodeState)node).NodeId = NodeId.Create(1465, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat the 1465 of the NodeId above.
            node.NumericId = 1465;
            ((NodeState)node).BrowseName = new QualifiedName("Default XML", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)node).DisplayName = new LocalizedText("", "", "Default XML");
            ((NodeState)node).WriteMask = 0;
            ((NodeState)node).UserWriteMask = 0;
            node.TypeDefinitionId = NodeId.Create(76 /*DataTypeEncodingType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((BaseInstanceState)node).ReferenceTypeId = NodeId.Null;
            // HasEncoding below runs back from data type 1166; HasDescription points forward to
            // 1478.
            node.EventNotifier = 0;
            // add reference to the data type.
            ((NodeState)node).AddReference(NodeId.Create(38 /*HasEncoding*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1166, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // add reference to the description.
            ((NodeState)node).AddReference(NodeId.Create(39 /*HasDescription*/, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1478, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            if (!forInstance)
            {
                ((BaseInstanceState)node).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return node;
        }
        #endregion

        #region CompositeIdentityTicketType_Encoding_DefaultXml
        /// <summary>
        /// Creates a new CompositeIdentityTicketType_Encoding_DefaultXml object.
        /// </summary>
        internal static DataTypeEncodingState CreateCompositeIdentityTicketType_Encoding_DefaultXml(
            this ISystemContext context,
            bool forInstance = true)
        {
            // Fourth in the XML series: node 1466, data type 1167, description target 1481.
            var node = new DataTypeEncodingState(null);

            ((NodeState)node).SymbolicName = "DefaultXml";
            ((NodeState)node).NodeId = NodeId.Create(1466, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat the 1466 of the NodeId above.
            node.NumericId = 1466;
            ((NodeState)node).BrowseName = new QualifiedName("Default XML", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)node).DisplayName = new LocalizedText("", "", "Default XML");
            ((NodeState)node).WriteMask = 0;
            ((NodeState)node).UserWriteMask = 0;
            node.TypeDefinitionId = NodeId.Create(76 /*DataTypeEncodingType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((BaseInstanceState)node).ReferenceTypeId = NodeId.Null;
            // HasEncoding below runs back from data type 1167; HasDescription points forward to
            // 1481.
            node.EventNotifier = 0;
            // add reference to the data type.
            ((NodeState)node).AddReference(NodeId.Create(38 /*HasEncoding*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1167, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // add reference to the description.
            ((NodeState)node).AddReference(NodeId.Create(39 /*HasDescription*/, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1481, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            if (!forInstance)
            {
                ((BaseInstanceState)node).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            return node;
        }
        #endregion

        #region TicketListType_Encoding_DefaultXml
        /// <summary>
        /// Creates a new TicketListType_Encoding_DefaultXml object.
        /// </summary>
        internal static DataTypeEncodingState CreateTicketListType_Encoding_DefaultXml(
            this ISystemContext context,
            bool forInstance = true)
        {
            // Fifth in the XML series: node 1467. It names the same data type 1168 as
            // CreateTicketListType_Encoding_DefaultBinary, so that data type carries one
            // HasEncoding link per encoding.
            var node = new DataTypeEncodingState(null);

            ((NodeState)node).SymbolicName = "DefaultXml";
            ((NodeState)node).NodeId = NodeId.Create(1467, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // NumericId must repeat the 1467 of the NodeId above.
            node.NumericId = 1467;
            ((NodeState)node).BrowseName = new QualifiedName("Default XML", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            ((NodeState)node).DisplayName = new LocalizedText("", "", "Default XML");
            ((NodeState)node).WriteMask = 0;
            ((NodeState)node).UserWriteMask = 0;
            node.TypeDefinitionId = NodeId.Create(76 /*DataTypeEncodingType*/, "http://opcfoundation.org/UA/", context.NamespaceUris);
            ((BaseInstanceState)node).ReferenceTypeId = NodeId.Null;
            // HasDescription below points to 1484, not to the binary dictionary's TicketListType
            // description 1460 that the binary encoding uses.
            node.EventNotifier = 0;
            // add reference to the data type.
            ((NodeState)node).AddReference(NodeId.Create(38 /*HasEncoding*/, "http://opcfoundation.org/UA/", context.NamespaceUris), true, NodeId.Create(1168, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            // add reference to the description.
            ((NodeState)node).AddReference(NodeId.Create(39 /*HasDescription*/, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(1484, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris));

            if (!forInstance)
            {
                ((BaseInstanceState)node).ModellingRuleId = new NodeId(78u /*ModellingRule_Mandatory*/);
            }

            // Like the other encodings, the node is returned unattached, and placing it in an
            // address space is left to the caller.
            return node;
        }
        #endregion

        #endregion

    }
}
#pragma warning restore 1591
