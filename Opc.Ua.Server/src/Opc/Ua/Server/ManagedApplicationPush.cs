/*
 * Binds the server's certificate and trust-list push handling to one or more
 * ApplicationConfiguration nodes and then runs the resulting changes against an application
 * target. Attach maps the engine's certificate groups onto the node's group states and configures
 * the push, trust-list and optional configuration-file methods. It then wraps their handlers so
 * every call runs through the supplied binding, and records the attachment. Attachments live in a
 * copy-on-write array: writers replace it under a lock and readers take a snapshot without
 * locking. ApplyChangesAsync and ApplyTrustChangesAsync send the accepted certificate and
 * trust-list changes to the target, inside the push operations wrapper when the authorization
 * options provide one.
 */
using Opc.Ua;
using Opc.Ua.Security.Certificates;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Ties one push target to the shared push engine and tracks every node attachment that
    /// currently serves it.
    /// </summary>
    internal sealed class ManagedApplicationPush
    {
        /// <summary>
        /// Shared push engine that supplies options, certificate groups, authorization and the
        /// configure helpers used during Attach.
        /// </summary>
        private readonly ServerPushConfiguration m_engine;
        /// <summary>
        /// Null unless the engine's PushAuthorization object also implements the operations
        /// interface; every place that applies changes checks for null and otherwise calls the
        /// target directly.
        /// </summary>
        private readonly IApplicationConfigurationPushOperations m_operations;
        /// <summary>
        /// Serializes Attach and Detach so that two concurrent replacements of the array cannot
        /// drop each other's update.
        /// </summary>
        private readonly Lock m_attachmentLock = new();
        /// <summary>
        /// Readers never lock and take the array with Volatile.Read, so writers must build a whole
        /// new array and publish it rather than changing elements in place.
        /// </summary>
        private ApplicationPushAttachment[] m_attachments = [];

        public ManagedApplicationPush(
            ServerPushConfiguration engine,
            IApplicationConfigurationPushTarget target)
        {
            m_engine = engine ?? throw new ArgumentNullException(nameof(engine));
            Target = target ?? throw new ArgumentNullException(nameof(target));
            // Uses an `as` cast, so a PushAuthorization that lacks the operations interface, or is
            // null, leaves m_operations null rather than throwing.
            m_operations = engine.Options.PushAuthorization
                as IApplicationConfigurationPushOperations;
        }

        internal IApplicationConfigurationPushTarget Target { get; }
        internal IApplicationConfigurationPushOperations Operations => m_operations;
        internal bool IsServing
        {
            get
            {
                // Reads one snapshot, so an Attach or Detach racing with this getter affects only
                // later reads; with no attachments the result is false.
                var attachments = Volatile.Read(ref m_attachments);
                return Array.Exists(
                    attachments,
                    static attachment => attachment.IsServing);
            }
        }

        /// <summary>
        /// Pass previous when re-binding a node that was already attached: its certificate group
        /// ids must then match the ids recorded the first time, and its configuration file state is
        /// handed on.
        /// </summary>
        internal ApplicationPushAttachment Attach(
            ServerSystemContext context,
            ApplicationConfigurationState node,
            ApplicationConfigurationPushBinding binding,
            AsyncCustomNodeManager permissionOwner,
            ApplicationPushAttachment? previous = null)
        {
            // Adds the optional members first, because the wrapping steps below read handlers such
            // as GetCertificates and CancelChanges that exist only after this call.
            PrepareApplicationPushNodes(context, node);
            List<(ServerCertificateGroup Managed, CertificateGroupState NodeManager)> certificateGroups =
                GetApplicationCertificateGroupNodes(context, node);
            foreach ((ServerCertificateGroup managed, CertificateGroupState nodeManager)
                in certificateGroups)
            {
                // On the first attach the node manager's ids become the managed group's ids, and
                // later attaches are checked against them.
                if (previous == null)
                {
                    managed.NodeId = nodeManager.NodeId;
                    managed.TrustListId = nodeManager.TrustList.NodeId;
                    continue;
                }

                // A re-bind that resolves to a different group or trust-list node id is rejected
                // with BadConfigurationError before any handler is replaced.
                if (managed.NodeId != nodeManager.NodeId ||
                    managed.TrustListId != nodeManager.TrustList.NodeId)
                {
                    throw new ServiceResultException(StatusCodes.BadConfigurationError);
                }
            }

            // Created before configuration so that any failure below can dispose it. It is
            // published to m_attachments only at the end.
            var attachment = new ApplicationPushAttachment(
                this,
                m_engine,
                context,
                node,
                certificateGroups,
                binding);
            try
            {
                m_engine.ConfigurePushMethodNodes(node);
                m_engine.ConfigureOptionalServerConfigurationSurface(node);
                // The previous attachment's configuration file node is passed in so the engine can
                // carry its state over to the new node.
                attachment.File = m_engine.ConfigureConfigurationFile(
                    context,
                    node,
                    previous?.Node.ConfigurationFile);
                // Default security-admin permissions are checked only on the first attach; call
                // permissions are registered for every attach.
                if (previous == null)
                {
                    m_engine.ValidateSecurityAdminPermissionDefaults(context, node);
                }
                ServerPushConfiguration.RegisterSecurityAdminCallPermissions(
                    context,
                    node,
                    permissionOwner);
                // Each wrap captures the handler already installed and replaces it, so it must run
                // after the engine has configured the push methods, trust lists and configuration
                // file.
                WrapPushCalls(node, binding);
                foreach ((ServerCertificateGroup managed, CertificateGroupState nodeManager)
                    in certificateGroups)
                {
                    m_engine.ConfigurePushTrustList(context, managed, nodeManager);
                    WrapTrustListCalls(nodeManager.TrustList, binding);
                }
                // Null when no ConfigurationFileProvider is set, because
                // PrepareApplicationPushNodes cleared it.
                if (node.ConfigurationFile != null)
                {
                    WrapConfigurationFileCalls(node.ConfigurationFile, binding);
                }
                // Runs before the attachment is published, so UpdateDiagnostics never sees an
                // attachment whose diagnostics were not filled in.
                attachment.RefreshDiagnostics();
                // Copy-on-write append: with two existing attachments a new three-element array is
                // filled and published in one write, so lock-free readers see either the old array
                // or the new one.
                lock (m_attachmentLock)
                {
                    ApplicationPushAttachment[] original = m_attachments;
                    var replacement = new ApplicationPushAttachment[original.Length + 1];
                    original.AsSpan().CopyTo(replacement);
                    replacement[^1] = attachment;
                    Volatile.Write(ref m_attachments, replacement);
                }
                return attachment;
            }
            catch
            {
                // The attachment was never added to m_attachments, so disposing it here and
                // rethrowing leaves the list unchanged.
                attachment.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Refreshes transaction diagnostics only for attachments still serving, using one snapshot
        /// of the array.
        /// </summary>
        internal void UpdateDiagnostics(ISystemContext context)
        {
            foreach (ApplicationPushAttachment attachment in
                Volatile.Read(ref m_attachments))
            {
                if (!attachment.IsServing)
                {
                    continue;
                }

                m_engine.UpdateTransactionDiagnostics(
                    context,
                    attachment.Node.TransactionDiagnostics);
            }
        }

        /// <summary>
        /// Removes by reference, so an attachment that is not listed leaves the contents unchanged,
        /// although a new array is still published.
        /// </summary>
        internal void Detach(ApplicationPushAttachment attachment)
        {
            lock (m_attachmentLock)
            {
                Volatile.Write(
                    ref m_attachments,
                    m_attachments
                        .Where(existing => !ReferenceEquals(existing, attachment))
                        .ToArray());
            }
        }

        /// <summary>
        /// Fixes which optional nodes exist before certificate groups are resolved and handlers are
        /// wrapped.
        /// </summary>
        private void PrepareApplicationPushNodes(
            ServerSystemContext context,
            ApplicationConfigurationState node)
        {
            AddOptionalPushMembers(context, node);
            // The configuration file node exists only when a provider can back it; otherwise it is
            // set to null so that Attach skips configuring and wrapping it.
            if (m_engine.Options.ConfigurationFileProvider != null)
            {
                node.AddConfigurationFile(context);
            }
            else
            {
                node.ConfigurationFile = null;
            }
        }

        /// <summary>
        /// The optional members of a ServerConfiguration or ApplicationConfiguration node that the
        /// push handlers serve.
        /// </summary>
        internal static void AddOptionalPushMembers(
            ISystemContext context,
            ServerConfigurationState node)
        {
            // Each call returns the node, so one chain adds all ten members; an
            // ApplicationConfigurationState is passed here through its ServerConfigurationState
            // base.
            node.AddGetCertificates(context)
                .AddCreateSelfSignedCertificate(context)
                .AddDeleteCertificate(context)
                .AddCancelChanges(context)
                .AddSupportsTransactions(context)
                .AddTransactionDiagnostics(context)
                .AddApplicationUri(context)
                .AddProductUri(context)
                .AddApplicationType(context)
                .AddApplicationNames(context);
        }

        /// <summary>
        /// Returns one pair per engine certificate group, in engine order, pairing the managed
        /// group with the node state that will serve it.
        /// </summary>
        private List<(ServerCertificateGroup Managed, CertificateGroupState NodeManager)> GetApplicationCertificateGroupNodes(
            ServerSystemContext context,
            ApplicationConfigurationState node)
        {
            CertificateGroupFolderState folder = node.CertificateGroups
                ?? throw new ArgumentException(
                    "The application has no certificate-groups folder.",
                    nameof(node));
            var seen = new HashSet<NodeId>();
            IReadOnlyList<ServerCertificateGroup> groups = m_engine.CertificateGroups;
            var result = new List<(ServerCertificateGroup Managed, CertificateGroupState NodeManager)>(
                groups.Count);
            foreach (ServerCertificateGroup group in groups)
            {
                CertificateGroupState state;
                // The two named groups are added to the folder on demand; any other browse name
                // falls through to the default application group.
                if (group.BrowseName == "DefaultHttpsGroup")
                {
                    folder.AddDefaultHttpsGroup(context);
                    state = folder.DefaultHttpsGroup;
                }
                else if (group.BrowseName == "DefaultUserTokenGroup")
                {
                    folder.AddDefaultUserTokenGroup(context);
                    state = folder.DefaultUserTokenGroup;
                }
                else
                {
                    // Every unrecognized group maps to this one state, so a second such group
                    // fails the distinct-id check below: two custom groups both resolve to
                    // DefaultApplicationGroup and the second seen.Add returns false.
                    state = folder.DefaultApplicationGroup;
                }

                // Rejects a missing state or trust list, a null group id, and any group or
                // trust-list id in namespace 0, so both must come from the server's own namespace
                // and each group id may appear once.
                if (state?.TrustList == null ||
                    state.NodeId.IsNull ||
                    state.NodeId.NamespaceIndex == 0 ||
                    !seen.Add(state.NodeId) ||
                    state.TrustList.NodeId.NamespaceIndex == 0)
                {
                    throw new ArgumentException(
                        "Application certificate groups require distinct own-namespace ids.",
                        nameof(node));
                }

                result.Add((group, state));
            }
            return result;
        }

        /// <summary>
        /// Builds the whole change as one action so that, when an operations wrapper exists,
        /// certificate and trust-list effects run together inside it.
        /// </summary>
        internal ValueTask ApplyChangesAsync(
            List<PendingCertificateRotation> rotations,
            ArrayOf<NodeId> certificateGroups,
            List<TrustListChangeEffect> trustListEffects)
        {
            Func<ValueTask> action = async () =>
                {
                    ApplicationConfiguration configuration = m_engine.Configuration;
                    // The certificate manager is refreshed only when groups changed, so that the
                    // target is notified after the manager has loaded the new certificates.
                    if (certificateGroups.Count > 0)
                    {
                        await configuration.CertificateManager.UpdateAsync(
                            configuration.SecurityConfiguration,
                            configuration.ApplicationUri,
                            CancellationToken.None).ConfigureAwait(false);

                        var rotationNotifications =
                            new List<ApplicationCertificateRotation>();
                        foreach (PendingCertificateRotation rotation in rotations)
                        {
                            // Only rotations that replaced an existing certificate produce a
                            // notification; a first-time certificate has no old raw data to
                            // report.
                            if (rotation.OldCertificate != null)
                            {
                                rotationNotifications.Add(new ApplicationCertificateRotation(
                                    rotation.CertificateType,
                                    rotation.OldCertificate.RawData.ToByteString()));
                            }
                        }

                        await Target.ApplyCertificateChangesAsync(
                            certificateGroups,
                            rotationNotifications.ToArrayOf(),
                            CancellationToken.None).ConfigureAwait(false);
                    }

                    // Local trust material is told about the change before the target is, and
                    // nothing is sent when the effect list is empty.
                    if (trustListEffects.Count > 0)
                    {
                        m_engine.TrustMaterial.NotifyTrustMaterialChanged(
                            trustListEffects);
                        await Target.ApplyTrustListChangesAsync(
                            trustListEffects.ToArrayOf(),
                            CancellationToken.None).ConfigureAwait(false);
                    }

                    // Runs on every apply, even when both lists are empty.
                    m_engine.ApplyChanges.ReevaluateCertificateAlarms();
                };
            // Note that CancellationToken.None is used throughout, so a started apply is not
            // cancelled by the caller.
            if (m_operations != null)
            {
                return m_operations.ExecuteAsync(action, CancellationToken.None);
            }

            return action();
        }

        /// <summary>
        /// Sends trust-list effects alone to the target, inside the operations wrapper when one
        /// exists; when m_operations is null the ?. yields null and the ?? calls the target
        /// directly.
        /// </summary>
        internal ValueTask ApplyTrustChangesAsync(
            ArrayOf<TrustListChangeEffect> effects,
            CancellationToken cancellationToken)
            => m_operations?.ExecuteAsync(
                    () => Target.ApplyTrustListChangesAsync(
                        effects,
                        cancellationToken),
                    cancellationToken)
                ?? Target.ApplyTrustListChangesAsync(
                    effects,
                    cancellationToken);

        /// <summary>
        /// Wraps every configuration file method so that it runs in the binding and first passes
        /// push authorization; the handlers captured here are the ones the engine installed just
        /// before.
        /// </summary>
        private void WrapConfigurationFileCalls(
            ApplicationConfigurationFileState node,
            ApplicationConfigurationPushBinding binding)
        {
            // The existing handler is read into a local before being replaced, so the new lambda
            // calls the previous implementation rather than itself.
            OpenMethodStateMethodAsyncCallHandler open = node.Open.OnCallAsync;
            node.Open.OnCallAsync = (c, m, o, mode, ct) => ExecuteAsync(
                c,
                () => open(c, m, o, mode, ct),
                ct);
            ReadMethodStateMethodAsyncCallHandler read = node.Read.OnCallAsync;
            node.Read.OnCallAsync = (c, m, o, handle, length, ct) => ExecuteAsync(
                c,
                () => read(c, m, o, handle, length, ct),
                ct);
            WriteMethodStateMethodAsyncCallHandler write = node.Write.OnCallAsync;
            node.Write.OnCallAsync = (c, m, o, handle, data, ct) => ExecuteAsync(
                c,
                () => write(c, m, o, handle, data, ct),
                ct);
            CloseMethodStateMethodAsyncCallHandler close = node.Close.OnCallAsync;
            node.Close.OnCallAsync = (c, m, o, handle, ct) => ExecuteAsync(
                c,
                () => close(c, m, o, handle, ct),
                ct);
            GetPositionMethodStateMethodAsyncCallHandler getPosition =
                node.GetPosition.OnCallAsync;
            node.GetPosition.OnCallAsync = (c, m, o, handle, ct) => ExecuteAsync(
                c,
                () => getPosition(c, m, o, handle, ct),
                ct);
            SetPositionMethodStateMethodAsyncCallHandler setPosition = node.SetPosition.OnCallAsync;
            node.SetPosition.OnCallAsync = (c, m, o, handle, position, ct) =>
                ExecuteAsync(
                    c,
                    () => setPosition(c, m, o, handle, position, ct),
                    ct);
            ConfigurationFileCloseAndUpdateMethodStateMethodAsyncCallHandler update =
                node.CloseAndUpdate.OnCallAsync;
            node.CloseAndUpdate.OnCallAsync = (c, m, o, handle, version, targets, revert, restart, ct) =>
                ExecuteAsync(
                    c,
                    () => update(c, m, o, handle, version, targets, revert, restart, ct),
                    ct);
            ConfigurationFileConfirmUpdateMethodStateMethodAsyncCallHandler confirm =
                node.ConfirmUpdate.OnCallAsync;
            node.ConfirmUpdate.OnCallAsync = (c, m, o, id, ct) => ExecuteAsync(
                c,
                () => confirm(c, m, o, id, ct),
                ct);

            // Shared wrapper: inside binding.RunAsync it authorizes first, without requiring an
            // encrypted channel, and calls the original handler only if authorization does not
            // throw.
            ValueTask<T> ExecuteAsync<T>(
                ISystemContext context,
                Func<ValueTask<T>> action,
                CancellationToken ct) => binding.RunAsync(async () =>
                {
                    await m_engine.AuthorizePushMutationAsync(
                        context,
                        requireEncryptedChannel: false,
                        ct).ConfigureAwait(false);
                    return await action().ConfigureAwait(false);
                },
                ct);
        }

        /// <summary>
        /// Routes the certificate, apply and cancel methods through the binding, and replaces
        /// GetCertificates and GetRejectedList with this class's own implementations.
        /// </summary>
        private void WrapPushCalls(
            ApplicationConfigurationState node,
            ApplicationConfigurationPushBinding binding)
        {
            UpdateCertificateMethodStateMethodAsyncCallHandler update =
                node.UpdateCertificate.OnCallAsync;
            // Clears the synchronous handler so that only the async wrapper remains set on each
            // method.
            node.UpdateCertificate.OnCall = null;
            node.UpdateCertificate.OnCallAsync = (c, m, o,
                group, type, cert, issuers, format, key, ct) =>
                binding.RunAsync(() => update(c, m, o, group, type, cert, issuers,
                    format, key, ct), ct);

            CreateSigningRequestMethodStateMethodAsyncCallHandler request =
                node.CreateSigningRequest.OnCallAsync;
            node.CreateSigningRequest.OnCall = null;
            node.CreateSigningRequest.OnCallAsync = (c, m, o,
                group, type, subject, regenerate, nonce, ct) => binding.RunAsync(
                    () => request(c, m, o, group, type, subject, regenerate,
                        nonce, ct),
                    ct);

            CreateSelfSignedCertificateMethodStateMethodAsyncCallHandler create =
                node.CreateSelfSignedCertificate.OnCallAsync;
            node.CreateSelfSignedCertificate.OnCall = null;
            node.CreateSelfSignedCertificate.OnCallAsync = (c, m, o,
                group, type, subject, dns, ips, lifetime, keySize, ct) =>
                binding.RunAsync(
                    () => create(c, m, o, group, type, subject, dns, ips,
                        lifetime, keySize, ct),
                    ct);

            DeleteCertificateMethodStateMethodAsyncCallHandler delete =
                node.DeleteCertificate.OnCallAsync;
            node.DeleteCertificate.OnCall = null;
            node.DeleteCertificate.OnCallAsync = (c, m, o, group, type, ct) =>
                binding.RunAsync(() => delete(c, m, o, group, type, ct), ct);

            GenericMethodCalledEventHandler2Async apply =
                node.ApplyChanges.OnCallMethod2Async;
            // ApplyChanges and CancelChanges use the generic input/output handler rather than a
            // typed one, so they are wrapped through OnCallMethod2Async.
            node.ApplyChanges.OnCallMethod2Async = (c, m, o, inputs, outputs, ct) =>
                binding.RunAsync(
                    () => apply(c, m, o, inputs, outputs, ct),
                    ct);

            GenericMethodCalledEventHandler2Async cancel = node.CancelChanges.OnCallMethod2Async;
            node.CancelChanges.OnCallMethod2Async = (c, m, o, inputs, outputs, ct) =>
                binding.RunAsync(
                    () => cancel(c, m, o, inputs, outputs, ct),
                    ct);

            // No earlier handler is captured here; the new handler calls
            // GetApplicationCertificatesAsync directly.
            node.GetCertificates.OnCall = null;
            node.GetCertificates.OnCallAsync = (c, m, o, g, ct) =>
                binding.RunAsync(
                    () => GetApplicationCertificatesAsync(c, m, o, g, ct),
                    ct);

            // Object and method arguments are discarded because the rejected list does not depend
            // on which node was called.
            node.GetRejectedList.OnCall = null;
            node.GetRejectedList.OnCallAsync = (c, _, _, ct) => binding.RunAsync(
                () => GetApplicationRejectedListAsync(c, ct),
                ct);
        }

        /// <summary>
        /// Trust-list methods are only moved into the binding; this wrapper adds no authorization
        /// step of its own.
        /// </summary>
        private static void WrapTrustListCalls(
            TrustListState node,
            ApplicationConfigurationPushBinding binding)
        {
            OpenMethodStateMethodAsyncCallHandler open = node.Open.OnCallAsync;
            node.Open.OnCallAsync = (c, m, o, mode, ct) => binding.RunAsync(
                () => open(c, m, o, mode, ct),
                ct);
            OpenWithMasksMethodStateMethodAsyncCallHandler masks = node.OpenWithMasks.OnCallAsync;
            node.OpenWithMasks.OnCallAsync = (c, m, o, mask, ct) =>
                binding.RunAsync(() => masks(c, m, o, mask, ct), ct);
            ReadMethodStateMethodAsyncCallHandler read = node.Read.OnCallAsync;
            node.Read.OnCallAsync = (c, m, o, handle, length, ct) =>
                binding.RunAsync(() => read(c, m, o, handle, length, ct), ct);
            WriteMethodStateMethodAsyncCallHandler write = node.Write.OnCallAsync;
            node.Write.OnCallAsync = (c, m, o, handle, data, ct) =>
                binding.RunAsync(() => write(c, m, o, handle, data, ct), ct);
            CloseMethodStateMethodAsyncCallHandler close = node.Close.OnCallAsync;
            node.Close.OnCallAsync = (c, m, o, handle, ct) =>
                binding.RunAsync(() => close(c, m, o, handle, ct), ct);
            CloseAndUpdateMethodStateMethodAsyncCallHandler update = node.CloseAndUpdate.OnCallAsync;
            node.CloseAndUpdate.OnCallAsync = (c, m, o, handle, ct) =>
                binding.RunAsync(() => update(c, m, o, handle, ct), ct);
            AddCertificateMethodStateMethodAsyncCallHandler add = node.AddCertificate.OnCallAsync;
            node.AddCertificate.OnCallAsync = (c, m, o, cert, trusted, ct) =>
                binding.RunAsync(() => add(c, m, o, cert, trusted, ct), ct);
            RemoveCertificateMethodStateMethodAsyncCallHandler remove = node.RemoveCertificate.OnCallAsync;
            node.RemoveCertificate.OnCallAsync = (c, m, o, thumbprint, trusted, ct) =>
                binding.RunAsync(() => remove(c, m, o, thumbprint, trusted, ct), ct);
        }

        /// <summary>
        /// Authorizes the caller, then fills certificate type ids and certificates through the
        /// engine's GetCertificates and returns its ServiceResult as it is, including a bad status.
        /// </summary>
        private async ValueTask<GetCertificatesMethodStateResult> GetApplicationCertificatesAsync(
            ISystemContext context,
            MethodState method,
            NodeId objectId,
            NodeId groupId,
            CancellationToken cancellationToken)
        {
            await m_engine.AuthorizePushMutationAsync(
                context,
                requireEncryptedChannel: false,
                cancellationToken).ConfigureAwait(false);
            ArrayOf<NodeId> typeIds = [];
            ArrayOf<ByteString> certs = [];
            // Starts from empty arrays, so a call that fills nothing returns two empty lists.
            ServiceResult result = m_engine.CertificatePush.GetCertificates(
                context,
                method,
                objectId,
                groupId,
                ref typeIds,
                ref certs);
            return new GetCertificatesMethodStateResult
            {
                ServiceResult = result,
                CertificateTypeIds = typeIds,
                Certificates = certs
            };
        }

        /// <summary>
        /// Authorizes the caller, then returns the raw data of every certificate in the rejected
        /// store.
        /// </summary>
        private async ValueTask<GetRejectedListMethodStateResult> GetApplicationRejectedListAsync(
            ISystemContext context,
            CancellationToken cancellationToken)
        {
            await m_engine.AuthorizePushMutationAsync(
                context,
                requireEncryptedChannel: false,
                cancellationToken).ConfigureAwait(false);
            var certificates = new List<ByteString>();
            // Without a rejected store the result is Good with an empty certificate list rather
            // than an error.
            if (m_engine.RejectedStore != null)
            {
                using CertificateCollection rejected = await
                    m_engine.CertificatePush.GetRejectedStore().EnumerateAsync(
                        cancellationToken).ConfigureAwait(false);
                foreach (Certificate certificate in rejected)
                {
                    certificates.Add(certificate.RawData.ToByteString());
                }
            }
            // Status is always Good here; failures while enumerating the store escape as
            // exceptions instead.
            return new GetRejectedListMethodStateResult
            {
                ServiceResult = ServiceResult.Good,
                Certificates = certificates.ToArrayOf()
            };
        }
    }
}
