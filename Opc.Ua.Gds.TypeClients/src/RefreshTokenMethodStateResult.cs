/*
 * Plain mutable holder pairing a service status with two token strings and their UTC expiry times;
 * nothing is validated or linked.
 */
namespace Opc.Ua.Gds
{
    public class RefreshTokenMethodStateResult
    {
        public ServiceResult ServiceResult { get; set; }
        public string AccessToken { get; set; }
        public DateTimeUtc AccessTokenExpiryTime { get; set; }
        public string NewRefreshToken { get; set; }
        public DateTimeUtc NewRefreshTokenExpiryTime { get; set; }
    }
}
