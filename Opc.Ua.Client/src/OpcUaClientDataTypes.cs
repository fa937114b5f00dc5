using System;
using System.Xml;

namespace Opc.Ua.Client
{
    /// <summary>
    /// The namespace of the client's own data types.
    /// </summary>
    internal static class OpcUaClientTypes
    {
        /// <summary>
        /// The namespace the type ids of the client data types live in.
        /// </summary>
        public const string Namespace = "http://opcfoundation.org/UA/Client/Types.xsd";

        /// <summary>
        /// The type id of a client data type: its name in the client namespace.
        /// </summary>
        public static ExpandedNodeId TypeIdOf(string name) => new(name, Namespace);

        /// <summary>
        /// The binary encoding id of a client data type.
        /// </summary>
        public static ExpandedNodeId EncodingIdOf(string name) => new(name + "_Encoding_DefaultBinary", Namespace);

        /// <summary>
        /// Writes an optional structure as an extension object.
        /// </summary>
        public static void WriteStructure(IEncoder encoder, string fieldName, IEncodeable? value)
        {
            encoder.WriteExtensionObject(fieldName, value == null ? ExtensionObject.Null : new ExtensionObject(value));
        }

        /// <summary>
        /// Reads an optional structure written by <see cref="WriteStructure"/>.
        /// </summary>
        public static T? ReadStructure<T>(IDecoder decoder, string fieldName) where T : class, IEncodeable
        {
            ExtensionObject value = decoder.ReadExtensionObject(fieldName);
            return value.TryGetEncodeable(out T structure) ? structure : null;
        }

        /// <summary>
        /// True when both structures are null or encode equally.
        /// </summary>
        public static bool IsEqual(IEncodeable? value1, IEncodeable? value2)
        {
            if (value1 == null || value2 == null)
            {
                return value1 == null && value2 == null;
            }
            return value1.IsEqual(value2);
        }

        /// <summary>
        /// True when both arrays are null or hold equal structures in the same order.
        /// </summary>
        public static bool IsEqual<T>(ArrayOf<T> value1, ArrayOf<T> value2) where T : IEncodeable
        {
            if (value1.Count != value2.Count || value1.IsNull != value2.IsNull)
            {
                return false;
            }
            for (int ii = 0; ii < value1.Count; ii++)
            {
                if (!IsEqual(value1[ii], value2[ii]))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Describes a client data type to an encodeable factory.
    /// </summary>
    public abstract class OpcUaClientEncodeableType<T> : EncodeableType<T> where T : IEncodeable, new()
    {
        private readonly Func<NamespaceTable, StructureDefinition> m_definition;

        /// <summary>
        /// Creates the description of a type with its definition.
        /// </summary>
        protected OpcUaClientEncodeableType(Func<NamespaceTable, StructureDefinition> definition)
        {
            m_definition = definition;
        }

        /// <inheritdoc/>
        public override XmlQualifiedName XmlName { get; } = new(typeof(T).Name, OpcUaClientTypes.Namespace);

        /// <inheritdoc/>
        public override DataTypeDefinition? GetDataTypeDefinition(NamespaceTable namespaceUris)
        {
            return m_definition(namespaceUris);
        }
    }

    /// <summary>Describes <see cref="BrowserOptions"/>.</summary>
    public sealed class BrowserOptionsActivator() : OpcUaClientEncodeableType<BrowserOptions>(OpcUaClientDataTypeDefinitions.CreateBrowserOptions)
    {
        /// <summary>The instance to register.</summary>
        public static readonly BrowserOptionsActivator Instance = new();
    }

    /// <summary>Describes <see cref="SessionOptions"/>.</summary>
    public sealed class SessionOptionsActivator() : OpcUaClientEncodeableType<SessionOptions>(OpcUaClientDataTypeDefinitions.CreateSessionOptions)
    {
        /// <summary>The instance to register.</summary>
        public static readonly SessionOptionsActivator Instance = new();
    }

    /// <summary>Describes <see cref="SessionState"/>.</summary>
    public sealed class SessionStateActivator() : OpcUaClientEncodeableType<SessionState>(OpcUaClientDataTypeDefinitions.CreateSessionState)
    {
        /// <summary>The instance to register.</summary>
        public static readonly SessionStateActivator Instance = new();
    }

    /// <summary>Describes <see cref="SessionConfiguration"/>.</summary>
    public sealed class SessionConfigurationActivator() : OpcUaClientEncodeableType<SessionConfiguration>(OpcUaClientDataTypeDefinitions.CreateSessionConfiguration)
    {
        /// <summary>The instance to register.</summary>
        public static readonly SessionConfigurationActivator Instance = new();
    }

    /// <summary>Describes <see cref="MonitoredItemOptions"/>.</summary>
    public sealed class MonitoredItemOptionsActivator() : OpcUaClientEncodeableType<MonitoredItemOptions>(OpcUaClientDataTypeDefinitions.CreateMonitoredItemOptions)
    {
        /// <summary>The instance to register.</summary>
        public static readonly MonitoredItemOptionsActivator Instance = new();
    }

    /// <summary>Describes <see cref="MonitoredItemState"/>.</summary>
    public sealed class MonitoredItemStateActivator() : OpcUaClientEncodeableType<MonitoredItemState>(OpcUaClientDataTypeDefinitions.CreateMonitoredItemState)
    {
        /// <summary>The instance to register.</summary>
        public static readonly MonitoredItemStateActivator Instance = new();
    }

    /// <summary>Describes <see cref="MonitoredItemStateV0"/>.</summary>
    public sealed class MonitoredItemStateV0Activator() : OpcUaClientEncodeableType<MonitoredItemStateV0>(OpcUaClientDataTypeDefinitions.CreateMonitoredItemStateV0)
    {
        /// <summary>The instance to register.</summary>
        public static readonly MonitoredItemStateV0Activator Instance = new();
    }

    /// <summary>Describes <see cref="SubscriptionOptionsV0"/>.</summary>
    public sealed class SubscriptionOptionsV0Activator() : OpcUaClientEncodeableType<SubscriptionOptionsV0>(OpcUaClientDataTypeDefinitions.CreateSubscriptionOptionsV0)
    {
        /// <summary>The instance to register.</summary>
        public static readonly SubscriptionOptionsV0Activator Instance = new();
    }

    /// <summary>Describes <see cref="SubscriptionStateV0"/>.</summary>
    public sealed class SubscriptionStateV0Activator() : OpcUaClientEncodeableType<SubscriptionStateV0>(OpcUaClientDataTypeDefinitions.CreateSubscriptionStateV0)
    {
        /// <summary>The instance to register.</summary>
        public static readonly SubscriptionStateV0Activator Instance = new();
    }

    /// <summary>Describes <see cref="SessionConfigurationV0"/>.</summary>
    public sealed class SessionConfigurationV0Activator() : OpcUaClientEncodeableType<SessionConfigurationV0>(OpcUaClientDataTypeDefinitions.CreateSessionConfigurationV0)
    {
        /// <summary>The instance to register.</summary>
        public static readonly SessionConfigurationV0Activator Instance = new();
    }

    /// <summary>Describes <see cref="SubscriptionOptions"/>.</summary>
    public sealed class SubscriptionOptionsActivator() : OpcUaClientEncodeableType<SubscriptionOptions>(OpcUaClientDataTypeDefinitions.CreateSubscriptionOptions)
    {
        /// <summary>The instance to register.</summary>
        public static readonly SubscriptionOptionsActivator Instance = new();
    }

    /// <summary>Describes <see cref="SubscriptionState"/>.</summary>
    public sealed class SubscriptionStateActivator() : OpcUaClientEncodeableType<SubscriptionState>(OpcUaClientDataTypeDefinitions.CreateSubscriptionState)
    {
        /// <summary>The instance to register.</summary>
        public static readonly SubscriptionStateActivator Instance = new();
    }

    /// <summary>
    /// Registers the client data types in a factory.
    /// </summary>
    public static class OpcUaClientDataTypeExtensions
    {
        /// <summary>
        /// Adds the client data types under their type and binary encoding ids and commits them.
        /// </summary>
        public static IEncodeableFactoryBuilder AddOpcUaClientDataTypes(this IEncodeableFactoryBuilder builder)
        {
            IEncodeableType[] types =
            [
                BrowserOptionsActivator.Instance,
                SessionOptionsActivator.Instance,
                SessionStateActivator.Instance,
                SessionConfigurationActivator.Instance,
                MonitoredItemOptionsActivator.Instance,
                MonitoredItemStateActivator.Instance,
                MonitoredItemStateV0Activator.Instance,
                SubscriptionOptionsV0Activator.Instance,
                SubscriptionStateV0Activator.Instance,
                SessionConfigurationV0Activator.Instance,
                SubscriptionOptionsActivator.Instance,
                SubscriptionStateActivator.Instance
            ];
            foreach (IEncodeableType type in types)
            {
                builder = builder.AddEncodeableType(ExpandedNodeId.Null, type);
                builder = builder.AddEncodeableType(type.CreateInstance().BinaryEncodingId, type);
            }
            builder.Commit();
            return builder;
        }
    }

    /// <summary>
    /// How a browser treats the continuation points the server returns.
    /// </summary>
    public enum ContinuationPointPolicy
    {
        /// <summary>Follows continuation points until every reference is read.</summary>
        Default = 0,

        /// <summary>Releases the continuation points and returns the first page only.</summary>
        Release = 1
    }

    /// <summary>
    /// The options a <see cref="Browser"/> browses with.
    /// </summary>
    public record BrowserOptions : IEncodeable
    {
        /// <summary>The request header of the browse requests.</summary>
        public RequestHeader? RequestHeader { get; set; }

        /// <summary>The view to browse.</summary>
        public ViewDescription? View { get; set; }

        /// <summary>The most references per node and page; 0 leaves it to the server.</summary>
        public uint MaxReferencesReturned { get; set; }

        /// <summary>The direction to follow references.</summary>
        public BrowseDirection BrowseDirection { get; set; } = BrowseDirection.Forward;

        /// <summary>The reference type to follow.</summary>
        public NodeId ReferenceTypeId { get; set; }

        /// <summary>Whether subtypes of the reference type are followed.</summary>
        public bool IncludeSubtypes { get; set; } = true;

        /// <summary>The node classes to return; 0 returns all.</summary>
        public int NodeClassMask { get; set; }

        /// <summary>The fields of the references to return.</summary>
        public uint ResultMask { get; set; } = (uint)BrowseResultMask.All;

        /// <summary>How continuation points are treated.</summary>
        public ContinuationPointPolicy ContinuationPointPolicy { get; set; }

        /// <summary>The most nodes per browse request; 0 means no limit.</summary>
        public uint MaxNodesPerBrowse { get; set; }

        /// <summary>The most continuation points the server holds per session; 0 means no limit.</summary>
        public ushort MaxBrowseContinuationPoints { get; set; }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(nameof(BrowserOptions));

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(nameof(BrowserOptions));

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            OpcUaClientTypes.WriteStructure(encoder, "RequestHeader", RequestHeader);
            OpcUaClientTypes.WriteStructure(encoder, "View", View);
            encoder.WriteUInt32("MaxReferencesReturned", MaxReferencesReturned);
            encoder.WriteEnumerated("BrowseDirection", BrowseDirection);
            encoder.WriteNodeId("ReferenceTypeId", ReferenceTypeId);
            encoder.WriteBoolean("IncludeSubtypes", IncludeSubtypes);
            encoder.WriteInt32("NodeClassMask", NodeClassMask);
            encoder.WriteUInt32("ResultMask", ResultMask);
            encoder.WriteEnumerated("ContinuationPointPolicy", ContinuationPointPolicy);
            encoder.WriteUInt32("MaxNodesPerBrowse", MaxNodesPerBrowse);
            encoder.WriteUInt16("MaxBrowseContinuationPoints", MaxBrowseContinuationPoints);
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            RequestHeader = OpcUaClientTypes.ReadStructure<RequestHeader>(decoder, "RequestHeader");
            View = OpcUaClientTypes.ReadStructure<ViewDescription>(decoder, "View");
            MaxReferencesReturned = decoder.ReadUInt32("MaxReferencesReturned");
            BrowseDirection = decoder.ReadEnumerated<BrowseDirection>("BrowseDirection");
            ReferenceTypeId = decoder.ReadNodeId("ReferenceTypeId");
            IncludeSubtypes = decoder.ReadBoolean("IncludeSubtypes");
            NodeClassMask = decoder.ReadInt32("NodeClassMask");
            ResultMask = decoder.ReadUInt32("ResultMask");
            ContinuationPointPolicy = decoder.ReadEnumerated<ContinuationPointPolicy>("ContinuationPointPolicy");
            MaxNodesPerBrowse = decoder.ReadUInt32("MaxNodesPerBrowse");
            MaxBrowseContinuationPoints = decoder.ReadUInt16("MaxBrowseContinuationPoints");
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            return encodeable is BrowserOptions value &&
                OpcUaClientTypes.IsEqual(RequestHeader, value.RequestHeader) &&
                OpcUaClientTypes.IsEqual(View, value.View) &&
                MaxReferencesReturned == value.MaxReferencesReturned &&
                BrowseDirection == value.BrowseDirection &&
                ReferenceTypeId == value.ReferenceTypeId &&
                IncludeSubtypes == value.IncludeSubtypes &&
                NodeClassMask == value.NodeClassMask &&
                ResultMask == value.ResultMask &&
                ContinuationPointPolicy == value.ContinuationPointPolicy &&
                MaxNodesPerBrowse == value.MaxNodesPerBrowse &&
                MaxBrowseContinuationPoints == value.MaxBrowseContinuationPoints;
        }
    }

    public partial record SessionOptions : IEncodeable
    {
        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(nameof(SessionOptions));

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(nameof(SessionOptions));

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.WriteString("SessionName", SessionName);
            OpcUaClientTypes.WriteStructure(encoder, "IdentityToken", IdentityToken);
            encoder.WriteEncodeable("ConfiguredEndpoint", ConfiguredEndpoint);
            encoder.WriteBoolean("CheckDomain", CheckDomain);
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            SessionName = decoder.ReadString("SessionName");
            IdentityToken = OpcUaClientTypes.ReadStructure<UserIdentityToken>(decoder, "IdentityToken");
            ConfiguredEndpoint = decoder.ReadEncodeable<ConfiguredEndpoint>("ConfiguredEndpoint");
            CheckDomain = decoder.ReadBoolean("CheckDomain");
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            return encodeable is SessionOptions value &&
                SessionName == value.SessionName &&
                OpcUaClientTypes.IsEqual(IdentityToken, value.IdentityToken) &&
                OpcUaClientTypes.IsEqual(ConfiguredEndpoint, value.ConfiguredEndpoint) &&
                CheckDomain == value.CheckDomain;
        }
    }

    public partial record SessionState
    {
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(nameof(SessionState));

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(nameof(SessionState));

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            EncodeWithoutSubscriptions(encoder);
            encoder.WriteEncodeableArray("Subscriptions", Subscriptions);
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            DecodeWithoutSubscriptions(decoder);
            Subscriptions = decoder.ReadEncodeableArray<SubscriptionState>("Subscriptions");
        }

        /// <summary>
        /// Writes the fields before the subscriptions.
        /// </summary>
        internal void EncodeWithoutSubscriptions(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.WriteDateTime("Timestamp", Timestamp);
            encoder.WriteNodeId("SessionId", SessionId);
            encoder.WriteNodeId("AuthenticationToken", AuthenticationToken);
            encoder.WriteByteString("ServerNonce", ServerNonce);
            encoder.WriteByteString("ClientNonce", ClientNonce);
            encoder.WriteString("UserIdentityTokenPolicy", UserIdentityTokenPolicy);
            encoder.WriteByteString("ServerEccEphemeralKey", ServerEccEphemeralKey);
        }

        /// <summary>
        /// Reads the fields before the subscriptions.
        /// </summary>
        internal void DecodeWithoutSubscriptions(IDecoder decoder)
        {
            base.Decode(decoder);
            Timestamp = decoder.ReadDateTime("Timestamp");
            SessionId = decoder.ReadNodeId("SessionId");
            AuthenticationToken = decoder.ReadNodeId("AuthenticationToken");
            ServerNonce = decoder.ReadByteString("ServerNonce");
            ClientNonce = decoder.ReadByteString("ClientNonce");
            UserIdentityTokenPolicy = decoder.ReadString("UserIdentityTokenPolicy");
            ServerEccEphemeralKey = decoder.ReadByteString("ServerEccEphemeralKey");
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            return base.IsEqual(encodeable) &&
                encodeable is SessionState value &&
                Timestamp == value.Timestamp &&
                SessionId == value.SessionId &&
                AuthenticationToken == value.AuthenticationToken &&
                ServerNonce == value.ServerNonce &&
                ClientNonce == value.ClientNonce &&
                UserIdentityTokenPolicy == value.UserIdentityTokenPolicy &&
                ServerEccEphemeralKey == value.ServerEccEphemeralKey &&
                OpcUaClientTypes.IsEqual(Subscriptions, value.Subscriptions);
        }
    }

    public partial record SessionConfiguration
    {
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(nameof(SessionConfiguration));

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(nameof(SessionConfiguration));
    }

    /// <summary>
    /// The settings of a monitored item.
    /// </summary>
    public record MonitoredItemOptions : IEncodeable
    {
        /// <summary>The display name of the item.</summary>
        public string? DisplayName { get; set; }

        /// <summary>The node the item monitors, or the start of its relative path.</summary>
        public NodeId StartNodeId { get; set; }

        /// <summary>A relative path from the start node to the monitored node.</summary>
        public string? RelativePath { get; set; }

        /// <summary>The node class of the monitored node.</summary>
        public NodeClass NodeClass { get; set; } = NodeClass.Variable;

        /// <summary>The attribute to monitor.</summary>
        public uint AttributeId { get; set; } = Attributes.Value;

        /// <summary>The index range of the monitored value.</summary>
        public string? IndexRange { get; set; }

        /// <summary>The data encoding of the value.</summary>
        public QualifiedName Encoding { get; set; }

        /// <summary>The monitoring mode.</summary>
        public MonitoringMode MonitoringMode { get; set; } = MonitoringMode.Reporting;

        /// <summary>The sampling interval in milliseconds; -1 uses the publishing interval.</summary>
        public int SamplingInterval { get; set; } = -1;

        /// <summary>The data change or event filter.</summary>
        public MonitoringFilter? Filter { get; set; }

        /// <summary>The queue size on the server.</summary>
        public uint QueueSize { get; set; }

        /// <summary>Whether the oldest value is discarded when the queue overflows.</summary>
        public bool DiscardOldest { get; set; } = true;

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(nameof(MonitoredItemOptions));

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(nameof(MonitoredItemOptions));

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder) => EncodeOptions(encoder);

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder) => DecodeOptions(decoder);

        /// <summary>
        /// A copy of the option fields alone.
        /// </summary>
        internal MonitoredItemOptions CopyOptions() => new(this);

        /// <summary>
        /// Writes the option fields.
        /// </summary>
        internal void EncodeOptions(IEncoder encoder)
        {
            encoder.WriteString("DisplayName", DisplayName);
            encoder.WriteNodeId("StartNodeId", StartNodeId);
            encoder.WriteString("RelativePath", RelativePath);
            encoder.WriteEnumerated("NodeClass", NodeClass);
            encoder.WriteUInt32("AttributeId", AttributeId);
            encoder.WriteString("IndexRange", IndexRange);
            encoder.WriteQualifiedName("Encoding", Encoding);
            encoder.WriteEnumerated("MonitoringMode", MonitoringMode);
            encoder.WriteInt32("SamplingInterval", SamplingInterval);
            OpcUaClientTypes.WriteStructure(encoder, "Filter", Filter);
            encoder.WriteUInt32("QueueSize", QueueSize);
            encoder.WriteBoolean("DiscardOldest", DiscardOldest);
        }

        /// <summary>
        /// Reads the option fields.
        /// </summary>
        internal void DecodeOptions(IDecoder decoder)
        {
            DisplayName = decoder.ReadString("DisplayName");
            StartNodeId = decoder.ReadNodeId("StartNodeId");
            RelativePath = decoder.ReadString("RelativePath");
            NodeClass = decoder.ReadEnumerated<NodeClass>("NodeClass");
            AttributeId = decoder.ReadUInt32("AttributeId");
            IndexRange = decoder.ReadString("IndexRange");
            Encoding = decoder.ReadQualifiedName("Encoding");
            MonitoringMode = decoder.ReadEnumerated<MonitoringMode>("MonitoringMode");
            SamplingInterval = decoder.ReadInt32("SamplingInterval");
            Filter = OpcUaClientTypes.ReadStructure<MonitoringFilter>(decoder, "Filter");
            QueueSize = decoder.ReadUInt32("QueueSize");
            DiscardOldest = decoder.ReadBoolean("DiscardOldest");
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            return encodeable is MonitoredItemOptions value &&
                DisplayName == value.DisplayName &&
                StartNodeId == value.StartNodeId &&
                RelativePath == value.RelativePath &&
                NodeClass == value.NodeClass &&
                AttributeId == value.AttributeId &&
                IndexRange == value.IndexRange &&
                Encoding == value.Encoding &&
                MonitoringMode == value.MonitoringMode &&
                SamplingInterval == value.SamplingInterval &&
                OpcUaClientTypes.IsEqual(Filter, value.Filter) &&
                QueueSize == value.QueueSize &&
                DiscardOldest == value.DiscardOldest;
        }
    }

    /// <summary>
    /// The state of a monitored item on the server, saved to restore or transfer it.
    /// </summary>
    public record MonitoredItemState : MonitoredItemOptions
    {
        /// <summary>The id the server gave the item.</summary>
        public uint ServerId { get; set; }

        /// <summary>The client handle of the item.</summary>
        public uint ClientId { get; set; }

        /// <summary>When the state was saved.</summary>
        public DateTimeUtc Timestamp { get; set; }

        /// <summary>The item that triggers this one, 0 when none.</summary>
        public uint TriggeringItemId { get; set; }

        /// <summary>The server ids of the items this one triggers.</summary>
        public ArrayOf<uint> TriggeredItems { get; set; }

        /// <summary>The size of the client's value cache.</summary>
        public uint CacheQueueSize { get; set; }

        /// <summary>The node the relative path resolved to.</summary>
        public NodeId ResolvedNodeId { get; set; }

        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(nameof(MonitoredItemState));

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(nameof(MonitoredItemState));

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            EncodeState(encoder);
            encoder.WriteNodeId("ResolvedNodeId", ResolvedNodeId);
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            DecodeState(decoder);
            ResolvedNodeId = decoder.ReadNodeId("ResolvedNodeId");
        }

        /// <summary>
        /// A copy whose type is the current layout.
        /// </summary>
        internal MonitoredItemState CopyAsState() => new(this);

        /// <summary>
        /// Writes the state fields both layouts share.
        /// </summary>
        internal void EncodeState(IEncoder encoder)
        {
            encoder.WriteUInt32("ServerId", ServerId);
            encoder.WriteUInt32("ClientId", ClientId);
            encoder.WriteDateTime("Timestamp", Timestamp);
            encoder.WriteUInt32("TriggeringItemId", TriggeringItemId);
            encoder.WriteUInt32Array("TriggeredItems", TriggeredItems);
            encoder.WriteUInt32("CacheQueueSize", CacheQueueSize);
        }

        /// <summary>
        /// Reads the state fields both layouts share.
        /// </summary>
        internal void DecodeState(IDecoder decoder)
        {
            ServerId = decoder.ReadUInt32("ServerId");
            ClientId = decoder.ReadUInt32("ClientId");
            Timestamp = decoder.ReadDateTime("Timestamp");
            TriggeringItemId = decoder.ReadUInt32("TriggeringItemId");
            TriggeredItems = decoder.ReadUInt32Array("TriggeredItems");
            CacheQueueSize = decoder.ReadUInt32("CacheQueueSize");
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            return base.IsEqual(encodeable) &&
                encodeable is MonitoredItemState value &&
                ServerId == value.ServerId &&
                ClientId == value.ClientId &&
                Timestamp == value.Timestamp &&
                TriggeringItemId == value.TriggeringItemId &&
                TriggeredItems == value.TriggeredItems &&
                CacheQueueSize == value.CacheQueueSize &&
                ResolvedNodeId == value.ResolvedNodeId;
        }
    }

    /// <summary>
    /// The settings of a subscription.
    /// </summary>
    public record SubscriptionOptions : IEncodeable
    {
        /// <summary>The display name of the subscription.</summary>
        public string? DisplayName { get; set; }

        /// <summary>The requested publishing interval in milliseconds.</summary>
        public int PublishingInterval { get; set; }

        /// <summary>The requested keep alive count.</summary>
        public uint KeepAliveCount { get; set; }

        /// <summary>The requested lifetime count.</summary>
        public uint LifetimeCount { get; set; }

        /// <summary>The most notifications per publish response; 0 means no limit.</summary>
        public uint MaxNotificationsPerPublish { get; set; }

        /// <summary>Whether publishing is enabled.</summary>
        public bool PublishingEnabled { get; set; }

        /// <summary>The priority of the subscription.</summary>
        public byte Priority { get; set; }

        /// <summary>The timestamps the monitored items return.</summary>
        public TimestampsToReturn TimestampsToReturn { get; set; } = TimestampsToReturn.Both;

        /// <summary>The most messages kept in the client's message cache.</summary>
        public int MaxMessageCount { get; set; } = 10;

        /// <summary>The shortest lifetime of the subscription in milliseconds.</summary>
        public uint MinLifetimeInterval { get; set; }

        /// <summary>Whether the monitored items keep no value cache.</summary>
        public bool DisableMonitoredItemCache { get; set; }

        /// <summary>Whether notifications are delivered in sequence number order.</summary>
        public bool SequentialPublishing { get; set; }

        /// <summary>Whether the messages kept by the server are republished after a transfer.</summary>
        public bool RepublishAfterTransfer { get; set; }

        /// <summary>The id of the subscription to transfer.</summary>
        public uint TransferId { get; set; }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(GetType().Name);

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(GetType().Name);

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            encoder.WriteString("DisplayName", DisplayName);
            encoder.WriteInt32("PublishingInterval", PublishingInterval);
            encoder.WriteUInt32("KeepAliveCount", KeepAliveCount);
            encoder.WriteUInt32("LifetimeCount", LifetimeCount);
            encoder.WriteUInt32("MaxNotificationsPerPublish", MaxNotificationsPerPublish);
            encoder.WriteBoolean("PublishingEnabled", PublishingEnabled);
            encoder.WriteByte("Priority", Priority);
            encoder.WriteEnumerated("TimestampsToReturn", TimestampsToReturn);
            encoder.WriteInt32("MaxMessageCount", MaxMessageCount);
            encoder.WriteUInt32("MinLifetimeInterval", MinLifetimeInterval);
            encoder.WriteBoolean("DisableMonitoredItemCache", DisableMonitoredItemCache);
            encoder.WriteBoolean("SequentialPublishing", SequentialPublishing);
            encoder.WriteBoolean("RepublishAfterTransfer", RepublishAfterTransfer);
            encoder.WriteUInt32("TransferId", TransferId);
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            DisplayName = decoder.ReadString("DisplayName");
            PublishingInterval = decoder.ReadInt32("PublishingInterval");
            KeepAliveCount = decoder.ReadUInt32("KeepAliveCount");
            LifetimeCount = decoder.ReadUInt32("LifetimeCount");
            MaxNotificationsPerPublish = decoder.ReadUInt32("MaxNotificationsPerPublish");
            PublishingEnabled = decoder.ReadBoolean("PublishingEnabled");
            Priority = decoder.ReadByte("Priority");
            TimestampsToReturn = decoder.ReadEnumerated<TimestampsToReturn>("TimestampsToReturn");
            MaxMessageCount = decoder.ReadInt32("MaxMessageCount");
            MinLifetimeInterval = decoder.ReadUInt32("MinLifetimeInterval");
            DisableMonitoredItemCache = decoder.ReadBoolean("DisableMonitoredItemCache");
            SequentialPublishing = decoder.ReadBoolean("SequentialPublishing");
            RepublishAfterTransfer = decoder.ReadBoolean("RepublishAfterTransfer");
            TransferId = decoder.ReadUInt32("TransferId");
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            return encodeable is SubscriptionOptions value &&
                DisplayName == value.DisplayName &&
                PublishingInterval == value.PublishingInterval &&
                KeepAliveCount == value.KeepAliveCount &&
                LifetimeCount == value.LifetimeCount &&
                MaxNotificationsPerPublish == value.MaxNotificationsPerPublish &&
                PublishingEnabled == value.PublishingEnabled &&
                Priority == value.Priority &&
                TimestampsToReturn == value.TimestampsToReturn &&
                MaxMessageCount == value.MaxMessageCount &&
                MinLifetimeInterval == value.MinLifetimeInterval &&
                DisableMonitoredItemCache == value.DisableMonitoredItemCache &&
                SequentialPublishing == value.SequentialPublishing &&
                RepublishAfterTransfer == value.RepublishAfterTransfer &&
                TransferId == value.TransferId;
        }
    }

    /// <summary>
    /// The state of a subscription on the server, saved to restore or transfer it.
    /// </summary>
    public record SubscriptionState : SubscriptionOptions
    {
        /// <summary>The monitored items of the subscription.</summary>
        public ArrayOf<MonitoredItemState> MonitoredItems { get; set; }

        /// <summary>The publishing interval the server revised.</summary>
        public double CurrentPublishingInterval { get; set; }

        /// <summary>The keep alive count the server revised.</summary>
        public uint CurrentKeepAliveCount { get; set; }

        /// <summary>The lifetime count the server revised.</summary>
        public uint CurrentLifetimeCount { get; set; }

        /// <summary>When the state was saved.</summary>
        public DateTimeUtc Timestamp { get; set; }

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.WriteEncodeableArray("MonitoredItems", MonitoredItems);
            EncodeCounters(encoder);
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            MonitoredItems = decoder.ReadEncodeableArray<MonitoredItemState>("MonitoredItems");
            DecodeCounters(decoder);
        }

        /// <summary>
        /// Writes the revised values and the timestamp.
        /// </summary>
        internal void EncodeCounters(IEncoder encoder)
        {
            encoder.WriteDouble("CurrentPublishingInterval", CurrentPublishingInterval);
            encoder.WriteUInt32("CurrentKeepAliveCount", CurrentKeepAliveCount);
            encoder.WriteUInt32("CurrentLifetimeCount", CurrentLifetimeCount);
            encoder.WriteDateTime("Timestamp", Timestamp);
        }

        /// <summary>
        /// Reads the revised values and the timestamp.
        /// </summary>
        internal void DecodeCounters(IDecoder decoder)
        {
            CurrentPublishingInterval = decoder.ReadDouble("CurrentPublishingInterval");
            CurrentKeepAliveCount = decoder.ReadUInt32("CurrentKeepAliveCount");
            CurrentLifetimeCount = decoder.ReadUInt32("CurrentLifetimeCount");
            Timestamp = decoder.ReadDateTime("Timestamp");
        }

        /// <inheritdoc/>
        public override bool IsEqual(IEncodeable? encodeable)
        {
            return base.IsEqual(encodeable) &&
                encodeable is SubscriptionState value &&
                OpcUaClientTypes.IsEqual(MonitoredItems, value.MonitoredItems) &&
                CurrentPublishingInterval == value.CurrentPublishingInterval &&
                CurrentKeepAliveCount == value.CurrentKeepAliveCount &&
                CurrentLifetimeCount == value.CurrentLifetimeCount &&
                Timestamp == value.Timestamp;
        }
    }

    /// <summary>
    /// A monitored item state in the layout of the first snapshots, which had no resolved node.
    /// </summary>
    public record MonitoredItemStateV0 : MonitoredItemState
    {
        /// <inheritdoc/>
        public override ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(nameof(MonitoredItemStateV0));

        /// <inheritdoc/>
        public override ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(nameof(MonitoredItemStateV0));

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            EncodeOptions(encoder);
            EncodeState(encoder);
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            DecodeOptions(decoder);
            DecodeState(decoder);
        }

        /// <summary>
        /// The state in the current layout.
        /// </summary>
        public MonitoredItemState ToCurrent() => CopyAsState();
    }

    /// <summary>
    /// Subscription options in the layout of the first snapshots.
    /// </summary>
    public record SubscriptionOptionsV0 : SubscriptionOptions;

    /// <summary>
    /// A subscription state in the layout of the first snapshots.
    /// </summary>
    public record SubscriptionStateV0 : SubscriptionOptionsV0
    {
        /// <summary>The monitored items of the subscription.</summary>
        public ArrayOf<MonitoredItemStateV0> MonitoredItems { get; set; }

        /// <summary>The publishing interval the server revised.</summary>
        public double CurrentPublishingInterval { get; set; }

        /// <summary>The keep alive count the server revised.</summary>
        public uint CurrentKeepAliveCount { get; set; }

        /// <summary>The lifetime count the server revised.</summary>
        public uint CurrentLifetimeCount { get; set; }

        /// <summary>When the state was saved.</summary>
        public DateTimeUtc Timestamp { get; set; }

        /// <inheritdoc/>
        public override void Encode(IEncoder encoder)
        {
            base.Encode(encoder);
            encoder.WriteEncodeableArray("MonitoredItems", MonitoredItems);
            encoder.WriteDouble("CurrentPublishingInterval", CurrentPublishingInterval);
            encoder.WriteUInt32("CurrentKeepAliveCount", CurrentKeepAliveCount);
            encoder.WriteUInt32("CurrentLifetimeCount", CurrentLifetimeCount);
            encoder.WriteDateTime("Timestamp", Timestamp);
        }

        /// <inheritdoc/>
        public override void Decode(IDecoder decoder)
        {
            base.Decode(decoder);
            MonitoredItems = decoder.ReadEncodeableArray<MonitoredItemStateV0>("MonitoredItems");
            CurrentPublishingInterval = decoder.ReadDouble("CurrentPublishingInterval");
            CurrentKeepAliveCount = decoder.ReadUInt32("CurrentKeepAliveCount");
            CurrentLifetimeCount = decoder.ReadUInt32("CurrentLifetimeCount");
            Timestamp = decoder.ReadDateTime("Timestamp");
        }

        /// <summary>
        /// The state in the current layout.
        /// </summary>
        public SubscriptionState ToCurrent()
        {
            return new SubscriptionState
            {
                DisplayName = DisplayName,
                PublishingInterval = PublishingInterval,
                KeepAliveCount = KeepAliveCount,
                LifetimeCount = LifetimeCount,
                MaxNotificationsPerPublish = MaxNotificationsPerPublish,
                PublishingEnabled = PublishingEnabled,
                Priority = Priority,
                TimestampsToReturn = TimestampsToReturn,
                MaxMessageCount = MaxMessageCount,
                MinLifetimeInterval = MinLifetimeInterval,
                DisableMonitoredItemCache = DisableMonitoredItemCache,
                SequentialPublishing = SequentialPublishing,
                RepublishAfterTransfer = RepublishAfterTransfer,
                TransferId = TransferId,
                MonitoredItems = MonitoredItems.ConvertAll(item => item.ToCurrent()),
                CurrentPublishingInterval = CurrentPublishingInterval,
                CurrentKeepAliveCount = CurrentKeepAliveCount,
                CurrentLifetimeCount = CurrentLifetimeCount,
                Timestamp = Timestamp
            };
        }
    }

    /// <summary>
    /// A session configuration in the flat layout of the first snapshots.
    /// </summary>
    public record SessionConfigurationV0 : IEncodeable
    {
        private readonly SessionConfiguration m_current = new();

        /// <summary>The subscriptions in the first layout.</summary>
        public ArrayOf<SubscriptionStateV0> Subscriptions { get; set; }

        /// <inheritdoc/>
        public virtual ExpandedNodeId TypeId => OpcUaClientTypes.TypeIdOf(nameof(SessionConfigurationV0));

        /// <inheritdoc/>
        public virtual ExpandedNodeId BinaryEncodingId => OpcUaClientTypes.EncodingIdOf(nameof(SessionConfigurationV0));

        /// <inheritdoc/>
        public virtual ExpandedNodeId XmlEncodingId => ExpandedNodeId.Null;

        /// <inheritdoc/>
        public virtual void Encode(IEncoder encoder)
        {
            // The fields up to the subscriptions are those of the current layout.
            m_current.EncodeWithoutSubscriptions(encoder);
            encoder.WriteEncodeableArray("Subscriptions", Subscriptions);
        }

        /// <inheritdoc/>
        public virtual void Decode(IDecoder decoder)
        {
            m_current.DecodeWithoutSubscriptions(decoder);
            Subscriptions = decoder.ReadEncodeableArray<SubscriptionStateV0>("Subscriptions");
        }

        /// <inheritdoc/>
        public virtual bool IsEqual(IEncodeable? encodeable)
        {
            return encodeable is SessionConfigurationV0 value &&
                m_current.IsEqual(value.m_current) &&
                OpcUaClientTypes.IsEqual(Subscriptions, value.Subscriptions);
        }

        /// <summary>
        /// The configuration in the current layout.
        /// </summary>
        public SessionConfiguration ToCurrent()
        {
            return m_current with
            {
                Subscriptions = Subscriptions.ConvertAll(subscription => subscription.ToCurrent())
            };
        }
    }
}
