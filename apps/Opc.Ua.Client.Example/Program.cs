/*
 * Builds a client application with its own certificate store under the program's folder and
 * connects through ConnectAsync. ConnectAsync reads endpointUrl, factory and configuration from
 * the top-level code, so it can only be called after all three are set. The session it returns
 * then browses the Objects folder, reads the server status and calls FindApplications on the
 * Directory. The GDS types are registered with the session after connecting and before the
 * Directory call that decodes them.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using ApplicationRecordDataType = Opc.Ua.Gds.ApplicationRecordDataType;
using DirectoryTypeClient = Opc.Ua.Gds.DirectoryTypeClient;
using static Opc.Ua.Gds.OpcUaGdsExtensions;

// Connects to the server given as the first argument (the GDS server program by default),
// browses the Objects folder, reads the server status and calls FindApplications on the GDS
// Directory, printing what came back.
string endpointUrl = args.Length > 0 ? args[0] : "opc.tcp://localhost:58810";
ITelemetryContext telemetry = TelemetryContext.Null;

var application = new ApplicationInstance(telemetry)
{
    ApplicationName = "Opc.Ua.Client.Example",
    ApplicationType = ApplicationType.Client
};
ApplicationConfiguration configuration = application.CreateApplicationConfiguration(
    "urn:localhost:Opc.Ua.Client.Example",
    Path.Combine(AppContext.BaseDirectory, "pki"));
// The example trusts the server it is pointed at.
configuration.SecurityConfiguration.AutoAcceptUntrustedCertificates = true;
// The client's certificate is checked or created before any connection is tried, because the
// SignAndEncrypt attempt needs it.
await application.CheckApplicationInstanceCertificatesAsync(true);

var factory = new DefaultSessionFactory(telemetry);
ISession session;
// Only a rejected security policy leads to the second, unsecured attempt; any other connection
// failure ends the program.
try
{
    session = await ConnectAsync(MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256);
}
catch (ServiceResultException e) when (e.StatusCode == StatusCodes.BadSecurityPolicyRejected)
{
    session = await ConnectAsync(MessageSecurityMode.None, SecurityPolicies.None);
}
// The Directory's records are GDS types, which the session decodes once they are added.
session.MessageContext.Factory.Builder.AddOpcUaGds().Commit();

// Disposal still runs if a step below throws, even though the explicit CloseAsync at the end is
// then skipped.
await using (session)
{
    EndpointDescription endpoint = session.ConfiguredEndpoint.Description;
    Console.WriteLine($"Connected to {endpoint.EndpointUrl} with {endpoint.SecurityMode} {endpoint.SecurityPolicyUri}");

    Console.WriteLine("Browse Objects:");
    await foreach (ReferenceDescription reference in session.EnumerateReferencesAsync(
        ObjectIds.ObjectsFolder, ReferenceTypeIds.HierarchicalReferences))
    {
        Console.WriteLine($"  {reference.BrowseName} ({reference.NodeClass}, {reference.NodeId})");
    }

    DataValue value = await session.ReadValueAsync(VariableIds.Server_ServerStatus);
    // This is false when the read failed or returned some other type, and in either case only the
    // status code is printed.
    if (value.WrappedValue.TryGetStructure(out ServerStatusDataType status))
    {
        Console.WriteLine($"Read Server_ServerStatus: State={status.State}, StartTime={status.StartTime}, " +
            $"CurrentTime={status.CurrentTime}, Product={status.BuildInfo?.ProductName}");
    }
    else
    {
        Console.WriteLine($"Read Server_ServerStatus: {value.StatusCode}");
    }

    // A server without the Directory gets its status printed here, and the program goes on to
    // close the session.
    try
    {
        // The id carries the GDS namespace URI, and the session's namespace table maps it to this
        // server's index.
        NodeId directory = ExpandedNodeId.ToNodeId(Opc.Ua.Gds.ObjectIds.Directory, session.NamespaceUris);
        // An endpoint without a server description searches with an empty URI.
        string serverUri = endpoint.Server?.ApplicationUri ?? string.Empty;
        ArrayOf<ApplicationRecordDataType> found = await new DirectoryTypeClient(session, directory, telemetry)
            .FindApplicationsAsync(serverUri);
        Console.WriteLine($"Call Directory.FindApplications(\"{serverUri}\"): {found.Count} application(s)");
        foreach (ApplicationRecordDataType record in found)
        {
            Console.WriteLine($"  {record.ApplicationId} {record.ApplicationUri} {record.ApplicationType}");
        }
    }
    catch (ServiceResultException e)
    {
        Console.WriteLine($"Call Directory.FindApplications: {e.StatusCode} {e.Message}");
    }

    await session.CloseAsync(5000, true);
}

async Task<ISession> ConnectAsync(MessageSecurityMode mode, string securityPolicyUri)
{
    var description = new EndpointDescription
    {
        EndpointUrl = endpointUrl,
        SecurityMode = mode,
        SecurityPolicyUri = securityPolicyUri
    };
    return await factory.CreateAsync(
        configuration,
        new ConfiguredEndpoint(null, description),
        true,
        false,
        "Opc.Ua.Client.Example",
        60000,
        null,
        default);
}
