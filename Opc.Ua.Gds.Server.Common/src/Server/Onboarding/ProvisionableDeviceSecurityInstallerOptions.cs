/*
 * Carries five settable values with no checks or logic, so any property left unset stays null.
 */
using System.Runtime;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua;
namespace Opc.Ua.Gds.Server.Onboarding
{
    public sealed class ProvisionableDeviceSecurityInstallerOptions
    {
        public CertificateIdentifier ApplicationCertificate { get; set; }

        /// <summary>
        /// The store path and the store type are set separately, and nothing here checks that they
        /// match.
        /// </summary>
        public string DeviceIdentityStorePath { get; set; }

        public string DeviceIdentityStoreType { get; set; }

        public NodeId CertificateGroupId { get; set; }

        public ICertificatePasswordProvider CertificatePasswordProvider { get; set; }
    }
}
