/*
 * Resolves a namespace's default access restrictions, role permissions and user role permissions
 * from its namespace metadata node. Both lookup paths check the per-request snapshot in the
 * operation context and then the shared cache. On a miss, the asynchronous path waits for the
 * configuration node manager, while the synchronous path uses only a snapshot source and otherwise
 * returns BadWouldBlock. The found node is decoded and stored in both caches. Apart from null
 * arguments and cancellation, failures come back as results that carry a bad status rather than as
 * exceptions. The static checks decide whether a decoded value is offered to the shared cache as
 * cacheable. NamespaceMetadataNode gives one view over either a typed metadata state or separately
 * gathered property nodes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Opc.Ua.Server
{
    /// <summary>
    /// Reads current namespace default permissions.
    /// </summary>
    internal static partial class NamespaceDefaultPermissionReader
    {
        /// <summary>
        /// Incremented by Invalidate; every result is stamped with the value read before its lookup
        /// began.
        /// </summary>
        private static long s_generation;

        internal const ushort kKnownAccessRestrictionBits = 15;

        public static long Generation
        {
            get
            {
                // On a 64-bit process a volatile read of a long is atomic. On a 32-bit process
                // Interlocked.Read is needed so the 64-bit value is never read torn.
                if (IntPtr.Size == 8)
                {
                    return Volatile.Read(ref s_generation);
                }

                return Interlocked.Read(ref s_generation);
            }
        }

        public static void Invalidate()
        {
            // Only bumps the counter; nothing here clears cached entries.
            Interlocked.Increment(ref s_generation);
        }

        /// <summary>
        /// On a cache miss, asks the configuration node manager for the node. It uses
        /// INamespaceMetadataSource when implemented and otherwise wraps the typed state. With no
        /// configuration node manager the node stays null, and decoding yields
        /// AccessRestrictionType.None with default role arrays.
        /// </summary>
        public static async ValueTask<NamespaceDefaultPermissions> ReadAsync(
            IServerInternal server,
            ServerSystemContext callerContext,
            ushort namespaceIndex,
            CancellationToken cancellationToken = default)
        {
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }
            if (callerContext == null)
            {
                throw new ArgumentNullException(nameof(callerContext));
            }

            OperationContext operationContext = callerContext.OperationContext;
            IConfigurationNodeManager configuration = ServerInternalBinding
                .TryGetNodeManager(server)?.ConfigurationNodeManager;

            // The operation context retains its snapshot for the request's
            // lifetime.
            if (TryGetCached(operationContext, configuration, namespaceIndex,
                out NamespaceDefaultPermissions cached))
            {
                return cached;
            }

            // Captured before the lookup, so an Invalidate that runs during the await leaves this
            // result stamped with the older generation.
            long start = Generation;
            NamespaceMetadataNode node = null;
            if (configuration != null)
            {
                try
                {
                    node = configuration is INamespaceMetadataSource typed
                        ? await typed.GetNamespaceMetadataNodeAsync(
                            namespaceIndex,
                            cancellationToken).ConfigureAwait(false)
                        : NamespaceMetadataNode.From(await configuration
                            .GetNamespaceMetadataStateAsync(
                                namespaceIndex,
                                cancellationToken)
                            .ConfigureAwait(false));
                }
                catch (OperationCanceledException)
                {
                    // Cancellation reaches the caller unchanged; any other exception from the
                    // lookup becomes a BadInternalError result.
                    throw;
                }
#pragma warning disable CA1031
                catch (Exception)
                {
                    return Failed(
                        namespaceIndex,
                        StatusCodes.BadInternalError,
                        start);
                }
#pragma warning restore CA1031
            }

            return DecodeAndRemember(
                callerContext,
                operationContext,
                configuration,
                node,
                namespaceIndex,
                start);
        }

        /// <summary>
        /// Reads without waiting. Metadata that is not immediately available
        /// is reported as BadWouldBlock.
        /// </summary>
        public static NamespaceDefaultPermissions Read(
            IServerInternal server,
            ServerSystemContext callerContext,
            ushort namespaceIndex)
        {
            if (server == null)
            {
                throw new ArgumentNullException(nameof(server));
            }
            if (callerContext == null)
            {
                throw new ArgumentNullException(nameof(callerContext));
            }

            OperationContext operationContext = callerContext.OperationContext;
            IConfigurationNodeManager configuration = ServerInternalBinding
                .TryGetNodeManager(server)?.ConfigurationNodeManager;
            if (TryGetCached(operationContext, configuration, namespaceIndex,
                out NamespaceDefaultPermissions cached))
            {
                return cached;
            }

            long start = Generation;
            NamespaceMetadataNode node = null;
            if (configuration != null)
            {
                // Without a snapshot source the metadata could only be reached asynchronously, so
                // this path reports BadWouldBlock instead of waiting; a snapshot miss is reported
                // the same way.
                if (configuration
                    is not INamespaceMetadataSnapshot snapshotSource)
                {
                    return Failed(
                        namespaceIndex,
                        StatusCodes.BadWouldBlock,
                        start);
                }

                try
                {
                    bool found = snapshotSource.TryGetNamespaceMetadataState(
                        namespaceIndex,
                        out node);

                    if (!found)
                    {
                        return Failed(
                            namespaceIndex,
                            StatusCodes.BadWouldBlock,
                            start);
                    }
                }
#pragma warning disable CA1031
                catch (Exception)
                {
                    return Failed(
                        namespaceIndex,
                        StatusCodes.BadInternalError,
                        start);
                }
#pragma warning restore CA1031
            }

            return DecodeAndRemember(
                callerContext,
                operationContext,
                configuration,
                node,
                namespaceIndex,
                start);
        }

        /// <summary>
        /// The per-request snapshot wins over the shared cache. A shared-cache hit is also written
        /// into the operation context, so later reads in the same request stop at the first check.
        /// Either source may be absent.
        /// </summary>
        private static bool TryGetCached(
            OperationContext operationContext,
            IConfigurationNodeManager configuration,
            ushort namespaceIndex,
            out NamespaceDefaultPermissions permissions)
        {
            if (operationContext != null &&
                operationContext.TryGetDefaultPermissions(
                    namespaceIndex,
                    out permissions))
            {
                return true;
            }

            if (configuration is
                    INamespaceDefaultPermissionCacheProvider cacheProvider &&
                cacheProvider.DefaultPermissionCache.TryGet(
                    namespaceIndex,
                    out permissions))
            {
                operationContext?.SetDefaultPermissions(permissions);
                return true;
            }

            permissions = default;
            return false;
        }

        /// <summary>
        /// Records static-ness and ValueVersions of the three properties before decoding, so the
        /// cache entry describes the property state the value came from. Bad results from Decode
        /// are passed on and remembered exactly like good ones. The operation context receives the
        /// result whether or not a shared cache exists.
        /// </summary>
        private static NamespaceDefaultPermissions DecodeAndRemember(
            ServerSystemContext callerContext,
            OperationContext operationContext,
            IConfigurationNodeManager configuration,
            NamespaceMetadataNode state,
            ushort namespaceIndex,
            long generation)
        {
            BaseVariableState accessState = state?.DefaultAccessRestrictions;
            BaseVariableState rolesState = state?.DefaultRolePermissions;
            BaseVariableState userRolesState = state?.DefaultUserRolePermissions;
            // Example: if only the role permissions property has an OnReadValue callback,
            // cacheable is false even though the other two properties are static.
            bool cacheable = IsStatic(accessState) &&
                IsStatic(rolesState) &&
                IsStatic(userRolesState);
            var versions = DefaultPropertyVersions.Capture(
                accessState,
                rolesState,
                userRolesState);
            NamespaceDefaultPermissions permissions = Decode(
                callerContext,
                state,
                namespaceIndex,
                generation);

            if (configuration is INamespaceDefaultPermissionCacheProvider cacheProvider)
            {
                cacheProvider.DefaultPermissionCache.TryAdd(
                    state,
                    accessState,
                    rolesState,
                    userRolesState,
                    permissions,
                    cacheable,
                    versions);
            }

            operationContext?.SetDefaultPermissions(permissions);
            return permissions;
        }

        /// <summary>
        /// Decodes the supplied node without waiting and without consulting
        /// the operation context or the cache.
        /// </summary>
        public static NamespaceDefaultPermissions Read(
            ServerSystemContext callerContext,
            NamespaceMetadataState state,
            ushort namespaceIndex)
        {
            if (callerContext == null)
            {
                throw new ArgumentNullException(nameof(callerContext));
            }

            // Stamped with the generation current at decode time, since no lookup precedes it.
            return Decode(
                callerContext,
                NamespaceMetadataNode.From(state),
                namespaceIndex,
                Generation);
        }

        /// <summary>
        /// Returns the first bad status as a Failed result and stops. A null node means no defaults
        /// at all. An incomplete node reports BadResourceUnavailable without reading any property.
        /// </summary>
        private static NamespaceDefaultPermissions Decode(
            ServerSystemContext callerContext,
            NamespaceMetadataNode state,
            ushort namespaceIndex,
            long generation)
        {
            if (state == null)
            {
                return new NamespaceDefaultPermissions(
                    namespaceIndex,
                    AccessRestrictionType.None,
                    default,
                    default,
                    generation);
            }

            if (state.IsIncomplete)
            {
                return Failed(
                    namespaceIndex,
                    StatusCodes.BadResourceUnavailable,
                    generation);
            }

            StatusCode status = ReadValue(
                callerContext,
                state.DefaultAccessRestrictions,
                out Variant accessValue);
            if (StatusCode.IsBad(status))
            {
                return Failed(namespaceIndex, status, generation);
            }

            // A null value means the property is missing or has no initial value. The namespace
            // then gets AccessRestrictionType.None with the presence flag false, which keeps an
            // unset default distinct from an explicit None.
            bool hasDefaultAccessRestrictions = !accessValue.IsNull;
            AccessRestrictionType accessRestrictions;
            if (hasDefaultAccessRestrictions)
            {
                status = DecodeAccessRestrictions(
                    accessValue,
                    out accessRestrictions);
                if (StatusCode.IsBad(status))
                {
                    return Failed(namespaceIndex, status, generation);
                }
            }
            else
            {
                accessRestrictions = AccessRestrictionType.None;
            }

            // The presence flags from both role reads let callers tell an absent property from a
            // present but empty array.
            status = ReadRolePermissions(
                callerContext,
                state.DefaultRolePermissions,
                out bool hasRoles,
                out ArrayOf<RolePermissionType> roles);
            if (StatusCode.IsBad(status))
            {
                return Failed(namespaceIndex, status, generation);
            }

            status = ReadRolePermissions(
                callerContext,
                state.DefaultUserRolePermissions,
                out bool hasUserRoles,
                out ArrayOf<RolePermissionType> userRoles);
            if (StatusCode.IsBad(status))
            {
                return Failed(namespaceIndex, status, generation);
            }

            return new NamespaceDefaultPermissions(
                namespaceIndex, accessRestrictions, roles, userRoles,
                generation,
                StatusCodes.Good,
                hasDefaultAccessRestrictions,
                hasRoles,
                hasUserRoles);
        }

        /// <summary>
        /// A bad read returns its status, and a null value returns Good; in both cases present
        /// stays false. A value that does not decode as RolePermissionType structures gives
        /// BadTypeMismatch. Only a decoded array sets present.
        /// </summary>
        private static StatusCode ReadRolePermissions(
            ServerSystemContext callerContext,
            BaseVariableState property,
            out bool present,
            out ArrayOf<RolePermissionType> rolePermissions)
        {
            present = false;
            rolePermissions = default;
            StatusCode status = ReadValue(
                callerContext,
                property,
                out Variant value);
            if (StatusCode.IsBad(status) || value.IsNull)
            {
                return status;
            }

            if (!value.TryGetStructure(out rolePermissions))
            {
                rolePermissions = default;
                return StatusCodes.BadTypeMismatch;
            }

            present = true;
            return StatusCodes.Good;
        }

        /// <summary>
        /// Returns false if the current defaults cannot be observed as static.
        /// </summary>
        internal static bool TryGetStaticDefaults(
            IServerInternal server,
            ushort namespaceIndex,
            out NamespaceMetadataNode state)
        {
            // With no configuration node manager this reports true with a null state. Otherwise it
            // needs a snapshot source, a found node and all three defaults static. A lookup miss
            // or any exception yields false.
            state = null;
            IConfigurationNodeManager configuration = ServerInternalBinding
                .TryGetNodeManager(server)?.ConfigurationNodeManager;
            if (configuration == null)
            {
                return true;
            }

            try
            {
                return configuration is INamespaceMetadataSnapshot source &&
                    source.TryGetNamespaceMetadataState(namespaceIndex, out state) &&
                    AreDefaultsStatic(state);
            }
#pragma warning disable CA1031
            catch (Exception)
            {
                return false;
            }
#pragma warning restore CA1031
        }

        internal static bool AreDefaultsStatic(
            NamespaceMetadataNode state)
        {
            // A null node counts as static; an incomplete node never does.
            return state == null ||
                (!state.IsIncomplete &&
                 IsStatic(state.DefaultAccessRestrictions) &&
                 IsStatic(state.DefaultRolePermissions) &&
                 IsStatic(state.DefaultUserRolePermissions));
        }

        internal static bool IsStatic(BaseVariableState property)
        {
            // A null property is static. Otherwise it must have no value or user-access-level read
            // callbacks, and both AccessLevel and UserAccessLevel must include CurrentRead.
            // Example: a callback-free property whose UserAccessLevel lacks CurrentRead is still
            // not static.
            return property == null ||
                (IsWithoutReadCallbacks(property) &&
                 property.OnReadUserAccessLevel == null &&
                 (property.AccessLevel & AccessLevels.CurrentRead) != 0 &&
                 (property.UserAccessLevel & AccessLevels.CurrentRead) != 0);
        }

        private static bool IsWithoutReadCallbacks(
            BaseVariableState property)
        {
            return property.OnReadValue == null &&
                property.OnSimpleReadValue == null &&
                property.OnReadValueAsync == null &&
                property.OnSimpleReadValueAsync == null;
        }

        /// <summary>
        /// Reads through ReadAttribute with the caller's context, so any read callbacks run for
        /// that caller. A null property reads as Good with a null value.
        /// </summary>
        private static StatusCode ReadValue(
            ServerSystemContext callerContext,
            BaseVariableState property,
            out Variant value)
        {
            value = default;
            if (property == null)
            {
                return StatusCodes.Good;
            }

            try
            {
                DateTimeUtc timestamp = DateTimeUtc.MinValue;
                ServiceResult result = property.ReadAttribute(
                    callerContext,
                    Attributes.Value,
                    ref value,
                    ref timestamp);

                // Apart from the case handled below, any bad status is returned and fails the
                // decode. This includes BadWaitingForInitialData when a stored value or a read
                // callback exists.
                if (ServiceResult.IsBad(result))
                {
                    value = default;
                    // A property without a value and without read callbacks
                    // reports BadWaitingForInitialData; treat it as absent.
                    if (result.StatusCode ==
                        StatusCodes.BadWaitingForInitialData &&
                        property.Value.IsNull &&
                        IsWithoutReadCallbacks(property))
                    {
                        return StatusCodes.Good;
                    }

                    return result.StatusCode;
                }

                return StatusCodes.Good;
            }
#pragma warning disable CA1031
            catch (Exception)
            {
                // An exception from the property read fails only this result, as BadInternalError.
                value = default;
                return StatusCodes.BadInternalError;
            }
#pragma warning restore CA1031
        }

        /// <summary>
        /// Failed results carry no restrictions, no roles and all presence flags false, so Status
        /// is the only way to tell them from real defaults.
        /// </summary>
        private static NamespaceDefaultPermissions Failed(
            ushort namespaceIndex,
            StatusCode status,
            long generation)
        {
            return new NamespaceDefaultPermissions(
                namespaceIndex,
                AccessRestrictionType.None,
                default,
                default,
                generation,
                status,
                hasDefaultAccessRestrictions: false,
                hasDefaultRolePermissions: false,
                hasDefaultUserRolePermissions: false);
        }
    }

    /// <summary>
    /// View of one namespace metadata node, either typed or assembled from
    /// its property nodes.
    /// </summary>
    internal sealed class NamespaceMetadataNode
    {
        /// <summary>
        /// Weakly keyed by the typed state. From returns the same wrapper for the same state while
        /// that state is alive, without keeping the state alive itself.
        /// </summary>
        private static readonly ConditionalWeakTable<
            NamespaceMetadataState,
            NamespaceMetadataNode> s_typed = [];

        private readonly BaseVariableState m_namespaceUri;
        private readonly BaseVariableState m_defaultAccessRestrictions;
        private readonly BaseVariableState m_defaultRolePermissions;
        private readonly BaseVariableState m_defaultUserRolePermissions;

        /// <summary>
        /// Assembles a view from separately found property nodes. isIncomplete makes Decode report
        /// BadResourceUnavailable and makes AreDefaultsStatic return false.
        /// </summary>
        public NamespaceMetadataNode(
            BaseObjectState node,
            BaseVariableState namespaceUri,
            BaseVariableState defaultAccessRestrictions,
            BaseVariableState defaultRolePermissions,
            BaseVariableState defaultUserRolePermissions,
            bool isIncomplete = false)
        {
            Node = node;
            m_namespaceUri = namespaceUri;
            m_defaultAccessRestrictions = defaultAccessRestrictions;
            m_defaultRolePermissions = defaultRolePermissions;
            m_defaultUserRolePermissions = defaultUserRolePermissions;
            IsIncomplete = isIncomplete;
        }

        /// <summary>
        /// Typed view: the property getters read from the state on every access, so a child
        /// property replaced on the state later is picked up.
        /// </summary>
        private NamespaceMetadataNode(NamespaceMetadataState state)
        {
            Node = state;
            TypedState = state;
        }

        public BaseObjectState Node { get; }

        public NamespaceMetadataState TypedState { get; }

        public bool IsIncomplete { get; }

        /// <summary>
        /// Empty strings are normalised to null. An untyped view whose URI value is not a string
        /// also gives null.
        /// </summary>
        public string NamespaceUri
        {
            get
            {
                string value = null;
                if (TypedState != null)
                {
                    value = TypedState.NamespaceUri?.Value;
                }
                else if (m_namespaceUri != null &&
                    m_namespaceUri.Value.TryGetValue(out string uri))
                {
                    value = uri;
                }

                return string.IsNullOrEmpty(value) ? null : value;
            }
        }

        public BaseVariableState DefaultAccessRestrictions =>
            TypedState != null
                ? TypedState.DefaultAccessRestrictions
                : m_defaultAccessRestrictions;

        public BaseVariableState DefaultRolePermissions =>
            TypedState != null
                ? TypedState.DefaultRolePermissions
                : m_defaultRolePermissions;

        public BaseVariableState DefaultUserRolePermissions =>
            TypedState != null
                ? TypedState.DefaultUserRolePermissions
                : m_defaultUserRolePermissions;

        public static NamespaceMetadataNode From(NamespaceMetadataState state)
        {
            return state == null
                ? null
                : s_typed.GetValue(state, static s => new NamespaceMetadataNode(s));
        }

        /// <summary>
        /// A null type id never matches; a subtype matches only when the context has a type table.
        /// </summary>
        public static bool IsNamespaceMetadataType(
            ISystemContext context,
            NodeId typeDefinitionId)
        {
            if (typeDefinitionId.IsNull)
            {
                return false;
            }

            return typeDefinitionId == ObjectTypeIds.NamespaceMetadataType ||
                context.TypeTable?.IsTypeOf(
                    typeDefinitionId,
                    ObjectTypeIds.NamespaceMetadataType) == true;
        }
    }
}
