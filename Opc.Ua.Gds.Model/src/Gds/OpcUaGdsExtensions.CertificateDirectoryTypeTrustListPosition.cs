/*
 * Builds the node objects for the trust-list file methods and properties under a certificate group
 * in the GDS address space. These are the GetPosition, SetPosition, OpenWithMasks and
 * CloseAndUpdate method nodes, their InputArguments and OutputArguments properties, and the
 * LastUpdateTime property. Each builder starts from a fixed numeric NodeId in the GDS namespace.
 * When forInstance is true and the parent's NodeId equals GDS node 141, it switches to a second
 * fixed id; for example, 529 becomes 632. Method builders call the matching argument builders, or
 * the CreateDirectory_ variants when the parent is node 141, and attach the results through
 * CreateOrReplaceInputArguments and CreateOrReplaceOutputArguments. Only type-level nodes
 * (forInstance false) receive the Mandatory modelling rule.
 */
using System;
using System.IO;
using Opc.Ua;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// A class that declares constants and extension methods for the GDS address space.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
#region Method Node Constructors
        /// <summary>
        /// Builds the GetPosition method node as a child of parent. Its NodeId starts as GDS 529
        /// and becomes GDS 632 only when forInstance is true, parent is non-null and parent.NodeId
        /// equals GDS node 141. So a call with forInstance false yields 529 together with the
        /// Mandatory modelling rule. The input and output argument properties are built and
        /// attached before the method is returned, so the caller receives the method with its
        /// arguments already in place.
        /// </summary>
        internal static GetPositionMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // parent may be null; every later read of parent.NodeId is guarded by a parent != null
            // check, so a null parent just selects the default ids and builders.
            GetPositionMethodState method = new GetPositionMethodState(parent);

            method.SymbolicName = "GetPosition";
            // NodeId.Create resolves the GDS namespace URI through context.NamespaceUris, so the
            // namespace index in the id depends on where that URI sits in the context's table, not
            // on a fixed number.
            method.NodeId = NodeId.Create(529u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            // The instance id applies only under node 141. This same three-part condition is
            // repeated before each later decision in every builder, so changing it means changing
            // every copy.
            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.NodeId = NodeId.Create(632u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // MethodDeclarationId refers to a node in the core UA namespace, not the GDS one, so
            // this method is tied to a declaration shared outside the GDS model.
            method.MethodDeclarationId = NodeId.Create(11590u, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        // GetIndexOrAppend adds the core UA URI to the table if it is missing, so building
	        // this node can grow context.NamespaceUris. The browse name is qualified by the UA
	        // namespace even though the NodeId is in the GDS namespace.
	        method.BrowseName = new QualifiedName("GetPosition", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        // The first argument is a lookup key for translated text, the locale is left empty,
	        // and the last argument is the text used as the display name.
	        method.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", string.Empty, "GetPosition");
	        // NumericId is 529 in both cases above, including when NodeId was switched to 632.
	        method.NumericId = 529u;
	        // Neither mask allows any attribute of the method node to be written, whether checked
	        // for all users or for the current user.
	        method.WriteMask = AttributeWriteMask.None;
	        method.UserWriteMask = AttributeWriteMask.None;
	        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags mark the method as callable, at the node level and at the user level.
            method.Executable = true;
            method.UserExecutable = true;

            if (forInstance && parent != null)
            {
                // Each block declares its own groupNodeId local; all copies resolve to the same id
                // for a given context.
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    // Under node 141 the input argument property comes from the CreateDirectory_
                    // builder, passing the method itself as parent.
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(context, method, true), false);
                }
                else
                {
                    // For an instance under any other parent, this file's input builder is used
                    // with forInstance forced to true, so the property gets no modelling rule.
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(context, method, true), false);
                }
            }
            else
            {
                // This branch runs when forInstance is false or parent is null. forInstance is
                // passed through, so a type-level build gives the argument property the Mandatory
                // rule, while forInstance true with a null parent does not.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(context, method, forInstance), false);
            }

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    // Output selection follows the same three cases as the input selection above;
                    // the property produced describes the single Position output.
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                // As with the inputs, forInstance is passed through unchanged when there is no
                // parent to compare with node 141.
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(context, method, forInstance), false);
            }
	        
	        // Only the type-level declaration carries the Mandatory modelling rule; instance nodes
	        // leave ModellingRuleId unset.
	        if (!forInstance)
	        {
		        method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return method;
        }
        /// <summary>
        /// Builds the InputArguments property that describes GetPosition's single input,
        /// FileHandle, a UInt32. Its NodeId is GDS 530, or GDS 633 when forInstance is true and
        /// parent's NodeId equals node 141. The property is read-only and holds a one-element
        /// Argument array.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property's value type, ArrayOf<Argument>, matches the Argument array assigned to
            // WrappedValue further down.
            PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            argument.SymbolicName = "InputArguments";
            // The default id 530 is used for type declarations and for instances under any parent
            // other than node 141.
            argument.NodeId = NodeId.Create(530u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    argument.NodeId = NodeId.Create(633u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // TypeDefinitionId is node 68 in the core UA namespace; every property built in this
            // file uses this same type definition.
            argument.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 530u;
            // As with the method, the browse name is qualified by the core UA namespace, and
            // GetIndexOrAppend may add that URI to the context's table.
            argument.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        argument.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
	        argument.WriteMask = AttributeWriteMask.None;
	        argument.UserWriteMask = AttributeWriteMask.None;
	        // Argument properties hang off their method through a HasProperty reference, whereas
	        // the methods themselves use HasComponent.
	        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        // OneDimension with ArrayDimensions {1} declares a one-dimensional array of length 1,
	        // matching the single FileHandle entry below. If an entry is added, the dimension must
	        // be raised as well, as SetPosition's builder does with {2}.
	        argument.ValueRank = ValueRanks.OneDimension;
	        argument.ArrayDimensions = new uint[]{1};
	        // Clients may read only the current value; no write or history access is granted, and
	        // Historizing is off.
	        argument.AccessLevel = AccessLevels.CurrentRead;
	        argument.UserAccessLevel = AccessLevels.CurrentRead;
	        argument.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
	        argument.Historizing = false;
	        // The value is the argument list wrapped as a structure Variant. Each Argument gives
	        // one parameter's name, data type and scalar rank, with default ArrayDimensions and a
	        // null description.
	        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    // FileHandle is a UInt32 scalar, the same type that OpenWithMasks returns as
                    // its output, so that returned handle can be passed here.
                    Name = "FileHandle", 
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, "http://opcfoundation.org/UA/", context.NamespaceUris), 
                    ValueRank = Opc.Ua.ValueRanks.Scalar, 
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
	        }), false);

	        // In this file, Specification is set only on the GetPosition and SetPosition argument
	        // properties; the OpenWithMasks and CloseAndUpdate argument builders leave it unset.
	        argument.Specification = "Part5";

	        // The modelling rule follows the same type-versus-instance rule as the method
	        // builders.
	        if (!forInstance)
	        {
		        argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return argument;
        }

        /// <summary>
        /// Builds GetPosition's OutputArguments property, which lists one output, Position, a
        /// UInt64. NodeId is GDS 531, or 634 under the same forInstance and node-141 condition used
        /// by the other builders. Apart from the ids, symbolic name and entry, it is set up exactly
        /// like the input property.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_GetPosition_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            argument.SymbolicName = "OutputArguments";
            argument.NodeId = NodeId.Create(531u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    // The instance id 634 follows the same offset as the other pairs: the default
                    // plus 103, as with 529 to 632 and 530 to 633.
                    argument.NodeId = NodeId.Create(634u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            argument.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 531u;
            argument.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        argument.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
	        argument.WriteMask = AttributeWriteMask.None;
	        argument.UserWriteMask = AttributeWriteMask.None;
	        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.ValueRank = ValueRanks.OneDimension; 
	        // {1} matches the single Position entry below.
	        argument.ArrayDimensions = new uint[]{1};
	        argument.AccessLevel = AccessLevels.CurrentRead;
	        argument.UserAccessLevel = AccessLevels.CurrentRead;
	        argument.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
	        argument.Historizing = false;
	        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    // Position is a UInt64 scalar, the same type SetPosition takes as its second
                    // input, so a value read here can be passed back unchanged.
                    Name = "Position",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
	        }), false);

	        // Specification is set here as on GetPosition's input property.
	        argument.Specification = "Part5";

	        if (!forInstance)
	        {
		        argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return argument;
        }
        /// <summary>
        /// Builds the SetPosition method node, whose NodeId is GDS 532, or 635 for an instance
        /// under node 141. Unlike GetPosition it has only input arguments. No OutputArguments
        /// property is created here, so the declared signature has no return values.
        /// </summary>
        internal static SetPositionMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            SetPositionMethodState method = new SetPositionMethodState(parent);

            method.SymbolicName = "SetPosition";
            // Default id 532; NumericId below keeps this value even when the instance id is
            // chosen.
            method.NodeId = NodeId.Create(532u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.NodeId = NodeId.Create(635u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // MethodDeclarationId is 11593 in the core UA namespace, distinct from GetPosition's
            // 11590, so each method points to its own declaration.
            method.MethodDeclarationId = NodeId.Create(11593u, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        method.BrowseName = new QualifiedName("SetPosition", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        // The display key uses the same FileType_ prefix as GetPosition's.
	        method.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", string.Empty, "SetPosition");
	        method.NumericId = 532u;
	        method.WriteMask = AttributeWriteMask.None;
	        method.UserWriteMask = AttributeWriteMask.None;
	        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // The input selection follows the same three cases as in the GetPosition builder: the
            // CreateDirectory_ variant under node 141, this file's builder with true for other
            // instances, and forInstance passed through otherwise.
            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(context, method, forInstance), false);
            }
	        
	        // There is no output step before this point, so the modelling rule is the last
	        // attribute set.
	        if (!forInstance)
	        {
		        method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return method;
        }
        /// <summary>
        /// Builds SetPosition's InputArguments with two entries in this order: FileHandle (UInt32),
        /// then Position (UInt64). Callers pass input values in the order of these entries, so
        /// swapping them changes which value is which. NodeId is GDS 533, or 636 for an instance
        /// under node 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_SetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            argument.SymbolicName = "InputArguments";
            argument.NodeId = NodeId.Create(533u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    // The instance id 636 keeps the default-plus-103 pattern seen in the other
                    // builders.
                    argument.NodeId = NodeId.Create(636u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            argument.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 533u;
            argument.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        argument.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
	        argument.WriteMask = AttributeWriteMask.None;
	        argument.UserWriteMask = AttributeWriteMask.None;
	        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.ValueRank = ValueRanks.OneDimension; 
	        // {2} matches the two Argument entries below, FileHandle and Position; this is the
	        // only argument property in this file with more than one entry.
	        argument.ArrayDimensions = new uint[]{2};
	        argument.AccessLevel = AccessLevels.CurrentRead;
	        argument.UserAccessLevel = AccessLevels.CurrentRead;
	        argument.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
	        argument.Historizing = false;
	        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    // The first entry is the handle, listed before the position as in the other
                    // FileHandle-taking methods.
                    Name = "FileHandle", 
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, "http://opcfoundation.org/UA/", context.NamespaceUris), 
                    ValueRank = Opc.Ua.ValueRanks.Scalar, 
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Argument() {
                    Name = "Position", 
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt64, "http://opcfoundation.org/UA/", context.NamespaceUris), 
                    ValueRank = Opc.Ua.ValueRanks.Scalar, 
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
	        }), false);

	        // Specification is set on both SetPosition and GetPosition argument properties.
	        argument.Specification = "Part5";

	        if (!forInstance)
	        {
		        argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return argument;
        }
        /// <summary>
        /// Builds the LastUpdateTime property as a read-only UtcTime scalar, with NodeId GDS 534,
        /// or 637 for an instance under node 141. Unlike the argument builders it holds a single
        /// DateTimeUtc rather than an Argument array. It therefore uses VariantBuilder and sets no
        /// ArrayDimensions.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_LastUpdateTime(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<DateTimeUtc> property = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

            property.SymbolicName = "LastUpdateTime";
            property.NodeId = NodeId.Create(534u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    // The instance id 637 is chosen under the same condition as in the method and
                    // argument builders.
                    property.NodeId = NodeId.Create(637u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            property.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 534 even when the instance id 637 was chosen.
            property.NumericId = 534u;
            property.BrowseName = new QualifiedName("LastUpdateTime", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        // The display key uses the TrustListType_ prefix, not the FileType_ prefix of
	        // GetPosition and SetPosition.
	        property.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", string.Empty, "LastUpdateTime");
	        property.WriteMask = AttributeWriteMask.None;
	        property.UserWriteMask = AttributeWriteMask.None;
	        property.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        // The data type is UtcTime from the core UA namespace, matching the DateTimeUtc value
	        // stored below.
	        property.DataType = NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        property.ValueRank = ValueRanks.Scalar; 
	        property.AccessLevel = AccessLevels.CurrentRead;
	        property.UserAccessLevel = AccessLevels.CurrentRead;
	        property.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
	        property.Historizing = false;
	        // The initial value is DateTimeUtc.MinValue, so readers see that value until it is
	        // replaced.
	        property.WrappedValue = Variant.From(DateTimeUtc.MinValue);

	        // The Mandatory rule is applied only when building the type-level node.
	        if (!forInstance)
	        {
		        property.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return property;
        }
        /// <summary>
        /// Builds the OpenWithMasks method node, whose NodeId is GDS 535, or 638 for an instance
        /// under node 141. It has one input, Masks, and one output, FileHandle. The returned handle
        /// is the value that GetPosition, SetPosition and CloseAndUpdate take as input.
        /// </summary>
        internal static OpenWithMasksMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            OpenWithMasksMethodState method = new OpenWithMasksMethodState(parent);

            method.SymbolicName = "OpenWithMasks";
            method.NodeId = NodeId.Create(535u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.NodeId = NodeId.Create(638u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // MethodDeclarationId is 12543 in the core UA namespace.
            method.MethodDeclarationId = NodeId.Create(12543u, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        method.BrowseName = new QualifiedName("OpenWithMasks", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        // Like LastUpdateTime, this display key uses the TrustListType_ prefix.
	        method.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", string.Empty, "OpenWithMasks");
	        method.NumericId = 535u;
	        method.WriteMask = AttributeWriteMask.None;
	        method.UserWriteMask = AttributeWriteMask.None;
	        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // The input selection uses the same three cases as the other method builders.
            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(context, method, forInstance), false);
            }

            // The output selection follows the same rule and yields the FileHandle description.
            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(context, method, forInstance), false);
            }
	        
	        // The modelling rule is set last, after both argument properties are attached.
	        if (!forInstance)
	        {
		        method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return method;
        }
        /// <summary>
        /// Builds OpenWithMasks' InputArguments, which has one UInt32 scalar named Masks. NodeId is
        /// GDS 536, or 639 for an instance under node 141. No Specification value is set, unlike
        /// the GetPosition and SetPosition argument properties.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            argument.SymbolicName = "InputArguments";
            argument.NodeId = NodeId.Create(536u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    // The instance id is chosen under the same condition as in every other builder
                    // here.
                    argument.NodeId = NodeId.Create(639u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            argument.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 536u;
            argument.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        argument.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
	        argument.WriteMask = AttributeWriteMask.None;
	        argument.UserWriteMask = AttributeWriteMask.None;
	        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.ValueRank = ValueRanks.OneDimension; 
	        // {1} matches the single Masks entry.
	        argument.ArrayDimensions = new uint[]{1};
	        argument.AccessLevel = AccessLevels.CurrentRead;
	        argument.UserAccessLevel = AccessLevels.CurrentRead;
	        argument.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
	        argument.Historizing = false;
	        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    // Masks is a single UInt32, so every mask value a caller passes must fit in 32
                    // bits.
                    Name = "Masks", 
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, "http://opcfoundation.org/UA/", context.NamespaceUris), 
                    ValueRank = Opc.Ua.ValueRanks.Scalar, 
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
	        }), false);

	        // With no Specification step, the modelling rule follows directly after the value.
	        if (!forInstance)
	        {
		        argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return argument;
        }

        /// <summary>
        /// Builds OpenWithMasks' OutputArguments, which has one UInt32 scalar named FileHandle.
        /// NodeId is GDS 537, or 640 for an instance under node 141.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_OpenWithMasks_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            argument.SymbolicName = "OutputArguments";
            argument.NodeId = NodeId.Create(537u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    // 640 is 537 plus 103, the same offset used by every default and instance id
                    // pair in this file.
                    argument.NodeId = NodeId.Create(640u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            argument.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 537u;
            argument.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        argument.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
	        argument.WriteMask = AttributeWriteMask.None;
	        argument.UserWriteMask = AttributeWriteMask.None;
	        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.ValueRank = ValueRanks.OneDimension; 
	        // {1} matches the single FileHandle output.
	        argument.ArrayDimensions = new uint[]{1};
	        argument.AccessLevel = AccessLevels.CurrentRead;
	        argument.UserAccessLevel = AccessLevels.CurrentRead;
	        argument.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
	        argument.Historizing = false;
	        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    // This output is declared with the same UInt32 type as the FileHandle inputs
                    // of the other methods, so the value returned here can be passed to them
                    // directly.
                    Name = "FileHandle", 
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, "http://opcfoundation.org/UA/", context.NamespaceUris), 
                    ValueRank = Opc.Ua.ValueRanks.Scalar, 
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
	        }), false);

	        // Specification is left unset here too; only the modelling rule depends on
	        // forInstance.
	        if (!forInstance)
	        {
		        argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return argument;
        }
        /// <summary>
        /// Builds the CloseAndUpdate method node, whose NodeId is GDS 538, or 641 for an instance
        /// under node 141. It takes FileHandle as input. Its output property comes from the
        /// matching OutputArguments builder, or from the CreateDirectory_ variant under node 141.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            CloseAndUpdateMethodState method = new CloseAndUpdateMethodState(parent);

            method.SymbolicName = "CloseAndUpdate";
            method.NodeId = NodeId.Create(538u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.NodeId = NodeId.Create(641u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            // MethodDeclarationId is 12546 in the core UA namespace.
            method.MethodDeclarationId = NodeId.Create(12546u, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        method.BrowseName = new QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        method.DisplayName = new LocalizedText("TrustListType_CloseAndUpdate_DisplayName", string.Empty, "CloseAndUpdate");
	        method.NumericId = 538u;
	        method.WriteMask = AttributeWriteMask.None;
	        method.UserWriteMask = AttributeWriteMask.None;
	        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // The input selection uses the same three cases as the other method builders.
            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(context, method, forInstance), false);
            }

            // Unlike SetPosition, CloseAndUpdate attaches an output property as well, chosen by
            // the same rule as its input.
            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(context, method, true), false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(context, method, true), false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_OutputArguments(context, method, forInstance), false);
            }
	        
	        // The modelling rule is applied only to the type-level declaration, as in every method
	        // builder above.
	        if (!forInstance)
	        {
		        method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        return method;
        }
        /// <summary>
        /// Builds CloseAndUpdate's InputArguments, a single FileHandle (UInt32), with NodeId GDS
        /// 539, or 642 for an instance under node 141. Like the OpenWithMasks argument builders, it
        /// leaves Specification unset.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_CertificateGroups_DefaultApplicationGroup_TrustList_CloseAndUpdate_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            argument.SymbolicName = "InputArguments";
            argument.NodeId = NodeId.Create(539u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                var groupNodeId = NodeId.Create(141u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);

                if (parent.NodeId.Equals(groupNodeId))
                {
                    // The instance id 642 follows the same default-plus-103 pattern.
                    argument.NodeId = NodeId.Create(642u, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }

            argument.TypeDefinitionId = NodeId.Create(68u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 539u;
            argument.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
	        argument.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
	        argument.WriteMask = AttributeWriteMask.None;
	        argument.UserWriteMask = AttributeWriteMask.None;
	        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
	        argument.ValueRank = ValueRanks.OneDimension; 
	        // {1} matches the one FileHandle entry below.
	        argument.ArrayDimensions = new uint[]{1};
	        argument.AccessLevel = AccessLevels.CurrentRead;
	        argument.UserAccessLevel = AccessLevels.CurrentRead;
	        argument.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
	        argument.Historizing = false;
	        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] {
                new Argument() {
                    // This handle has the same UInt32 type as OpenWithMasks' FileHandle output.
                    Name = "FileHandle", 
                    DataType = NodeId.Create(Opc.Ua.DataTypes.UInt32, "http://opcfoundation.org/UA/", context.NamespaceUris), 
                    ValueRank = Opc.Ua.ValueRanks.Scalar, 
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
	        }), false);

	        // The Mandatory rule is added only for the type-level build.
	        if (!forInstance)
	        {
		        argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
	        }

	        // When this builder is called from CloseAndUpdate's builder, the returned property is
	        // attached there through CreateOrReplaceInputArguments.
	        return argument;
        }
        #endregion
    }
}
