using System;
using System.Text.Json.Serialization;

namespace Opc.Ua.Client
{
    /// <summary>
    /// Serializes Session state for recreation/reactivation.
    /// </summary>
    public partial record SessionState : SessionOptions
    {
        /// <summary>
        /// The last use of the session.
        /// </summary>
        public DateTimeUtc Timestamp { get; set; }

        /// <summary>
        /// The id assigned to the session by the server.
        /// </summary>
        public NodeId SessionId { get; set; }

        /// <summary>
        /// The authentication token allocated by the server for the session.
        /// </summary>
        /// <remarks>
        /// This is used by the client for requests which require the client to be
        /// verified by the server.
        /// </remarks>
        public NodeId AuthenticationToken { get; set; }

        /// <summary>
        /// The last server nonce seen.
        /// </summary>
        public ByteString ServerNonce { get; set; }

        /// <summary>
        /// The last client nonce sent.
        /// </summary>
        public ByteString ClientNonce { get; set; }

        /// <summary>
        /// The user identity token policy, which matches done the client's user
        /// identity.
        /// </summary>
        public string? UserIdentityTokenPolicy { get; set; }

        /// <summary>
        /// The ECCServerEphemeralKey.
        /// </summary>
        /// <remarks>
        /// The ECCServerEphemeralKey will be renewed when:
        /// - it is the first time it is used.
        /// - server returns a SecurityTokenInvalid.
        /// - the ephemeral key lifetime has expired as defined in <see cref="ConfiguredEndpoint.UpdateBeforeConnect"/>
        /// </remarks>
        public ByteString ServerEccEphemeralKey { get; set; }

        /// <summary>
        /// The subscriptions in the session and their state.
        /// </summary>
        public ArrayOf<SubscriptionState> Subscriptions { get; set; }
    }

    /// <summary>
    /// The options used to create a session.
    /// </summary>
    public partial record SessionOptions
    {
        /// <summary>
        /// The name for the session used when the session is created.
        /// </summary>
        public string? SessionName { get; set; }

        /// <summary>
        /// An alternate user identity.
        /// </summary>
        /// <remarks>
        /// Sessions that are transferred are bound to a specific user identity.
        /// However Activate session can be used to change the user identity.
        /// When not specified, the identity of the session that created this
        /// session is used.
        /// </remarks>
        public IUserIdentity? Identity { get; set; }

        /// <summary>
        /// The identity token the session was activated with.
        /// </summary>
        public UserIdentityToken? IdentityToken { get; set; }

        /// <summary>
        /// The endpoint used to connect the session to the server. Includes URL and security configuration,
        /// which is used by the client to communicate with the server.
        /// </summary>
        public ConfiguredEndpoint? ConfiguredEndpoint { get; set; }

        /// <summary>
        /// If the domain in the certificate must match the endpoint used.
        /// </summary>
        public bool CheckDomain { get; set; }
    }

    /// <summary>
    /// The configuration for a session.
    /// </summary>
    public partial record SessionConfiguration : SessionState
    {
        /// <summary>
        /// Initializes an instance with its default values.
        /// </summary>
        public SessionConfiguration()
        {
        }
    }

    /// <summary>
    /// Source generated types.
    /// https://github.com/dotnet/runtime/issues/72604
    /// </summary>
    [JsonSourceGenerationOptions(WriteIndented = true)]
    [JsonSerializable(typeof(SessionOptions))]
    [JsonSerializable(typeof(SessionState))]
    [JsonSerializable(typeof(SessionConfiguration))]
    partial class SessionConfigurationContext : JsonSerializerContext
    {
    }
}
