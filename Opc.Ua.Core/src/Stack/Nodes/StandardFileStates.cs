/*
 * Declares node classes for a file object and four specializations of it: a trust list, an
 * address-space file, a configuration file and an application configuration file. Each property or
 * method child is reached through a getter and a setter keyed on its browse-name string. Each also
 * has a CreateOrReplace method that passes that same name to CreateOrReplaceChild, together with
 * an optional replacement, a node-id flag and a factory lambda that builds a fresh property or
 * method node. Initialize calls base.Initialize and then creates a fixed subset of children, so a
 * derived instance holds the file children plus its own; the other children exist only once their
 * CreateOrReplace method is called or a node is assigned. GetDefaultTypeDefinitionId gives each
 * class the type definition its nodes report.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A file: its size, access and the methods that open, read, write and close it.
    /// </summary>
    public partial class FileState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public FileState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The size of the file in bytes.</summary>
        public PropertyState<ulong> Size
        {
            // Looks up the child stored under the key "Size" as a UInt64 property. This string
            // must match the one in the setter and in CreateOrReplaceSize exactly, or the three
            // would address different children.
            get => GetChild<PropertyState<ulong>>("Size");
            // Stores the given node under "Size", the same key the getter and CreateOrReplaceSize
            // use, so a node assigned here is the one later read or replaced.
            set => SetChild("Size", value);
        }

        /// <summary>Creates or replaces Size.</summary>
        public PropertyState<ulong> CreateOrReplaceSize(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Size", replacement, assignInstanceNodeIds, () => NewProperty<ulong>((uint)BuiltInType.UInt64, ValueRanks.Scalar));

        /// <summary>True when the file can be written.</summary>
        public PropertyState<bool> Writable
        {
            // Writable is created by FileState.Initialize, so it exists on every initialized file
            // and its subclasses; its factory declares a Boolean scalar.
            get => GetChild<PropertyState<bool>>("Writable");
            set => SetChild("Writable", value);
        }

        /// <summary>Creates or replaces Writable.</summary>
        public PropertyState<bool> CreateOrReplaceWritable(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Writable", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>True when the current user can write the file.</summary>
        public PropertyState<bool> UserWritable
        {
            // UserWritable is a separate child from Writable with its own value; nothing in these
            // classes derives one from the other or keeps them consistent.
            get => GetChild<PropertyState<bool>>("UserWritable");
            set => SetChild("UserWritable", value);
        }

        /// <summary>Creates or replaces UserWritable.</summary>
        public PropertyState<bool> CreateOrReplaceUserWritable(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "UserWritable", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>How many handles are open.</summary>
        public PropertyState<ushort> OpenCount
        {
            // OpenCount is a UInt16 scalar. Nothing in this file changes its value when the Open
            // or Close method children are invoked.
            get => GetChild<PropertyState<ushort>>("OpenCount");
            set => SetChild("OpenCount", value);
        }

        /// <summary>Creates or replaces OpenCount.</summary>
        public PropertyState<ushort> CreateOrReplaceOpenCount(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "OpenCount", replacement, assignInstanceNodeIds, () => NewProperty<ushort>((uint)BuiltInType.UInt16, ValueRanks.Scalar));

        /// <summary>The media type of the file.</summary>
        public PropertyState<string> MimeType
        {
            // MimeType is not created by FileState.Initialize. It exists only after
            // CreateOrReplaceMimeType is called or a node is assigned through the setter.
            get => GetChild<PropertyState<string>>("MimeType");
            set => SetChild("MimeType", value);
        }

        /// <summary>Creates or replaces MimeType.</summary>
        public PropertyState<string> CreateOrReplaceMimeType(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "MimeType", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>The largest byte string Read returns.</summary>
        public PropertyState<uint> MaxByteStringLength
        {
            // MaxByteStringLength is optional in the same way as MimeType; its factory declares a
            // UInt32 scalar, matching the uint value type.
            get => GetChild<PropertyState<uint>>("MaxByteStringLength");
            set => SetChild("MaxByteStringLength", value);
        }

        /// <summary>Creates or replaces MaxByteStringLength.</summary>
        public PropertyState<uint> CreateOrReplaceMaxByteStringLength(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "MaxByteStringLength", replacement, assignInstanceNodeIds, () => NewProperty<uint>((uint)BuiltInType.UInt32, ValueRanks.Scalar));

        /// <summary>When the file was last changed.</summary>
        public PropertyState<DateTimeUtc> LastModifiedTime
        {
            // Unlike the other file properties, whose factories pass a BuiltInType number, this
            // one passes DataTypeIds.UtcTime as the data type while holding a DateTimeUtc value.
            // It is also left out of Initialize.
            get => GetChild<PropertyState<DateTimeUtc>>("LastModifiedTime");
            set => SetChild("LastModifiedTime", value);
        }

        /// <summary>Creates or replaces LastModifiedTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceLastModifiedTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LastModifiedTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <summary>Opens the file.</summary>
        public OpenMethodState Open
        {
            // Open is a method child. Its factory builds an OpenMethodState with this file as
            // parent and MethodDeclarationId set to FileType_Open, then declares it under a
            // HasComponent reference.
            get => GetChild<OpenMethodState>("Open");
            set => SetChild("Open", value);
        }

        /// <summary>Creates or replaces Open.</summary>
        public OpenMethodState CreateOrReplaceOpen(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Open", replacement, assignInstanceNodeIds, () => DeclareInstance(new OpenMethodState(this) { MethodDeclarationId = MethodIds.FileType_Open }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Closes a handle.</summary>
        public CloseMethodState Close
        {
            // Close follows the same pattern as Open, with a CloseMethodState and the
            // FileType_Close declaration id.
            get => GetChild<CloseMethodState>("Close");
            set => SetChild("Close", value);
        }

        /// <summary>Creates or replaces Close.</summary>
        public CloseMethodState CreateOrReplaceClose(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Close", replacement, assignInstanceNodeIds, () => DeclareInstance(new CloseMethodState(this) { MethodDeclarationId = MethodIds.FileType_Close }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Reads from the file.</summary>
        public ReadMethodState Read
        {
            // Read pairs a ReadMethodState with FileType_Read; its result size relates to the
            // separate, optional MaxByteStringLength child.
            get => GetChild<ReadMethodState>("Read");
            set => SetChild("Read", value);
        }

        /// <summary>Creates or replaces Read.</summary>
        public ReadMethodState CreateOrReplaceRead(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Read", replacement, assignInstanceNodeIds, () => DeclareInstance(new ReadMethodState(this) { MethodDeclarationId = MethodIds.FileType_Read }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Writes to the file.</summary>
        public WriteMethodState Write
        {
            // Write pairs a WriteMethodState with FileType_Write; the Writable and UserWritable
            // properties sit beside it as separate children.
            get => GetChild<WriteMethodState>("Write");
            set => SetChild("Write", value);
        }

        /// <summary>Creates or replaces Write.</summary>
        public WriteMethodState CreateOrReplaceWrite(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Write", replacement, assignInstanceNodeIds, () => DeclareInstance(new WriteMethodState(this) { MethodDeclarationId = MethodIds.FileType_Write }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Returns the position of a handle.</summary>
        public GetPositionMethodState GetPosition
        {
            // GetPosition pairs a GetPositionMethodState with FileType_GetPosition.
            get => GetChild<GetPositionMethodState>("GetPosition");
            set => SetChild("GetPosition", value);
        }

        /// <summary>Creates or replaces GetPosition.</summary>
        public GetPositionMethodState CreateOrReplaceGetPosition(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "GetPosition", replacement, assignInstanceNodeIds, () => DeclareInstance(new GetPositionMethodState(this) { MethodDeclarationId = MethodIds.FileType_GetPosition }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Sets the position of a handle.</summary>
        public SetPositionMethodState SetPosition
        {
            // SetPosition pairs a SetPositionMethodState with FileType_SetPosition, the last of
            // the six file methods.
            get => GetChild<SetPositionMethodState>("SetPosition");
            set => SetChild("SetPosition", value);
        }

        /// <summary>Creates or replaces SetPosition.</summary>
        public SetPositionMethodState CreateOrReplaceSetPosition(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SetPosition", replacement, assignInstanceNodeIds, () => DeclareInstance(new SetPositionMethodState(this) { MethodDeclarationId = MethodIds.FileType_SetPosition }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new NodeId(11575u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // Runs the base object's initialization before any file child is created, so the base
            // set-up is complete first.
            base.Initialize(context);
            // Each call here passes no replacement and false for assignInstanceNodeIds, whereas
            // the public creators default that flag to true.
            CreateOrReplaceSize(context, null, false);
            CreateOrReplaceWritable(context, null, false);
            CreateOrReplaceUserWritable(context, null, false);
            // OpenCount is the last property created here. MimeType, MaxByteStringLength and
            // LastModifiedTime are skipped and stay absent until a caller creates them.
            CreateOrReplaceOpenCount(context, null, false);
            // From here on, all six method children are created in order: Open, Close, Read,
            // Write, GetPosition, SetPosition.
            CreateOrReplaceOpen(context, null, false);
            CreateOrReplaceClose(context, null, false);
            CreateOrReplaceRead(context, null, false);
            CreateOrReplaceWrite(context, null, false);
            CreateOrReplaceGetPosition(context, null, false);
            CreateOrReplaceSetPosition(context, null, false);
        }
    }

    /// <summary>
    /// A trust list exposed as a file.
    /// </summary>
    public partial class TrustListState : FileState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public TrustListState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>When the trust list was last changed.</summary>
        public PropertyState<DateTimeUtc> LastUpdateTime
        {
            // This LastUpdateTime belongs to TrustListState alone. ConfigurationFileState declares
            // its own property of the same name, and the two classes are siblings under FileState,
            // so neither inherits the other's.
            get => GetChild<PropertyState<DateTimeUtc>>("LastUpdateTime");
            set => SetChild("LastUpdateTime", value);
        }

        /// <summary>Creates or replaces LastUpdateTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceLastUpdateTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LastUpdateTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <summary>How often the trust list should be read.</summary>
        public PropertyState<double> UpdateFrequency
        {
            // UpdateFrequency holds a double, but its factory passes a numeric NodeId rather than
            // a DataTypeIds member as the data type. It is not created by Initialize.
            get => GetChild<PropertyState<double>>("UpdateFrequency");
            set => SetChild("UpdateFrequency", value);
        }

        /// <summary>Creates or replaces UpdateFrequency.</summary>
        public PropertyState<double> CreateOrReplaceUpdateFrequency(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "UpdateFrequency", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>How long a handle may stay idle.</summary>
        public PropertyState<double> ActivityTimeout
        {
            // ActivityTimeout uses the same factory as UpdateFrequency. It is optional here, while
            // ConfigurationFileState.Initialize creates its own ActivityTimeout.
            get => GetChild<PropertyState<double>>("ActivityTimeout");
            set => SetChild("ActivityTimeout", value);
        }

        /// <summary>Creates or replaces ActivityTimeout.</summary>
        public PropertyState<double> CreateOrReplaceActivityTimeout(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ActivityTimeout", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>The validation options applied by default.</summary>
        public PropertyState<uint> DefaultValidationOptions
        {
            // The value is held as a raw uint, while the factory declares the
            // TrustListValidationOptions data type, so options are read and written as plain
            // numbers. This child is not created by Initialize.
            get => GetChild<PropertyState<uint>>("DefaultValidationOptions");
            set => SetChild("DefaultValidationOptions", value);
        }

        /// <summary>Creates or replaces DefaultValidationOptions.</summary>
        public PropertyState<uint> CreateOrReplaceDefaultValidationOptions(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DefaultValidationOptions", replacement, assignInstanceNodeIds, () => NewProperty<uint>(DataTypeIds.TrustListValidationOptions, ValueRanks.Scalar));

        /// <summary>Opens the parts of the trust list the masks select.</summary>
        public OpenWithMasksMethodState OpenWithMasks
        {
            // OpenWithMasks is one of only two trust-list children that Initialize creates; its
            // factory uses the TrustListType_OpenWithMasks declaration id.
            get => GetChild<OpenWithMasksMethodState>("OpenWithMasks");
            set => SetChild("OpenWithMasks", value);
        }

        /// <summary>Creates or replaces OpenWithMasks.</summary>
        public OpenWithMasksMethodState CreateOrReplaceOpenWithMasks(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "OpenWithMasks", replacement, assignInstanceNodeIds, () => DeclareInstance(new OpenWithMasksMethodState(this) { MethodDeclarationId = MethodIds.TrustListType_OpenWithMasks }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Closes a handle opened for writing and applies the trust list.</summary>
        public CloseAndUpdateMethodState CloseAndUpdate
        {
            // TrustListState's CloseAndUpdate is a CloseAndUpdateMethodState, while
            // ConfigurationFileState's child of the same key is a
            // ConfigurationFileCloseAndUpdateMethodState. Each lives in its own class, and this
            // one is created only on demand.
            get => GetChild<CloseAndUpdateMethodState>("CloseAndUpdate");
            set => SetChild("CloseAndUpdate", value);
        }

        /// <summary>Creates or replaces CloseAndUpdate.</summary>
        public CloseAndUpdateMethodState CreateOrReplaceCloseAndUpdate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CloseAndUpdate", replacement, assignInstanceNodeIds, () => DeclareInstance(new CloseAndUpdateMethodState(this) { MethodDeclarationId = MethodIds.TrustListType_CloseAndUpdate }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds a certificate.</summary>
        public AddCertificateMethodState AddCertificate
        {
            // AddCertificate is created only on demand, with the TrustListType_AddCertificate
            // declaration id.
            get => GetChild<AddCertificateMethodState>("AddCertificate");
            set => SetChild("AddCertificate", value);
        }

        /// <summary>Creates or replaces AddCertificate.</summary>
        public AddCertificateMethodState CreateOrReplaceAddCertificate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AddCertificate", replacement, assignInstanceNodeIds, () => DeclareInstance(new AddCertificateMethodState(this) { MethodDeclarationId = MethodIds.TrustListType_AddCertificate }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Removes a certificate.</summary>
        public RemoveCertificateMethodState RemoveCertificate
        {
            // RemoveCertificate is created only on demand, with the
            // TrustListType_RemoveCertificate declaration id.
            get => GetChild<RemoveCertificateMethodState>("RemoveCertificate");
            set => SetChild("RemoveCertificate", value);
        }

        /// <summary>Creates or replaces RemoveCertificate.</summary>
        public RemoveCertificateMethodState CreateOrReplaceRemoveCertificate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "RemoveCertificate", replacement, assignInstanceNodeIds, () => DeclareInstance(new RemoveCertificateMethodState(this) { MethodDeclarationId = MethodIds.TrustListType_RemoveCertificate }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.TrustListType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // Calls FileState.Initialize first, so every trust list also carries Size, Writable,
            // UserWritable, OpenCount and the six file methods before its own children are added.
            base.Initialize(context);
            // Only LastUpdateTime and OpenWithMasks are added here. UpdateFrequency,
            // ActivityTimeout, DefaultValidationOptions, CloseAndUpdate, AddCertificate and
            // RemoveCertificate appear only when their creators are called or the nodes are
            // assigned.
            CreateOrReplaceLastUpdateTime(context, null, false);
            CreateOrReplaceOpenWithMasks(context, null, false);
        }
    }

    /// <summary>
    /// A file that holds the nodes of a namespace.
    /// </summary>
    public partial class AddressSpaceFileState : FileState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public AddressSpaceFileState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>Writes the namespace into the file.</summary>
        public MethodState ExportNamespace
        {
            // ExportNamespace is typed as a plain MethodState. Its factory calls
            // NewMethod(default, default) instead of declaring a typed method state with a
            // declaration id. The class has no Initialize override, so an instance gets only
            // FileState's children, and this one exists only after explicit creation or
            // assignment.
            get => GetChild<MethodState>("ExportNamespace");
            set => SetChild("ExportNamespace", value);
        }

        /// <summary>Creates or replaces ExportNamespace.</summary>
        public MethodState CreateOrReplaceExportNamespace(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ExportNamespace", replacement, assignInstanceNodeIds, () => NewMethod(default, default));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new NodeId(11595u);
    }

    /// <summary>
    /// A configuration file that is updated in one transaction.
    /// </summary>
    public partial class ConfigurationFileState : FileState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ConfigurationFileState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>When the configuration was last changed.</summary>
        public PropertyState<DateTimeUtc> LastUpdateTime
        {
            // Unlike the trust list's optional children, this one and all five other
            // ConfigurationFileState children are created by its Initialize.
            get => GetChild<PropertyState<DateTimeUtc>>("LastUpdateTime");
            set => SetChild("LastUpdateTime", value);
        }

        /// <summary>Creates or replaces LastUpdateTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceLastUpdateTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "LastUpdateTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <summary>The version of the configuration.</summary>
        public PropertyState<uint> CurrentVersion
        {
            // CurrentVersion holds a uint, and its factory passes a numeric NodeId rather than a
            // BuiltInType number as the data type.
            get => GetChild<PropertyState<uint>>("CurrentVersion");
            set => SetChild("CurrentVersion", value);
        }

        /// <summary>Creates or replaces CurrentVersion.</summary>
        public PropertyState<uint> CreateOrReplaceCurrentVersion(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CurrentVersion", replacement, assignInstanceNodeIds, () => NewProperty<uint>(new NodeId(20998u), ValueRanks.Scalar));

        /// <summary>How long a handle may stay idle.</summary>
        public PropertyState<double> ActivityTimeout
        {
            // ActivityTimeout here is a separate property from TrustListState's, built by an
            // identical factory; it is created by Initialize.
            get => GetChild<PropertyState<double>>("ActivityTimeout");
            set => SetChild("ActivityTimeout", value);
        }

        /// <summary>Creates or replaces ActivityTimeout.</summary>
        public PropertyState<double> CreateOrReplaceActivityTimeout(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ActivityTimeout", replacement, assignInstanceNodeIds, () => NewProperty<double>(new NodeId(290u), ValueRanks.Scalar));

        /// <summary>The data type of the configuration.</summary>
        public PropertyState<NodeId> SupportedDataType
        {
            // SupportedDataType holds a NodeId value, and its factory declares the NodeId built-in
            // type as the data type.
            get => GetChild<PropertyState<NodeId>>("SupportedDataType");
            set => SetChild("SupportedDataType", value);
        }

        /// <summary>Creates or replaces SupportedDataType.</summary>
        public PropertyState<NodeId> CreateOrReplaceSupportedDataType(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SupportedDataType", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId, ValueRanks.Scalar));

        /// <summary>Closes a handle opened for writing and applies the configuration.</summary>
        public ConfigurationFileCloseAndUpdateMethodState CloseAndUpdate
        {
            // This CloseAndUpdate uses ConfigurationFileCloseAndUpdateMethodState with the
            // ConfigurationFileType_CloseAndUpdate declaration id, not the trust-list method
            // state.
            get => GetChild<ConfigurationFileCloseAndUpdateMethodState>("CloseAndUpdate");
            set => SetChild("CloseAndUpdate", value);
        }

        /// <summary>Creates or replaces CloseAndUpdate.</summary>
        public ConfigurationFileCloseAndUpdateMethodState CreateOrReplaceCloseAndUpdate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CloseAndUpdate", replacement, assignInstanceNodeIds, () => DeclareInstance(new ConfigurationFileCloseAndUpdateMethodState(this) { MethodDeclarationId = MethodIds.ConfigurationFileType_CloseAndUpdate }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Confirms an applied update.</summary>
        public ConfigurationFileConfirmUpdateMethodState ConfirmUpdate
        {
            // ConfirmUpdate uses ConfigurationFileConfirmUpdateMethodState with the
            // ConfigurationFileType_ConfirmUpdate declaration id.
            get => GetChild<ConfigurationFileConfirmUpdateMethodState>("ConfirmUpdate");
            set => SetChild("ConfirmUpdate", value);
        }

        /// <summary>Creates or replaces ConfirmUpdate.</summary>
        public ConfigurationFileConfirmUpdateMethodState CreateOrReplaceConfirmUpdate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConfirmUpdate", replacement, assignInstanceNodeIds, () => DeclareInstance(new ConfigurationFileConfirmUpdateMethodState(this) { MethodDeclarationId = MethodIds.ConfigurationFileType_ConfirmUpdate }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.ConfigurationFileType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // Runs FileState.Initialize first, so a configuration file carries the four file
            // properties and six file methods ahead of its own children.
            base.Initialize(context);
            // All six children that ConfigurationFileState declares are created from here down.
            // ApplicationConfigurationFileState does not override Initialize, so it receives the
            // same set and differs only in its type definition.
            CreateOrReplaceLastUpdateTime(context, null, false);
            CreateOrReplaceCurrentVersion(context, null, false);
            CreateOrReplaceActivityTimeout(context, null, false);
            CreateOrReplaceSupportedDataType(context, null, false);
            // CloseAndUpdate is created before ConfirmUpdate, the last child added.
            CreateOrReplaceCloseAndUpdate(context, null, false);
            CreateOrReplaceConfirmUpdate(context, null, false);
        }
    }

    /// <summary>
    /// The configuration file of an application.
    /// </summary>
    public partial class ApplicationConfigurationFileState : ConfigurationFileState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ApplicationConfigurationFileState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.ApplicationConfigurationFileType;
    }
}
