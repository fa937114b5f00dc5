using System.Collections.Generic;

namespace Opc.Ua.Server
{
    /// <summary>
    /// The roles of the server, bound from the host configuration.
    /// </summary>
    public class RoleConfigurationOptions
    {
        /// <summary>The configured roles.</summary>
        public IList<RoleDefinitionOptions> Roles { get; set; } = new List<RoleDefinitionOptions>();
    }

    /// <summary>
    /// One role and the identities, applications and endpoints it applies to.
    /// </summary>
    public class RoleDefinitionOptions
    {
        /// <summary>The role name.</summary>
        public string? Name { get; set; }

        /// <summary>The namespace of the role, or null for a well-known role.</summary>
        public string? NamespaceUri { get; set; }

        /// <summary>The identity mapping rules of the role.</summary>
        public IList<RoleIdentityMappingOptions> Identities { get; set; } =
            new List<RoleIdentityMappingOptions>();

        /// <summary>The application URIs the role is limited to.</summary>
        public IList<string> Applications { get; set; } = new List<string>();

        /// <summary>Whether <see cref="Applications"/> lists excluded applications.</summary>
        public bool ApplicationsExclude { get; set; }

        /// <summary>The endpoints the role is limited to.</summary>
        public IList<EndpointType> Endpoints { get; set; } = new List<EndpointType>();

        /// <summary>Whether <see cref="Endpoints"/> lists excluded endpoints.</summary>
        public bool EndpointsExclude { get; set; }

        /// <summary>Whether the role's configuration may be changed by clients.</summary>
        public bool CustomConfiguration { get; set; }
    }

    /// <summary>
    /// One identity mapping rule of a role.
    /// </summary>
    public class RoleIdentityMappingOptions
    {
        /// <summary>The kind of criteria.</summary>
        public IdentityCriteriaType CriteriaType { get; set; }

        /// <summary>The criteria the identity must match.</summary>
        public string? Criteria { get; set; }
    }
}

namespace Opc.Ua.Server.Hosting
{
    /// <summary>
    /// An issuer of JSON web tokens the server accepts.
    /// </summary>
    public class JwtIssuerOptions
    {
        /// <summary>The issuer URI.</summary>
        public string? IssuerUri { get; set; }

        /// <summary>The URI of the issuer's key set.</summary>
        public string? JwksUri { get; set; }

        /// <summary>Keys configured for the issuer directly.</summary>
        public IList<JwtStaticKeyOptions> StaticKeys { get; set; } = new List<JwtStaticKeyOptions>();

        /// <summary>The accepted signature algorithms.</summary>
        public IList<string> Algorithms { get; set; } = new List<string>();

        /// <summary>The expected audience.</summary>
        public string? Audience { get; set; }
    }

    /// <summary>
    /// One configured public key of a token issuer.
    /// </summary>
    public class JwtStaticKeyOptions
    {
        /// <summary>The key id.</summary>
        public string? Kid { get; set; }

        /// <summary>The algorithm the key signs with.</summary>
        public string? Algorithm { get; set; }

        /// <summary>An RSA public key in PEM form.</summary>
        public string? RsaPublicKeyPem { get; set; }

        /// <summary>The RSA modulus, base64url encoded.</summary>
        public string? RsaModulus { get; set; }

        /// <summary>The RSA exponent, base64url encoded.</summary>
        public string? RsaExponent { get; set; }

        /// <summary>The EC curve name.</summary>
        public string? EcCurve { get; set; }

        /// <summary>The EC X coordinate, base64url encoded.</summary>
        public string? EcX { get; set; }

        /// <summary>The EC Y coordinate, base64url encoded.</summary>
        public string? EcY { get; set; }
    }
}
