/*
 * Builds a full GGSN stack on two ports and checks what its lifecycle sends to them. Build
 * registers the plugin assembly, then stacks Ethernet, IP and GGSN layers on a new session, and
 * Stack keeps each layer so tests can reach its ranges. Tests move the GGSN with WalkTo toward a
 * target value: low targets stop at validation, higher ones also send configuration, activate, and
 * a walk back to 0 tears everything down. Tests then inspect each port's requests, the state
 * machines, distribution results and statistics. Each test calls Build again, so ranges changed in
 * one case do not carry into the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager;
using Xunit;

namespace GTPNG.Tests
{
    public class GgsnTests
    {
        /// <summary>
        /// Holds the layers of one built session; Port reads the Ethernet layer's port group, where
        /// the requests of every layer above it are recorded.
        /// </summary>
        internal class Stack
        {
            public SMSession Session;
            public L2EthernetPlugin Eth;
            public IpV4V6Plugin Ip;
            public GTPNGGGSNPlugin Ggsn;
            public PortDescription Port(int i) { return (PortDescription)Eth.PortGroup.portList[i]; }
        }

        /// <summary>A session with two ports and the GGSN stack, joined as the host joins it.</summary>
        internal static Stack Build()
        {
            SMSession.LoadPlugin(typeof(GTPNGGGSNPlugin).Assembly);
            var stack = new Stack { Session = new SMSession() };
            // AddStack(2) gives an Ethernet layer on a group of two ports, which the validation
            // messages name PG1.
            stack.Eth = stack.Session.AddStack(2);
            stack.Ip = stack.Eth.AddChild(new IpV4V6Plugin());
            // The GGSN already has one AP range of its own; one GGSN range is added here by hand.
            stack.Ggsn = stack.Ip.AddChild(new GTPNGGGSNPlugin());
            stack.Ggsn.ggsnRangeList.Add(new GTPNGGGSNRange());
            // Four IP addresses split two per port, which the configuration test relies on.
            stack.Ip.rangeList[0].count = 4;
            return stack;
        }

        [Fact]
        public void LifecycleSendsEachStepToEveryPort()
        {
            var stack = Build();
            Assert.Single(stack.Ggsn.apRangeList);
            Assert.Single(stack.Eth.macRangeList);

            // A high target walks all the way to Activated, including the AP range's own state
            // machine, and collects five DoD packages.
            stack.Ggsn.WalkTo(110000);
            Assert.Equal("Activated", stack.Ggsn.StateMachine.State.Name);
            Assert.Equal("Activated", stack.Ggsn.apRangeList[0].FsmObject.State.Name);
            Assert.Equal(5, stack.Ggsn.DoDPackages.Count);
            Assert.Contains("packages/gtp_ggsn.tar", stack.Ggsn.DoDPackages.Keys);

            // Walking back to 0 unwinds in reverse: deactivate, stop, deinitialize and unload.
            stack.Ggsn.WalkTo(0);
            Assert.Equal("Unconfigured", stack.Ggsn.StateMachine.State.Name);
            for (int i = 0; i < 2; i++)
            {
                // The exact history of each port, reduced by Requests.Step; load and configuration
                // come before start, and both ports receive the same fifteen steps.
                Assert.Equal(new[]
                {
                    "<ixim-load-protocol>", "layer-initialize", "<dcp-mode>false</dcp-mode>", "<global-config>", "<batch></batch>",
                    "<add-ggsn-range>", "<add-ap-range>", "<logger-config>", "apply-config", "<ixim-start-protocol>", "activate",
                    "deactivate", "<ixim-stop-protocol>", "layer-deinitialize", "<ixim-unload-protocol>",
                }, stack.Port(i).Received.Select(Requests.Step));
            }
            // The GGSN loads as protocol 3 over lower layer 2.
            Assert.Contains("<protocol>gtp_ggsn</protocol>\n<protocol-id>3</protocol-id>\n<lower-layer-id>2</lower-layer-id>", stack.Port(0).Received[0]);
            // Clearing statistics sends one more request, checked here on the last port.
            stack.Ggsn.OnClearStats();
            Assert.Equal("clear-stats", Requests.Step(stack.Port(1).Received.Last()));
        }

        [Fact]
        public void ConfigurationCarriesRangesQoSAndTosMap()
        {
            var stack = Build();
            // This target goes far enough for the global, GGSN range and AP range configuration to
            // have been sent.
            stack.Ggsn.WalkTo(45000);
            string[] port1 = stack.Port(1).Received.ToArray();
            // Each configuration request is sent once per port, so Single finds exactly one.
            string global = port1.Single(r => r.Contains("<global-config>"));
            Assert.Contains("<qci-to-tos-mapping>\n<entry>0|10</entry>", global);
            Assert.Contains("<tsRelease>", global);
            string ggsnRange = port1.Single(r => r.Contains("<add-ggsn-range>"));
            Assert.Contains("<startIp>10.10.0.3</startIp>", ggsnRange);   // port 1 starts after the 2 of port 0
            Assert.Contains("<ipCount>2</ipCount>", ggsnRange);
            string apRange = port1.Single(r => r.Contains("<add-ap-range>"));
            Assert.Contains("<ipv4>172.16.0.51</ipv4>", apRange);           // pool of 100 split in 50 + 50
            Assert.Contains("<count>50</count>", apRange);
            // The IMSI moves with the pool: port 1's block starts 50 past the range's first IMSI,
            // just as its IPv4 start does.
            Assert.Contains("<imsi>226041000000051</imsi>", apRange);
            // The AP range's QoS carries the default traffic class 4.
            Assert.Contains("<trafficClass>4</trafficClass>", apRange);
        }

        [Fact]
        public void ValidationRejectsBadPluginAndApRanges()
        {
            var stack = Build();
            var ap = stack.Ggsn.apRangeList[0];
            // WalkTo(40000) reaches validation, so each bad setting below surfaces as the
            // exception that stops the walk.
            ap.apn = "";
            Assert.Equal("AP range " + ap.name + " has an empty APN.", Assert.Throws<ValidationException>(() => stack.Ggsn.WalkTo(40000)).Message);

            stack = Build();
            stack.Ggsn.apRangeList.Add(new GTPNGAPRange());
            var first = stack.Ggsn.apRangeList[0];
            var second = stack.Ggsn.apRangeList[1];
            Assert.Equal("172.16.0.101", second.poolStartIPv4);   // continues after the first pool
            second.apn = first.apn;
            Assert.Contains("Multiple AP ranges with the same APN", Assert.Throws<ValidationException>(() => stack.Ggsn.WalkTo(40000)).Message);
            second.apn = "other";
            second.poolStartIPv4 = "172.16.0.50";
            Assert.Throws<ValidationException>(() => second.HasPropertyError("poolStartIPv4"));
            second.poolStartIPv4 = "172.16.1.1";
            second.userPlaneIPv4Address = first.userPlaneIPv4Address;
            Assert.Contains("overlapping L4-7 Server IPv4 addresses", Assert.Throws<ValidationException>(() => second.HasPropertyError("userPlaneIPv4Address")).Message);
            second.userPlaneIPv4Address = "22.22.22.100";
            // A five-digit IMSI is refused; the 15-digit one set next passes.
            second.imsi = "12345";
            Assert.Throws<ValidationException>(() => second.HasPropertyError("imsi"));
            second.imsi = "226041000000201";
            // A QoS fault in the second range is reported with the range name and port group PG1
            // as the prefix, followed by the profile's own message.
            second.qosv1.maxSDUSize = 200;
            Assert.StartsWith(second.name + "@PG1: Validation error for AP range '" + second.name + "'.", Assert.Throws<ValidationException>(() => stack.Ggsn.WalkTo(40000)).Message);

            stack = Build();
            stack.Ggsn.apRangeList[0].enabled = false;
            Assert.Equal("No AP ranges are enabled. Please enable at least one AP range.", Assert.Throws<ValidationException>(() => stack.Ggsn.WalkTo(40000)).Message);

            stack = Build();
            // An IPv6-only IP range below the GGSN is refused with a message naming the IPv6
            // Control Plane.
            stack.Ip.rangeList[0].ipType = "IPv6";
            Assert.Contains("IPv6 Control Plane", Assert.Throws<ValidationException>(() => stack.Ggsn.WalkTo(40000)).Message);

            stack = Build();
            stack.Ggsn.apRangeList.Add(new GTPNGAPRange());
            stack.Ggsn.apRangeList[1].apn = stack.Ggsn.apRangeList[0].apn;
            stack.Ggsn.apRangeList[1].enabled = false;    // a disabled range may share an APN
            stack.Ggsn.WalkTo(40000);

            stack = Build();
            // A pool of 1 cannot give each of 2 ports an interface, and the message names both
            // numbers and the range.
            stack.Ggsn.apRangeList[0].poolSize = 1;
            Assert.Equal("Cannot distribute 1 interface(s) on 2 ports for " + stack.Ggsn.apRangeList[0].name + ".",
                Assert.Throws<ValidationException>(() => stack.Ggsn.WalkTo(45000)).Message);
        }

        [Fact]
        public void NewRangesTakeDefaultsAndHideFieldsByRule()
        {
            var stack = Build();
            var ap = stack.Ggsn.apRangeList[0];
            // New ranges get a generated APN of the form apn-<number>.operator.example.
            Assert.Matches(@"^apn-\d+\.operator\.example$", ap.apn);
            Assert.True(ap.IsPropertyAvailable("userPlaneIPv4Address"));
            // IPv6 pool fields stay hidden, and mss is not shown as disabled, until ipType becomes
            // IPv4v6.
            Assert.False(ap.IsPropertyAvailable("poolStartIPv6"));
            Assert.False(ap.ShowDisabledProperty("mss"));
            ap.ipType = "IPv4v6";
            Assert.True(ap.IsPropertyAvailable("poolStartIPv6"));
            Assert.True(ap.ShowDisabledProperty("mss"));

            var range = stack.Ggsn.ggsnRangeList[0];
            // Echo interval and retries are visible exactly when echoRequest is set; the flag is
            // checked at both of its values.
            Assert.Equal(range.echoRequest, range.IsPropertyAvailable("echoInterval"));
            range.echoRequest = !range.echoRequest;
            Assert.Equal(range.echoRequest, range.IsPropertyAvailable("echoRequestRetries"));
            // A restart counter of 1 swaps the fixed restartValue for a restartSeed.
            range.restartCounter = 1;
            Assert.True(range.IsPropertyAvailable("restartSeed"));
            Assert.False(range.IsPropertyAvailable("restartValue"));
        }

        [Fact]
        public void DistributionAndInterfaceList()
        {
            var stack = Build();
            var ap = stack.Ggsn.apRangeList[0];
            // A dual-stack range gives each port both an IPv4 and an IPv6 server interface.
            ap.ipType = "IPv4v6";
            stack.Ggsn.WalkTo(40000);
            var info = stack.Ggsn.GetIpDistributionList();
            Assert.Equal(2, info.Count);
            // The IP layer's distribution cache holds a single entry with two items.
            Assert.Equal(2, stack.Ip.CacheDistrib.Values.Single().Count);

            IpSubrangeList subranges;
            // VLANs are enabled before subranges are taken, so outerVlanId is filled starting from
            // firstId 100.
            stack.Eth.vlanRangeList[0].enabled = true;
            stack.Eth.vlanRangeList[0].firstId = 100;
            ap.GetIpSubrangeList(eIpSubrangeFields.IpAddress | eIpSubrangeFields.InterfaceId | eIpSubrangeFields.MacAddress | eIpSubrangeFields.Vlans, out subranges);
            Assert.Equal(4, subranges.Count);    // one server address per port, IPv4 and IPv6
            Assert.Equal(new[] { "IPv4", "IPv4", "IPv6", "IPv6" }, subranges.Select(s => s.ipType));
            Assert.Equal("22.22.22.22", subranges[0].ipAddress);
            Assert.Equal(1, subranges[2].intId);
            Assert.Equal("00:11:01:00:00:01", subranges[0].macAddress);
            Assert.Equal(new[] { 100, 102 }, subranges.Take(2).Select(s => s.outerVlanId));   // the GGSN interface of each port
        }

        [Fact]
        public void StatisticsPublishOneInterfacePerApRangeAndPort()
        {
            var stack = Build();
            stack.Ggsn.WalkTo(60000);
            // Two publishers exist, the main one and the _I one, sorted here so they compare in
            // order.
            Assert.Equal(new[] { "GTPv1_GGSN", "GTPv1_GGSN_I" }, stack.Ggsn.Stats.Keys.OrderBy(k => k));
            var interfaces = stack.Ggsn.Stats["GTPv1_GGSN"].interfaces;
            // One AP range on two ports gives two interfaces.
            Assert.Equal(2, interfaces.Count);
            var doc = new XmlDocument();
            doc.LoadXml(new GTPNGGGSNStatPublisherDefs_GGSN_ImpairmentAccess().Xml);
            Assert.Equal("GTPv1_GGSN_I", doc.DocumentElement.GetAttribute("protocol"));
        }

        /// <summary>
        /// Reads the impairment publisher's XmlDefinitions so the test can load them and read the
        /// protocol attribute.
        /// </summary>
        private class GTPNGGGSNStatPublisherDefs_GGSN_ImpairmentAccess
        {
            public string Xml { get { return new GTPNGGGSNStatPublisherDefs_GGSN_Impairment().XmlDefinitions; } }
        }

        [Fact]
        public void PcrfIsTheStandaloneChildOnTheParentsPortGroup()
        {
            var stack = Build();
            // The GGSN has exactly one standalone child.
            var pcrf = stack.Ggsn.StandaloneChildren.Single();
            PortGroup group;
            // The child reports the Ethernet layer's port group itself, not a copy, and has the
            // GGSN as its only left peer.
            pcrf.GetPortGroup(out group);
            Assert.Same(stack.Eth.PortGroup, group);
            Assert.Same(stack.Ggsn, pcrf.GetLeftPeers(null, false).Single());
        }

        [Fact]
        public void SessionAndPortGroupData()
        {
            var stack = Build();
            var data = (GTPNGGGSNSessionData)stack.Ggsn.SessionData;
            // Session data starts with six class-to-ToS entries.
            Assert.Equal(6, data.tc2TosMap.Count);
            // Dual-stack APNs and the DECEMBER2009_SPEC version are not both in effect, in line
            // with IsDualStackSupported.
            Assert.False(data.IsDualStackAPNSupported() && data.tsVersion == "DECEMBER2009_SPEC");
            // Dirty flows upward: marking the session data dirty also marks the GGSN plugin dirty.
            stack.Ggsn.Dirty = false;
            data.Dirty = true;
            Assert.True(stack.Ggsn.Dirty);

            var pgData = stack.Ggsn.GGSNPortGroupData;
            // Before the protocol is loaded, a log level change sends nothing; after the walk it
            // is sent at once as a <level> element and written to the client log.
            pgData.pcpuLogLevel = "debug";
            Assert.Empty(stack.Port(0).Received);          // not loaded yet
            stack.Ggsn.WalkTo(43000);
            pgData.pcpuLogLevel = "info";
            Assert.Contains("<level>info</level>", stack.Port(0).Received.Last());
            Assert.Contains("Info: GGSN PCPU log level set to info", SMSession.ClientLog);
        }
    }
}
