namespace Opc.Ua.Client
{
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Opc.Ua.Client.SessionOptions))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Opc.Ua.Client.SessionState))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Opc.Ua.Client.SessionConfiguration))]
    internal partial class SessionConfigurationContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
