using System;
using System.Text;

namespace Opc.Ua
{
    /// <summary>
    /// The user a session acts for: its token, a name to show, and the roles granted to it.
    /// </summary>
    public partial interface IUserIdentity
    {
        /// <summary>
        /// A name to show for the user.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// The kind of token.
        /// </summary>
        UserTokenType TokenType { get; }

        /// <summary>
        /// The roles granted to the user.
        /// </summary>
        ArrayOf<NodeId> GrantedRoleIds { get; }

        /// <summary>
        /// The token sent to, or received from, the server.
        /// </summary>
        UserIdentityToken GetIdentityToken();
    }

    /// <summary>
    /// A user identity built from an identity token.
    /// </summary>
    public partial class UserIdentity : IUserIdentity
    {
        private readonly UserIdentityToken m_token;

        /// <summary>
        /// The anonymous user.
        /// </summary>
        public UserIdentity()
            : this(new AnonymousIdentityToken())
        {
        }

        /// <summary>
        /// A user with name and password.
        /// </summary>
        public UserIdentity(string userName, string? password)
            : this(new UserNameIdentityToken
            {
                UserName = userName,
                Password = password == null ? ByteString.Null : new ByteString(Encoding.UTF8.GetBytes(password))
            })
        {
        }

        /// <summary>
        /// A user given by a token, with the roles granted to it.
        /// </summary>
        public UserIdentity(UserIdentityToken token, ArrayOf<NodeId> grantedRoleIds = default)
        {
            m_token = token ?? throw new ArgumentNullException(nameof(token));
            GrantedRoleIds = grantedRoleIds.IsNull ? ArrayOf<NodeId>.Empty : grantedRoleIds;
            switch (token)
            {
                case UserNameIdentityToken userName:
                    TokenType = UserTokenType.UserName;
                    DisplayName = userName.UserName ?? string.Empty;
                    break;
                case X509IdentityToken x509:
                    TokenType = UserTokenType.Certificate;
                    DisplayName = GetCertificateSubject(x509.CertificateData);
                    break;
                case IssuedIdentityToken:
                    TokenType = UserTokenType.IssuedToken;
                    DisplayName = "Issued token";
                    break;
                default:
                    TokenType = UserTokenType.Anonymous;
                    DisplayName = "Anonymous";
                    break;
            }
        }

        /// <inheritdoc/>
        public string DisplayName { get; }

        /// <inheritdoc/>
        public UserTokenType TokenType { get; }

        /// <inheritdoc/>
        public ArrayOf<NodeId> GrantedRoleIds { get; }

        /// <inheritdoc/>
        public UserIdentityToken GetIdentityToken() => m_token;

        private static string GetCertificateSubject(ByteString data)
        {
            if (data.IsEmpty)
            {
                return string.Empty;
            }
            try
            {
                using var certificate = System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(data.Span);
                return certificate.Subject;
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return string.Empty;
            }
        }

        /// <inheritdoc/>
        public override string ToString() => DisplayName;
    }
}
