using System;
using System.Collections.Generic;

namespace Opc.Ua.Gds.Server.Database
{
    /// <summary>
    /// The applications registered with the GDS, their issued certificates and the certificate
    /// requests made for them.
    /// </summary>
    public interface IApplicationsDatabase
    {
        /// <summary>
        /// The namespace of the application and request identifiers the database assigns.
        /// </summary>
        ushort NamespaceIndex { get; set; }

        /// <summary>
        /// When the record ids were last reset.
        /// </summary>
        DateTimeUtc LastCounterResetTime { get; }

        /// <summary>
        /// Adds an application and returns the identifier assigned to it.
        /// </summary>
        NodeId RegisterApplication(ApplicationRecordDataType application);

        /// <summary>
        /// Replaces a registered application and returns its identifier.
        /// </summary>
        NodeId UpdateApplication(ApplicationRecordDataType application);

        /// <summary>
        /// Removes an application with its certificates; false when it is unknown.
        /// </summary>
        bool UnregisterApplication(NodeId applicationId);

        /// <summary>
        /// Returns the application, or null when it is unknown.
        /// </summary>
        ApplicationRecordDataType GetApplication(NodeId applicationId);

        /// <summary>
        /// Returns the applications registered with the application URI.
        /// </summary>
        ApplicationRecordDataType[] FindApplications(string applicationUri);

        /// <summary>
        /// Returns the applications matching the filters, in record id order, starting at the
        /// given record id. Name and URI filters take '%' and '_' wildcards; the application type
        /// filter is 0 for all, 1 for servers and 2 for clients.
        /// </summary>
        IList<(uint RecordId, ApplicationRecordDataType Application)> QueryApplications(
            uint startingRecordId,
            uint maxRecordsToReturn,
            string applicationName,
            string applicationUri,
            uint applicationType,
            string productUri,
            ArrayOf<string> serverCapabilities,
            out uint nextRecordId);

        /// <summary>
        /// Stores the certificate issued to an application for a group and type.
        /// </summary>
        void SetApplicationCertificate(
            NodeId applicationId,
            string certificateGroupId,
            string certificateTypeId,
            ByteString certificate);

        /// <summary>
        /// Returns the certificates issued to an application, per group and type.
        /// </summary>
        IList<(string CertificateGroupId, string CertificateTypeId, ByteString Certificate)> GetApplicationCertificates(
            NodeId applicationId);

        /// <summary>
        /// Stores a new certificate request and returns the identifier assigned to it.
        /// </summary>
        NodeId CreateRequest(CertificateRequestRecord request);

        /// <summary>
        /// Returns the request, or null when it is unknown.
        /// </summary>
        CertificateRequestRecord GetRequest(NodeId requestId);

        /// <summary>
        /// Replaces a stored request.
        /// </summary>
        void UpdateRequest(CertificateRequestRecord request);
    }

    /// <summary>
    /// Where a certificate request stands.
    /// </summary>
    public enum CertificateRequestState
    {
        /// <summary>Waiting for approval.</summary>
        New,

        /// <summary>Approved; the certificate can be issued.</summary>
        Approved,

        /// <summary>Refused.</summary>
        Rejected,

        /// <summary>The certificate was issued.</summary>
        Issued,

        /// <summary>The requester fetched the certificate.</summary>
        Accepted
    }

    /// <summary>
    /// A certificate request: a signing request, or the subject of a new key pair.
    /// </summary>
    public sealed record CertificateRequestRecord
    {
        /// <summary>The request identifier.</summary>
        public NodeId RequestId { get; init; }

        /// <summary>The requesting application.</summary>
        public NodeId ApplicationId { get; init; }

        /// <summary>The certificate group, as an expanded node id with namespace URI.</summary>
        public string CertificateGroupId { get; init; }

        /// <summary>The certificate type, as an expanded node id with namespace URI.</summary>
        public string CertificateTypeId { get; init; }

        /// <summary>The PKCS#10 signing request; empty for a new key pair.</summary>
        public ByteString SigningRequest { get; init; }

        /// <summary>The subject of a new key pair.</summary>
        public string SubjectName { get; init; }

        /// <summary>The domain names of a new key pair.</summary>
        public ArrayOf<string> DomainNames { get; init; }

        /// <summary>The format of a new private key: PFX or PEM.</summary>
        public string PrivateKeyFormat { get; init; }

        /// <summary>The password protecting a new private key.</summary>
        public string PrivateKeyPassword { get; init; }

        /// <summary>Where the request stands.</summary>
        public CertificateRequestState State { get; init; }

        /// <summary>The issued certificate.</summary>
        public ByteString Certificate { get; init; }

        /// <summary>The private key of a new key pair.</summary>
        public ByteString PrivateKey { get; init; }

        /// <summary>The chain of the issuing authority.</summary>
        public ArrayOf<ByteString> IssuerCertificates { get; init; }
    }
}
