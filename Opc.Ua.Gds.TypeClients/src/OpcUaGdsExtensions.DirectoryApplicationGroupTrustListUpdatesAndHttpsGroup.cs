/*
 * Builds node-state objects, as extension methods on ISystemContext, for one slice of a GDS
 * directory model: the argument lists and methods of the default application group's trust list,
 * that group's CertificateTypes property, and the default HTTPS certificate group with its trust
 * list and first file properties. Each factory creates one node under the given parent, sets its
 * identity and attributes, and returns it. Composite factories call their child factories with the
 * new node as parent and pass the same context and forInstance down, so a whole subtree resolves
 * ids against one namespace table and makes one modelling-rule choice.
 */
using System.Xml.Serialization;
using Opc.Ua;
using Opc.Ua.Gds;


namespace Opc.Ua.Gds
{
public static partial class OpcUaGdsExtensions
{
    
    /// <summary>
    /// Builds the output-argument property for the default application group's CloseAndUpdate
    /// trust-list method, listing one scalar result named ApplyChangesRequired. The property is
    /// only created here; the AddCertificate factory below shows how such lists get attached to a
    /// method.
    /// </summary>
    internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        // With creates the property already attached to parent and builds its value as a
        // structure, to match the Argument array it holds. The scalar and NodeId-array properties
        // further down use VariantBuilder instead.
        var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
        variable.SymbolicName = /*OutputArguments*/"OutputArguments";
        // The node's own id is resolved against the GDS namespace URI, but the type definition,
        // reference type and data type ids use the base UA URI. The namespace indexes that result
        // therefore depend on the order of URIs in context.NamespaceUris.
        variable.NodeId = Opc.Ua.NodeId.Create(643, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // NumericId repeats the number given to NodeId above (643). The two are set separately, so
        // renumbering the node means changing both.
        variable.NumericId = 643;
        // The browse name is qualified with the base UA namespace, not the GDS one used for the
        // NodeId. GetIndexOrAppend adds that URI to the table when it is absent, so this line can
        // grow context.NamespaceUris.
        variable.BrowseName = new Opc.Ua.QualifiedName(/*OutputArguments*/"OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // The empty first argument means no localization key, only the plain text OutputArguments.
        // Sibling nodes, such as AddCertificate's output list, pass a key here.
        variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, /*OutputArguments*/"OutputArguments");
        // Both write masks are None, so no attribute of this node is declared writable, for the
        // node or for a user.
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // ValueRank 1 declares a one-dimensional array, and ArrayDimensions gives its length as 1,
        // matching the single Argument entry set below. Adding or removing an entry means changing
        // this length with it.
        variable.ValueRank = 1;
        variable.ArrayDimensions = new uint[]{1};
        // AccessLevel and UserAccessLevel hold the same value, so users get exactly the access the
        // node itself declares.
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        // Historizing false means no value history is recorded for this property.
        variable.Historizing = false;
        // The value is a one-element Argument array. ApplyChangesRequired is a scalar (ValueRank
        // -1) with a null description and default array dimensions.
        variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf(new Argument[]{
            new Argument(){
                ArrayDimensions = default(Opc.Ua.ArrayOf<uint>),
                DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Description = Opc.Ua.LocalizedText.Null,
                Name = "ApplyChangesRequired",
                ValueRank = -1
            }}), false);
        // A type declaration (forInstance false) gets the Mandatory modelling rule. When building
        // an instance the rule stays unset; in this method the flag affects nothing else.
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
    
    
    /// <summary>
    /// Builds the AddCertificate method node of the default application group's trust list. It then
    /// creates the input and output argument properties through the next two factories and attaches
    /// them, with the method itself as their parent.
    /// </summary>
    internal static Opc.Ua.AddCertificateMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var method = new Opc.Ua.AddCertificateMethodState(parent);
        method.SymbolicName = /*AddCertificate*/"AddCertificate";
        method.NodeId = Opc.Ua.NodeId.Create(644, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // MethodDeclarationId points at a declaration in the base UA namespace, while this node's
        // own id (644) is in the GDS namespace; the two numbers are set independently.
        method.MethodDeclarationId = Opc.Ua.NodeId.Create(12548, "http://opcfoundation.org/UA/", context.NamespaceUris);
        method.BrowseName = new Opc.Ua.QualifiedName(/*AddCertificate*/"AddCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // Unlike the argument lists, the method's display name carries the key
        // TrustListType_AddCertificate_DisplayName next to the plain text AddCertificate.
        method.DisplayName = new Opc.Ua.LocalizedText("TrustListType_AddCertificate_DisplayName", string.Empty, /*AddCertificate*/"AddCertificate");
        method.NumericId = 644;
        method.WriteMask = Opc.Ua.AttributeWriteMask.None;
        method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        // Methods and the group and trust-list objects below link to their parent with reference
        // type id 47, while every property in this file uses 46. Keep that pairing when adding
        // nodes of either kind.
        method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Executable and UserExecutable are both true, so the method is declared callable and is
        // not restricted further for users.
        method.Executable = true;
        method.UserExecutable = true;
        // Inputs are built before outputs. Both calls pass the method as parent and forward
        // forInstance, so in a type declaration the argument properties also receive the Mandatory
        // rule.
        method.CreateOrReplaceInputArguments(context,CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(context,method,forInstance), false);
        method.CreateOrReplaceOutputArguments(context,CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_OutputArguments(context,method,forInstance), false);
        // Same rule as for the argument properties: Mandatory only when forInstance is false.
        if (!forInstance)
        {
            method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return method;
    }
    
    
    /// <summary>
    /// Builds AddCertificate's two-entry input list: Certificate, then IsTrustedCertificate, both
    /// scalars. Method arguments are positional, so this entry order is the order in which callers
    /// supply values.
    /// </summary>
    internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_InputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
        variable.SymbolicName = /*InputArguments*/"InputArguments";
        variable.NodeId = Opc.Ua.NodeId.Create(645, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 645;
        variable.BrowseName = new Opc.Ua.QualifiedName(/*InputArguments*/"InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, /*InputArguments*/"InputArguments");
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // Length 2, one per Argument entry below. Like every argument list here, it is a
        // one-dimensional array because of ValueRank 1.
        variable.ArrayDimensions = new uint[]{2};
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        variable.Historizing = false;
        // Certificate and IsTrustedCertificate get different data type ids (15 and 1).
        // IsTrustedCertificate shares id 1 with ApplyChangesRequired above and with the Writable
        // properties at the end.
        variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf(new Argument[]{
            new Argument(){
                ArrayDimensions = default(Opc.Ua.ArrayOf<uint>),
                DataType = Opc.Ua.NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Description = Opc.Ua.LocalizedText.Null,
                Name = "Certificate",
                ValueRank = -1},
            new Argument(){
                ArrayDimensions = default(Opc.Ua.ArrayOf<uint>),
                DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Description = Opc.Ua.LocalizedText.Null,
                Name = "IsTrustedCertificate",
                ValueRank = -1
            }}), false);
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
    
    
    /// <summary>
    /// Builds AddCertificate's output list, which is empty, so the method declares no results. It
    /// is still a node with its own id, 972, so the method carries both argument properties either
    /// way.
    /// </summary>
    internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_AddCertificate_OutputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
        variable.SymbolicName = /*OutputArguments*/"OutputArguments";
        variable.NodeId = Opc.Ua.NodeId.Create(972, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 972;
        variable.BrowseName = new Opc.Ua.QualifiedName(/*OutputArguments*/"OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // This display name carries a key ending in (1), so it differs from CloseAndUpdate's
        // keyless OutputArguments even though the visible text is the same.
        variable.DisplayName = new Opc.Ua.LocalizedText("TrustListType_AddCertificate_OutputArguments_(1)_DisplayName", string.Empty, /*OutputArguments*/"OutputArguments");
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // The dimension 0 goes with the empty Argument array set below, the same pairing that
        // CertificateTypes uses later.
        variable.ArrayDimensions = new uint[]{0};
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        variable.Historizing = false;
        // A zero-length Argument array is stored rather than leaving the value unset, so a read
        // returns an empty list.
        variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf(new Argument[]{}), false);
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
    
    
    /// <summary>
    /// Builds RemoveCertificate the same way as AddCertificate: a method node with id 646, whose
    /// input and output argument properties come from the next two factories.
    /// </summary>
    internal static Opc.Ua.RemoveCertificateMethodState CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var method = new Opc.Ua.RemoveCertificateMethodState(parent);
        method.SymbolicName = /*RemoveCertificate*/"RemoveCertificate";
        method.NodeId = Opc.Ua.NodeId.Create(646, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // The declaration id differs from AddCertificate's (12550 against 12548), so each method
        // node refers to its own declaration.
        method.MethodDeclarationId = Opc.Ua.NodeId.Create(12550, "http://opcfoundation.org/UA/", context.NamespaceUris);
        method.BrowseName = new Opc.Ua.QualifiedName(/*RemoveCertificate*/"RemoveCertificate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        method.DisplayName = new Opc.Ua.LocalizedText("TrustListType_RemoveCertificate_DisplayName", string.Empty, /*RemoveCertificate*/"RemoveCertificate");
        method.NumericId = 646;
        method.WriteMask = Opc.Ua.AttributeWriteMask.None;
        method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        method.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;
        // Same order and parenting as AddCertificate: inputs first, then outputs, each under this
        // method and with forInstance forwarded.
        method.CreateOrReplaceInputArguments(context,CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(context,method,forInstance), false);
        method.CreateOrReplaceOutputArguments(context,CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_OutputArguments(context,method,forInstance), false);
        if (!forInstance)
        {
            method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return method;
    }
    
    
    /// <summary>
    /// RemoveCertificate's first input is Thumbprint, with data type id 12, where AddCertificate's
    /// first input is Certificate with id 15. The second entry, IsTrustedCertificate, is declared
    /// the same way in both lists.
    /// </summary>
    internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_InputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
        variable.SymbolicName = /*InputArguments*/"InputArguments";
        variable.NodeId = Opc.Ua.NodeId.Create(647, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 647;
        variable.BrowseName = new Opc.Ua.QualifiedName(/*InputArguments*/"InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, /*InputArguments*/"InputArguments");
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // Two entries, so the length is 2, the same shape as AddCertificate's input list.
        variable.ArrayDimensions = new uint[]{2};
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        variable.Historizing = false;
        // The entries follow the same order as in AddCertificate: the certificate identifier
        // first, then the trust flag.
        variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf(new Argument[]{
            new Argument(){
                ArrayDimensions = default(Opc.Ua.ArrayOf<uint>),
                DataType = Opc.Ua.NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Description = Opc.Ua.LocalizedText.Null,
                Name = "Thumbprint",
                ValueRank = -1},
            new Argument(){
                ArrayDimensions = default(Opc.Ua.ArrayOf<uint>),
                DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris),
                Description = Opc.Ua.LocalizedText.Null,
                Name = "IsTrustedCertificate",
                ValueRank = -1
            }}), false);
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
    
    
    /// <summary>
    /// Mirrors AddCertificate's output list: an empty Argument array with dimension 0, but under
    /// its own id 973 and its own display-name key.
    /// </summary>
    internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_RemoveCertificate_OutputArguments(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.Argument>>.With<Opc.Ua.StructureBuilder<Opc.Ua.Argument>>(parent);
        variable.SymbolicName = /*OutputArguments*/"OutputArguments";
        variable.NodeId = Opc.Ua.NodeId.Create(973, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 973;
        variable.BrowseName = new Opc.Ua.QualifiedName(/*OutputArguments*/"OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new Opc.Ua.LocalizedText("TrustListType_RemoveCertificate_OutputArguments_(1)_DisplayName", string.Empty, /*OutputArguments*/"OutputArguments");
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        variable.ArrayDimensions = new uint[]{0};
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        variable.Historizing = false;
        variable.WrappedValue = Opc.Ua.Variant.FromStructure(Opc.Ua.ArrayOf.ToArrayOf(new Argument[]{}), false);
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
    
    
    /// <summary>
    /// Builds the default application group's CertificateTypes property as an empty one-dimensional
    /// array of NodeIds. It holds no Argument structures, so it uses VariantBuilder and
    /// Variant.From rather than the structure path of the argument lists.
    /// </summary>
    internal static Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.NodeId>> CreateDirectory_CertificateGroups_DefaultApplicationGroup_CertificateTypes(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var variable = Opc.Ua.PropertyState<Opc.Ua.ArrayOf<Opc.Ua.NodeId>>.With<Opc.Ua.VariantBuilder>(parent);
        variable.SymbolicName = /*CertificateTypes*/"CertificateTypes";
        variable.NodeId = Opc.Ua.NodeId.Create(648, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 648;
        variable.BrowseName = new Opc.Ua.QualifiedName(/*CertificateTypes*/"CertificateTypes", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new Opc.Ua.LocalizedText("CertificateGroupType_CertificateTypes_DisplayName", string.Empty, /*CertificateTypes*/"CertificateTypes");
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // Data type id 17 in the UA namespace goes with ValueRank 1 and the NodeId element type of
        // this PropertyState.
        variable.DataType = Opc.Ua.NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        variable.ArrayDimensions = new uint[]{0};
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        variable.Historizing = false;
        // The initial value is an empty NodeId array, not an unset value, which fits the 0 in
        // ArrayDimensions above.
        variable.WrappedValue = Opc.Ua.Variant.From(Opc.Ua.ArrayOf.Empty<Opc.Ua.NodeId>());
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
    
    
    /// <summary>
    /// Builds the DefaultHttpsGroup certificate-group object. It adds two references, builds its
    /// TrustList subtree and its CertificateTypes property through their factories, and applies the
    /// modelling rule last. Both children receive the new object as parent, so calling this one
    /// factory produces the whole HTTPS group subtree.
    /// </summary>
    internal static Opc.Ua.CertificateGroupState CreateDirectory_CertificateGroups_DefaultHttpsGroup(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        // @ lets the C# keyword object serve as a variable name.
        var @object = new Opc.Ua.CertificateGroupState(parent);
        @object.SymbolicName = /*DefaultHttpsGroup*/"DefaultHttpsGroup";
        @object.NodeId = Opc.Ua.NodeId.Create(649, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        // The type definition comes from the UA namespace (12555), while NodeId 649 is in the GDS
        // namespace.
        @object.TypeDefinitionId = Opc.Ua.NodeId.Create(12555, "http://opcfoundation.org/UA/", context.NamespaceUris);
        @object.BrowseName = new Opc.Ua.QualifiedName(/*DefaultHttpsGroup*/"DefaultHttpsGroup", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // The localization key is taken from CertificateGroupFolderType, not from the group's own
        // type.
        @object.DisplayName = new Opc.Ua.LocalizedText("CertificateGroupFolderType_DefaultHttpsGroup_DisplayName", string.Empty, /*DefaultHttpsGroup*/"DefaultHttpsGroup");
        @object.NumericId = 649;
        @object.WriteMask = Opc.Ua.AttributeWriteMask.None;
        @object.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        @object.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // EventNotifier 0 sets no notifier bits, so the object is not declared as an event source.
        @object.EventNotifier = 0;
        // Both references use reference type id 9006 with the direction flag false. They differ
        // only in their targets, 13225 and 19297, so one reference type links this group to two
        // nodes.
        @object.AddReference(Opc.Ua.NodeId.Create(9006, "http://opcfoundation.org/UA/", context.NamespaceUris), false, Opc.Ua.NodeId.Create(13225, "http://opcfoundation.org/UA/", context.NamespaceUris));
        @object.AddReference(Opc.Ua.NodeId.Create(9006, "http://opcfoundation.org/UA/", context.NamespaceUris), false, Opc.Ua.NodeId.Create(19297, "http://opcfoundation.org/UA/", context.NamespaceUris));
        // The trust list is built before the CertificateTypes property. Both receive this group as
        // parent and the caller's forInstance, and the child factories in this file mark their
        // nodes Mandatory under the same condition as the group.
        @object.CreateOrReplaceTrustList(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList(context,@object,forInstance), false);
        @object.CreateOrReplaceCertificateTypes(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_CertificateTypes(context,@object,forInstance), false);
        if (!forInstance)
        {
            @object.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return @object;
    }
    
    
    /// <summary>
    /// Builds the HTTPS group's trust list as a TrustListState and attaches its properties and
    /// methods, each from its own factory with this trust list as parent. The CreateOrReplace calls
    /// run in a fixed order: Size, Writable, UserWritable and OpenCount, then the file methods,
    /// LastUpdateTime, and finally the trust-list methods.
    /// </summary>
    internal static Opc.Ua.TrustListState CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var @object = new Opc.Ua.TrustListState(parent);
        @object.SymbolicName = /*TrustList*/"TrustList";
        @object.NodeId = Opc.Ua.NodeId.Create(650, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        @object.TypeDefinitionId = Opc.Ua.NodeId.Create(12522, "http://opcfoundation.org/UA/", context.NamespaceUris);
        @object.BrowseName = new Opc.Ua.QualifiedName(/*TrustList*/"TrustList", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        @object.DisplayName = new Opc.Ua.LocalizedText("CertificateGroupType_TrustList_DisplayName", string.Empty, /*TrustList*/"TrustList");
        @object.NumericId = 650;
        @object.WriteMask = Opc.Ua.AttributeWriteMask.None;
        @object.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        @object.ReferenceTypeId = Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
        @object.EventNotifier = 0;
        // Size, Writable and UserWritable come from the three factories at the end of this file,
        // which start them at 0, false and false.
        @object.CreateOrReplaceSize(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Size(context,@object,forInstance), false);
        @object.CreateOrReplaceWritable(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Writable(context,@object,forInstance), false);
        @object.CreateOrReplaceUserWritable(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_UserWritable(context,@object,forInstance), false);
        @object.CreateOrReplaceOpenCount(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenCount(context,@object,forInstance), false);
        @object.CreateOrReplaceOpen(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Open(context,@object,forInstance), false);
        @object.CreateOrReplaceClose(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Close(context,@object,forInstance), false);
        @object.CreateOrReplaceRead(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Read(context,@object,forInstance), false);
        @object.CreateOrReplaceWrite(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Write(context,@object,forInstance), false);
        @object.CreateOrReplaceGetPosition(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_GetPosition(context,@object,forInstance), false);
        @object.CreateOrReplaceSetPosition(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_SetPosition(context,@object,forInstance), false);
        @object.CreateOrReplaceLastUpdateTime(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_LastUpdateTime(context,@object,forInstance), false);
        @object.CreateOrReplaceOpenWithMasks(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_OpenWithMasks(context,@object,forInstance), false);
        // The HTTPS group gets its own CloseAndUpdate, AddCertificate and RemoveCertificate
        // factories. Reusing the default application group's ones above would produce nodes with
        // the same hard-coded NodeIds, such as 644 and 646.
        @object.CreateOrReplaceCloseAndUpdate(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_CloseAndUpdate(context,@object,forInstance), false);
        @object.CreateOrReplaceAddCertificate(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_AddCertificate(context,@object,forInstance), false);
        @object.CreateOrReplaceRemoveCertificate(context,CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_RemoveCertificate(context,@object,forInstance), false);
        // Mandatory only for a type declaration; the children above have already applied
        // forInstance themselves.
        if (!forInstance)
        {
            @object.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return @object;
    }
    
    
    /// <summary>
    /// Builds the trust list's Size property, a scalar unsigned 64-bit value that starts at 0,
    /// under id 651.
    /// </summary>
    internal static Opc.Ua.PropertyState<ulong> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Size(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        // Scalar properties are built with VariantBuilder, as CertificateTypes is, since their
        // values are not structures.
        var variable = Opc.Ua.PropertyState<ulong>.With<Opc.Ua.VariantBuilder>(parent);
        variable.SymbolicName = /*Size*/"Size";
        variable.NodeId = Opc.Ua.NodeId.Create(651, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 651;
        variable.BrowseName = new Opc.Ua.QualifiedName(/*Size*/"Size", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new Opc.Ua.LocalizedText("FileType_Size_DisplayName", string.Empty, /*Size*/"Size");
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = Opc.Ua.NodeId.Create(9, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // ValueRank -1 declares a scalar, unlike the argument lists' 1, so no ArrayDimensions is
        // set here.
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        variable.Historizing = false;
        // The cast makes the Variant hold a ulong, matching PropertyState<ulong>; an uncast 0
        // would be an int.
        variable.WrappedValue = Opc.Ua.Variant.From((ulong)0);
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
    
    
    /// <summary>
    /// Builds the trust list's Writable property, a scalar boolean starting at false, under id 652.
    /// Its data type id 1 is the one also used for IsTrustedCertificate and ApplyChangesRequired.
    /// </summary>
    internal static Opc.Ua.PropertyState<bool> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_Writable(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var variable = Opc.Ua.PropertyState<bool>.With<Opc.Ua.VariantBuilder>(parent);
        variable.SymbolicName = /*Writable*/"Writable";
        variable.NodeId = Opc.Ua.NodeId.Create(652, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 652;
        variable.BrowseName = new Opc.Ua.QualifiedName(/*Writable*/"Writable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new Opc.Ua.LocalizedText("FileType_Writable_DisplayName", string.Empty, /*Writable*/"Writable");
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        variable.Historizing = false;
        // Starts false; nothing in this factory sets it to anything else.
        variable.WrappedValue = Opc.Ua.Variant.From(false);
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
    
    
    /// <summary>
    /// Builds UserWritable like Writable, with the same data type, scalar rank and false start, but
    /// under id 653. The two are separate nodes, so a value set on one does not appear on the
    /// other.
    /// </summary>
    internal static Opc.Ua.PropertyState<bool> CreateDirectory_CertificateGroups_DefaultHttpsGroup_TrustList_UserWritable(this ISystemContext context,NodeState parent,bool forInstance = false)
    {
        var variable = Opc.Ua.PropertyState<bool>.With<Opc.Ua.VariantBuilder>(parent);
        variable.SymbolicName = /*UserWritable*/"UserWritable";
        variable.NodeId = Opc.Ua.NodeId.Create(653, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 653;
        variable.BrowseName = new Opc.Ua.QualifiedName(/*UserWritable*/"UserWritable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new Opc.Ua.LocalizedText("FileType_UserWritable_DisplayName", string.Empty, /*UserWritable*/"UserWritable");
        variable.WriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        variable.ReferenceTypeId = Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = Opc.Ua.NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0F;
        variable.Historizing = false;
        // The initial value is false, the same as Writable's.
        variable.WrappedValue = Opc.Ua.Variant.From(false);
        if (!forInstance)
        {
            variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }
        return variable;
    }
}
}
