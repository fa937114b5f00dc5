/*
 * Tests of services the hosted server provides once a session is open: sampling of a data item,
 * browse path translation across node managers, access control on the registrar's ticket methods,
 * and audit events. Each test runs through WithSessionAsync, which starts a host with extra
 * settings, opens one anonymous SignAndEncrypt session, runs the check and stops the host even on
 * failure. MonitorAsync creates a new subscription for each item and adds its notifications to a
 * collection the caller supplies, under that collection's lock. WaitForAsync and Count take the
 * same lock, so polling and the notification callback never touch the collection at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Opc.Ua.Client;
using Opc.Ua.Onboarding;

namespace Opc.Ua.Host.Tests
{
    public sealed partial class GdsServerHostTests
    {
        [Fact]
        public async Task DataItemIsSampledAtItsIntervalAndEachChangeIsDelivered()
        {
            await WithSessionAsync(async (_, session) =>
            {
                // The server status changes on every read (its CurrentTime), so each sample at
                // 100 ms is a change that reaches the subscription.
                var times = new HashSet<DateTimeUtc>();
                // A set is used, so a CurrentTime repeated by two samples counts once and only
                // distinct changes move the count.
                MonitoredItem item = await MonitorAsync(session, VariableIds.Server_ServerStatus, Attributes.Value, null, times, (value, into) =>
                {
                    if (value.TryGetStructure(out ServerStatusDataType status))
                    {
                        into.Add(status.CurrentTime);
                    }
                });
                // The revised sampling interval must equal the 100 ms that MonitorAsync requests.
                Assert.Equal(100, item.CurrentSamplingInterval);
                // At least five distinct times must arrive within WaitForAsync's limit of about 10
                // seconds.
                await WaitForAsync(times, 5);
            });
        }

        [Fact]
        public async Task BrowsePathsThroughAnotherNodeManagerMatchByBrowseName()
        {
            await WithSessionAsync(async (_, session) =>
            {
                // Server's ServerConfiguration and the Objects folder's Directory belong to other
                // node managers than their sources.
                ushort gds = (ushort)session.NamespaceUris.GetIndex(Opc.Ua.Gds.Namespaces.OpcUaGds);
                // Path 0 has an existing first step and a missing child; path 1 has a missing
                // first step. Path 2 crosses from the Objects folder into the GDS namespace's
                // Directory and on to its FindApplications method.
                TranslateBrowsePathsToNodeIdsResponse response = await session.TranslateBrowsePathsToNodeIdsAsync(
                    null,
                    [
                        PathFromObjects(new QualifiedName("Server"), new QualifiedName("NoSuchChildOfMine")),
                        PathFromObjects(new QualifiedName("NoSuchFolderOfMine"), new QualifiedName("FindApplications", gds)),
                        PathFromObjects(new QualifiedName("Directory", gds), new QualifiedName("FindApplications", gds))
                    ],
                    default);
                Assert.Equal(StatusCodes.BadNoMatch, response.Results[0].StatusCode);
                Assert.Equal(StatusCodes.BadNoMatch, response.Results[1].StatusCode);
                Assert.Equal(StatusCodes.Good, response.Results[2].StatusCode);
                // The single target of path 2 must be the node that browsing the Directory finds
                // under the same name.
                NodeId directory = ExpandedNodeId.ToNodeId(Opc.Ua.Gds.ObjectIds.Directory, session.NamespaceUris);
                Assert.Equal(
                    await FindChildAsync(session, directory, "FindApplications"),
                    ExpandedNodeId.ToNodeId(Assert.Single(response.Results[2].Targets.ToArray()).TargetId, session.NamespaceUris));
            });
        }

        [Fact]
        public async Task AnonymousSessionMayNotCallTheRegistrarsTicketMethods()
        {
            await WithSessionAsync(async (_, session) =>
            {
                // RegisterTickets grants Call to RegistrarAdmin only.
                NodeId registrar = await FindChildAsync(session, ObjectIds.ObjectsFolder, "DeviceRegistrar");
                // The Administration object is found by browsing under the registrar, not by a
                // fixed id.
                var administration = new DeviceRegistrarAdminTypeClient(
                    session, await FindChildAsync(session, registrar, "Administration"), TelemetryContext.Null);
                // The access error is expected even though the argument is not a ticket, so the
                // role check decides the result.
                ServiceResultException denied = await Assert.ThrowsAsync<ServiceResultException>(
                    () => administration.RegisterTicketsAsync(["not a ticket"]).AsTask());
                Assert.Equal(StatusCodes.BadUserAccessDenied, denied.StatusCode);
            });
        }

        [Fact]
        public async Task AuditingSwitchedOnInTheSettingsReportsSessionsToTheServerObject()
        {
            await WithSessionAsync(async (host, session) =>
            {
                // The client's audit event filter, without EventId so that EventType is the first
                // field; the item asks for no queue size and gets the server's event queue size.
                EventFilter filter = AuditEventTypeRecord.EventFilters.Build();
                // Dropping the first select clause makes EventType Fields[0], which is the only
                // field the MonitorAsync callback reads.
                filter.SelectClauses = [.. filter.SelectClauses.ToArray().Skip(1)];
                var eventTypes = new HashSet<NodeId>();
                // A queue size of 0 is requested, and the server revises it.
                MonitoredItem item = await MonitorAsync(session, ObjectIds.Server, Attributes.EventNotifier, filter, eventTypes, (value, into) =>
                {
                    if (value.TryGetValue(out NodeId eventType))
                    {
                        into.Add(eventType);
                    }
                }, queueSize: 0);
                // The revised queue size equals MaxEventQueueSize from the host's configuration.
                Assert.Equal(
                    (uint)host.Services.GetRequiredService<ApplicationConfiguration>().ServerConfiguration!.MaxEventQueueSize,
                    item.CurrentQueueSize);

                // Another session is created and activated.
                ISession other = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256);
                await using (other)
                {
                    // At least two distinct event types are awaited, one each for creating and
                    // activating the other session.
                    await WaitForAsync(eventTypes, 2);
                    // The lock is taken because the notification callback may still be adding to
                    // the set.
                    lock (eventTypes)
                    {
                        Assert.Contains(ObjectTypeIds.AuditCreateSessionEventType, eventTypes);
                        Assert.Contains(ObjectTypeIds.AuditActivateSessionEventType, eventTypes);
                    }
                    await other.CloseAsync(5000, true);
                }
            }, "--Gds:AuditingEnabled=true");
        }

        /// <summary>
        /// Starts the host with the settings and runs the check on an anonymous, encrypted session.
        /// </summary>
        private async Task WithSessionAsync(Func<IHost, ISession, Task> check, params string[] settings)
        {
            using IHost host = await StartAsync(settings);
            try
            {
                ISession session = await ConnectAsync(host, MessageSecurityMode.SignAndEncrypt, SecurityPolicies.Basic256Sha256);
                await using (session)
                {
                    await check(host, session);
                    await session.CloseAsync(5000, true);
                }
            }
            finally
            {
                await host.StopAsync();
            }
        }

        /// <summary>
        /// Monitors an attribute at 100 ms in a new subscription; each value (or first event
        /// field) is added to the collection, under its lock, by the callback.
        /// </summary>
        private static async Task<MonitoredItem> MonitorAsync<T>(ISession session, NodeId nodeId, uint attributeId, MonitoringFilter? filter, ICollection<T> received, Action<Variant, ICollection<T>> add, uint queueSize = 100)
        {
            // A 100 ms publishing interval matches the sampling interval, so values are delivered
            // about as often as they are sampled.
            var subscription = new Subscription { PublishingInterval = 100, KeepAliveCount = 10 };
            ((Session)session).AddSubscription(subscription);
            await subscription.CreateAsync();
            var item = new MonitoredItem { StartNodeId = nodeId, AttributeId = attributeId, SamplingInterval = 100, QueueSize = queueSize, Filter = filter };
            item.Notification += (_, e) =>
            {
                lock (received)
                {
                    // For an event item the first selected field is passed; for a data change it
                    // is the value; with neither, Variant.Null is passed, which the callers' Try
                    // methods skip.
                    add(e.Event?.Fields[0] ?? e.DataChange?.Value?.WrappedValue ?? Variant.Null, received);
                }
            };
            subscription.AddItem(item);
            await subscription.ApplyChangesAsync();
            // If the server refused the item, the assertion reports its error.
            Assert.True(item.Created, item.Error?.ToString());
            return item;
        }

        /// <summary>
        /// Polls every 50 ms, up to 200 times (about 10 seconds), and stops as soon as the count is
        /// reached. The failure message reports how many values arrived.
        /// </summary>
        private static async Task WaitForAsync<T>(ICollection<T> values, int count)
        {
            for (int ii = 0; ii < 200 && Count(values) < count; ii++)
            {
                await Task.Delay(50);
            }
            Assert.True(Count(values) >= count, $"{Count(values)} of {count} received");
        }

        /// <summary>
        /// The count is read under the collection's lock, the same lock the notification callback
        /// holds while adding.
        /// </summary>
        private static int Count<T>(ICollection<T> values)
        {
            lock (values)
            {
                return values.Count;
            }
        }

        /// <summary>
        /// Each name becomes one hierarchical step, subtypes included, starting at the Objects
        /// folder. For example, (Server, NoSuchChildOfMine) is a two-step path whose second step
        /// fails.
        /// </summary>
        private static BrowsePath PathFromObjects(params QualifiedName[] names)
        {
            return new BrowsePath
            {
                StartingNode = ObjectIds.ObjectsFolder,
                RelativePath = new RelativePath
                {
                    Elements = names.Select(name => new RelativePathElement
                    {
                        ReferenceTypeId = ReferenceTypeIds.HierarchicalReferences,
                        IncludeSubtypes = true,
                        TargetName = name
                    }).ToArray()
                }
            };
        }
    }
}
