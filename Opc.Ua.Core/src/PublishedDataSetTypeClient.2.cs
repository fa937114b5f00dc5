#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS8618 // Non-nullable property/field must contain a non-null value (OPC UA types with XmlEncoder are safe)
#pragma warning disable CS0164 // This label has not been referenced

using System;
using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua
{
    /// <summary>
    /// A client class for the PublishedDataSetType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class PublishedDataSetTypeClient : BaseObjectTypeClient
    {
        public PublishedDataSetTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }

        private ExtensionFieldsTypeClient? m_extensionFields;

        /// <summary>
        /// The ExtensionFields child.
        /// </summary>
        public async ValueTask<ExtensionFieldsTypeClient?> GetExtensionFieldsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_extensionFields is not null)
            {
                return m_extensionFields;
            }

            var childId = await ResolveChildNodeIdAsync(Namespaces.OpcUa, "ExtensionFields", ct).ConfigureAwait(false);

            if (childId.IsNull)
            {
                return null;
            }

            var clientObject = new ExtensionFieldsTypeClient(Session, childId, telemetry);
            return System.Threading.Interlocked.CompareExchange(ref m_extensionFields, clientObject, null) ?? clientObject;
        }
    }
}
