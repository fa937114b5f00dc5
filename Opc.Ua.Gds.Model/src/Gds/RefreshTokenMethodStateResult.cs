namespace Opc.Ua.Gds
{
    /// <summary>
    /// The result of a refresh token method call.
    /// </summary>
    public class RefreshTokenMethodStateResult
    {
        /// <summary>
        /// Gets or sets the service result.
        /// </summary>
        /// <value>The service result.</value>
        public ServiceResult ServiceResult { get; set; }

        /// <summary>
        /// Gets or sets the access token.
        /// </summary>
        /// <value>The access token.</value>
        public string AccessToken { get; set; }

        /// <summary>
        /// Gets or sets the access token expiry time.
        /// </summary>
        /// <value>The access token expiry time.</value>
        public DateTimeUtc AccessTokenExpiryTime { get; set; }

        /// <summary>
        /// Gets or sets the new refresh token.
        /// </summary>
        /// <value>The new refresh token.</value>
        public string NewRefreshToken { get; set; }

        /// <summary>
        /// Gets or sets the new refresh token expiry time.
        /// </summary>
        /// <value>The new refresh token expiry time.</value>
        public DateTimeUtc NewRefreshTokenExpiryTime { get; set; }
    }
}
