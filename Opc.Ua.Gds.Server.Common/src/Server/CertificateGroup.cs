/*
 * Runs one certificate authority per group on directory stores below the group's BaseStorePath.
 * InitializeAsync must run first: it loads the newest stored authority whose subject matches the
 * options, or creates one, and makes sure the trusted store holds its public certificate and a
 * CRL. Until then RequireAuthority throws BadInvalidState, which stops issuing, revoking and
 * checking. SigningRequest and NewKeyPairRequest sign with the in-memory authority key without
 * touching any store. RevokeCertificateAsync records the certificate in the revoked store and
 * rewrites the single CRL from that whole list, which CheckRevocationStatusAsync then reads back.
 * m_lock serializes the two methods that write to the stores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Opc.Ua.Gds.Server.Hosting;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Gds.Server
{
    /// <summary>
    /// A certificate group of the GDS and the certificate authority that issues its certificates.
    /// The authority key is kept in <c>authority</c> below the group's store path; its certificate
    /// and CRL are published in the <c>trusted</c> store, which is the group's trust list, and the
    /// certificates it revoked are kept in <c>revoked</c>.
    /// </summary>
    public sealed class CertificateGroup : IDisposable
    {
        /// <summary>
        /// Handed to every store the group opens.
        /// </summary>
        private readonly ITelemetryContext m_telemetry;
        /// <summary>
        /// Serializes InitializeAsync and RevokeCertificateAsync so that two CRL rebuilds never
        /// interleave their delete and add steps.
        /// </summary>
        private readonly SemaphoreSlim m_lock = new(1, 1);
        /// <summary>
        /// The authority including its private key, used to sign issued certificates and CRLs. It
        /// is null until InitializeAsync succeeds; Certificate holds a copy without the key.
        /// </summary>
        private Certificate m_authority;

        /// <summary>
        /// Initializes the group; <see cref="InitializeAsync"/> loads or creates its authority.
        /// </summary>
        public CertificateGroup(
            NodeId id,
            GdsCertificateGroupOptions options,
            ArrayOf<NodeId> certificateTypes,
            ITelemetryContext telemetry)
        {
            Options = options ?? throw new ArgumentNullException(nameof(options));
            if (string.IsNullOrEmpty(options.BaseStorePath))
            {
                throw new ArgumentException("The certificate group needs a store path.", nameof(options));
            }
            Id = id;
            CertificateTypes = certificateTypes;
            m_telemetry = telemetry;
        }

        /// <summary>The node id of the group.</summary>
        public NodeId Id { get; }

        /// <summary>The settings of the group.</summary>
        public GdsCertificateGroupOptions Options { get; }

        /// <summary>The certificate types the group issues.</summary>
        public ArrayOf<NodeId> CertificateTypes { get; }

        /// <summary>The certificate of the authority, without its private key.</summary>
        public Certificate Certificate { get; private set; }

        /// <summary>The store holding the authority certificate and its CRL.</summary>
        public CertificateStoreIdentifier TrustedStore =>
            new(Path.Combine(Options.BaseStorePath, "trusted"), CertificateStoreType.Directory, true);

        /// <summary>The store of issuers; empty for a root authority.</summary>
        public CertificateStoreIdentifier IssuerStore =>
            new(Path.Combine(Options.BaseStorePath, "issuer"), CertificateStoreType.Directory, true);

        /// <summary>
        /// Holds the authority certificate with its private key; unlike the trusted store, it is
        /// not part of the trust list.
        /// </summary>
        private string AuthorityStorePath => Path.Combine(Options.BaseStorePath, "authority");

        /// <summary>
        /// Keeps a copy of each certificate revoked through RevokeCertificateAsync; every CRL is
        /// rebuilt from this full list.
        /// </summary>
        private string RevokedStorePath => Path.Combine(Options.BaseStorePath, "revoked");

        /// <summary>
        /// Loads the authority, or creates a self-signed one with an empty CRL.
        /// </summary>
        public async Task InitializeAsync(CancellationToken ct = default)
        {
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                using var authorities = new DirectoryCertificateStore(AuthorityStorePath, false, m_telemetry);
                Certificate authority = null;
                foreach (Certificate certificate in await authorities.EnumerateAsync(ct).ConfigureAwait(false))
                {
                    // Among stored certificates whose subject matches Options.SubjectName, the one
                    // with the latest NotAfter wins. With matches expiring in one and in five
                    // years, the five-year one is loaded.
                    if (X509Utils.CompareDistinguishedName(certificate.SubjectName, new X500DistinguishedName(Options.SubjectName)) &&
                        (authority == null || certificate.NotAfter > authority.NotAfter))
                    {
                        authority = certificate;
                    }
                }
                if (authority != null)
                {
                    // Loads the key for that thumbprint. If this yields null, the next step
                    // creates a new authority instead.
                    m_authority = await authorities.LoadPrivateKeyAsync(
                        authority.Thumbprint, null, null, NodeId.Null, null, ct).ConfigureAwait(false);
                }
                if (m_authority == null)
                {
                    // A new self-signed authority uses the CA key size and lifetime from the
                    // options. It is stored with its key so the next start finds and loads it.
                    m_authority = DefaultCertificateFactory.Instance.CreateCertificateAuthority(
                        Options.SubjectName,
                        Options.CACertificateKeySize,
                        null,
                        Options.CACertificateLifetime);
                    await authorities.AddAsync(m_authority, null, ct).ConfigureAwait(false);
                }
                // Rebuilt from the raw bytes so that the public Certificate carries no private
                // key.
                Certificate = Certificate.FromRawData(m_authority.RawData);

                using ICertificateStore trusted = TrustedStore.OpenStore(m_telemetry);
                // Adding only when the thumbprint is absent keeps restarts from duplicating the
                // authority in the trust list.
                if ((await trusted.FindByThumbprintAsync(Certificate.Thumbprint, ct).ConfigureAwait(false)).Count == 0)
                {
                    await trusted.AddAsync(Certificate, null, ct).ConfigureAwait(false);
                }
                // An empty CRL is written only when none exists, so a restart keeps a CRL that
                // already lists revocations.
                if ((await trusted.EnumerateCRLsAsync(Certificate, false, ct).ConfigureAwait(false)).Count == 0)
                {
                    await PublishCrlAsync(trusted, [], ct).ConfigureAwait(false);
                }
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <summary>
        /// Signs a PKCS#10 request for the application. The request must be signed by its key;
        /// the subject is taken from it, while the application URI and the domain names are set
        /// by the authority.
        /// </summary>
        public Certificate SigningRequest(
            ApplicationRecordDataType application,
            ArrayOf<string> domainNames,
            ByteString certificateRequest)
        {
            ArgumentNullException.ThrowIfNull(application);
            CertificateRequest request;
            try
            {
                // The Default load option verifies the request's signature with the key it
                // carries, so a request not signed by its own key fails here. The SHA-256 hash and
                // PKCS#1 padding are the ones used later when the authority signs the certificate.
                request = CertificateRequest.LoadSigningRequest(
                    certificateRequest.ToArray(),
                    HashAlgorithmName.SHA256,
                    CertificateRequestLoadOptions.Default,
                    RSASignaturePadding.Pkcs1);
            }
            catch (CryptographicException ex)
            {
                // A malformed or badly signed request becomes BadInvalidArgument, and the
                // cryptographic error is kept as the inner exception.
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The certificate request is invalid.", ex);
            }
            // Replaces all requested extensions with the authority's own before signing; a
            // non-absolute application URI throws here.
            AddApplicationExtensions(request, application.ApplicationUri, domainNames);
            return Issue(request);
        }

        /// <summary>
        /// Creates a key pair and a certificate for the application; the result holds the key.
        /// </summary>
        public Certificate NewKeyPairRequest(
            ApplicationRecordDataType application,
            string subjectName,
            ArrayOf<string> domainNames)
        {
            ArgumentNullException.ThrowIfNull(application);
            // The first application name becomes the certificate's name; with no names, the
            // application URI is used in its place.
            string name = application.ApplicationNames.IsEmpty ? null : application.ApplicationNames[0].Text;
            // The factory makes the key pair and signs the certificate with the authority.
            // RequireAuthority throws BadInvalidState if the group is uninitialized.
            return DefaultCertificateFactory.Instance.CreateApplicationCertificate(
                application.ApplicationUri,
                name ?? application.ApplicationUri,
                subjectName,
                domainNames.ToList(),
                Options.DefaultCertificateKeySize,
                null,
                null,
                Options.DefaultCertificateLifetime,
                RequireAuthority());
        }

        /// <summary>
        /// Adds the certificate to the CRL of the authority.
        /// </summary>
        public async Task RevokeCertificateAsync(Certificate certificate, CancellationToken ct = default)
        {
            ArgumentNullException.ThrowIfNull(certificate);
            // The issuer is checked against the authority subject before the lock is taken; an
            // uninitialized group fails here with BadInvalidState.
            if (!X509Utils.CompareDistinguishedName(certificate.IssuerName, RequireAuthority().SubjectName))
            {
                throw new ServiceResultException(StatusCodes.BadCertificateInvalid, "The certificate was not issued by this group.");
            }
            await m_lock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                using var revoked = new DirectoryCertificateStore(RevokedStorePath, true, m_telemetry);
                // Revoking the same certificate twice stores it only once, but the CRL is still
                // republished.
                if ((await revoked.FindByThumbprintAsync(certificate.Thumbprint, ct).ConfigureAwait(false)).Count == 0)
                {
                    await revoked.AddAsync(Certificate.FromRawData(certificate.RawData), null, ct).ConfigureAwait(false);
                }
                using ICertificateStore trusted = TrustedStore.OpenStore(m_telemetry);
                // The CRL is rebuilt from every certificate in the revoked store, not only the new
                // one; after three distinct revocations it lists three.
                await PublishCrlAsync(trusted, await revoked.EnumerateAsync(ct).ConfigureAwait(false), ct).ConfigureAwait(false);
            }
            finally
            {
                m_lock.Release();
            }
        }

        /// <summary>
        /// Good when the certificate was issued here and is not revoked.
        /// </summary>
        public async Task<StatusCode> CheckRevocationStatusAsync(Certificate certificate, CancellationToken ct = default)
        {
            // A certificate from another issuer gets BadCertificateChainIncomplete instead of a
            // revocation answer.
            if (!X509Utils.CompareDistinguishedName(certificate.IssuerName, RequireAuthority().SubjectName))
            {
                return StatusCodes.BadCertificateChainIncomplete;
            }
            using ICertificateStore trusted = TrustedStore.OpenStore(m_telemetry);
            // Looks the certificate up in the CRL that the trusted store holds for this authority.
            return await trusted.IsRevokedAsync(Certificate, certificate, ct).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            // Disposes the authority that holds the private key; the public copy in Certificate is
            // not disposed here.
            m_authority?.Dispose();
            m_lock.Dispose();
        }

        private Certificate RequireAuthority()
        {
            return m_authority ?? throw new ServiceResultException(
                StatusCodes.BadInvalidState, "The certificate group has not been initialized.");
        }

        private void AddApplicationExtensions(CertificateRequest request, string applicationUri, ArrayOf<string> domainNames)
        {
            // The application URI becomes the URI entry of the subject alternative name, so it
            // must parse as an absolute URI.
            if (!Uri.TryCreate(applicationUri, UriKind.Absolute, out Uri uri))
            {
                throw new ServiceResultException(StatusCodes.BadInvalidArgument, "The application URI is invalid.");
            }
            var alternativeName = new SubjectAlternativeNameBuilder();
            alternativeName.AddUri(uri);
            foreach (string domain in domainNames)
            {
                // Entries that parse as IP addresses are added as IP addresses and others, such as
                // "localhost", as DNS names. Null or empty entries are skipped.
                if (System.Net.IPAddress.TryParse(domain, out System.Net.IPAddress address))
                {
                    alternativeName.AddIpAddress(address);
                }
                else if (!string.IsNullOrEmpty(domain))
                {
                    alternativeName.AddDnsName(domain);
                }
            }
            // The authority decides the extensions; none requested by the applicant is kept.
            request.CertificateExtensions.Clear();
            // The subject key identifier is derived from the applicant's public key and is
            // non-critical.
            var subjectKeyIdentifier = new X509SubjectKeyIdentifierExtension(request.PublicKey, false);
            request.CertificateExtensions.Add(subjectKeyIdentifier);
            // Carries only the authority's key identifier, without issuer name and serial, linking
            // the certificate to the key that signs it.
            request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(
                RequireAuthority().AsX509Certificate2(), true, false));
            // A critical basic constraint marks the certificate as no CA and sets no path length.
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
            X509KeyUsageFlags usage = X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation;
            // Encipherment usages are added only when the public key's algorithm OID equals this
            // value; keys of any other algorithm get the two signature usages alone.
            if (request.PublicKey.Oid.Value == "1.2.840.113549.1.1.1")
            {
                usage |= X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment;
            }
            // The key usage is marked critical.
            request.CertificateExtensions.Add(new X509KeyUsageExtension(usage, true));
            // Two extended key usages are added, non-critical.
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(
                [new Oid("1.3.6.1.5.5.7.3.1"), new Oid("1.3.6.1.5.5.7.3.2")], false));
            // The subject alternative name built above is added last, non-critical.
            request.CertificateExtensions.Add(alternativeName.Build(false));
        }

        private Certificate Issue(CertificateRequest request)
        {
            Certificate authority = RequireAuthority();
            // Backdated by one day so that peers whose clocks run behind still accept the
            // certificate.
            DateTimeOffset notBefore = DateTimeOffset.UtcNow.AddDays(-1);
            // With a lifetime of 12, notAfter lies 12 months after notBefore, one day less than a
            // year from now; a lifetime of 0 takes the factory default in months.
            DateTimeOffset notAfter = notBefore.AddMonths(Options.DefaultCertificateLifetime == 0
                ? DefaultCertificateFactory.DefaultLifeTime
                : Options.DefaultCertificateLifetime);
            // Clamped so an issued certificate never outlives its authority; an authority expiring
            // in six months cuts a 12-month certificate to six.
            if (notAfter > authority.NotAfter)
            {
                notAfter = authority.NotAfter;
            }
            // The serial number is 16 random bytes.
            byte[] serial = RandomNumberGenerator.GetBytes(16);
            // Clearing the top bit of the first, most significant byte keeps the serial a positive
            // DER integer.
            serial[0] &= 0x7F;
            using X509Certificate2 issued = request.Create(authority.AsX509Certificate2(), notBefore, notAfter, serial);
            // request.Create signs with the authority's private key. The result is rewrapped as a
            // Certificate, and the X509Certificate2 is disposed by its using.
            return Certificate.FromRawData(issued.RawData);
        }

        private async Task PublishCrlAsync(ICertificateStore trusted, IEnumerable<Certificate> revoked, CancellationToken ct)
        {
            // The existing CRLs of this authority are read first, both to number the new CRL and
            // to remove them afterwards.
            X509CRLCollection existing = await trusted.EnumerateCRLsAsync(Certificate, false, ct).ConfigureAwait(false);
            DateTime now = DateTime.UtcNow;
            // The CRL number is the existing CRL count plus the seconds of the current UTC time
            // since DateTime's epoch; one existing CRL at 63,900,000,000 seconds gives
            // 63,900,000,001. The CRL is valid from one minute ago for CACertificateLifetime
            // months, or 12 months when that is 0.
            X509CRL crl = X509CRL.Create(
                RequireAuthority(),
                revoked,
                new BigInteger(existing.Count + now.Ticks / TimeSpan.TicksPerSecond),
                now.AddMinutes(-1),
                now.AddMonths(Options.CACertificateLifetime == 0 ? 12 : Options.CACertificateLifetime));
            // The new CRL is created before old ones are deleted, so a failure in X509CRL.Create
            // leaves the published CRL in place; afterwards the trusted store holds only the new
            // one.
            foreach (X509CRL old in existing)
            {
                await trusted.DeleteCRLAsync(old, ct).ConfigureAwait(false);
            }
            await trusted.AddCRLAsync(crl, ct).ConfigureAwait(false);
        }
    }
}
