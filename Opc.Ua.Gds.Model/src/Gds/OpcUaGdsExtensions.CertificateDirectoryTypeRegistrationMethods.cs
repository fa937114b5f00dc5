/*
 * Builds the node states for four methods of a certificate directory type (FindApplications,
 * RegisterApplication, UpdateApplication and UnregisterApplication) and for their InputArguments
 * and OutputArguments properties, as extension methods on ISystemContext. Each method creator
 * makes a method node, sets its fixed ids through context.NamespaceUris, and then attaches
 * argument properties made by the property creators further down. When forInstance is true and the
 * parent's NodeId equals GDS node 141, it attaches properties from the Directory_* creators
 * instead. The forInstance flag separates a type declaration, which keeps the 1000xxx ids and gets
 * the Mandatory modelling rule, from an instance, which gets no modelling rule and may take a
 * parent-specific id. The only state the helpers share is the context's namespace table, to which
 * GetIndexOrAppend can add a URI.
 */
using System;
using System.Xml.Serialization;
using Opc.Ua;
using Opc.Ua.Gds;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Helper methods for managing the OPC UA model.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region FindApplicationsMethodState Methods
        /// <summary>
        /// Creates the FindApplications method node under parent. The node is a type declaration
        /// when forInstance is false and an instance when it is true. Passing null for parent is
        /// allowed by the checks below, which then leave the default id and take the else branches.
        /// </summary>
        internal static FindApplicationsMethodState CreateCertificateDirectoryType_FindApplications(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created with its parent before any attribute is set, so the later
            // argument creators can receive it as their own parent.
            FindApplicationsMethodState instance = new FindApplicationsMethodState(parent);
            instance.SymbolicName = "FindApplications";
            // The default id is GDS numeric 1000024. Its namespace index is resolved from the
            // context's table, so the same numeric id can map to a different index in another
            // server's table.
            instance.NodeId = NodeId.Create(1000024, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The id is replaced only for an instance placed directly under GDS node 141. Checking
            // parent for null first keeps parent.NodeId from being read on a null parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    // Example: forInstance true and parent id GDS 141 gives this node GDS 143.
                    // forInstance false, or any other parent, keeps GDS 1000024.
                    instance.NodeId = NodeId.Create(143, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // Links this node to its method declaration, GDS 15, whatever NodeId was chosen above.
            instance.MethodDeclarationId = NodeId.Create(15, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The method's BrowseName is qualified with the GDS namespace. GetIndexOrAppend adds
            // that URI to the context's table if it is not already there, so this call can change
            // the table.
            instance.BrowseName = new QualifiedName("FindApplications", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            // The first argument is a lookup key for translated text; "FindApplications" is the
            // text used with it, and the locale is left empty.
            instance.DisplayName = new LocalizedText("DirectoryType_FindApplications_DisplayName", "", "FindApplications");
            // NumericId stays 1000024 even when the NodeId was switched to 143 above.
            instance.NumericId = 1000024;
            // Zero masks leave no attribute of the method writable through the address space, for
            // any user.
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            // Sets the reference type that links this method to its parent. It uses a fixed id in
            // the core UA namespace.
            instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are true, so the node can be called by any user that the server's other
            // checks allow.
            instance.Executable = true;
            instance.UserExecutable = true;
            // The 141-parent test is repeated here instead of reusing the earlier result. The
            // Directory_* creator is always given true, while the other creator receives the
            // caller's forInstance unchanged.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceInputArguments(context, CreateDirectory_FindApplications_InputArguments(context, instance, true), false);
            }
            else
            {
                // The new method node, not parent, becomes the argument property's parent, so that
                // property's own 141 check looks at the method's NodeId.
                instance.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_FindApplications_InputArguments(context, instance, forInstance), false);
            }
            // Output arguments follow the same choice as the input arguments above, so a node
            // under GDS 141 gets both property sets from the Directory_* creators.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceOutputArguments(context, CreateDirectory_FindApplications_OutputArguments(context, instance, true), false);
            }
            else
            {
                // In the type declaration case this attaches the OutputArguments property built
                // below, with id GDS 1000026.
                instance.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_FindApplications_OutputArguments(context, instance, forInstance), false);
            }
            // The output-arguments property returned here then gets its Value set to a one-element
            // Argument array, whichever creator built it above. The single Applications entry is a
            // one-dimensional array of GDS data type 1, and the 0 in ArrayDimensions sets no fixed
            // length.
            instance.CreateOrReplaceOutputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Applications",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = (ArrayOf<uint>)new uint[]{0},
                    Description = LocalizedText.Null
                } });
            // Only a type declaration is marked Mandatory. An instance keeps no modelling rule,
            // because the rule applies to the type model and not to the created object.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region CertificateDirectoryType_FindApplications_InputArguments Methods
        /// <summary>
        /// Creates the InputArguments property for FindApplications under parent, with the same
        /// forInstance and parent-id rules as the method creator.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_FindApplications_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created through a builder bound to the Argument structure and
            // attached to parent, before its attributes are set.
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1000025, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // Example: forInstance true and parent id GDS 141 gives GDS 144. Otherwise the
            // property keeps GDS 1000025.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(144, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // The type definition and the reference, data type and browse-name ids below come from
            // the core UA namespace, not the GDS one.
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000025;
            // Unlike the method's BrowseName, this one is qualified with the core UA namespace.
            // GetIndexOrAppend adds that URI to the table if it is missing.
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display text is set with an empty key and locale, so no translation is looked
            // up.
            instance.DisplayName = new LocalizedText("", "", "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            // One dimension of length 1 matches the single Argument placed in the value below. If
            // arguments are added, this length no longer matches the value.
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            // Both levels allow only reading the current value, so clients can read the argument
            // list but not change it.
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            // A zero sampling interval and no history mark this as a fixed value that is neither
            // sampled nor recorded.
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The value holds one scalar argument, ApplicationUri, with a core UA data type. Its
            // ArrayDimensions is left at default because a scalar has no dimensions.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "ApplicationUri",
                    DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            // As for the method node, only the type declaration gets the Mandatory rule.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region CertificateDirectoryType_FindApplications_OutputArguments Methods
        /// <summary>
        /// Creates the OutputArguments property for FindApplications. It follows the InputArguments
        /// pattern, with ids GDS 1000026 by default and GDS 145 under a GDS 141 parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_FindApplications_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "OutputArguments";
            instance.NodeId = NodeId.Create(1000026, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(145, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000026;
            instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "OutputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            // Length 1 counts the Argument entries in the value, not the length of the
            // Applications result array.
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The single output, Applications, matches the value that the method creator writes
            // after attaching this property. It is a one-dimensional array of GDS data type 1, and
            // its open length is marked by the 0 dimension.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Applications",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.OneDimension,
                    ArrayDimensions = (ArrayOf<uint>)new uint[]{0},
                    Description = LocalizedText.Null
                } }), false);
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region RegisterApplicationMethodState Methods
        /// <summary>
        /// Creates the RegisterApplication method node. Compared with FindApplications it adds
        /// access restrictions, role permissions and one extra reference, and it sets the
        /// input-argument value after attaching the argument properties.
        /// </summary>
        internal static RegisterApplicationMethodState CreateCertificateDirectoryType_RegisterApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            RegisterApplicationMethodState instance = new RegisterApplicationMethodState(parent);
            instance.SymbolicName = "RegisterApplication";
            instance.NodeId = NodeId.Create(1000027, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    // Example: forInstance true and parent id GDS 141 gives GDS 146. Otherwise the
                    // node keeps GDS 1000027, and NumericId below stays 1000027 in both cases.
                    instance.NodeId = NodeId.Create(146, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // Links this node to its method declaration, GDS 18.
            instance.MethodDeclarationId = NodeId.Create(18, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.BrowseName = new QualifiedName("RegisterApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            instance.DisplayName = new LocalizedText("DirectoryType_RegisterApplication_DisplayName", "", "RegisterApplication");
            instance.NumericId = 1000027;
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            // Under the OPC UA access restriction rules, SigningRequired lets the method be called
            // only over a session with signed messages.
            instance.AccessRestrictions = AccessRestrictionType.SigningRequired;
            // Two role entries, one in the core UA namespace and one in the GDS namespace, both
            // get the same permission bits. Their namespace indexes come from GetIndexOrAppend,
            // which can add either URI to the table.
            instance.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                    new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = 4097 },
                    new RolePermissionType() { RoleId = new NodeId(1661, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")), Permissions = 4097 }
                };
            // Adds one forward reference (isInverse false) from this method. Its reference type is
            // a fixed core UA id and its target is the fixed GDS id 26.
            instance.AddReference(NodeId.Create(41, "http://opcfoundation.org/UA/", context.NamespaceUris), false, NodeId.Create(26, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris));
            // Same selection as FindApplications: a node under GDS 141 takes its input and output
            // properties from the Directory_* creators, and every other node takes them from the
            // creators below.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceInputArguments(context, CreateDirectory_RegisterApplication_InputArguments(context, instance, true), false);
            }
            else
            {
                instance.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_RegisterApplication_InputArguments(context, instance, forInstance), false);
            }
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceOutputArguments(context, CreateDirectory_RegisterApplication_OutputArguments(context, instance, true), false);
            }
            else
            {
                instance.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_RegisterApplication_OutputArguments(context, instance, forInstance), false);
            }
            // Whichever creator built the input property, its Value is then set to one scalar
            // argument, Application, of GDS data type 1. This matches the CertificateDirectoryType
            // input creator below.
            instance.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } });
            // Only the type declaration is marked Mandatory.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region CertificateDirectoryType_RegisterApplication_InputArguments Methods
        /// <summary>
        /// Creates the InputArguments property for RegisterApplication, with ids GDS 1000028 by
        /// default and GDS 147 under a GDS 141 parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_RegisterApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1000028, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(147, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000028;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the one Application argument in the value below.
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The single input is a scalar Application of GDS data type 1, the same entry the
            // method creator writes after attaching this property.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region CertificateDirectoryType_RegisterApplication_OutputArguments Methods
        /// <summary>
        /// Creates the OutputArguments property for RegisterApplication, with ids GDS 1000029 by
        /// default and GDS 148 under a GDS 141 parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_RegisterApplication_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "OutputArguments";
            instance.NodeId = NodeId.Create(1000029, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(148, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000029;
            instance.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "OutputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The single output, ApplicationId, is a scalar with a core UA data type. The method
            // creator does not overwrite this value afterwards, unlike the input list.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region UpdateApplicationMethodState Methods
        /// <summary>
        /// Creates the UpdateApplication method node. It has the same access restrictions and role
        /// permissions as RegisterApplication, but no extra reference and no output arguments.
        /// </summary>
        internal static UpdateApplicationMethodState CreateCertificateDirectoryType_UpdateApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            UpdateApplicationMethodState instance = new UpdateApplicationMethodState(parent);
            instance.SymbolicName = "UpdateApplication";
            instance.NodeId = NodeId.Create(1000030, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    // Example: forInstance true and parent id GDS 141 gives GDS 200. Otherwise the
                    // node keeps GDS 1000030.
                    instance.NodeId = NodeId.Create(200, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // Links this node to its method declaration, GDS 188.
            instance.MethodDeclarationId = NodeId.Create(188, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.BrowseName = new QualifiedName("UpdateApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            instance.DisplayName = new LocalizedText("DirectoryType_UpdateApplication_DisplayName", "", "UpdateApplication");
            instance.NumericId = 1000030;
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            // As with RegisterApplication, only sessions with signed messages may call this
            // method, and the same two role entries follow.
            instance.AccessRestrictions = AccessRestrictionType.SigningRequired;
            instance.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                    new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = 4097 },
                    new RolePermissionType() { RoleId = new NodeId(1661, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")), Permissions = 4097 }
                };
            // Only input arguments are attached. This method creator adds no OutputArguments
            // property.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceInputArguments(context, CreateDirectory_UpdateApplication_InputArguments(context, instance, true), false);
            }
            else
            {
                instance.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_UpdateApplication_InputArguments(context, instance, forInstance), false);
            }
            // The input property's Value is then set to one scalar Application argument of GDS
            // data type 1, whether a Directory_* creator or the creator below built it.
            instance.CreateOrReplaceInputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } });
            // Only the type declaration is marked Mandatory.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region CertificateDirectoryType_UpdateApplication_InputArguments Methods
        /// <summary>
        /// Creates the InputArguments property for UpdateApplication, with ids GDS 1000031 by
        /// default and GDS 201 under a GDS 141 parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_UpdateApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1000031, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(201, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000031;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The single input is a scalar Application of GDS data type 1, the same entry the
            // method creator writes after attaching this property.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "Application",
                    DataType = NodeId.Create(1, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region UnregisterApplicationMethodState Methods
        /// <summary>
        /// Creates the UnregisterApplication method node. Like UpdateApplication it carries signing
        /// restrictions and two role entries, and it has only input arguments.
        /// </summary>
        internal static UnregisterApplicationMethodState CreateCertificateDirectoryType_UnregisterApplication(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            UnregisterApplicationMethodState instance = new UnregisterApplicationMethodState(parent);
            instance.SymbolicName = "UnregisterApplication";
            instance.NodeId = NodeId.Create(1000032, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    // Example: forInstance true and parent id GDS 141 gives GDS 149. Otherwise the
                    // node keeps GDS 1000032.
                    instance.NodeId = NodeId.Create(149, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            // Links this node to its method declaration, GDS 21.
            instance.MethodDeclarationId = NodeId.Create(21, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            instance.BrowseName = new QualifiedName("UnregisterApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/"));
            instance.DisplayName = new LocalizedText("DirectoryType_UnregisterApplication_DisplayName", "", "UnregisterApplication");
            instance.NumericId = 1000032;
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.Executable = true;
            instance.UserExecutable = true;
            // Only sessions with signed messages may call this method, and the same two role
            // entries as in RegisterApplication and UpdateApplication follow.
            instance.AccessRestrictions = AccessRestrictionType.SigningRequired;
            instance.RolePermissions = (ArrayOf<RolePermissionType>)new RolePermissionType[] {
                    new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/")), Permissions = 4097 },
                    new RolePermissionType() { RoleId = new NodeId(1661, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/GDS/")), Permissions = 4097 }
                };
            // Unlike the other three method creators, this one does not rewrite the input-argument
            // value after attaching the property, so the chosen creator's value stays as it was
            // built.
            if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
            {
                instance.CreateOrReplaceInputArguments(context, CreateDirectory_UnregisterApplication_InputArguments(context, instance, true), false);
            }
            else
            {
                instance.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_UnregisterApplication_InputArguments(context, instance, forInstance), false);
            }
            // Only the type declaration is marked Mandatory.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

        #region CertificateDirectoryType_UnregisterApplication_InputArguments Methods
        /// <summary>
        /// Creates the InputArguments property for UnregisterApplication, with ids GDS 1000033 by
        /// default and GDS 150 under a GDS 141 parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_UnregisterApplication_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> instance = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            instance.SymbolicName = "InputArguments";
            instance.NodeId = NodeId.Create(1000033, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(141, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris)))
                {
                    instance.NodeId = NodeId.Create(150, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
                }
            }
            instance.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.NumericId = 1000033;
            instance.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            instance.DisplayName = new LocalizedText("", "", "InputArguments");
            instance.WriteMask = (AttributeWriteMask)0;
            instance.UserWriteMask = (AttributeWriteMask)0;
            instance.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            instance.ValueRank = ValueRanks.OneDimension;
            instance.ArrayDimensions = (ArrayOf<uint>)new uint[]{1};
            instance.AccessLevel = AccessLevels.CurrentRead;
            instance.UserAccessLevel = AccessLevels.CurrentRead;
            instance.MinimumSamplingInterval = 0;
            instance.Historizing = false;
            // The single input, ApplicationId, is a scalar with the same core UA data type as
            // RegisterApplication's output. The value from RegisterApplication's output therefore
            // has the same type as this input.
            instance.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] { new Argument() {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = ValueRanks.Scalar,
                    ArrayDimensions = default(ArrayOf<uint>),
                    Description = LocalizedText.Null
                } }), false);
            // Only the type declaration is marked Mandatory.
            if (!forInstance) { instance.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory; }
            return instance;
        }
        #endregion

    }
}
