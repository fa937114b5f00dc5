using Opc.Ua.Server.Fluent;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// The builder of the GDS node manager: the general node builder and a typed builder for
    /// each object of the GDS model.
    /// </summary>
    internal interface IApplicationsNodeManagerBuilder : INodeManagerBuilder
    {
        /// <summary>The authorization services folder.</summary>
        AuthorizationServicesBuilder AuthorizationServices { get; }

        /// <summary>The directory.</summary>
        DirectoryBuilder Directory { get; }

        /// <summary>The key credential management folder.</summary>
        KeyCredentialManagementBuilder KeyCredentialManagement { get; }

        /// <summary>The namespace metadata of the GDS model.</summary>
        OPCUAGDSNamespaceMetadataBuilder OPCUAGDSNamespaceMetadata { get; }

        /// <summary>The AuthorizationServiceAdmin role.</summary>
        WellKnownRole_AuthorizationServiceAdminBuilder WellKnownRole_AuthorizationServiceAdmin { get; }

        /// <summary>The CertificateAuthorityAdmin role.</summary>
        WellKnownRole_CertificateAuthorityAdminBuilder WellKnownRole_CertificateAuthorityAdmin { get; }

        /// <summary>The DiscoveryAdmin role.</summary>
        WellKnownRole_DiscoveryAdminBuilder WellKnownRole_DiscoveryAdmin { get; }

        /// <summary>The KeyCredentialAdmin role.</summary>
        WellKnownRole_KeyCredentialAdminBuilder WellKnownRole_KeyCredentialAdmin { get; }

        /// <summary>The RegistrationAuthorityAdmin role.</summary>
        WellKnownRole_RegistrationAuthorityAdminBuilder WellKnownRole_RegistrationAuthorityAdmin { get; }
    }
}
