/*
 * Builds the property nodes for an audit event type and for the input and output argument lists of
 * three request methods, each as an extension method on ISystemContext that takes the parent node
 * and a forInstance flag. Every method follows the same path: create a typed PropertyState bound
 * to the parent, fill fixed attributes, resolve node, type, reference and data type ids against
 * the context's namespace table, seed a starting value, and attach a modelling rule only when
 * forInstance is false. The methods share no state except context.NamespaceUris, which the
 * BrowseName step can append to. No call order among them is required.
 */
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds;
/// <summary>
/// Extension methods that create the property nodes of the Global Discovery Server information model.
/// </summary>
public static partial class OpcUaGdsExtensions
{
    /// <summary>
    /// Builds the ushort Severity property with a starting value of zero. The forInstance default
    /// of false means a plain call yields the type-declaration form, which carries a modelling
    /// rule; pass true to get the instance form without one.
    /// </summary>
    internal static PropertyState<ushort> CreateApplicationRegistrationChangedAuditEventType_Severity(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        // The builder type argument is the only construction difference between the methods:
        // scalar and Variant-array properties use VariantBuilder, while the argument-list
        // properties further down use StructureBuilder<Argument>.
        var variable = PropertyState<ushort>.With<VariantBuilder>(parent);

        variable.SymbolicName = "Severity";
        // NodeId.Create pairs the numeric identifier with the namespace URI and resolves it
        // through context.NamespaceUris, so the namespace index inside the resulting id depends on
        // the table the caller's context holds, not on a fixed index.
        variable.NodeId = NodeId.Create(1000008, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // NumericId repeats the numeric part of NodeId. Every method here keeps the two equal, so
        // changing one identifier means changing both.
        variable.NumericId = 1000008;
        // GetIndexOrAppend adds the standard UA namespace URI to the context's table when it is
        // missing, so building a property can grow that table. The browse name is qualified by the
        // standard namespace even though the NodeId sits in the GDS namespace.
        variable.BrowseName = new QualifiedName("Severity", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // The first argument is a lookup key and the last is the fallback text; the locale is left
        // empty. The key's prefix names the base event type the property is declared on, not the
        // audit event type being built.
        variable.DisplayName = new LocalizedText("BaseEventType_Severity_DisplayName", string.Empty, "Severity");
        // Both write masks are None, so no attribute of this node is marked writable, whatever the
        // user.
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(5, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // A value rank of -1 marks a scalar, so no ArrayDimensions are set here, unlike the
        // array-valued properties below.
        variable.ValueRank = -1;
        // AccessLevel and UserAccessLevel carry the same value in every method, so the per-user
        // level never differs from the node's own level.
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = (ushort)0;

        // The flag separates the type-declaration copy of the property from an instance copy. Only
        // the declaration gets a modelling rule, so an instance built with forInstance true leaves
        // ModellingRuleId untouched.
        if (!forInstance)
        {
            // Unlike the other ids, this one is built directly from a number with the default
            // namespace index rather than through NodeId.Create, so it does not depend on the
            // context's namespace table.
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the DateTimeUtc ActionTimeStamp property. Its shape matches Severity except for the
    /// identifiers, the data type and the starting value.
    /// </summary>
    internal static PropertyState<DateTimeUtc> CreateApplicationRegistrationChangedAuditEventType_ActionTimeStamp(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);

        variable.SymbolicName = "ActionTimeStamp";
        // The numeric identifiers of the audit event properties are not contiguous; each is fixed
        // per property, and the same number is repeated in NumericId below.
        variable.NodeId = NodeId.Create(1000013, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 1000013;
        variable.BrowseName = new QualifiedName("ActionTimeStamp", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // This display-name key has the AuditEventType prefix, unlike Severity's BaseEventType
        // prefix, matching the level at which each property is declared.
        variable.DisplayName = new LocalizedText("AuditEventType_ActionTimeStamp_DisplayName", string.Empty, "ActionTimeStamp");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(294, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        // DateTimeUtc.MinValue serves as the starting timestamp, so a freshly built node holds the
        // earliest representable time rather than the current time.
        variable.Value = DateTimeUtc.MinValue;

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the bool Status property, which starts as false.
    /// </summary>
    internal static PropertyState<bool> CreateApplicationRegistrationChangedAuditEventType_Status(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<bool>.With<VariantBuilder>(parent);

        variable.SymbolicName = "Status";
        variable.NodeId = NodeId.Create(1000014, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 1000014;
        variable.BrowseName = new QualifiedName("Status", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText("AuditEventType_Status_DisplayName", string.Empty, "Status");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // The data type is resolved the same way as the node id, through the context's table for
        // the standard namespace; only the number differs between the scalar properties.
        variable.DataType = NodeId.Create(1, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = false;

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the string ServerId property. Its starting value is null, not an empty string.
    /// </summary>
    internal static PropertyState<string> CreateApplicationRegistrationChangedAuditEventType_ServerId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<string>.With<VariantBuilder>(parent);

        variable.SymbolicName = "ServerId";
        variable.NodeId = NodeId.Create(1000015, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 1000015;
        variable.BrowseName = new QualifiedName("ServerId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText("AuditEventType_ServerId_DisplayName", string.Empty, "ServerId");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        // A null string is assigned directly. Code that reads this property before it is set must
        // handle null.
        variable.Value = null;

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the string ClientAuditEntryId property. It has the same shape as ServerId, differing
    /// only in identifier, symbolic name and display-name key.
    /// </summary>
    internal static PropertyState<string> CreateApplicationRegistrationChangedAuditEventType_ClientAuditEntryId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<string>.With<VariantBuilder>(parent);

        variable.SymbolicName = "ClientAuditEntryId";
        variable.NodeId = NodeId.Create(1000016, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 1000016;
        variable.BrowseName = new QualifiedName("ClientAuditEntryId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText("AuditEventType_ClientAuditEntryId_DisplayName", string.Empty, "ClientAuditEntryId");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        // The starting value is null, as with the other string properties here.
        variable.Value = null;

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the string ClientUserId property, the third string property with the same shape as
    /// ServerId.
    /// </summary>
    internal static PropertyState<string> CreateApplicationRegistrationChangedAuditEventType_ClientUserId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<string>.With<VariantBuilder>(parent);

        variable.SymbolicName = "ClientUserId";
        variable.NodeId = NodeId.Create(1000017, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // NumericId again mirrors the identifier passed to NodeId.Create just above.
        variable.NumericId = 1000017;
        variable.BrowseName = new QualifiedName("ClientUserId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText("AuditEventType_ClientUserId_DisplayName", string.Empty, "ClientUserId");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = null;

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the MethodId property, whose value is itself a NodeId. It starts as NodeId.Null.
    /// </summary>
    internal static PropertyState<NodeId> CreateApplicationRegistrationChangedAuditEventType_MethodId(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<NodeId>.With<VariantBuilder>(parent);

        variable.SymbolicName = "MethodId";
        variable.NodeId = NodeId.Create(1000019, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 1000019;
        variable.BrowseName = new QualifiedName("MethodId", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // The display-name key prefix here is AuditUpdateMethodEventType, the level at which
        // MethodId and InputArguments are declared.
        variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_MethodId_DisplayName", string.Empty, "MethodId");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // This data type number is the same one given below to the ApplicationId,
        // CertificateGroupId, CertificateTypeId and RequestId arguments, so those arguments carry
        // values of the same type as MethodId.
        variable.DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = -1;
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = NodeId.Null;

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the InputArguments property of the audit event as a one-dimensional array of Variant.
    /// It starts empty and has no fixed length.
    /// </summary>
    internal static PropertyState<ArrayOf<Variant>> CreateApplicationRegistrationChangedAuditEventType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Variant>>.With<VariantBuilder>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(1000021, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 1000021;
        variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText("AuditUpdateMethodEventType_InputArguments_DisplayName", string.Empty, "InputArguments");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(24, "http://opcfoundation.org/UA/", context.NamespaceUris);
        // A value rank of 1 with ArrayDimensions of { 0 } declares a single dimension whose length
        // is not fixed, unlike the argument lists below, whose dimension equals their element
        // count.
        variable.ValueRank = 1;
        variable.ArrayDimensions = new uint[] { 0 };
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        // The starting value is an empty array rather than null, so readers can enumerate it
        // without a null check.
        variable.Value = ArrayOf.Empty<Variant>();

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the fixed InputArguments list of the start-signing-request method type: four scalar
    /// arguments, each named and typed, with no description. NodeId 52 pairs with 53 for the
    /// matching output list.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateStartSigningRequestMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        // StructureBuilder<Argument> is used because the value is an array of Argument structures
        // rather than Variants.
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(52, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 52;
        variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        // The display name has an empty lookup key, unlike the audit event properties, so only the
        // literal text is available.
        variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // The declared length of 4 matches the number of Argument entries in the value. Adding or
        // removing an argument requires updating this dimension as well.
        variable.ArrayDimensions = new uint[] { 4 };
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        // Argument order is the positional order of the method's inputs: ApplicationId,
        // CertificateGroupId, CertificateTypeId, CertificateRequest. Each argument's data type is
        // also resolved through context.NamespaceUris, and scalar arguments leave ArrayDimensions
        // at its default.
        variable.Value = ArrayOf.ToArrayOf(new Argument[] { new Argument()
        {
            Name = "ApplicationId",
            DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
        },
            new Argument()
            {
                Name = "CertificateGroupId",
                DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },
            new Argument()
            {
                Name = "CertificateTypeId",
                DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },
            new Argument()
            {
                Name = "CertificateRequest",
                DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            }
            });

        // Argument lists follow the same modelling-rule rule as the scalar properties: it is set
        // only when building the type declaration.
        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the OutputArguments list of the start-signing-request method type: a single RequestId
    /// argument.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateStartSigningRequestMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "OutputArguments";
        variable.NodeId = NodeId.Create(53, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 53;
        variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // A dimension of 1 matches the single RequestId entry.
        variable.ArrayDimensions = new uint[] { 1 };
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = ArrayOf.ToArrayOf(new Argument[] { new Argument()
        {
            // The RequestId name and data type here match the RequestId input of the
            // finish-request method type, so a value returned here has the shape that method's
            // second input expects.
            Name = "RequestId",
            DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
        }
            });

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the InputArguments list of the start-new-key-pair-request method type: seven
    /// arguments. The first three match the signing request's first three; SubjectName,
    /// DomainNames, PrivateKeyFormat and PrivateKeyPassword follow, all string-typed.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateStartNewKeyPairRequestMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(49, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 49;
        variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // The declared length of 7 matches the seven Argument entries; the two must change
        // together.
        variable.ArrayDimensions = new uint[] { 7 };
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = ArrayOf.ToArrayOf(new Argument[] { new Argument()
        {
            // DomainNames is the only array in this list. It uses ValueRanks.OneDimension with
            // ArrayDimensions { 0 }, so any number of names may be passed, while every other
            // argument is scalar with default dimensions.
            Name = "ApplicationId",
            DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
        },
            new Argument()
            {
                Name = "CertificateGroupId",
                DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },
            new Argument()
            {
                Name = "CertificateTypeId",
                DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },
            new Argument()
            {
                Name = "SubjectName",
                DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },
            new Argument()
            {
                Name = "DomainNames",
                DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = new uint[] { 0 },
                Description = LocalizedText.Null
            },
            new Argument()
            {
                Name = "PrivateKeyFormat",
                DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },
            new Argument()
            {
                Name = "PrivateKeyPassword",
                DataType = NodeId.Create(12, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            }
        });

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the OutputArguments list of the start-new-key-pair-request method type. Like the
    /// signing request's output, it returns a single RequestId.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateStartNewKeyPairRequestMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "OutputArguments";
        // NodeId 50 is the output partner of 49, the same pairing used by 52 and 53 above.
        variable.NodeId = NodeId.Create(50, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 50;
        variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        variable.ArrayDimensions = new uint[] { 1 };
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = ArrayOf.ToArrayOf(new Argument[] { new Argument()
        {
            // This RequestId entry has the same shape as the signing request's, so both start
            // methods hand back ids that the finish-request input accepts.
            Name = "RequestId",
            DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
        }
            });

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the InputArguments list of the finish-request method type: ApplicationId followed by
    /// RequestId, both scalar. A dimension of 2 matches the two entries.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateFinishRequestMethodType_InputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "InputArguments";
        variable.NodeId = NodeId.Create(58, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 58;
        variable.BrowseName = new QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "InputArguments");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        variable.ArrayDimensions = new uint[] { 2 };
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = ArrayOf.ToArrayOf(new Argument[] { new Argument()
        {
            // Argument order matters: ApplicationId comes first, as in both start methods, and
            // RequestId second.
            Name = "ApplicationId",
            DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
        },
            new Argument()
            {
                Name = "RequestId",
                DataType = NodeId.Create(17, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            }
            });

        if (!forInstance)
        {
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }

    /// <summary>
    /// Builds the OutputArguments list of the finish-request method type: three entries sharing one
    /// data type number, with the last one an array.
    /// </summary>
    internal static PropertyState<ArrayOf<Argument>> CreateFinishRequestMethodType_OutputArguments(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
    {
        var variable = PropertyState<ArrayOf<Argument>>.With<StructureBuilder<Argument>>(parent);

        variable.SymbolicName = "OutputArguments";
        variable.NodeId = NodeId.Create(59, "http://opcfoundation.org/UA/GDS/", context.NamespaceUris);
        variable.TypeDefinitionId = NodeId.Create(68, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.NumericId = 59;
        variable.BrowseName = new QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
        variable.DisplayName = new LocalizedText(string.Empty, string.Empty, "OutputArguments");
        variable.WriteMask = AttributeWriteMask.None;
        variable.UserWriteMask = AttributeWriteMask.None;
        variable.ReferenceTypeId = NodeId.Create(46, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.DataType = NodeId.Create(296, "http://opcfoundation.org/UA/", context.NamespaceUris);
        variable.ValueRank = 1;
        // A dimension of 3 matches Certificate, PrivateKey and IssuerCertificates.
        variable.ArrayDimensions = new uint[] { 3 };
        variable.AccessLevel = 1;
        variable.UserAccessLevel = 1;
        variable.MinimumSamplingInterval = 0;
        variable.Historizing = false;
        variable.Value = ArrayOf.ToArrayOf(new Argument[] { new Argument()
        {
            // Certificate and PrivateKey are scalars, while IssuerCertificates is a
            // one-dimensional array of open length ({ 0 }), so it can carry any number of issuer
            // entries, including none.
            Name = "Certificate",
            DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
            ValueRank = ValueRanks.Scalar,
            ArrayDimensions = default,
            Description = LocalizedText.Null
        },
            new Argument()
            {
                Name = "PrivateKey",
                DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.Scalar,
                ArrayDimensions = default,
                Description = LocalizedText.Null
            },
            new Argument()
            {
                Name = "IssuerCertificates",
                DataType = NodeId.Create(15, "http://opcfoundation.org/UA/", context.NamespaceUris),
                ValueRank = ValueRanks.OneDimension,
                ArrayDimensions = new uint[] { 0 },
                Description = LocalizedText.Null
            }
            });

        if (!forInstance)
        {
            // As in every method here, the modelling rule is set only for the declaration form and
            // left unset when forInstance is true.
            variable.ModellingRuleId = new NodeId(78);
        }

        return variable;
    }
}
