/*
 * Builds node states from a parsed NodeSet2 node set. The constructor fixes the namespace index
 * map and the alias table once; every id and browse name read later goes through ParseNodeId or
 * ParseQualifiedName, so all states carry indexes of the context's namespace table. Import runs in
 * three passes: it indexes every node by id, creates one state per node through Create, then adds
 * the missing reverse end of each reference between imported nodes. Create takes the state class
 * from the first matching import factory, or else from the node class, fills in the attributes and
 * copies the references that are not turned into attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Opc.Ua.Export;

namespace Opc.Ua.Server.Nodes
{
    /// <summary>
    /// Turns the nodes of a NodeSet2 node set into node states: the namespace indexes of the
    /// node set are mapped onto the context's namespace table, aliases are resolved and values
    /// are decoded. An import factory of the provider gives the state class of the nodes it
    /// matches.
    /// </summary>
    internal sealed class NodeSetImporter
    {
        /// <summary>
        /// Namespace of the XML variant encoding; DecodeValue builds its wrapper elements in it.
        /// </summary>
        private const string TypesNamespace = "http://opcfoundation.org/UA/2008/02/Types.xsd";

        private readonly ISystemContext m_context;
        private readonly UANodeSet m_nodeSet;
        private readonly ArrayOf<INodeSetImportFactory> m_factories;
        /// <summary>
        /// Indexed by the node set's namespace index. Slot 0 is never written and stays 0, so ns=0
        /// stays the base namespace; slot i holds the context index of NamespaceUris[i-1].
        /// </summary>
        private readonly ushort[] m_namespaces;
        private readonly Dictionary<string, string> m_aliases;
        /// <summary>
        /// Filled by the first pass of Import; ToDefinition looks up encoding nodes here.
        /// </summary>
        private readonly Dictionary<NodeId, UANode> m_nodes = [];

        public NodeSetImporter(ISystemContext context, UANodeSet nodeSet, INodeSetImportFactoryProvider? factoryProvider)
        {
            m_context = context ?? throw new ArgumentNullException(nameof(context));
            m_nodeSet = nodeSet ?? throw new ArgumentNullException(nameof(nodeSet));
            // Without a provider this holds the default ArrayOf value.
            m_factories = factoryProvider?.GetNodeSetImportFactories() ?? default;
            string[] uris = nodeSet.NamespaceUris ?? [];
            // Example: node set uris [A, B], with A at index 2 in the context and B added at index
            // 3, give m_namespaces = [0, 2, 3].
            m_namespaces = new ushort[uris.Length + 1];
            for (int ii = 0; ii < uris.Length; ii++)
            {
                m_namespaces[ii + 1] = context.NamespaceUris.GetIndexOrAppend(uris[ii]);
            }
            // Aliases with a null name or value are dropped; for a repeated alias name the first
            // one in the file wins.
            m_aliases = (nodeSet.Aliases ?? [])
                .Where(alias => alias.Alias != null && alias.Value != null)
                .GroupBy(alias => alias.Alias!)
                .ToDictionary(group => group.Key, group => group.First().Value!);
        }

        /// <summary>The node states of the node set, one per node.</summary>
        public NodeStateCollection Import()
        {
            // All nodes are indexed before any state is created, because a data type definition
            // may name an encoding node that comes later in the file. For a repeated node id the
            // last node wins here.
            foreach (UANode node in m_nodeSet.Items ?? [])
            {
                m_nodes[ParseNodeId(node.NodeId)] = node;
            }

            var states = new NodeStateCollection();
            // One state per node, in the order of the node set's items.
            foreach (UANode node in m_nodeSet.Items ?? [])
            {
                states.Add(Create(node));
            }

            // A reference given at one end only is added at the other end when both are here,
            // so the nodes can be browsed both ways.
            Dictionary<NodeId, NodeState> byId = states.ToDictionary(state => state.NodeId);
            // byId comes from ToDictionary, so two states with the same node id make Import throw
            // before this loop.
            foreach (NodeState state in states)
            {
                var references = new List<IReference>();
                state.GetReferences(m_context, references);
                foreach (IReference reference in references)
                {
                    // Absolute targets are skipped, and so are targets outside this node set. The
                    // mirror flips the direction: a forward HasComponent from A to B becomes an
                    // inverse HasComponent on B pointing to A.
                    if (!reference.TargetId.IsAbsolute &&
                        byId.TryGetValue((NodeId)reference.TargetId, out NodeState? target) &&
                        !target.ReferenceExists(reference.ReferenceTypeId, !reference.IsInverse, state.NodeId))
                    {
                        target.AddReference(reference.ReferenceTypeId, !reference.IsInverse, state.NodeId);
                    }
                }
            }
            return states;
        }

        private NodeState Create(UANode node)
        {
            NodeId nodeId = ParseNodeId(node.NodeId);
            // Reference type and target go through ParseNodeId, so alias names such as a reference
            // type alias resolve to ids; IsInverse is the negation of the node set's IsForward.
            List<(NodeId Type, bool IsInverse, NodeId Target)> references = (node.References ?? [])
                .Select(reference => (ParseNodeId(reference.ReferenceType), !reference.IsForward, ParseNodeId(reference.Value)))
                .ToList();
            // With no such reference, FirstOrDefault returns the default tuple, and its Target is
            // the default NodeId value.
            NodeId typeDefinitionId = references.FirstOrDefault(item => !item.IsInverse && item.Type == ReferenceTypeIds.HasTypeDefinition).Target;
            NodeId superTypeId = references.FirstOrDefault(item => item.IsInverse && item.Type == ReferenceTypeIds.HasSubtype).Target;
            (NodeId Type, bool IsInverse, NodeId Target) parent = references.FirstOrDefault(item =>
                item.IsInverse && (item.Type == ReferenceTypeIds.HasComponent || item.Type == ReferenceTypeIds.HasProperty || item.Type == ReferenceTypeIds.Organizes));

            // A factory state comes first. The fallback checks a variable under an inverse
            // HasProperty before the general variable case, so such a variable becomes a
            // PropertyState.
            NodeState state = CreateState(node, nodeId, typeDefinitionId, superTypeId, parent.Type) ?? node switch
            {
                UAObject => new BaseObjectState(null),
                UAVariable when parent.Type == ReferenceTypeIds.HasProperty => new PropertyState(null),
                UAVariable => new BaseDataVariableState(null),
                UAMethod => new MethodState(null),
                UAView => new ViewState(),
                UAObjectType => new BaseObjectTypeState(),
                UAVariableType => new BaseDataVariableTypeState(),
                UADataType => new DataTypeState(),
                UAReferenceType => new ReferenceTypeState(),
                _ => throw ServiceResultException.Create(StatusCodes.BadNodeClassInvalid, "The node {0} has no known node class.", node.NodeId)
            };

            // These assignments overwrite whatever the factory's empty state held.
            state.NodeId = nodeId;
            state.BrowseName = ParseQualifiedName(node.BrowseName);
            // Only the first localized text is used; without one the display name is the browse
            // name's name.
            state.DisplayName = ToLocalizedText(node.DisplayName) ?? new Opc.Ua.LocalizedText(state.BrowseName.Name);
            state.Description = ToLocalizedText(node.Description) ?? Opc.Ua.LocalizedText.Null;
            state.WriteMask = (AttributeWriteMask)node.WriteMask;
            state.UserWriteMask = (AttributeWriteMask)node.UserWriteMask;
            state.SymbolicName = node.SymbolicName ?? state.BrowseName.Name;
            // An absent or empty permission list leaves the state's role permissions untouched.
            if (node.RolePermissions is { Length: > 0 } permissions)
            {
                state.RolePermissions = permissions
                    .Select(permission => new RolePermissionType { RoleId = ParseNodeId(permission.Value), Permissions = permission.Permissions })
                    .ToArray();
            }

            switch (state)
            {
                case BaseInstanceState instance:
                    instance.TypeDefinitionId = typeDefinitionId;
                    // The instance's reference type is the type of the first inverse HasComponent,
                    // HasProperty or Organizes reference, or the default id when there is none.
                    instance.ReferenceTypeId = parent.Type;
                    instance.ModellingRuleId = references.FirstOrDefault(item => !item.IsInverse && item.Type == ReferenceTypeIds.HasModellingRule).Target;
                    break;
                case BaseTypeState type:
                    type.SuperTypeId = superTypeId;
                    type.IsAbstract = ((UAType)node).IsAbstract;
                    break;
            }

            // Each case needs both the node kind and a matching state class, so a factory state of
            // another class gets none of these attributes and no error is raised.
            switch (node)
            {
                case UAObject uaObject when state is BaseObjectState objectState:
                    objectState.EventNotifier = uaObject.EventNotifier;
                    break;
                case UAVariable variable when state is BaseVariableState target:
                    target.DataType = ParseNodeId(variable.DataType);
                    target.ValueRank = variable.ValueRank;
                    target.ArrayDimensions = ParseDimensions(variable.ArrayDimensions);
                    target.AccessLevel = (byte)variable.AccessLevel;
                    target.UserAccessLevel = (byte)variable.UserAccessLevel;
                    target.MinimumSamplingInterval = variable.MinimumSamplingInterval;
                    target.Historizing = variable.Historizing;
                    // A variable without a value gets Variant.Null.
                    target.WrappedValue = DecodeValue(variable.Value);
                    break;
                case UAMethod method when state is MethodState target:
                    target.Executable = method.Executable;
                    target.UserExecutable = method.UserExecutable;
                    // A missing method declaration id gives NodeId.Null.
                    target.MethodDeclarationId = method.MethodDeclarationId == null ? NodeId.Null : ParseNodeId(method.MethodDeclarationId);
                    break;
                case UAView view when state is ViewState target:
                    target.ContainsNoLoops = view.ContainsNoLoops;
                    target.EventNotifier = view.EventNotifier;
                    break;
                case UAVariableType variableType when state is BaseVariableTypeState target:
                    target.DataType = ParseNodeId(variableType.DataType);
                    target.ValueRank = variableType.ValueRank;
                    target.ArrayDimensions = ParseDimensions(variableType.ArrayDimensions);
                    break;
                case UAReferenceType referenceType when state is ReferenceTypeState target:
                    target.Symmetric = referenceType.Symmetric;
                    target.InverseName = ToLocalizedText(referenceType.InverseName) ?? Opc.Ua.LocalizedText.Null;
                    break;
                // A data type without a definition keeps whatever definition the state already
                // had.
                case UADataType dataType when state is DataTypeState target && dataType.Definition != null:
                    target.DataTypeDefinition = new ExtensionObject(ToDefinition(nodeId, superTypeId, dataType.Definition, references));
                    break;
            }

            // The type definition and the supertype are attributes of the state; the other
            // references are kept as they stand.
            foreach ((NodeId type, bool isInverse, NodeId target) in references)
            {
                // HasTypeDefinition is always left out, because the state holds it as an
                // attribute. An inverse HasSubtype is left out only for type states, and
                // HasModellingRule only for instance states; on other states both stay as plain
                // references.
                if ((!isInverse && type == ReferenceTypeIds.HasTypeDefinition) ||
                    (isInverse && type == ReferenceTypeIds.HasSubtype && state is BaseTypeState) ||
                    (!isInverse && type == ReferenceTypeIds.HasModellingRule && state is BaseInstanceState))
                {
                    continue;
                }
                // Guards against duplicate references, whether repeated in the node set or already
                // present on a factory state.
                if (!state.ReferenceExists(type, isInverse, target))
                {
                    state.AddReference(type, isInverse, target);
                }
            }
            return state;
        }

        /// <summary>
        /// The state of the first import factory that matches the node, or null.
        /// </summary>
        private NodeState? CreateState(UANode node, NodeId nodeId, NodeId typeDefinitionId, NodeId superTypeId, NodeId parentReference)
        {
            // Any node of another kind falls through to ReferenceType.
            NodeClass nodeClass = node switch
            {
                UAObject => NodeClass.Object,
                UAVariable => NodeClass.Variable,
                UAMethod => NodeClass.Method,
                UAView => NodeClass.View,
                UAObjectType => NodeClass.ObjectType,
                UAVariableType => NodeClass.VariableType,
                UADataType => NodeClass.DataType,
                _ => NodeClass.ReferenceType
            };
            // The first match wins, so the order the provider returns its factories decides
            // between overlapping factories.
            foreach (INodeSetImportFactory factory in m_factories)
            {
                if (factory.NodeClass != nodeClass)
                {
                    continue;
                }
                // The discriminator id is mapped through the context's namespace table, so it
                // compares with ids that ParseNodeId has already mapped.
                NodeId id = ExpandedNodeId.ToNodeId(factory.DiscriminatorId, m_context.NamespaceUris);
                // BrowseName compares only the name part with a string identifier, ignoring
                // namespaces. TypeDefinition and TypeDefinitionId both need an exact type
                // definition match, and Subtype checks only the direct supertype. Property and
                // Object ignore the id.
                bool matches = factory.Discriminator switch
                {
                    NodeSetImportDiscriminator.Node => true,
                    NodeSetImportDiscriminator.NodeId => id == nodeId,
                    NodeSetImportDiscriminator.BrowseName => ParseQualifiedName(node.BrowseName).Name == id.Identifier as string,
                    NodeSetImportDiscriminator.TypeDefinition or NodeSetImportDiscriminator.TypeDefinitionId => id == typeDefinitionId,
                    NodeSetImportDiscriminator.Subtype => id == superTypeId,
                    NodeSetImportDiscriminator.DataType => node is UAVariable variable && ParseNodeId(variable.DataType) == id,
                    NodeSetImportDiscriminator.Property => parentReference == ReferenceTypeIds.HasProperty,
                    NodeSetImportDiscriminator.Object => node is UAObject,
                    _ => false
                };
                if (matches)
                {
                    return factory.CreateEmptyState();
                }
            }
            return null;
        }

        /// <summary>
        /// Builds an EnumDefinition or a StructureDefinition for a data type from its definition
        /// fields and its HasEncoding references.
        /// </summary>
        private IEncodeable ToDefinition(NodeId nodeId, NodeId superTypeId, Export.DataTypeDefinition definition, List<(NodeId Type, bool IsInverse, NodeId Target)> references)
        {
            DataTypeField[] fields = definition.Field ?? [];
            // A definition counts as an enumeration when the supertype is Enumeration or when any
            // field has a value of zero or more.
            if (superTypeId == DataTypeIds.Enumeration || fields.Any(field => field.Value >= 0))
            {
                return new EnumDefinition
                {
                    Fields = fields.Select(field => new EnumField
                    {
                        Name = field.Name,
                        Value = field.Value,
                        DisplayName = ToLocalizedText(field.DisplayName) ?? new Opc.Ua.LocalizedText(field.Name),
                        Description = ToLocalizedText(field.Description) ?? Opc.Ua.LocalizedText.Null
                    }).ToArray()
                };
            }

            // The default binary encoding is the target of HasEncoding named "Default Binary".
            NodeId encodingId = references
                .Where(item => !item.IsInverse && item.Type == ReferenceTypeIds.HasEncoding)
                .Select(item => item.Target)
                .FirstOrDefault(target => m_nodes.TryGetValue(target, out UANode? encoding) &&
                    ParseQualifiedName(encoding.BrowseName).Name == "Default Binary");
            // Union when the definition says so, otherwise StructureWithOptionalFields when any
            // field is optional, otherwise Structure. Without a "Default Binary" encoding node,
            // DefaultEncodingId is the default NodeId.
            return new StructureDefinition
            {
                DefaultEncodingId = encodingId,
                BaseDataType = superTypeId,
                StructureType = definition.IsUnion
                    ? StructureType.Union
                    : fields.Any(field => field.IsOptional) ? StructureType.StructureWithOptionalFields : StructureType.Structure,
                Fields = fields.Select(field => new StructureField
                {
                    Name = field.Name,
                    Description = ToLocalizedText(field.Description) ?? Opc.Ua.LocalizedText.Null,
                    DataType = ParseNodeId(field.DataType),
                    ValueRank = field.ValueRank,
                    ArrayDimensions = ParseDimensions(field.ArrayDimensions),
                    MaxStringLength = field.MaxStringLength,
                    IsOptional = field.IsOptional
                }).ToArray()
            };
        }

        /// <summary>
        /// The value element is copied into a Values/Variant/Value envelope in the types namespace,
        /// so XmlDecoder can read it as an XML-encoded variant with the context's message context.
        /// </summary>
        private Variant DecodeValue(XmlElement? value)
        {
            if (value == null)
            {
                return Variant.Null;
            }
            XNamespace types = TypesNamespace;
            // The element is what the Value of an XML-encoded variant holds.
            var wrapper = new XElement(
                types + "Values",
                new XElement(types + "Variant", new XElement(types + "Value", XElement.Parse(value.OuterXml))));
            var decoder = new XmlDecoder(wrapper, m_context.AsMessageContext());
            return decoder.ReadVariant(null);
        }

        /// <summary>
        /// Aliases are replaced before parsing, and an alias value is not looked up again. Example:
        /// with m_namespaces = [0, 2, 3], "ns=1;i=5" becomes ns=2;i=5. An index past the node set's
        /// table is kept unchanged.
        /// </summary>
        private NodeId ParseNodeId(string? text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return NodeId.Null;
            }
            if (m_aliases.TryGetValue(text, out string? aliased))
            {
                text = aliased;
            }
            NodeId parsed = NodeId.Parse(text);
            return parsed.NamespaceIndex < m_namespaces.Length
                ? parsed.WithNamespaceIndex(m_namespaces[parsed.NamespaceIndex])
                : parsed;
        }

        /// <summary>
        /// "1:Pump" becomes name "Pump" in the namespace mapped from 1. Text without a numeric
        /// prefix before a colon, such as "Pump" or ":x", is used whole as the name without a
        /// namespace index.
        /// </summary>
        private QualifiedName ParseQualifiedName(string? text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return QualifiedName.Null;
            }
            int colon = text.IndexOf(':', StringComparison.Ordinal);
            if (colon > 0 && ushort.TryParse(text.AsSpan(0, colon), out ushort index))
            {
                return new QualifiedName(text[(colon + 1)..], index < m_namespaces.Length ? m_namespaces[index] : index);
            }
            return new QualifiedName(text);
        }

        /// <summary>
        /// Returns null for a missing or empty list so that callers can choose their own fallback.
        /// </summary>
        private static Opc.Ua.LocalizedText? ToLocalizedText(Export.LocalizedText[]? texts)
        {
            Export.LocalizedText? text = texts?.FirstOrDefault();
            return text == null ? null : new Opc.Ua.LocalizedText(text.Locale, text.Value);
        }

        /// <summary>
        /// "2,3" gives [2, 3]; an entry that does not parse becomes 0, and null or empty text gives
        /// the default ArrayOf.
        /// </summary>
        private static ArrayOf<uint> ParseDimensions(string? dimensions)
        {
            return string.IsNullOrEmpty(dimensions)
                ? default
                : dimensions.Split(',').Select(item => uint.TryParse(item, out uint value) ? value : 0u).ToArray();
        }
    }
}
