using System;

namespace Opc.Ua
{
    /// <summary>
    /// Checks of values against the data types and value ranks of variables and arguments.
    /// </summary>
    public readonly partial struct TypeInfo
    {
        /// <summary>
        /// True when the type info describes no type, as a failed check returns.
        /// </summary>
        public bool IsUnknown => BuiltInType == BuiltInType.Null;

        /// <summary>
        /// Returns the type of the value when it may be held by a variable of the data type and
        /// value rank, else Unknown. A null value fits any. Data types the type tree cannot
        /// resolve to a built-in type accept any value of a fitting rank.
        /// </summary>
        public static TypeInfo IsInstanceOfDataType(
            Variant value,
            NodeId expectedDataTypeId,
            int expectedValueRank,
            NamespaceTable namespaceUris,
            ITypeTable typeTree)
        {
            BuiltInType expected = GetBuiltInType(expectedDataTypeId, typeTree);
            if (value.IsNull)
            {
                return new TypeInfo(expected == BuiltInType.Null ? BuiltInType.Variant : expected, expectedValueRank);
            }
            TypeInfo actual = value.TypeInfo;
            if (!IsValueRankOf(actual.ValueRank, expectedValueRank))
            {
                return Unknown;
            }
            if (expected is BuiltInType.Null or BuiltInType.Variant)
            {
                return actual;
            }
            if (!IsBuiltInTypeOf(actual.BuiltInType, expected))
            {
                return Unknown;
            }
            if (expected == BuiltInType.ExtensionObject && !IsStructureOf(value, expectedDataTypeId, namespaceUris, typeTree))
            {
                return Unknown;
            }
            return actual;
        }

        /// <summary>
        /// The built-in type that holds values of a data type; Null when it cannot be resolved.
        /// Enumerations are held as Int32 and structures as ExtensionObject.
        /// </summary>
        public static BuiltInType GetBuiltInType(NodeId dataTypeId, ITypeTable typeTree)
        {
            NodeId current = dataTypeId;
            for (int depth = 0; depth < 64 && !current.IsNull; depth++)
            {
                if (current.NamespaceIndex == 0 && current.TryGetValue(out uint id) && id <= (uint)BuiltInType.Enumeration)
                {
                    return id switch
                    {
                        (uint)BuiltInType.Enumeration => BuiltInType.Int32,
                        (uint)BuiltInType.ExtensionObject => BuiltInType.ExtensionObject,
                        _ => (BuiltInType)id
                    };
                }
                if (typeTree == null)
                {
                    break;
                }
                current = typeTree.FindSuperType(current);
            }
            return BuiltInType.Null;
        }

        private static bool IsValueRankOf(int actual, int expected)
        {
            return expected switch
            {
                ValueRanks.Any => true,
                ValueRanks.Scalar => actual == ValueRanks.Scalar,
                ValueRanks.ScalarOrOneDimension => actual is ValueRanks.Scalar or ValueRanks.OneDimension,
                ValueRanks.OneOrMoreDimensions => actual >= ValueRanks.OneDimension,
                _ => actual == expected
            };
        }

        private static bool IsBuiltInTypeOf(BuiltInType actual, BuiltInType expected)
        {
            return expected switch
            {
                BuiltInType.Number => actual >= BuiltInType.SByte && actual <= BuiltInType.Double,
                BuiltInType.Integer => actual is BuiltInType.SByte or BuiltInType.Int16 or BuiltInType.Int32 or BuiltInType.Int64,
                BuiltInType.UInteger => actual is BuiltInType.Byte or BuiltInType.UInt16 or BuiltInType.UInt32 or BuiltInType.UInt64,
                _ => actual == expected
            };
        }

        private static bool IsStructureOf(Variant value, NodeId expectedDataTypeId, NamespaceTable namespaceUris, ITypeTable typeTree)
        {
            if (expectedDataTypeId == new NodeId((uint)BuiltInType.ExtensionObject))
            {
                return true;
            }
            if (value.Value is ExtensionObject extension)
            {
                return IsStructureOf(extension, expectedDataTypeId, namespaceUris, typeTree);
            }
            if (value.TryGetValue(out ArrayOf<ExtensionObject> extensions))
            {
                foreach (ExtensionObject item in extensions)
                {
                    if (!item.IsNull && !IsStructureOf(item, expectedDataTypeId, namespaceUris, typeTree))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static bool IsStructureOf(ExtensionObject extension, NodeId expectedDataTypeId, NamespaceTable namespaceUris, ITypeTable typeTree)
        {
            ExpandedNodeId typeId = extension.Body is IEncodeable encodeable ? encodeable.TypeId : extension.TypeId;
            NodeId actual = ExpandedNodeId.ToNodeId(typeId, namespaceUris);
            if (actual.IsNull || actual == expectedDataTypeId)
            {
                return true;
            }
            // Only an encoding id or a type the tree does not know leaves the answer open.
            if (typeTree == null || !typeTree.IsKnown(actual) || extension.Body is not IEncodeable)
            {
                return true;
            }
            return typeTree.IsTypeOf(actual, expectedDataTypeId);
        }
    }
}
