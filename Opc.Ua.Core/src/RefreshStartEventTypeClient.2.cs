#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CS8618 // Non-nullable property/field must contain a non-null value (OPC UA types with XmlEncoder are safe)
#pragma warning disable CS0164 // This label has not been referenced

using System.CodeDom.Compiler;

namespace Opc.Ua
{
    /// <summary>
    /// A client class for the RefreshStartEventType ObjectType.
    /// </summary>
    [GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.1+07e62f72500cc0923a2bab940653c8c1116fa286")]
    public class RefreshStartEventTypeClient : SystemEventTypeClient
    {
        public RefreshStartEventTypeClient(
            ISessionClient session,
            NodeId objectId,
            ITelemetryContext telemetry)
        : base(session, objectId, telemetry)
        {
        }
    }
}
