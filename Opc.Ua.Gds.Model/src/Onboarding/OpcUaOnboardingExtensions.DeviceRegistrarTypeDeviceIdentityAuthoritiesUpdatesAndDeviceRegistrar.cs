/*
 * Builds in-memory OPC UA node states for part of the Onboarding model. These are the trust-list
 * methods CloseAndUpdate, AddCertificate and RemoveCertificate reached through
 * DeviceRegistrarType's Administration/DeviceIdentityAuthorities, with their argument properties,
 * plus the DeviceRegistrar object and its ProvideIdentities method with input arguments. Every
 * factory is an extension on ISystemContext, whose NamespaceUris table turns the Onboarding and
 * core namespace URIs into the indexes used in each NodeId and BrowseName. A method factory
 * creates its node first and then passes that node as parent to the argument-property factories.
 * The forInstance flag decides whether ModellingRule Mandatory is attached and, in the trust-list
 * factories, whether instance NodeIds replace declaration NodeIds.
 */
using System;
using Opc.Ua;

#pragma warning disable CS1591

namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {
    #region TrustListType_CloseAndUpdate Methods
    #region CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static CloseAndUpdateMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
        // The new method node is bound to parent here, while every attribute is filled in below;
        // later checks test parent for null before reading its NodeId.
        CloseAndUpdateMethodState method = new CloseAndUpdateMethodState(parent);

        method.SymbolicName = "CloseAndUpdate";
        // Starts from the declaration NodeId 1337. NodeId.Create looks up the Onboarding URI in
        // context.NamespaceUris, so the same number resolves to whatever index that URI has in
        // this context.
        method.NodeId = NodeId.Create(1337u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

        // Switches to the instance NodeId only when forInstance is true and parent has NodeId
        // 1344, the id CreateDeviceRegistrar gives the DeviceRegistrar object. Example:
        // forInstance true with that parent gives 1422; forInstance false, or any other parent,
        // keeps 1337.
        if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            method.NodeId = NodeId.Create(1422u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }

        // MethodDeclarationId points into the core OPC UA namespace rather than the Onboarding
        // one, and the BrowseName below is qualified with that same core namespace index.
        method.MethodDeclarationId = NodeId.Create(12546u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // GetIndexOrAppend returns the core namespace's index in the context table, adding the URI
        // first if the table lacks it.
        method.BrowseName = new QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        method.DisplayName = new Opc.Ua.LocalizedText("TrustListType_CloseAndUpdate_DisplayName", "", "CloseAndUpdate");
        // NumericId is set to 1337 whatever the instance switch above chose, so it can differ from
        // the numeric part of NodeId (1422 in the instance case).
        method.NumericId = 1337u;
        // Write masks of zero leave every attribute of this method node unwritable by clients and
        // users.
        method.WriteMask = 0;
        method.UserWriteMask = 0;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;
        // Repeats the instance test. For the DeviceRegistrar parent, the input arguments come from
        // the CreateDeviceRegistrar_… builder with forInstance forced to true; otherwise the
        // type-declaration builder below runs with the caller's flag.
        if(forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(context, method, true), false);
        }
        else
        {
            // Traced through that builder: forInstance false gives a property with NodeId 1338 and
            // ModellingRule Mandatory; forInstance true with a non-DeviceRegistrar parent gives
            // NodeId 1338 and no modelling rule.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(context, method, forInstance), false);
        }
        // Output arguments take the same branch as the inputs, so for a given parent both
        // properties come from the same family of builders.
        if(forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(context, method, true), false);
        }
        else
        {
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(context, method, forInstance), false);
        }
        // Only a type declaration (forInstance false) is marked Mandatory; instance nodes get no
        // modelling rule.
        if (!forInstance)
        {
            method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return method;
        }
    #endregion

    #region CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
        // Creates the property that will hold the method's input-argument descriptions, owned by
        // the method node passed as parent.
        PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        argument.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
        // Declaration NodeId 1338. It is replaced by 1423 only when forInstance is true and parent
        // itself carries NodeId 1344.
        argument.NodeId = NodeId.Create(1338u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

        if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            argument.NodeId = NodeId.Create(1423u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }

        // PropertyType as type definition and HasProperty as reference type give this node the
        // usual shape of an InputArguments property.
        argument.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            argument.NumericId = 1338u;
        argument.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        argument.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
        argument.WriteMask = 0;
        argument.UserWriteMask = 0;
        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // ValueRank OneDimension with ArrayDimensions {1} declares a one-entry array, matching the
        // single FileHandle entry below. Adding or removing entries needs this length changed with
        // them.
        argument.ValueRank = Opc.Ua.ValueRanks.OneDimension; 
        argument.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 }); 
        // CurrentRead for both access levels lets clients read the argument list but not write it.
        argument.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        argument.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        argument.MinimumSamplingInterval = 0;
        argument.Historizing = false;

        // The only input is FileHandle, a scalar UInt32, with no description text.
        Argument[] values = new Argument[] {
                new Argument() 
                { 
                    Name = "FileHandle",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
            };

        // The Argument array is wrapped in a Variant and becomes the property's value, which is
        // what a client reads from InputArguments.
        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(values), false);

        // Type declarations get ModellingRule Mandatory on the property, matching the method built
        // with the same flag.
        if (!forInstance)
        {
            argument.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return argument;
        }
    #endregion

    #region CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
        // Builds the OutputArguments property the same way as the inputs above, with declaration
        // NodeId 1339 and instance NodeId 1424.
        PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        argument.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
        argument.NodeId = NodeId.Create(1339u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

        // Same instance test as the input builder: forInstance true and a parent with NodeId 1344
        // selects 1424, otherwise 1339 stays.
        if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            argument.NodeId = NodeId.Create(1424u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }

        argument.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            argument.NumericId = 1339u;
        argument.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.OutputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        argument.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.OutputArguments);
        argument.WriteMask = 0;
        argument.UserWriteMask = 0;
        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        argument.ValueRank = Opc.Ua.ValueRanks.OneDimension; 
        // ArrayDimensions {1} matches the one output entry below.
        argument.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 1 }); 
        argument.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        argument.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        argument.MinimumSamplingInterval = 0;
        argument.Historizing = false;

        // The single output is ApplyChangesRequired, a scalar Boolean.
        Argument[] values = new Argument[] {
                new Argument() 
                { 
                    Name = "ApplyChangesRequired",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
            };

        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(values), false);

        if (!forInstance)
        {
            argument.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return argument;
        }
        #endregion
    #endregion

    #region TrustListType_AddCertificate Methods
    #region CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static AddCertificateMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
        // Same pattern as CloseAndUpdate, using NodeIds 1340 and 1425. Only an InputArguments
        // property is created here; this factory adds no output arguments.
        AddCertificateMethodState method = new AddCertificateMethodState(parent);

        method.SymbolicName = "AddCertificate";
        method.NodeId = NodeId.Create(1340u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

        // Example: forInstance true with the DeviceRegistrar parent (NodeId 1344) gives 1425;
        // forInstance false or any other parent keeps 1340.
        if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            method.NodeId = NodeId.Create(1425u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }

        // The declaration is again in the core OPC UA namespace, so the BrowseName below uses that
        // namespace index.
        method.MethodDeclarationId = NodeId.Create(12548u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.BrowseName = new QualifiedName("AddCertificate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        method.DisplayName = new Opc.Ua.LocalizedText("TrustListType_AddCertificate_DisplayName", "", "AddCertificate");
        method.NumericId = 1340u;
        method.WriteMask = 0;
        method.UserWriteMask = 0;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;
        // For the DeviceRegistrar instance, the instance-specific input builder is called with
        // forInstance true; otherwise the type-declaration builder gets the caller's flag.
        if(forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_AddCertificate_InputArguments(context, method, true), false);
        }
        else
        {
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate_InputArguments(context, method, forInstance), false);
        }
        // A modelling rule is attached only for a type declaration.
        if (!forInstance)
        {
            method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return method;
        }
    #endregion

    #region CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate_InputArguments
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
        // Creates the AddCertificate input-argument property, owned by the method node passed as
        // parent.
        PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        argument.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
        // Declaration NodeId 1341, switched to 1426 under the same instance test.
        argument.NodeId = NodeId.Create(1341u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

        if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            argument.NodeId = NodeId.Create(1426u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }

        argument.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            // NumericId stays 1341 even when NodeId became 1426 above.
            argument.NumericId = 1341u;
        argument.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        argument.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
        argument.WriteMask = 0;
        argument.UserWriteMask = 0;
        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        argument.ValueRank = Opc.Ua.ValueRanks.OneDimension; 
        // ArrayDimensions {2} matches the two entries below, Certificate and IsTrustedCertificate.
        argument.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 }); 
        argument.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        argument.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        argument.MinimumSamplingInterval = 0;
        argument.Historizing = false;

        // Certificate is a scalar ByteString and IsTrustedCertificate a scalar Boolean. Their
        // order here is the order in which the method's input arguments are described.
        Argument[] values = new Argument[] {
                new Argument() 
                { 
                    Name = "Certificate",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Argument() 
                { 
                    Name = "IsTrustedCertificate",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
            };

        // The two-entry list becomes the property value that clients read.
        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(values), false);

        if (!forInstance)
        {
            argument.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return argument;
        }
    #endregion
    #endregion

    #region TrustListType_RemoveCertificate Methods
    #region CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static RemoveCertificateMethodState CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate(
            this ISystemContext context,
            NodeState parent, 
            bool forInstance = false)
        {
        // Same pattern as AddCertificate, with NodeIds 1342 and 1427 and only an input-argument
        // property.
        RemoveCertificateMethodState method = new RemoveCertificateMethodState(parent);

        method.SymbolicName = "RemoveCertificate";
        method.NodeId = NodeId.Create(1342u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

        // forInstance true with a parent whose NodeId is 1344 gives 1427; any other case keeps
        // 1342.
        if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            method.NodeId = NodeId.Create(1427u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }

        method.MethodDeclarationId = NodeId.Create(12550u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.BrowseName = new QualifiedName("RemoveCertificate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        method.DisplayName = new Opc.Ua.LocalizedText("TrustListType_RemoveCertificate_DisplayName", "", "RemoveCertificate");
        method.NumericId = 1342u;
        method.WriteMask = 0;
        method.UserWriteMask = 0;
        method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        method.Executable = true;
        method.UserExecutable = true;
        // The input builder is chosen by the same instance test used for the NodeId above.
        if(forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(context, method, true), false);
        }
        else
        {
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(context, method, forInstance), false);
        }
        // Type declarations only: instances built for DeviceRegistrar carry no modelling rule.
        if (!forInstance)
        {
            method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return method;
        }
    #endregion

    #region CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate_InputArguments
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
        // Creates the RemoveCertificate input-argument property under the method node.
        PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        argument.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
        // Declaration NodeId 1343, replaced by 1428 under the instance test.
        argument.NodeId = NodeId.Create(1343u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

        if (forInstance && parent != null && parent.NodeId.Equals(NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
        {
            argument.NodeId = NodeId.Create(1428u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
        }

        argument.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            argument.NumericId = 1343u;
        argument.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        argument.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
        argument.WriteMask = 0;
        argument.UserWriteMask = 0;
        argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        argument.ValueRank = Opc.Ua.ValueRanks.OneDimension; 
        // ArrayDimensions {2} matches the two entries Thumbprint and IsTrustedCertificate.
        argument.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 2 }); 
        argument.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        argument.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        argument.MinimumSamplingInterval = 0;
        argument.Historizing = false;

        // The certificate is named by a String thumbprint here, where AddCertificate takes the
        // ByteString certificate, followed by the same Boolean IsTrustedCertificate.
        Argument[] values = new Argument[] {
                new Argument() 
                { 
                    Name = "Thumbprint",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.String, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Argument() 
                { 
                    Name = "IsTrustedCertificate",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Boolean, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }
            };

        argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(values), false);

        if (!forInstance)
        {
            argument.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
        }

        return argument;
        }
        #endregion
    #endregion

        /// <summary>
        /// Creates a new instance of a DeviceRegistrarType.
        /// </summary>
        internal static DeviceRegistrarState CreateDeviceRegistrar(
            this ISystemContext context,
            bool forInstance = true)
        {
            // The object is created with a null parent, so it is placed in the address space only
            // through the Organizes reference added below.
            DeviceRegistrarState genericType = new DeviceRegistrarState(null);

            genericType.SymbolicName = "DeviceRegistrar";
            // Trust-list factories above compare a parent's NodeId with 1344, so this id is
            // assigned before any child is built at the end of the method.
            genericType.NodeId = NodeId.Create(1344u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            genericType.TypeDefinitionId = NodeId.Create(1259u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            genericType.NumericId = 1344u;
            // The object's BrowseName is qualified with the Onboarding namespace index, while the
            // trust-list methods use the core index.
            genericType.BrowseName = new QualifiedName("DeviceRegistrar", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            genericType.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrar_DisplayName", "", "DeviceRegistrar");
            genericType.WriteMask = AttributeWriteMask.None;
            genericType.UserWriteMask = AttributeWriteMask.None;
            genericType.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            genericType.EventNotifier = EventNotifiers.None;
            // The true flag makes this an inverse Organizes reference, so the standard
            // ObjectsFolder organizes DeviceRegistrar, which is how a browse from Objects reaches
            // it.
            genericType.AddReference(NodeId.Create(Opc.Ua.ReferenceTypes.Organizes, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), true, new ExpandedNodeId(NodeId.Create(Opc.Ua.Objects.ObjectsFolder, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris)));
            // Each child is built with genericType as parent and forInstance true, so none of them
            // gets a modelling rule. The children are ProvideIdentities, UpdateSoftwareStatus,
            // RegisterDeviceEndpoint, GetManagers, RegisterManagedApplication and Administration,
            // attached in that order.
            genericType.CreateOrReplaceProvideIdentities(context, CreateDeviceRegistrar_ProvideIdentities(context, genericType, true), false);
            genericType.CreateOrReplaceUpdateSoftwareStatus(context, CreateDeviceRegistrar_UpdateSoftwareStatus(context, genericType, true), false);
            genericType.CreateOrReplaceRegisterDeviceEndpoint(context, CreateDeviceRegistrar_RegisterDeviceEndpoint(context, genericType, true), false);
            genericType.CreateOrReplaceGetManagers(context, CreateDeviceRegistrar_GetManagers(context, genericType, true), false);
            genericType.CreateOrReplaceRegisterManagedApplication(context, CreateDeviceRegistrar_RegisterManagedApplication(context, genericType, true), false);
            genericType.CreateOrReplaceAdministration(context, CreateDeviceRegistrar_Administration(context, genericType, true), false);
            // forInstance defaults to true here, unlike the other factories. A plain call
            // therefore yields an instance without a modelling rule, and only an explicit false
            // adds Mandatory.
            if (!forInstance)
            {
                genericType.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return genericType;
        }

    #region DeviceRegistrarType_ProvideIdentities
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static ProvideIdentitiesMethodState CreateDeviceRegistrar_ProvideIdentities(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the ProvideIdentities method node under parent; in CreateDeviceRegistrar
            // that parent is the DeviceRegistrar object.
            ProvideIdentitiesMethodState method = new ProvideIdentitiesMethodState(parent);

            method.SymbolicName = "ProvideIdentities";
            // NodeId 1345 is fixed. This factory has no switch on forInstance or on the parent's
            // NodeId, unlike the trust-list ones.
            method.NodeId = NodeId.Create(1345u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            // Both the MethodDeclarationId 1260 and the BrowseName below use the Onboarding
            // namespace.
            method.MethodDeclarationId = NodeId.Create(1260u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            method.BrowseName = new QualifiedName("ProvideIdentities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            method.DisplayName = new Opc.Ua.LocalizedText("DeviceRegistrarType_ProvideIdentities_DisplayName", "", "ProvideIdentities");
            method.NumericId = 1345u;
            method.WriteMask = 0;
            method.UserWriteMask = 0;
            method.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            method.Executable = true;
            method.UserExecutable = true;
            // The input property is built with the caller's forInstance, so it carries a modelling
            // rule exactly when the method does. From CreateDeviceRegistrar the flag is true, so
            // neither gets one.
            method.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_ProvideIdentities_InputArguments(context, method, forInstance), false);
            method.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_ProvideIdentities_OutputArguments(context, method, forInstance), false);
            // The property returned by a second call with a null builder gets its Value assigned
            // four entries. SelectedIdentity is a ByteString, ApplicationId a NodeId, and
            // MatchingTicket and SoftwareUpdateManager use Onboarding data types. This assignment
            // runs after the output builder call, so its list is what the value holds afterwards.
            method.CreateOrReplaceOutputArguments(context, null, false).Value = ArrayOf.ToArrayOf(new Argument[4] {
                new Argument()
                {
                    Name = "SelectedIdentity",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Argument()
                {
                    Name = "MatchingTicket",
                    DataType = NodeId.Create(1165u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Argument()
                {
                    Name = "ApplicationId",
                    DataType = NodeId.Create(Opc.Ua.DataTypes.NodeId, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Argument()
                {
                    Name = "SoftwareUpdateManager",
                    DataType = NodeId.Create(1495u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.Scalar,
                    ArrayDimensions = default,
                    Description = Opc.Ua.LocalizedText.Null
                }

                });
            // Only a type declaration marks ProvideIdentities as Mandatory.
            if (!forInstance)
            {
                method.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return method;
        }
    #endregion

    #region DeviceRegistrarType_ProvideIdentities_InputArguments
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        internal static PropertyState<ArrayOf<Argument>> CreateDeviceRegistrar_ProvideIdentities_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // Creates the ProvideIdentities input-argument property, owned by the method node
            // passed as parent.
            PropertyState<ArrayOf<Argument>> argument = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

            argument.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
            // NodeId 1346 is fixed; no instance switch applies here.
            argument.NodeId = NodeId.Create(1346u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
            argument.TypeDefinitionId = NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            argument.NumericId = 1346u;
            argument.BrowseName = new QualifiedName(Opc.Ua.BrowseNames.InputArguments, context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
            argument.DisplayName = new Opc.Ua.LocalizedText("", "", Opc.Ua.BrowseNames.InputArguments);
            // AttributeWriteMask.None has the same effect as the zero masks in the trust-list
            // factories: no attribute is writable.
            argument.WriteMask = AttributeWriteMask.None;
            argument.UserWriteMask = AttributeWriteMask.None;
            argument.ReferenceTypeId = NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            argument.DataType = NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
            argument.ValueRank = Opc.Ua.ValueRanks.OneDimension;
            // ArrayDimensions {3} matches the three entries below: Identities, Issuers and
            // Tickets.
            argument.ArrayDimensions = ArrayOf.ToArrayOf(new uint[] { 3 });
            argument.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            argument.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            argument.MinimumSamplingInterval = 0;
            argument.Historizing = false;
            // The three descriptions are wrapped directly into the property's Variant value, with
            // no separate local array.
            argument.WrappedValue = Variant.FromStructure<Argument>(ArrayOf.ToArrayOf(new Argument[] {

                new Argument()
                {
                    // Each entry is itself one-dimensional. ToArrayOf(new uint[1]) gives a single
                    // dimension of length 0, which OPC UA treats as an unspecified length, so any
                    // number of elements may be passed. Identities and Issuers are ByteString
                    // arrays, while Tickets uses a data type from the core namespace.
                    Name = "Identities",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]),
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Issuers",
                    DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]),
                    Description = Opc.Ua.LocalizedText.Null
                },
                new Argument()
                {
                    Name = "Tickets",
                    DataType = Opc.Ua.NodeId.Create(25726u, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris),
                    ValueRank = Opc.Ua.ValueRanks.OneDimension,
                    ArrayDimensions = ArrayOf.ToArrayOf(new uint[1]),
                    Description = Opc.Ua.LocalizedText.Null
                }
            }), false);
            // Traced from CreateDeviceRegistrar: it passes true to ProvideIdentities, which passes
            // the same flag here, so this property gets no modelling rule on that path.
            if (!forInstance)
            {
                argument.ModellingRuleId = new NodeId(Opc.Ua.Objects.ModellingRule_Mandatory);
            }

            return argument;
        }
    #endregion

    }
}
