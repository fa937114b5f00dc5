/*
 * Customizes the SDK's StandardServer: at startup it registers this assembly's encodeable types
 * and assigns fixed ids to the user-token policies. It then handles the session manager's
 * ImpersonateUser event to validate SAML, user-name and X.509 identity tokens. User names are
 * checked against Windows domain, application-directory and machine accounts, and certificates
 * through the server's CertificateValidator. The identity handler stores its failure code in
 * LastfailedStatusCode, which the overridden ActivateSession reads to shape the fault it returns
 * and then resets. Stopping publishes a shutdown status and ends processes that carry the server's
 * product name.
 */
using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Text;
using System.Xml;

using System.DirectoryServices.AccountManagement;

using Opc.Ua;

using UaServerCommon;

using Opc.Ua.Security.Certificates;

using Opc.Ua.Server;

namespace OPC.UA.SOServer
{
    public class UAOPCServer : StandardServer
    {
        /// <summary>
        /// Built for the last IssuedToken policy parsed in CreateUserIdentityValidators and used by
        /// ParseAndVerifySamlToken; null when no such policy loads.
        /// </summary>
        SecurityTokenResolver _TokenResolver;
        SecurityTokenSerializer _TokenSerializer;
        X509CertificateValidator _certificateValidator;

        protected DataAccessNodeManager _dataAccessNodeManager;
        protected SystemEventManager _systemEventManager;

        public DataAccessNodeManager DataAccessNodeManager
        {
            get { return _dataAccessNodeManager; }
            set { this._dataAccessNodeManager = value; }
        }

        /// <summary>
        /// The system event manager.
        /// </summary>
        public SystemEventManager SystemEventManager
        {
            get { return _systemEventManager; }
        }

        /// <summary>
        /// Cleared when the server has started and set by ServerStop after OnServerStopping
        /// returns.
        /// </summary>
        public bool _serverStooped;

        /// <summary>
        /// Failure code left by SessionManager_ImpersonateUser for ActivateSession's error path;
        /// one field shared by all sessions, reset to Good each time ActivateSession handles an
        /// exception.
        /// </summary>
        Opc.Ua.StatusCode LastfailedStatusCode = StatusCodes.Good;
        #region Constructors

        /// <summary>
        /// Initializes the serve instance.
        /// </summary>
        public UAOPCServer()
        {
        }
        #endregion


        private void GcCollect()
        {
        }

         
        /// <summary>
        /// The application specific event handler.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        protected override void OnServerStarting(ApplicationConfiguration configuration)
        {
            Utils.Trace("The server is starting.");
            Console.WriteLine("The server is starting...");
            base.OnServerStarting(configuration);

            // It is up to the application to decide how to validate user identity tokens.
            // This function creates validator for X509 identity tokens.

            base.MessageContext.Factory.AddEncodeableTypes(Assembly.GetExecutingAssembly());
            // Registering this assembly's encodeable types first lets the message context decode
            // its custom structures; the validators then rewrite policy ids in the configuration
            // passed in.
            CreateUserIdentityValidators(configuration);
        }

        /// <summary>
        /// Called after the server has been started.
        /// </summary>
        protected override void OnServerStarted(IServerInternal server)
        {

            base.OnServerStarted(server);
            Console.WriteLine("Server started...");
   

            // The impersonation handler is attached here, after the base start, and every identity
            // check during ActivateSession goes through it.
            _serverStooped = false;
            // request notifications when the user identity is changed.
            server.SessionManager.ImpersonateUser += new ImpersonateEventHandler(SessionManager_ImpersonateUser);

        }

        #region Overridden Methods
        public override ResponseHeader ActivateSession(
            RequestHeader requestHeader,
            SignatureData clientSignature,
            SignedSoftwareCertificateCollection clientSoftwareCertificates,
            StringCollection localeIds,
            ExtensionObject userIdentityToken,
            SignatureData userTokenSignature,
            out byte[] serverNonce,
            out StatusCodeCollection results,
            out DiagnosticInfoCollection diagnosticInfos)
        {
            // Out values are set first so they are defined even when the base call throws.
            serverNonce = null;
            results = null;
            diagnosticInfos = null;
            ResponseHeader responseHeader = null;
            try
            {
                // Identity rejections set by SessionManager_ImpersonateUser surface from this call
                // as exceptions.
                responseHeader = base.ActivateSession(requestHeader, clientSignature, clientSoftwareCertificates, localeIds, userIdentityToken, userTokenSignature, out serverNonce, out results,out diagnosticInfos);
            }
            catch(Exception ex)
            {
                if (responseHeader == null)
                {
                    responseHeader = new ResponseHeader();
                    responseHeader.RequestHandle = requestHeader.RequestHandle;
                }

                // The exception text must match exactly and is reported as
                // BadSecurityChecksFailed.
                if (ex.Message == "BadApplicationSignatureInvalid")
                {
                    responseHeader.ServiceResult = StatusCodes.BadSecurityChecksFailed;
                }
                else if (LastfailedStatusCode != StatusCodes.Good)
                {
                    // A code recorded by the identity handler, such as BadUserAccessDenied,
                    // replaces the exception's own code and is added to results when the base
                    // produced a collection.
                    responseHeader.ServiceResult = LastfailedStatusCode;
                    if (results != null)
                    {
                        results.Add(responseHeader.ServiceResult);
                    }
                }
                else
                {
                    // Otherwise the status is derived from the exception itself.
                    ServiceResult error = ServiceResult.Create(ex, new TranslationInfo(), 0);
                    responseHeader.ServiceResult = error.StatusCode;
                }
                // Reset so a later, unrelated failure does not report this code.
                LastfailedStatusCode = StatusCodes.Good;
            }
            return responseHeader;
        }
        /// <summary>
        /// stop the serever
        /// </summary>
        public void ServerStop()
        {
            // The stopping sequence runs before the flag is set.
            this.OnServerStopping();
            this._serverStooped = true;
        }

        public override void OnServerStopping()
        {
            Console.WriteLine("The Server is stopping.");

            try
            {

                // Shutdown reason and a 10-second countdown are published in the server status
                // before the state changes to Shutdown.
                ServerInternal.Status.Value.ShutdownReason = "Server Shutdown by Administrator.";
                ServerInternal.Status.Value.SecondsTillShutdown = 10;
                ServerInternal.CurrentState = ServerInternal.Status.Value.State;
                this.SetServerState(ServerState.Shutdown);

                Shutdown(null);
            }
            catch (Exception)
            { }
        }

        void Shutdown(object state)
        {

            // The base stop runs before any process is ended.
            base.OnServerStopping();
            try
            {
                // Every process with the product name is ended, including this one when it runs
                // under that name; failures are ignored.
                Process[] p = System.Diagnostics.Process.GetProcessesByName("MongoDB OPCUA Server");
                
                if (p != null)
                {
                    foreach (Process p1 in p)
                    {
                        p1.Kill();
                        p1.Dispose();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates the node managers for the server.
        /// </summary>
        /// <remarks>
        /// This method allows the sub-class create any additional node managers which it uses. The SDK
        /// always creates a CoreNodeManager which handles the built-in nodes defined by the specification.
        /// Any additional NodeManagers are expected to handle application specific nodes.
        /// </remarks>
        protected override MasterNodeManager CreateMasterNodeManager(IServerInternal server, ApplicationConfiguration configuration)
        {
            // The list stays empty, so the master node manager gets no additional node managers
            // from this class.
            List<INodeManager> nodeManagers = new List<INodeManager>();
           
            try
            {
            }
            catch (Exception ex)
            {
                Debug.Assert(true, ex.Message);
            }
            // create master node manager.
            return new MasterNodeManager(server, configuration, null, nodeManagers.ToArray());
        }


        public override ResponseHeader Call(RequestHeader requestHeader, CallMethodRequestCollection methodsToCall, out CallMethodResultCollection results, out DiagnosticInfoCollection diagnosticInfos)
        {
            results  = null;
            diagnosticInfos = new DiagnosticInfoCollection();
            // The base call fills results and diagnosticInfos, replacing the values set above.
            ResponseHeader response = base.Call(requestHeader, methodsToCall, out results, out diagnosticInfos);
        
            // The service-level result is always reported as Good; per-method status codes in
            // results are left as the base produced them.
            response.ServiceResult = StatusCodes.Good;
            response.ServiceDiagnostics = new DiagnosticInfo();
            response.ServiceDiagnostics.InnerStatusCode = StatusCodes.Good;
                  
            return response;
        }



        public override ResponseHeader SetTriggering(RequestHeader requestHeader, uint subscriptionId, uint triggeringItemId, UInt32Collection linksToAdd, UInt32Collection linksToRemove, out StatusCodeCollection addResults, out DiagnosticInfoCollection addDiagnosticInfos, out StatusCodeCollection removeResults, out DiagnosticInfoCollection removeDiagnosticInfos)
        {

            ResponseHeader response = null;
            addResults = null;
            addDiagnosticInfos = null;
            removeResults = null;
            removeDiagnosticInfos = null;
            
            try
            {
                // Exceptions from the base become a response header instead of a fault.
                response = base.SetTriggering(
                   requestHeader,
                   subscriptionId,
                  triggeringItemId,
               linksToAdd,
               linksToRemove,
               out addResults,
               out addDiagnosticInfos,
               out removeResults,
               out removeDiagnosticInfos);

            }
            catch (Exception e)
            {

                response = new ResponseHeader();
                response.RequestHandle = requestHeader.RequestHandle;
                // The status code is taken from the exception.
                ServiceResult error = ServiceResult.Create(e, new TranslationInfo(), 0);
                response.ServiceResult = error.StatusCode;
            }
            return response;
        }

        protected override ServerProperties LoadServerProperties()
        {
            // ProductName is the subject name OPCServer searches for and the process name Shutdown
            // ends; version and build data come from the assembly.
            ServerProperties properties = new ServerProperties();

            properties.ManufacturerName = "Northwind Automation";
            properties.ProductName = "MongoDB OPCUA Server";
            properties.ProductUri = "http://product.example";
            properties.SoftwareVersion = Utils.GetAssemblySoftwareVersion();
            properties.BuildNumber = Utils.GetAssemblyBuildNumber();
            properties.BuildDate = Utils.GetAssemblyTimestamp();

            return properties;
        }

        protected override void OnNodeManagerStarted(IServerInternal server)
        {
            Console.WriteLine("The NodeManagers have started.");
  
            base.OnNodeManagerStarted(server);

        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Creates the validators for the user identity tokens.
        /// </summary>
        private void CreateUserIdentityValidators(ApplicationConfiguration configuration)
        {
            // Policy ids are rewritten in place, so the configuration advertises the changed ids.
            for (int ii = 0; ii < configuration.ServerConfiguration.UserTokenPolicies.Count; ii++)
            {
                UserTokenPolicy policy = configuration.ServerConfiguration.UserTokenPolicies[ii];

                // set the default policy id based on the token type.
                if (policy.TokenType == UserTokenType.Certificate)
                {
                    // Certificate, UserName and Anonymous policies get the fixed ids "2", "1" and
                    // "0"; IssuedToken and other types keep their configured id.
                    policy.PolicyId = "2";
                }

                if (policy.TokenType == UserTokenType.UserName)
                {
                    policy.PolicyId = "1";
                }

                if (policy.TokenType == UserTokenType.Anonymous)
                {
                    policy.PolicyId = "0";
                }

                // skip disabled policies.
                if (String.IsNullOrEmpty(policy.PolicyId))
                {
                    // Only types without a fixed id can reach this with an empty id.
                    continue;
                }

                if (policy.TokenType == UserTokenType.IssuedToken)
                {

                    // load the issed token manager.

                    XmlQualifiedName qname = new XmlQualifiedName(policy.PolicyId, Namespaces.OpcUa);

                    // The issuer certificate is read from a configuration extension keyed by the
                    // policy id in the OPC UA namespace; a missing one is traced and skipped.
                    CertificateIdentifier issuer = configuration.ParseExtension<CertificateIdentifier>(qname);

                    if (issuer == null)
                    {
                        Utils.Trace(Utils.TraceMasks.Error, "Could not load CertificateIdentifier for UserTokenPolicy {0}", policy.PolicyId);
                        continue;
                    }

                    // Each issued-token policy overwrites these fields, so the last one parsed
                    // wins.
                    this._TokenResolver = this.CreateSecurityTokenResolver(issuer);
                    this._TokenSerializer = WSSecurityTokenSerializer.DefaultInstance;
               
                }

                

                if (policy.TokenType == UserTokenType.Certificate)
                {
                    XmlQualifiedName qname = new XmlQualifiedName(policy.PolicyId, Namespaces.OpcUa);


                    // For certificate policies the trust list is only parsed, and an error is
                    // traced when it cannot be loaded.
                    CertificateTrustList issuers = configuration.ParseExtension<CertificateTrustList>(qname);

                    if (issuers == null)
                    {
                        Utils.Trace(Utils.TraceMasks.Error, "Could not load CertificateTrustList for UserTokenPolicy {0}", policy.PolicyId);
                        continue;
                    }

                }

            }
        }
        /// <summary>
        /// Handles impersonation.
        /// </summary>
        void SessionManager_ImpersonateUser(Session session, ImpersonateEventArgs args)
        {
            // check for a WS-Security user name token.
            IssuedIdentityToken issuedToken = args.NewIdentity as IssuedIdentityToken;

            if (issuedToken != null)
            {
                // A bad SAML token throws BadIdentityTokenRejected out of the handler; a good one
                // falls through to the session certificate check at the end.
                SecurityToken token = this.ParseAndVerifySamlToken(issuedToken.DecryptedTokenData);
                // set AuthenticatedUser role for accepted SAML tokens
                
                args.Identity = new UserIdentity(token);
                
                Utils.Trace("SAML Token Accepted: {0}", args.Identity.DisplayName);
            }

            // check for WS-I Username Token Profile.
            UserNameIdentityToken userNameToken = args.NewIdentity as UserNameIdentityToken;

            if (userNameToken != null)
            {
                // Checks run in order: missing name and blank password, blank encryption
                // algorithm, both blank, empty password, then either blank, the "n/a" pair,
                // Windows credentials and the client certificate.
                if (userNameToken.UserName==null && String.IsNullOrWhiteSpace(userNameToken.DecryptedPassword))
                {
                    LastfailedStatusCode = Opc.Ua.StatusCodes.BadIdentityTokenInvalid;
                    args.IdentityValidationError = new ServiceResult(StatusCodes.BadIdentityTokenInvalid);
                }
                else if (String.IsNullOrWhiteSpace(userNameToken.EncryptionAlgorithm))
                {
                    // A token without an encryption algorithm is refused, so plain-text passwords
                    // are never accepted.
                    LastfailedStatusCode = Opc.Ua.StatusCodes.BadIdentityTokenInvalid;
                    args.IdentityValidationError = new ServiceResult(StatusCodes.BadIdentityTokenInvalid);
                }
                else if (string.IsNullOrWhiteSpace(userNameToken.UserName) && string.IsNullOrWhiteSpace(userNameToken.DecryptedPassword))
                {
                    LastfailedStatusCode = Opc.Ua.StatusCodes.BadIdentityTokenInvalid;
                    args.IdentityValidationError = new ServiceResult(StatusCodes.BadIdentityTokenInvalid);
                    
                }
                else
                {
                    // VerifyPassword only rejects an empty password.
                    bool verified = VerifyPassword(userNameToken.UserName, userNameToken.DecryptedPassword);

                    if (verified == false)
                    {
                        LastfailedStatusCode = Opc.Ua.StatusCodes.BadIdentityTokenRejected;
                        args.IdentityValidationError = new ServiceResult(StatusCodes.BadIdentityTokenRejected);
                    }
                    else
                    {
                        // A user name "" with password "x" passes the earlier checks and is denied
                        // here.
                        if (string.IsNullOrWhiteSpace(userNameToken.UserName) || string.IsNullOrWhiteSpace(userNameToken.DecryptedPassword))
                        {
                            LastfailedStatusCode = Opc.Ua.StatusCodes.BadUserAccessDenied;
                            args.IdentityValidationError = new ServiceResult(StatusCodes.BadUserAccessDenied);
                            return;
                        }
                        if (!string.IsNullOrWhiteSpace(userNameToken.UserName) && !string.IsNullOrWhiteSpace(userNameToken.DecryptedPassword))
                        {
                            // The user name compares case-insensitively, so "N/A" matches, but the
                            // password must be exactly "n/a".
                            if (userNameToken.UserName.ToLower() == "n/a" && userNameToken.DecryptedPassword == "n/a")
                            {
                                LastfailedStatusCode = Opc.Ua.StatusCodes.BadUserAccessDenied;
                                args.IdentityValidationError = new ServiceResult(StatusCodes.BadUserAccessDenied);
                                return;
                            }
                   
                            bool isValidPriciple = false;
                            
                            
                            // Tries domain, application-directory and machine accounts in turn.
                            if(ValidateUserPriciple(userNameToken.UserName,userNameToken.DecryptedPassword))
                            {
                                isValidPriciple = true;
                            }
                            if (isValidPriciple == false)
                            {
                                LastfailedStatusCode = Opc.Ua.StatusCodes.BadUserAccessDenied;
                                args.IdentityValidationError = new ServiceResult(StatusCodes.BadUserAccessDenied);
                                return;
                            }
                        }
                        // verify that the specified client certificate is trusted.
                        if (session.ClientCertificate != null)
                        {
                            // Even with valid credentials, an untrusted client application
                            // certificate rejects the identity.
                            ServiceResult result = VerifyCertificate(session.ClientCertificate);

                            if (!StatusCode.IsGood(result.StatusCode))
                            {
                                LastfailedStatusCode = result.StatusCode;
                                args.IdentityValidationError = new ServiceResult(result.StatusCode);
                                return;
                            }
                        }

                        // Identity is set only after every check has passed.
                        args.Identity = new UserIdentity(userNameToken);
                        Utils.Trace("UserName Token Accepted: {0}", args.Identity.DisplayName);
                    }
                }
            }
            else
            {
                // check for x509 user token.
                X509IdentityToken x509Token = args.NewIdentity as X509IdentityToken;
                // Handled only when the token carries raw data but no parsed certificate; other
                // X.509 tokens fall through to the final check without an identity being set.
                if (x509Token != null)
                {
                    // check if the anonymous certificate is used.
                    if (x509Token.Certificate == null && x509Token.CertificateData != null)
                    {
                        X509Certificate2 clientCertificate = new X509Certificate2();
                        clientCertificate.Import(x509Token.CertificateData);

                        if (session.ClientCertificate != null)
                        {
                            // A user certificate identical to the client application certificate
                            // is refused; LastfailedStatusCode is left unchanged on this path.
                            if (session.ClientCertificate.Thumbprint == clientCertificate.Thumbprint)
                            {
                                args.IdentityValidationError = new ServiceResult(StatusCodes.BadSecurityChecksFailed);
                                return;
                            }
                        }

                        x509Token.Certificate = clientCertificate;

                        if (x509Token.Certificate != null)
                        {
                            ServiceResult result = VerifyCertificate(x509Token.Certificate);
                            
                            if (!StatusCode.IsGood(result.StatusCode))
                            {
                                LastfailedStatusCode = result.StatusCode;
                                args.IdentityValidationError = result;
                                return;
                            }

                            // For "urn:host:App" the first colon is at index 3, giving "host:App";
                            // without a colon IndexOf returns -1 and the whole URI is used.
                            int index = session.SessionDiagnostics.ClientDescription.ApplicationUri.IndexOf(":");
                            string clientIPString = session.SessionDiagnostics.ClientDescription.ApplicationUri.Substring((index + 1));

                            X509Certificate2 x509certClient = this.CertificateValidator.GetClientApplicationCertificate( clientIPString);
                            if (x509certClient != null)
                            {
                                // A user certificate from the same issuer as the client's
                                // application certificate is refused.
                                if (x509certClient.Issuer == clientCertificate.Issuer)
                                {
                                    result = new ServiceResult(StatusCodes.BadIdentityTokenInvalid);
                                    args.IdentityValidationError = result;
                                    return;

                                }
                            }

                            // Success returns here and skips the session certificate check below.
                            args.Identity = new UserIdentity(x509Token);
                            Utils.Trace("X509 Token Accepted: {0}", args.Identity.DisplayName);
                            return;
                        }
                    }

                }

                // all other cases
                if (session.ClientCertificate != null)
                {                        
                    // Anonymous and SAML tokens and unhandled X.509 tokens end here; this only
                    // verifies the session certificate and never sets args.Identity.
                    ServiceResult result = VerifyCertificate(session.ClientCertificate);

                    if (!StatusCode.IsGood(result.StatusCode))
                    {
                        LastfailedStatusCode = result.StatusCode;
                        args.IdentityValidationError = result;
                    }
                   

                }
            }
        }

        private bool ValidateUserPriciple(string username,string password)
        {

            string domain = String.Empty;
            string user = String.Empty;
            string pwd = password;

            // "CORP\alice" gives domain "CORP" and user "alice"; a name without a backslash leaves
            // the domain empty.
            string[] users = username.Split(new char[] { '\\' });
            if (users.Count() > 1)
            {
                domain = users[0];
                user = users[1];
            }
            else
            {
                user = username;
            }
            bool isValidLogin =false; 
            // The domain part is used only for the Domain context; the other contexts validate the
            // bare user name.
            if (Authenticate(domain, user, pwd, ContextType.Domain))
                isValidLogin = true;
            else if (Authenticate(domain, user, pwd, ContextType.ApplicationDirectory))
                isValidLogin = true;
            else if (Authenticate(domain, user, pwd, ContextType.Machine))
                isValidLogin = true;
            
            
            return isValidLogin;
        }


        private bool Authenticate(string domainName, string userName, string password, ContextType contextType)
        {
            try
            {
                if (contextType == ContextType.Domain)
                {
                    // An empty domain name makes the context use the machine's current domain.
                    using (PrincipalContext pc = string.IsNullOrWhiteSpace(domainName) ? new PrincipalContext(ContextType.Domain) : new PrincipalContext(ContextType.Domain, domainName))
                    {
                        bool isValid = pc.ValidateCredentials(userName, password, ContextOptions.Negotiate);
                        if (!isValid)
                            return false;
                        else
                            return true;
                    }

                }
                else if ((contextType == ContextType.Machine) || (contextType == ContextType.ApplicationDirectory))
                {
                    using (PrincipalContext pc = new PrincipalContext(contextType))
                    {
                        bool isValid = pc.ValidateCredentials(userName, password, ContextOptions.Negotiate);
                        if (!isValid)
                            return false;
                        else
                            return true;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as an unreachable domain, counts as invalid credentials so the
                // next context can be tried.
                return false;
            }

            return false;
        }

        /// <summary>
        /// Validates the password for a username token.
        /// </summary>
        public bool VerifyPassword(string userName, string password)
        {
            // special case for 'anonymous' user.
            if (String.IsNullOrEmpty(password))
            {
                TranslationInfo info = new TranslationInfo(
                    "InvalidPassword",
                    "en-US",
                    "Specified password is not valid for user '{0}'.",
                    userName);

                // A null or empty password fails; any other password passes, and real credential
                // checks happen in ValidateUserPriciple.
                return false;
            }

            return true;
        }
        /// <summary>
        /// Creates a security token resolver.
        /// </summary>
        /// <param name="issuerCertificate">The issuer certificate.</param>

        private SecurityTokenResolver CreateSecurityTokenResolver(CertificateIdentifier issuerCertificate)
        {
            if (issuerCertificate == null)
            {
                throw new ArgumentNullException("issuerCertificate");
            }

            // Find(false) looks the certificate up without requiring its private key; not finding
            // it raises BadCertificateInvalid.
            X509Certificate2 issuedSignedCertificate = issuerCertificate.Find(false);

            if (issuedSignedCertificate == null)
            {
                throw ServiceResultException.Create(
                        StatusCodes.BadCertificateInvalid,
                        "Could not find issuer certificate: {0}",
                        issuerCertificate);
            }

            List<SecurityToken> tokens = new List<SecurityToken>();
            tokens.Add(new X509SecurityToken(issuedSignedCertificate));

            // The resolver holds only the issuer's token, so SAML signatures resolve against that
            // one certificate.
            SecurityTokenResolver resolver = SecurityTokenResolver.CreateDefaultSecurityTokenResolver(
                        new ReadOnlyCollection<SecurityToken>(tokens),
                        false);

        
            return resolver;
        }

        /// <summary>
        /// Verifies the specified client certificate.
        /// </summary>
        private ServiceResult VerifyCertificate(X509Certificate2 certificate)
        {
            // Starts as Good and never throws; failures are returned as a result.
            var result = new ServiceResult(StatusCodes.Good);

            try
            {
                // Validation failure is signalled by an exception from CertValidate.
                CertificateValidator.CertValidate(certificate);

            }
            catch (ServiceResultException se)
            {
                // A service exception keeps its own status code.
                result = new ServiceResult(se.StatusCode);

            }
            catch (Exception e)
            {
                // Other exceptions give BadIdentityTokenRejected for a null certificate and
                // BadSecurityChecksFailed otherwise.
                if (certificate == null)
                {
                    result = new ServiceResult(e,StatusCodes.BadIdentityTokenRejected);
                    return result;
                }
                TranslationInfo info = new TranslationInfo(
                       "InvalidCertificate",
                       "en-US",
                       "'{0}' is not a trusted user certificate.",
                       certificate.Subject);

                result = new ServiceResult(e, StatusCodes.BadSecurityChecksFailed);

            }

            return result;
        }

        /// <summary>
        /// Parses and verifies a SAML token.
        /// </summary>
        private SecurityToken ParseAndVerifySamlToken(byte[] tokenData)
        {
            XmlDocument document = new XmlDocument();
            // A null resolver stops the document from loading external resources while the token
            // is parsed.
            document.XmlResolver = null;
            XmlNodeReader nodeReader = null;

            try
            {
                // Token bytes are read as UTF-8 and trimmed before parsing.
                string xml = new System.Text.UTF8Encoding().GetString(tokenData);

                document.InnerXml = xml.Trim();

                // Only SAML 1.0 assertions are accepted; the BadNotSupported thrown here is caught
                // below and rethrown as BadIdentityTokenRejected.
                if (document.DocumentElement.NamespaceURI != "urn:oasis:names:tc:SAML:1.0:assertion")
                {
                    throw new ServiceResultException(Opc.Ua.StatusCodes.BadNotSupported);
                }

                nodeReader = new XmlNodeReader(document.DocumentElement);

                // Signature checks use the serializer and resolver prepared in
                // CreateUserIdentityValidators.
                SecurityToken token = new SamlSerializer().ReadToken(nodeReader, _TokenSerializer, _TokenResolver);

                return token;
            }
            catch (Exception e)
            {
                TranslationInfo info = new TranslationInfo(
                    "InvalidSamlToken",
                    "en-US",
                    "'{0}' is not a valid SAML token.",
                    document.DocumentElement != null ? document.DocumentElement.LocalName : null);

                // Every failure, parsing or verification, leaves as BadIdentityTokenRejected with
                // the original exception inside.
                throw new ServiceResultException(new ServiceResult(e, Opc.Ua.StatusCodes.BadIdentityTokenRejected,
                    "InvalidSamlToken", "http://opcfoundation.org/UA/Sample/", new LocalizedText(info)));
            }
            finally
            {
                // The reader is closed on success and on failure.
                if (nodeReader != null)
                {
                    nodeReader.Close();
                }
            }
        }
        #endregion
    }
}
