/*
 * Reads, adds and deletes the CRLs in the Windows store behind an X509Store by calling crypt32
 * with the store's StoreHandle. Enumeration and deletion walk the store with CertEnumCRLsInStore,
 * and ReadEncoded copies the DER bytes out of each native context. Off Windows, enumeration gives
 * an empty list, deletion gives false and adding throws PlatformNotSupportedException. Enumeration
 * and deletion log failures and swallow them, while adding logs them and throws
 * ServiceResultException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Opc.Ua.X509StoreExtensions.Internal;

namespace Opc.Ua.X509StoreExtensions
{
    /// <summary>
    /// Reads and writes the CRLs of a platform certificate store. Only Windows stores hold CRLs;
    /// the calls go to crypt32.
    /// </summary>
    public static class X509StoreCrlExtensions
    {
        private const uint kEncoding = 0x00000001 | 0x00010000; // X509_ASN_ENCODING | PKCS_7_ASN_ENCODING
        /// <summary>
        /// Passed as the add disposition to CertAddEncodedCRLToStore.
        /// </summary>
        private const uint kAddReplaceExisting = 3;
        /// <summary>
        /// AddCrl compares a failed add's last error against these codes only to choose a log call.
        /// </summary>
        private const int kErrorInvalidParameter = 87;
        private const int kErrorAccessDenied = 5;
        private const int kAsn1BadTag = unchecked((int)0x8009310B);
        /// <summary>
        /// After a walk ends, a last error equal to this or to zero is not logged.
        /// </summary>
        private const int kNotFound = unchecked((int)0x80092004);

        /// <summary>
        /// Maps the native context read by Marshal.PtrToStructure with sequential layout, so field
        /// order and types must stay as they are. ReadEncoded uses only CrlEncoded and
        /// CrlEncodedLength.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CrlContext
        {
            public uint CertEncodingType;
            public IntPtr CrlEncoded;
            public uint CrlEncodedLength;
            public IntPtr CrlInfo;
            public IntPtr CertStore;
        }

        /// <summary>
        /// Zero starts the walk, and the previous context passed back continues it. A zero result
        /// ends it.
        /// </summary>
        [DllImport("crypt32.dll", SetLastError = true)]
        private static extern IntPtr CertEnumCRLsInStore(IntPtr certStore, IntPtr previousCrlContext);

        [DllImport("crypt32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CertAddEncodedCRLToStore(IntPtr certStore, uint encodingType, byte[] crlEncoded, uint crlEncodedLength, uint addDisposition, IntPtr crlContext);

        [DllImport("crypt32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CertDeleteCRLFromStore(IntPtr crlContext);

        [DllImport("crypt32.dll", SetLastError = true)]
        private static extern IntPtr CertDuplicateCRLContext(IntPtr crlContext);

        [DllImport("crypt32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool CertFreeCRLContext(IntPtr crlContext);

        /// <summary>
        /// The DER encodings of the CRLs in the store.
        /// </summary>
        public static IReadOnlyList<byte[]> EnumerateCrls(this X509Store store, ILogger logger)
        {
            // Off Windows, an empty list is returned without touching the handle.
            var crls = new List<byte[]>();
            if (!OperatingSystem.IsWindows())
            {
                return crls;
            }
            try
            {
                IntPtr context = IntPtr.Zero;
                while ((context = CertEnumCRLsInStore(store.StoreHandle, context)) != IntPtr.Zero)
                {
                    crls.Add(ReadEncoded(context));
                }
                // Read right after the walk returns zero. SetLastError on the import makes the
                // value available.
                int error = Marshal.GetLastWin32Error();
                if (error != kNotFound && error != 0)
                {
                    logger.X509CrlHelperLogMessage0(error);
                }
            }
            catch (Exception e)
            {
                // Any exception is logged, and the CRLs collected before it are still returned.
                logger.X509CrlHelperLogMessage1(e);
            }
            return crls;
        }

        /// <summary>
        /// Adds a CRL, replacing an existing one of the same issuer.
        /// </summary>
        public static void AddCrl(this X509Store store, byte[] crl, ILogger logger)
        {
            if (!OperatingSystem.IsWindows())
            {
                throw new PlatformNotSupportedException("Only Windows certificate stores hold CRLs.");
            }
            try
            {
                if (!CertAddEncodedCRLToStore(store.StoreHandle, kEncoding, crl, (uint)crl.Length, kAddReplaceExisting, IntPtr.Zero))
                {
                    // Read at once after the failed call, before any other call can change the
                    // last error.
                    int error = Marshal.GetLastWin32Error();
                    // The switch only picks the log call. Every case then throws
                    // BadUnexpectedError with the error number in the message.
                    switch (error)
                    {
                        case kErrorInvalidParameter: logger.X509CrlHelperLogMessage2(error); break;
                        case kAsn1BadTag: logger.X509CrlHelperLogMessage3(error); break;
                        case kErrorAccessDenied: logger.X509CrlHelperLogMessage4(error); break;
                        default: logger.X509CrlHelperLogMessage5(error); break;
                    }
                    throw new ServiceResultException(StatusCodes.BadUnexpectedError, $"The CRL could not be added (error {error}).");
                }
            }
            catch (Exception e) when (e is not ServiceResultException)
            {
                // The filter lets the exception thrown above pass through unwrapped. Any other
                // exception is wrapped with this status.
                logger.X509CrlHelperLogMessage6(e);
                throw new ServiceResultException(StatusCodes.BadUnexpectedError, "The CRL could not be added.", e);
            }
        }

        /// <summary>
        /// Deletes a CRL with the encoding given; false when it is not there.
        /// </summary>
        public static bool DeleteCrl(this X509Store store, byte[] crl, ILogger logger)
        {
            if (!OperatingSystem.IsWindows())
            {
                return false;
            }
            try
            {
                IntPtr context = IntPtr.Zero;
                while ((context = CertEnumCRLsInStore(store.StoreHandle, context)) != IntPtr.Zero)
                {
                    // Compared byte for byte with the encoding given. Only the first exact match
                    // is deleted.
                    if (!ReadEncoded(context).AsSpan().SequenceEqual(crl))
                    {
                        continue;
                    }
                    // Deleting frees the context handed in, so a duplicate is passed and the
                    // enumeration context is freed separately.
                    IntPtr duplicate = CertDuplicateCRLContext(context);
                    CertFreeCRLContext(context);
                    // A failed delete logs the last error and returns false.
                    if (!CertDeleteCRLFromStore(duplicate))
                    {
                        logger.X509CrlHelperLogMessage7(Marshal.GetLastWin32Error());
                        return false;
                    }
                    return true;
                }
                // Reaching here means no CRL matched and the walk ended.
                int error = Marshal.GetLastWin32Error();
                if (error != kNotFound && error != 0)
                {
                    logger.X509CrlHelperLogMessage8(error);
                }
                return false;
            }
            catch (Exception e)
            {
                // An exception also gives false, so callers cannot tell it from a CRL that was not
                // found.
                logger.X509CrlHelperLogMessage9(e);
                return false;
            }
        }

        private static byte[] ReadEncoded(IntPtr context)
        {
            // The bytes are copied into a managed array so they do not depend on the native
            // context once the walk moves on or it is freed.
            CrlContext crl = Marshal.PtrToStructure<CrlContext>(context);
            byte[] encoded = new byte[crl.CrlEncodedLength];
            Marshal.Copy(crl.CrlEncoded, encoded, 0, encoded.Length);
            return encoded;
        }
    }
}
