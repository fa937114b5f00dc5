/*
 * Builds the address-space nodes for a trust-list style file object under the device registrar's
 * administration area. It creates six method nodes (Read, Write, GetPosition, SetPosition,
 * OpenWithMasks, CloseAndUpdate), the argument properties that describe their parameters, and a
 * LastUpdateTime property. Each method factory creates its method node first, then calls its own
 * argument factories with that node as parent and attaches the results through
 * CreateOrReplaceInputArguments or CreateOrReplaceOutputArguments. Every node gets a fixed numeric
 * id in the Onboarding namespace, while browse names are qualified with the core OPC UA namespace,
 * whose index GetIndexOrAppend looks up and, if absent, adds to context.NamespaceUris. The
 * forInstance flag is passed down unchanged to every argument factory, and only when it is false
 * does a node receive the Mandatory modelling rule.
 */
using System;
using System.ComponentModel;
using System.Collections.Immutable;
using System.Text.Json;
using Opc.Ua;

#pragma warning disable 1591     // Missing XML Comment
#pragma warning disable 1573     // Parameter has no matching param tag in the XML comment
#pragma warning disable 0162     // Unreachable code
#pragma warning disable 0219     // Variable assigned but never used
#pragma warning disable 0618     // Obsolete
#pragma warning disable 1998     // Async method lacks 'await' operators

namespace Opc.Ua.Onboarding
{
    /// <summary>
    /// Creates UA types defined or used by the model.
    /// </summary>
    public static partial class OpcUaOnboardingExtensions
    {


    /// <summary>
    /// Builds the Read method node with id 1370 and its two argument properties; the method node
    /// has to exist before the argument factories run because they take it as their parent.
    /// </summary>
    internal static ReadMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_Read(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        ReadMethodState node = new ReadMethodState(parent);
        node.SymbolicName = "Read";
        // The numeric part 1370 is combined with the index of the Onboarding namespace in
        // context.NamespaceUris; NumericId below repeats the same number, so both must be changed
        // together or the node's id and NumericId disagree.
        node.NodeId = Opc.Ua.NodeId.Create(1370u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        // MethodDeclarationId points at the standard FileType Read declaration in the core
        // namespace, linking this node to the method it is an instance of.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.FileType_Read, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // The browse name is qualified with the core OPC UA namespace, the same one as the
        // declaration above; GetIndexOrAppend adds that URI to the table if it is absent, so this
        // line can change the context's namespace table.
        node.BrowseName = new Opc.Ua.QualifiedName("Read", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        // Arguments are a lookup key for translated text, an empty locale, and the default text
        // "Read" used when no translation for the key is found.
        node.DisplayName = new Opc.Ua.LocalizedText("FileType_Read_DisplayName", string.Empty, "Read");
        node.NumericId = 1370u;
        // With both masks set to None, no attribute of this node is writable by clients, either
        // generally or for the current user.
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // Executable and UserExecutable are both true, so the method is callable in general and by
        // the current user; clearing either one makes calls to it fail.
        node.Executable = true;
        node.UserExecutable = true;

        // The input argument property is built with this node as parent and the same forInstance
        // value, so its modelling rule always follows the method's own.
        node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Read_InputArguments(context, node, forInstance), false);

        // Outputs are attached the same way; Read is one of the methods here with both an input
        // and an output argument property.
        node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Read_OutputArguments(context, node, forInstance), false);

        // On a type declaration (forInstance false) the method is marked Mandatory; for an
        // instance the ModellingRuleId is left unset.
        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds Read's InputArguments property, id 1371: a read-only one-dimensional array of two
    /// Argument structures.
    /// </summary>
    internal static PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_Read_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        // StructureBuilder<Argument> is the builder paired with the ArrayOf<Argument> value type
        // here, whereas the scalar LastUpdateTime property further down uses VariantBuilder.
        PropertyState<ArrayOf<Opc.Ua.Argument>> node = PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
        // The standard InputArguments symbolic and browse names are used so the property is found
        // under the conventional name on any method node.
        node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
        node.NodeId = Opc.Ua.NodeId.Create(1371u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        // Typed as a plain PropertyType variable and linked to the method through HasProperty, as
        // set a few lines below.
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1371u;
        node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // DataType, ValueRank and ArrayDimensions together describe the value: Argument elements,
        // one dimension, length 2; that length must equal the number of entries placed in
        // WrappedValue.
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
        node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
        // Clients may read the current value but not write it, and Historizing false means no
        // history is recorded.
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // Call requests pass input values by position, so index 0 is FileHandle (UInt32) and index
        // 1 is Length (Int32); swapping these entries changes what every caller must send. Each
        // argument is a scalar with default array dimensions and a null description.
        node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[] {
            new Opc.Ua.Argument(){ Name = "FileHandle", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null},
            new Opc.Ua.Argument(){ Name = "Length", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Int32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null}
          }), false);
        node.Specification = "Part5";

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds Read's OutputArguments property, id 1372, with a single ByteString argument named
    /// Data.
    /// </summary>
    internal static PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_Read_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Opc.Ua.Argument>> node = PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
        node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
        node.NodeId = Opc.Ua.NodeId.Create(1372u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1372u;
        node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
        // Dimension 1 matches the single Data entry below; adding another output means raising
        // this number as well.
        node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // Data is declared as one scalar ByteString, so the whole result of a Read comes back as
        // one byte string value.
        node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[] {
            new Opc.Ua.Argument(){ Name = "Data", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null}
          }), false);
        node.Specification = "Part5";

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds the Write method node, id 1373, linked to the standard FileType Write declaration.
    /// </summary>
    internal static WriteMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_Write(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        WriteMethodState node = new WriteMethodState(parent);
        node.SymbolicName = "Write";
        node.NodeId = Opc.Ua.NodeId.Create(1373u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.FileType_Write, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.BrowseName = new Opc.Ua.QualifiedName("Write", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText("FileType_Write_DisplayName", string.Empty, "Write");
        node.NumericId = 1373u;
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;

        // Only an InputArguments property is created here; Write gets no OutputArguments property,
        // unlike Read and GetPosition.
        node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_Write_InputArguments(context, node, forInstance), false);

        // Same rule as the other factories: Mandatory only on the type-level declaration.
        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds Write's InputArguments property, id 1374, with two arguments, hence dimension 2.
    /// </summary>
    internal static PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_Write_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Opc.Ua.Argument>> node = PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
        node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
        node.NodeId = Opc.Ua.NodeId.Create(1374u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1374u;
        node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
        node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // FileHandle (UInt32) is at index 0 and Data (ByteString) at index 1; the handle comes
        // first here just as it does for Read, GetPosition and SetPosition.
        node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[] {
            new Opc.Ua.Argument(){ Name = "FileHandle", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null},
            new Opc.Ua.Argument(){ Name = "Data", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.ByteString, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null}
          }), false);
        node.Specification = "Part5";

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds the GetPosition method node, id 1375, with one input argument property (1376) and one
    /// output argument property (1377).
    /// </summary>
    internal static GetPositionMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        GetPositionMethodState node = new GetPositionMethodState(parent);
        node.SymbolicName = "GetPosition";
        node.NodeId = Opc.Ua.NodeId.Create(1375u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.FileType_GetPosition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.BrowseName = new Opc.Ua.QualifiedName("GetPosition", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText("FileType_GetPosition_DisplayName", string.Empty, "GetPosition");
        node.NumericId = 1375u;
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;

        // Inputs are attached before outputs, matching the order used by Read, OpenWithMasks and
        // CloseAndUpdate.
        node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition_InputArguments(context, node, forInstance), false);

        node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition_OutputArguments(context, node, forInstance), false);

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds GetPosition's InputArguments property, id 1376; it holds one entry, so
    /// ArrayDimensions is 1.
    /// </summary>
    internal static PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Opc.Ua.Argument>> node = PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
        node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
        node.NodeId = Opc.Ua.NodeId.Create(1376u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1376u;
        node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
        node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // The only input is the UInt32 FileHandle, the same type and name used by the other file
        // methods.
        node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[] {
            new Opc.Ua.Argument(){ Name = "FileHandle", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null}
          }), false);
        node.Specification = "Part5";

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds GetPosition's OutputArguments property, id 1377, also a one-entry array.
    /// </summary>
    internal static PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_GetPosition_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Opc.Ua.Argument>> node = PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
        node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
        node.NodeId = Opc.Ua.NodeId.Create(1377u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1377u;
        node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
        node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // Position is declared UInt64, while FileHandle stays UInt32 across all methods here.
        node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[] {
            new Opc.Ua.Argument(){ Name = "Position", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null}
          }), false);
        node.Specification = "Part5";

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds the SetPosition method node, id 1378; like Write it has inputs only, so no output
    /// argument factory is called.
    /// </summary>
    internal static SetPositionMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_SetPosition(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        SetPositionMethodState node = new SetPositionMethodState(parent);
        node.SymbolicName = "SetPosition";
        node.NodeId = Opc.Ua.NodeId.Create(1378u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.FileType_SetPosition, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.BrowseName = new Opc.Ua.QualifiedName("SetPosition", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText("FileType_SetPosition_DisplayName", string.Empty, "SetPosition");
        node.NumericId = 1378u;
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;

        // The input property is created with this node as parent; there is no matching output call
        // for this method.
        node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_SetPosition_InputArguments(context, node, forInstance), false);

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds SetPosition's InputArguments property, id 1379, a two-entry array.
    /// </summary>
    internal static PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_SetPosition_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Opc.Ua.Argument>> node = PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
        node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
        node.NodeId = Opc.Ua.NodeId.Create(1379u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1379u;
        node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
        node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 2 };
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // Index 0 is FileHandle (UInt32) and index 1 is Position (UInt64), the same UInt64 type
        // that GetPosition returns.
        node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[] {
            new Opc.Ua.Argument(){ Name = "FileHandle", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null},
            new Opc.Ua.Argument(){ Name = "Position", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt64, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null}
          }), false);
        node.Specification = "Part5";

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds the LastUpdateTime property, id 1380: a read-only scalar holding a UTC time.
    /// </summary>
    internal static PropertyState<DateTimeUtc> CreateDeviceRegistrar_Administration_TicketAuthorities_LastUpdateTime(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        // VariantBuilder is used because the value is a scalar DateTimeUtc rather than an array of
        // structures.
        PropertyState<DateTimeUtc> node = PropertyState<DateTimeUtc>.With<VariantBuilder>(parent);
        node.SymbolicName = "LastUpdateTime";
        node.NodeId = Opc.Ua.NodeId.Create(1380u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1380u;
        node.BrowseName = new Opc.Ua.QualifiedName("LastUpdateTime", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        // The display-name key comes from the TrustListType declaration, whereas the method nodes
        // above use FileType keys.
        node.DisplayName = new Opc.Ua.LocalizedText("TrustListType_LastUpdateTime_DisplayName", string.Empty, "LastUpdateTime");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // The declared OPC UA data type is UtcTime while the C# value type is DateTimeUtc; the two
        // must stay consistent if either is changed.
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UtcTime, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        // Scalar value rank, so no ArrayDimensions is set, unlike the argument properties.
        node.ValueRank = Opc.Ua.ValueRanks.Scalar;
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // The initial value is DateTimeUtc.MinValue, and because the access level is CurrentRead
        // only, clients cannot overwrite it themselves.
        node.WrappedValue = Variant.From(DateTimeUtc.MinValue);

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds the OpenWithMasks method node, id 1383; its declaration is TrustListType
    /// OpenWithMasks, not a FileType method.
    /// </summary>
    internal static OpenWithMasksMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        OpenWithMasksMethodState node = new OpenWithMasksMethodState(parent);
        node.SymbolicName = "OpenWithMasks";
        node.NodeId = Opc.Ua.NodeId.Create(1383u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        // MethodDeclarationId points into the TrustListType declarations, which is why this node
        // and CloseAndUpdate differ from the FileType-based methods above.
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.TrustListType_OpenWithMasks, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.BrowseName = new Opc.Ua.QualifiedName("OpenWithMasks", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText("TrustListType_OpenWithMasks_DisplayName", string.Empty, "OpenWithMasks");
        node.NumericId = 1383u;
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;

        // Both an input property (1384) and an output property (1385) are built with this node as
        // parent.
        node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks_InputArguments(context, node, forInstance), false);

        node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks_OutputArguments(context, node, forInstance), false);

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds OpenWithMasks' InputArguments property, id 1384, a one-entry array.
    /// </summary>
    internal static PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks_InputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Opc.Ua.Argument>> node = PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
        node.SymbolicName = Opc.Ua.BrowseNames.InputArguments;
        node.NodeId = Opc.Ua.NodeId.Create(1384u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1384u;
        node.BrowseName = new Opc.Ua.QualifiedName("InputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "InputArguments");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
        node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // The single input is Masks, one scalar UInt32 value at index 0.
        node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[] {
            new Opc.Ua.Argument(){ Name = "Masks", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null}
          }), false);

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds OpenWithMasks' OutputArguments property, id 1385, a one-entry array.
    /// </summary>
    internal static PropertyState<ArrayOf<Opc.Ua.Argument>> CreateDeviceRegistrar_Administration_TicketAuthorities_OpenWithMasks_OutputArguments(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        PropertyState<ArrayOf<Opc.Ua.Argument>> node = PropertyState<ArrayOf<Opc.Ua.Argument>>.With<StructureBuilder<Opc.Ua.Argument>>(parent);
        node.SymbolicName = Opc.Ua.BrowseNames.OutputArguments;
        node.NodeId = Opc.Ua.NodeId.Create(1385u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.TypeDefinitionId = Opc.Ua.NodeId.Create(Opc.Ua.VariableTypes.PropertyType, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.NumericId = 1385u;
        node.BrowseName = new Opc.Ua.QualifiedName("OutputArguments", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText(string.Empty, string.Empty, "OutputArguments");
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasProperty, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.Argument, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.ValueRank = Opc.Ua.ValueRanks.OneDimension;
        node.ArrayDimensions = (ArrayOf<uint>)new uint[] { 1 };
        node.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
        node.MinimumSamplingInterval = 0;
        node.Historizing = false;
        // The returned FileHandle is UInt32, the same type the Read, Write, GetPosition and
        // SetPosition inputs declare for their FileHandle argument.
        node.WrappedValue = Variant.FromStructure<Opc.Ua.Argument>(ArrayOf.ToArrayOf<Opc.Ua.Argument>(new Opc.Ua.Argument[] {
            new Opc.Ua.Argument(){ Name = "FileHandle", DataType = Opc.Ua.NodeId.Create(Opc.Ua.DataTypes.UInt32, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris), ValueRank = Opc.Ua.ValueRanks.Scalar, ArrayDimensions = default(ArrayOf<uint>), Description = Opc.Ua.LocalizedText.Null}
          }), false);

        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }

    /// <summary>
    /// Builds the CloseAndUpdate method node, id 1386, linked to the TrustListType CloseAndUpdate
    /// declaration.
    /// </summary>
    internal static CloseAndUpdateMethodState CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate(this ISystemContext context, NodeState parent, bool forInstance = false)
    {
        CloseAndUpdateMethodState node = new CloseAndUpdateMethodState(parent);
        node.SymbolicName = "CloseAndUpdate";
        node.NodeId = Opc.Ua.NodeId.Create(1386u, Opc.Ua.Onboarding.Namespaces.Onboarding, context.NamespaceUris);
        node.MethodDeclarationId = Opc.Ua.NodeId.Create(Opc.Ua.Methods.TrustListType_CloseAndUpdate, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.BrowseName = new Opc.Ua.QualifiedName("CloseAndUpdate", context.NamespaceUris.GetIndexOrAppend(Opc.Ua.Namespaces.OpcUa));
        node.DisplayName = new Opc.Ua.LocalizedText("TrustListType_CloseAndUpdate_DisplayName", string.Empty, "CloseAndUpdate");
        node.NumericId = 1386u;
        node.WriteMask = Opc.Ua.AttributeWriteMask.None;
        node.UserWriteMask = Opc.Ua.AttributeWriteMask.None;
        node.ReferenceTypeId = Opc.Ua.NodeId.Create(Opc.Ua.ReferenceTypes.HasComponent, Opc.Ua.Namespaces.OpcUa, context.NamespaceUris);
        node.Executable = true;
        node.UserExecutable = true;

        // Input and output argument properties come from their companion factories, each called
        // with this node as parent and the same forInstance flag.
        node.CreateOrReplaceInputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate_InputArguments(context, node, forInstance), false);

        node.CreateOrReplaceOutputArguments(context, CreateDeviceRegistrar_Administration_TicketAuthorities_CloseAndUpdate_OutputArguments(context, node, forInstance), false);

        // As with every factory here, the Mandatory rule is applied only when building the type
        // declaration.
        if (!forInstance)
        {
            node.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
        }

        return node;
    }


    }
}
