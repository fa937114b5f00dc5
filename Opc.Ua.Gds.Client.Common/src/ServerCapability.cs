using System.Collections.Generic;

namespace Opc.Ua.Gds.Client
{
    /// <summary>
    /// The server capability identifiers a GDS records for a server, with their descriptions.
    /// </summary>
    public static class ServerCapability
    {
        /// <summary>
        /// Every identifier with its description, in the order they are listed.
        /// </summary>
        public static IReadOnlyList<KeyValuePair<string, string>> All { get; } =
        [
            new("NA", "No capability information is available."),
            new("DA", "Provides current data."),
            new("HD", "Provides historical data."),
            new("AC", "Provides alarms and conditions that may require operator interaction."),
            new("HE", "Provides historical alarms and events."),
            new("GDS", "Supports the Global Discovery Server information model."),
            new("LDS", "Only supports the Discovery Services."),
            new("DI", "Supports the Device Integration (DI) information model."),
            new("ADI", "Supports the ADI information model."),
            new("FDI", "Supports the FDI information model."),
            new("FDT", "Supports the FDT information model."),
            new("PLC", "Supports the PLCopen information model."),
            new("S95", "Supports the ISA95 information model."),
            new("RCP", "Supports the reverse connect capability."),
            new("PUB", "Supports the Publisher capability."),
            new("AUTH", "Supports the centralized authorization server."),
            new("KDS", "Supports the key distribution services.")
        ];
    }
}
