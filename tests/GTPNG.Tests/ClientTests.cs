/*
 * Uses xUnit to check that the client classes, reached through the extern alias client, act as
 * proxies for their server objects. Each test builds a TransactionContext, writes through client
 * objects and then compares against the server objects that context.GetServerObject returns. The
 * areas covered are creation and lookup by id, list edits, object-valued and nested properties,
 * defaults, reads, remote calls and network settings. Most tests use a context with no session.
 * The tests that depend on the server's stack share StackedPlugin, which must place the server
 * twin under an IP plug-in before those tests run.
 */
extern alias client;

using System;
using System.Linq;
using System.Reflection;
using client::Ixlevik.RpFramework.Client;
using Ixlevik.Valdelin.StackManager.stubs;
using Xunit;
using ServerValidationException = Ixlevik.RpFramework.Server.Core.ValidationException;
using Server = Ixlevik.Valdelin.StackManager;

namespace GTPNG.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// Runs once, before any test in this class creates a context. It passes the server
        /// plug-in's assembly to SMSession.LoadPlugin.
        /// </summary>
        static ClientTests()
        {
            Ixlevik.Valdelin.StackManager.SMSession.LoadPlugin(typeof(Ixlevik.Valdelin.StackManager.GTPNGSGSNPlugin).Assembly);
        }

        [Fact]
        public void EveryClassIsCreatedOrGotById()
        {
            var context = new TransactionContext();
            // Collects every concrete ClientObjectBase subclass in the assembly that holds
            // GTPNGQoSv1. The count of 21 below fixes how many such classes exist, so adding or
            // removing one breaks this test.
            var types = typeof(GTPNGQoSv1).Assembly.GetTypes().Where(t => typeof(ClientObjectBase).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            Assert.Equal(21, types.Count);
            foreach (Type type in types)
            {
                // GetMethod matches exact parameter types, so an overload of _Create with any
                // other signature is treated as absent. Such a class is then made through
                // CreateNewObject or CreateOrGetObject instead.
                MethodInfo create = type.GetMethod("_Create", new[] { typeof(ITransactionContext) });
                MethodInfo createById = type.GetMethod("_Create", new[] { typeof(ITransactionContext), typeof(Guid) });
                object made = create != null ? create.Invoke(null, new object[] { context }) : context.CreateNewObject(type);
                Assert.IsType(type, made);
                Guid id = ((ClientObjectBase)made)._ObjectId;
                // Asking again with the same id must return the identical instance. A fresh
                // CreateNewObject must return a different one.
                object again = createById != null ? createById.Invoke(null, new object[] { context, id }) : context.CreateOrGetObject(type, id);
                Assert.Same(made, again);
                Assert.NotSame(made, context.CreateNewObject(type));
            }
        }

        /// <summary>A context on a session whose stack holds the server twin of a client SGSN plug-in, as the host stacks it.</summary>
        private static GTPNGSGSNPlugin StackedPlugin(out TransactionContext context, out Server.GTPNGSGSNPlugin server)
        {
            // The context is bound to this session so that server objects join its stack. The
            // server twin of the client plug-in is added as a child of the IP plug-in, mirroring
            // how the host stacks it.
            var session = new Server.SMSession();
            var ip = session.AddStack(2).AddChild(new Server.IpV4V6Plugin());
            context = new TransactionContext(session);
            var plugin = GTPNGSGSNPlugin._Create(context);
            server = ip.AddChild((Server.GTPNGSGSNPlugin)context.GetServerObject(plugin));
            return plugin;
        }

        [Fact]
        public void ListChangesReachTheServerAndShowItsItems()
        {
            TransactionContext context;
            Server.GTPNGSGSNPlugin server;
            var plugin = StackedPlugin(out context, out server);
            var first = GTPNGSGSNRange._Create(context);
            var second = GTPNGSGSNRange._Create(context);
            // Appending second and then inserting first at index 0 checks that Insert keeps its
            // position. The server list must read first, then second.
            plugin.sgsnRangeList.Add(second);
            plugin.sgsnRangeList.Insert(0, first);
            Assert.Equal(new[] { context.GetServerObject(first), context.GetServerObject(second) }, server.sgsnRangeList.Cast<object>());
            // Single fails unless the client list holds exactly one item.
            Assert.Same(server.ueRangeList[0], context.GetServerObject(plugin.ueRangeList.ToArray().Single()));   // made by the server
            plugin.sgsnRangeList.Remove(first);
            Assert.Same(context.GetServerObject(second), server.sgsnRangeList.Cast<object>().Single());
            // A new session data object already holds 6 entries in tc2TosMap before anything is
            // written.
            Assert.Equal(6, GTPNGSGSNSessionData._Create(context).tc2TosMap.Count);
        }

        [Fact]
        public void ObjectValuesAndDefaultNestedObjectsAreJoined()
        {
            TransactionContext context;
            Server.GTPNGSGSNPlugin server;
            var plugin = StackedPlugin(out context, out server);
            // The Ethernet plug-in comes from the client alias and is made through
            // CreateNewObject, not a _Create method.
            var eth = (client::Ixlevik.Valdelin.StackManager.L2EthernetPlugin)context.CreateNewObject(typeof(client::Ixlevik.Valdelin.StackManager.L2EthernetPlugin));
            plugin.macPluginForRNC = eth;
            Assert.Same(context.GetServerObject(eth), server.macPluginForRNC);

            plugin.sgsnRangeList.Add(GTPNGSGSNRange._Create(context));    // the server adds its APN
            // The client's portGroupData maps to the server property SGSNPortGroupData, which has
            // a different name. A write two levels down must still reach the server's nested QoS
            // object.
            plugin.portGroupData.apnList[0].qosv1.trafficClass = 1;
            Assert.Equal(1, server.SGSNPortGroupData.apnList[0].qosv1.trafficClass);
        }

        [Fact]
        public void ReadsGiveTheServersValues()
        {
            // A context without a session is enough for a standalone object.
            var qos = GTPNGQoSv1._Create(new TransactionContext());
            qos.trafficClass = 3;
            qos.trafficHandlingPriority = 2;
            qos.signalingIndication = 1;
            // The value 2 written just before does not come back. The read therefore returns the
            // server's value rather than the last client write.
            Assert.Equal(1, qos.trafficHandlingPriority);     // corrected by the server
        }

        [Fact]
        public void SessionDataAnswersAboutTheSessionsStacks()
        {
            TransactionContext context;
            Server.GTPNGSGSNPlugin server;
            // Only the stacked session matters here; the returned client plug-in is discarded.
            StackedPlugin(out context, out server);
            var data = GTPNGSGSNSessionData._Create(context);
            bool result = false;
            data.HasStandalonePlugins(ref result);
            Assert.True(result);
            // result is still true from the previous call. The false below therefore shows that
            // HasIratPlugins writes the ref value rather than leaving it unchanged.
            data.HasIratPlugins(ref result);
            Assert.False(result);
        }

        [Fact]
        public void PropertiesStartAtDefaults()
        {
            var context = new TransactionContext();
            var qos = GTPNGQoSv1._Create(context);
            // Both values hold before any write, so they come from defaults.
            Assert.Equal(4, qos.trafficClass);
            Assert.Equal(8640, qos.maxBitRateUL);
            qos.trafficClass = 1;
            Assert.Equal(1, qos.trafficClass);

            var ap = (GTPNGAPRange)context.CreateNewObject(typeof(GTPNGAPRange));
            Assert.Equal("IPv4", ap.ipType);
            Assert.NotNull(ap.qosv1);                       // a sub-node starts with an object of its type

            var ue = GTPNGUERange._Create(context);
            var sgsnRange = GTPNGSGSNRange._Create(context);
            // An object reference property returns the same client instance that was assigned.
            ue.parentSgsnRange = sgsnRange;
            Assert.Same(sgsnRange, ue.parentSgsnRange);
        }

        [Fact]
        public void RemoteCallsAreAnsweredByTheServerObject()
        {
            var context = new TransactionContext();
            var qos = GTPNGQoSv1._Create(context);
            qos.maxBitRateDLEx = 16000;
            bool available = true;
            // available starts as true, so the false asserted below shows that the call overwrote
            // it after maxBitRateDLEx was set to 16000.
            qos.IsPropertyAvailable("maxBitRateDL", ref available);
            Assert.False(available);
            Assert.True(GTPNGQoSv1Gui.IsQoSv1PropertyAvailable(qos, "maxBitRateUL"));

            object[] answer = null;
            // The callback overload passes the answer as its values array. answer is asserted
            // right after the call, so the callback must already have run by the time the call
            // returns.
            qos.IsPropertyAvailable("transferDelay", false, (values, error) => answer = values);
            Assert.Equal(new object[] { false }, answer);          // background class hides it

            // 576 is 72 times 8 and passes without an exception. 65 is not a multiple of 8 and
            // throws the server's ValidationException.
            qos.HasPropertyError("maxBitRateUL", "576");
            var ex = Assert.Throws<ServerValidationException>(() => qos.HasPropertyError("maxBitRateUL", "65"));
            Assert.Contains("must be multiples of 8", ex.Message);
            Exception reported = null;
            // With a callback, the validation error is delivered through the callback's error
            // argument instead of being thrown.
            qos.HasPropertyError("transferDelay", "155", (values, error) => reported = error);
            Assert.IsType<ServerValidationException>(reported);

            var data = GTPNGSGSNSessionData._Create(context);
            bool result = false;
            data.IsSpecAvailable("MARCH2014_SPEC", ref result);
            Assert.True(result);
        }

        [Fact]
        public void NetworkSettingsReachTheServerPlugin()
        {
            var context = new TransactionContext();
            var plugin = GTPNGSGSNPlugin._Create(context);
            var settings = GTPNGSGSNPluginSettings._Create(context);
            // The plug-in is not stacked on any session here. SetNetworkSettings alone must still
            // leave exactly the server twin of settings in the server plug-in's
            // PluginSettingsList.
            var list = new client::Ixlevik.Valdelin.StackManager.PluginSettingsHelper.PluginSettingsAssociationList();
            list.Add(new client::Ixlevik.Valdelin.StackManager.PluginSettingsHelper.PluginSettingsAssociation { pluginSettings = settings });
            plugin.SetNetworkSettings(list);

            var serverPlugin = (Ixlevik.Valdelin.StackManager.GTPNGSGSNPlugin)context.GetServerObject(plugin);
            Assert.Same(context.GetServerObject(settings), serverPlugin.PluginSettingsList.Single());
        }
    }
}
