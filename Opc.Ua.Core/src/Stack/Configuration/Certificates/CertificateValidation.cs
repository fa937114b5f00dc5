/*
 * Checks a presented certificate chain against trust material and options and collects the
 * failures found as ServiceResult entries instead of stopping at the first. Validate has BuildPath
 * link the leaf to its issuers, then walks each path element checking its signature, validity
 * time, CA flag, SHA-1 use, RSA key size and revocation (through CheckRevocation), and the leaf's
 * key usage (through CheckLeafUsage). It finishes by requiring some path element to be in the
 * trusted list. IsSuppressible classifies the resulting codes separately, and no state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Opc.Ua.Security.Certificates
{
    /// <summary>
    /// What a chain is checked against: the trusted certificates, further issuers and the CRLs.
    /// </summary>
    public sealed class CertificateTrustMaterial
    {
        /// <summary>
        /// Certificates trusted themselves; a chain is trusted when one of its elements is here.
        /// </summary>
        public List<Certificate> Trusted { get; } = [];

        /// <summary>
        /// Certificates that may complete a chain without being trusted.
        /// </summary>
        public List<Certificate> Issuers { get; } = [];

        /// <summary>
        /// The revocation lists of trusted and issuer certificates.
        /// </summary>
        public List<X509CRL> Crls { get; } = [];
    }

    /// <summary>
    /// The checks of an application certificate chain (OPC 10000-4, 6.1.3): chain building,
    /// signatures, validity times, trust, revocation, key usage and security policy.
    /// </summary>
    public static class CertificateValidation
    {
        /// <summary>
        /// The errors a chain has, in the order the checks ran; empty when it is valid. Errors
        /// that an application may choose to accept are included, not decided here.
        /// </summary>
        public static List<ServiceResult> Validate(
            IReadOnlyList<Certificate> chain,
            CertificateTrustMaterial material,
            CertificateValidationOptions options,
            DateTime now)
        {
            var errors = new List<ServiceResult>();
            if (chain.Count == 0)
            {
                errors.Add(new ServiceResult(StatusCodes.BadCertificateInvalid, "No certificate was presented."));
                return errors;
            }
            Certificate leaf = chain[0];
            // Candidate order matters because BuildPath takes the first match: presented
            // intermediates win over same-named store issuers, and trusted certificates are tried
            // last.
            List<Certificate> path = BuildPath(leaf, chain.Skip(1).Concat(material.Issuers).Concat(material.Trusted).ToList(), out bool complete);
            if (!complete)
            {
                // The path always holds at least the leaf, so path[^1] is the certificate whose
                // issuer was not found.
                errors.Add(new ServiceResult(StatusCodes.BadCertificateChainIncomplete,
                    $"The issuer of {path[^1].Subject} cannot be found."));
            }
            for (int ii = 0; ii < path.Count; ii++)
            {
                Certificate certificate = path[ii];
                bool isLeaf = ii == 0;
                Certificate? issuer = ii + 1 < path.Count ? path[ii + 1] : null;
                // The top element has no next entry; if it names itself as issuer, it is checked
                // against itself. Example: a self-named root with a broken self-signature yields
                // both ChainIncomplete here and an invalid signature below.
                if (issuer == null && X509Utils.CompareDistinguishedName(certificate.SubjectName, certificate.IssuerName))
                {
                    issuer = certificate;
                }
                if (issuer != null && !X509Utils.VerifySignature(certificate, issuer))
                {
                    errors.Add(new ServiceResult(StatusCodes.BadCertificateInvalid,
                        $"The signature of {certificate.Subject} is not valid."));
                }
                // Both bounds are inclusive, so a certificate is still valid at exactly its
                // NotAfter time.
                if (now < certificate.NotBefore || now > certificate.NotAfter)
                {
                    errors.Add(new ServiceResult(isLeaf ? StatusCodes.BadCertificateTimeInvalid : StatusCodes.BadCertificateIssuerTimeInvalid,
                        $"{certificate.Subject} is not valid at this time."));
                }
                // Every element above the leaf must be a CA; a self-signed leaf is never held to
                // this.
                if (!isLeaf && !X509Utils.IsCertificateAuthority(certificate))
                {
                    errors.Add(new ServiceResult(StatusCodes.BadCertificateIssuerUseNotAllowed,
                        $"{certificate.Subject} may not issue certificates."));
                }
                if (isLeaf)
                {
                    CheckLeafUsage(certificate, options, errors);
                }
                // Only an element verified against itself is exempt; the top of an incomplete path
                // has a null issuer and is still checked.
                if (options.RejectSHA1SignedCertificates && X509Utils.IsSha1Signed(certificate) && !ReferenceEquals(issuer, certificate))
                {
                    errors.Add(new ServiceResult(StatusCodes.BadCertificatePolicyCheckFailed,
                        $"{certificate.Subject} is signed with SHA-1."));
                }
                // A non-RSA key yields null and skips the size check, and a minimum of zero or
                // less disables it. Example: a 1024-bit key with a minimum of 2048 adds
                // PolicyCheckFailed.
                using (System.Security.Cryptography.RSA? rsa = certificate.GetRSAPublicKey())
                {
                    if (rsa != null && options.MinimumCertificateKeySize > 0 && rsa.KeySize < options.MinimumCertificateKeySize)
                    {
                        errors.Add(new ServiceResult(StatusCodes.BadCertificatePolicyCheckFailed,
                            $"The key of {certificate.Subject} has {rsa.KeySize} bits, fewer than {options.MinimumCertificateKeySize}."));
                    }
                }
                // Revocation is skipped for a self-signed top element and for an element whose
                // issuer was not found.
                if (issuer != null && !ReferenceEquals(issuer, certificate))
                {
                    CheckRevocation(certificate, issuer, isLeaf, material, options, errors);
                }
            }
            // Trusting any element is enough, such as the root, an intermediate or the leaf
            // itself, even when the path is incomplete.
            if (!path.Any(element => material.Trusted.Any(trusted => trusted.Equals(element))))
            {
                errors.Add(new ServiceResult(StatusCodes.BadCertificateUntrusted,
                    $"{leaf.Subject} is not trusted."));
            }
            return errors;
        }

        /// <summary>
        /// True for the errors an application may accept for a peer it knows; the others always
        /// reject.
        /// </summary>
        public static bool IsSuppressible(StatusCode code)
        {
            // CodeBits drops the lower info bits, so a status carrying extra flags still matches
            // its base code.
            uint bits = code.CodeBits;
            return bits == StatusCodes.BadCertificateUntrusted ||
                bits == StatusCodes.BadCertificateChainIncomplete ||
                bits == StatusCodes.BadCertificateTimeInvalid ||
                bits == StatusCodes.BadCertificateIssuerTimeInvalid ||
                bits == StatusCodes.BadCertificateHostNameInvalid ||
                bits == StatusCodes.BadCertificateUriInvalid ||
                bits == StatusCodes.BadCertificatePolicyCheckFailed;
        }

        /// <summary>
        /// Runs only for the leaf and only when ValidateForSigning is set; a certificate with no
        /// KeyUsage extension adds no error.
        /// </summary>
        private static void CheckLeafUsage(Certificate certificate, CertificateValidationOptions options, List<ServiceResult> errors)
        {
            foreach (X509Extension extension in certificate.Extensions)
            {
                if (extension is X509KeyUsageExtension keyUsage &&
                    options.ValidateForSigning &&
                    (keyUsage.KeyUsages & X509KeyUsageFlags.DigitalSignature) == 0)
                {
                    errors.Add(new ServiceResult(StatusCodes.BadCertificateUseNotAllowed,
                        $"{certificate.Subject} may not be used for signatures."));
                }
            }
        }

        private static void CheckRevocation(
            Certificate certificate,
            Certificate issuer,
            bool isLeaf,
            CertificateTrustMaterial material,
            CertificateValidationOptions options,
            List<ServiceResult> errors)
        {
            // A CRL counts as known once its signature verifies against this issuer; CRLs of other
            // issuers are skipped.
            bool known = false;
            foreach (X509CRL crl in material.Crls)
            {
                if (!crl.VerifySignature(issuer, false))
                {
                    continue;
                }
                known = true;
                if (crl.IsRevoked(certificate))
                {
                    errors.Add(new ServiceResult(isLeaf ? StatusCodes.BadCertificateRevoked : StatusCodes.BadCertificateIssuerRevoked,
                        $"{certificate.Subject} is revoked."));
                    // The first revoking CRL ends the check, so the same certificate gets at most
                    // one revocation error.
                    return;
                }
            }
            // An unknown status counts only where the options demand a CRL for every issuer.
            if (!known && options.RejectUnknownRevocationStatus)
            {
                errors.Add(new ServiceResult(isLeaf ? StatusCodes.BadCertificateRevocationUnknown : StatusCodes.BadCertificateIssuerRevocationUnknown,
                    $"No revocation list of {issuer.Subject} is known."));
            }
        }

        /// <summary>
        /// The path from the leaf up to a self-signed root or to the last issuer found.
        /// </summary>
        private static List<Certificate> BuildPath(Certificate leaf, List<Certificate> candidates, out bool complete)
        {
            // The loop ends because each pass either returns or adds a candidate not already in
            // the path, and the candidate list is finite.
            var path = new List<Certificate> { leaf };
            Certificate current = leaf;
            while (true)
            {
                // A root needs both a self-naming subject and a valid self-signature; a self-named
                // certificate whose signature fails falls through to the candidate search.
                if (X509Utils.CompareDistinguishedName(current.SubjectName, current.IssuerName) &&
                    X509Utils.VerifySignature(current, current))
                {
                    complete = true;
                    return path;
                }
                // Issuers are matched by distinguished name and a verifying signature.
                // Certificates already in the path are excluded, which prevents cycles.
                Certificate? issuer = candidates.FirstOrDefault(candidate =>
                    !path.Contains(candidate) &&
                    X509Utils.CompareDistinguishedName(candidate.SubjectName, current.IssuerName) &&
                    X509Utils.VerifySignature(current, candidate));
                if (issuer == null)
                {
                    complete = false;
                    return path;
                }
                path.Add(issuer);
                current = issuer;
            }
        }
    }
}
