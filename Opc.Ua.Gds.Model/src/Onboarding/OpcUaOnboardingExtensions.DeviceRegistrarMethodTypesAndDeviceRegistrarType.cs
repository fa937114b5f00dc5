/*
 * Builds in-memory node states for the DeviceRegistrarType object type and for the argument
 * properties of its methods, as extension methods on an ISystemContext. Each builder fills in one
 * node's attributes from fixed numbers paired with a namespace URI, which are resolved against the
 * context's namespace table, and then returns the node; nothing is kept between calls.
 * CreateDeviceRegistrarType adds six method children in a fixed order, and the method builders
 * attach argument properties made by the property builders here. A forInstance flag is passed down
 * the whole chain: false gives type declarations marked Mandatory, and true gives instance nodes
 * with no modelling rule. Under a parent whose NodeId is Onboarding node 1344, some builders swap
 * in other NodeIds or other argument builders.
 */
using System;
using Opc.Ua;
using Opc.Ua.Types;
using Opc.Ua.Security.Certificates;
using Argument = Opc.Ua.Argument;
using OpcUa = Opc.Ua;

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Some standard extension methods used to manage NodeStates.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {
        #region PropertyState Creation Methods
        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateProvideIdentitiesMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created for the given parent, with its value typed as Argument
            // structures through the StructureBuilder type parameter; every attribute set below
            // starts from this fresh object.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // The NodeId is a number plus a namespace URI resolved through context.NamespaceUris,
            // so the resulting index follows however the server's namespace table is ordered
            // rather than being fixed in code.
            variable.NodeId = OpcUa.NodeId.Create(
                1256U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            // Every argument property in this file uses node 68 of the base namespace as its type
            // definition; only the NodeId, the array length and the argument list differ between
            // builders.
            variable.TypeDefinitionId = OpcUa.NodeId.Create(
                68U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // NumericId repeats the number used in the NodeId above (1256); if the NodeId is
            // renumbered, change both together.
            variable.NumericId = 1256U;
            // The BrowseName is placed in the base namespace, not the Onboarding one, so clients
            // find it under the standard InputArguments/OutputArguments name; GetIndexOrAppend
            // adds that URI to the table when it is missing instead of failing.
            variable.BrowseName = new OpcUa.QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Only the text is given; the key and the locale are empty, so this display name
            // carries no lookup key for translation.
            variable.DisplayName = new OpcUa.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            // With both write masks set to None, no attribute of this property is offered as
            // writable, for any user.
            variable.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            // The reference type (base node 46) is the one used to link this property to the
            // method that owns it.
            variable.ReferenceTypeId = OpcUa.NodeId.Create(
                46U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // The declared DataType (base node 296) must agree with the Argument records placed
            // into the value below.
            variable.DataType = OpcUa.NodeId.Create(
                296U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // ValueRank 1 makes the value a one-dimensional array, and ArrayDimensions {4} fixes
            // its length at the four Argument records below; adding or removing an argument means
            // changing this 4 as well.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)(new uint[] { (uint)4 });
            // Read-only for everyone: clients may read the current value but cannot change the
            // argument list.
            variable.AccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            // A sampling interval of zero and no history, because the value is a fixed list set
            // once at construction.
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The Argument records are stored in order, and that order is the position in which
            // each output value of a call is matched to its name and type.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument()
                    {
                        // Every entry here has ValueRank -1, a single value rather than an array,
                        // and a null Description; DataTypes come from the base or the Onboarding
                        // namespace, each resolved through the same namespace table.
                        Name = "SelectedIdentity",
                        DataType = OpcUa.NodeId.Create(
                            (uint)15,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "MatchingTicket",
                        DataType = OpcUa.NodeId.Create(
                            1165U,
                            "http://opcfoundation.org/UA/Onboarding/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "ApplicationId",
                        DataType = OpcUa.NodeId.Create(
                            (uint)17,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "SoftwareUpdateManager",
                        DataType = OpcUa.NodeId.Create(
                            1495U,
                            "http://opcfoundation.org/UA/Onboarding/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    }
                }), false);
            // Only a type declaration (forInstance false) is marked with the Mandatory modelling
            // rule; an instance copy leaves ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateUpdateSoftwareStatusMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Same construction as the other argument builders; what changes is the NodeId number
            // (1497), the length of 3 and the three arguments.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // Onboarding node 1497; NumericId below repeats this number and must stay equal to it.
            variable.NodeId = OpcUa.NodeId.Create(
                1497U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            variable.TypeDefinitionId = OpcUa.NodeId.Create(
                68U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1497U;
            variable.BrowseName = new OpcUa.QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new OpcUa.LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            // Base reference type 46, the same one every argument property in this file uses to
            // hang off its method.
            variable.ReferenceTypeId = OpcUa.NodeId.Create(
                46U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.DataType = OpcUa.NodeId.Create(
                296U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {3} declares exactly three entries, which matches
            // ProductInstanceUri, Status and SoftwareRevision below.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)(new uint[] { (uint)3 });
            variable.AccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The three records keep their order: position 0 is ProductInstanceUri, 1 is Status
            // and 2 is SoftwareRevision, and callers pass input values in that order.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument()
                    {
                        // ProductInstanceUri and SoftwareRevision share base DataType 12, while
                        // Status uses base DataType 1; all three are single values (ValueRank -1).
                        Name = "ProductInstanceUri",
                        DataType = OpcUa.NodeId.Create(
                            (uint)12,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "Status",
                        DataType = OpcUa.NodeId.Create(
                            (uint)1,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "SoftwareRevision",
                        DataType = OpcUa.NodeId.Create(
                            (uint)12,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    }
                }), false);
            // As with the other property builders, only the type declaration gets the Mandatory
            // rule; instances keep no ModellingRuleId.
            if (!forInstance)
            {
                variable.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRegisterDeviceEndpointMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input list for the endpoint registration method holds a single argument, so the
            // array length declared below is 1.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // Onboarding node 1258, also written to NumericId; keep the two numbers the same.
            variable.NodeId = OpcUa.NodeId.Create(
                1258U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            variable.TypeDefinitionId = OpcUa.NodeId.Create(
                68U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1258U;
            // BrowseName in the base namespace, matching every other argument property here,
            // whatever namespace the owning method lives in.
            variable.BrowseName = new OpcUa.QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new OpcUa.LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.ReferenceTypeId = OpcUa.NodeId.Create(
                46U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.DataType = OpcUa.NodeId.Create(
                296U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {1}: a one-entry array that holds only the
            // Application argument.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)(new uint[] { (uint)1 });
            variable.AccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The single record describes the one value a caller must supply.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument()
                    {
                        // Application is a single value (ValueRank -1) of base DataType 308; it is
                        // the only argument in this file that uses that type.
                        Name = "Application",
                        DataType = OpcUa.NodeId.Create(
                            308U,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    }
                }), false);
            // The Mandatory modelling rule is set only when building the declaration, not an
            // instance.
            if (!forInstance)
            {
                variable.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateGetManagersMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The output list for the managers query, again with a single entry.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // Onboarding node 1499, mirrored in NumericId.
            variable.NodeId = OpcUa.NodeId.Create(
                1499U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            variable.TypeDefinitionId = OpcUa.NodeId.Create(
                68U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1499U;
            variable.BrowseName = new OpcUa.QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new OpcUa.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.ReferenceTypeId = OpcUa.NodeId.Create(
                46U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.DataType = OpcUa.NodeId.Create(
                296U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // The outer ValueRank 1 and ArrayDimensions {1} count the argument records (one); they
            // say nothing about how many managers are returned.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)(new uint[] { (uint)1 });
            variable.AccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // One record describes the whole result: an array of manager values.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument()
                    {
                        // Managers is itself an array (ValueRank 1) of Onboarding DataType 1495;
                        // ArrayDimensions {0} gives that inner array no fixed length, so a result
                        // may hold any number of entries, including none.
                        Name = "Managers",
                        DataType = OpcUa.NodeId.Create(
                            1495U,
                            "http://opcfoundation.org/UA/Onboarding/",
                            context.NamespaceUris),
                        ValueRank = (int)1,
                        ArrayDimensions = (ArrayOf<uint>)(new uint[] { 0 }),
                        Description = OpcUa.LocalizedText.Null
                    }
                }), false);
            // As elsewhere, the Mandatory rule appears only on the declaration.
            if (!forInstance)
            {
                variable.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRegisterManagedApplicationMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The input list for the managed-application registration method, holding two
            // arguments.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // Onboarding node 1501, repeated in NumericId below.
            variable.NodeId = OpcUa.NodeId.Create(
                1501U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            variable.TypeDefinitionId = OpcUa.NodeId.Create(
                68U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1501U;
            variable.BrowseName = new OpcUa.QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new OpcUa.LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.ReferenceTypeId = OpcUa.NodeId.Create(
                46U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.DataType = OpcUa.NodeId.Create(
                296U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {2} matches the two records, Application and
            // ProtocolUri.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)(new uint[] { (uint)2 });
            variable.AccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Order matters: a caller passes Application first and ProtocolUri second.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument()
                    {
                        // Application's DataType is node 1 of the GDS namespace, so resolving it
                        // depends on the GDS URI in context.NamespaceUris, unlike the other
                        // arguments in this file, which use the base or the Onboarding namespace.
                        Name = "Application",
                        DataType = OpcUa.NodeId.Create(
                            (uint)1,
                            "http://opcfoundation.org/UA/GDS/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "ProtocolUri",
                        DataType = OpcUa.NodeId.Create(
                            (uint)23751,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    }
                }), false);
            // Declaration-only Mandatory rule, the same as the other builders.
            if (!forInstance)
            {
                variable.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateRegisterManagedApplicationMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The output list for the managed-application registration method: one value is
            // returned.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // Onboarding node 1502, mirrored in NumericId.
            variable.NodeId = OpcUa.NodeId.Create(
                1502U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            variable.TypeDefinitionId = OpcUa.NodeId.Create(
                68U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.NumericId = 1502U;
            variable.BrowseName = new OpcUa.QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new OpcUa.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.ReferenceTypeId = OpcUa.NodeId.Create(
                46U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.DataType = OpcUa.NodeId.Create(
                296U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {1}: a one-entry argument list.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)(new uint[] { (uint)1 });
            variable.AccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The single record describes the value returned to the caller.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument()
                    {
                        // ApplicationId is a single value of base DataType 17, the same type and
                        // name as the third ProvideIdentities output.
                        Name = "ApplicationId",
                        DataType = OpcUa.NodeId.Create(
                            (uint)17,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    }
                }), false);
            // Only the declaration gets the Mandatory modelling rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }
        #endregion

        #region ObjectTypeState Creation Methods
        /// <summary>
        /// Creates a new DeviceRegistrarType.
        /// </summary>
        internal static BaseObjectTypeState CreateDeviceRegistrarType(this ISystemContext context, bool forInstance = false)
        {
            // The object type node is built here, and then its method children are attached in
            // order.
            BaseObjectTypeState type = new BaseObjectTypeState();
            type.SymbolicName = "DeviceRegistrarType";
            // Onboarding node 1259; unlike the argument properties, the type's BrowseName below
            // also lives in the Onboarding namespace.
            type.NodeId = OpcUa.NodeId.Create(
                1259U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            type.BrowseName = new OpcUa.QualifiedName(
                "DeviceRegistrarType",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // Unlike the argument properties, this display name carries a lookup key, so a
            // localized text can replace the plain text "DeviceRegistrarType".
            type.DisplayName = new OpcUa.LocalizedText(
                "DeviceRegistrarType_DisplayName",
                string.Empty,
                "DeviceRegistrarType");
            type.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            type.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            // The supertype is base node 58; this sets the type's place in the type hierarchy.
            type.SuperTypeId = OpcUa.NodeId.Create(
                58U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // The type is concrete, so objects can be created directly from it.
            type.IsAbstract = false;
            // The specification label is stored as given, as a plain string attribute.
            type.Specification = "Part21";
            // Each child builder gets this type as its parent and the same forInstance flag, so
            // the whole subtree is built either as declarations or as instance nodes; children are
            // added in this order, ProvideIdentities first and Administration last.
            type.AddChild(CreateDeviceRegistrarType_ProvideIdentities(
                context,
                type,
                forInstance));
            // UpdateSoftwareStatus is the second child; its builder attaches only input arguments.
            type.AddChild(CreateDeviceRegistrarType_UpdateSoftwareStatus(
                context,
                type,
                forInstance));
            // RegisterDeviceEndpoint is the third child.
            type.AddChild(CreateDeviceRegistrarType_RegisterDeviceEndpoint(
                context,
                type,
                forInstance));
            // GetManagers is the fourth child.
            type.AddChild(CreateDeviceRegistrarType_GetManagers(
                context,
                type,
                forInstance));
            // RegisterManagedApplication is the fifth child.
            type.AddChild(CreateDeviceRegistrarType_RegisterManagedApplication(
                context,
                type,
                forInstance));
            // Administration is added last of the six children.
            type.AddChild(CreateDeviceRegistrarType_Administration(
                context,
                type,
                forInstance));
            // Only the declaration is flagged as part of the type hierarchy; an instance-mode
            // build leaves IsPartOfTypeHierarchy untouched.
            if (!forInstance)
            {
                type.IsPartOfTypeHierarchy = true;
            }
            return type;
        }

        /// <summary>
        /// Creates a new ProvideIdentities.
        /// </summary>
        internal static ProvideIdentitiesMethodState CreateDeviceRegistrarType_ProvideIdentities(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method node is created for the given parent; a null parent is accepted here, and
            // the checks below guard every later access to parent.NodeId.
            ProvideIdentitiesMethodState method = new ProvideIdentitiesMethodState(parent);
            method.SymbolicName = "ProvideIdentities";
            // The default NodeId is Onboarding node 1260, the declaration's own id.
            method.NodeId = OpcUa.NodeId.Create(
                1260U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            // The parent null check comes first, so parent.NodeId is never read when no parent was
            // given.
            if (forInstance && (parent != null))
            {
                // Example: forInstance true and a parent with NodeId Onboarding 1344 gives the
                // method NodeId 1345; with any other parent, or when forInstance is false, it
                // stays 1260.
                if (parent.NodeId.Equals(OpcUa.NodeId.Create(1344U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.NodeId = OpcUa.NodeId.Create(1345U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId stays 1260 in every case, so an instance that received NodeId
            // 1345 still points back to the declaration it was copied from.
            method.MethodDeclarationId = OpcUa.NodeId.Create(
                1260U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            // The method's BrowseName is in the Onboarding namespace, while its argument
            // properties browse in the base namespace.
            method.BrowseName = new OpcUa.QualifiedName(
                "ProvideIdentities",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new OpcUa.LocalizedText(
                "DeviceRegistrarType_ProvideIdentities_DisplayName",
                string.Empty,
                "ProvideIdentities");
            // NumericId stays 1260 even when the NodeId was switched to 1345 above.
            method.NumericId = 1260U;
            method.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            method.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            // Reference type base 47 links the method to its parent, unlike base 46, which the
            // argument properties use.
            method.ReferenceTypeId = OpcUa.NodeId.Create(
                47U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // Both flags are set to true at construction, so the method is marked callable for
            // every user until something changes them.
            method.Executable = true;
            method.UserExecutable = true;
            // Three cases choose the input-argument builder: instance under parent 1344 uses the
            // DeviceRegistrar_ variant with true; instance under another parent uses the
            // DeviceRegistrarType variant with true; otherwise the DeviceRegistrarType variant
            // gets forInstance. Example: forInstance true with a null parent lands in the else
            // branch and still passes true.
            if (forInstance && (parent != null))
            {
                if (parent.NodeId.Equals(OpcUa.NodeId.Create(1344U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // The DeviceRegistrar_-prefixed builder is used only in the
                    // instance-under-1344 case.
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateDeviceRegistrar_ProvideIdentities_InputArguments(context, method, true),
                        false);
                }
                else
                {
                    // An instance under any other parent reuses the type's input builder, with
                    // forInstance true so that no modelling rule is set.
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateDeviceRegistrarType_ProvideIdentities_InputArguments(context, method, true),
                        false);
                }
            }
            else
            {
                // Reached for declarations and for instances without a parent; forInstance is
                // passed through unchanged.
                method.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarType_ProvideIdentities_InputArguments(context, method, forInstance),
                    false);
            }
            // The output arguments are chosen with the same three-way test as the inputs, so both
            // properties always come from the same family of builders.
            if (forInstance && (parent != null))
            {
                if (parent.NodeId.Equals(OpcUa.NodeId.Create(1344U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // The DeviceRegistrar_-prefixed output builder is used only under parent 1344
                    // in instance mode.
                    method.CreateOrReplaceOutputArguments(
                        context,
                        CreateDeviceRegistrar_ProvideIdentities_OutputArguments(context, method, true),
                        false);
                }
                else
                {
                    // An instance under any other parent uses the type's output builder, with
                    // true.
                    method.CreateOrReplaceOutputArguments(
                        context,
                        CreateDeviceRegistrarType_ProvideIdentities_OutputArguments(context, method, true),
                        false);
                }
            }
            else
            {
                // Declarations and parentless instances use the type's output builder with the
                // caller's flag.
                method.CreateOrReplaceOutputArguments(
                    context,
                    CreateDeviceRegistrarType_ProvideIdentities_OutputArguments(context, method, forInstance),
                    false);
            }
            // After the output property is attached, the property returned by this call gets its
            // Value set to the four records below in every branch; keep this list identical to the
            // one in CreateDeviceRegistrarType_ProvideIdentities_OutputArguments.
            method.CreateOrReplaceOutputArguments(context, (BaseInstanceState)null, false).Value = ArrayOf.ToArrayOf<Argument>(new Argument[]
            {
                new Argument()
                {
                    // The same four outputs in the same order: SelectedIdentity (base 15),
                    // MatchingTicket (Onboarding 1165), ApplicationId (base 17) and
                    // SoftwareUpdateManager (Onboarding 1495), all single values.
                    Name = "SelectedIdentity",
                    DataType = OpcUa.NodeId.Create(
                        (uint)15,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = (int)-1,
                    ArrayDimensions = default,
                    Description = OpcUa.LocalizedText.Null
                },
                new Argument()
                {
                    Name = "MatchingTicket",
                    DataType = OpcUa.NodeId.Create(
                        1165U,
                        "http://opcfoundation.org/UA/Onboarding/",
                        context.NamespaceUris),
                    ValueRank = (int)-1,
                    ArrayDimensions = default,
                    Description = OpcUa.LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ApplicationId",
                    DataType = OpcUa.NodeId.Create(
                        (uint)17,
                        "http://opcfoundation.org/UA/",
                        context.NamespaceUris),
                    ValueRank = (int)-1,
                    ArrayDimensions = default,
                    Description = OpcUa.LocalizedText.Null
                },
                new Argument()
                {
                    Name = "SoftwareUpdateManager",
                    DataType = OpcUa.NodeId.Create(
                        1495U,
                        "http://opcfoundation.org/UA/Onboarding/",
                        context.NamespaceUris),
                    ValueRank = (int)-1,
                    ArrayDimensions = default,
                    Description = OpcUa.LocalizedText.Null
                }
            });
            // The method gets the Mandatory rule only as part of the type declaration.
            if (!forInstance)
            {
                method.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return method;
        }

        /// <summary>
        /// Creates a new ProvideIdentities InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_ProvideIdentities_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created under the given parent, which here is normally the method
            // node passed in by the method builder.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "InputArguments";
            // The default id is Onboarding node 1261.
            variable.NodeId = OpcUa.NodeId.Create(
                1261U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            // The parent null check comes before reading parent.NodeId.
            if (forInstance && (parent != null))
            {
                // Example: in instance mode with a parent whose NodeId is Onboarding 1344 the id
                // becomes 1346; any other parent, or declaration mode, keeps 1261.
                if (parent.NodeId.Equals(OpcUa.NodeId.Create(1344U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = OpcUa.NodeId.Create(1346U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = OpcUa.NodeId.Create(
                68U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // NumericId stays 1261 whichever NodeId was chosen above.
            variable.NumericId = 1261U;
            variable.BrowseName = new OpcUa.QualifiedName(
                "InputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new OpcUa.LocalizedText(string.Empty, string.Empty, "InputArguments");
            variable.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.ReferenceTypeId = OpcUa.NodeId.Create(
                46U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.DataType = OpcUa.NodeId.Create(
                296U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {3} declares the three input records Identities,
            // Issuers and Tickets.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)(new uint[] { (uint)3 });
            variable.AccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Input order is Identities, Issuers, Tickets; callers must pass their values in that
            // order.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument()
                    {
                        // All three inputs are arrays (ValueRank 1) with ArrayDimensions {0}, so
                        // any count is allowed, including empty; Identities and Issuers use base
                        // DataType 15, and Tickets uses base DataType 25726.
                        Name = "Identities",
                        DataType = OpcUa.NodeId.Create(
                            (uint)15,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)1,
                        ArrayDimensions = (ArrayOf<uint>)(new uint[] { 0 }),
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "Issuers",
                        DataType = OpcUa.NodeId.Create(
                            (uint)15,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)1,
                        ArrayDimensions = (ArrayOf<uint>)(new uint[] { 0 }),
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "Tickets",
                        DataType = OpcUa.NodeId.Create(
                            (uint)25726,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)1,
                        ArrayDimensions = (ArrayOf<uint>)(new uint[] { 0 }),
                        Description = OpcUa.LocalizedText.Null
                    }
                }), false);
            // Declaration-only Mandatory rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Creates a new ProvideIdentities OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_ProvideIdentities_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The output property for ProvideIdentities, built in the same way as the input
            // property above.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = "OutputArguments";
            // The default id is Onboarding 1262; the parent-1344 instance case below switches it
            // to 1347.
            variable.NodeId = OpcUa.NodeId.Create(
                1262U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            // parent is checked for null before its NodeId is read.
            if (forInstance && (parent != null))
            {
                // Example: instance mode under parent NodeId 1344 gives NodeId 1347; otherwise
                // 1262 is kept.
                if (parent.NodeId.Equals(OpcUa.NodeId.Create(1344U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = OpcUa.NodeId.Create(1347U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            variable.TypeDefinitionId = OpcUa.NodeId.Create(
                68U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // NumericId remains 1262 even after the NodeId was switched to 1347.
            variable.NumericId = 1262U;
            variable.BrowseName = new OpcUa.QualifiedName(
                "OutputArguments",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new OpcUa.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            variable.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            variable.ReferenceTypeId = OpcUa.NodeId.Create(
                46U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            variable.DataType = OpcUa.NodeId.Create(
                296U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // ValueRank 1 with ArrayDimensions {4} matches the four output records below.
            variable.ValueRank = 1;
            variable.ArrayDimensions = (ArrayOf<uint>)(new uint[] { (uint)4 });
            variable.AccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.UserAccessLevel = (byte)OpcUa.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // These four records must stay in step with the list in
            // CreateProvideIdentitiesMethodType_OutputArguments and the Value assigned in
            // CreateDeviceRegistrarType_ProvideIdentities, since all three describe the same
            // outputs.
            variable.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf<Argument>(
                new Argument[]
                {
                    new Argument()
                    {
                        // SelectedIdentity is a single value of base DataType 15, the same type as
                        // each entry of the Identities input array.
                        Name = "SelectedIdentity",
                        DataType = OpcUa.NodeId.Create(
                            (uint)15,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "MatchingTicket",
                        DataType = OpcUa.NodeId.Create(
                            1165U,
                            "http://opcfoundation.org/UA/Onboarding/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "ApplicationId",
                        DataType = OpcUa.NodeId.Create(
                            (uint)17,
                            "http://opcfoundation.org/UA/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    },
                    new Argument()
                    {
                        Name = "SoftwareUpdateManager",
                        DataType = OpcUa.NodeId.Create(
                            1495U,
                            "http://opcfoundation.org/UA/Onboarding/",
                            context.NamespaceUris),
                        ValueRank = (int)-1,
                        ArrayDimensions = default,
                        Description = OpcUa.LocalizedText.Null
                    }
                }), false);
            // Only the declaration receives the Mandatory rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return variable;
        }

        /// <summary>
        /// Creates a new UpdateSoftwareStatus.
        /// </summary>
        internal static UpdateSoftwareStatusMethodState CreateDeviceRegistrarType_UpdateSoftwareStatus(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Built like ProvideIdentities, but this builder attaches input arguments only; no
            // output-argument property is created for this method here.
            UpdateSoftwareStatusMethodState method = new UpdateSoftwareStatusMethodState(parent);
            method.SymbolicName = "UpdateSoftwareStatus";
            // The default NodeId is Onboarding 1503, and the parent-1344 instance case switches it
            // to 1510.
            method.NodeId = OpcUa.NodeId.Create(
                1503U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            // The parent null check guards the NodeId comparison that follows.
            if (forInstance && (parent != null))
            {
                // Example: instance mode under parent NodeId 1344 gives 1510; every other case
                // keeps 1503.
                if (parent.NodeId.Equals(OpcUa.NodeId.Create(1344U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    method.NodeId = OpcUa.NodeId.Create(1510U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId is always 1503, linking any instance copy back to the
            // declaration.
            method.MethodDeclarationId = OpcUa.NodeId.Create(
                1503U,
                "http://opcfoundation.org/UA/Onboarding/",
                context.NamespaceUris);
            method.BrowseName = new OpcUa.QualifiedName(
                "UpdateSoftwareStatus",
                context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new OpcUa.LocalizedText(
                "DeviceRegistrarType_UpdateSoftwareStatus_DisplayName",
                string.Empty,
                "UpdateSoftwareStatus");
            // NumericId stays 1503 even when the NodeId became 1510.
            method.NumericId = 1503U;
            method.WriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            method.UserWriteMask = ((OpcUa.AttributeWriteMask)OpcUa.AttributeWriteMask.None);
            // Base reference type 47, the same one used for ProvideIdentities.
            method.ReferenceTypeId = OpcUa.NodeId.Create(
                47U,
                "http://opcfoundation.org/UA/",
                context.NamespaceUris);
            // Marked executable for everyone at construction time.
            method.Executable = true;
            method.UserExecutable = true;
            // The same three-way choice as ProvideIdentities: the DeviceRegistrar_ builder under
            // parent 1344 in instance mode, the type's builder with true for other instance
            // parents, and otherwise the type's builder with forInstance.
            if (forInstance && (parent != null))
            {
                if (parent.NodeId.Equals(OpcUa.NodeId.Create(1344U, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // The DeviceRegistrar_-prefixed input builder is used only for an instance
                    // under parent 1344.
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateDeviceRegistrar_UpdateSoftwareStatus_InputArguments(context, method, true),
                        false);
                }
                else
                {
                    // An instance under any other parent gets the type's input list, built without
                    // a modelling rule.
                    method.CreateOrReplaceInputArguments(
                        context,
                        CreateDeviceRegistrarType_UpdateSoftwareStatus_InputArguments(context, method, true),
                        false);
                }
            }
            else
            {
                // Declarations, and instances with a null parent, pass forInstance straight
                // through.
                method.CreateOrReplaceInputArguments(
                    context,
                    CreateDeviceRegistrarType_UpdateSoftwareStatus_InputArguments(context, method, forInstance),
                    false);
            }
            // The method is marked Mandatory only when the type declaration is being built.
            if (!forInstance)
            {
                method.ModellingRuleId = new OpcUa.NodeId((uint)OpcUa.Objects.ModellingRule_Mandatory);
            }
            return method;
        }
        #endregion
    }
}
