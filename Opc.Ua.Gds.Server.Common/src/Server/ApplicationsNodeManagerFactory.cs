/*
 * Builds the GDS node manager when the server starts. CreateAsync turns each configured
 * certificate group into a CertificateGroup through CreateGroup, initializes its authority and,
 * when an authorities store path is set, copies the authority certificate there. With no groups
 * configured, it uses one default application group. The initialized groups, the database, the
 * options and the optional issuance store and registrar go into a new ApplicationsNodeManager, and
 * the enrollment provider, if given, is then bound to it. A failure anywhere in this sequence
 * disposes every group created so far before the exception propagates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Database;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Gds.Server.Onboarding;
using Opc.Ua.Security.Certificates;
using Opc.Ua.Server;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// Creates the GDS node manager: opens the authorities of the certificate groups and binds
    /// the push enrollment of a device registrar to the new node manager.
    /// </summary>
    public sealed class ApplicationsNodeManagerFactory : IAsyncNodeManagerFactory
    {
        private readonly IApplicationsDatabase m_database;
        private readonly GdsServerOptions m_options;
        /// <summary>
        /// These three collaborators are optional and may be null. The issuance store and registrar
        /// are handed to the node manager as they are, and the enrollment provider is bound only
        /// when present.
        /// </summary>
        private readonly ICertificateRequestIssuanceStore? m_issuances;
        private readonly IDeviceRegistrarCertificateAuthorization? m_registrar;
        private readonly SecretStoreDeviceRegistrarPushEnrollmentProvider? m_enrollments;

        /// <summary>
        /// Initializes the factory.
        /// </summary>
        public ApplicationsNodeManagerFactory(
            IApplicationsDatabase database,
            GdsServerOptions options,
            ICertificateRequestIssuanceStore? issuances = null,
            IDeviceRegistrarCertificateAuthorization? registrar = null,
            SecretStoreDeviceRegistrarPushEnrollmentProvider? enrollments = null)
        {
            // The database and options are required, so a null fails here at construction rather
            // than later inside CreateAsync.
            m_database = database ?? throw new ArgumentNullException(nameof(database));
            m_options = options ?? throw new ArgumentNullException(nameof(options));
            m_issuances = issuances;
            m_registrar = registrar;
            m_enrollments = enrollments;
        }

        /// <inheritdoc/>
        public ArrayOf<string> NamespacesUris => [Namespaces.OpcUaGds];

        /// <inheritdoc/>
        public async ValueTask<IAsyncNodeManager> CreateAsync(
            IServerInternal server,
            ApplicationConfiguration configuration,
            CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(server);
            var groups = new List<CertificateGroup>();
            try
            {
                // An empty group list is replaced by a single group with Id
                // "DefaultApplicationGroup", so this path always yields at least one authority.
                IList<GdsCertificateGroupOptions> configured = m_options.CertificateGroups.Count > 0
                    ? m_options.CertificateGroups
                    : [new GdsCertificateGroupOptions { Id = "DefaultApplicationGroup" }];
                foreach (GdsCertificateGroupOptions options in configured)
                {
                    CertificateGroup group = CreateGroup(server, options);
                    // The group joins the list before InitializeAsync so that the catch block also
                    // disposes a group whose own initialization throws.
                    groups.Add(group);
                    await group.InitializeAsync(ct).ConfigureAwait(false);
                    // Publishing needs group.Certificate, which exists only after InitializeAsync
                    // has loaded or created the authority.
                    await PublishAuthorityAsync(server, group, ct).ConfigureAwait(false);
                }
                var manager = new ApplicationsNodeManager(
                    server, configuration, m_database, m_options, groups, m_issuances, m_registrar);
                // Binding needs the finished manager, so it comes after construction; without an
                // enrollment provider the step is skipped.
                m_enrollments?.Bind(manager);
                return manager;
            }
            catch
            {
                // Disposes the groups built so far, including a half-initialized one, and then
                // rethrows the original exception unchanged.
                groups.ForEach(g => g.Dispose());
                throw;
            }
        }

        private CertificateGroup CreateGroup(IServerInternal server, GdsCertificateGroupOptions options)
        {
            // An empty Id falls back to the default application group name.
            string name = string.IsNullOrEmpty(options.Id) ? "DefaultApplicationGroup" : options.Id;
            // Appends the GDS namespace URI to the server's table if it is missing, so the index
            // is valid for every node id built below.
            ushort gds = server.NamespaceUris.GetIndexOrAppend(Namespaces.OpcUaGds);
            NodeId id;
            NodeId defaultType;
            // The three well-known names are matched case-sensitively and map to fixed node ids
            // and default certificate types.
            switch (name)
            {
                case "DefaultApplicationGroup":
                    id = new NodeId(Objects.Directory_CertificateGroups_DefaultApplicationGroup, gds);
                    defaultType = Opc.Ua.ObjectTypeIds.RsaSha256ApplicationCertificateType;
                    break;
                case "DefaultHttpsGroup":
                    id = new NodeId("Directory_CertificateGroups_DefaultHttpsGroup", gds);
                    defaultType = Opc.Ua.ObjectTypeIds.HttpsCertificateType;
                    break;
                case "DefaultUserTokenGroup":
                    id = new NodeId("Directory_CertificateGroups_DefaultUserTokenGroup", gds);
                    defaultType = Opc.Ua.ObjectTypeIds.UserCredentialCertificateType;
                    break;
                default:
                    // Any other name is used directly when it parses as node id text, e.g.
                    // "ns=2;i=10". Otherwise it becomes a string identifier in the GDS namespace,
                    // and in both cases the default type is that of an application group.
                    id = NodeId.TryParse(name, out NodeId parsed) ? parsed : new NodeId(name, gds);
                    defaultType = Opc.Ua.ObjectTypeIds.RsaSha256ApplicationCertificateType;
                    break;
            }

            var types = new List<NodeId>();
            // Each configured name goes through ParseCertificateType, whose configuration error on
            // an unknown name aborts CreateAsync and disposes the groups.
            foreach (string type in options.CertificateTypes)
            {
                types.Add(ParseCertificateType(type));
            }
            // Without configured types, the group issues only the default type chosen in the
            // switch.
            if (types.Count == 0)
            {
                types.Add(defaultType);
            }

            // The copy fills gaps. An empty SubjectName becomes "CN=<ApplicationName or GDS>
            // <name> CA", e.g. "CN=GDS DefaultHttpsGroup CA" with no application name set. An
            // empty BaseStorePath becomes <name> below BaseCertificateGroupStorePath, else below
            // <PkiRoot>/CA, else below pki/CA, e.g. pki/CA/DefaultApplicationGroup when nothing is
            // set.
            var settings = new GdsCertificateGroupOptions
            {
                Id = name,
                CertificateTypes = options.CertificateTypes,
                SubjectName = string.IsNullOrEmpty(options.SubjectName)
                    ? "CN=" + (m_options.ApplicationName ?? "GDS") + " " + name + " CA"
                    : options.SubjectName,
                BaseStorePath = string.IsNullOrEmpty(options.BaseStorePath)
                    ? Path.Combine(m_options.BaseCertificateGroupStorePath ?? Path.Combine(m_options.PkiRoot ?? "pki", "CA"), name)
                    : options.BaseStorePath,
                DefaultCertificateLifetime = options.DefaultCertificateLifetime,
                DefaultCertificateKeySize = options.DefaultCertificateKeySize,
                DefaultCertificateHashSize = options.DefaultCertificateHashSize,
                CACertificateLifetime = options.CACertificateLifetime,
                CACertificateKeySize = options.CACertificateKeySize,
                CACertificateHashSize = options.CACertificateHashSize
            };
            // The parsed type node ids are passed separately; the settings keep the configured
            // names as text.
            return new CertificateGroup(id, settings, types, server.Telemetry);
        }

        /// <summary>
        /// Names a certificate type by its type name in namespace 0 or by its node id.
        /// </summary>
        private static NodeId ParseCertificateType(string type)
        {
            // Looks for a public static field of ObjectTypeIds with exactly this name, such as
            // "HttpsCertificateType". GetField without IgnoreCase matches case-sensitively.
            FieldInfo field = typeof(Opc.Ua.ObjectTypeIds).GetField(type, BindingFlags.Public | BindingFlags.Static);
            if (field?.GetValue(null) is NodeId known)
            {
                return known;
            }
            // A name that is not such a field is read as node id text. If that fails too,
            // BadConfigurationError is thrown.
            return NodeId.TryParse(type, out NodeId parsed)
                ? parsed
                : throw new ServiceResultException(StatusCodes.BadConfigurationError, "Unknown certificate type " + type + ".");
        }

        private async Task PublishAuthorityAsync(IServerInternal server, CertificateGroup group, CancellationToken ct)
        {
            // Without AuthoritiesStorePath, authorities are not published at all.
            if (string.IsNullOrEmpty(m_options.AuthoritiesStorePath))
            {
                return;
            }
            using var store = new DirectoryCertificateStore(m_options.AuthoritiesStorePath, true, server.Telemetry);
            // The certificate is added only when its thumbprint is absent, so repeated starts do
            // not add the same authority again.
            if ((await store.FindByThumbprintAsync(group.Certificate.Thumbprint, ct).ConfigureAwait(false)).Count == 0)
            {
                using Certificate copy = Certificate.FromRawData(group.Certificate.RawData);
                // Adds a copy built from the raw bytes. The copy is disposed after adding, which
                // leaves group.Certificate untouched.
                await store.AddAsync(copy, null, ct).ConfigureAwait(false);
            }
        }
    }
}
