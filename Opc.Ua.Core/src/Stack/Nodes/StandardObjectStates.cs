/*
 * Defines typed node-state classes for OPC UA objects and variables: push configuration,
 * certificate groups, transaction diagnostics, provisionable devices, roles, namespace metadata, a
 * key-credential audit event, the server object and data type dictionaries. Each child node is
 * reached through a typed property that reads and writes it by a fixed name string. A matching
 * CreateOrReplace method hands CreateOrReplaceChild that same name and a factory that builds the
 * child's default form. Initialize runs base.Initialize first and then creates the children the
 * class treats as mandatory. Public Add helpers create optional children on request, can take a
 * requested node id, and return the parent so calls can be chained. The classes nest:
 * ServerConfigurationState holds a CertificateGroupFolderState, which holds CertificateGroupState
 * instances, and ApplicationConfigurationState extends ServerConfigurationState.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// The diagnostics of the last push configuration transaction.
    /// </summary>
    public partial class TransactionDiagnosticsState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public TransactionDiagnosticsState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>When the transaction started.</summary>
        public PropertyState<DateTimeUtc> StartTime
        {
            // StartTime is looked up under the literal "StartTime". The getter, the setter and
            // CreateOrReplaceStartTime must all use the same string, or the typed property and the
            // creator would address different children.
            get => GetChild<PropertyState<DateTimeUtc>>("StartTime");
            // The setter writes under the same key the getter reads, so a node assigned here is
            // what the getter looks up afterwards.
            set => SetChild("StartTime", value);
        }

        /// <summary>Creates or replaces StartTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceStartTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "StartTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <summary>When the transaction ended.</summary>
        public PropertyState<DateTimeUtc> EndTime
        {
            // EndTime is built exactly like StartTime: a scalar whose CLR type is DateTimeUtc and
            // whose declared data type is DataTypeIds.UtcTime. If either pair is changed, change
            // the other so both times keep one shape.
            get => GetChild<PropertyState<DateTimeUtc>>("EndTime");
            set => SetChild("EndTime", value);
        }

        /// <summary>Creates or replaces EndTime.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceEndTime(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "EndTime", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.UtcTime, ValueRanks.Scalar));

        /// <summary>The result of the transaction.</summary>
        public PropertyState<StatusCode> Result
        {
            // Result passes the built-in type number (uint)BuiltInType.StatusCode as its data
            // type, where the time properties pass a DataTypeIds constant. Keep the StatusCode
            // type argument consistent with that number.
            get => GetChild<PropertyState<StatusCode>>("Result");
            set => SetChild("Result", value);
        }

        /// <summary>Creates or replaces Result.</summary>
        public PropertyState<StatusCode> CreateOrReplaceResult(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Result", replacement, assignInstanceNodeIds, () => NewProperty<StatusCode>((uint)BuiltInType.StatusCode, ValueRanks.Scalar));

        /// <summary>The trust lists the transaction changed.</summary>
        public PropertyState<ArrayOf<NodeId>> AffectedTrustLists
        {
            // AffectedTrustLists is declared with ValueRanks.OneDimension and element type NodeId,
            // so its value is an ArrayOf<NodeId> and never a single id.
            get => GetChild<PropertyState<ArrayOf<NodeId>>>("AffectedTrustLists");
            set => SetChild("AffectedTrustLists", value);
        }

        /// <summary>Creates or replaces AffectedTrustLists.</summary>
        public PropertyState<ArrayOf<NodeId>> CreateOrReplaceAffectedTrustLists(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AffectedTrustLists", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<NodeId>>((uint)BuiltInType.NodeId, ValueRanks.OneDimension));

        /// <summary>The certificate groups the transaction changed.</summary>
        public PropertyState<ArrayOf<NodeId>> AffectedCertificateGroups
        {
            // AffectedCertificateGroups has the same shape as AffectedTrustLists: a
            // one-dimensional NodeId array under its own name key.
            get => GetChild<PropertyState<ArrayOf<NodeId>>>("AffectedCertificateGroups");
            set => SetChild("AffectedCertificateGroups", value);
        }

        /// <summary>Creates or replaces AffectedCertificateGroups.</summary>
        public PropertyState<ArrayOf<NodeId>> CreateOrReplaceAffectedCertificateGroups(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AffectedCertificateGroups", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<NodeId>>((uint)BuiltInType.NodeId, ValueRanks.OneDimension));

        /// <summary>The errors of the transaction.</summary>
        public PropertyState<ArrayOf<TransactionErrorType>> Errors
        {
            // Errors is the one array here whose elements are a structure, declared with
            // DataTypeIds.TransactionErrorType. The CLR element type TransactionErrorType has to
            // match that declaration.
            get => GetChild<PropertyState<ArrayOf<TransactionErrorType>>>("Errors");
            set => SetChild("Errors", value);
        }

        /// <summary>Creates or replaces Errors.</summary>
        public PropertyState<ArrayOf<TransactionErrorType>> CreateOrReplaceErrors(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Errors", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<TransactionErrorType>>(DataTypeIds.TransactionErrorType, ValueRanks.OneDimension));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.TransactionDiagnosticsType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // Base initialization runs before any child is created. Each call below passes no
            // replacement and false for assignInstanceNodeIds, unlike the public default of true.
            base.Initialize(context);
            // All six children of this type are created here, so an initialized
            // TransactionDiagnosticsState carries every property and none of them needs an Add
            // helper.
            CreateOrReplaceStartTime(context, null, false);
            CreateOrReplaceEndTime(context, null, false);
            CreateOrReplaceResult(context, null, false);
            CreateOrReplaceAffectedTrustLists(context, null, false);
            CreateOrReplaceAffectedCertificateGroups(context, null, false);
            // Errors is created last; the children are created in the order of these calls.
            CreateOrReplaceErrors(context, null, false);
        }
    }

    /// <summary>
    /// A certificate group: a trust list and the certificate types it holds.
    /// </summary>
    public partial class CertificateGroupState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public CertificateGroupState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The trust list.</summary>
        public TrustListState TrustList
        {
            // TrustList is a full TrustListState object, not a property. Its factory declares it
            // with NodeId.Null and a HasComponent reference, and it is one of only two children
            // Initialize creates.
            get => GetChild<TrustListState>("TrustList");
            set => SetChild("TrustList", value);
        }

        /// <summary>Creates or replaces TrustList.</summary>
        public TrustListState CreateOrReplaceTrustList(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TrustList", replacement, assignInstanceNodeIds, () => DeclareInstance(new TrustListState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The certificate types of the group.</summary>
        public PropertyState<ArrayOf<NodeId>> CertificateTypes
        {
            // CertificateTypes is a one-dimensional NodeId array, so a group with several
            // certificate types lists them all in this single child.
            get => GetChild<PropertyState<ArrayOf<NodeId>>>("CertificateTypes");
            set => SetChild("CertificateTypes", value);
        }

        /// <summary>Creates or replaces CertificateTypes.</summary>
        public PropertyState<ArrayOf<NodeId>> CreateOrReplaceCertificateTypes(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CertificateTypes", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<NodeId>>((uint)BuiltInType.NodeId, ValueRanks.OneDimension));

        /// <summary>The alarm raised when a certificate expires.</summary>
        public CertificateExpirationAlarmState CertificateExpired
        {
            // CertificateExpired is an alarm object declared as a HasComponent child. Initialize
            // does not create it and the class offers no Add helper, so only a direct call to
            // CreateOrReplaceCertificateExpired brings it into being.
            get => GetChild<CertificateExpirationAlarmState>("CertificateExpired");
            set => SetChild("CertificateExpired", value);
        }

        /// <summary>Creates or replaces CertificateExpired.</summary>
        public CertificateExpirationAlarmState CreateOrReplaceCertificateExpired(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CertificateExpired", replacement, assignInstanceNodeIds, () => DeclareInstance(new CertificateExpirationAlarmState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The alarm raised when the trust list is out of date.</summary>
        public TrustListOutOfDateAlarmState TrustListOutOfDate
        {
            // TrustListOutOfDate follows the same rule as CertificateExpired: it is created only
            // by its CreateOrReplace method, never by Initialize.
            get => GetChild<TrustListOutOfDateAlarmState>("TrustListOutOfDate");
            set => SetChild("TrustListOutOfDate", value);
        }

        /// <summary>Creates or replaces TrustListOutOfDate.</summary>
        public TrustListOutOfDateAlarmState CreateOrReplaceTrustListOutOfDate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TrustListOutOfDate", replacement, assignInstanceNodeIds, () => DeclareInstance(new TrustListOutOfDateAlarmState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>What the certificates of the group are used for.</summary>
        public PropertyState<NodeId> Purpose
        {
            // Purpose is a scalar NodeId declared with the built-in NodeId type number. It is
            // optional in the same way and is created only through CreateOrReplacePurpose.
            get => GetChild<PropertyState<NodeId>>("Purpose");
            set => SetChild("Purpose", value);
        }

        /// <summary>Creates or replaces Purpose.</summary>
        public PropertyState<NodeId> CreateOrReplacePurpose(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Purpose", replacement, assignInstanceNodeIds, () => NewProperty<NodeId>((uint)BuiltInType.NodeId, ValueRanks.Scalar));

        /// <summary>Returns the certificates the group rejected.</summary>
        public GetRejectedListMethodState GetRejectedList
        {
            // The GetRejectedList factory here sets no MethodDeclarationId. The member of the same
            // name on ServerConfigurationState sets
            // MethodIds.ServerConfigurationType_GetRejectedList.
            get => GetChild<GetRejectedListMethodState>("GetRejectedList");
            set => SetChild("GetRejectedList", value);
        }

        /// <summary>Creates or replaces GetRejectedList.</summary>
        public GetRejectedListMethodState CreateOrReplaceGetRejectedList(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "GetRejectedList", replacement, assignInstanceNodeIds, () => DeclareInstance(new GetRejectedListMethodState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.CertificateGroupType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // The base object is initialized first; then only the two mandatory children of a
            // group are added.
            base.Initialize(context);
            // TrustList is created before CertificateTypes, and neither gets instance node ids
            // assigned at this step because false is passed.
            CreateOrReplaceTrustList(context, null, false);
            CreateOrReplaceCertificateTypes(context, null, false);
        }
    }

    /// <summary>
    /// The certificate groups of an application.
    /// </summary>
    public partial class CertificateGroupFolderState : FolderState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public CertificateGroupFolderState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The group of the application certificates.</summary>
        public CertificateGroupState DefaultApplicationGroup
        {
            // DefaultApplicationGroup is the only group Initialize creates. Each group is a full
            // CertificateGroupState, whose own Initialize adds its TrustList and CertificateTypes.
            get => GetChild<CertificateGroupState>("DefaultApplicationGroup");
            set => SetChild("DefaultApplicationGroup", value);
        }

        /// <summary>Creates or replaces DefaultApplicationGroup.</summary>
        public CertificateGroupState CreateOrReplaceDefaultApplicationGroup(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DefaultApplicationGroup", replacement, assignInstanceNodeIds, () => DeclareInstance(new CertificateGroupState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The group of the HTTPS certificates.</summary>
        public CertificateGroupState DefaultHttpsGroup
        {
            // DefaultHttpsGroup uses the same factory as the application group and differs only in
            // its name key, so all three groups share one structure.
            get => GetChild<CertificateGroupState>("DefaultHttpsGroup");
            set => SetChild("DefaultHttpsGroup", value);
        }

        /// <summary>Creates or replaces DefaultHttpsGroup.</summary>
        public CertificateGroupState CreateOrReplaceDefaultHttpsGroup(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DefaultHttpsGroup", replacement, assignInstanceNodeIds, () => DeclareInstance(new CertificateGroupState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional DefaultHttpsGroup; a given node id replaces the one assigned.</summary>
        public CertificateGroupFolderState AddDefaultHttpsGroup(ISystemContext context, NodeId nodeId = default)
        {
            // The node id decides assignment. AddDefaultHttpsGroup(ctx) leaves nodeId null, so
            // true is passed and ids are assigned. AddDefaultHttpsGroup(ctx, id) passes false and
            // hands the given id to SetRequestedNodeId.
            SetRequestedNodeId(CreateOrReplaceDefaultHttpsGroup(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>The group of the user token certificates.</summary>
        public CertificateGroupState DefaultUserTokenGroup
        {
            // DefaultUserTokenGroup is optional like the HTTPS group and exists only after its Add
            // or CreateOrReplace method is called.
            get => GetChild<CertificateGroupState>("DefaultUserTokenGroup");
            set => SetChild("DefaultUserTokenGroup", value);
        }

        /// <summary>Creates or replaces DefaultUserTokenGroup.</summary>
        public CertificateGroupState CreateOrReplaceDefaultUserTokenGroup(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DefaultUserTokenGroup", replacement, assignInstanceNodeIds, () => DeclareInstance(new CertificateGroupState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional DefaultUserTokenGroup; a given node id replaces the one assigned.</summary>
        public CertificateGroupFolderState AddDefaultUserTokenGroup(ISystemContext context, NodeId nodeId = default)
        {
            // This follows the same pattern as the HTTPS helper: a non-null nodeId turns off
            // automatic id assignment and is applied as the requested id. The folder is returned
            // so several Add calls can be chained.
            SetRequestedNodeId(CreateOrReplaceDefaultUserTokenGroup(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.CertificateGroupFolderType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // The folder's base initialization runs before the mandatory group is added.
            base.Initialize(context);
            // Only the application group is mandatory. The HTTPS and user token groups stay absent
            // until their Add helpers run.
            CreateOrReplaceDefaultApplicationGroup(context, null, false);
        }
    }

    /// <summary>
    /// The configuration of a server that clients manage by push.
    /// </summary>
    public partial class ServerConfigurationState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ServerConfigurationState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The capabilities of the server.</summary>
        public PropertyState<ArrayOf<string>> ServerCapabilities
        {
            // ServerCapabilities is a one-dimensional string array and is one of the ten children
            // this class's Initialize creates.
            get => GetChild<PropertyState<ArrayOf<string>>>("ServerCapabilities");
            set => SetChild("ServerCapabilities", value);
        }

        /// <summary>Creates or replaces ServerCapabilities.</summary>
        public PropertyState<ArrayOf<string>> CreateOrReplaceServerCapabilities(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ServerCapabilities", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<string>>((uint)BuiltInType.String, ValueRanks.OneDimension));

        /// <summary>The private key formats the server accepts.</summary>
        public PropertyState<ArrayOf<string>> SupportedPrivateKeyFormats
        {
            // SupportedPrivateKeyFormats is also a one-dimensional string array, so each accepted
            // format is one string element.
            get => GetChild<PropertyState<ArrayOf<string>>>("SupportedPrivateKeyFormats");
            set => SetChild("SupportedPrivateKeyFormats", value);
        }

        /// <summary>Creates or replaces SupportedPrivateKeyFormats.</summary>
        public PropertyState<ArrayOf<string>> CreateOrReplaceSupportedPrivateKeyFormats(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SupportedPrivateKeyFormats", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<string>>((uint)BuiltInType.String, ValueRanks.OneDimension));

        /// <summary>The largest trust list the server accepts.</summary>
        public PropertyState<uint> MaxTrustListSize
        {
            // MaxTrustListSize is declared as BuiltInType.UInt32 with the CLR type uint, so its
            // value ranges from 0 to 4294967295 and cannot be negative.
            get => GetChild<PropertyState<uint>>("MaxTrustListSize");
            set => SetChild("MaxTrustListSize", value);
        }

        /// <summary>Creates or replaces MaxTrustListSize.</summary>
        public PropertyState<uint> CreateOrReplaceMaxTrustListSize(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "MaxTrustListSize", replacement, assignInstanceNodeIds, () => NewProperty<uint>((uint)BuiltInType.UInt32, ValueRanks.Scalar));

        /// <summary>True when the server announces itself by multicast DNS.</summary>
        public PropertyState<bool> MulticastDnsEnabled
        {
            // MulticastDnsEnabled is a Boolean scalar created by Initialize, so it is always
            // present on an initialized configuration node.
            get => GetChild<PropertyState<bool>>("MulticastDnsEnabled");
            set => SetChild("MulticastDnsEnabled", value);
        }

        /// <summary>Creates or replaces MulticastDnsEnabled.</summary>
        public PropertyState<bool> CreateOrReplaceMulticastDnsEnabled(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "MulticastDnsEnabled", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>The certificate groups.</summary>
        public CertificateGroupFolderState CertificateGroups
        {
            // CertificateGroups holds a CertificateGroupFolderState. That nesting makes the chain
            // configuration, folder, group, trust list, each level created by its parent's
            // Initialize.
            get => GetChild<CertificateGroupFolderState>("CertificateGroups");
            set => SetChild("CertificateGroups", value);
        }

        /// <summary>Creates or replaces CertificateGroups.</summary>
        public CertificateGroupFolderState CreateOrReplaceCertificateGroups(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CertificateGroups", replacement, assignInstanceNodeIds, () => DeclareInstance(new CertificateGroupFolderState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Installs a new certificate.</summary>
        public UpdateCertificateMethodState UpdateCertificate
        {
            // The UpdateCertificate factory sets MethodDeclarationId to
            // MethodIds.ServerConfigurationType_UpdateCertificate in the object initializer,
            // before DeclareInstance receives the method.
            get => GetChild<UpdateCertificateMethodState>("UpdateCertificate");
            set => SetChild("UpdateCertificate", value);
        }

        /// <summary>Creates or replaces UpdateCertificate.</summary>
        public UpdateCertificateMethodState CreateOrReplaceUpdateCertificate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "UpdateCertificate", replacement, assignInstanceNodeIds, () => DeclareInstance(new UpdateCertificateMethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_UpdateCertificate }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Applies the changes made.</summary>
        public MethodState ApplyChanges
        {
            // ApplyChanges is a plain MethodState with no typed argument class. The
            // MethodDeclarationId set in its factory is what ties it to its declaration.
            get => GetChild<MethodState>("ApplyChanges");
            set => SetChild("ApplyChanges", value);
        }

        /// <summary>Creates or replaces ApplyChanges.</summary>
        public MethodState CreateOrReplaceApplyChanges(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ApplyChanges", replacement, assignInstanceNodeIds, () => DeclareInstance(new MethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_ApplyChanges }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Creates a signing request.</summary>
        public CreateSigningRequestMethodState CreateSigningRequest
        {
            // CreateSigningRequest uses its own typed method class and the declaration id
            // MethodIds.ServerConfigurationType_CreateSigningRequest. Initialize creates it.
            get => GetChild<CreateSigningRequestMethodState>("CreateSigningRequest");
            set => SetChild("CreateSigningRequest", value);
        }

        /// <summary>Creates or replaces CreateSigningRequest.</summary>
        public CreateSigningRequestMethodState CreateOrReplaceCreateSigningRequest(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CreateSigningRequest", replacement, assignInstanceNodeIds, () => DeclareInstance(new CreateSigningRequestMethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_CreateSigningRequest }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Returns the rejected certificates.</summary>
        public GetRejectedListMethodState GetRejectedList
        {
            // This GetRejectedList sets MethodIds.ServerConfigurationType_GetRejectedList as its
            // declaration id and is created by Initialize.
            get => GetChild<GetRejectedListMethodState>("GetRejectedList");
            set => SetChild("GetRejectedList", value);
        }

        /// <summary>Creates or replaces GetRejectedList.</summary>
        public GetRejectedListMethodState CreateOrReplaceGetRejectedList(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "GetRejectedList", replacement, assignInstanceNodeIds, () => DeclareInstance(new GetRejectedListMethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_GetRejectedList }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Returns the certificates of a group.</summary>
        public GetCertificatesMethodState GetCertificates
        {
            // GetCertificates is created in Initialize and also has an AddGetCertificates helper,
            // which is the only route that accepts a requested node id for it.
            get => GetChild<GetCertificatesMethodState>("GetCertificates");
            set => SetChild("GetCertificates", value);
        }

        /// <summary>Creates or replaces GetCertificates.</summary>
        public GetCertificatesMethodState CreateOrReplaceGetCertificates(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "GetCertificates", replacement, assignInstanceNodeIds, () => DeclareInstance(new GetCertificatesMethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_GetCertificates }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional GetCertificates; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddGetCertificates(ISystemContext context, NodeId nodeId = default)
        {
            // Passing nodeId.IsNull as assignInstanceNodeIds means ids are generated only when the
            // caller gives none. A caller-given id goes to SetRequestedNodeId with the new child.
            SetRequestedNodeId(CreateOrReplaceGetCertificates(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>Discards the changes made.</summary>
        public MethodState CancelChanges
        {
            // CancelChanges, like ApplyChanges, is a plain MethodState distinguished only by its
            // declaration id. It is optional and not created by Initialize.
            get => GetChild<MethodState>("CancelChanges");
            set => SetChild("CancelChanges", value);
        }

        /// <summary>Creates or replaces CancelChanges.</summary>
        public MethodState CreateOrReplaceCancelChanges(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CancelChanges", replacement, assignInstanceNodeIds, () => DeclareInstance(new MethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_CancelChanges }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional CancelChanges; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddCancelChanges(ISystemContext context, NodeId nodeId = default)
        {
            // Returning this lets a setup write
            // config.AddCancelChanges(ctx).AddDeleteCertificate(ctx), each call creating one
            // optional child.
            SetRequestedNodeId(CreateOrReplaceCancelChanges(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>Resets the configuration to its defaults.</summary>
        public MethodState ResetToServerDefaults
        {
            // ResetToServerDefaults is the third plain MethodState on this type and is optional,
            // created only through its Add or CreateOrReplace method.
            get => GetChild<MethodState>("ResetToServerDefaults");
            set => SetChild("ResetToServerDefaults", value);
        }

        /// <summary>Creates or replaces ResetToServerDefaults.</summary>
        public MethodState CreateOrReplaceResetToServerDefaults(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ResetToServerDefaults", replacement, assignInstanceNodeIds, () => DeclareInstance(new MethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_ResetToServerDefaults }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional ResetToServerDefaults; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddResetToServerDefaults(ISystemContext context, NodeId nodeId = default)
        {
            // With no node id, ids are assigned automatically. With one, assignment is switched
            // off and that id is requested for the method node instead.
            SetRequestedNodeId(CreateOrReplaceResetToServerDefaults(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>Creates a self-signed certificate.</summary>
        public CreateSelfSignedCertificateMethodState CreateSelfSignedCertificate
        {
            // CreateSelfSignedCertificate has its own typed method class and the declaration id
            // MethodIds.ServerConfigurationType_CreateSelfSignedCertificate. It is optional.
            get => GetChild<CreateSelfSignedCertificateMethodState>("CreateSelfSignedCertificate");
            set => SetChild("CreateSelfSignedCertificate", value);
        }

        /// <summary>Creates or replaces CreateSelfSignedCertificate.</summary>
        public CreateSelfSignedCertificateMethodState CreateOrReplaceCreateSelfSignedCertificate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CreateSelfSignedCertificate", replacement, assignInstanceNodeIds, () => DeclareInstance(new CreateSelfSignedCertificateMethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_CreateSelfSignedCertificate }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional CreateSelfSignedCertificate; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddCreateSelfSignedCertificate(ISystemContext context, NodeId nodeId = default)
        {
            // This follows the same optional-child pattern: create or replace with assignment set
            // from nodeId.IsNull, then apply the requested id.
            SetRequestedNodeId(CreateOrReplaceCreateSelfSignedCertificate(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>Deletes a certificate.</summary>
        public DeleteCertificateMethodState DeleteCertificate
        {
            // DeleteCertificate is optional and typed with DeleteCertificateMethodState. Its
            // factory sets MethodIds.ServerConfigurationType_DeleteCertificate.
            get => GetChild<DeleteCertificateMethodState>("DeleteCertificate");
            set => SetChild("DeleteCertificate", value);
        }

        /// <summary>Creates or replaces DeleteCertificate.</summary>
        public DeleteCertificateMethodState CreateOrReplaceDeleteCertificate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DeleteCertificate", replacement, assignInstanceNodeIds, () => DeclareInstance(new DeleteCertificateMethodState(this) { MethodDeclarationId = MethodIds.ServerConfigurationType_DeleteCertificate }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional DeleteCertificate; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddDeleteCertificate(ISystemContext context, NodeId nodeId = default)
        {
            // The configuration node is returned unchanged apart from the added child, so the call
            // can head or continue a chain.
            SetRequestedNodeId(CreateOrReplaceDeleteCertificate(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>True when keys are kept in a secure element.</summary>
        public PropertyState<bool> HasSecureElement
        {
            // HasSecureElement is an optional Boolean scalar; it is absent until
            // AddHasSecureElement or its CreateOrReplace method runs.
            get => GetChild<PropertyState<bool>>("HasSecureElement");
            set => SetChild("HasSecureElement", value);
        }

        /// <summary>Creates or replaces HasSecureElement.</summary>
        public PropertyState<bool> CreateOrReplaceHasSecureElement(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "HasSecureElement", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>Adds the optional HasSecureElement; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddHasSecureElement(ISystemContext context, NodeId nodeId = default)
        {
            // A given nodeId disables automatic id assignment for the property and is then applied
            // to it as the requested id.
            SetRequestedNodeId(CreateOrReplaceHasSecureElement(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>True when changes are applied in transactions.</summary>
        public PropertyState<bool> SupportsTransactions
        {
            // SupportsTransactions is an optional Boolean scalar declared with the built-in
            // Boolean type number.
            get => GetChild<PropertyState<bool>>("SupportsTransactions");
            set => SetChild("SupportsTransactions", value);
        }

        /// <summary>Creates or replaces SupportsTransactions.</summary>
        public PropertyState<bool> CreateOrReplaceSupportsTransactions(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SupportsTransactions", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>Adds the optional SupportsTransactions; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddSupportsTransactions(ISystemContext context, NodeId nodeId = default)
        {
            // This helper has the same shape as the other Add helpers, so the id rule is
            // identical: a null id means assign, a given id means request.
            SetRequestedNodeId(CreateOrReplaceSupportsTransactions(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>True while the application is being set up.</summary>
        public PropertyState<bool> InApplicationSetup
        {
            // InApplicationSetup is an optional Boolean scalar, not created by this class's
            // Initialize.
            get => GetChild<PropertyState<bool>>("InApplicationSetup");
            set => SetChild("InApplicationSetup", value);
        }

        /// <summary>Creates or replaces InApplicationSetup.</summary>
        public PropertyState<bool> CreateOrReplaceInApplicationSetup(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "InApplicationSetup", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>Adds the optional InApplicationSetup; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddInApplicationSetup(ISystemContext context, NodeId nodeId = default)
        {
            // The helper returns ServerConfigurationState, so chained calls stay on the base type
            // even when invoked on a derived instance.
            SetRequestedNodeId(CreateOrReplaceInApplicationSetup(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>The diagnostics of the last transaction.</summary>
        public TransactionDiagnosticsState TransactionDiagnostics
        {
            // TransactionDiagnostics is optional here. Once created, its
            // TransactionDiagnosticsState Initialize supplies all six of its own children.
            get => GetChild<TransactionDiagnosticsState>("TransactionDiagnostics");
            set => SetChild("TransactionDiagnostics", value);
        }

        /// <summary>Creates or replaces TransactionDiagnostics.</summary>
        public TransactionDiagnosticsState CreateOrReplaceTransactionDiagnostics(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "TransactionDiagnostics", replacement, assignInstanceNodeIds, () => DeclareInstance(new TransactionDiagnosticsState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional TransactionDiagnostics; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddTransactionDiagnostics(ISystemContext context, NodeId nodeId = default)
        {
            // Adding the diagnostics object with a requested id sets only the object's id; the ids
            // of its six children follow the assign flag passed here.
            SetRequestedNodeId(CreateOrReplaceTransactionDiagnostics(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>The application URI.</summary>
        public PropertyState<string> ApplicationUri
        {
            // ApplicationUri is an optional string scalar on this class, but
            // ApplicationConfigurationState's Initialize creates it, making it mandatory there.
            get => GetChild<PropertyState<string>>("ApplicationUri");
            set => SetChild("ApplicationUri", value);
        }

        /// <summary>Creates or replaces ApplicationUri.</summary>
        public PropertyState<string> CreateOrReplaceApplicationUri(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ApplicationUri", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>Adds the optional ApplicationUri; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddApplicationUri(ISystemContext context, NodeId nodeId = default)
        {
            // Calling this on an ApplicationConfigurationState, where Initialize already created
            // ApplicationUri, goes through the same CreateOrReplaceChild path under the same name
            // key.
            SetRequestedNodeId(CreateOrReplaceApplicationUri(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>The product URI.</summary>
        public PropertyState<string> ProductUri
        {
            // ProductUri is an optional string scalar; neither this class nor the derived one
            // creates it during Initialize.
            get => GetChild<PropertyState<string>>("ProductUri");
            set => SetChild("ProductUri", value);
        }

        /// <summary>Creates or replaces ProductUri.</summary>
        public PropertyState<string> CreateOrReplaceProductUri(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ProductUri", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>Adds the optional ProductUri; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddProductUri(ISystemContext context, NodeId nodeId = default)
        {
            // ProductUri gets a requested id only when one is passed. Otherwise, automatic
            // assignment is enabled for it.
            SetRequestedNodeId(CreateOrReplaceProductUri(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>The application type.</summary>
        public PropertyState<ApplicationType> ApplicationType
        {
            // ApplicationType has an enum CLR type with the data type DataTypeIds.ApplicationType.
            // It is optional here and created by the derived class's Initialize.
            get => GetChild<PropertyState<ApplicationType>>("ApplicationType");
            set => SetChild("ApplicationType", value);
        }

        /// <summary>Creates or replaces ApplicationType.</summary>
        public PropertyState<ApplicationType> CreateOrReplaceApplicationType(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ApplicationType", replacement, assignInstanceNodeIds, () => NewProperty<ApplicationType>(DataTypeIds.ApplicationType, ValueRanks.Scalar));

        /// <summary>Adds the optional ApplicationType; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddApplicationType(ISystemContext context, NodeId nodeId = default)
        {
            // With a non-null nodeId the property is created without id assignment and then given
            // that id through SetRequestedNodeId.
            SetRequestedNodeId(CreateOrReplaceApplicationType(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>The names of the application.</summary>
        public PropertyState<ArrayOf<LocalizedText>> ApplicationNames
        {
            // ApplicationNames is a one-dimensional LocalizedText array, so several localized
            // names can be held in one value.
            get => GetChild<PropertyState<ArrayOf<LocalizedText>>>("ApplicationNames");
            set => SetChild("ApplicationNames", value);
        }

        /// <summary>Creates or replaces ApplicationNames.</summary>
        public PropertyState<ArrayOf<LocalizedText>> CreateOrReplaceApplicationNames(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ApplicationNames", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<LocalizedText>>((uint)BuiltInType.LocalizedText, ValueRanks.OneDimension));

        /// <summary>Adds the optional ApplicationNames; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddApplicationNames(ISystemContext context, NodeId nodeId = default)
        {
            // ApplicationNames is added on demand only, under the same id rule as every other Add
            // helper in this class.
            SetRequestedNodeId(CreateOrReplaceApplicationNames(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <summary>The configuration file.</summary>
        public ApplicationConfigurationFileState ConfigurationFile
        {
            // ConfigurationFile is an ApplicationConfigurationFileState object declared with a
            // HasComponent reference. It is optional and created only on request.
            get => GetChild<ApplicationConfigurationFileState>("ConfigurationFile");
            set => SetChild("ConfigurationFile", value);
        }

        /// <summary>Creates or replaces ConfigurationFile.</summary>
        public ApplicationConfigurationFileState CreateOrReplaceConfigurationFile(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConfigurationFile", replacement, assignInstanceNodeIds, () => DeclareInstance(new ApplicationConfigurationFileState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds the optional ConfigurationFile; a given node id replaces the one assigned.</summary>
        public ServerConfigurationState AddConfigurationFile(ISystemContext context, NodeId nodeId = default)
        {
            // The file object is created with assignment from nodeId.IsNull, and any given id is
            // applied afterwards as the requested id.
            SetRequestedNodeId(CreateOrReplaceConfigurationFile(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => new NodeId(12581u);

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // Base initialization precedes all ten mandatory children, so the base object's own
            // setup is done before any of them is added.
            base.Initialize(context);
            // ServerCapabilities is created first; the calls below fix the order in which the
            // mandatory children come into being.
            CreateOrReplaceServerCapabilities(context, null, false);
            CreateOrReplaceSupportedPrivateKeyFormats(context, null, false);
            CreateOrReplaceMaxTrustListSize(context, null, false);
            CreateOrReplaceMulticastDnsEnabled(context, null, false);
            // The certificate group folder is created in the middle of the sequence, after the
            // four scalar and array properties.
            CreateOrReplaceCertificateGroups(context, null, false);
            // The four method children from here through GetRejectedList are created before
            // GetCertificates, which closes the list.
            CreateOrReplaceUpdateCertificate(context, null, false);
            CreateOrReplaceApplyChanges(context, null, false);
            CreateOrReplaceCreateSigningRequest(context, null, false);
            CreateOrReplaceGetRejectedList(context, null, false);
            // GetCertificates is the last mandatory child. The remaining members of this class
            // appear only after their Add or CreateOrReplace calls.
            CreateOrReplaceGetCertificates(context, null, false);
        }
    }

    /// <summary>
    /// The configuration of an application that clients manage by push.
    /// </summary>
    public partial class ApplicationConfigurationState : ServerConfigurationState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ApplicationConfigurationState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>True when the application is enabled.</summary>
        public PropertyState<bool> Enabled
        {
            // Enabled is a Boolean scalar that this derived class makes mandatory by creating it
            // in Initialize.
            get => GetChild<PropertyState<bool>>("Enabled");
            set => SetChild("Enabled", value);
        }

        /// <summary>Creates or replaces Enabled.</summary>
        public PropertyState<bool> CreateOrReplaceEnabled(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Enabled", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>True when the application does not speak OPC UA.</summary>
        public PropertyState<bool> IsNonUaApplication
        {
            // IsNonUaApplication is an optional Boolean scalar, added only through
            // AddIsNonUaApplication or its CreateOrReplace method.
            get => GetChild<PropertyState<bool>>("IsNonUaApplication");
            set => SetChild("IsNonUaApplication", value);
        }

        /// <summary>Creates or replaces IsNonUaApplication.</summary>
        public PropertyState<bool> CreateOrReplaceIsNonUaApplication(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "IsNonUaApplication", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>Adds the optional IsNonUaApplication; a given node id replaces the one assigned.</summary>
        public ApplicationConfigurationState AddIsNonUaApplication(ISystemContext context, NodeId nodeId = default)
        {
            // This helper returns ApplicationConfigurationState, unlike the inherited helpers that
            // return ServerConfigurationState. Call it before inherited Add helpers in a chain, or
            // the chain's static type no longer exposes it.
            SetRequestedNodeId(CreateOrReplaceIsNonUaApplication(context, null, nodeId.IsNull), nodeId);
            return this;
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.ApplicationConfigurationType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // Running base.Initialize first creates all ten ServerConfigurationState children
            // before the three added here.
            base.Initialize(context);
            // ApplicationType and ApplicationUri are optional on the base class. Creating them
            // here with assignment off makes them part of every initialized application
            // configuration.
            CreateOrReplaceApplicationType(context, null, false);
            CreateOrReplaceApplicationUri(context, null, false);
            // Enabled is created last, after the two properties inherited as optional.
            CreateOrReplaceEnabled(context, null, false);
        }
    }

    /// <summary>
    /// A device that can be provisioned with tickets.
    /// </summary>
    public partial class ProvisionableDeviceState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ProvisionableDeviceState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>True when the device holds one application.</summary>
        public PropertyState<bool> IsSingleton
        {
            // IsSingleton is a Boolean scalar that Initialize creates, so every initialized device
            // carries it.
            get => GetChild<PropertyState<bool>>("IsSingleton");
            set => SetChild("IsSingleton", value);
        }

        /// <summary>Creates or replaces IsSingleton.</summary>
        public PropertyState<bool> CreateOrReplaceIsSingleton(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "IsSingleton", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>Returns the tickets of the device.</summary>
        public RequestTicketsMethodState RequestTickets
        {
            // The RequestTickets factory sets MethodIds.ProvisionableDeviceType_RequestTickets as
            // the declaration id. It is created by Initialize.
            get => GetChild<RequestTicketsMethodState>("RequestTickets");
            set => SetChild("RequestTickets", value);
        }

        /// <summary>Creates or replaces RequestTickets.</summary>
        public RequestTicketsMethodState CreateOrReplaceRequestTickets(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "RequestTickets", replacement, assignInstanceNodeIds, () => DeclareInstance(new RequestTicketsMethodState(this) { MethodDeclarationId = MethodIds.ProvisionableDeviceType_RequestTickets }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Sets the registrars the device uses.</summary>
        public SetRegistrarEndpointsMethodState SetRegistrarEndpoints
        {
            // SetRegistrarEndpoints sets MethodIds.ProvisionableDeviceType_SetRegistrarEndpoints
            // but is not created by Initialize and has no Add helper; only its CreateOrReplace
            // method creates it.
            get => GetChild<SetRegistrarEndpointsMethodState>("SetRegistrarEndpoints");
            set => SetChild("SetRegistrarEndpoints", value);
        }

        /// <summary>Creates or replaces SetRegistrarEndpoints.</summary>
        public SetRegistrarEndpointsMethodState CreateOrReplaceSetRegistrarEndpoints(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "SetRegistrarEndpoints", replacement, assignInstanceNodeIds, () => DeclareInstance(new SetRegistrarEndpointsMethodState(this) { MethodDeclarationId = MethodIds.ProvisionableDeviceType_SetRegistrarEndpoints }, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.ProvisionableDeviceType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // The device's base object is initialized before its two mandatory children.
            base.Initialize(context);
            // IsSingleton is created before RequestTickets, and both are created with id
            // assignment switched off.
            CreateOrReplaceIsSingleton(context, null, false);
            CreateOrReplaceRequestTickets(context, null, false);
        }
    }

    /// <summary>
    /// A role: the identities, applications and endpoints it is granted to.
    /// </summary>
    public partial class RoleState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public RoleState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The identities of the role.</summary>
        public PropertyState<ArrayOf<IdentityMappingRuleType>> Identities
        {
            // Identities is a one-dimensional array of IdentityMappingRuleType declared with
            // DataTypeIds.IdentityMappingRuleType. It is the only child this role class creates in
            // Initialize.
            get => GetChild<PropertyState<ArrayOf<IdentityMappingRuleType>>>("Identities");
            set => SetChild("Identities", value);
        }

        /// <summary>Creates or replaces Identities.</summary>
        public PropertyState<ArrayOf<IdentityMappingRuleType>> CreateOrReplaceIdentities(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Identities", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<IdentityMappingRuleType>>(DataTypeIds.IdentityMappingRuleType, ValueRanks.OneDimension));

        /// <summary>True when Applications lists those excluded.</summary>
        public PropertyState<bool> ApplicationsExclude
        {
            // ApplicationsExclude is a separate Boolean child from Applications. Each is created
            // on its own, so either can exist without the other.
            get => GetChild<PropertyState<bool>>("ApplicationsExclude");
            set => SetChild("ApplicationsExclude", value);
        }

        /// <summary>Creates or replaces ApplicationsExclude.</summary>
        public PropertyState<bool> CreateOrReplaceApplicationsExclude(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ApplicationsExclude", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>The applications of the role.</summary>
        public PropertyState<ArrayOf<string>> Applications
        {
            // Applications is a one-dimensional string array; Initialize does not create it.
            get => GetChild<PropertyState<ArrayOf<string>>>("Applications");
            set => SetChild("Applications", value);
        }

        /// <summary>Creates or replaces Applications.</summary>
        public PropertyState<ArrayOf<string>> CreateOrReplaceApplications(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Applications", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<string>>((uint)BuiltInType.String, ValueRanks.OneDimension));

        /// <summary>True when Endpoints lists those excluded.</summary>
        public PropertyState<bool> EndpointsExclude
        {
            // EndpointsExclude pairs with Endpoints the way ApplicationsExclude pairs with
            // Applications, and it is also created only on request.
            get => GetChild<PropertyState<bool>>("EndpointsExclude");
            set => SetChild("EndpointsExclude", value);
        }

        /// <summary>Creates or replaces EndpointsExclude.</summary>
        public PropertyState<bool> CreateOrReplaceEndpointsExclude(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "EndpointsExclude", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>The endpoints of the role.</summary>
        public PropertyState<ArrayOf<EndpointType>> Endpoints
        {
            // Endpoints is a one-dimensional array of EndpointType declared with
            // DataTypeIds.EndpointType.
            get => GetChild<PropertyState<ArrayOf<EndpointType>>>("Endpoints");
            set => SetChild("Endpoints", value);
        }

        /// <summary>Creates or replaces Endpoints.</summary>
        public PropertyState<ArrayOf<EndpointType>> CreateOrReplaceEndpoints(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Endpoints", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<EndpointType>>(DataTypeIds.EndpointType, ValueRanks.OneDimension));

        /// <summary>True when the role is configured by other means.</summary>
        public PropertyState<bool> CustomConfiguration
        {
            // CustomConfiguration is an optional Boolean scalar; only its CreateOrReplace method
            // creates it.
            get => GetChild<PropertyState<bool>>("CustomConfiguration");
            set => SetChild("CustomConfiguration", value);
        }

        /// <summary>Creates or replaces CustomConfiguration.</summary>
        public PropertyState<bool> CreateOrReplaceCustomConfiguration(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "CustomConfiguration", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>Adds an identity.</summary>
        public AddIdentityMethodState AddIdentity
        {
            // The AddIdentity method factory sets no MethodDeclarationId. The method is created
            // only through CreateOrReplaceAddIdentity.
            get => GetChild<AddIdentityMethodState>("AddIdentity");
            set => SetChild("AddIdentity", value);
        }

        /// <summary>Creates or replaces AddIdentity.</summary>
        public AddIdentityMethodState CreateOrReplaceAddIdentity(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AddIdentity", replacement, assignInstanceNodeIds, () => DeclareInstance(new AddIdentityMethodState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Removes an identity.</summary>
        public RemoveIdentityMethodState RemoveIdentity
        {
            // RemoveIdentity is built like AddIdentity: a typed method class declared with
            // NodeId.Null and HasComponent, without a declaration id.
            get => GetChild<RemoveIdentityMethodState>("RemoveIdentity");
            set => SetChild("RemoveIdentity", value);
        }

        /// <summary>Creates or replaces RemoveIdentity.</summary>
        public RemoveIdentityMethodState CreateOrReplaceRemoveIdentity(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "RemoveIdentity", replacement, assignInstanceNodeIds, () => DeclareInstance(new RemoveIdentityMethodState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds an application.</summary>
        public AddApplicationMethodState AddApplication
        {
            // AddApplication is optional and typed with AddApplicationMethodState, and its factory
            // sets no declaration id.
            get => GetChild<AddApplicationMethodState>("AddApplication");
            set => SetChild("AddApplication", value);
        }

        /// <summary>Creates or replaces AddApplication.</summary>
        public AddApplicationMethodState CreateOrReplaceAddApplication(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AddApplication", replacement, assignInstanceNodeIds, () => DeclareInstance(new AddApplicationMethodState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Removes an application.</summary>
        public RemoveApplicationMethodState RemoveApplication
        {
            // RemoveApplication mirrors AddApplication and uses its own name key and method class.
            get => GetChild<RemoveApplicationMethodState>("RemoveApplication");
            set => SetChild("RemoveApplication", value);
        }

        /// <summary>Creates or replaces RemoveApplication.</summary>
        public RemoveApplicationMethodState CreateOrReplaceRemoveApplication(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "RemoveApplication", replacement, assignInstanceNodeIds, () => DeclareInstance(new RemoveApplicationMethodState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Adds an endpoint.</summary>
        public AddEndpointMethodState AddEndpoint
        {
            // AddEndpoint is the endpoint counterpart of AddApplication, also created only on
            // request.
            get => GetChild<AddEndpointMethodState>("AddEndpoint");
            set => SetChild("AddEndpoint", value);
        }

        /// <summary>Creates or replaces AddEndpoint.</summary>
        public AddEndpointMethodState CreateOrReplaceAddEndpoint(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "AddEndpoint", replacement, assignInstanceNodeIds, () => DeclareInstance(new AddEndpointMethodState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>Removes an endpoint.</summary>
        public RemoveEndpointMethodState RemoveEndpoint
        {
            // RemoveEndpoint completes the three add and remove pairs; none of the six methods is
            // created by Initialize.
            get => GetChild<RemoveEndpointMethodState>("RemoveEndpoint");
            set => SetChild("RemoveEndpoint", value);
        }

        /// <summary>Creates or replaces RemoveEndpoint.</summary>
        public RemoveEndpointMethodState CreateOrReplaceRemoveEndpoint(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "RemoveEndpoint", replacement, assignInstanceNodeIds, () => DeclareInstance(new RemoveEndpointMethodState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.RoleType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // The role's base object is initialized before its single mandatory child.
            base.Initialize(context);
            // Only Identities is created here. The flags, lists and six methods all need explicit
            // CreateOrReplace calls.
            CreateOrReplaceIdentities(context, null, false);
        }
    }

    /// <summary>
    /// The metadata of a namespace.
    /// </summary>
    public partial class NamespaceMetadataState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public NamespaceMetadataState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The namespace URI.</summary>
        public PropertyState<string> NamespaceUri
        {
            // NamespaceUri is a string scalar and the first of the seven children Initialize
            // creates for namespace metadata.
            get => GetChild<PropertyState<string>>("NamespaceUri");
            set => SetChild("NamespaceUri", value);
        }

        /// <summary>Creates or replaces NamespaceUri.</summary>
        public PropertyState<string> CreateOrReplaceNamespaceUri(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "NamespaceUri", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>The version of the namespace.</summary>
        public PropertyState<string> NamespaceVersion
        {
            // NamespaceVersion is held as a string scalar, not a number, so any version text fits.
            get => GetChild<PropertyState<string>>("NamespaceVersion");
            set => SetChild("NamespaceVersion", value);
        }

        /// <summary>Creates or replaces NamespaceVersion.</summary>
        public PropertyState<string> CreateOrReplaceNamespaceVersion(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "NamespaceVersion", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>When the namespace was published.</summary>
        public PropertyState<DateTimeUtc> NamespacePublicationDate
        {
            // NamespacePublicationDate has the CLR type DateTimeUtc but is declared with
            // DataTypeIds.DateTime, whereas the transaction times use DataTypeIds.UtcTime.
            get => GetChild<PropertyState<DateTimeUtc>>("NamespacePublicationDate");
            set => SetChild("NamespacePublicationDate", value);
        }

        /// <summary>Creates or replaces NamespacePublicationDate.</summary>
        public PropertyState<DateTimeUtc> CreateOrReplaceNamespacePublicationDate(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "NamespacePublicationDate", replacement, assignInstanceNodeIds, () => NewProperty<DateTimeUtc>(DataTypeIds.DateTime, ValueRanks.Scalar));

        /// <summary>True when the server holds part of the namespace.</summary>
        public PropertyState<bool> IsNamespaceSubset
        {
            // IsNamespaceSubset is a Boolean scalar created by Initialize.
            get => GetChild<PropertyState<bool>>("IsNamespaceSubset");
            set => SetChild("IsNamespaceSubset", value);
        }

        /// <summary>Creates or replaces IsNamespaceSubset.</summary>
        public PropertyState<bool> CreateOrReplaceIsNamespaceSubset(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "IsNamespaceSubset", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>The kinds of ids of the static nodes.</summary>
        public PropertyState<ArrayOf<IdType>> StaticNodeIdTypes
        {
            // StaticNodeIdTypes is a one-dimensional array of IdType declared with
            // DataTypeIds.IdType.
            get => GetChild<PropertyState<ArrayOf<IdType>>>("StaticNodeIdTypes");
            set => SetChild("StaticNodeIdTypes", value);
        }

        /// <summary>Creates or replaces StaticNodeIdTypes.</summary>
        public PropertyState<ArrayOf<IdType>> CreateOrReplaceStaticNodeIdTypes(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "StaticNodeIdTypes", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<IdType>>(DataTypeIds.IdType, ValueRanks.OneDimension));

        /// <summary>The numeric ids of the static nodes.</summary>
        public PropertyState<ArrayOf<string>> StaticNumericNodeIdRange
        {
            // StaticNumericNodeIdRange stores strings in the CLR but is declared with
            // DataTypeIds.NumericRange, so each element is range text.
            get => GetChild<PropertyState<ArrayOf<string>>>("StaticNumericNodeIdRange");
            set => SetChild("StaticNumericNodeIdRange", value);
        }

        /// <summary>Creates or replaces StaticNumericNodeIdRange.</summary>
        public PropertyState<ArrayOf<string>> CreateOrReplaceStaticNumericNodeIdRange(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "StaticNumericNodeIdRange", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<string>>(DataTypeIds.NumericRange, ValueRanks.OneDimension));

        /// <summary>The pattern of the string ids of the static nodes.</summary>
        public PropertyState<string> StaticStringNodeIdPattern
        {
            // StaticStringNodeIdPattern is a single string scalar and the last child Initialize
            // creates for this type.
            get => GetChild<PropertyState<string>>("StaticStringNodeIdPattern");
            set => SetChild("StaticStringNodeIdPattern", value);
        }

        /// <summary>Creates or replaces StaticStringNodeIdPattern.</summary>
        public PropertyState<string> CreateOrReplaceStaticStringNodeIdPattern(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "StaticStringNodeIdPattern", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>The file that holds the namespace.</summary>
        public AddressSpaceFileState NamespaceFile
        {
            // NamespaceFile is an AddressSpaceFileState object declared with HasComponent. It is
            // optional and not created by Initialize.
            get => GetChild<AddressSpaceFileState>("NamespaceFile");
            set => SetChild("NamespaceFile", value);
        }

        /// <summary>Creates or replaces NamespaceFile.</summary>
        public AddressSpaceFileState CreateOrReplaceNamespaceFile(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "NamespaceFile", replacement, assignInstanceNodeIds, () => DeclareInstance(new AddressSpaceFileState(this), NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The default role permissions.</summary>
        public PropertyState<ArrayOf<RolePermissionType>> DefaultRolePermissions
        {
            // DefaultRolePermissions is a one-dimensional array of RolePermissionType, created
            // only on request.
            get => GetChild<PropertyState<ArrayOf<RolePermissionType>>>("DefaultRolePermissions");
            set => SetChild("DefaultRolePermissions", value);
        }

        /// <summary>Creates or replaces DefaultRolePermissions.</summary>
        public PropertyState<ArrayOf<RolePermissionType>> CreateOrReplaceDefaultRolePermissions(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DefaultRolePermissions", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<RolePermissionType>>(DataTypeIds.RolePermissionType, ValueRanks.OneDimension));

        /// <summary>The default role permissions of the user.</summary>
        public PropertyState<ArrayOf<RolePermissionType>> DefaultUserRolePermissions
        {
            // DefaultUserRolePermissions shares its data type and rank with DefaultRolePermissions
            // but lives under its own name key.
            get => GetChild<PropertyState<ArrayOf<RolePermissionType>>>("DefaultUserRolePermissions");
            set => SetChild("DefaultUserRolePermissions", value);
        }

        /// <summary>Creates or replaces DefaultUserRolePermissions.</summary>
        public PropertyState<ArrayOf<RolePermissionType>> CreateOrReplaceDefaultUserRolePermissions(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DefaultUserRolePermissions", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<RolePermissionType>>(DataTypeIds.RolePermissionType, ValueRanks.OneDimension));

        /// <summary>The default access restrictions.</summary>
        public PropertyState<ushort> DefaultAccessRestrictions
        {
            // DefaultAccessRestrictions holds a ushort declared with
            // DataTypeIds.AccessRestrictionType, so its value fits in 16 bits, 0 to 65535.
            get => GetChild<PropertyState<ushort>>("DefaultAccessRestrictions");
            set => SetChild("DefaultAccessRestrictions", value);
        }

        /// <summary>Creates or replaces DefaultAccessRestrictions.</summary>
        public PropertyState<ushort> CreateOrReplaceDefaultAccessRestrictions(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DefaultAccessRestrictions", replacement, assignInstanceNodeIds, () => NewProperty<ushort>(DataTypeIds.AccessRestrictionType, ValueRanks.Scalar));

        /// <summary>The version of the configuration of the namespace.</summary>
        public PropertyState<uint> ConfigurationVersion
        {
            // ConfigurationVersion holds a uint; its factory passes a numeric NodeId literal as
            // the data type instead of a named constant.
            get => GetChild<PropertyState<uint>>("ConfigurationVersion");
            set => SetChild("ConfigurationVersion", value);
        }

        /// <summary>Creates or replaces ConfigurationVersion.</summary>
        public PropertyState<uint> CreateOrReplaceConfigurationVersion(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ConfigurationVersion", replacement, assignInstanceNodeIds, () => NewProperty<uint>(new NodeId(20998u), ValueRanks.Scalar));

        /// <summary>The version of the model.</summary>
        public PropertyState<string> ModelVersion
        {
            // ModelVersion is an optional string scalar that Initialize does not create.
            get => GetChild<PropertyState<string>>("ModelVersion");
            set => SetChild("ModelVersion", value);
        }

        /// <summary>Creates or replaces ModelVersion.</summary>
        public PropertyState<string> CreateOrReplaceModelVersion(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ModelVersion", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.NamespaceMetadataType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // The metadata object's base initialization runs before its seven mandatory
            // properties.
            base.Initialize(context);
            // The seven calls create the URI, version, date, subset flag and the three static-id
            // descriptions in this order, all with id assignment off.
            CreateOrReplaceNamespaceUri(context, null, false);
            CreateOrReplaceNamespaceVersion(context, null, false);
            CreateOrReplaceNamespacePublicationDate(context, null, false);
            CreateOrReplaceIsNamespaceSubset(context, null, false);
            CreateOrReplaceStaticNodeIdTypes(context, null, false);
            CreateOrReplaceStaticNumericNodeIdRange(context, null, false);
            // The pattern property is the last mandatory child. NamespaceFile and the permission,
            // restriction and version properties after it stay optional.
            CreateOrReplaceStaticStringNodeIdPattern(context, null, false);
        }
    }

    /// <summary>
    /// An audit event of a change of key credentials.
    /// </summary>
    public partial class KeyCredentialAuditEventState : AuditUpdateMethodEventState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public KeyCredentialAuditEventState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The resource the credentials are for.</summary>
        public PropertyState<string> ResourceUri
        {
            // ResourceUri is the single property this audit event adds to the ones it inherits
            // from AuditUpdateMethodEventState.
            get => GetChild<PropertyState<string>>("ResourceUri");
            set => SetChild("ResourceUri", value);
        }

        /// <summary>Creates or replaces ResourceUri.</summary>
        public PropertyState<string> CreateOrReplaceResourceUri(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ResourceUri", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.KeyCredentialAuditEventType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // The inherited audit event children are set up by base.Initialize before ResourceUri
            // is added.
            base.Initialize(context);
            // ResourceUri is created with id assignment off, like every child created during
            // Initialize in this document.
            CreateOrReplaceResourceUri(context, null, false);
        }
    }

    /// <summary>
    /// The server object.
    /// </summary>
    public partial class ServerObjectState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public ServerObjectState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The URIs of the known servers.</summary>
        public PropertyState<ArrayOf<string>> ServerArray
        {
            // ServerArray is a one-dimensional string array and the first of five children
            // Initialize creates on the server object.
            get => GetChild<PropertyState<ArrayOf<string>>>("ServerArray");
            set => SetChild("ServerArray", value);
        }

        /// <summary>Creates or replaces ServerArray.</summary>
        public PropertyState<ArrayOf<string>> CreateOrReplaceServerArray(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ServerArray", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<string>>((uint)BuiltInType.String, ValueRanks.OneDimension));

        /// <summary>The namespace table.</summary>
        public PropertyState<ArrayOf<string>> NamespaceArray
        {
            // NamespaceArray is also a one-dimensional string array, created right after
            // ServerArray.
            get => GetChild<PropertyState<ArrayOf<string>>>("NamespaceArray");
            set => SetChild("NamespaceArray", value);
        }

        /// <summary>Creates or replaces NamespaceArray.</summary>
        public PropertyState<ArrayOf<string>> CreateOrReplaceNamespaceArray(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "NamespaceArray", replacement, assignInstanceNodeIds, () => NewProperty<ArrayOf<string>>((uint)BuiltInType.String, ValueRanks.OneDimension));

        /// <summary>The status of the server.</summary>
        public BaseDataVariableState ServerStatus
        {
            // ServerStatus is a BaseDataVariableState declared through DeclareVariable with
            // DataTypeIds.ServerStatusDataType and scalar rank, so its typed view is the base
            // variable, not a structure-specific class.
            get => GetChild<BaseDataVariableState>("ServerStatus");
            set => SetChild("ServerStatus", value);
        }

        /// <summary>Creates or replaces ServerStatus.</summary>
        public BaseDataVariableState CreateOrReplaceServerStatus(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ServerStatus", replacement, assignInstanceNodeIds, () => DeclareVariable(new BaseDataVariableState(this), DataTypeIds.ServerStatusDataType, ValueRanks.Scalar, NodeId.Null, ReferenceTypeIds.HasComponent));

        /// <summary>The service level.</summary>
        public PropertyState<byte> ServiceLevel
        {
            // ServiceLevel is a byte scalar, so its value ranges from 0 to 255.
            get => GetChild<PropertyState<byte>>("ServiceLevel");
            set => SetChild("ServiceLevel", value);
        }

        /// <summary>Creates or replaces ServiceLevel.</summary>
        public PropertyState<byte> CreateOrReplaceServiceLevel(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "ServiceLevel", replacement, assignInstanceNodeIds, () => NewProperty<byte>((uint)BuiltInType.Byte, ValueRanks.Scalar));

        /// <summary>True when the server raises audit events.</summary>
        public PropertyState<bool> Auditing
        {
            // Auditing is a Boolean scalar and the last child Initialize creates.
            get => GetChild<PropertyState<bool>>("Auditing");
            set => SetChild("Auditing", value);
        }

        /// <summary>Creates or replaces Auditing.</summary>
        public PropertyState<bool> CreateOrReplaceAuditing(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Auditing", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <summary>Returns the server and client handles of the monitored items of a subscription.</summary>
        public MethodState GetMonitoredItems
        {
            // GetMonitoredItems is a plain MethodState whose arguments are built inside its
            // factory, not taken from a typed method class.
            get => GetChild<MethodState>("GetMonitoredItems");
            set => SetChild("GetMonitoredItems", value);
        }

        /// <summary>Creates or replaces GetMonitoredItems.</summary>
        public MethodState CreateOrReplaceGetMonitoredItems(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "GetMonitoredItems", replacement, assignInstanceNodeIds, () =>
            {
                // NewMethod receives the input arguments and the output arguments as two lists:
                // one scalar UInt32 input, SubscriptionId, and two one-dimensional UInt32 outputs.
                // The outputs are read by position, so ServerHandles must stay before
                // ClientHandles.
                MethodState method = NewMethod(
                    [MethodState.NewArgument("SubscriptionId", (uint)BuiltInType.UInt32, ValueRanks.Scalar)],
                    [MethodState.NewArgument("ServerHandles", (uint)BuiltInType.UInt32, ValueRanks.OneDimension), MethodState.NewArgument("ClientHandles", (uint)BuiltInType.UInt32, ValueRanks.OneDimension)]);
                // The declaration id is set after NewMethod builds the method, so the returned
                // node carries MethodIds.ServerType_GetMonitoredItems.
                method.MethodDeclarationId = MethodIds.ServerType_GetMonitoredItems;
                // The factory returns the configured method, and CreateOrReplaceChild handles it
                // under the name "GetMonitoredItems"; Initialize never calls it.
                return method;
            });

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.ServerType;

        /// <inheritdoc/>
        protected override void Initialize(ISystemContext context)
        {
            // The server object's base initialization precedes its five mandatory children.
            base.Initialize(context);
            CreateOrReplaceServerArray(context, null, false);
            CreateOrReplaceNamespaceArray(context, null, false);
            // ServerStatus is created between the two arrays and the two scalars, in the order of
            // these calls.
            CreateOrReplaceServerStatus(context, null, false);
            CreateOrReplaceServiceLevel(context, null, false);
            // After Auditing, initialization ends. GetMonitoredItems appears only when
            // CreateOrReplaceGetMonitoredItems is called.
            CreateOrReplaceAuditing(context, null, false);
        }
    }

    /// <summary>
    /// An encoding of a data type.
    /// </summary>
    public partial class DataTypeEncodingState : BaseObjectState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public DataTypeEncodingState(NodeState parent)
            : base(parent)
        {
        }

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => ObjectTypeIds.DataTypeEncodingType;
    }

    /// <summary>
    /// A dictionary of data type descriptions.
    /// </summary>
    public partial class DataTypeDictionaryState : BaseDataVariableState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public DataTypeDictionaryState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The version of the dictionary.</summary>
        public PropertyState<string> DataTypeVersion
        {
            // DataTypeVersion is a string scalar. This class has no Initialize override, so it
            // creates none of its three properties itself.
            get => GetChild<PropertyState<string>>("DataTypeVersion");
            set => SetChild("DataTypeVersion", value);
        }

        /// <summary>Creates or replaces DataTypeVersion.</summary>
        public PropertyState<string> CreateOrReplaceDataTypeVersion(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DataTypeVersion", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>The namespace of the dictionary.</summary>
        public PropertyState<string> NamespaceUri
        {
            // NamespaceUri here is a separate member from the NamespaceMetadataState property of
            // the same name; each class reads its own child by the string key.
            get => GetChild<PropertyState<string>>("NamespaceUri");
            set => SetChild("NamespaceUri", value);
        }

        /// <summary>Creates or replaces NamespaceUri.</summary>
        public PropertyState<string> CreateOrReplaceNamespaceUri(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "NamespaceUri", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>True when the dictionary is deprecated.</summary>
        public PropertyState<bool> Deprecated
        {
            // Deprecated is a Boolean scalar that, like the other two, exists only after
            // CreateOrReplaceDeprecated runs.
            get => GetChild<PropertyState<bool>>("Deprecated");
            set => SetChild("Deprecated", value);
        }

        /// <summary>Creates or replaces Deprecated.</summary>
        public PropertyState<bool> CreateOrReplaceDeprecated(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "Deprecated", replacement, assignInstanceNodeIds, () => NewProperty<bool>((uint)BuiltInType.Boolean, ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => VariableTypeIds.DataTypeDictionaryType;
    }

    /// <summary>
    /// The description of a data type in a dictionary.
    /// </summary>
    public partial class DataTypeDescriptionState : BaseDataVariableState
    {
        /// <summary>
        /// Creates the node below a parent.
        /// </summary>
        public DataTypeDescriptionState(NodeState parent)
            : base(parent)
        {
        }

        /// <summary>The version of the description.</summary>
        public PropertyState<string> DataTypeVersion
        {
            // DataTypeVersion on a description mirrors the dictionary's property: a string scalar
            // that this class does not create in any Initialize.
            get => GetChild<PropertyState<string>>("DataTypeVersion");
            set => SetChild("DataTypeVersion", value);
        }

        /// <summary>Creates or replaces DataTypeVersion.</summary>
        public PropertyState<string> CreateOrReplaceDataTypeVersion(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DataTypeVersion", replacement, assignInstanceNodeIds, () => NewProperty<string>((uint)BuiltInType.String, ValueRanks.Scalar));

        /// <summary>The part of the dictionary that describes the type.</summary>
        public PropertyState<ByteString> DictionaryFragment
        {
            // DictionaryFragment holds a ByteString declared with the built-in ByteString type, so
            // the fragment is stored as raw bytes, not text.
            get => GetChild<PropertyState<ByteString>>("DictionaryFragment");
            set => SetChild("DictionaryFragment", value);
        }

        /// <summary>Creates or replaces DictionaryFragment.</summary>
        public PropertyState<ByteString> CreateOrReplaceDictionaryFragment(ISystemContext context, BaseInstanceState replacement = null, bool assignInstanceNodeIds = true)
            => CreateOrReplaceChild(context, "DictionaryFragment", replacement, assignInstanceNodeIds, () => NewProperty<ByteString>((uint)BuiltInType.ByteString, ValueRanks.Scalar));

        /// <inheritdoc/>
        protected override NodeId GetDefaultTypeDefinitionId(NamespaceTable namespaceUris) => VariableTypeIds.DataTypeDescriptionType;
    }
}
