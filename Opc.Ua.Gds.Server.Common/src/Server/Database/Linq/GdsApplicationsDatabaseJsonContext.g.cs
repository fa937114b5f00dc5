namespace Opc.Ua.Gds.Server.Database.Linq
{
    using System.Text.Json.Serialization;

    /// <summary>
    /// Provide JSON serialization support for Opc.Ua.Gds.Server.Database.Linq.JsonApplicationsDatabase.
    /// </summary>
    [JsonSourceGenerationOptions(
        IncludeFields = false,
        DefaultIgnoreCondition = JsonIgnoreCondition.Never,
        WriteIndented = true)]
    [JsonSerializable(typeof(global::Opc.Ua.Gds.Server.Database.Linq.JsonApplicationsDatabase))]
    internal partial class GdsApplicationsDatabaseJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
