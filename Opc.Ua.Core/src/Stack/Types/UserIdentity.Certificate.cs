using System;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua
{
    /// <summary>
    /// A user identity given by an X509 certificate.
    /// </summary>
    public partial class UserIdentity
    {
        /// <summary>
        /// A user given by a certificate; with its private key, the session signs the token with it.
        /// </summary>
        public UserIdentity(X509Certificate2 certificate)
            : this(new X509IdentityToken
            {
                CertificateData = ByteString.From((certificate ?? throw new ArgumentNullException(nameof(certificate))).RawData)
            })
        {
            Certificate = certificate;
        }

        /// <summary>
        /// The certificate of an X509 user, or null.
        /// </summary>
        public X509Certificate2? Certificate { get; }
    }
}
