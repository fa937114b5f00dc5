/*
 * These extension methods on ISystemContext build address-space nodes for part of a certificate
 * directory type: the FinishRequest output-arguments property, the RevokeCertificate,
 * GetCertificateGroups and GetCertificates method nodes, and the argument properties those methods
 * own. Every builder first gives its node the type-level NodeId, then swaps in a
 * Directory-specific NodeId when forInstance is true and the passed parent's NodeId equals the
 * Directory object's id. The method builders create the method node, then call an argument builder
 * with that method as parent and attach the result through CreateOrReplaceInputArguments and
 * CreateOrReplaceOutputArguments. Type-level nodes (forInstance false) get a modelling rule, while
 * method instances get access restrictions and role permissions instead. Every NodeId and
 * BrowseName resolves its namespace index through context.NamespaceUris, so the same numeric ids
 * map to whatever indexes that table holds.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        #region Node Initialization Extension Methods

        /// <summary>
        /// Builds the read-only OutputArguments property that describes three FinishRequest results
        /// as a one-dimensional Argument array. With forInstance false it becomes a Mandatory
        /// declaration on the type. With forInstance true under the Directory object it takes the
        /// Directory-specific NodeId and no modelling rule.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_FinishRequest_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The property is created against parent; every attribute set below is needed because
            // nothing here copies them from a type definition.
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            // Start from the type-level id; NodeId.Create pairs the numeric id with the GDS
            // namespace's index in context.NamespaceUris, so the index depends on the table's
            // contents.
            variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_FinishRequest_OutputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // The && chain short-circuits: forInstance is tested first, and parent is checked for
            // null before parent.NodeId is read. The Directory object id is rebuilt from the
            // namespace table on each call.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.Directory_FinishRequest_OutputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
            
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId keeps the type-level value even when the NodeId was just swapped to the
            // Directory id, so the two can differ on instance nodes.
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_FinishRequest_OutputArguments;
            // The property's BrowseName lives in the core OPC UA namespace, not the GDS one;
            // GetIndexOrAppend adds that URI to the context's table if absent, so this call can
            // grow the table.
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // Properties hang off their parent through HasProperty, while the method builders
            // below use HasComponent.
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // Rank and dimensions must agree with the value: one dimension of length 3 matches the
            // three Argument entries written below, so adding or removing an argument means
            // changing this count too.
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            variable.ArrayDimensions = new uint[] { 3 };
            // Readable only, and WriteMask/UserWriteMask None above, so clients can read the
            // argument list but change neither value nor attributes.
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
            
            // Certificate and PrivateKey are scalar ByteStrings; IssuerCertificates is a
            // one-dimensional ByteString array whose ArrayDimensions new uint[1] holds a single 0,
            // which OPC UA reads as a length not fixed in advance.
            Argument[] values = new Argument[]
            {
                 new Argument() { Name = "Certificate", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null},
                 new Argument() { Name = "PrivateKey", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null},
                 new Argument() { Name = "IssuerCertificates", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.OneDimension, ArrayDimensions = new uint[1], Description = LocalizedText.Null}
            };

            // The Argument array is converted to ArrayOf<Argument> and wrapped as a structure
            // Variant, which becomes the property's value.
            variable.WrappedValue = Variant.FromStructure(values.ToArrayOf<Argument>(), false);

            // Only type-level declarations get a modelling rule; instance nodes are left without
            // one.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        
        /// <summary>
        /// Builds the RevokeCertificate method node plus its input and output argument properties.
        /// On the type (forInstance false) it is marked Optional; as an instance it gets
        /// SigningRequired and two role permissions, and under the Directory object it uses the
        /// Directory-specific ids for itself and its arguments.
        /// </summary>
        internal static RevokeCertificateMethodState CreateCertificateDirectoryType_RevokeCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            RevokeCertificateMethodState method = new  RevokeCertificateMethodState(parent);
            method.SymbolicName = Opc.Ua.Gds.BrowseNames.RevokeCertificate;
            method.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.CertificateDirectoryType_RevokeCertificate, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // Same Directory test as the property builders: only an instance whose parent is the
            // Directory object receives the Directory method id.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.Directory_RevokeCertificate, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            // MethodDeclarationId always points at the type-level method, including on the
            // Directory instance, linking each instance back to its declaration.
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.CertificateDirectoryType_RevokeCertificate, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            // Unlike the argument properties, the method's BrowseName is in the GDS namespace, so
            // that URI is looked up or appended here.
            method.BrowseName = new QualifiedName(Opc.Ua.Gds.BrowseNames.RevokeCertificate, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            // The first LocalizedText argument is a resource key; the last is the text shown, here
            // the browse name.
            method.DisplayName = new LocalizedText("CertificateDirectoryType_RevokeCertificate_DisplayName", string.Empty, Opc.Ua.Gds.BrowseNames.RevokeCertificate);
            method.NumericId = Opc.Ua.Gds.Methods.CertificateDirectoryType_RevokeCertificate;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            // Methods are components of their parent, hence HasComponent rather than HasProperty.
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            // Restrictions and permissions are set only on instances; the type-level declaration
            // carries neither.
            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.SigningRequired;
                // Two role entries, combined as bit flags and cast to uint: the anonymous
                // well-known role gets Browse only, so it can see but not call the method; the
                // second role, given by a numeric id in the GDS namespace, gets Browse | Call.
                method.RolePermissions = new RolePermissionType[]
                { 
                    new RolePermissionType()
                    {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse)
                    },
                    new RolePermissionType()
                    {
                        RoleId = Opc.Ua.NodeId.Create(1680u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Call)
                    }
                };
            }
            
            // The argument builders get the new method node as parent. Under the Directory object
            // the Directory_ builder is used with forInstance forced to true; in every other case
            // the type-level builder receives forInstance unchanged.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.CreateOrReplaceInputArguments(context, CreateDirectory_RevokeCertificate_InputArguments(context, method,true), false);
            }
            else
            {
                // Passing forInstance through means type-level argument properties get their
                // Mandatory rule while instance ones do not.
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_RevokeCertificate_InputArguments(context, method,forInstance), false);
            }

            // The Directory test is evaluated again from scratch, rebuilding the Directory NodeId,
            // so input and output arguments always follow the same branch.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.CreateOrReplaceOutputArguments(context, CreateDirectory_RevokeCertificate_OutputArguments(context, method, true), false);
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_RevokeCertificate_OutputArguments(context, method,forInstance), false);
            }

            if (!forInstance)
            {
                // RevokeCertificate is Optional on the type, so instances of the type need not
                // expose it, unlike GetCertificateGroups below.
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
            }

            return method;
        }
        
        /// <summary>
        /// Builds the InputArguments property for RevokeCertificate: two scalar inputs, an
        /// ApplicationId NodeId and a Certificate ByteString, exposed read-only.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_RevokeCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_RevokeCertificate_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            // Here parent is whatever the caller passes; from the method builder above it is the
            // method node, so the swap depends on that node's NodeId.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.Directory_RevokeCertificate_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
             
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_RevokeCertificate_InputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty,Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 2 matches the two Argument entries in the value below.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
      
            // The array is built inline and converted in one expression; argument order here is
            // the order callers must supply inputs.
            variable.WrappedValue = Variant.FromStructure(new Argument[]
            {
                new Argument() { Name = "ApplicationId", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null},
                new Argument() { Name = "Certificate", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}
            }.ToArrayOf<Argument>(), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        
        /// <summary>
        /// Builds the OutputArguments property for RevokeCertificate, whose value is an Argument
        /// array with no entries.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_RevokeCertificate_OutputArguments(
            this ISystemContext context,
           NodeState parent,
           bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_RevokeCertificate_OutputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.Directory_RevokeCertificate_OutputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
             
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_RevokeCertificate_OutputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            // This display name carries its own resource key, while the other argument properties
            // in this file pass string.Empty for it.
            variable.DisplayName = new LocalizedText("CertificateDirectoryType_RevokeCertificate_OutputArguments_(1)_DisplayName", string.Empty,Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // new uint[1] gives one dimension with the single entry 0, a length left open, while
            // the other properties give a fixed count.
            variable.ArrayDimensions = new uint[1];
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
      
            // An empty Argument array is still wrapped and stored, so the property exists with
            // zero entries rather than no value.
            variable.WrappedValue = Variant.FromStructure(new Argument[]{}.ToArrayOf<Argument>(), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        
        /// <summary>
        /// Builds the GetCertificateGroups method node and its arguments, following the same steps
        /// as the RevokeCertificate builder: type-level ids, Directory swap, instance-only
        /// SigningRequired and role permissions, then argument properties.
        /// </summary>
        internal static GetCertificateGroupsMethodState CreateCertificateDirectoryType_GetCertificateGroups(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            GetCertificateGroupsMethodState method = new  GetCertificateGroupsMethodState(parent);
            method.SymbolicName = Opc.Ua.Gds.BrowseNames.GetCertificateGroups;
            method.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.CertificateDirectoryType_GetCertificateGroups, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.Directory_GetCertificateGroups, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            // As with RevokeCertificate, the declaration id stays type-level whichever NodeId the
            // method received.
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.CertificateDirectoryType_GetCertificateGroups, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.Gds.BrowseNames.GetCertificateGroups, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_GetCertificateGroups_DisplayName", string.Empty, Opc.Ua.Gds.BrowseNames.GetCertificateGroups);
            method.NumericId = Opc.Ua.Gds.Methods.CertificateDirectoryType_GetCertificateGroups;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            
            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.SigningRequired;
                // The role entries match RevokeCertificate's: anonymous may only browse, the
                // GDS-namespace role may browse and call.
                method.RolePermissions = new RolePermissionType[]
                { 
                    new RolePermissionType()
                    {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse)
                    },
                    new RolePermissionType()
                    {
                        RoleId = Opc.Ua.NodeId.Create(1680u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Call)
                    }
                };
            }
            
            // Chooses the Directory_ or type-level input-argument builder by the same test used
            // for the method's own NodeId.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.CreateOrReplaceInputArguments(context, CreateDirectory_GetCertificateGroups_InputArguments(context, method,true), false);
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_GetCertificateGroups_InputArguments(context, method,forInstance), false);
            }
            
            // Output arguments follow the same branch as the inputs because the condition is
            // identical.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetCertificateGroups_OutputArguments(context, method, true), false);
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_GetCertificateGroups_OutputArguments(context, method,forInstance), false);
            }

            if (!forInstance)
            {
                // Unlike the other two methods here, GetCertificateGroups is Mandatory on the
                // type, so every instance is expected to carry it.
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }
        
        /// <summary>
        /// Builds the GetCertificateGroups InputArguments property, holding one scalar NodeId
        /// argument named ApplicationId.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificateGroups_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificateGroups_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.Directory_GetCertificateGroups_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificateGroups_InputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // One dimension of length 1, matching the single Argument in the value.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
      
            // One entry only; a change to it must keep ArrayDimensions in step.
            variable.WrappedValue = Variant.FromStructure(new Argument[]
            {
                new Argument() { Name = "ApplicationId", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}
            }.ToArrayOf<Argument>(), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        
        /// <summary>
        /// Builds the GetCertificateGroups OutputArguments property, describing one result,
        /// CertificateGroupIds, an array of NodeIds.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificateGroups_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
            variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificateGroups_OutputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.Directory_GetCertificateGroups_OutputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }
             
            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificateGroups_OutputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.OutputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 1 counts the Argument entries, not the NodeIds the method may return.
            variable.ArrayDimensions = new uint[] { 1 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;

            // The result is one-dimensional with ArrayDimensions {0}, so the number of returned
            // group ids is open.
            variable.WrappedValue = Variant.FromStructure(new Argument[]
            {
                new Argument() { Name = "CertificateGroupIds", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.OneDimension, ArrayDimensions = new uint[1], Description = LocalizedText.Null}
            }.ToArrayOf<Argument>(), false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        
        /// <summary>
        /// Builds the GetCertificates method node and its arguments in the same order as the two
        /// method builders above, marked Optional at type level.
        /// </summary>
        internal static GetCertificatesMethodState CreateCertificateDirectoryType_GetCertificates(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            GetCertificatesMethodState method = new  GetCertificatesMethodState(parent);
            method.SymbolicName = Opc.Ua.Gds.BrowseNames.GetCertificates;
            method.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.CertificateDirectoryType_GetCertificates, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);

            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.Directory_GetCertificates, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            }

            // The declaration id again stays type-level, so a Directory instance still refers back
            // to the CertificateDirectoryType declaration.
            method.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Methods.CertificateDirectoryType_GetCertificates, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris);
            method.BrowseName = new QualifiedName(Opc.Ua.Gds.BrowseNames.GetCertificates, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Gds.Namespaces.OpcUaGds));
            method.DisplayName = new LocalizedText("CertificateDirectoryType_GetCertificates_DisplayName", string.Empty, Opc.Ua.Gds.BrowseNames.GetCertificates);
            method.NumericId = Opc.Ua.Gds.Methods.CertificateDirectoryType_GetCertificates;
            method.WriteMask = AttributeWriteMask.None;
            method.UserWriteMask = AttributeWriteMask.None;
            method.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;

            if (forInstance)
            {
                method.AccessRestrictions = AccessRestrictionType.SigningRequired;
                // Same two role entries as the other method builders: Browse for the anonymous
                // role, Browse | Call for the GDS-namespace role.
                method.RolePermissions = new RolePermissionType[]
                { 
                    new RolePermissionType()
                    {
                        RoleId = Opc.Ua.NodeId.Create(Opc.Ua.Objects.WellKnownRole_Anonymous, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse)
                    },
                    new RolePermissionType()
                    {
                        RoleId = Opc.Ua.NodeId.Create(1680u, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris),
                        Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Call)
                    }
                };
            }

            // Under the Directory object the Directory_ input builder is called with true;
            // otherwise the type-level builder gets forInstance as passed.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.CreateOrReplaceInputArguments(context, CreateDirectory_GetCertificates_InputArguments(context, method,true), false);
            }
            else
            {
                method.CreateOrReplaceInputArguments(context, CreateCertificateDirectoryType_GetCertificates_InputArguments(context, method,forInstance), false);
            }
            
            // The same test picks the output-argument builder, keeping inputs and outputs on one
            // branch.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                method.CreateOrReplaceOutputArguments(context, CreateDirectory_GetCertificates_OutputArguments(context, method, true), false);
            }
            else
            {
                method.CreateOrReplaceOutputArguments(context, CreateCertificateDirectoryType_GetCertificates_OutputArguments(context, method,forInstance), false);
            }

            if (!forInstance)
            {
                // Optional on the type, like RevokeCertificate.
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
            }

            return method;
        } 
        
        /// <summary>
        /// Builds the GetCertificates InputArguments property: two scalar NodeId inputs,
        /// ApplicationId then CertificateGroupId.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificates_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<ArrayOf<Argument>> variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);
            variable.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificates_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds,context.NamespaceUris);

            // Only a parent whose NodeId equals the Directory object's gets the Directory-specific
            // property id.
            if (forInstance && parent != null && parent.NodeId.Equals(Opc.Ua.NodeId.Create(Opc.Ua.Gds.Objects.Directory, Opc.Ua.Gds.Namespaces.OpcUaGds, context.NamespaceUris)))
            {
                variable.NodeId = Opc.Ua.NodeId.Create(Opc.Ua.Gds.Variables.Directory_GetCertificates_InputArguments, Opc.Ua.Gds.Namespaces.OpcUaGds,context.NamespaceUris);
            }

            variable.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.NumericId = Opc.Ua.Gds.Variables.CertificateDirectoryType_GetCertificates_InputArguments;
            variable.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            variable.DisplayName = new LocalizedText(string.Empty, string.Empty, Opc.Ua.BrowseNames.InputArguments);
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            variable.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // Length 2 matches the ApplicationId and CertificateGroupId entries below.
            variable.ArrayDimensions = new uint[] { 2 };
            variable.AccessLevel = AccessLevels.CurrentRead;
            variable.UserAccessLevel = AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = MinimumSamplingIntervals.Continuous;
            variable.Historizing = false;
      
            // Both inputs are scalar NodeIds with default ArrayDimensions, so neither carries a
            // dimension list.
            variable.WrappedValue = Variant.FromStructure(new Argument[]
            {
                new Argument() { Name = "ApplicationId", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa,context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null},
                new Argument() { Name = "CertificateGroupId", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa,context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = LocalizedText.Null}
            }.ToArrayOf<Argument>(), false);

            // Type-level builds get Mandatory so the property comes with every instance of the
            // method; instance builds leave the rule unset.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }

        #endregion
    }
}
