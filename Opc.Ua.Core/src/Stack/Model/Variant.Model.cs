using System.IO;
using System.Xml.Linq;

namespace Opc.Ua
{
    /// <summary>
    /// The variant forms the GDS and Onboarding model code reads values with.
    /// </summary>
    public readonly partial struct Variant
    {
        /// <summary>
        /// Returns the value as the type, or the default of the type when it is not of the type.
        /// </summary>
        public T GetValueOrDefault<T>()
        {
            return GetValue<T>();
        }

        /// <summary>
        /// Reads a value from its XML encoding (an element such as ListOfInt32 or String); the
        /// namespace table names the namespaces the indices in the XML refer to.
        /// </summary>
        public static Variant FromXml(Stream stream, ISystemContext context, NamespaceTable? namespaceUris = null)
        {
            XElement value = XElement.Load(stream);
            var messageContext = new ServiceMessageContext(context.Telemetry)
            {
                NamespaceUris = namespaceUris ?? context.NamespaceUris,
                ServerUris = context.ServerUris,
                Factory = context.EncodeableFactory
            };
            // the decoder reads a variant as a field holding a Value element with the content.
            var holder = new XElement("Holder",
                new XElement("Variant", new XElement(XName.Get("Value", value.Name.NamespaceName), value)));
            using var decoder = new XmlDecoder(holder, messageContext);
            return decoder.ReadVariant(null);
        }
    }
}
