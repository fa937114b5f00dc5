/*
 * Builds OPC UA node states for part of the GDS information model: the argument properties of the
 * directory's GetTrustList, GetCertificateStatus and CheckRevocationStatus methods, the
 * DefaultBinary encoding node of ApplicationRecordDataType, and the deprecated binary schema
 * dictionary with its children. Each factory creates its node, fills in its attributes using fixed
 * numeric identifiers resolved through context.NamespaceUris, and returns it. The method factories
 * call the matching argument factories and attach the results. The dictionary factory does the
 * same with its NamespaceUri, Deprecated and description factories. The forInstance flag chooses
 * between a type declaration, which is given the Mandatory modelling rule, and an instance node,
 * which is not.
 */
namespace Opc.Ua.Gds
{
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using Opc.Ua;
    using Opc.Ua.Schema.Binary;
    using Opc.Ua.Schema.Xml;

    /// <summary>
    /// A class which provides extension methods that create the nodes of the information model.
    /// </summary>
    public static partial class OpcUaGdsExtensions
    {
        #region NodeState Members
        
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetTrustList_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds a property whose value is an array of Argument structures; the
            // StructureBuilder type parameter lets the property carry Argument values. The node
            // passed as parent becomes the property's parent.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // NodeId.Create looks up the GDS namespace's index in context.NamespaceUris, so the
            // same number can yield a different NodeId on a server with a differently ordered
            // table. NumericId is set to the same number two lines later, and every factory here
            // keeps the two equal.
            property.NodeId = Opc.Ua.NodeId.Create(205u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 205u;
            // The browse name is qualified by the core OPC UA namespace, because InputArguments
            // comes from Opc.Ua.BrowseNames. GetIndexOrAppend adds that namespace to
            // context.NamespaceUris when it is missing, so this line can grow the shared table.
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // The empty key and empty locale give a plain display name with only the text set.
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            // No writable attributes, together with CurrentRead access below, makes the property
            // readable but not writable by clients.
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // OneDimension together with ArrayDimensions {2} declares an array of exactly two
            // entries, matching the two Argument records built below. Adding or removing an
            // argument means changing this length as well.
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            property.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] {2});
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;

            // The entries list the call inputs in position order: ApplicationId first, then
            // CertificateGroupId, each a scalar NodeId with no array dimensions and no
            // description.
            Argument[] values = new Argument[] {
                new Argument() { 
                    Name = "ApplicationId", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null },
                new Argument() { 
                    Name = "CertificateGroupId", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null }
            };

            // Wraps the Argument array in a structure Variant, which becomes the property's value.
            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(values), false);
            
            // A declaration (forInstance false) is marked Mandatory, so instances of the owning
            // type are expected to carry this property. Instance nodes leave ModellingRuleId
            // unset.
            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            
            return property;
        }
        
        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetTrustList_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Follows the same pattern as the input argument factory above, but with its own
            // identifier and a single output entry.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            property.NodeId = Opc.Ua.NodeId.Create(206u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 206u;
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 1 matches the single TrustListId entry in the values array, and the two
            // must stay in step.
            property.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] {1});
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;

            // The only output is a scalar NodeId named TrustListId.
            Argument[] values = new Argument[] {
                new Argument() { 
                    Name = "TrustListId", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null }
            };

            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(values), false);
            
            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            
            return property;
        }
        
        /// <summary>
        /// Creates a new GetCertificateStatus.
        /// </summary>
        internal static GetCertificateStatusMethodState CreateDirectory_GetCertificateStatus(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds the GetCertificateStatus method node and attaches its input and output
            // argument properties. forInstance is passed on, so the arguments make the same
            // declaration-or-instance choice as the method.
            GetCertificateStatusMethodState method = new GetCertificateStatusMethodState(parent);
            method.SymbolicName = Opc.Ua.Gds.BrowseNames.GetCertificateStatus;
            // The node's own identifier and its MethodDeclarationId hold different numbers, and
            // both are resolved in the GDS namespace.
            method.NodeId = Opc.Ua.NodeId.Create(225u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(222u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Unlike the argument properties, the method's browse name is qualified by the GDS
            // namespace, which GetIndexOrAppend adds to the table if it is absent.
            method.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.Gds.BrowseNames.GetCertificateStatus, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The display name carries a key in its first argument alongside the text
            // GetCertificateStatus, where the argument properties leave the key empty.
            method.DisplayName = new Opc.Ua.LocalizedText("CertificateDirectoryType_GetCertificateStatus_DisplayName", string.Empty, "GetCertificateStatus");
            method.NumericId = 225u;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Both flags are true, so the method node itself allows calls. For instances, the
            // restrictions and permissions set below narrow who may call it.
            method.Executable = true;
            method.UserExecutable = true;
            
            // Only instance nodes receive access restrictions and role permissions. A declaration
            // built with forInstance false has neither.
            if (forInstance)
            {
                // SigningRequired requires calls to this node to arrive over a channel that at
                // least signs its messages.
                method.AccessRestrictions = Opc.Ua.AccessRestrictionType.SigningRequired;

                // Two role entries: the first role, from the core namespace, is granted Browse
                // only, and the second, from the GDS namespace, is granted Browse and Call. The
                // permission flags are combined with a bitwise OR and cast to uint.
                method.RolePermissions = ArrayOf.ToArrayOf(new RolePermissionType[]
                {
                    new RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(15644u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), Permissions = (uint)(Opc.Ua.PermissionType.Browse)},
                    new RolePermissionType() { RoleId = Opc.Ua.NodeId.Create(1680u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris), Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Call)}
                });
            }

            // The input arguments are attached before the outputs. Each argument factory receives
            // this method as parent, so the properties sit beneath it.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_GetCertificateStatus_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetCertificateStatus_OutputArguments(context, method, forInstance), false);

            if (!forInstance)
            {
                method.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }
        
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetCertificateStatus_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A three-entry version of the input argument pattern, used for GetCertificateStatus.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            property.NodeId = Opc.Ua.NodeId.Create(226u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 226u;
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 3 matches the ApplicationId, CertificateGroupId and CertificateTypeId
            // entries below.
            property.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] {3});
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;

            // All three inputs are scalar NodeIds and are listed in call order.
            Argument[] values = new Argument[] {
                new Argument() { 
                    Name = "ApplicationId", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null },
                new Argument() { 
                    Name = "CertificateGroupId", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null },
                new Argument() { 
                    Name = "CertificateTypeId", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null }
            };

            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(values), false);
            
            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            
            return property;
        }
        
        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_GetCertificateStatus_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A single-entry output list for GetCertificateStatus.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            property.NodeId = Opc.Ua.NodeId.Create(227u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 227u;
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 1 matches the single UpdateRequired entry.
            property.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] {1});
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;

            // The only output is a scalar Boolean named UpdateRequired.
            Argument[] values = new Argument[] {
                new Argument() { 
                    Name = "UpdateRequired", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null }
            };

            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(values), false);
            
            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            
            return property;
        }
        
        /// <summary>
        /// Creates a new CheckRevocationStatus.
        /// </summary>
        internal static CheckRevocationStatusMethodState CreateDirectory_CheckRevocationStatus(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Builds CheckRevocationStatus the same way as GetCertificateStatus, except that it
            // sets no access restrictions or role permissions, even when forInstance is true.
            CheckRevocationStatusMethodState method = new CheckRevocationStatusMethodState(parent);            
            method.SymbolicName = Opc.Ua.Gds.BrowseNames.CheckRevocationStatus;
            // As with GetCertificateStatus, the node identifier and the method declaration
            // identifier hold different numbers.
            method.NodeId = Opc.Ua.NodeId.Create(177u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(126u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.Gds.BrowseNames.CheckRevocationStatus, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            method.DisplayName = new Opc.Ua.LocalizedText("CertificateDirectoryType_CheckRevocationStatus_DisplayName", string.Empty, "CheckRevocationStatus");
            method.NumericId = 177u;
            method.WriteMask = Opc.Ua.AttributeWriteMask.None;
            method.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            
            // Both argument factories run with this method as parent and receive the same
            // forInstance flag, inputs first.
            method.CreateOrReplaceInputArguments(context, CreateDirectory_CheckRevocationStatus_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDirectory_CheckRevocationStatus_OutputArguments(context, method, forInstance), false);

            if (!forInstance)
            {
                method.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }
        
        /// <summary>
        /// Creates a new InputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CheckRevocationStatus_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // An input list with a single entry for CheckRevocationStatus.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            property.NodeId = Opc.Ua.NodeId.Create(178u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 178u;
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 1 matches the single Certificate input below.
            property.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] {1});
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;

            // The only input is the certificate itself, passed as a scalar ByteString.
            Argument[] values = new Argument[] {
                new Argument() { 
                    Name = "Certificate", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null }
            };

            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(values), false);
            
            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            
            return property;
        }
        
        /// <summary>
        /// Creates a new OutputArguments.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDirectory_CheckRevocationStatus_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // An output list with two entries for CheckRevocationStatus.
            PropertyState<ArrayOf<Argument>> property = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            property.NodeId = Opc.Ua.NodeId.Create(179u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 179u;
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // A length of 2 matches the CertificateStatus and ValidityTime entries, in that order.
            property.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] {2});
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;

            // CertificateStatus is returned as a scalar StatusCode and ValidityTime as a scalar
            // UtcTime.
            Argument[] values = new Argument[] {
                new Argument() { 
                    Name = "CertificateStatus", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.StatusCode, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null },
                new Argument() { 
                    Name = "ValidityTime", 
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null }
            };

            property.WrappedValue = Variant.FromStructure(ArrayOf.ToArrayOf(values), false);
            
            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }
            
            return property;
        }
        #endregion

        #region DataTypeState Members
        /// <summary>
        /// Creates a new Default Binary.
        /// </summary>
        internal static DataTypeEncodingState CreateApplicationRecordDataType_Encoding_DefaultBinary(
            this ISystemContext context,
            bool forInstance = true)
        {
            // The encoding node is created with no parent and, below, a null ReferenceTypeId. It
            // is therefore linked to other nodes only through the explicit references added here.
            // forInstance defaults to true, so by default no modelling rule is set.
            DataTypeEncodingState encoding = new DataTypeEncodingState(null);
            encoding.SymbolicName = "DefaultBinary";
            encoding.NodeId = Opc.Ua.NodeId.Create(134u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            encoding.NumericId = 134u;
            // DefaultBinary is a core browse name, so it takes the core namespace's index, which
            // GetIndexOrAppend adds to the table if it is missing.
            encoding.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.DefaultBinary, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            encoding.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "Default Binary");
            encoding.WriteMask = Opc.Ua.AttributeWriteMask.None;
            encoding.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            encoding.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.ObjectTypes.DataTypeEncodingType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            encoding.ReferenceTypeId = Opc.Ua.NodeId.Null;
            // With EventNotifier None, the encoding object reports no events.
            encoding.EventNotifier = Opc.Ua.EventNotifiers.None;
            // The HasEncoding reference is added as inverse (true), so it points from this
            // encoding back to the node with id 1 in the GDS namespace. By the meaning of
            // HasEncoding, that node is the data type that owns the encoding.
            encoding.AddReference(Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasEncoding, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), true, Opc.Ua.NodeId.Create(1u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris));
            // The forward HasDescription reference targets id 138 in the GDS namespace. This is
            // the same id that CreateOpcUaGds_BinarySchema_ApplicationRecordDataType gives the
            // description node, so the two numbers must change together.
            encoding.AddReference(Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasDescription, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), false, Opc.Ua.NodeId.Create(138u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris));

            // Passing forInstance false marks the encoding Mandatory. The default value, true,
            // leaves the rule unset.
            if (!forInstance)
            {
                encoding.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return encoding;
        }
        #endregion

        #region DataTypeDictionaryState Members
        /// <summary>
        /// Creates a new OpcUaGds_BinarySchema.
        /// </summary>
        internal static DataTypeDictionaryState CreateOpcUaGds_BinarySchema(
            this ISystemContext context,
            bool forInstance = true)
        {
            // Builds the binary schema dictionary as a variable node with no parent, then attaches
            // three children. As in the encoding factory, forInstance defaults to true.
            DataTypeDictionaryState dictionary = new DataTypeDictionaryState(null);
            dictionary.SymbolicName = "OpcUaGds_BinarySchema";
            dictionary.NodeId = Opc.Ua.NodeId.Create(135u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            dictionary.NumericId = 135u;
            // The browse name is the literal Opc.Ua.Gds, qualified by the GDS namespace, and the
            // display name repeats the same text.
            dictionary.BrowseName = new Opc.Ua.QualifiedName("Opc.Ua.Gds", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            dictionary.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "Opc.Ua.Gds");
            dictionary.WriteMask = Opc.Ua.AttributeWriteMask.None;
            dictionary.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            dictionary.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.DataTypeDictionaryType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            dictionary.ReferenceTypeId = Opc.Ua.NodeId.Null;
            // The dictionary's value is a single ByteString that holds the schema document.
            dictionary.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            dictionary.ValueRank = Opc.Ua.ValueRanks.Scalar;
            dictionary.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            dictionary.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            dictionary.MinimumSamplingInterval = 0;
            dictionary.Historizing = false;
            // The schema bytes come from XmlSchemas.TypesBsd, converted to an array and wrapped as
            // a ByteString inside a Variant.
            dictionary.WrappedValue = Variant.From(ByteString.From(XmlSchemas.TypesBsd.ToArray()));
            // The dictionary is marked Deprecated, and its NamespaceUri, Deprecated and
            // description children set the same ReleaseStatus.
            dictionary.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;
            // The inverse HasComponent reference makes the dictionary a component of the core OPC
            // Binary type system node.
            dictionary.AddReference(Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), true, Opc.Ua.NodeId.Create(Opc.Ua.Objects.OPCBinarySchema_TypeSystem, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris));

            // Each child is built with forInstance true, regardless of this method's own flag, so
            // none of the three children gets a modelling rule.
            dictionary.CreateOrReplaceNamespaceUri(context, CreateOpcUaGds_BinarySchema_NamespaceUri(context, dictionary, true), false);
            dictionary.CreateOrReplaceDeprecated(context, CreateOpcUaGds_BinarySchema_Deprecated(context, dictionary, true), false);
            // The description child is attached through AddChild, while the two properties above
            // go through their CreateOrReplace helpers.
            dictionary.AddChild(CreateOpcUaGds_BinarySchema_ApplicationRecordDataType(context, dictionary, true));

            if (!forInstance)
            {
                dictionary.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return dictionary;
        }
        
        /// <summary>
        /// Creates a new NamespaceUri.
        /// </summary>
        internal static PropertyState<string> CreateOpcUaGds_BinarySchema_NamespaceUri(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A scalar string property; VariantBuilder is used here because the value is a plain
            // string rather than an array of structures.
            PropertyState<string> property = PropertyState<string>.With<VariantBuilder>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.NamespaceUri;
            property.NodeId = Opc.Ua.NodeId.Create(137u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 137u;
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.NamespaceUri, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText("DataTypeDictionaryType_NamespaceUri_DisplayName", string.Empty, "NamespaceUri");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.Scalar;
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The value is assigned directly as a string literal through the typed Value setter.
            property.Value = "http://opcfoundation.org/UA/GDS/";
            property.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }
        
        /// <summary>
        /// Creates a new Deprecated.
        /// </summary>
        internal static PropertyState<bool> CreateOpcUaGds_BinarySchema_Deprecated(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // A scalar Boolean property built the same way as NamespaceUri, with its own
            // identifier.
            PropertyState<bool> property = PropertyState<bool>.With<VariantBuilder>(parent);
            property.SymbolicName = Opc.Ua.BrowseNames.Deprecated;
            property.NodeId = Opc.Ua.NodeId.Create(8002u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 8002u;
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.BrowseNames.Deprecated, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            property.DisplayName = new Opc.Ua.LocalizedText("DataTypeDictionaryType_Deprecated_DisplayName", string.Empty, "Deprecated");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.Scalar;
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The value true flags the dictionary as deprecated, alongside the Deprecated
            // ReleaseStatus on each node of the dictionary.
            property.Value = true;
            property.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }
        
        /// <summary>
        /// Creates a new ApplicationRecordDataType.
        /// </summary>
        internal static DataTypeDescriptionState CreateOpcUaGds_BinarySchema_ApplicationRecordDataType(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The description node is a variable of DataTypeDescriptionType. Its String value
            // names the type it describes within the binary dictionary.
            DataTypeDescriptionState property = new DataTypeDescriptionState(parent);
            property.SymbolicName = Opc.Ua.Gds.BrowseNames.ApplicationRecordDataType;
            // Id 138 is the target of the HasDescription reference added by the DefaultBinary
            // encoding factory, which links that encoding to this description.
            property.NodeId = Opc.Ua.NodeId.Create(138u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            property.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.DataTypeDescriptionType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.NumericId = 138u;
            property.BrowseName = new Opc.Ua.QualifiedName(Opc.Ua.Gds.BrowseNames.ApplicationRecordDataType, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            property.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "ApplicationRecordDataType");
            property.WriteMask = Opc.Ua.AttributeWriteMask.None;
            property.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
            // It is attached with HasComponent rather than HasProperty, unlike the NamespaceUri
            // and Deprecated children.
            property.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            property.ValueRank = Opc.Ua.ValueRanks.Scalar;
            property.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            property.MinimumSamplingInterval = 0;
            property.Historizing = false;
            // The value is the type name as a scalar String, consistent with the String DataType
            // and Scalar ValueRank set above.
            property.WrappedValue = Variant.From("ApplicationRecordDataType");
            property.ReleaseStatus = Opc.Ua.Export.ReleaseStatus.Deprecated;

            if (!forInstance)
            {
                property.ModellingRuleId = new Opc.Ua.NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return property;
        }

        #endregion
    }
}
