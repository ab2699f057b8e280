/*
 * Xunit tests drive an SGSN plug-in stacked on Ethernet and IP plug-ins through its state machine
 * and check what each port receives. Build assembles a two-port session whose RNC range brings in
 * its linked SGSN range, UE range and APN. Each test walks the plug-in with WalkTo toward a target
 * and reads the port's Received requests, the session's ClientLog or the Stats table. Some tests
 * assert the exact order of requests. Others check how UE counts, IMSIs and rates are split across
 * ports, or which exception text validation raises. InterRatTests covers the SGSN placed under an
 * EGTP plug-in and the GGSN placed under a PGW plug-in.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager;
using Xunit;

namespace GTPNG.Tests
{
    /// <summary>
    /// Every fact calls Build for a fresh session, so the range lists and port request logs never
    /// carry over between tests. ClientLog and IsStandAlone are static on SMSession, so they do
    /// carry over.
    /// </summary>
    public class SgsnTests
    {
        /// <summary>
        /// Holds the layers of one built stack so that tests can reach each plug-in and its ports
        /// directly.
        /// </summary>
        internal class Stack
        {
            /// <summary>
            /// Filled in by Build in parent-to-child order: the session, then the Ethernet layer,
            /// the IP layer and the SGSN layer.
            /// </summary>
            public SMSession Session;
            public L2EthernetPlugin Eth;
            public IpV4V6Plugin Ip;
            public GTPNGSGSNPlugin Sgsn;
            /// <summary>
            /// Casts the i-th entry of the Ethernet port group to PortDescription, whose Received
            /// list records every request sent to that port.
            /// </summary>
            public PortDescription Port(int i) { return (PortDescription)Eth.PortGroup.portList[i]; }
        }

        /// <summary>
        /// A session with two ports and the SGSN stack: adding an RNC range creates its SGSN range,
        /// which creates a UE range and an APN, as the plug-in's list-change defaults do.
        /// </summary>
        internal static Stack Build()
        {
            // Loads the SGSN plug-in assembly into SMSession before the session is created.
            SMSession.LoadPlugin(typeof(GTPNGSGSNPlugin).Assembly);
            var stack = new Stack { Session = new SMSession() };
            // AddStack(2) gives the Ethernet layer two ports. Every per-port split in these tests
            // divides by 2.
            stack.Eth = stack.Session.AddStack(2);
            stack.Ip = stack.Eth.AddChild(new IpV4V6Plugin());
            stack.Sgsn = stack.Ip.AddChild(new GTPNGSGSNPlugin());
            // Adding one RNC range is enough to populate the SGSN range list, the UE range list
            // and the APN list, as the first test asserts.
            stack.Sgsn.rncRangeList.Add(new GTPNGRNCRange());
            stack.Ip.rangeList[0].count = 2;
            // The RNC range has its own IP range under IpPluginForRNC. That range is sized apart
            // from the stack's IP range.
            stack.Sgsn.IpPluginForRNC.rangeList[0].count = 2;
            // With 10 UEs over 2 ports, each port gets 5. This is the count later checked in the
            // start-interface-range and add-ue-range requests.
            stack.Sgsn.ueRangeList[0].count = 10;
            return stack;
        }

        [Fact]
        public void LifecycleNegotiatesAndSendsEachStepToEveryPort()
        {
            var stack = Build();
            // Checks the defaults created by the list-change handlers: one SGSN range, one APN,
            // and a UE range whose parent is the single RNC range.
            Assert.Single(stack.Sgsn.sgsnRangeList);
            Assert.Single(stack.Sgsn.SGSNPortGroupData.apnList);
            Assert.Same(stack.Sgsn.rncRangeList[0], stack.Sgsn.ueRangeList[0].ParentRange);

            // Walking to 110000 goes through to the Activated state and registers the SGSN package
            // in DoDPackages. Walking back to 0 tears down to Unconfigured.
            stack.Sgsn.WalkTo(110000);
            Assert.Equal("Activated", stack.Sgsn.StateMachine.State.Name);
            Assert.Contains("packages/gtp_sgsn.tar", stack.Sgsn.DoDPackages.Keys);
            stack.Sgsn.WalkTo(0);
            Assert.Equal("Unconfigured", stack.Sgsn.StateMachine.State.Name);

            // Both ports must receive the same full sequence, compared after mapping each request
            // through Requests.Step. The sequence is load, configure (APN, activity, UE, SGSN and
            // RNC ranges, then logger), start, activate, start and stop of the interface ranges,
            // and then the reverse teardown.
            for (int i = 0; i < 2; i++)
                Assert.Equal(new[]
                {
                    "<ixim-load-protocol>", "layer-initialize", "<dcp-mode>false</dcp-mode>", "<add-parent-layer>2</add-parent-layer>", "<batch></batch>",
                    "<add-apn-entry>", "<add-activity>", "<add-ue-range>", "<add-sgsn-range>", "<add-rnc-range>", "<logger-config>", "apply-config",
                    "<ixim-start-protocol>", "activate", "<start-interface-range>", "get-default-stats",
                    "<stop-interface-range>", "get-default-stats", "deactivate", "<ixim-stop-protocol>", "layer-deinitialize", "<ixim-unload-protocol>",
                }, stack.Port(i).Received.Select(Requests.Step));
            Assert.Contains("Info: Negotiation completed successfully.", SMSession.ClientLog);
            // Port 1's start-interface-range carries 5, which is half of the 10 UEs set in Build.
            Assert.Contains("<count>5</count>", stack.Port(1).Received.Single(r => r.Contains("<start-interface-range>")));
            // Clearing statistics sends a clear-stats request, and it is the newest request on
            // port 0.
            stack.Sgsn.OnClearStats();
            Assert.Equal("clear-stats", Requests.Step(stack.Port(0).Received.Last()));
            // A second walk after the full teardown must reach Activated again without rebuilding
            // the stack.
            stack.Sgsn.WalkTo(110000);                   // negotiates again on the same ports
            Assert.Equal("Activated", stack.Sgsn.StateMachine.State.Name);
        }

        [Fact]
        public void CancelledNegotiationRollsBack()
        {
            var stack = Build();
            // Starts from the state reached at 61000. That state sits below 62000, the target of
            // the cancelled walk.
            stack.Sgsn.WalkTo(61000);
            var job = new Ixlevik.Valdelin.StackManager.Fsm.FsmJob();
            // The job is cancelled before the walk begins, so negotiation stops at its first
            // cancellation check. The failure surfaces as a ServerException.
            job.Cancel();
            var ex = Assert.Throws<ServerException>(() => stack.Sgsn.StateMachine.WalkTo(62000, job));
            Assert.StartsWith("Negotiation was canceled.", ex.Message);
            // Rollback leaves the machine in Started, and a stop-interface-range must follow the
            // start-interface-range that was already sent.
            Assert.Equal("Started", stack.Sgsn.StateMachine.State.Name);
            var steps = stack.Port(0).Received.Select(Requests.Step).ToList();
            Assert.True(steps.IndexOf("<stop-interface-range>") > steps.IndexOf("<start-interface-range>"));
        }

        [Fact]
        public void DscModeActivatesOnTheActivatingStepOnly()
        {
            var stack = Build();
            // With dscMode set, walking to 62000 sends no interface-range request and no activate
            // request.
            stack.Sgsn.dscMode = true;
            stack.Sgsn.WalkTo(62000);
            Assert.DoesNotContain(stack.Port(0).Received, r => r.Contains("interface-range") || r.Contains("<activate/>"));
            // The activate request is held back until the final walk, where it is the last thing
            // port 0 receives. The load request then carries dcp-mode true.
            stack.Sgsn.WalkTo(110000);
            Assert.Equal("activate", Requests.Step(stack.Port(0).Received.Last()));
            Assert.Contains("<dcp-mode>true</dcp-mode>", stack.Port(0).Received.Single(r => r.Contains("<dcp-mode>")));
        }

        [Fact]
        public void ConfigurationCarriesGlobalOptionsRatesAndRanges()
        {
            var stack = Build();
            // The port-group rate overrides the session rate only when overrideGlobalRateControls
            // is true.
            stack.Sgsn.SGSNPortGroupData.overrideGlobalRateControls = true;
            // 3000 spread over 2 ports is 1500 per port. The log shows this reduced to 1000 per
            // port.
            stack.Sgsn.SGSNPortGroupData.setupRateInitial = 3000;
            // The UE range's IMSI is set so the per-port start can be checked on port 1.
            stack.Sgsn.ueRangeList[0].imsi = "001010123456789";
            stack.Sgsn.WalkTo(45000);
            string global = stack.Port(0).Received.Single(r => r.Contains("<global-config>"));
            Assert.Contains("<qci-to-tos-mapping>", global);
            Assert.Contains("<tsRelease>", global);
            Assert.Contains(SMSession.ClientLog, l => l.Contains("value is reduced from 1500/port to 1000/port"));
            string ue = stack.Port(1).Received.Single(r => r.Contains("<add-ue-range>"));
            Assert.Contains("<count>5</count>", ue);
            // Port 1 starts after port 0's 5 UEs: 001010123456789 plus 5 gives 001010123456794,
            // kept at 15 digits.
            Assert.Contains("<imsiStart>001010123456794</imsiStart>", ue);   // padded to the IMSI's own length
            Assert.Contains("<add-rnc-range>", stack.Port(0).Received.Single(r => r.Contains("<add-rnc-range>")));
            // The APN entry request is wrapped in an ixim-pass element, unlike the range requests.
            Assert.StartsWith("<ixim-pass>", stack.Port(0).Received.Single(r => r.Contains("<add-apn-entry>")));

            stack = Build();
            // Without the port-group override, the session-level rate of 30 is split over 2 ports,
            // so global-config carries an initial setup rate of 15.
            stack.Sgsn.SGSNSessionData.setupRateInitial = 30;    // the port group does not override it
            stack.Sgsn.WalkTo(45000);
            Assert.Contains("<setup>\n<initial>15</initial>", stack.Port(0).Received.Single(r => r.Contains("<global-config>")));
        }

        [Fact]
        public void ListChangesKeepRangesLinked()
        {
            var stack = Build();
            var sgsn = stack.Sgsn;
            // A UE range added later takes its start values from the range before it.
            sgsn.ueRangeList[0].imsi = "001010123456789";
            sgsn.ueRangeList.Add(new GTPNGUERange());
            var first = sgsn.ueRangeList[0];
            var second = sgsn.ueRangeList[1];
            // The start moves on by the first range's count of 10, giving 001010123456799. It
            // keeps the leading zeros a numeric sum would lose.
            Assert.Equal("001010123456799", second.imsi);    // keeps its leading zeros
            // MSISDN follows the same rule: the previous start parsed as a decimal, plus the
            // previous count.
            Assert.Equal((decimal.Parse(first.msisdn) + first.count).ToString(), second.msisdn);

            // A second RNC range is attached to the existing SGSN range. It also gets its own MAC
            // range and IP range in the RNC helper plug-ins, so both lists grow to 2.
            sgsn.rncRangeList.Add(new GTPNGRNCRange());
            var rnc1 = sgsn.rncRangeList[0];
            var rnc2 = sgsn.rncRangeList[1];
            Assert.Same(sgsn.sgsnRangeList[0], rnc2.parentSgsnRange);
            Assert.Equal(2, sgsn.macPluginForRNC.macRangeList.Count);
            Assert.Equal(2, sgsn.IpPluginForRNC.rangeList.Count);

            // A mobility path entry that points at rnc1 is added to the first UE range.
            first.mobilityPathList.Add(new GTPNGUEMobilityPathEntry { next = rnc1 });
            // Removing rnc1 moves the UE range's parent to rnc2, drops the mobility entries that
            // pointed at rnc1, and removes rnc1's MAC range.
            sgsn.rncRangeList.Remove(rnc1);
            Assert.Same(rnc2, first.ParentRange);
            Assert.Empty(first.mobilityPathList);
            Assert.Single(sgsn.macPluginForRNC.macRangeList);

            // Inserting a MAC range directly must not add an RNC range or an IP range. Both lists
            // stay at 2 and rnc2 remains in place.
            sgsn.macPluginForRNC.macRangeList.Insert(0, new MacRange());
            Assert.Equal(2, sgsn.rncRangeList.Count);
            Assert.Equal(2, sgsn.IpPluginForRNC.rangeList.Count);
            Assert.Same(rnc2, sgsn.rncRangeList[1]);

            // Index 1 is rnc2's MAC range after the insert. Disabling it disables rnc2, which in
            // turn disables rnc2's IP range.
            sgsn.macPluginForRNC.macRangeList[1].enabled = false;    // its RNC range follows, and takes its IP range along
            Assert.False(rnc2.enabled);
            Assert.False(rnc2.IpRange.enabled);
            // Re-enabling the RNC range enables its MAC range and IP range again.
            rnc2.enabled = true;
            Assert.True(rnc2.MacRange.enabled && rnc2.IpRange.enabled);
        }

        [Fact]
        public void ValidationRejectsBadPluginSetups()
        {
            var stack = Build();
            // IsStandAlone is static on SMSession. The finally block restores it so that later
            // tests still run in stand-alone mode.
            SMSession.IsStandAlone = false;
            try
            {
                Assert.Contains("does not support static mode", Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000)).Message);
            }
            finally
            {
                SMSession.IsStandAlone = true;
            }

            stack = Build();
            // Each scenario rebuilds the stack and breaks exactly one thing. It then walks to
            // 40000, where validation throws a ValidationException with the text checked.
            stack.Sgsn.ueRangeList[0].enabled = false;
            Assert.Equal("No UE ranges are enabled. Please enable at least one UE range.", Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000)).Message);

            stack = Build();
            // An IPv6 control-plane range under the SGSN is rejected at validation.
            stack.Ip.rangeList[0].ipType = "IPv6";
            Assert.Contains("IPv6 Control Plane", Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000)).Message);

            stack = Build();
            var apns = stack.Sgsn.SGSNPortGroupData.apnList;
            apns.Add(new GTPNGApnEntry());
            // Two APN entries with the same name are reported by name. Once renamed, the pair
            // still exceeds the maximum of 1, and an empty list is rejected as well.
            apns[1].name = apns[0].name;
            Assert.Equal("Multiple definitions for APN: " + apns[0].name, Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000)).Message);
            apns[1].name = "other";
            Assert.Contains("has exceeded the maximum of 1", Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000)).Message);
            apns.Clear();
            Assert.Equal("Please define at least one APN entry.", Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000)).Message);

            stack = Build();
            apns = stack.Sgsn.SGSNPortGroupData.apnList;
            apns.Add(new GTPNGApnEntry());
            // A disabled APN does not count toward the maximum. Validation copies the enabled
            // APN's IP type onto the UE range.
            apns[0].enabled = false;    // only the enabled entry counts, and the UEs take its type
            apns[1].ipType = "IPv6";
            stack.Sgsn.WalkTo(40000);
            Assert.Equal("IPv6", stack.Sgsn.ueRangeList[0].ipType);

            stack = Build();
            stack.Sgsn.sgsnRangeList[0].enabled = false;
            Assert.Equal("No SGSN ranges are enabled. Please enable at least one SGSN range.", Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000)).Message);

            stack = Build();
            // This RAT type is not rejected. The walk completes and only a warning naming the
            // range is written to ClientLog.
            stack.Sgsn.sgsnRangeList[0].ratType = "2";
            stack.Sgsn.WalkTo(40000);
            Assert.Contains(SMSession.ClientLog, l => l.StartsWith("Warning: " + stack.Sgsn.sgsnRangeList[0].name + " has a different RAT Type than UTRAN (GERAN) "));

            stack = Build();
            stack.Sgsn.SGSNPortGroupData.overrideGlobalRateControls = true;
            // An initial setup rate of 1 cannot give each of the 2 ports at least one setup, so
            // validation refuses it.
            stack.Sgsn.SGSNPortGroupData.setupRateInitial = 1;
            Assert.Contains("must be at least the port count (2)", Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000)).Message);
        }

        [Fact]
        public void RncAndUeRangeChecks()
        {
            var stack = Build();
            var sgsn = stack.Sgsn;
            var rnc = sgsn.rncRangeList[0];
            rnc.mcc = "1234";
            // HasPropertyError throws on a bad value rather than returning false. A four-digit MCC
            // and a time zone of +15 both throw, while +1 passes.
            Assert.Throws<ValidationException>(() => rnc.HasPropertyError("mcc"));
            rnc.mcc = "262";
            rnc.tZ = "+15";
            Assert.Throws<ValidationException>(() => rnc.HasPropertyError("tZ"));
            rnc.tZ = "+1";
            rnc.HasPropertyError("tZ");

            sgsn.rncRangeList.Add(new GTPNGRNCRange());
            var other = sgsn.rncRangeList[1];
            // The second RNC range copies the first one's location fields but gets another time
            // zone. The error names the first range.
            other.mcc = rnc.mcc; other.mnc = rnc.mnc; other.lac = rnc.lac; other.rac = rnc.rac; other.sac = rnc.sac;
            other.tZ = "+2";
            Assert.Equal("Range " + rnc.name + " has different time zone and same location info (MNC, MCC, and TAC)",
                Assert.Throws<ValidationException>(() => other.HasPropertyError("tZ")).Message);

            stack = Build();
            sgsn = stack.Sgsn;
            sgsn.ueRangeList.Add(new GTPNGUERange());
            // A second UE range that reuses the first one's IMSI overlaps it, and validation says
            // so.
            sgsn.ueRangeList[1].imsi = sgsn.ueRangeList[0].imsi;
            Assert.StartsWith("Overlapping IMSI:\n", Assert.Throws<ValidationException>(() => sgsn.WalkTo(40000)).Message);
            // A three-digit IMSI fails the property check by itself.
            sgsn.ueRangeList[1].imsi = "123";
            Assert.Throws<ValidationException>(() => sgsn.ueRangeList[1].HasPropertyError("imsi"));
        }

        [Fact]
        public void UeRangesShareTheRemainderAcrossPorts()
        {
            var stack = Build();
            var sgsn = stack.Sgsn;
            sgsn.ueRangeList.Add(new GTPNGUERange());
            // Each range has 3 UEs over 2 ports. The remainder alternates, so the first range gets
            // 2 and 1 and the second gets 1 and 2, leaving each port with 3.
            sgsn.ueRangeList[0].count = 3;
            sgsn.ueRangeList[1].count = 3;
            sgsn.WalkTo(60000);
            Assert.Equal(new[] { 2, 1 }, sgsn.ueRangeList[0].Distribution.Select(s => s.count));
            Assert.Equal(new[] { 1, 2 }, sgsn.ueRangeList[1].Distribution.Select(s => s.count));
            // On port 1 the second range starts at index 1, after the one UE that range already
            // placed on port 0.
            Assert.Equal(new[] { 0, 1 }, sgsn.ueRangeList[1].Distribution.Select(s => s.startIndex));
            // GetIpCount totals 6 addresses. GetIpDistributionList has one entry per range per
            // port, which is 4.
            Assert.Equal(6, sgsn.GetIpCount());
            Assert.Equal(4, sgsn.GetIpDistributionList().Count);
            var second = sgsn.Stats["GTPv1"].interfaces.Cast<PluginStatPublisherDefs.PluginInterfaceInfo>().Where(i => i.range == sgsn.ueRangeList[1]);
            // Interface ids continue after the first range on each port. Port 0 already holds 2 of
            // its UEs and port 1 holds 1, giving 2 and 1.
            Assert.Equal(new[] { 2, 1 }, second.Select(i => i.interfaceId));   // after the first range's UEs on each port
        }

        [Fact]
        public void RetryAfterFailedValidationSplitsTheUesAgain()
        {
            var stack = Build();
            var ue = stack.Sgsn.ueRangeList[0];
            ue.count = 4;
            // The first walk fails validation after the count was set to 4.
            stack.Sgsn.rncRangeList[0].tZ = "+15";
            Assert.Throws<ValidationException>(() => stack.Sgsn.WalkTo(40000));
            stack.Sgsn.rncRangeList[0].tZ = "+1";
            // After the fix the count is 9. The retry must split it again as 5 and 4 rather than
            // reuse the earlier split.
            ue.count = 9;
            stack.Sgsn.WalkTo(45000);
            Assert.Equal(new[] { 5, 4 }, ue.Distribution.Select(s => s.count));
        }

        [Fact]
        public void RangesHideFieldsByRule()
        {
            var stack = Build();
            var ue = stack.Sgsn.ueRangeList[0];
            // Each toggle controls whether dependent fields are offered. SV hides when enableSV is
            // off, and mobilityInterval shows when mobility is on.
            ue.enableSV = false;
            Assert.False(ue.IsPropertyAvailable("sv"));
            ue.enableMobility = true;
            Assert.True(ue.IsPropertyAvailable("mobilityInterval"));
            var sgsnRange = stack.Sgsn.sgsnRangeList[0];
            sgsnRange.echoRequest = false;
            Assert.False(sgsnRange.IsPropertyAvailable("echoInterval"));
            // With echo requests off, echoInterval is hidden. userPlaneEchoRequest is hidden here
            // regardless.
            Assert.False(sgsnRange.IsPropertyAvailable("userPlaneEchoRequest"));   // only under an S5/S8 SGW
        }

        [Fact]
        public void UeInterfaceListAsksThePortsForAddresses()
        {
            var stack = Build();
            var ue = stack.Sgsn.ueRangeList[0];
            stack.Sgsn.ueRangeList.Add(new GTPNGUERange());
            // An IPv4v6 APN gives each UE both an IPv4 and an IPv6 entry.
            stack.Sgsn.SGSNPortGroupData.apnList[0].ipType = "IPv4v6";
            stack.Sgsn.WalkTo(40000);
            IpSubrangeList subranges, others;
            // The subrange lists are filled by asking the ports, as the get-ip-info request on
            // port 1 shows.
            ue.GetIpSubrangeList(eIpSubrangeFields.IpAddress | eIpSubrangeFields.InterfaceId, out subranges);
            stack.Sgsn.ueRangeList[1].GetIpSubrangeList(eIpSubrangeFields.IpAddress, out others);
            // Addresses of the two UE ranges must not overlap.
            Assert.Empty(subranges.Select(s => s.ipAddress).Intersect(others.Select(s => s.ipAddress)));
            // 10 subscribers with 2 address types each give 20 entries, and 10 of them are IPv6.
            Assert.Equal(20, subranges.Count);    // 10 subscribers, IPv4 and IPv6
            Assert.Equal(10, subranges.Count(s => s.ipType == "IPv6"));
            Assert.Contains(stack.Port(1).Received, r => r.Contains("<get-ip-info>"));
            Assert.StartsWith("10.1.", subranges.First(s => s.ipType == "IPv4").ipAddress);
        }

        [Fact]
        public void SettingsStatsAndSessionData()
        {
            var stack = Build();
            var settings = new GTPNGSGSNPluginSettings();
            var list = new PluginSettingsHelperSkeleton.PluginSettingsAssociationList
            {
                new PluginSettingsHelperSkeleton.PluginSettingsAssociation { pluginSettingsId = settings.objectId },
            };
            // LocalRequest wraps the association list. Its Sent flag shows the remote method
            // replied.
            var request = new LocalRequest(list);
            // Invokes SetNetworkSettings by its remote-method name. The single association then
            // makes this settings object the plug-in's only entry in PluginSettingsList.
            stack.Sgsn.GetRemoteMethod("SetNetworkSettings/in_PluginSettingsAssociationList").Invoke(stack.Sgsn, request);
            Assert.True(request.Sent);
            Assert.Same(settings, stack.Sgsn.PluginSettingsList.Single());

            stack.Sgsn.WalkTo(60000);
            // The settings object's activityId is carried in the add-activity request.
            Assert.Contains("<activityId>" + settings.activityId + "</activityId>", stack.Port(0).Received.Single(r => r.Contains("<add-activity>")));
            // Stats has a GTPv1 table with 2 interfaces and a GTPv1_I table.
            Assert.Equal(2, stack.Sgsn.Stats["GTPv1"].interfaces.Count);
            Assert.Contains("GTPv1_I", stack.Sgsn.Stats.Keys);

            // Changing the log level after the walk pushes a new logger request at once, and it is
            // port 1's newest request.
            stack.Sgsn.SGSNPortGroupData.pcpuLogLevel = "debug";
            Assert.Contains("<level>debug</level>", stack.Port(1).Received.Last());

            var data = (GTPNGSGSNSessionData)stack.Sgsn.SessionData;
            bool result;
            data.HasStandalonePlugins(out result);
            Assert.True(result);
            data.HasIratPlugins(out result);
            Assert.False(result);
            // IsSpecAvailable reports true for MARCH2014_SPEC. For the other name it reports false
            // unless a registry flag is set.
            data.IsSpecAvailable("MARCH2014_SPEC", out result);
            Assert.True(result);
            data.IsSpecAvailable("elsanor_december2010_spec", out result);
            Assert.False(result);     // no registry flag on this machine
        }
    }
}

namespace GTPNG.Tests
{
    /// <summary>
    /// Places the GTP plug-ins under EGTP parents, so they take their mode, ranges and statistics
    /// from the parent layer.
    /// </summary>
    public class InterRatTests
    {
        [Fact]
        public void SgsnUnderEgtpTakesItsModeAndStats()
        {
            // Both assemblies are loaded because the stack mixes EGTP and SGSN plug-ins.
            SMSession.LoadPlugin(typeof(EGTPPlugin).Assembly);
            SMSession.LoadPlugin(typeof(GTPNGSGSNPlugin).Assembly);
            var session = new SMSession();
            var ip = session.AddStack(2).AddChild(new IpV4V6Plugin());
            var egtp = ip.AddChild(new EGTPPlugin());
            var sgsn = egtp.AddChild(new GTPNGSGSNPlugin());
            sgsn.sgsnRangeList.Add(new GTPNGSGSNRange());
            egtp.rangeList[0].count = 2;
            // Under EGTP the SGSN is inter-RAT, and no UE range or APN is created from the added
            // SGSN range.
            Assert.True(sgsn.InterRat);
            Assert.Empty(sgsn.ueRangeList);                 // no UE range or APN under EGTP
            Assert.Empty(sgsn.SGSNPortGroupData.apnList);

            // dscMode is set on the EGTP parent, and the SGSN reads it through DscMode.
            egtp.dscMode = true;
            Assert.True(sgsn.DscMode);
            sgsn.WalkTo(110000);
            var port = (Ixlevik.Valdelin.ChassisManager.PortDescription)ip.PortGroup.portList[0];
            // No interface-range requests are sent. Activation arrives batched as the last request
            // on the port.
            Assert.DoesNotContain(port.Received, r => r.Contains("interface-range"));
            Assert.Contains("<batch><activate/></batch>", port.Received.Last());   // DSC mode: on the Activating step
            Assert.Equal(2, sgsn.Stats["GTPv1"].interfaces.Count);

            bool result;
            ((GTPNGSGSNSessionData)sgsn.SessionData).HasIratPlugins(out result);
            Assert.True(result);
            // Marking the SGSN session data dirty must set the EGTP parent's Dirty flag, which is
            // cleared first so the change is visible.
            egtp.Dirty = false;
            sgsn.SessionData.Dirty = true;
            Assert.True(egtp.Dirty);
        }

        [Fact]
        public void GgsnUnderPgwTakesItsIpRangesAndSkipsApRanges()
        {
            SMSession.LoadPlugin(typeof(EGTPPlugin).Assembly);
            SMSession.LoadPlugin(typeof(GTPNGGGSNPlugin).Assembly);
            var session = new SMSession();
            var ip = session.AddStack(2).AddChild(new IpV4V6Plugin());
            var pgw = ip.AddChild(new EGTPPlugin_S5S8_PGW());
            var ggsn = pgw.AddChild(new GTPNGGGSNPlugin());
            ggsn.ggsnRangeList.Add(new GTPNGGGSNRange());
            pgw.rangeList[0].count = 2;
            // Under the S5/S8 PGW the GGSN is in inter-RAT PGW mode and creates no AP ranges.
            Assert.True(ggsn.InterRatPGW);
            Assert.Empty(ggsn.apRangeList);

            ggsn.WalkTo(110000);
            var port = (Ixlevik.Valdelin.ChassisManager.PortDescription)ip.PortGroup.portList[1];
            Assert.Contains("<add-parent-layer>2</add-parent-layer>", port.Received.Single(r => r.Contains("<global-config>")));
            Assert.Contains("<externalMode>true</externalMode>", port.Received.Single(r => r.Contains("<global-config>")));
            Assert.Contains("<startIp>10.10.0.2</startIp>", port.Received.Single(r => r.Contains("<add-ggsn-range>")));
            Assert.DoesNotContain(port.Received, r => r.Contains("<add-ap-range>"));
            // The GTPv1_GGSN statistics table lists 2 interfaces.
            Assert.Equal(2, ggsn.Stats["GTPv1_GGSN"].interfaces.Count);
        }
    }
}
