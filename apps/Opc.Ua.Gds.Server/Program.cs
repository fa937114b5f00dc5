using Microsoft.Extensions.Hosting;
using Opc.Ua.Gds.Server.Host;

// Builds the host from appsettings.json beside the program (and the command line) and runs the
// server until the process is stopped; relative paths in the settings are taken from the
// program's folder.
System.IO.Directory.SetCurrentDirectory(System.AppContext.BaseDirectory);
await GdsServerHost.CreateBuilder(args).Build().RunAsync().ConfigureAwait(false);
