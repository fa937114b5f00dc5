using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Opc.Ua.Export
{
    /// <summary>
    /// A node set in the NodeSet2 XML format: the namespaces its node ids use, the aliases and
    /// the nodes.
    /// </summary>
    [XmlRoot("UANodeSet", Namespace = Namespace)]
    [XmlType(Namespace = Namespace)]
    public class UANodeSet
    {
        /// <summary>The XML namespace of the format.</summary>
        public const string Namespace = "http://opcfoundation.org/UA/2011/03/UANodeSet.xsd";

        private static readonly XmlSerializer s_serializer = new(typeof(UANodeSet));

        /// <summary>The namespace URIs; index 1 of the node ids is the first.</summary>
        [XmlArrayItem("Uri", IsNullable = false)]
        public string[]? NamespaceUris { get; set; }

        /// <summary>The server URIs.</summary>
        [XmlArrayItem("Uri", IsNullable = false)]
        public string[]? ServerUris { get; set; }

        /// <summary>The models the node set defines.</summary>
        [XmlArrayItem("Model", IsNullable = false)]
        public ModelTableEntry[]? Models { get; set; }

        /// <summary>Names that stand for node ids.</summary>
        [XmlArrayItem("Alias", IsNullable = false)]
        public NodeIdAlias[]? Aliases { get; set; }

        /// <summary>The nodes.</summary>
        [XmlElement("UAObject", typeof(UAObject))]
        [XmlElement("UAVariable", typeof(UAVariable))]
        [XmlElement("UAMethod", typeof(UAMethod))]
        [XmlElement("UAView", typeof(UAView))]
        [XmlElement("UAObjectType", typeof(UAObjectType))]
        [XmlElement("UAVariableType", typeof(UAVariableType))]
        [XmlElement("UADataType", typeof(UADataType))]
        [XmlElement("UAReferenceType", typeof(UAReferenceType))]
        public UANode[]? Items { get; set; }

        /// <summary>When the node set was last changed.</summary>
        [XmlAttribute]
        public DateTime LastModified { get; set; }

        /// <summary>Whether <see cref="LastModified"/> is written.</summary>
        [XmlIgnore]
        public bool LastModifiedSpecified { get; set; }

        /// <summary>Reads a node set from a stream.</summary>
        public static UANodeSet Read(Stream stream)
        {
            using var reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit });
            return (UANodeSet)s_serializer.Deserialize(reader)!;
        }

        /// <summary>Writes the node set to a stream.</summary>
        public void Write(Stream stream)
        {
            s_serializer.Serialize(stream, this);
        }
    }

    /// <summary>A model a node set defines, with the models it requires.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class ModelTableEntry
    {
        /// <summary>The models the model requires.</summary>
        [XmlElement("RequiredModel")]
        public ModelTableEntry[]? RequiredModel { get; set; }

        /// <summary>The namespace URI of the model.</summary>
        [XmlAttribute]
        public string? ModelUri { get; set; }

        /// <summary>The version of the model.</summary>
        [XmlAttribute]
        public string? Version { get; set; }

        /// <summary>When the model was published.</summary>
        [XmlAttribute]
        public DateTime PublicationDate { get; set; }

        /// <summary>Whether <see cref="PublicationDate"/> is written.</summary>
        [XmlIgnore]
        public bool PublicationDateSpecified { get; set; }
    }

    /// <summary>A name for a node id.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class NodeIdAlias
    {
        /// <summary>The name.</summary>
        [XmlAttribute]
        public string? Alias { get; set; }

        /// <summary>The node id.</summary>
        [XmlText]
        public string? Value { get; set; }
    }

    /// <summary>A text with its locale.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class LocalizedText
    {
        /// <summary>The locale.</summary>
        [XmlAttribute]
        public string? Locale { get; set; }

        /// <summary>The text.</summary>
        [XmlText]
        public string? Value { get; set; }
    }

    /// <summary>A reference of a node.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class Reference
    {
        /// <summary>The reference type (a node id or an alias).</summary>
        [XmlAttribute]
        public string? ReferenceType { get; set; }

        /// <summary>Whether the reference points from the node to the target.</summary>
        [XmlAttribute]
        [DefaultValue(true)]
        public bool IsForward { get; set; } = true;

        /// <summary>The target node id.</summary>
        [XmlText]
        public string? Value { get; set; }
    }

    /// <summary>The permissions of a role on a node.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class RolePermission
    {
        /// <summary>The permission mask.</summary>
        [XmlAttribute]
        public uint Permissions { get; set; }

        /// <summary>The role id.</summary>
        [XmlText]
        public string? Value { get; set; }
    }

    /// <summary>The attributes and references every node has.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public abstract class UANode
    {
        /// <summary>The display names.</summary>
        [XmlElement("DisplayName")]
        public LocalizedText[]? DisplayName { get; set; }

        /// <summary>The descriptions.</summary>
        [XmlElement("Description")]
        public LocalizedText[]? Description { get; set; }

        /// <summary>The categories of the node.</summary>
        [XmlElement("Category")]
        public string[]? Category { get; set; }

        /// <summary>The documentation.</summary>
        public string? Documentation { get; set; }

        /// <summary>The references.</summary>
        [XmlArrayItem("Reference", IsNullable = false)]
        public Reference[]? References { get; set; }

        /// <summary>The role permissions.</summary>
        [XmlArrayItem("RolePermission", IsNullable = false)]
        public RolePermission[]? RolePermissions { get; set; }

        /// <summary>The node id.</summary>
        [XmlAttribute]
        public string? NodeId { get; set; }

        /// <summary>The browse name ("ns:Name").</summary>
        [XmlAttribute]
        public string? BrowseName { get; set; }

        /// <summary>The symbolic name.</summary>
        [XmlAttribute]
        public string? SymbolicName { get; set; }

        /// <summary>The write mask.</summary>
        [XmlAttribute]
        [DefaultValue(0u)]
        public uint WriteMask { get; set; }

        /// <summary>The user write mask.</summary>
        [XmlAttribute]
        [DefaultValue(0u)]
        public uint UserWriteMask { get; set; }

        /// <summary>The access restrictions.</summary>
        [XmlAttribute]
        [DefaultValue((ushort)0)]
        public ushort AccessRestrictions { get; set; }

        /// <summary>Whether the node is released, draft or deprecated.</summary>
        [XmlAttribute]
        [DefaultValue(ReleaseStatus.Released)]
        public ReleaseStatus ReleaseStatus { get; set; }
    }

    /// <summary>An instance node.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public abstract class UAInstance : UANode
    {
        /// <summary>The parent of the instance.</summary>
        [XmlAttribute]
        public string? ParentNodeId { get; set; }
    }

    /// <summary>An object.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class UAObject : UAInstance
    {
        /// <summary>The event notifier.</summary>
        [XmlAttribute]
        [DefaultValue((byte)0)]
        public byte EventNotifier { get; set; }
    }

    /// <summary>A variable.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class UAVariable : UAInstance
    {
        /// <summary>The value in the XML encoding of a variant.</summary>
        public XmlElement? Value { get; set; }

        /// <summary>The data type (a node id or an alias).</summary>
        [XmlAttribute]
        [DefaultValue("i=24")]
        public string DataType { get; set; } = "i=24";

        /// <summary>The value rank.</summary>
        [XmlAttribute]
        [DefaultValue(-1)]
        public int ValueRank { get; set; } = -1;

        /// <summary>The array dimensions, comma separated.</summary>
        [XmlAttribute]
        [DefaultValue("")]
        public string ArrayDimensions { get; set; } = string.Empty;

        /// <summary>The access level.</summary>
        [XmlAttribute]
        [DefaultValue(1u)]
        public uint AccessLevel { get; set; } = 1;

        /// <summary>The user access level.</summary>
        [XmlAttribute]
        [DefaultValue(1u)]
        public uint UserAccessLevel { get; set; } = 1;

        /// <summary>The minimum sampling interval.</summary>
        [XmlAttribute]
        [DefaultValue(0d)]
        public double MinimumSamplingInterval { get; set; }

        /// <summary>Whether history is recorded.</summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool Historizing { get; set; }
    }

    /// <summary>A method.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class UAMethod : UAInstance
    {
        /// <summary>Whether the method can be called.</summary>
        [XmlAttribute]
        [DefaultValue(true)]
        public bool Executable { get; set; } = true;

        /// <summary>Whether the user can call the method.</summary>
        [XmlAttribute]
        [DefaultValue(true)]
        public bool UserExecutable { get; set; } = true;

        /// <summary>The declaration of the method in its type.</summary>
        [XmlAttribute]
        public string? MethodDeclarationId { get; set; }
    }

    /// <summary>A view.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class UAView : UAInstance
    {
        /// <summary>Whether the view has no loops.</summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool ContainsNoLoops { get; set; }

        /// <summary>The event notifier.</summary>
        [XmlAttribute]
        [DefaultValue((byte)0)]
        public byte EventNotifier { get; set; }
    }

    /// <summary>A type node.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public abstract class UAType : UANode
    {
        /// <summary>Whether the type is abstract.</summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool IsAbstract { get; set; }
    }

    /// <summary>An object type.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class UAObjectType : UAType
    {
    }

    /// <summary>A variable type.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class UAVariableType : UAType
    {
        /// <summary>The default value.</summary>
        public XmlElement? Value { get; set; }

        /// <summary>The data type.</summary>
        [XmlAttribute]
        [DefaultValue("i=24")]
        public string DataType { get; set; } = "i=24";

        /// <summary>The value rank.</summary>
        [XmlAttribute]
        [DefaultValue(-1)]
        public int ValueRank { get; set; } = -1;

        /// <summary>The array dimensions, comma separated.</summary>
        [XmlAttribute]
        [DefaultValue("")]
        public string ArrayDimensions { get; set; } = string.Empty;
    }

    /// <summary>A reference type.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class UAReferenceType : UAType
    {
        /// <summary>The inverse names.</summary>
        [XmlElement("InverseName")]
        public LocalizedText[]? InverseName { get; set; }

        /// <summary>Whether the reference type is symmetric.</summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool Symmetric { get; set; }
    }

    /// <summary>A data type with its definition.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class UADataType : UAType
    {
        /// <summary>The fields of a structure or the values of an enumeration.</summary>
        public DataTypeDefinition? Definition { get; set; }
    }

    /// <summary>The definition of a data type.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class DataTypeDefinition
    {
        /// <summary>The fields.</summary>
        [XmlElement("Field")]
        public DataTypeField[]? Field { get; set; }

        /// <summary>The name of the type.</summary>
        [XmlAttribute]
        public string? Name { get; set; }

        /// <summary>The symbolic name.</summary>
        [XmlAttribute]
        public string? SymbolicName { get; set; }

        /// <summary>Whether the structure is a union.</summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool IsUnion { get; set; }

        /// <summary>Whether the structure has optional fields.</summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool IsOptionSet { get; set; }
    }

    /// <summary>A field of a structure or a value of an enumeration.</summary>
    [XmlType(Namespace = UANodeSet.Namespace)]
    public class DataTypeField
    {
        /// <summary>The display names.</summary>
        [XmlElement("DisplayName")]
        public LocalizedText[]? DisplayName { get; set; }

        /// <summary>The descriptions.</summary>
        [XmlElement("Description")]
        public LocalizedText[]? Description { get; set; }

        /// <summary>The name.</summary>
        [XmlAttribute]
        public string? Name { get; set; }

        /// <summary>The data type of a structure field.</summary>
        [XmlAttribute]
        [DefaultValue("i=24")]
        public string DataType { get; set; } = "i=24";

        /// <summary>The value rank of a structure field.</summary>
        [XmlAttribute]
        [DefaultValue(-1)]
        public int ValueRank { get; set; } = -1;

        /// <summary>The array dimensions, comma separated.</summary>
        [XmlAttribute]
        [DefaultValue("")]
        public string ArrayDimensions { get; set; } = string.Empty;

        /// <summary>The largest string length; 0 for no limit.</summary>
        [XmlAttribute]
        [DefaultValue(0u)]
        public uint MaxStringLength { get; set; }

        /// <summary>The value of an enumeration field.</summary>
        [XmlAttribute]
        [DefaultValue(-1)]
        public int Value { get; set; } = -1;

        /// <summary>Whether the structure field is optional.</summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool IsOptional { get; set; }
    }
}
