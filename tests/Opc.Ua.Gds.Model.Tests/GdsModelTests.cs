/*
 * Checks the generated GDS and Onboarding address-space models without a server. Each test builds
 * a SystemContext, loads a model's nodes into a NodeStateCollection with AddOpcUaGds or
 * AddOpcUaOnboarding, and finds nodes by NodeIds built from the model's namespace URI through the
 * context's namespace table. Child looks up a named child of a node and asserts its type. The last
 * test decodes an audit event record from a positional field list and from an empty one.
 */
using System.Linq;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Gds.Model.Tests
{
    public class GdsModelTests
    {
        /// <summary>
        /// Each test gets its own context, so namespace tables never carry over between tests.
        /// </summary>
        private static SystemContext NewContext() => new(TelemetryContext.Null);

        /// <summary>
        /// Looks up a child by browse name and asserts its type; a missing child or a child of
        /// another type fails the test.
        /// </summary>
        private static T Child<T>(ISystemContext context, NodeState parent, string name, string namespaceUri) where T : NodeState
        {
            // Browse names are qualified by namespace index, so the URI is mapped through the
            // context's table. An unknown URI gives -1, which becomes 65535 as a ushort and so
            // finds nothing.
            return Assert.IsAssignableFrom<T>(parent.FindChild(context, new QualifiedName(name, (ushort)context.NamespaceUris.GetIndex(namespaceUri))));
        }

        [Fact]
        public void GdsAddressSpaceHoldsTheDirectoryWithItsMethodsAndTheCertificateDirectoryType()
        {
            SystemContext context = NewContext();
            // AddOpcUaGds returns the filled collection, so it can be queried at once.
            NodeStateCollection nodes = new NodeStateCollection().AddOpcUaGds(context);

            NodeId directoryId = NodeId.Create(Objects.Directory, Namespaces.OpcUaGds, context.NamespaceUris);
            // Single also proves that exactly one node carries the Directory id.
            var directory = Assert.IsType<CertificateDirectoryState>(nodes.Single(n => n.NodeId == directoryId));
            Assert.Equal(NodeId.Create(ObjectTypes.CertificateDirectoryType, Namespaces.OpcUaGds, context.NamespaceUris), directory.TypeDefinitionId);
            Assert.Contains(nodes, n => n.NodeId == NodeId.Create(ObjectTypes.CertificateDirectoryType, Namespaces.OpcUaGds, context.NamespaceUris));
            Assert.Contains(nodes, n => n.NodeId == NodeId.Create(ObjectTypes.DirectoryType, Namespaces.OpcUaGds, context.NamespaceUris));

            var register = Child<RegisterApplicationMethodState>(context, directory, "RegisterApplication", Namespaces.OpcUaGds);
            // RegisterApplication must take exactly one input argument, named Application.
            Assert.Equal("Application", register.InputArguments.Value.ToArray().Single().Name);
            var signing = Child<StartSigningRequestMethodState>(context, directory, "StartSigningRequest", Namespaces.OpcUaGds);
            // The input arguments of StartSigningRequest are compared by name and in order.
            Assert.Equal(
                ["ApplicationId", "CertificateGroupId", "CertificateTypeId", "CertificateRequest"],
                signing.InputArguments.Value.ToArray().Select(a => a.Name));
            Child<QueryServersMethodState>(context, directory, "QueryServers", Namespaces.OpcUaGds);
            Child<GetCertificateGroupsMethodState>(context, directory, "GetCertificateGroups", Namespaces.OpcUaGds);
            var groups = Child<CertificateGroupFolderState>(context, directory, "CertificateGroups", Namespaces.OpcUaGds);
            // The trust list of the default application group must expose its Open method.
            Assert.NotNull(groups.DefaultApplicationGroup.TrustList.Open);
        }

        [Fact]
        public void OnboardingAddressSpaceHoldsTheDeviceRegistrarWithItsMethodsAndAdministration()
        {
            SystemContext context = NewContext();
            NodeStateCollection nodes = new NodeStateCollection().AddOpcUaOnboarding(context);

            // Onboarding nodes are addressed by fixed numeric ids within the Onboarding namespace.
            NodeId registrarId = NodeId.Create(1344u, Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris);
            var registrar = Assert.IsType<DeviceRegistrarState>(nodes.Single(n => n.NodeId == registrarId));
            Assert.Equal(NodeId.Create(1345u, Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris), registrar.ProvideIdentities.NodeId);
            Assert.Equal(NodeId.Create(1512u, Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris), registrar.GetManagers.NodeId);
            // GetManagers must have exactly one output argument, named Managers.
            Assert.Equal("Managers", registrar.GetManagers.OutputArguments.Value.ToArray().Single().Name);
            Assert.NotNull(registrar.UpdateSoftwareStatus);
            Assert.NotNull(registrar.RegisterManagedApplication);

            DeviceRegistrarAdminState administration = registrar.Administration;
            Assert.Equal(NodeId.Create(1351u, Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris), administration.RegisterTickets.NodeId);
            // RegisterTickets must have exactly one input argument, named Tickets.
            Assert.Equal("Tickets", administration.RegisterTickets.InputArguments.Value.ToArray().Single().Name);
            Assert.Equal(NodeId.Create(1357u, Onboarding.Namespaces.OpcUaOnboarding, context.NamespaceUris), administration.TicketAuthorities.NodeId);
            Assert.NotNull(administration.DeviceIdentityAuthorities.AddCertificate);
        }

        [Fact]
        public void CertificateRevokedAuditEventTypeGrantsReceiveEventsToSecurityAdminOnly()
        {
            SystemContext context = NewContext();
            NodeStateCollection nodes = new NodeStateCollection().AddOpcUaGds(context);

            NodeState type = nodes.Single(n => n.NodeId == NodeId.Create(ObjectTypes.CertificateRevokedAuditEventType, Namespaces.OpcUaGds, context.NamespaceUris));
            // Exactly one role permission may include the ReceiveEvents bit.
            RolePermissionType receiver = Assert.Single(type.RolePermissions.ToArray(), r => (r.Permissions & (uint)PermissionType.ReceiveEvents) != 0);
            // That one permission must belong to the SecurityAdmin role.
            Assert.Equal(Opc.Ua.ObjectIds.WellKnownRole_SecurityAdmin, receiver.RoleId);
        }

        [Fact]
        public void KeyCredentialEventRecordDecodesFromItsFieldList()
        {
            // Sizing the array by StandardFields keeps positions aligned with the decoder. Unset
            // entries stay default Variants.
            Variant[] fields = new Variant[KeyCredentialRevokedAuditEventTypeRecord.Decoder.StandardFields.Length];
            fields[1] = Variant.From(new NodeId(1039u, 2));
            fields[3] = Variant.From("Directory");
            fields[14] = Variant.From(true);
            fields[19] = Variant.From(new NodeId(1037u, 2));
            fields[23] = Variant.From("urn:broker");

            // As the asserts below show, positions 1, 3, 14, 19 and 23 land in EventType,
            // SourceName, Status, MethodId and ResourceUri.
            KeyCredentialRevokedAuditEventTypeRecord record = KeyCredentialRevokedAuditEventTypeRecord.Decoder.Decode(fields)!;

            Assert.Equal(new NodeId(1039u, 2), record.EventType);
            Assert.Equal("Directory", record.SourceName);
            Assert.True(record.Status);
            Assert.Equal(new NodeId(1037u, 2), record.MethodId);
            Assert.Equal("urn:broker", record.ResourceUri);
            // Time was left unset, so it decodes to null. An empty field list yields no record at
            // all.
            Assert.Null(record.Time);
            Assert.Null(KeyCredentialRevokedAuditEventTypeRecord.Decoder.Decode([]));
        }
    }
}
