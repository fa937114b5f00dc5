/*
 * Builds the address-space nodes for the GetCertificates, GetTrustList and GetCertificateStatus
 * methods of the certificate directory type, the InputArguments and OutputArguments properties
 * that describe their parameters, and the OutputArguments property of GetCertificateGroups. Each
 * builder creates one node under the given parent, fills its identity, type, access and value
 * attributes, and returns it. The method builders call the argument builders, so each returned
 * method already holds its argument properties. With forInstance false the nodes are type
 * declarations and get a modelling rule. With forInstance true they are instance nodes, and under
 * the Directory object their NodeIds switch to Directory-specific ids.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    /// <summary>
    /// Auto generated extension methods.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificateGroups_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The property is created under parent with an array of Argument structures as its
            // value type; the caller decides where the returned node is attached.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // The NodeId starts as the type-level id and is replaced below only for an instance
            // under the Directory object. Ids are resolved against context.NamespaceUris, so the
            // numeric id is placed in this server's index for the GDS namespace.
            variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.CertificateDirectoryType_GetCertificateGroups_OutputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            // The pattern binds nodeId only when parent is non-null and has a NodeId. With a null
            // parent, or for a type declaration, the type-level id set above stays in place.
            if (forInstance && parent?.NodeId is { } nodeId)
            {
                // The Directory object's id is built from the same namespace table on each call,
                // so both sides of the comparison use the same namespace index.
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.Directory_GetCertificateGroups_OutputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            // Marks the node as a PropertyType variable, the type definition every argument-list
            // property in this file uses.
            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypeIds.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId keeps the type-level number even when the NodeId was switched to the
            // Directory id above.
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificateGroups_OutputArguments;
            // The browse name is qualified by the core OPC UA namespace, not the GDS one.
            // GetIndexOrAppend adds that namespace URI to the table when it is absent, so this
            // call can grow context.NamespaceUris.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // Empty key and locale leave a display name made only of the browse name text, with no
            // translation key.
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            // Zero write masks make no attribute writable, and the access levels below allow only
            // reading the current value.
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypeIds.Argument, Namespaces.OpcUa, context.NamespaceUris);
            // OneDimension with ArrayDimensions {1} declares an array of exactly one Argument,
            // which matches the single entry built below; adding or removing an argument means
            // changing this length as well.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            // An indeterminate sampling interval and no history fit a value that is set once here
            // and does not change.
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Indeterminate;
            variable.Historizing = false;
            // The single output, CertificateGroupIds, is a one-dimensional NodeId array;
            // ArrayDimensions {0} on it leaves its length unspecified.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
                new Argument() {
                Name = "CertificateGroupIds", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, Description = LocalizedText.Null
            },
            ]));

            // Only type declarations get a modelling rule. Mandatory requires every instance of
            // the type to carry this property, and instance nodes leave ModellingRuleId unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }


        internal static GetCertificatesMethodState CreateCertificateDirectoryType_GetCertificates(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // The method node is created first so it can be passed as the parent of its argument
            // properties further down.
            var method = new GetCertificatesMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.GetCertificates;
            // Starts from the type-level method id; an instance under the Directory object gets
            // the Directory-specific id instead.
            method.NodeId = NodeId.Create(Opc.Ua.Gds.MethodIds.CertificateDirectoryType_GetCertificates, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            // A null parent or a parent without a NodeId skips the switch, so the type-level id is
            // kept even when forInstance is true.
            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    method.NodeId = NodeId.Create(Opc.Ua.Gds.MethodIds.Directory_GetCertificates, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            // MethodDeclarationId is set to the type's declaration regardless of which NodeId was
            // chosen above. This lets the Directory instance method be traced back to the
            // declaration it implements.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Gds.MethodIds.CertificateDirectoryType_GetCertificates, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
            // Unlike the argument properties, the method's browse name is qualified by the GDS
            // namespace, appended to the table if missing.
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.GetCertificates, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
            // The first argument is a key for looking up translated display names; the browse name
            // is the fallback text.
            method.DisplayName = new LocalizedText("CertificateDirectoryType_GetCertificates_DisplayName", string.Empty, Opc.Ua.BrowseNames.GetCertificates);
            // NumericId stays the type-level method number on instances as well.
            method.NumericId = Opc.Ua.Gds.Methods.CertificateDirectoryType_GetCertificates;
            // No attribute of the method node can be written by clients.
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            // Methods hang off their object through HasComponent, while the argument properties
            // use HasProperty.
            method.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasComponent, Namespaces.OpcUa, context.NamespaceUris);
            // Executable and UserExecutable allow the method to be called at all; which sessions
            // may call it is narrowed by the role permissions that follow.
            method.Executable = true;
            method.UserExecutable = true;
            // Calls must come over a channel that is at least signed.
            method.AccessRestrictions = AccessRestrictionType.SigningRequired;
            // Anonymous sessions may only browse the method, while the role whose numeric id is
            // 1680 in the GDS namespace may browse and call it. That role id is resolved through
            // the namespace table like the node ids.
            method.RolePermissions =
            [
                new RolePermissionType { RoleId = Opc.Ua.ObjectIds.WellKnownRole_Anonymous, Permissions = (uint)PermissionType.Browse },
                new RolePermissionType { RoleId = NodeId.Create(1680u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) },
            ];

            // Input arguments are chosen three ways: an instance under the Directory object uses
            // the Directory builder; any other instance with a parent NodeId calls the type
            // builder with forInstance true; a declaration, or an instance whose parent has no
            // NodeId, passes forInstance through unchanged.
            if (forInstance && parent?.NodeId is { } nodeId1)
            {
                if (nodeId1.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    // The method itself is passed as the property's parent, and
                    // CreateOrReplaceInputArguments attaches the result, replacing any
                    // InputArguments child the method already has.
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_GetCertificates_InputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
                else
                {
                    // Passing forInstance true here keeps the property free of a modelling rule,
                    // as an instance child should be.
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_GetCertificates_InputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
            }
            else
            {
                // For a declaration this yields a Mandatory property with the type-level NodeId.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_GetCertificates_InputArguments(context, method, forInstance), assignInstanceNodeIds: false);
            }

            // Output arguments follow the same three-way choice as the inputs; keep both blocks in
            // step when changing either one.
            if (forInstance && parent?.NodeId is { } nodeId2)
            {
                if (nodeId2.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetCertificates_OutputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
                else
                {
                    // Instance outside the Directory object: type-level output property without a
                    // modelling rule.
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_GetCertificates_OutputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
            }
            else
            {
                // Declaration path: the output property gets the type-level id and a Mandatory
                // rule.
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_GetCertificates_OutputArguments(context, method, forInstance), assignInstanceNodeIds: false);
            }

            // GetCertificates is Optional on the type, so instances need not carry it; the other
            // two methods in this file are Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
            }

            return method;
        }


        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificates_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Property for the GetCertificates inputs, created under the method node passed as
            // parent.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // Type-level id by default; the Directory-specific id applies only when forInstance is
            // true and the parent's NodeId is the Directory object id.
            variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.CertificateDirectoryType_GetCertificates_InputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.Directory_GetCertificates_InputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypeIds.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificates_InputArguments;
            // Standard InputArguments browse name in the core namespace, which may be appended to
            // the namespace table here.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypeIds.Argument, Namespaces.OpcUa, context.NamespaceUris);
            // ArrayDimensions {2} matches the two entries below, ApplicationId and
            // CertificateGroupId; the count and the list must change together.
            variable.ValueRank = ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Indeterminate;
            variable.Historizing = false;
            // Both inputs are scalar NodeIds, so their ArrayDimensions stay default: a scalar has
            // no array shape.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
                new Argument() {
                Name = "ApplicationId", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
                new Argument() {
                Name = "CertificateGroupId", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
            ]));

            // Declarations get Mandatory so that every GetCertificates method carries its input
            // description.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }


        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificates_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Property for the GetCertificates outputs, built the same way as its input
            // counterpart.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.CertificateDirectoryType_GetCertificates_OutputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    // Directory instances use their own output-arguments id; NumericId below still
                    // holds the type-level number.
                    variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.Directory_GetCertificates_OutputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypeIds.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificates_OutputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypeIds.Argument, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // {2} matches the two outputs below: CertificateTypeIds and Certificates.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Indeterminate;
            variable.Historizing = false;
            // Both outputs are one-dimensional arrays of unspecified length, one of NodeIds and
            // one of ByteString certificates.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
                new Argument() {
                Name = "CertificateTypeIds", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, Description = LocalizedText.Null
            },
                new Argument() {
                Name = "Certificates", DataType = NodeId.Create(DataTypeIds.ByteString, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.OneDimension, ArrayDimensions = new uint[] { 0 }, Description = LocalizedText.Null
            },
            ]));

            // Only the declaration carries a modelling rule; instances leave it unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }


        internal static GetTrustListMethodState CreateCertificateDirectoryType_GetTrustList(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Same construction as GetCertificates: create the method, set identity and
            // permissions, then attach both argument properties.
            var method = new GetTrustListMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.GetTrustList;
            method.NodeId = NodeId.Create(Opc.Ua.Gds.MethodIds.CertificateDirectoryType_GetTrustList, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    // Instance under the Directory object: switch to the Directory-specific
                    // GetTrustList id.
                    method.NodeId = NodeId.Create(Opc.Ua.Gds.MethodIds.Directory_GetTrustList, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            // The declaration id points at the type's GetTrustList whether or not the NodeId was
            // switched.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Gds.MethodIds.CertificateDirectoryType_GetTrustList, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.GetTrustList, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_GetTrustList_DisplayName", string.Empty, Opc.Ua.BrowseNames.GetTrustList);
            method.NumericId = Opc.Ua.Gds.Methods.CertificateDirectoryType_GetTrustList;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasComponent, Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // Signing is required for calls, as with the other methods in this file.
            method.AccessRestrictions = AccessRestrictionType.SigningRequired;
            // Same two role entries as GetCertificates: anonymous may browse only, and the role
            // with id 1680 may also call.
            method.RolePermissions =
            [
                new RolePermissionType { RoleId = Opc.Ua.ObjectIds.WellKnownRole_Anonymous, Permissions = (uint)PermissionType.Browse },
                new RolePermissionType { RoleId = NodeId.Create(1680u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) },
            ];

            // Same three-way selection for inputs: Directory builder, type builder as an instance,
            // or type builder with forInstance passed through.
            if (forInstance && parent?.NodeId is { } nodeId1)
            {
                if (nodeId1.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_GetTrustList_InputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_GetTrustList_InputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_GetTrustList_InputArguments(context, method, forInstance), assignInstanceNodeIds: false);
            }

            // Outputs use the same selection, so a Directory instance gets Directory-built inputs
            // and outputs together.
            if (forInstance && parent?.NodeId is { } nodeId2)
            {
                if (nodeId2.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetTrustList_OutputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_GetTrustList_OutputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_GetTrustList_OutputArguments(context, method, forInstance), assignInstanceNodeIds: false);
            }

            if (!forInstance)
            {
                // GetTrustList is Mandatory on the type, unlike GetCertificates, so every instance
                // of the type is expected to carry it.
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }


        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetTrustList_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Input property for GetTrustList, attached to the method passed as parent.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.CertificateDirectoryType_GetTrustList_InputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.Directory_GetTrustList_InputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypeIds.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetTrustList_InputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypeIds.Argument, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // {2}: the same two scalar NodeId inputs, ApplicationId and CertificateGroupId, that
            // GetCertificates takes.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Indeterminate;
            variable.Historizing = false;
            // Both entries are scalars, so their ArrayDimensions stay default.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
                new Argument() {
                Name = "ApplicationId", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
                new Argument() {
                Name = "CertificateGroupId", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
            ]));

            // Mandatory on the declaration; unset on instances.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }


        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetTrustList_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Output property for GetTrustList.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.CertificateDirectoryType_GetTrustList_OutputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.Directory_GetTrustList_OutputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypeIds.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetTrustList_OutputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypeIds.Argument, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // {1}: a single output entry, the scalar NodeId TrustListId.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Indeterminate;
            variable.Historizing = false;
            // TrustListId is scalar, so unlike the array outputs of GetCertificates it carries no
            // ArrayDimensions.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
                new Argument() {
                Name = "TrustListId", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
            ]));

            // Declaration-only modelling rule, as in every builder in this file.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }


        internal static GetCertificateStatusMethodState CreateCertificateDirectoryType_GetCertificateStatus(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // GetCertificateStatus is built like the other two methods, with the same access
            // restriction and role permissions.
            var method = new GetCertificateStatusMethodState(parent);
            method.SymbolicName = Opc.Ua.BrowseNames.GetCertificateStatus;
            method.NodeId = NodeId.Create(Opc.Ua.Gds.MethodIds.CertificateDirectoryType_GetCertificateStatus, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    // Instance under the Directory object: switch to the Directory-specific
                    // GetCertificateStatus id.
                    method.NodeId = NodeId.Create(Opc.Ua.Gds.MethodIds.Directory_GetCertificateStatus, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            // Declaration id stays the type's GetCertificateStatus method whether the node is a
            // declaration or an instance.
            method.MethodDeclarationId = NodeId.Create(Opc.Ua.Gds.MethodIds.CertificateDirectoryType_GetCertificateStatus, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.GetCertificateStatus, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.Gds));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_GetCertificateStatus_DisplayName", string.Empty, Opc.Ua.BrowseNames.GetCertificateStatus);
            method.NumericId = Opc.Ua.Gds.Methods.CertificateDirectoryType_GetCertificateStatus;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasComponent, Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            method.AccessRestrictions = AccessRestrictionType.SigningRequired;
            // Anonymous may only browse; the role with numeric id 1680 in the GDS namespace may
            // browse and call.
            method.RolePermissions =
            [
                new RolePermissionType { RoleId = Opc.Ua.ObjectIds.WellKnownRole_Anonymous, Permissions = (uint)PermissionType.Browse },
                new RolePermissionType { RoleId = NodeId.Create(1680u, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris), Permissions = (uint)(PermissionType.Browse | PermissionType.Call) },
            ];

            // Input selection: Directory builder under the Directory object, otherwise the type
            // builder as instance or declaration.
            if (forInstance && parent?.NodeId is { } nodeId1)
            {
                if (nodeId1.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceInputArguments(context, CreateDirectory_GetCertificateStatus_InputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
                else
                {
                    method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_GetCertificateStatus_InputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_GetCertificateStatus_InputArguments(context, method, forInstance), assignInstanceNodeIds: false);
            }

            // Output selection mirrors the input selection above.
            if (forInstance && parent?.NodeId is { } nodeId2)
            {
                if (nodeId2.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetCertificateStatus_OutputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
                else
                {
                    method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_GetCertificateStatus_OutputArguments(context, method, forInstance: true), assignInstanceNodeIds: false);
                }
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_GetCertificateStatus_OutputArguments(context, method, forInstance), assignInstanceNodeIds: false);
            }

            if (!forInstance)
            {
                // Mandatory on the type, like GetTrustList.
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }


        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificateStatus_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Input property for GetCertificateStatus, which takes one more argument than the
            // other two methods.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.CertificateDirectoryType_GetCertificateStatus_InputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.Directory_GetCertificateStatus_InputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypeIds.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificateStatus_InputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypeIds.Argument, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // {3} matches the three scalar NodeId inputs below: ApplicationId, CertificateGroupId
            // and CertificateTypeId.
            variable.ArrayDimensions = new uint[] { 3 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Indeterminate;
            variable.Historizing = false;
            // Entry order here is the order in which callers pass the arguments, so reordering
            // changes the method's signature.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
                new Argument() {
                Name = "ApplicationId", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
                new Argument() {
                Name = "CertificateGroupId", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
                new Argument() {
                Name = "CertificateTypeId", DataType = NodeId.Create(DataTypeIds.NodeId, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
            ]));

            // Mandatory on the declaration so the input description is always present on the type.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }


        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificateStatus_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
        {
            // Output property for GetCertificateStatus.
            var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.CertificateDirectoryType_GetCertificateStatus_OutputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);

            if (forInstance && parent?.NodeId is { } nodeId)
            {
                if (nodeId.Equals(NodeId.Create(Opc.Ua.Gds.ObjectIds.Directory, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(Opc.Ua.Gds.VariableIds.Directory_GetCertificateStatus_OutputArguments, Opc.Ua.Gds.Namespaces.Gds, context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypeIds.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificateStatus_OutputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = 0;
            variable.UserWriteMask = 0;
            variable.ReferenceTypeId = NodeId.Create(ReferenceTypeIds.HasProperty, Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = NodeId.Create(DataTypeIds.Argument, Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = ValueRanks.OneDimension;
            // {1}: a single scalar Boolean output, UpdateRequired.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Indeterminate;
            variable.Historizing = false;
            // The Boolean output is scalar, so its ArrayDimensions stay default.
            variable.WrappedValue = Variant.FromStructure(new ArrayOf<Argument>([
                new Argument() {
                Name = "UpdateRequired", DataType = NodeId.Create(DataTypeIds.Boolean, Namespaces.OpcUa, context.NamespaceUris), ValueRank = ValueRanks.Scalar, ArrayDimensions = default, Description = LocalizedText.Null
            },
            ]));

            // As elsewhere, only the type declaration receives the Mandatory rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

    }
}
