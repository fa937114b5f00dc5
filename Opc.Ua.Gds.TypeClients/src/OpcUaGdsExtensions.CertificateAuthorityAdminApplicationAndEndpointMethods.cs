/*
 * Builds the address-space nodes for four methods, AddApplication, RemoveApplication, AddEndpoint
 * and RemoveEndpoint, that sit under a role node, together with each method's InputArguments and
 * OutputArguments properties. Each method builder creates its method node and fills its fixed
 * attributes. It then calls its two argument builders with the new method node as parent and
 * attaches what they return, so each argument property belongs to the method that made it. The
 * forInstance flag passes from each method builder into both of its argument builders. When it is
 * false, each node gets the Mandatory modelling rule; when it is true, the method node gets an
 * encryption requirement and one role permission entry instead. Every node id is resolved through
 * the context's namespace table rather than through fixed namespace indices.
 */
using System;

using Opc.Ua;
using Opc.Ua.Gds;

namespace Opc.Ua.Gds
{
    public static partial class OpcUaGdsExtensions
    {
        /// <summary>
        /// Returns a fully built AddApplication method node under parent. Its argument properties
        /// are already attached, and forInstance selects between the type-definition form
        /// (modelling rule) and the instance form (access restrictions and role permissions).
        /// </summary>
        internal static global::Opc.Ua.AddApplicationMethodState CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            // The parent is handed to the constructor here, and the argument builders below reuse
            // this node as their parent, so the method must exist before its arguments are made.
            var node = new global::Opc.Ua.AddApplicationMethodState(parent);
            node.SymbolicName = "AddApplication";
            // The id lives in the GDS namespace, and its index comes from the context's table, so
            // the same code yields the right id whatever index that URI holds; keep its numeric
            // part equal to NumericId below.
            node.NodeId = global::Opc.Ua.NodeId.Create(1691, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id points into the core namespace, not the GDS namespace that holds
            // the node's own id, linking this node to the method it is declared from.
            node.MethodDeclarationId = global::Opc.Ua.NodeId.Create(16176, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The browse name is qualified by the core namespace; GetIndexOrAppend adds that URI
            // to the context's table when it is absent, so this line can grow the shared namespace
            // table.
            node.BrowseName = new global::Opc.Ua.QualifiedName("AddApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The first argument is a lookup key for localised text, and "AddApplication" is the
            // text used as it stands.
            node.DisplayName = new global::Opc.Ua.LocalizedText("RoleType_AddApplication_DisplayName", string.Empty, "AddApplication");
            node.NumericId = 1691U;
            // With both write masks set to None, no attribute of the method node is marked as
            // writable by any client.
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            // This reference type links the method to its parent; the argument properties use a
            // different reference type id to hang off the method.
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // Both flags are set to true, so the method is marked as callable in general and by
            // the current user, before any role permission narrows that.
            node.Executable = true;
            node.UserExecutable = true;

            // Only instance nodes get access restrictions and permissions; the type-definition
            // copy gets a modelling rule further down instead.
            if (forInstance)
            {
                // Calls on an instance then require an encrypted channel.
                node.AccessRestrictions = global::Opc.Ua.AccessRestrictionType.EncryptionRequired;

                // Exactly one permission entry is set, so only the single role named below is
                // granted anything through this list; the array is cast into the ArrayOf wrapper
                // the property expects.
                node.RolePermissions = (global::Opc.Ua.ArrayOf<global::Opc.Ua.RolePermissionType>)new global::Opc.Ua.RolePermissionType[]
                {
                    new global::Opc.Ua.RolePermissionType()
                    {
                        // The role id is resolved in the core namespace, like the other standard
                        // ids here, while the node ids use the GDS namespace.
                        RoleId = global::Opc.Ua.NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)131071
                    }
                };
            }


            // forInstance is passed through so the argument property follows the same
            // type-or-instance choice as its method; the returned node replaces any InputArguments
            // the method already holds.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication_InputArguments(context, node, forInstance), false);
            // The output property is attached in the same way; the empty argument list it carries
            // still yields a property node.
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication_OutputArguments(context, node, forInstance), false);
            // Only the type-definition copy is marked Mandatory, which is the case where
            // forInstance is false.
            if (!forInstance)
            {
                // Setting the rule last leaves it untouched by the argument calls above, which set
                // their own rules on their own nodes.
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds the InputArguments property for AddApplication: a read-only, one-dimensional
        /// array holding one Argument.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication_InputArguments(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            // The property is created under parent, which is the method node passed in, and is
            // typed for an array of Argument structures.
            var node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);

            node.SymbolicName = "InputArguments";
            // NodeId and NumericId both carry 1692; change both together or the node's number and
            // its id disagree.
            node.NodeId = global::Opc.Ua.NodeId.Create(1692, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The type definition is resolved in the core namespace, as are the reference type and
            // data type below.
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1692U;
            node.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // Unlike the OutputArguments property, the display name here has an empty key, so only
            // the plain text "InputArguments" is given.
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            // This reference type id differs from the 47 the method node uses, marking this node
            // as a property of the method rather than a component of the role.
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = global::Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A value rank of 1 declares a one-dimensional array, which matches the Argument array
            // stored as the value.
            node.ValueRank = (int)1;
            // The single dimension of 1 equals the count of Arguments in the value below; adding
            // or removing an argument means changing it too.
            node.ArrayDimensions = (global::Opc.Ua.ArrayOf<uint>)new uint[] { (uint)1 };
            // Access level 1 grants reading the current value only, so clients can read the
            // argument list but not change it.
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            // A minimum sampling interval of 0.0 and no history are set; the value is fixed when
            // the node is built.
            node.MinimumSamplingInterval = 0.0;
            node.Historizing = false;
            // The value wraps a one-element array; the final false is passed on to
            // Variant.FromStructure as it stands.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(global::Opc.Ua.ArrayOf.ToArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]
            {
                new global::Opc.Ua.Argument()
                {
                    // One argument, ApplicationUri, is a scalar String; it is scalar, so it has no
                    // array dimensions and no description text.
                    Name = "ApplicationUri",
                    DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = global::Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>),
                    Description = global::Opc.Ua.LocalizedText.Null
                }
            }), false);
            // Only the input property sets this Specification tag; the output builders leave it
            // unset.
            node.Specification = "Part5";

            // As with the method, only the type-definition copy (forInstance false) is marked
            // Mandatory.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds the OutputArguments property for AddApplication, which carries an empty Argument
        /// list because the method declares no outputs.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_AddApplication_OutputArguments(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            // The property is created with the method node as parent, in the same way as the
            // inputs.
            var node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);

            node.SymbolicName = "OutputArguments";
            // Its id 115 sits apart from the 1691–1698 range the other nodes here use; keep it
            // equal to NumericId below.
            node.NodeId = global::Opc.Ua.NodeId.Create(115, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 115U;
            node.BrowseName = new global::Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The output display names carry a lookup key, while the input display names leave the
            // key empty.
            node.DisplayName = new global::Opc.Ua.LocalizedText("RoleType_AddApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = global::Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = (int)1;
            // A dimension of 0 matches the zero Arguments in the value below.
            node.ArrayDimensions = (global::Opc.Ua.ArrayOf<uint>)new uint[] { (uint)0 };
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.0;
            node.Historizing = false;
            // An empty array still gives the property a value, so readers get an empty list rather
            // than no value.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(global::Opc.Ua.ArrayOf.ToArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]
            {
            }), false);

            // The Mandatory rule is added only when the node is built for the type definition.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds the RemoveApplication method node in the same way as AddApplication, with its own
        /// ids and argument builders.
        /// </summary>
        internal static global::Opc.Ua.RemoveApplicationMethodState CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            // The new node becomes the parent of the two argument properties built further down.
            var node = new global::Opc.Ua.RemoveApplicationMethodState(parent);
            node.SymbolicName = "RemoveApplication";
            // NodeId and NumericId both carry 1693, resolved in the GDS namespace.
            node.NodeId = global::Opc.Ua.NodeId.Create(1693, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id is in the core namespace, one of the ids that differs from the
            // AddApplication builder.
            node.MethodDeclarationId = global::Opc.Ua.NodeId.Create(16178, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // GetIndexOrAppend may add the core URI to the context's namespace table if it is not
            // there yet.
            node.BrowseName = new global::Opc.Ua.QualifiedName("RemoveApplication", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new global::Opc.Ua.LocalizedText("RoleType_RemoveApplication_DisplayName", string.Empty, "RemoveApplication");
            node.NumericId = 1693U;
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            // The same reference type as the other method nodes links RemoveApplication to its
            // parent.
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;

            // Instance nodes get the same encryption requirement and single role permission as
            // AddApplication.
            if (forInstance)
            {
                node.AccessRestrictions = global::Opc.Ua.AccessRestrictionType.EncryptionRequired;

                // One entry with the same role id and permission value as the other three methods,
                // so all four share one access rule.
                node.RolePermissions = (global::Opc.Ua.ArrayOf<global::Opc.Ua.RolePermissionType>)new global::Opc.Ua.RolePermissionType[]
                {
                    new global::Opc.Ua.RolePermissionType()
                    {
                        RoleId = global::Opc.Ua.NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)131071
                    }
                };
            }


            // forInstance flows into both argument builders so their modelling rule matches this
            // method's form.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication_InputArguments(context, node, forInstance), false);
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication_OutputArguments(context, node, forInstance), false);
            // Type-definition copies only are marked Mandatory.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds RemoveApplication's InputArguments, which hold the same single ApplicationUri
        /// argument as AddApplication's inputs.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication_InputArguments(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);

            node.SymbolicName = "InputArguments";
            // NodeId and NumericId are 1694, one above the method's 1693.
            node.NodeId = global::Opc.Ua.NodeId.Create(1694, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1694U;
            node.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The key is empty, as on the other input properties.
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = global::Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A one-dimensional array whose length of 1 below matches the single argument in the
            // value.
            node.ValueRank = (int)1;
            node.ArrayDimensions = (global::Opc.Ua.ArrayOf<uint>)new uint[] { (uint)1 };
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.0;
            node.Historizing = false;
            // The value is one scalar String argument named ApplicationUri.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(global::Opc.Ua.ArrayOf.ToArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]
            {
                new global::Opc.Ua.Argument()
                {
                    Name = "ApplicationUri",
                    DataType = global::Opc.Ua.NodeId.Create(global::Opc.Ua.DataTypes.String, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = global::Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>),
                    Description = global::Opc.Ua.LocalizedText.Null
                }
            }), false);
            // The Specification tag is set on this input property, as on the other three.
            node.Specification = "Part5";

            // The Mandatory rule is set only for the type-definition form.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds RemoveApplication's OutputArguments with an empty Argument list.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveApplication_OutputArguments(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);

            node.SymbolicName = "OutputArguments";
            // NodeId and NumericId both carry 116, next after AddApplication's 115.
            node.NodeId = global::Opc.Ua.NodeId.Create(116, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 116U;
            node.BrowseName = new global::Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new global::Opc.Ua.LocalizedText("RoleType_RemoveApplication_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = global::Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = (int)1;
            // A dimension of 0 agrees with the empty array stored as the value.
            node.ArrayDimensions = (global::Opc.Ua.ArrayOf<uint>)new uint[] { (uint)0 };
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.0;
            node.Historizing = false;
            // An empty Argument array is stored, so the method returns nothing yet still exposes
            // the property.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(global::Opc.Ua.ArrayOf.ToArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]
            {
            }), false);

            // Only the type-definition copy gets Mandatory.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds the AddEndpoint method node; its structure follows the two application methods,
        /// but its argument carries an endpoint rather than a URI string.
        /// </summary>
        internal static global::Opc.Ua.AddEndpointMethodState CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            // The node is created first so it can serve as parent to its argument properties.
            var node = new global::Opc.Ua.AddEndpointMethodState(parent);
            node.SymbolicName = "AddEndpoint";
            // NodeId and NumericId both carry 1695 in the GDS namespace.
            node.NodeId = global::Opc.Ua.NodeId.Create(1695, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id in the core namespace is specific to this method.
            node.MethodDeclarationId = global::Opc.Ua.NodeId.Create(16180, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // The browse name uses the core namespace index, which is appended to the table if it
            // is missing.
            node.BrowseName = new global::Opc.Ua.QualifiedName("AddEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new global::Opc.Ua.LocalizedText("RoleType_AddEndpoint_DisplayName", string.Empty, "AddEndpoint");
            node.NumericId = 1695U;
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;

            // Instance nodes get encryption and the shared single role permission.
            if (forInstance)
            {
                node.AccessRestrictions = global::Opc.Ua.AccessRestrictionType.EncryptionRequired;

                // One entry with the same role and permission value as the other methods.
                node.RolePermissions = (global::Opc.Ua.ArrayOf<global::Opc.Ua.RolePermissionType>)new global::Opc.Ua.RolePermissionType[]
                {
                    new global::Opc.Ua.RolePermissionType()
                    {
                        RoleId = global::Opc.Ua.NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)131071
                    }
                };
            }


            // Both argument builders get this node as parent and the same forInstance value.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint_InputArguments(context, node, forInstance), false);
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint_OutputArguments(context, node, forInstance), false);
            // Mandatory is set only when building the type-definition form.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds AddEndpoint's InputArguments, a one-element Argument array whose element is typed
        /// by a core-namespace data type id rather than a built-in String.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint_InputArguments(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);

            node.SymbolicName = "InputArguments";
            // NodeId and NumericId are 1696.
            node.NodeId = global::Opc.Ua.NodeId.Create(1696, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1696U;
            node.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The key is empty, matching the other input properties.
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = global::Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            // A one-dimensional array; its length of 1 matches the single Endpoint argument.
            node.ValueRank = (int)1;
            node.ArrayDimensions = (global::Opc.Ua.ArrayOf<uint>)new uint[] { (uint)1 };
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.0;
            node.Historizing = false;
            // The value holds one scalar argument named Endpoint.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(global::Opc.Ua.ArrayOf.ToArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]
            {
                new global::Opc.Ua.Argument()
                {
                    // The Endpoint argument's DataType is the numeric id 15528 resolved in the
                    // core namespace, unlike the String type the application methods use.
                    Name = "Endpoint",
                    DataType = global::Opc.Ua.NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = global::Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>),
                    Description = global::Opc.Ua.LocalizedText.Null
                }
            }), false);
            // The input property carries the Specification tag.
            node.Specification = "Part5";

            // Type-definition copies are marked Mandatory.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds AddEndpoint's OutputArguments with no arguments.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_AddEndpoint_OutputArguments(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);

            node.SymbolicName = "OutputArguments";
            // NodeId and NumericId both carry 117.
            node.NodeId = global::Opc.Ua.NodeId.Create(117, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 117U;
            node.BrowseName = new global::Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new global::Opc.Ua.LocalizedText("RoleType_AddEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = global::Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = (int)1;
            // A dimension of 0 matches the empty value array.
            node.ArrayDimensions = (global::Opc.Ua.ArrayOf<uint>)new uint[] { (uint)0 };
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.0;
            node.Historizing = false;
            // Empty argument list: the property exists, but the method returns no outputs.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(global::Opc.Ua.ArrayOf.ToArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]
            {
            }), false);

            // Mandatory only when forInstance is false.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds the RemoveEndpoint method node, the last of the four; its input argument is the
        /// same Endpoint type as AddEndpoint's.
        /// </summary>
        internal static global::Opc.Ua.RemoveEndpointMethodState CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            // The node created here is the parent passed to both argument builders below.
            var node = new global::Opc.Ua.RemoveEndpointMethodState(parent);
            node.SymbolicName = "RemoveEndpoint";
            // NodeId and NumericId both carry 1697.
            node.NodeId = global::Opc.Ua.NodeId.Create(1697, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            // The declaration id in the core namespace is the one that marks this node as
            // RemoveEndpoint.
            node.MethodDeclarationId = global::Opc.Ua.NodeId.Create(16182, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.BrowseName = new global::Opc.Ua.QualifiedName("RemoveEndpoint", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new global::Opc.Ua.LocalizedText("RoleType_RemoveEndpoint_DisplayName", string.Empty, "RemoveEndpoint");
            node.NumericId = 1697U;
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(47, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.Executable = true;
            node.UserExecutable = true;

            // Instance nodes get the encryption requirement and one role permission entry.
            if (forInstance)
            {
                node.AccessRestrictions = global::Opc.Ua.AccessRestrictionType.EncryptionRequired;

                // The same single role permission as the other three methods.
                node.RolePermissions = (global::Opc.Ua.ArrayOf<global::Opc.Ua.RolePermissionType>)new global::Opc.Ua.RolePermissionType[]
                {
                    new global::Opc.Ua.RolePermissionType()
                    {
                        RoleId = global::Opc.Ua.NodeId.Create(15704, "http://opcfoundation.org/UA/", context.NamespaceUris),
                        Permissions = (uint)131071
                    }
                };
            }


            // forInstance goes to both argument builders, so the whole subtree is built in one
            // form.
            node.CreateOrReplaceInputArguments(context, CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint_InputArguments(context, node, forInstance), false);
            node.CreateOrReplaceOutputArguments(context, CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint_OutputArguments(context, node, forInstance), false);
            // Only the type-definition form gets the Mandatory rule.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds RemoveEndpoint's InputArguments, holding one Endpoint argument of the same data
        /// type as in AddEndpoint.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint_InputArguments(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);

            node.SymbolicName = "InputArguments";
            // NodeId and NumericId are 1698, the highest of the ids in this range.
            node.NodeId = global::Opc.Ua.NodeId.Create(1698, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 1698U;
            node.BrowseName = new global::Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            node.DisplayName = new global::Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = global::Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = (int)1;
            // A length of 1 agrees with the single argument in the value.
            node.ArrayDimensions = (global::Opc.Ua.ArrayOf<uint>)new uint[] { (uint)1 };
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.0;
            node.Historizing = false;
            // The value is one scalar Endpoint argument typed by the core-namespace id 15528.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(global::Opc.Ua.ArrayOf.ToArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]
            {
                new global::Opc.Ua.Argument()
                {
                    Name = "Endpoint",
                    DataType = global::Opc.Ua.NodeId.Create(15528, "http://opcfoundation.org/UA/", context.NamespaceUris),
                    ValueRank = global::Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default(global::Opc.Ua.ArrayOf<uint>),
                    Description = global::Opc.Ua.LocalizedText.Null
                }
            }), false);
            // Specification is set on the input property, as in the other input builders.
            node.Specification = "Part5";

            // Mandatory only for the type-definition form.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }

        /// <summary>
        /// Builds RemoveEndpoint's OutputArguments as an empty Argument list.
        /// </summary>
        internal static global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>> CreateWellKnownRole_CertificateAuthorityAdmin_RemoveEndpoint_OutputArguments(
            this global::Opc.Ua.ISystemContext context,
            global::Opc.Ua.NodeState parent,
            bool forInstance = false)
        {
            var node = global::Opc.Ua.PropertyState<global::Opc.Ua.ArrayOf<global::Opc.Ua.Argument>>.With<global::Opc.Ua.StructureBuilder<global::Opc.Ua.Argument>>(parent);

            node.SymbolicName = "OutputArguments";
            // NodeId and NumericId both carry 118, the last of the output ids 115–118.
            node.NodeId = global::Opc.Ua.NodeId.Create(118, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
            node.TypeDefinitionId = global::Opc.Ua.NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.NumericId = 118U;
            node.BrowseName = new global::Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The output display name carries a lookup key, like the other output properties.
            node.DisplayName = new global::Opc.Ua.LocalizedText("RoleType_RemoveEndpoint_OutputArguments_(1)_DisplayName", string.Empty, "OutputArguments");
            node.WriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.UserWriteMask = global::Opc.Ua.AttributeWriteMask.None;
            node.ReferenceTypeId = global::Opc.Ua.NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.DataType = global::Opc.Ua.NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
            node.ValueRank = (int)1;
            // A dimension of 0 matches the empty array below.
            node.ArrayDimensions = (global::Opc.Ua.ArrayOf<uint>)new uint[] { (uint)0 };
            node.AccessLevel = (byte)1;
            node.UserAccessLevel = (byte)1;
            node.MinimumSamplingInterval = 0.0;
            node.Historizing = false;
            // An empty array is stored, so the property reads as an empty argument list.
            node.WrappedValue = global::Opc.Ua.Variant.FromStructure<global::Opc.Ua.Argument>(global::Opc.Ua.ArrayOf.ToArrayOf<global::Opc.Ua.Argument>(new global::Opc.Ua.Argument[]
            {
            }), false);

            // As in each builder here, only forInstance false adds the Mandatory rule.
            if (!forInstance)
            {
                node.ModellingRuleId = global::Opc.Ua.Objects.ModellingRule_Mandatory;
            }

            return node;
        }
    }
}
