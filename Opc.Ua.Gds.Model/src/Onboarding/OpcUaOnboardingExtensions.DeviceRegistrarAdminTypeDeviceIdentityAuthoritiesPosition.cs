/*
 * Builds, as extension methods on ISystemContext, address-space nodes for file-style members under
 * DeviceIdentityAuthorities: the Write input-argument property, the GetPosition and SetPosition
 * methods with their argument properties, a LastUpdateTime property, and the OpenWithMasks method
 * with its input arguments. Every builder assigns a default NodeId in the Onboarding namespace,
 * replaces it with a fixed instance id when forInstance is set and the parent's NodeId is 1265 or
 * 1350, then fills in browse name, type, access and value attributes. The method builders attach
 * argument properties by calling argument builders, chosen by the same parent-id test. Only
 * declaration copies, built with forInstance false, get the Mandatory modelling rule.
 */
using System;
using System.Collections.Immutable;
using System.IO;
using Opc.Ua;

namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
        /// <summary>
        /// Builds the InputArguments property for Write as a read-only one-dimensional array of two
        /// Argument descriptions, FileHandle (UInt32) followed by Data (ByteString), owned by
        /// parent.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Write_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The StructureBuilder<Argument> factory matches the ArrayOf<Argument> value assigned
            // below; parent becomes the owner of the new property.
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Default id 1235 stays when forInstance is false, when parent is null, or when the
            // parent's id is neither of the two ids tested below.
            node.NodeId = Opc.Ua.NodeId.Create(1235u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // The instance id depends on the parent's current NodeId, so the parent must already
            // carry its final id when this runs. Otherwise the test fails and the node keeps 1235.
            if (forInstance && parent != null)
            {
                // Example: forInstance true under a parent with Onboarding id 1265 gives 1325, and
                // under 1350 gives 1410. Throughout this file an instance id is the default plus
                // 90 under 1265 and plus 175 under 1350.
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1325u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1410u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // The type definition, reference type and data type come from the base UA namespace,
            // while the node's own ids live in the Onboarding namespace.
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 1235 even when NodeId was changed to 1325 or 1410 above, so the
            // declaration and both instance copies report the same NumericId.
            node.NumericId = 1235u;
            // GetIndexOrAppend registers the base UA namespace URI in the context's table when it
            // is absent, so the browse name always gets a valid index for this context.
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            // With both write masks at None and access limited to CurrentRead below, clients can
            // read the argument list but cannot change any attribute of it.
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank OneDimension together with ArrayDimensions {2} declares exactly the two
            // entries placed in the value. Adding or removing an argument requires changing this
            // length too.
            node.ValueRank = ValueRanks.OneDimension;
            node.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // Entry order matters because method arguments are matched by position, so FileHandle
            // must stay first and Data second.
            node.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                	new Opc.Ua.Argument[] {
                        new Opc.Ua.Argument() { 
                            Name = "FileHandle", 
                            DataType = Opc.Ua.DataTypeIds.UInt32, 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default(ArrayOf<uint>), 
                            Description = LocalizedText.Null 
                        },
                        new Opc.Ua.Argument() { 
                            Name = "Data", 
                            DataType = Opc.Ua.DataTypeIds.ByteString, 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default(ArrayOf<uint>), 
                            Description = LocalizedText.Null 
                        }}), false);
            // Marks this argument property with the Part5 specification label.
            node.Specification = "Part5";
            // Only the declaration copy carries the Mandatory modelling rule. Instance copies are
            // returned without one.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
        /// <summary>
        /// Builds the GetPosition method node and attaches its InputArguments and OutputArguments.
        /// The parent-id test runs three times: once for the method's own NodeId, once to pick the
        /// input builder and once to pick the output builder.
        /// </summary>
        internal static GetPositionMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The method state is owned by parent, but its argument properties are created with
            // this method node as their parent further down.
            GetPositionMethodState node = new GetPositionMethodState(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.GetPosition;
            // Default id 1236, replaced by 1326 under parent 1265 or by 1411 under parent 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1236u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1326u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1411u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // MethodDeclarationId is a fixed identifier in the base UA namespace. It is the same
            // for the declaration and every instance copy this builder returns.
            node.MethodDeclarationId = Opc.Ua.NodeId.Create(11590u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.GetPosition, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display name carries the key FileType_GetPosition_DisplayName, with the
            // GetPosition browse name as its text.
            node.DisplayName = new LocalizedText("FileType_GetPosition_DisplayName", "", Opc.Ua.BrowseNames.GetPosition);
            // NumericId stays 1236 even when NodeId was replaced for an instance.
            node.NumericId = 1236u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            // HasComponent links the method to its parent, whereas the argument properties built
            // in this file use HasProperty.
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both executable flags are true on every copy this builder returns, declaration and
            // instance alike.
            node.Executable = true;
            node.UserExecutable = true;
            // Each branch passes the new method node, not the original parent, to the argument
            // builder. Any parent-id test inside that builder therefore sees the method's id, not
            // 1265 or 1350.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Under parent 1265 the input property comes from the
                    // DeviceRegistrarType_Administration builder rather than the AdminType builder
                    // in this file.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Under parent 1350 the input property comes from the
                    // DeviceRegistrar_Administration builder.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_InputArguments(context, node, true), false);
                }
                else
                {
                    // Parent set but neither known id: the local builder runs with forInstance
                    // true. It compares the method's id 1236 with 1265 and 1350, finds no match,
                    // keeps id 1237 and adds no modelling rule.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition_InputArguments(context, node, true), false);
                }
            }
            else
            {
                // Reached when forInstance is false or parent is null, and forInstance is passed
                // through. A declaration gets id 1237 plus the Mandatory rule. A parentless
                // instance gets 1237 without the rule.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition_InputArguments(context, node, forInstance), false);
            }
            // The output property is chosen by a second, separate parent-id test, run after the
            // inputs have been attached.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition_OutputArguments(context, node, true), false);
                }
                else
                {
                    // Parent set but neither known id: the local output builder keeps its default
                    // id 1238, because the method node it receives is neither 1265 nor 1350.
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition_OutputArguments(context, node, true), false);
                }
            }
            else
            {
                // Declaration or parentless case. forInstance decides whether the output property
                // gets the Mandatory rule.
                node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition_OutputArguments(context, node, forInstance), false);
            }
            // The Mandatory rule is set last, after both argument properties, and only for the
            // declaration copy.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
        /// <summary>
        /// Builds GetPosition's input list: one FileHandle argument of type UInt32 in a one-element
        /// read-only array.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Default 1237, replaced by 1327 under 1265 or 1412 under 1350. When GetPosition calls
            // this builder, the parent is the method node, so these branches match only if that
            // node itself carries one of those two ids.
            node.NodeId = Opc.Ua.NodeId.Create(1237u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1327u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1412u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 1237 regardless of which NodeId was chosen.
            node.NumericId = 1237u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // A single dimension of length 1 matches the one FileHandle entry.
            node.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The value holds only the handle argument; GetPosition's result is described by the
            // separate output property.
            node.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                	new Opc.Ua.Argument[] {
                        new Opc.Ua.Argument() { 
                            Name = "FileHandle", 
                            DataType = Opc.Ua.DataTypeIds.UInt32, 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default(ArrayOf<uint>), 
                            Description = LocalizedText.Null 
                        }}), false);
            node.Specification = "Part5";
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
        /// <summary>
        /// Builds GetPosition's output list: a single Position argument of type UInt64 in a
        /// read-only array.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Default 1238, replaced by 1328 under parent 1265 or 1413 under parent 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1238u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1328u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1413u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 1238 on instance copies as well.
            node.NumericId = 1238u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.OutputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single Position entry in the value.
            node.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // Position is described as UInt64, covering the full unsigned 64-bit range. The
            // builder describes only the type and sets no bound.
            node.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                	new Opc.Ua.Argument[] {
                        new Opc.Ua.Argument() { 
                            Name = "Position", 
                            DataType = Opc.Ua.DataTypeIds.UInt64, 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default(ArrayOf<uint>), 
                            Description = LocalizedText.Null 
                        }}), false);
            node.Specification = "Part5";
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
        /// <summary>
        /// Builds the SetPosition method node. It follows GetPosition's pattern for its own id and
        /// input arguments, but attaches no OutputArguments property.
        /// </summary>
        internal static SetPositionMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_SetPosition(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Owned by parent. The input property is created with this method node as its parent.
            SetPositionMethodState node = new SetPositionMethodState(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.SetPosition;
            // Default 1239, replaced by 1329 under 1265 or 1414 under 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1239u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1329u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1414u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // A different fixed base-namespace declaration id from GetPosition's; it is shared by
            // all copies of SetPosition.
            node.MethodDeclarationId = Opc.Ua.NodeId.Create(11593u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.SetPosition, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("FileType_SetPosition_DisplayName", "", Opc.Ua.BrowseNames.SetPosition);
            node.NumericId = 1239u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both executable flags are true on every returned copy.
            node.Executable = true;
            node.UserExecutable = true;
            // Same three-way choice as GetPosition. The chosen builder receives the method node as
            // its parent.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Under parent 1265 the DeviceRegistrarType_Administration builder supplies
                    // the input property.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Under parent 1350 the DeviceRegistrar_Administration builder supplies the
                    // input property.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition_InputArguments(context, node, true), false);
                }
                else
                {
                    // The local builder compares the method id 1239 with 1265 and 1350, finds no
                    // match, and keeps its default id 1240 without a modelling rule.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_SetPosition_InputArguments(context, node, true), false);
                }
            }
            else
            {
                // Declaration or parentless case. Passing forInstance through gives a declaration
                // both id 1240 and the Mandatory rule.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_SetPosition_InputArguments(context, node, forInstance), false);
            }
            // The modelling rule is applied only to the declaration copy, after the inputs are
            // attached.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
        /// <summary>
        /// Builds SetPosition's input list with two entries in call order: FileHandle (UInt32),
        /// then Position (UInt64).
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_SetPosition_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Default 1240, replaced by 1330 under 1265 or 1415 under 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1240u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1330u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1415u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 1240 whichever NodeId was set.
            node.NumericId = 1240u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // Length 2 matches the two Argument entries; it must change if an argument is added or
            // removed.
            node.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 });
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // Callers supply arguments by position, so the handle must come before the position.
            node.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                	new Opc.Ua.Argument[] {
                        new Opc.Ua.Argument() { 
                            Name = "FileHandle", 
                            DataType = Opc.Ua.DataTypeIds.UInt32, 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default(ArrayOf<uint>), 
                            Description = LocalizedText.Null 
                        },
                        new Opc.Ua.Argument() { 
                            Name = "Position", 
                            DataType = Opc.Ua.DataTypeIds.UInt64, 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default(ArrayOf<uint>), 
                            Description = LocalizedText.Null 
                        }}), false);
            node.Specification = "Part5";
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
        /// <summary>
        /// Builds a read-only scalar LastUpdateTime property of type UtcTime, starting at
        /// DateTimeUtc.MinValue.
        /// </summary>
        internal static PropertyState<DateTimeUtc> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_LastUpdateTime(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Uses the VariantBuilder factory, while the argument properties in this file use
            // StructureBuilder<Argument>.
            PropertyState<DateTimeUtc> node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.LastUpdateTime;
            // Default 1241, replaced by 1331 under parent 1265 or 1416 under parent 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1241u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1331u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1416u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 1241 for declaration and instance copies alike.
            node.NumericId = 1241u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.LastUpdateTime, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display name carries the key TrustListType_LastUpdateTime_DisplayName, with the
            // browse name as its text.
            node.DisplayName = new LocalizedText("TrustListType_LastUpdateTime_DisplayName", "", Opc.Ua.BrowseNames.LastUpdateTime);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // UtcTime comes from the base UA namespace. The value rank is scalar, so no
            // ArrayDimensions are set.
            node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.Scalar;
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            // The starting value is DateTimeUtc.MinValue; nothing in this builder changes it
            // afterwards.
            node.WrappedValue = Variant.From(DateTimeUtc.MinValue);
            // As elsewhere, the Mandatory rule is attached only when building the declaration.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
        /// <summary>
        /// Builds the OpenWithMasks method with InputArguments and OutputArguments, choosing each
        /// argument builder by the same parent-id test used for GetPosition.
        /// </summary>
        internal static OpenWithMasksMethodState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Owned by parent. Its argument properties are created with this method node as their
            // parent.
            OpenWithMasksMethodState node = new OpenWithMasksMethodState(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.OpenWithMasks;
            // Default 1244, replaced by 1334 under 1265 or 1419 under 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1244u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1334u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1419u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            // A fixed base-namespace declaration id, shared by every copy of this method.
            node.MethodDeclarationId = Opc.Ua.NodeId.Create(12543u, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OpenWithMasks, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display name carries the key TrustListType_OpenWithMasks_DisplayName, with the
            // browse name as its text.
            node.DisplayName = new LocalizedText("TrustListType_OpenWithMasks_DisplayName", "", Opc.Ua.BrowseNames.OpenWithMasks);
            node.NumericId = 1244u;
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;
            // Input selection: 1265 and 1350 go to the Administration builders; any other parent
            // goes to the local builder with forInstance true.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(context, node, true), false);
                }
                else
                {
                    // The local builder compares the method id 1244 with 1265 and 1350, finds no
                    // match, and keeps its default id 1245 without a modelling rule.
                    node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(context, node, true), false);
                }
            }
            else
            {
                // Declaration or parentless case. A declaration gets id 1245 and the Mandatory
                // rule.
                node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(context, node, forInstance), false);
            }
            // The output property is chosen by a separate parent-id test, run after the inputs are
            // attached.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(context, node, true), false);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(context, node, true), false);
                }
                else
                {
                    // Parent set but neither known id: the output builder gets the method node and
                    // forInstance true.
                    node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(context, node, true), false);
                }
            }
            else
            {
                // Declaration or parentless case for the outputs, with forInstance passed through.
                node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks_OutputArguments(context, node, forInstance), false);
            }
            // The Mandatory rule goes only on the declaration copy, set after both argument
            // properties.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
        /// <summary>
        /// Builds OpenWithMasks's input list: one Masks argument of type UInt32 in a read-only
        /// array.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> node = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Default 1245, replaced by 1335 under 1265 or 1420 under 1350.
            node.NodeId = Opc.Ua.NodeId.Create(1245u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1335u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(Opc.Ua.NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    node.NodeId = Opc.Ua.NodeId.Create(1420u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }
            node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 1245 regardless of the NodeId chosen.
            node.NumericId = 1245u;
            node.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            node.WriteMask = AttributeWriteMask.None;
            node.UserWriteMask = AttributeWriteMask.None;
            node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = ValueRanks.OneDimension;
            // Length 1 matches the single Masks entry.
            node.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 });
            node.AccessLevel = AccessLevels.CurrentRead;
            node.UserAccessLevel = AccessLevels.CurrentRead;
            node.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            node.Historizing = false;
            node.WrappedValue = Variant.FromStructure(
                ArrayOf.ToArrayOf(
                	new Opc.Ua.Argument[] {
                        new Opc.Ua.Argument() { 
                            // Masks is described only as a scalar UInt32; this builder does not
                            // define which bit values are meaningful.
                            Name = "Masks", 
                            DataType = Opc.Ua.DataTypeIds.UInt32, 
                            ValueRank = ValueRanks.Scalar, 
                            ArrayDimensions = default(ArrayOf<uint>), 
                            Description = LocalizedText.Null 
                        }}), false);
            // The Mandatory rule is added only when the property is built for the type
            // declaration.
            if (!forInstance)
            {
                node.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            return node;
        }
    }
}
