/*
 * Builds the address-space nodes for the DeviceIdentityAuthorities trust list under a device
 * registrar admin object, plus four of its file properties: Size, Writable, UserWritable and
 * OpenCount. The trust-list factory creates a TrustListState and picks its NodeId from the
 * parent's NodeId. It then fills in the attributes and attaches each child by passing a child
 * factory's result to the matching CreateOrReplace method on the new node. If the parent's NodeId
 * is 1265 or 1350 in the Onboarding namespace, the children come from the
 * DeviceRegistrarType_Administration or DeviceRegistrar_Administration factories; in every other
 * case they come from the DeviceRegistrarAdminType factories. The property factories all follow
 * one pattern: a default NodeId, an optional per-parent NodeId, read-only scalar attributes, a
 * zero or false starting value, and the Mandatory modelling rule only when building the type
 * rather than an instance.
 */
namespace Opc.Ua.Onboarding
{
    public static partial class OpcUaOnboardingExtensions
    {

        #region DeviceRegistrarAdminType_DeviceIdentityAuthorities Variable Access
        /// <summary>
        /// Returns a fully populated TrustListState for the DeviceIdentityAuthorities component.
        /// With forInstance false, the node is the type declaration and carries the Mandatory
        /// modelling rule. With forInstance true and a non-null parent, it becomes an instance
        /// whose NodeId and children depend on which recognised parent it sits under. Because it is
        /// an extension on ISystemContext, it resolves every NodeId and BrowseName through
        /// context.NamespaceUris.
        /// </summary>
        internal static TrustListState CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The constructor receives the node this trust list hangs under; parent may be null,
            // and the checks below allow for that.
            TrustListState variable = new TrustListState(parent);
            variable.SymbolicName = "DeviceIdentityAuthorities";
            // The default NodeId is numeric identifier 1218 in the Onboarding namespace. It is
            // kept when building the type, when parent is null, or when the parent is neither of
            // the two recognised nodes.
            variable.NodeId = NodeId.Create(1218u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // Both conditions are needed: with forInstance false the node stays the type
            // declaration, and a null parent leaves nothing to compare. Trace: forInstance true
            // with parent NodeId 1265 gives 1308, parent 1350 gives 1393, and any other parent
            // keeps 1218.
            if (forInstance && parent != null)
            {
                // The comparison NodeId is rebuilt from the namespace table on each check. The
                // match therefore works for whatever index the Onboarding namespace has in this
                // context, rather than depending on a fixed index.
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1308u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1393u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // The type definition is the core TrustListType, even though this node's own
            // identifiers sit in the Onboarding namespace.
            variable.TypeDefinitionId = Opc.Ua.ObjectTypes.TrustListType;
            variable.NumericId = 1218u;
            // GetIndexOrAppend adds the Onboarding URI to the namespace table if it is missing, so
            // the BrowseName always receives a usable index.
            variable.BrowseName = new QualifiedName("DeviceIdentityAuthorities", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/Onboarding/"));
            // The first argument is a lookup key for translated text, the locale is left empty,
            // and the last argument is the default text.
            variable.DisplayName = new LocalizedText("DeviceRegistrarAdminType_DeviceIdentityAuthorities_DisplayName", "", "DeviceIdentityAuthorities");
            // With both masks set to None, the Write service cannot change any attribute of this
            // node, whoever the user is.
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            // HasComponent is the reference from the parent to this trust list, whereas the
            // property factories below use HasProperty for their children.
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasComponent;


            // An EventNotifier of 0 means the node does not report events, so no event
            // subscription can target it.
            variable.EventNotifier = 0;

            // This block and the fourteen after it share one three-way dispatch. A recognised
            // parent gets the parent-specific child factory with true. Any other case gets the
            // DeviceRegistrarAdminType child factory with forInstance passed through. Each block
            // repeats the NodeId comparison from the top of the method, so all the copies must
            // stay identical for the node's NodeId and its children to agree.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Parent 1265 takes its Size child from the DeviceRegistrarType_Administration
                    // factory. The literal true is safe here because this branch runs only when
                    // forInstance is already true.
                    variable.CreateOrReplaceSize(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Size(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    // Parent 1350 takes its Size child from the DeviceRegistrar_Administration
                    // factory, again with true.
                    variable.CreateOrReplaceSize(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Size(context, variable, true),
                        false);
                }
                else
                {
                    // This branch runs when forInstance is true and the parent is unrecognised.
                    // The AdminType Size factory receives this trust list as its parent, whose
                    // NodeId is 1218. Its own checks against 1265 and 1350 therefore fail, and
                    // Size keeps NodeId 1219 with no modelling rule.
                    variable.CreateOrReplaceSize(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Size(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                // This branch covers type construction and a null parent, with forInstance passed
                // through unchanged. When forInstance is false, Size also gets the Mandatory rule.
                // When forInstance is true with a null parent, Size still gets a non-null parent,
                // namely this trust list with NodeId 1218.
                variable.CreateOrReplaceSize(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Size(context, variable, forInstance),
                    false);
            }
            // Writable uses the same dispatch. Every child factory here receives this trust list
            // as its parent, not the outer parent, so the child nodes hang directly under it.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceWritable(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Writable(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceWritable(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Writable(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceWritable(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Writable(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                // In the fallback branches the child's forInstance matches the trust list's own,
                // so type and instance children are never mixed within one call.
                variable.CreateOrReplaceWritable(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Writable(context, variable, forInstance),
                    false);
            }
            // UserWritable follows the same dispatch, followed by OpenCount.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceUserWritable(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_UserWritable(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceUserWritable(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_UserWritable(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceUserWritable(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_UserWritable(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceUserWritable(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_UserWritable(context, variable, forInstance),
                    false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceOpenCount(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenCount(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceOpenCount(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenCount(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceOpenCount(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenCount(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceOpenCount(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenCount(context, variable, forInstance),
                    false);
            }
            // The remaining children, from Open through RemoveCertificate, are attached in the
            // same way, one CreateOrReplace call each, after the four properties.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceOpen(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Open(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceOpen(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Open(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceOpen(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceOpen(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Open(context, variable, forInstance),
                    false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceClose(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Close(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceClose(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Close(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceClose(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Close(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceClose(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Close(context, variable, forInstance),
                    false);
            }
            // Read and Write are dispatched exactly like the earlier children, with the same three
            // branches and the same use of forInstance.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceRead(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Read(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceRead(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Read(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceRead(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceRead(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Read(context, variable, forInstance),
                    false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceWrite(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_Write(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceWrite(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_Write(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceWrite(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Write(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceWrite(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Write(context, variable, forInstance),
                    false);
            }
            // GetPosition and SetPosition follow the same three-way selection.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceGetPosition(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_GetPosition(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceGetPosition(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_GetPosition(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceGetPosition(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceGetPosition(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_GetPosition(context, variable, forInstance),
                    false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceSetPosition(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_SetPosition(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceSetPosition(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_SetPosition(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceSetPosition(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_SetPosition(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceSetPosition(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_SetPosition(context, variable, forInstance),
                    false);
            }
            // LastUpdateTime uses the same dispatch as the other children.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceLastUpdateTime(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_LastUpdateTime(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceLastUpdateTime(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_LastUpdateTime(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceLastUpdateTime(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_LastUpdateTime(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceLastUpdateTime(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_LastUpdateTime(context, variable, forInstance),
                    false);
            }
            // OpenWithMasks and CloseAndUpdate are dispatched the same way, immediately before the
            // two certificate children.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceOpenWithMasks(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_OpenWithMasks(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceOpenWithMasks(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_OpenWithMasks(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceOpenWithMasks(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceOpenWithMasks(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenWithMasks(context, variable, forInstance),
                    false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceCloseAndUpdate(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_CloseAndUpdate(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceCloseAndUpdate(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_CloseAndUpdate(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceCloseAndUpdate(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceCloseAndUpdate(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_CloseAndUpdate(context, variable, forInstance),
                    false);
            }
            // AddCertificate and RemoveCertificate complete the fifteen children attached to this
            // node.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceAddCertificate(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_AddCertificate(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceAddCertificate(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_AddCertificate(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceAddCertificate(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_AddCertificate(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceAddCertificate(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_AddCertificate(context, variable, forInstance),
                    false);
            }
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceRemoveCertificate(
                        context,
                        CreateDeviceRegistrarType_Administration_DeviceIdentityAuthorities_RemoveCertificate(context, variable, true),
                        false);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.CreateOrReplaceRemoveCertificate(
                        context,
                        CreateDeviceRegistrar_Administration_DeviceIdentityAuthorities_RemoveCertificate(context, variable, true),
                        false);
                }
                else
                {
                    variable.CreateOrReplaceRemoveCertificate(
                        context,
                        CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_RemoveCertificate(context, variable, forInstance),
                        false);
                }
            }
            else
            {
                variable.CreateOrReplaceRemoveCertificate(
                    context,
                    CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_RemoveCertificate(context, variable, forInstance),
                    false);
            }


            // Only the type declaration is marked Mandatory; an instance built with forInstance
            // true gets no modelling rule. This check depends only on forInstance, so a type built
            // with a non-null parent is still marked Mandatory.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }
            // The returned node carries all fifteen children attached above. Each child was built
            // either with the same forInstance value or with true for a recognised parent.
            return variable;
        }
        #endregion

        #region DeviceRegistrarAdminType_DeviceIdentityAuthorities_Size Variable Access
        /// <summary>
        /// Returns the Size property as a read-only scalar UInt64 starting at 0. Its NodeId
        /// defaults to 1219 and becomes 1309 or 1394 when built as an instance under parent 1265 or
        /// 1350.
        /// </summary>
        internal static PropertyState<ulong> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Size(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // The generic With call creates a property typed for ulong under parent, which may be
            // null.
            PropertyState<ulong> variable = PropertyState<ulong>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Size";
            // The default NodeId 1219 is kept unless the instance override below matches.
            variable.NodeId = NodeId.Create(1219u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // The guard is the same as the trust list's. Trace: forInstance true with parent 1265
            // gives 1309, and parent 1350 gives 1394. When this factory is called from the
            // trust-list fallback branches, the parent is the trust list itself, so neither
            // override applies.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1309u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1394u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            // PropertyType is the core variable type for simple properties that carry no children
            // of their own.
            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 1219u;
            // The BrowseName uses the core UA namespace, while the NodeId uses the Onboarding
            // namespace. GetIndexOrAppend registers the core URI if the table lacks it.
            variable.BrowseName = new QualifiedName("Size", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            // The display-name key starts with FileType_, as does the key in each of the other
            // property factories here.
            variable.DisplayName = new LocalizedText("FileType_Size_DisplayName", "", "Size");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            // The UInt64 DataType and the scalar ValueRank must agree with the ulong type argument
            // and with the starting value set below.
            variable.DataType = Opc.Ua.DataTypeIds.UInt64;
            variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
            // CurrentRead alone lets clients read the value but never write it, and the same level
            // applies per user.
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            // With Historizing false, the node advertises that no history is collected for its
            // value.
            variable.Historizing = false;
            // The 0ul literal keeps the Variant a UInt64 to match DataType; a plain 0 would be an
            // Int32.
            variable.WrappedValue = Variant.From(0ul);

            // The modelling rule is the same as the trust list's: Mandatory only when building the
            // type declaration.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region DeviceRegistrarAdminType_DeviceIdentityAuthorities_Writable Variable Access
        /// <summary>
        /// Returns the Writable property as a read-only scalar Boolean starting at false. Its
        /// NodeId defaults to 1220 and becomes 1310 or 1395 under parent 1265 or 1350 when built as
        /// an instance.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_Writable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // This creates a property typed for bool, attached to parent in the same way as Size.
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);
            variable.SymbolicName = "Writable";
            // The default NodeId is 1220, replaced only by the instance override that follows.
            variable.NodeId = NodeId.Create(1220u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1310u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1395u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 1220u;
            // The BrowseName sits in the core UA namespace, which is appended to the table if
            // missing, as with Size.
            variable.BrowseName = new QualifiedName("Writable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("FileType_Writable_DisplayName", "", "Writable");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            // The Boolean DataType matches the bool type argument and the false starting value.
            variable.DataType = Opc.Ua.DataTypeIds.Boolean;
            variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
            // The value is read-only for every client. Nothing in this factory makes it writable;
            // it only reports a flag.
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The starting value is false. Any other value has to be set on the node after this
            // factory returns.
            variable.WrappedValue = Variant.From(false);

            // Only the type declaration gets the Mandatory rule.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region DeviceRegistrarAdminType_DeviceIdentityAuthorities_UserWritable Variable Access
        /// <summary>
        /// Returns the UserWritable property, built like Writable: a read-only Boolean starting at
        /// false. Only its names and NodeIds differ: 1221 by default, or 1311 or 1396 under parent
        /// 1265 or 1350 as an instance.
        /// </summary>
        internal static PropertyState<bool> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_UserWritable(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            PropertyState<bool> variable = PropertyState<bool>.With<VariantBuilder>(parent);
            variable.SymbolicName = "UserWritable";
            // The default NodeId 1221 in the Onboarding namespace applies unless the parent
            // override matches.
            variable.NodeId = NodeId.Create(1221u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // Trace: forInstance true with parent 1265 gives 1311, parent 1350 gives 1396, and
            // anything else keeps 1221.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1311u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1396u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 1221u;
            // The BrowseName "UserWritable" is qualified by the core namespace, like the other
            // three properties.
            variable.BrowseName = new QualifiedName("UserWritable", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("FileType_UserWritable_DisplayName", "", "UserWritable");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            variable.DataType = Opc.Ua.DataTypeIds.Boolean;
            variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // Writable and UserWritable both start at false, so both report false until some other
            // code sets them.
            variable.WrappedValue = Variant.From(false);

            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            return variable;
        }
        #endregion

        #region DeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenCount Variable Access
        /// <summary>
        /// Returns the OpenCount property as a read-only scalar UInt16 starting at 0. Its NodeId
        /// defaults to 1222 and becomes 1312 or 1397 under parent 1265 or 1350 when built as an
        /// instance.
        /// </summary>
        internal static PropertyState<ushort> CreateDeviceRegistrarAdminType_DeviceIdentityAuthorities_OpenCount(
            this ISystemContext context,
            NodeState parent,
            bool forInstance = false)
        {
            // This creates a property typed for ushort, matching the UInt16 DataType set below.
            PropertyState<ushort> variable = PropertyState<ushort>.With<VariantBuilder>(parent);
            variable.SymbolicName = "OpenCount";
            variable.NodeId = NodeId.Create(1222u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);

            // Trace: forInstance true with parent 1265 gives 1312, and parent 1350 gives 1397. A
            // null parent or forInstance false keeps 1222.
            if (forInstance && parent != null)
            {
                if (parent.NodeId.Equals(NodeId.Create(1265u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1312u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
                else if (parent.NodeId.Equals(NodeId.Create(1350u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris)))
                {
                    variable.NodeId = NodeId.Create(1397u, "http://opcfoundation.org/UA/Onboarding/", context.NamespaceUris);
                }
            }

            variable.TypeDefinitionId = Opc.Ua.VariableTypeIds.PropertyType;
            variable.NumericId = 1222u;
            variable.BrowseName = new QualifiedName("OpenCount", context.NamespaceUris.GetIndexOrAppend("http://opcfoundation.org/UA/"));
            variable.DisplayName = new LocalizedText("FileType_OpenCount_DisplayName", "", "OpenCount");
            variable.WriteMask = AttributeWriteMask.None;
            variable.UserWriteMask = AttributeWriteMask.None;
            variable.ReferenceTypeId = Opc.Ua.ReferenceTypeIds.HasProperty;
            // The UInt16 DataType must match both the ushort type argument and the cast starting
            // value.
            variable.DataType = Opc.Ua.DataTypeIds.UInt16;
            variable.ValueRank = Opc.Ua.ValueRanks.Scalar;
            variable.AccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.UserAccessLevel = Opc.Ua.AccessLevels.CurrentRead;
            variable.MinimumSamplingInterval = 0;
            variable.Historizing = false;
            // The cast is needed so the Variant holds a UInt16 rather than the Int32 that a bare 0
            // would produce.
            variable.WrappedValue = Variant.From((ushort)0);

            // The Mandatory rule is applied only when building the type, as in the other
            // factories.
            if (!forInstance)
            {
                variable.ModellingRuleId = Opc.Ua.ObjectIds.ModellingRule_Mandatory;
            }

            // The caller receives the property with every attribute set, but not yet attached
            // through any CreateOrReplace call.
            return variable;
        }
        #endregion
    }
}
