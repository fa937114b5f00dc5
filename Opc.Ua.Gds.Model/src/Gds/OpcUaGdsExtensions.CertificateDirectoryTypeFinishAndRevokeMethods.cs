/*
 * Builds the address-space nodes for several methods of a certificate directory type, plus the
 * InputArguments and OutputArguments properties that describe their parameters, as extension
 * methods on ISystemContext. Each creator first assigns a fixed type-level NodeId. It swaps that
 * for a second fixed id when forInstance is true and the parent's NodeId equals GDS id 141, and
 * every id is resolved against context.NamespaceUris at call time. Method creators build their
 * argument properties by calling an argument creator and attaching the result through
 * CreateOrReplaceInputArguments or CreateOrReplaceOutputArguments, switching to the
 * CreateDirectory_ argument creators for that 141 parent. A modelling rule is set only when
 * forInstance is false.
 */
using System;
using Opc.Ua;

namespace Opc.Ua.Gds
{
    #region ObjectState Objects

    public static partial class OpcUaGdsExtensions
    { 
        #region CreateCertificateDirectoryType_StartNewKeyPairRequest_InputArguments Argument Creation

        /// <summary>
        /// Returns a read-only array property that lists seven parameters. The caller supplies the
        /// node it hangs under, and forInstance decides both which NodeId is used and whether a
        /// modelling rule is attached. The id check skips a null parent, which then keeps the
        /// type-level id.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_StartNewKeyPairRequest_InputArguments(
                    this ISystemContext context,
                    NodeState parent,
                    bool forInstance = false)
        {
            // The builder type pairs the property with Argument structures, matching the
            // Variant.FromStructure<Argument> value assigned below; every later line only fills in
            // attributes on this object.
            var argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>( parent ); 
		
            argument.SymbolicName = @"InputArguments";
            // The type-level id is set first so that the branch below can overwrite it; reversing
            // the order would let the default replace the instance id.
            argument.NodeId = NodeId.Create(77,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            // Only a parent whose NodeId equals GDS id 141 in this context's namespace table gets
            // the alternate id. Example: forInstance true under parent 141 gives 155; the same
            // call with forInstance false gives 77 even under parent 141.
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                // Nothing else in this method depends on which id was chosen; the modelling rule
                // below follows forInstance alone.
                argument.NodeId = NodeId.Create(155,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
            
            argument.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 77 even when NodeId was switched to 155, so code matching on
            // NumericId sees one number for both the type and the instance node.
            argument.NumericId = 77;
            // The browse name sits in the UA namespace, not the GDS namespace used for the NodeId.
            // GetIndexOrAppend returns the URI's index and adds it to the table when absent, so
            // this call can grow context.NamespaceUris.
            argument.BrowseName = new QualifiedName(@"InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            argument.DisplayName = new LocalizedText(string.Empty, string.Empty, @"InputArguments");
            // Zero write masks together with CurrentRead access below leave the property readable
            // but not writable by clients.
            argument.WriteMask = 0;
            argument.UserWriteMask = 0;
            argument.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.DataType = NodeId.Create(296,@"http://opcfoundation.org/UA/", context.NamespaceUris);
            // ValueRank 1 marks a one-dimensional array. The single dimension entry, 7, must equal
            // the number of Argument entries placed in WrappedValue, so adding or removing a
            // parameter means updating both.
            argument.ValueRank = 1;
            argument.ArrayDimensions = ArrayOf.ToArrayOf(new System.UInt32[]{7}); 
            argument.AccessLevel = AccessLevels.CurrentRead;
            argument.UserAccessLevel = AccessLevels.CurrentRead;
            argument.MinimumSamplingInterval = 0;
            argument.Historizing = false;
            // Seven parameters in call order. ApplicationId, CertificateGroupId and
            // CertificateTypeId share one data-type id, while SubjectName, PrivateKeyFormat and
            // PrivateKeyPassword share another. DomainNames is the only array, and each scalar
            // uses ValueRank -1 with default dimensions and a null description.
            argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] 
            { 
                new Argument { Name = "ApplicationId", DataType = NodeId.Create(17, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "CertificateGroupId", DataType = NodeId.Create(17, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "CertificateTypeId", DataType = NodeId.Create(17, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "SubjectName", DataType = NodeId.Create(12, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "DomainNames", ValueRank = 1, ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]), DataType = NodeId.Create(12, @"http://opcfoundation.org/UA/", context.NamespaceUris), Description = LocalizedText.Null },
                new Argument { Name = "PrivateKeyFormat", DataType = NodeId.Create(12, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "PrivateKeyPassword", DataType = NodeId.Create(12, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            
            // Only the type-level definition carries a modelling rule; instance copies leave
            // ModellingRuleId unset.
            if (!forInstance)
            {
                argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return argument;
        }

        #endregion
        #region CreateCertificateDirectoryType_StartNewKeyPairRequest_OutputArguments Argument Creation

        /// <summary>
        /// Same build as the StartNewKeyPairRequest input property, but with a single output
        /// parameter, using ids 78 and 156 in place of 77 and 155.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_StartNewKeyPairRequest_OutputArguments(
                    this ISystemContext context,
                    NodeState parent,
                    bool forInstance = false)
        {
            var argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>( parent ); 
		
            argument.SymbolicName = @"OutputArguments";
            argument.NodeId = NodeId.Create(78,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                argument.NodeId = NodeId.Create(156,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
            
            argument.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            // As with the input property, NumericId keeps the type-level 78 when NodeId has become
            // 156.
            argument.NumericId = 78;
            argument.BrowseName = new QualifiedName(@"OutputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            argument.DisplayName = new LocalizedText(string.Empty, string.Empty, @"OutputArguments");
            argument.WriteMask = 0;
            argument.UserWriteMask = 0;
            argument.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.DataType = NodeId.Create(296,@"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.ValueRank = 1;
            // One dimension of length 1, matching the single RequestId entry below, whose
            // data-type id is the one ApplicationId uses in the input list.
            argument.ArrayDimensions = ArrayOf.ToArrayOf(new System.UInt32[]{1}); 
            argument.AccessLevel = AccessLevels.CurrentRead;
            argument.UserAccessLevel = AccessLevels.CurrentRead;
            argument.MinimumSamplingInterval = 0;
            argument.Historizing = false;
            argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] 
            { 
                new Argument { Name = "RequestId", DataType = NodeId.Create(17, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            
            if (!forInstance)
            {
                argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return argument;
        }

        #endregion
        #region CreateCertificateDirectoryType_FinishRequest Method Creation

        /// <summary>
        /// Builds the FinishRequest method node with its access settings and both argument
        /// properties. forInstance is passed down so that the argument nodes make the same
        /// type-or-instance choice as the method.
        /// </summary>
        internal static Gds.FinishRequestMethodState CreateCertificateDirectoryType_FinishRequest(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The parent is handed to the constructor here; the 141 checks further down read
            // parent.NodeId again, not the new method's id.
            var method = new Gds.FinishRequestMethodState( parent );
            
            method.SymbolicName = @"FinishRequest";
            // The default is type-level id 85; with forInstance and a parent of id 141 it becomes
            // 163.
            method.NodeId = NodeId.Create(85,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                method.NodeId = NodeId.Create(163,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
           
            // MethodDeclarationId keeps 85 regardless of the swap above, so an instance method at
            // 163 still refers to id 85.
            method.MethodDeclarationId = NodeId.Create(85, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			
            // Unlike the argument properties, the method's browse name is placed in the GDS
            // namespace.
            method.BrowseName = new QualifiedName(@"FinishRequest", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/"));
            // Methods pass a key string as the first LocalizedText argument, with an empty locale
            // and the plain name as text; the argument properties in this file pass an empty key
            // instead.
            method.DisplayName = new LocalizedText(@"CertificateDirectoryType_FinishRequest_DisplayName", string.Empty, @"FinishRequest");
            method.NumericId = 85;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            // Method nodes use reference type 47 from the UA namespace, while the argument
            // properties use 46.
            method.ReferenceTypeId = NodeId.Create(47, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            
            // FinishRequest is the only method in this file marked EncryptionRequired;
            // RevokeCertificate and GetCertificateGroups use SigningRequired.
            method.AccessRestrictions = AccessRestrictionType.EncryptionRequired;
            // Two role entries. Role 15644 from the UA namespace may only browse, while role 1680
            // from the GDS namespace may browse and call. The flags are OR-ed and cast to uint
            // because Permissions holds the combined bits as a number, and the role ids are built
            // with new NodeId and the namespace index rather than NodeId.Create.
            method.RolePermissions = 
            ArrayOf.ToArrayOf(new RolePermissionType[]
            {
                new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")), Permissions = (uint)Opc.Ua.PermissionType.Browse },
                new RolePermissionType() { RoleId = new NodeId(1680, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/")), Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Call) }
            });
            
            // For the instance under parent 141, the input property comes from
            // CreateDirectory_FinishRequest_InputArguments with forInstance forced to true.
            // Otherwise the type-level creator is used and the caller's forInstance is passed
            // through unchanged.
            if( forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create( 141,@"http://opcfoundation.org/UA/GDS/",  context.NamespaceUris )))
            {
                method.CreateOrReplaceInputArguments( context, CreateDirectory_FinishRequest_InputArguments( context, method, true ), false);
            }
            else
            {
                method.CreateOrReplaceInputArguments( context, CreateCertificateDirectoryType_FinishRequest_InputArguments( context, method, forInstance ), false);
            }
            
            // The same choice is made for the output property. The 141 test is evaluated again
            // against the parent, not against the method's possibly swapped NodeId.
            if( forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create( 141,@"http://opcfoundation.org/UA/GDS/",  context.NamespaceUris )))
            {
                method.CreateOrReplaceOutputArguments( context, CreateDirectory_FinishRequest_OutputArguments( context, method, true ), false);
            }
            else
            {
                method.CreateOrReplaceOutputArguments( context, CreateCertificateDirectoryType_FinishRequest_OutputArguments( context, method, forInstance ), false);
            }
            // The Mandatory rule is placed only on the type definition, consistent with the
            // argument properties built above.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }

        #endregion
        #region CreateCertificateDirectoryType_FinishRequest_InputArguments Argument Creation

        /// <summary>
        /// Two-entry input list for FinishRequest, both entries using the data-type id that
        /// ApplicationId uses elsewhere. The alternate id 164 replaces 86 under the same
        /// forInstance and parent-141 test.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_FinishRequest_InputArguments(
                    this ISystemContext context,
                    NodeState parent,
                    bool forInstance = false)
        {
            var argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>( parent ); 
		
            argument.SymbolicName = @"InputArguments";
            argument.NodeId = NodeId.Create(86,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                argument.NodeId = NodeId.Create(164,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
            
            argument.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 86;
            argument.BrowseName = new QualifiedName(@"InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            argument.DisplayName = new LocalizedText(string.Empty, string.Empty, @"InputArguments");
            argument.WriteMask = 0;
            argument.UserWriteMask = 0;
            argument.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.DataType = NodeId.Create(296,@"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.ValueRank = 1;
            // Length 2 matches the ApplicationId and RequestId entries below.
            argument.ArrayDimensions = ArrayOf.ToArrayOf(new System.UInt32[]{2}); 
            argument.AccessLevel = AccessLevels.CurrentRead;
            argument.UserAccessLevel = AccessLevels.CurrentRead;
            argument.MinimumSamplingInterval = 0;
            argument.Historizing = false;
            argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] 
            { 
                new Argument { Name = "ApplicationId", DataType = NodeId.Create(17, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "RequestId", DataType = NodeId.Create(17, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            
            if (!forInstance)
            {
                argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return argument;
        }

        #endregion
        #region CreateCertificateDirectoryType_FinishRequest_OutputArguments Argument Creation

        /// <summary>
        /// Three outputs for FinishRequest, with type-level id 87 and alternate id 165.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_FinishRequest_OutputArguments(
                    this ISystemContext context,
                    NodeState parent,
                    bool forInstance = false)
        {
            var argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>( parent ); 
		
            argument.SymbolicName = @"OutputArguments";
            argument.NodeId = NodeId.Create(87,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                argument.NodeId = NodeId.Create(165,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
            
            argument.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 87;
            argument.BrowseName = new QualifiedName(@"OutputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            argument.DisplayName = new LocalizedText(string.Empty, string.Empty, @"OutputArguments");
            argument.WriteMask = 0;
            argument.UserWriteMask = 0;
            argument.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.DataType = NodeId.Create(296,@"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.ValueRank = 1;
            // Length 3 counts the Argument entries themselves, not the elements a client later
            // returns inside IssuerCertificates.
            argument.ArrayDimensions = ArrayOf.ToArrayOf(new System.UInt32[]{3}); 
            argument.AccessLevel = AccessLevels.CurrentRead;
            argument.UserAccessLevel = AccessLevels.CurrentRead;
            argument.MinimumSamplingInterval = 0;
            argument.Historizing = false;
            // Certificate and PrivateKey are scalars. IssuerCertificates is a one-dimensional
            // array whose single dimension entry is 0, leaving its length open. All three share
            // one data-type id.
            argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] 
            { 
                new Argument { Name = "Certificate", DataType = NodeId.Create(15, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "PrivateKey", DataType = NodeId.Create(15, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "IssuerCertificates", ValueRank = 1, ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]), DataType = NodeId.Create(15, @"http://opcfoundation.org/UA/", context.NamespaceUris), Description = LocalizedText.Null }
            }), false);
            
            if (!forInstance)
            {
                argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return argument;
        }

        #endregion
        #region CreateCertificateDirectoryType_RevokeCertificate Method Creation

        /// <summary>
        /// Builds RevokeCertificate. It differs from FinishRequest in attaching only an input
        /// property, requiring signing rather than encryption, and taking an Optional modelling
        /// rule on the type.
        /// </summary>
        internal static Gds.RevokeCertificateMethodState CreateCertificateDirectoryType_RevokeCertificate(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new Gds.RevokeCertificateMethodState( parent );
            
            method.SymbolicName = @"RevokeCertificate";
            method.NodeId = NodeId.Create(15003,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                // The instance id 15005 applies only under parent 141 with forInstance set;
                // otherwise 15003 stays.
                method.NodeId = NodeId.Create(15005,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
           
            // The declaration id stays 15003 even when the instance NodeId has become 15005.
            method.MethodDeclarationId = NodeId.Create(15003, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			
            method.BrowseName = new QualifiedName(@"RevokeCertificate", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText(@"CertificateDirectoryType_RevokeCertificate_DisplayName", string.Empty, @"RevokeCertificate");
            method.NumericId = 15003;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = NodeId.Create(47, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            
            method.AccessRestrictions = AccessRestrictionType.SigningRequired;
            // This role table is identical to the ones on FinishRequest and GetCertificateGroups,
            // so changing a permission means editing each copy.
            method.RolePermissions = 
            ArrayOf.ToArrayOf(new RolePermissionType[]
            {
                new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")), Permissions = (uint)Opc.Ua.PermissionType.Browse },
                new RolePermissionType() { RoleId = new NodeId(1680, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/")), Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Call) }
            });
            
            // This creator attaches no output property; only the input side is chosen between the
            // CreateDirectory_ and type-level creators.
            if( forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create( 141,@"http://opcfoundation.org/UA/GDS/",  context.NamespaceUris )))
            {
                method.CreateOrReplaceInputArguments( context, CreateDirectory_RevokeCertificate_InputArguments( context, method, true ), false);
            }
            else
            {
                method.CreateOrReplaceInputArguments( context, CreateCertificateDirectoryType_RevokeCertificate_InputArguments( context, method, forInstance ), false);
            }
            // Optional rather than Mandatory marks the method as not required on instances of the
            // type. Its input property, built by the type-level creator, still receives Mandatory
            // when forInstance is false.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Optional;
            }

            return method;
        }

        #endregion
        #region CreateCertificateDirectoryType_RevokeCertificate_InputArguments Argument Creation

        /// <summary>
        /// Two inputs, ApplicationId and Certificate. The Certificate entry shares its data-type id
        /// with the certificate outputs of FinishRequest. Ids are 15004 at type level and 15006 for
        /// the alternate case.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_RevokeCertificate_InputArguments(
                    this ISystemContext context,
                    NodeState parent,
                    bool forInstance = false)
        {
            var argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>( parent ); 
		
            argument.SymbolicName = @"InputArguments";
            argument.NodeId = NodeId.Create(15004,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                argument.NodeId = NodeId.Create(15006,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
            
            argument.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            // NumericId stays 15004 whichever NodeId was chosen above.
            argument.NumericId = 15004;
            argument.BrowseName = new QualifiedName(@"InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            argument.DisplayName = new LocalizedText(string.Empty, string.Empty, @"InputArguments");
            argument.WriteMask = 0;
            argument.UserWriteMask = 0;
            argument.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.DataType = NodeId.Create(296,@"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.ValueRank = 1;
            // Length 2 matches the two Argument entries below.
            argument.ArrayDimensions = ArrayOf.ToArrayOf(new System.UInt32[]{2}); 
            argument.AccessLevel = AccessLevels.CurrentRead;
            argument.UserAccessLevel = AccessLevels.CurrentRead;
            argument.MinimumSamplingInterval = 0;
            argument.Historizing = false;
            argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] 
            { 
                new Argument { Name = "ApplicationId", DataType = NodeId.Create(17, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null },
                new Argument { Name = "Certificate", DataType = NodeId.Create(15, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            
            if (!forInstance)
            {
                argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return argument;
        }

        #endregion
        #region CreateCertificateDirectoryType_GetCertificateGroups Method Creation

        /// <summary>
        /// Builds GetCertificateGroups with one input property and one output property. The id is
        /// 369 at type level and 508 for the instance under parent 141.
        /// </summary>
        internal static Gds.GetCertificateGroupsMethodState CreateCertificateDirectoryType_GetCertificateGroups(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            var method = new Gds.GetCertificateGroupsMethodState( parent );
            
            method.SymbolicName = @"GetCertificateGroups";
            method.NodeId = NodeId.Create(369,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                method.NodeId = NodeId.Create(508,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
           
            // The declaration id remains 369 when the NodeId has been swapped to 508.
            method.MethodDeclarationId = NodeId.Create(369, @"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			
            method.BrowseName = new QualifiedName(@"GetCertificateGroups", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/"));
            method.DisplayName = new LocalizedText(@"CertificateDirectoryType_GetCertificateGroups_DisplayName", string.Empty, @"GetCertificateGroups");
            method.NumericId = 369;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = NodeId.Create(47, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            
            // Signing is required here, as for RevokeCertificate, while FinishRequest demands
            // encryption.
            method.AccessRestrictions = AccessRestrictionType.SigningRequired;
            method.RolePermissions = 
            ArrayOf.ToArrayOf(new RolePermissionType[]
            {
                new RolePermissionType() { RoleId = new NodeId(15644, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/")), Permissions = (uint)Opc.Ua.PermissionType.Browse },
                new RolePermissionType() { RoleId = new NodeId(1680, context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/GDS/")), Permissions = (uint)(Opc.Ua.PermissionType.Browse | Opc.Ua.PermissionType.Call) }
            });
            
            // Under parent 141 with forInstance, the CreateDirectory_ input creator is used with
            // forInstance forced true; otherwise the type-level creator receives the caller's
            // flag.
            if( forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create( 141,@"http://opcfoundation.org/UA/GDS/",  context.NamespaceUris )))
            {
                method.CreateOrReplaceInputArguments( context, CreateDirectory_GetCertificateGroups_InputArguments( context, method, true ), false);
            }
            else
            {
                method.CreateOrReplaceInputArguments( context, CreateCertificateDirectoryType_GetCertificateGroups_InputArguments( context, method, forInstance ), false);
            }
            
            // The output property follows the same test on the parent's NodeId, evaluated
            // separately from the input branch above.
            if( forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create( 141,@"http://opcfoundation.org/UA/GDS/",  context.NamespaceUris )))
            {
                method.CreateOrReplaceOutputArguments( context, CreateDirectory_GetCertificateGroups_OutputArguments( context, method, true ), false);
            }
            else
            {
                method.CreateOrReplaceOutputArguments( context, CreateCertificateDirectoryType_GetCertificateGroups_OutputArguments( context, method, forInstance ), false);
            }
            // Mandatory, like FinishRequest; only RevokeCertificate is Optional among the methods
            // built in this file.
            if (!forInstance)
            {
                method.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return method;
        }

        #endregion
        #region CreateCertificateDirectoryType_GetCertificateGroups_InputArguments Argument Creation

        /// <summary>
        /// Single-input list with type-level id 370 and alternate id 509, built the same way as the
        /// other argument properties.
        /// </summary>
        internal static Opc.Ua.PropertyState<ArrayOf<Argument>> CreateCertificateDirectoryType_GetCertificateGroups_InputArguments(
                    this ISystemContext context,
                    NodeState parent,
                    bool forInstance = false)
        {
            var argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>( parent ); 
		
            argument.SymbolicName = @"InputArguments";
            argument.NodeId = NodeId.Create(370,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            
            if (forInstance && parent is not null && parent.NodeId.Equals( NodeId.Create(141,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris) ) )
            {
                argument.NodeId = NodeId.Create(509,@"http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
			}
            
            argument.TypeDefinitionId = NodeId.Create(68, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.NumericId = 370;
            argument.BrowseName = new QualifiedName(@"InputArguments", context.NamespaceUris.GetIndexOrAppend(@"http://opcfoundation.org/UA/"));
            argument.DisplayName = new LocalizedText(string.Empty, string.Empty, @"InputArguments");
            argument.WriteMask = 0;
            argument.UserWriteMask = 0;
            argument.ReferenceTypeId = NodeId.Create(46, @"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.DataType = NodeId.Create(296,@"http://opcfoundation.org/UA/", context.NamespaceUris);
            argument.ValueRank = 1;
            // One dimension of length 1, matching the lone ApplicationId entry below.
            argument.ArrayDimensions = ArrayOf.ToArrayOf(new System.UInt32[]{1}); 
            argument.AccessLevel = AccessLevels.CurrentRead;
            argument.UserAccessLevel = AccessLevels.CurrentRead;
            argument.MinimumSamplingInterval = 0;
            argument.Historizing = false;
            argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] 
            { 
                new Argument { Name = "ApplicationId", DataType = NodeId.Create(17, @"http://opcfoundation.org/UA/", context.NamespaceUris), ValueRank = -1, ArrayDimensions = default, Description = LocalizedText.Null }
            }), false);
            
            // Only the type-level property gets the Mandatory rule; the instance copy is returned
            // without one.
            if (!forInstance)
            {
                argument.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return argument;
        }

        #endregion
    }
    #endregion
}
