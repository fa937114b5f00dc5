using Microsoft.Extensions.Hosting;
using Opc.Ua.Gds.Server.Host;

// Builds the host from appsettings.json beside the program (and the command line) and runs the
// server until the process is stopped.
await GdsServerHost.CreateBuilder(args).Build().RunAsync().ConfigureAwait(false);
