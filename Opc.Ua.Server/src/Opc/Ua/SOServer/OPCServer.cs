/*
 * Bootstraps the OPC UA server application: InitializeInstance creates an ApplicationInstance,
 * reads the server's XML configuration file from an OPC subfolder beside the assembly, and loads
 * the SDK configuration. It also makes sure an application certificate exists, then exchanges
 * certificates with the local discovery server through folders on disk. The server's own
 * certificate, found by subject name in its trusted store, is written into the discovery server's
 * trusted folder. The discovery server's certificate file is copied back into the server's trusted
 * store. Any exception that escapes these steps makes initialization report false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Opc.Ua.Configuration;
using System.Diagnostics;
using System.Xml.Linq;

using OPC.UA.SOServer;
using System.ServiceModel;
using UaServerCommon;
using Opc.Ua;

using System.Configuration;

namespace OPC.UA.SOServer
{
    public class OPCServer : IOPCService
    {
        /// <summary>
        /// Created by InitializeOPCUAInstance and null until InitializeInstance has run.
        /// </summary>
        private ApplicationInstance _application;

        public ApplicationInstance ApplicationInstance
        {
            get { return _application; }
        }
        /// <summary>
        /// Parsed copy of the server configuration file read during initialization; the SDK
        /// configuration itself is loaded by section name, not from this document.
        /// </summary>
        public XmlDocument OpcuaConfigXml { get; set; }

        /// <summary>
        /// Full path of the configuration file, set during initialization.
        /// </summary>
        private string serverConfigPath { get; set; }

        /// <summary>
        /// Initializes the  opc ua instance of opc.
        /// </summary>
        private bool InitializeOPCUAInstance()
        {
            // load the application configuration
            string DirPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            // The code base is a URI, so its directory comes back with a scheme prefix:
            // "file:\C:\app" becomes "C:\app".
            if(DirPath.Contains("file:\\"))
            {
                DirPath = DirPath.Replace("file:\\", "");
            }

            _application = new ApplicationInstance();
            _application.ApplicationType = ApplicationType.Server;

            // LoadApplicationConfiguration finds the SDK settings by this section name, so it must
            // be set before that call.
            this._application.ConfigSectionName = "OPC.UA.SOServer";
            #region Load Opcua configuration file

            try
            {
                if (DirPath.Contains("file:\\"))
                {
                    DirPath = DirPath.Replace("file:\\", "");
                }

                // For the directory "C:\app" this gives "C:\app\OPC\OPC.UA.ACServerConfig.xml".
                serverConfigPath = DirPath + "\\OPC\\OPC.UA.ACServerConfig.xml";
                if (string.IsNullOrEmpty(serverConfigPath))
                    return false;

                OpcuaConfigXml =  new XmlDocument();
                // A missing or malformed file throws here and lands in the catch, so
                // initialization returns false.
                OpcuaConfigXml.LoadXml(XDocument.Load(serverConfigPath).ToString());

                Console.WriteLine("Updating base address information");
                _application.LoadApplicationConfiguration(false);

                // check the application certificate.
                _application.CheckApplicationInstanceCertificate(false, 2048);

                Console.WriteLine("Application instance loaded and generated the certificate successfully");
                // Runs only after the certificate check succeeds; exceptions from the trust-list
                // copy are not caught inside the exchange, so they also end here and make
                // initialization fail.
                ExchangeCertificateLDS();
                Console.WriteLine("Exchange certificate to LDS done");
            }
            catch (Exception ex)
            {
                // Debug builds show an assertion with the message; every build returns false.
                Debug.Assert(false, ex.Message);
                return false;
            }
            #endregion

            return true;
        }

        private void ExchangeCertificateLDS()
        {
            // Null when no certificate in the trusted store matches the server's subject name.
            X509Certificate2 x509 = GetLocalCertificate();

            // Trusted-certificate folder of the local discovery server under the common
            // application data folder.
            String filePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\OPC Foundation\\UA\\Discovery\\pki\\trusted\\certs";

            try
            {
                // The file is named after the thumbprint and holds the DER encoding; any failure,
                // including a null certificate, is swallowed so the trust-list copy still runs.
                File.WriteAllBytes(Path.Combine(filePath, x509.Thumbprint + ".der"), x509.Export(X509ContentType.Cert));
            }
            catch (Exception)
            {
               
            }

            // Runs whether or not the write succeeded.
            this.CopyLDSToServerTrustList();
        }

        /// <summary>
        /// Copy LDS der to ServerTrustlist
        /// </summary>
        private void CopyLDSToServerTrustList()
        {
            // Only a file with exactly this name is copied.
            string certificateFileName = "ualdscert.der";

            // The setting is appended directly to the common application data path, so it must
            // begin with a backslash, for example "\X\certs".
            string ownCertificatePath = ConfigurationManager.AppSettings["DiscoveryOwnCertificatePath"];
            if (string.IsNullOrWhiteSpace(ownCertificatePath))
            {
                ownCertificatePath = "\\OPC Foundation\\UA\\pki\\own\\certs";
            }
            
            string OwnCertificateFolder1 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ownCertificatePath;

            string TrustedCertificateStore = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +"\\MongoDB OPCUA Server\\CertificateStores\\TrustedCertificates\\certs";
            // If the configured or default folder is missing, the discovery server's own-certs
            // folder is used instead.
            if (!Directory.Exists(OwnCertificateFolder1))
            {
                ownCertificatePath = "\\OPC Foundation\\UA\\Discovery\\pki\\own\\certs";
                OwnCertificateFolder1 = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ownCertificatePath;
            }

            string OwnCertificatePath = Path.Combine(OwnCertificateFolder1, certificateFileName);
            string TrustedCertificatePath = Path.Combine(TrustedCertificateStore, certificateFileName);

            // When neither folder exists nothing is copied and no error is raised.
            if (Directory.Exists(OwnCertificateFolder1))
            {
                string[] localCertificates = Directory.GetFiles(OwnCertificateFolder1);

                foreach (string CertificateFile in localCertificates)
                {
                    certificateFileName = Path.GetFileName(CertificateFile);

                    // The name match is case-sensitive; the first match overwrites any existing
                    // copy, and a missing destination folder makes File.Copy throw to the caller.
                    if (certificateFileName == "ualdscert.der")
                    {
                        TrustedCertificatePath = Path.Combine(TrustedCertificateStore, certificateFileName);
                        File.Copy(CertificateFile, TrustedCertificatePath, true);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// retrun own opc certificate 
        /// </summary>
        private X509Certificate2 GetLocalCertificate()
        {
            
            // The same trusted store that CopyLDSToServerTrustList writes into.
            string TrustedCertificateFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +"\\MongoDB OPCUA Server\\CertificateStores\\TrustedCertificates\\certs";

            if (Directory.Exists(TrustedCertificateFolder))
            {
                
                List<String> certificates = Directory.GetFiles(TrustedCertificateFolder).ToList();
                
                foreach (string certificateFile in certificates)
                {
                    try
                    {
                        X509Certificate2 x509 = new X509Certificate2(certificateFile);

                        string[] subjectNameArr = x509.Subject.Split(new Char[] { ',' });
                        // A subject "CN=Name, O=Org" splits into "CN=Name" and " O=Org", and
                        // removing the first three characters leaves "Name".
                        string subjectName = subjectNameArr[0].Remove(0, 3);

                        // The expected name equals the ProductName that UAOPCServer reports.
                        if (subjectName == "MongoDB OPCUA Server")
                        {
                            return x509;
                        }

                        

                    }
                    catch (Exception ex)
                    {
                        // One unreadable file ends the whole search with null instead of skipping
                        // to the next file.
                        Debug.Assert(false, ex.Message);
                        return null;   
                    }

                }
            }     
            return null;
        }

        /// <summary>
        /// Entry point for IOPCService callers; false means configuration or certificate setup
        /// failed.
        /// </summary>
        public bool InitializeInstance()
        {
            return InitializeOPCUAInstance();
        }
    }
}
