#nullable enable
#pragma warning disable CS8625, CS0419, CA1510, CA1813
namespace Opc.Ua.Gds
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Opc.Ua;
    using Opc.Ua.Gds;

    /// <summary>
    /// A typed proxy for a DirectoryType.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Opc.Ua.SourceGeneration.Core", "2.0.0+03d99f3e0df6c04ee6d4a51fed961af59a289e52")]
    public class DirectoryTypeClient : FolderTypeClient
    {
        #region Constructors
        public DirectoryTypeClient(Opc.Ua.ISessionClient session, Opc.Ua.NodeId objectId, Opc.Ua.ITelemetryContext telemetry) : 
                base(session, objectId, telemetry)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Invokes the FindApplications method.
        /// </summary>
        /// <param name="applicationUri">The application URI.</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask<Opc.Ua.ArrayOf<Opc.Ua.Gds.ApplicationRecordDataType>> FindApplicationsAsync(
            string applicationUri,
            CancellationToken ct = default)
        {
            Opc.Ua.ArrayOf<Opc.Ua.Variant> outputArguments = await this.CallMethodAsync(
                Opc.Ua.ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.DirectoryType_FindApplications, ((IClientBase)this.Session).MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "FindApplications",
                ct,
                new Opc.Ua.Variant[] { Opc.Ua.Variant.From(applicationUri) }).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'FindApplications' returned fewer output arguments than expected.");
            }

            var result0 = default(Opc.Ua.ArrayOf<Opc.Ua.Gds.ApplicationRecordDataType>);
            if (!outputArguments[0].IsNull && !outputArguments[0].TryGetValue(out result0, ((IClientBase)this.Session).MessageContext))
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'FindApplications' returned an unexpected value for output 'Applications'.");
            }

            return result0;
        }

        /// <summary>
        /// Invokes the GetApplication method.
        /// </summary>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask<Opc.Ua.Gds.ApplicationRecordDataType> GetApplicationAsync(
            Opc.Ua.NodeId applicationId,
            CancellationToken ct = default)
        {
            Opc.Ua.ArrayOf<Opc.Ua.Variant> outputArguments = await this.CallMethodAsync(
                Opc.Ua.ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.DirectoryType_GetApplication, ((IClientBase)this.Session).MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "GetApplication",
                ct,
                new Opc.Ua.Variant[] { Opc.Ua.Variant.From(applicationId) }).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'GetApplication' returned fewer output arguments than expected.");
            }

            var result0 = default(Opc.Ua.Gds.ApplicationRecordDataType);
            if (!outputArguments[0].IsNull && !outputArguments[0].TryGetValue<Opc.Ua.Gds.ApplicationRecordDataType>(out result0, ((IClientBase)this.Session).MessageContext))
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'GetApplication' returned an unexpected value for output 'Application'.");
            }

            return result0;
        }

        /// <summary>
        /// Invokes the QueryApplications method.
        /// </summary>
        /// <param name="startingRecordId">The starting record identifier.</param>
        /// <param name="maxRecordsToReturn">The maximum records to return.</param>
        /// <param name="applicationName">Name of the application.</param>
        /// <param name="applicationUri">The application URI.</param>
        /// <param name="applicationType">Type of the application.</param>
        /// <param name="productUri">The product URI.</param>
        /// <param name="capabilities">The capabilities.</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask<(Opc.Ua.DateTimeUtc lastCounterResetTime, uint nextRecordId, Opc.Ua.ArrayOf<ApplicationDescription> applications)> QueryApplicationsAsync(
            uint startingRecordId,
            uint maxRecordsToReturn,
            string applicationName,
            string applicationUri,
            uint applicationType,
            string productUri,
            Opc.Ua.ArrayOf<string> capabilities,
            CancellationToken ct = default)
        {
            Opc.Ua.ArrayOf<Opc.Ua.Variant> outputArguments = await this.CallMethodAsync(
                Opc.Ua.ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.DirectoryType_QueryApplications, ((IClientBase)this.Session).MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "QueryApplications",
                ct,
                new Opc.Ua.Variant[]
                {
                    Opc.Ua.Variant.From(startingRecordId),
                    Opc.Ua.Variant.From(maxRecordsToReturn),
                    Opc.Ua.Variant.From(applicationName),
                    Opc.Ua.Variant.From(applicationUri),
                    Opc.Ua.Variant.From(applicationType),
                    Opc.Ua.Variant.From(productUri),
                    Opc.Ua.Variant.From(capabilities)
                }).ConfigureAwait(false);

            if (outputArguments.Count < 3)
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'QueryApplications' returned fewer output arguments than expected.");
            }

            var result0 = default(Opc.Ua.DateTimeUtc);
            if (!outputArguments[0].IsNull && !outputArguments[0].TryGetValue(out result0))
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'QueryApplications' returned an unexpected value for output 'LastCounterResetTime'.");
            }

            var result1 = default(uint);
            if (!outputArguments[1].IsNull && !outputArguments[1].TryGetValue(out result1))
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'QueryApplications' returned an unexpected value for output 'NextRecordId'.");
            }

            var result2 = default(Opc.Ua.ArrayOf<ApplicationDescription>);
            if (!outputArguments[2].IsNull && !outputArguments[2].TryGetValue(out result2, ((IClientBase)this.Session).MessageContext))
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'QueryApplications' returned an unexpected value for output 'Applications'.");
            }

            return (result0, result1, result2);
        }

        /// <summary>
        /// Invokes the QueryServers method.
        /// </summary>
        /// <param name="startingRecordId">The starting record identifier.</param>
        /// <param name="maxRecordsToReturn">The maximum records to return.</param>
        /// <param name="applicationName">Name of the application.</param>
        /// <param name="applicationUri">The application URI.</param>
        /// <param name="productUri">The product URI.</param>
        /// <param name="serverCapabilities">The server capabilities.</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask<(Opc.Ua.DateTimeUtc lastCounterResetTime, Opc.Ua.ArrayOf<ServerOnNetwork> servers)> QueryServersAsync(
            uint startingRecordId,
            uint maxRecordsToReturn,
            string applicationName,
            string applicationUri,
            string productUri,
            Opc.Ua.ArrayOf<string> serverCapabilities,
            CancellationToken ct = default)
        {
            Opc.Ua.ArrayOf<Opc.Ua.Variant> outputArguments = await this.CallMethodAsync(
                Opc.Ua.ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.DirectoryType_QueryServers, ((IClientBase)this.Session).MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "QueryServers",
                ct,
                new Opc.Ua.Variant[]
                {
                    Opc.Ua.Variant.From(startingRecordId),
                    Opc.Ua.Variant.From(maxRecordsToReturn),
                    Opc.Ua.Variant.From(applicationName),
                    Opc.Ua.Variant.From(applicationUri),
                    Opc.Ua.Variant.From(productUri),
                    Opc.Ua.Variant.From(serverCapabilities)
                }).ConfigureAwait(false);

            if (outputArguments.Count < 2)
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'QueryServers' returned fewer output arguments than expected.");
            }

            var result0 = default(Opc.Ua.DateTimeUtc);
            if (!outputArguments[0].IsNull && !outputArguments[0].TryGetValue(out result0))
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'QueryServers' returned an unexpected value for output 'LastCounterResetTime'.");
            }

            var result1 = default(Opc.Ua.ArrayOf<ServerOnNetwork>);
            if (!outputArguments[1].IsNull && !outputArguments[1].TryGetValue(out result1, ((IClientBase)this.Session).MessageContext))
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'QueryServers' returned an unexpected value for output 'Servers'.");
            }

            return (result0, result1);
        }

        /// <summary>
        /// Invokes the RegisterApplication method.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask<Opc.Ua.NodeId> RegisterApplicationAsync(
            Opc.Ua.Gds.ApplicationRecordDataType application,
            CancellationToken ct = default)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            Opc.Ua.ArrayOf<Opc.Ua.Variant> outputArguments = await this.CallMethodAsync(
                Opc.Ua.ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.DirectoryType_RegisterApplication, ((IClientBase)this.Session).MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "RegisterApplication",
                ct,
                new Opc.Ua.Variant[] { Opc.Ua.Variant.FromStructure<Opc.Ua.Gds.ApplicationRecordDataType>(application, false) }).ConfigureAwait(false);

            if (outputArguments.Count < 1)
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'RegisterApplication' returned fewer output arguments than expected.");
            }

            var result0 = default(Opc.Ua.NodeId);
            if (!outputArguments[0].IsNull && !outputArguments[0].TryGetValue(out result0))
            {
                throw new Opc.Ua.ServiceResultException(Opc.Ua.StatusCodes.BadUnexpectedError, "Method 'RegisterApplication' returned an unexpected value for output 'ApplicationId'.");
            }

            return result0;
        }

        /// <summary>
        /// Invokes the UnregisterApplication method.
        /// </summary>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask UnregisterApplicationAsync(
            Opc.Ua.NodeId applicationId,
            CancellationToken ct = default)
        {
            await this.CallMethodAsync(
                Opc.Ua.ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.DirectoryType_UnregisterApplication, ((IClientBase)this.Session).MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "UnregisterApplication",
                ct,
                new Opc.Ua.Variant[] { Opc.Ua.Variant.From(applicationId) }).ConfigureAwait(false);
        }

        /// <summary>
        /// Invokes the UpdateApplication method.
        /// </summary>
        /// <param name="application">The application.</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask UpdateApplicationAsync(
            Opc.Ua.Gds.ApplicationRecordDataType application,
            CancellationToken ct = default)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            await this.CallMethodAsync(
                Opc.Ua.ExpandedNodeId.ToNodeId(Opc.Ua.Gds.MethodIds.DirectoryType_UpdateApplication, ((IClientBase)this.Session).MessageContext.NamespaceUris, false),
                "http://opcfoundation.org/UA/GDS/",
                "UpdateApplication",
                ct,
                new Opc.Ua.Variant[] { Opc.Ua.Variant.FromStructure<Opc.Ua.Gds.ApplicationRecordDataType>(application, false) }).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns a typed Applications object for optimized subsequent access.
        /// </summary>
        /// <param name="telemetry">The telemetry context used to create the typed client</param>
        /// <param name="ct">A cancellation token used to cancel the request.</param>
        public async ValueTask<FolderTypeClient?> GetApplicationsAsync(
            ITelemetryContext telemetry,
            CancellationToken ct = default)
        {
            if (m_applications != null)
            {
                return m_applications;
            }

            Opc.Ua.NodeId instanceDeclarationId = await this.ResolveChildNodeIdAsync("http://opcfoundation.org/UA/GDS/", "Applications", ct).ConfigureAwait(false);
            if (instanceDeclarationId.IsNull)
            {
                return null;
            }

            var instanceClient = new FolderTypeClient(this.Session, instanceDeclarationId, telemetry);
            Interlocked.CompareExchange(ref m_applications, instanceClient, null);
            return Volatile.Read(ref m_applications) ?? instanceClient;
        }

        private FolderTypeClient? m_applications;
        #endregion
    }
}
#pragma warning restore CS8625, CS0419, CA1510, CA1813
#nullable restore
