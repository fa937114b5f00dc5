using System.Text.Json.Serialization;

namespace Opc.Ua.Client
{
    [JsonSerializable(typeof(SessionConfiguration))]
    [JsonSerializable(typeof(SessionOptions))]
    [JsonSerializable(typeof(SessionState))]
    internal partial class SessionConfigurationContext : JsonSerializerContext
    {
    }
}
