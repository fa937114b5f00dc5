using System.Text.Json.Serialization;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Source generated JSON serializer context for subscription options and state.
    /// </summary>
    [JsonSerializable(typeof(SubscriptionState))]
    [JsonSerializable(typeof(SubscriptionOptions))]
    internal partial class SubscriptionOptionsContext : JsonSerializerContext;
}
