using System.Collections.Generic;
using Opc.Ua.Server.Hosting;

namespace Opc.Ua.Gds.Server.Hosting
{
    /// <summary>
    /// The settings of a GDS server: the server itself and its certificate groups.
    /// </summary>
    public class GdsServerOptions
    {
        /// <summary>The application name.</summary>
        public string? ApplicationName { get; set; }

        /// <summary>The application URI.</summary>
        public string? ApplicationUri { get; set; }

        /// <summary>The product URI.</summary>
        public string? ProductUri { get; set; }

        /// <summary>The subject name of the application certificate.</summary>
        public string? SubjectName { get; set; }

        /// <summary>The endpoint URLs the server listens on.</summary>
        public IList<string> EndpointUrls { get; set; } = new List<string>();

        /// <summary>The root folder of the server's certificate stores.</summary>
        public string? PkiRoot { get; set; }

        /// <summary>Whether untrusted client certificates are accepted.</summary>
        public bool AutoAcceptUntrustedCertificates { get; set; }

        /// <summary>Whether server diagnostics are enabled.</summary>
        public bool DiagnosticsEnabled { get; set; }

        /// <summary>Whether clients are served while startup tasks run.</summary>
        public bool ServeClientsDuringStartupTasks { get; set; }

        /// <summary>The largest byte string accepted.</summary>
        public uint MaxByteStringLength { get; set; } = 4 * 1024 * 1024;

        /// <summary>The largest array accepted.</summary>
        public uint MaxArrayLength { get; set; } = 64 * 1024;

        /// <summary>Whether the signing and encrypting security policies are offered.</summary>
        public bool IncludeSignAndEncryptPolicies { get; set; } = true;

        /// <summary>Whether the unsecured policy None is offered.</summary>
        public bool IncludeUnsecurePolicyNone { get; set; }

        /// <summary>The reverse connections of the server.</summary>
        public ServerReverseConnectOptions? ReverseConnect { get; set; }

        /// <summary>Whether certificate requests are approved without an administrator.</summary>
        public bool AutoApprove { get; set; } = true;

        /// <summary>The store the certificates of the group authorities are published in.</summary>
        public string? AuthoritiesStorePath { get; set; }

        /// <summary>The store the issued application certificates are copied to.</summary>
        public string? ApplicationCertificatesStorePath { get; set; }

        /// <summary>The folder under which a group without its own store path keeps its stores.</summary>
        public string? BaseCertificateGroupStorePath { get; set; }

        /// <summary>The certificate groups; none gives the default application group.</summary>
        public IList<GdsCertificateGroupOptions> CertificateGroups { get; set; } = new List<GdsCertificateGroupOptions>();

        /// <summary>The subject name parts added to the subject of new key pairs.</summary>
        public string? DefaultSubjectNameContext { get; set; }

        /// <summary>The user token policies of the endpoints.</summary>
        public IList<OpcUaUserTokenPolicy> UserTokenPolicies { get; set; } = new List<OpcUaUserTokenPolicy>();

        /// <summary>
        /// Copies the server settings to the options of the server the GDS runs in; names, paths
        /// and lists the GDS settings leave unset keep the server's values.
        /// </summary>
        internal void ApplyTo(OpcUaServerOptions server)
        {
            server.ApplicationName = ApplicationName ?? server.ApplicationName;
            server.ApplicationUri = ApplicationUri ?? server.ApplicationUri;
            server.ProductUri = ProductUri ?? server.ProductUri;
            server.SubjectName = SubjectName ?? server.SubjectName;
            if (EndpointUrls.Count > 0)
            {
                server.EndpointUrls = new List<string>(EndpointUrls);
            }
            server.PkiRoot = PkiRoot ?? server.PkiRoot;
            server.AutoAcceptUntrustedCertificates = AutoAcceptUntrustedCertificates;
            server.DiagnosticsEnabled = DiagnosticsEnabled;
            server.ServeClientsDuringStartupTasks = ServeClientsDuringStartupTasks;
            server.MaxByteStringLength = MaxByteStringLength;
            server.MaxArrayLength = MaxArrayLength;
            server.IncludeSignAndEncryptPolicies = IncludeSignAndEncryptPolicies;
            server.IncludeUnsecurePolicyNone = IncludeUnsecurePolicyNone;
            server.ReverseConnect = ReverseConnect ?? server.ReverseConnect;
            if (UserTokenPolicies.Count > 0)
            {
                server.UserTokenPolicies = new List<OpcUaUserTokenPolicy>(UserTokenPolicies);
            }
        }
    }

    /// <summary>
    /// The settings of a certificate group and its authority.
    /// </summary>
    public class GdsCertificateGroupOptions
    {
        /// <summary>
        /// The group: DefaultApplicationGroup, DefaultHttpsGroup, DefaultUserTokenGroup or a node id.
        /// </summary>
        public string? Id { get; set; }

        /// <summary>The certificate types, by name (RsaSha256ApplicationCertificateType) or node id.</summary>
        public IList<string> CertificateTypes { get; set; } = new List<string>();

        /// <summary>The subject name of the authority.</summary>
        public string? SubjectName { get; set; }

        /// <summary>The folder of the group's stores.</summary>
        public string? BaseStorePath { get; set; }

        /// <summary>The lifetime of issued certificates in months.</summary>
        public ushort DefaultCertificateLifetime { get; set; } = 12;

        /// <summary>The key size of issued key pairs.</summary>
        public ushort DefaultCertificateKeySize { get; set; } = 2048;

        /// <summary>The hash size of issued certificates.</summary>
        public ushort DefaultCertificateHashSize { get; set; } = 256;

        /// <summary>The lifetime of the authority certificate in months.</summary>
        public ushort CACertificateLifetime { get; set; } = 60;

        /// <summary>The key size of the authority.</summary>
        public ushort CACertificateKeySize { get; set; } = 2048;

        /// <summary>The hash size of the authority certificate.</summary>
        public ushort CACertificateHashSize { get; set; } = 256;
    }
}
