/*
 * Keeps the GDS applications and certificate requests in two public lists and works on them in
 * memory. Every public operation that touches the lists takes one lock, and each change calls
 * SaveChanges while still holding it, which is where derived classes persist the lists and
 * NextRecordId. Applications and requests are identified by Guids that are exposed as Guid NodeIds
 * in NamespaceIndex; lookups match only that id shape. Records are copied into the stored entries
 * by the Fill methods and out again by ToRecord and GetRequest. RecordId comes from the
 * NextRecordId counter and gives QueryApplications a stable order to page through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Opc.Ua.Gds.Server.Database
{
    /// <summary>
    /// An applications database held in memory. Its public lists are its stored form; derived
    /// classes persist them in <see cref="SaveChanges"/>.
    /// </summary>
    public abstract class ApplicationsDatabaseBase : IApplicationsDatabase
    {
        /// <summary>
        /// Guards both lists and NextRecordId. Each public member that touches them takes it, and
        /// SaveChanges runs inside it.
        /// </summary>
        private readonly object m_lock = new();

        /// <summary>
        /// The registered applications.
        /// </summary>
        public List<ApplicationEntry> Applications { get; set; } = [];

        /// <summary>
        /// The certificate requests.
        /// </summary>
        public List<CertificateRequestEntry> CertificateRequests { get; set; } = [];

        /// <summary>
        /// The record id the next registered application gets.
        /// </summary>
        public uint NextRecordId { get; set; } = 1;

        /// <summary>
        /// When the record ids were last reset.
        /// </summary>
        public DateTime CounterResetTime { get; set; } = DateTime.UtcNow;

        /// <inheritdoc/>
        [JsonIgnore]
        public ushort NamespaceIndex { get; set; }

        /// <inheritdoc/>
        [JsonIgnore]
        public DateTimeUtc LastCounterResetTime => DateTimeUtc.From(DateTime.SpecifyKind(CounterResetTime, DateTimeKind.Utc));

        /// <summary>
        /// Throws an <see cref="ArgumentException"/> unless the application can be registered:
        /// an absolute application URI and product URI, a known type, a name, and discovery URLs
        /// for servers.
        /// </summary>
        public static void ValidateApplication(ApplicationRecordDataType application)
        {
            // Static so it can validate without a database instance. The checks run in this order,
            // so the first failing rule decides the message.
            ArgumentNullException.ThrowIfNull(application);
            if (!IsAbsoluteUri(application.ApplicationUri))
            {
                throw new ArgumentException("The ApplicationUri must be an absolute URI.", nameof(application));
            }
            if (!IsAbsoluteUri(application.ProductUri))
            {
                throw new ArgumentException("The ProductUri must be an absolute URI.", nameof(application));
            }
            // Any ApplicationType outside the four named values, e.g. one cast from an unknown
            // integer, is rejected.
            if (application.ApplicationType is not (ApplicationType.Server or ApplicationType.Client
                or ApplicationType.ClientAndServer or ApplicationType.DiscoveryServer))
            {
                throw new ArgumentException("The ApplicationType is not known.", nameof(application));
            }
            // Only the first name must be non-empty; further names are not checked.
            if (application.ApplicationNames.IsEmpty ||
                LocalizedText.IsNullOrEmpty(application.ApplicationNames[0]))
            {
                throw new ArgumentException("An ApplicationName is required.", nameof(application));
            }
            // Every type except Client, that is Server, ClientAndServer and DiscoveryServer, needs
            // at least one discovery URL.
            if (application.ApplicationType != ApplicationType.Client)
            {
                if (application.DiscoveryUrls.IsEmpty)
                {
                    throw new ArgumentException("A server needs a DiscoveryUrl.", nameof(application));
                }
            }
            else if (!application.ServerCapabilities.IsEmpty)
            {
                // A pure client may not declare server capabilities.
                throw new ArgumentException("A client has no ServerCapabilities.", nameof(application));
            }
            // Every discovery URL must be absolute, including those of a client.
            foreach (string url in application.DiscoveryUrls)
            {
                if (!IsAbsoluteUri(url))
                {
                    throw new ArgumentException("A DiscoveryUrl must be an absolute URL.", nameof(application));
                }
            }
        }

        /// <inheritdoc/>
        public NodeId RegisterApplication(ApplicationRecordDataType application)
        {
            // Validation runs before the lock, so invalid input throws ArgumentException without
            // touching the lists.
            ValidateApplication(application);
            // A caller must leave ApplicationId null because the database assigns it.
            if (!application.ApplicationId.IsNull)
            {
                throw new ArgumentException("A new application has no ApplicationId.", nameof(application));
            }
            lock (m_lock)
            {
                // The post-increment hands out the current counter: with NextRecordId 7, the entry
                // gets record id 7, the counter becomes 8 and SaveChanges persists both.
                // Unregistering never lowers the counter, so record ids are not reused.
                var entry = new ApplicationEntry
                {
                    ApplicationId = Guid.NewGuid(),
                    RecordId = NextRecordId++
                };
                Fill(entry, application);
                Applications.Add(entry);
                SaveChanges();
                // The returned id is the new Guid in NamespaceIndex, the only shape Find later
                // matches.
                return new NodeId(entry.ApplicationId, NamespaceIndex);
            }
        }

        /// <inheritdoc/>
        public NodeId UpdateApplication(ApplicationRecordDataType application)
        {
            ValidateApplication(application);
            lock (m_lock)
            {
                // An id with another id type or namespace counts as not registered.
                ApplicationEntry entry = Find(application.ApplicationId) ??
                    throw new ArgumentException("The application is not registered.", nameof(application));
                // Fill overwrites only the descriptive fields; ApplicationId, RecordId and the
                // issued certificates are kept.
                Fill(entry, application);
                SaveChanges();
                return new NodeId(entry.ApplicationId, NamespaceIndex);
            }
        }

        /// <inheritdoc/>
        public bool UnregisterApplication(NodeId applicationId)
        {
            lock (m_lock)
            {
                // An unknown or foreign id yields false instead of an exception.
                ApplicationEntry entry = Find(applicationId);
                if (entry == null)
                {
                    return false;
                }
                Applications.Remove(entry);
                // The application's requests are removed with it, so no request refers to a
                // missing application. Its certificates go with the entry itself.
                CertificateRequests.RemoveAll(r => r.ApplicationId == entry.ApplicationId);
                SaveChanges();
                return true;
            }
        }

        /// <inheritdoc/>
        public ApplicationRecordDataType GetApplication(NodeId applicationId)
        {
            lock (m_lock)
            {
                ApplicationEntry entry = Find(applicationId);
                // Unknown ids give null; otherwise the caller gets a new record built by ToRecord.
                return entry == null ? null : ToRecord(entry);
            }
        }

        /// <inheritdoc/>
        public ApplicationRecordDataType[] FindApplications(string applicationUri)
        {
            lock (m_lock)
            {
                // The URI is compared ordinally and case-sensitively; no match gives an empty
                // array.
                return [.. Applications
                    .Where(a => string.Equals(a.ApplicationUri, applicationUri, StringComparison.Ordinal))
                    .Select(ToRecord)];
            }
        }

        /// <inheritdoc/>
        public IList<(uint RecordId, ApplicationRecordDataType Application)> QueryApplications(
            uint startingRecordId,
            uint maxRecordsToReturn,
            string applicationName,
            string applicationUri,
            uint applicationType,
            string productUri,
            ArrayOf<string> serverCapabilities,
            out uint nextRecordId)
        {
            // Each text filter becomes an anchored pattern, or null when the filter is empty,
            // which switches that filter off.
            Regex name = ToPattern(applicationName);
            Regex uri = ToPattern(applicationUri);
            Regex product = ToPattern(productUri);
            var results = new List<(uint, ApplicationRecordDataType)>();
            // A zero nextRecordId tells the caller that no further matches exist.
            nextRecordId = 0;
            lock (m_lock)
            {
                // Walks entries in record-id order so paging by startingRecordId is stable; the
                // starting id itself is included.
                foreach (ApplicationEntry entry in Applications.OrderBy(a => a.RecordId))
                {
                    // An entry must pass every filter: at least one of its names matches the name
                    // pattern, the URI and product patterns match, the type fits MatchesType, and
                    // it lists every requested capability. An empty capability list passes
                    // everything.
                    if (entry.RecordId < startingRecordId ||
                        !MatchesType(entry.ApplicationType, applicationType) ||
                        (name != null && !entry.ApplicationNames.Any(n => name.IsMatch(n.Text ?? string.Empty))) ||
                        (uri != null && !uri.IsMatch(entry.ApplicationUri ?? string.Empty)) ||
                        (product != null && !product.IsMatch(entry.ProductUri ?? string.Empty)) ||
                        !serverCapabilities.ToList().All(entry.ServerCapabilities.Contains))
                    {
                        continue;
                    }
                    // One match beyond the limit tells where the next call starts.
                    if (maxRecordsToReturn != 0 && results.Count == maxRecordsToReturn)
                    {
                        // With a limit of 2 and matches at record ids 3, 5 and 9, ids 3 and 5 are
                        // returned and nextRecordId becomes 9. A limit of 0 returns every match
                        // and leaves nextRecordId at 0.
                        nextRecordId = entry.RecordId;
                        break;
                    }
                    results.Add((entry.RecordId, ToRecord(entry)));
                }
            }
            return results;
        }

        /// <inheritdoc/>
        public void SetApplicationCertificate(
            NodeId applicationId,
            string certificateGroupId,
            string certificateTypeId,
            ByteString certificate)
        {
            lock (m_lock)
            {
                ApplicationEntry entry = Find(applicationId) ??
                    throw new ArgumentException("The application is not registered.", nameof(applicationId));
                // Keeps at most one certificate per group and type pair by removing the old one
                // first.
                entry.Certificates.RemoveAll(c =>
                    c.CertificateGroupId == certificateGroupId && c.CertificateTypeId == certificateTypeId);
                // An empty certificate only clears the pair, which deletes the stored certificate.
                if (!certificate.IsEmpty)
                {
                    entry.Certificates.Add(new ApplicationCertificateEntry
                    {
                        CertificateGroupId = certificateGroupId,
                        CertificateTypeId = certificateTypeId,
                        Certificate = certificate.ToArray()
                    });
                }
                SaveChanges();
            }
        }

        /// <inheritdoc/>
        public IList<(string CertificateGroupId, string CertificateTypeId, ByteString Certificate)> GetApplicationCertificates(
            NodeId applicationId)
        {
            lock (m_lock)
            {
                ApplicationEntry entry = Find(applicationId);
                // An unknown application yields an empty list instead of an exception.
                return entry == null
                    ? []
                    : [.. entry.Certificates.Select(c =>
                        (c.CertificateGroupId, c.CertificateTypeId, ByteString.From(c.Certificate)))];
            }
        }

        /// <inheritdoc/>
        public NodeId CreateRequest(CertificateRequestRecord request)
        {
            ArgumentNullException.ThrowIfNull(request);
            lock (m_lock)
            {
                // Requests can be created only for registered applications. The check also means
                // Fill's Guid cast of the ApplicationId applies to a Guid id.
                if (Find(request.ApplicationId) == null)
                {
                    throw new ArgumentException("The application is not registered.", nameof(request));
                }
                // The RequestId is assigned only here; Fill does not touch it.
                var entry = new CertificateRequestEntry { RequestId = Guid.NewGuid() };
                Fill(entry, request);
                CertificateRequests.Add(entry);
                SaveChanges();
                return new NodeId(entry.RequestId, NamespaceIndex);
            }
        }

        /// <inheritdoc/>
        public CertificateRequestRecord GetRequest(NodeId requestId)
        {
            lock (m_lock)
            {
                CertificateRequestEntry entry = FindRequest(requestId);
                // Ids are rebuilt as NodeIds in this database's namespace. An unknown or foreign
                // request id gives null.
                return entry == null ? null : new CertificateRequestRecord
                {
                    RequestId = new NodeId(entry.RequestId, NamespaceIndex),
                    ApplicationId = new NodeId(entry.ApplicationId, NamespaceIndex),
                    CertificateGroupId = entry.CertificateGroupId,
                    CertificateTypeId = entry.CertificateTypeId,
                    SigningRequest = ByteString.From(entry.SigningRequest),
                    SubjectName = entry.SubjectName,
                    DomainNames = entry.DomainNames.ToArrayOf(),
                    PrivateKeyFormat = entry.PrivateKeyFormat,
                    PrivateKeyPassword = entry.PrivateKeyPassword,
                    State = entry.State,
                    Certificate = ByteString.From(entry.Certificate),
                    PrivateKey = ByteString.From(entry.PrivateKey),
                    IssuerCertificates = entry.IssuerCertificates.Select(ByteString.From).ToArrayOf()
                };
            }
        }

        /// <inheritdoc/>
        public void UpdateRequest(CertificateRequestRecord request)
        {
            ArgumentNullException.ThrowIfNull(request);
            lock (m_lock)
            {
                // An unknown request throws; no entry is created for it.
                CertificateRequestEntry entry = FindRequest(request.RequestId) ??
                    throw new ArgumentException("The request is not known.", nameof(request));
                // Overwrites every stored field except RequestId, including the application, state
                // and issued certificate.
                Fill(entry, request);
                SaveChanges();
            }
        }

        /// <summary>
        /// Persists the lists after a change; called under the database lock.
        /// </summary>
        protected virtual void SaveChanges()
        {
        }

        private static bool IsAbsoluteUri(string value)
        {
            // Null, empty and whitespace-only values fail, as do relative URIs.
            return !string.IsNullOrWhiteSpace(value) && Uri.TryCreate(value, UriKind.Absolute, out _);
        }

        private static bool MatchesType(int type, uint filter)
        {
            // Filter 1 keeps every type but Client, filter 2 keeps Client and ClientAndServer, and
            // any other value, including 0, keeps all. A DiscoveryServer passes 1 but not 2.
            return filter switch
            {
                1 => type != (int)ApplicationType.Client,
                2 => type is (int)ApplicationType.Client or (int)ApplicationType.ClientAndServer,
                _ => true
            };
        }

        /// <summary>
        /// '%' stands for any text and '_' for one character; an empty filter matches all.
        /// </summary>
        private static Regex ToPattern(string filter)
        {
            // No filter text means no pattern, so QueryApplications skips this test.
            if (string.IsNullOrEmpty(filter))
            {
                return null;
            }
            // Escaping first makes regex characters in the filter literal; because Escape leaves %
            // and _ as they are, the replacements can then turn them into wildcards. "Demo%"
            // becomes ^Demo.*$ and matches "demo server" regardless of case, while "Srv_1" becomes
            // ^Srv.1$.
            string pattern = Regex.Escape(filter).Replace("%", ".*").Replace("_", ".");
            return new Regex("^" + pattern + "$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        private ApplicationEntry Find(NodeId applicationId)
        {
            // Only Guid ids in this database's namespace are looked up; anything else yields null
            // before the identifier is cast.
            return applicationId.IdType == IdType.Guid && applicationId.NamespaceIndex == NamespaceIndex
                ? Applications.Find(a => a.ApplicationId == (Guid)applicationId.Identifier)
                : null;
        }

        private CertificateRequestEntry FindRequest(NodeId requestId)
        {
            return requestId.IdType == IdType.Guid && requestId.NamespaceIndex == NamespaceIndex
                ? CertificateRequests.Find(r => r.RequestId == (Guid)requestId.Identifier)
                : null;
        }

        /// <summary>
        /// Replaces each list as a whole instead of merging it, and copies the names as locale and
        /// text pairs.
        /// </summary>
        private static void Fill(ApplicationEntry entry, ApplicationRecordDataType application)
        {
            entry.ApplicationUri = application.ApplicationUri;
            entry.ApplicationType = (int)application.ApplicationType;
            entry.ApplicationNames = [.. application.ApplicationNames.ToList()
                .Select(n => new LocalizedTextEntry { Locale = n.Locale, Text = n.Text })];
            entry.ProductUri = application.ProductUri;
            entry.DiscoveryUrls = application.DiscoveryUrls.ToList();
            entry.ServerCapabilities = application.ServerCapabilities.ToList();
        }

        private static void Fill(CertificateRequestEntry entry, CertificateRequestRecord request)
        {
            // The application id is stored as its Guid; CreateRequest looked it up as a registered
            // application before calling this.
            entry.ApplicationId = (Guid)request.ApplicationId.Identifier;
            entry.CertificateGroupId = request.CertificateGroupId;
            entry.CertificateTypeId = request.CertificateTypeId;
            entry.SigningRequest = request.SigningRequest.ToArray();
            entry.SubjectName = request.SubjectName;
            entry.DomainNames = request.DomainNames.ToList();
            entry.PrivateKeyFormat = request.PrivateKeyFormat;
            entry.PrivateKeyPassword = request.PrivateKeyPassword;
            entry.State = request.State;
            entry.Certificate = request.Certificate.ToArray();
            entry.PrivateKey = request.PrivateKey.ToArray();
            entry.IssuerCertificates = [.. request.IssuerCertificates.ToList().Select(c => c.ToArray())];
        }

        private ApplicationRecordDataType ToRecord(ApplicationEntry entry)
        {
            // Ids are rebuilt with the current NamespaceIndex, which is set on the instance and
            // not stored with the entries.
            return new ApplicationRecordDataType
            {
                ApplicationId = new NodeId(entry.ApplicationId, NamespaceIndex),
                ApplicationUri = entry.ApplicationUri,
                ApplicationType = (ApplicationType)entry.ApplicationType,
                ApplicationNames = entry.ApplicationNames.Select(n => new LocalizedText(n.Locale, n.Text)).ToArrayOf(),
                ProductUri = entry.ProductUri,
                DiscoveryUrls = entry.DiscoveryUrls.ToArrayOf(),
                ServerCapabilities = entry.ServerCapabilities.ToArrayOf()
            };
        }
    }

    /// <summary>
    /// The stored form of an application.
    /// </summary>
    public sealed class ApplicationEntry
    {
        /// <summary>The identifier.</summary>
        public Guid ApplicationId { get; set; }

        /// <summary>The record id used to page queries.</summary>
        public uint RecordId { get; set; }

        /// <summary>The application URI.</summary>
        public string ApplicationUri { get; set; }

        /// <summary>The <see cref="Opc.Ua.ApplicationType"/>.</summary>
        public int ApplicationType { get; set; }

        /// <summary>The names.</summary>
        public List<LocalizedTextEntry> ApplicationNames { get; set; } = [];

        /// <summary>The product URI.</summary>
        public string ProductUri { get; set; }

        /// <summary>The discovery URLs.</summary>
        public List<string> DiscoveryUrls { get; set; } = [];

        /// <summary>The server capabilities.</summary>
        public List<string> ServerCapabilities { get; set; } = [];

        /// <summary>The certificates issued to it.</summary>
        public List<ApplicationCertificateEntry> Certificates { get; set; } = [];
    }

    /// <summary>
    /// The stored form of a localized name.
    /// </summary>
    public sealed class LocalizedTextEntry
    {
        /// <summary>The locale.</summary>
        public string Locale { get; set; }

        /// <summary>The text.</summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// The stored form of an issued certificate.
    /// </summary>
    public sealed class ApplicationCertificateEntry
    {
        /// <summary>The certificate group.</summary>
        public string CertificateGroupId { get; set; }

        /// <summary>The certificate type.</summary>
        public string CertificateTypeId { get; set; }

        /// <summary>The DER certificate.</summary>
        public byte[] Certificate { get; set; }
    }

    /// <summary>
    /// The stored form of a certificate request.
    /// </summary>
    public sealed class CertificateRequestEntry
    {
        /// <summary>The identifier.</summary>
        public Guid RequestId { get; set; }

        /// <summary>The requesting application.</summary>
        public Guid ApplicationId { get; set; }

        /// <summary>The certificate group.</summary>
        public string CertificateGroupId { get; set; }

        /// <summary>The certificate type.</summary>
        public string CertificateTypeId { get; set; }

        /// <summary>The PKCS#10 signing request.</summary>
        public byte[] SigningRequest { get; set; }

        /// <summary>The subject of a new key pair.</summary>
        public string SubjectName { get; set; }

        /// <summary>The domain names of a new key pair.</summary>
        public List<string> DomainNames { get; set; } = [];

        /// <summary>The private key format of a new key pair.</summary>
        public string PrivateKeyFormat { get; set; }

        /// <summary>The private key password of a new key pair.</summary>
        public string PrivateKeyPassword { get; set; }

        /// <summary>Where the request stands.</summary>
        public CertificateRequestState State { get; set; }

        /// <summary>The issued certificate.</summary>
        public byte[] Certificate { get; set; }

        /// <summary>The private key of a new key pair.</summary>
        public byte[] PrivateKey { get; set; }

        /// <summary>The chain of the issuing authority.</summary>
        public List<byte[]> IssuerCertificates { get; set; } = [];
    }
}
