/*
 * Checks the GTPNG helpers one area at a time: the bit rate and transfer delay codecs, the QoS
 * profile's defaults, visibility rules, value checks, corrections and directive tags, the number,
 * address, time-zone, spec-version and buffer utilities, IP info and negotiation parsing, and the
 * GTPNGIM directive senders. PortsLayer gives GTPNGIM a two-port group whose Received lists can be
 * read back. Requests.Step reduces each recorded request to the one step it performs, so whole
 * histories compare as short lists. Tests run one at a time, since some read process-wide state
 * such as ExecContext.CurrentContext.
 */
using System;
using System.Collections;
using System.Linq;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager;
using Ixlevik.Valdelin.StackManager.GTPNG;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GTPNG.Tests
{
    /// <summary>A bare layer on a port group of two ports, to send directives through.</summary>
    public class PortsLayer : LayerPlugin
    {
        /// <summary>
        /// Builds a group of two ports on card 1, so every GTPNGIM call below sends to exactly two
        /// Received lists; index 0 is (1, 1) and index 1 is (1, 2).
        /// </summary>
        public PortsLayer()
        {
            PortGroup = new PortGroup();
            PortGroup.portList.Add(new PortDescription(1, 1));
            PortGroup.portList.Add(new PortDescription(1, 2));
        }

        /// <summary>
        /// The cast relies on every entry being a PortDescription, which the constructor ensures;
        /// only indexes 0 and 1 exist.
        /// </summary>
        public PortDescription Port(int i) { return (PortDescription)PortGroup.portList[i]; }
    }

    /// <summary>
    /// Turns a recorded request into a one-word step name, so a port's whole history can be
    /// compared as a short list.
    /// </summary>
    public static class Requests
    {
        /// <summary>What a request does: its element, the empty element of its batch, or the first element in its batch.</summary>
        public static string Step(string request)
        {
            // Requests are split on newlines; an ixim-pass request must have its batch on the
            // third line, or lines[2] is out of range.
            string[] lines = request.Split('\n');
            // Any other request is named by its opening tag, e.g. "<ixim-load-protocol>".
            if (lines[0] != "<ixim-pass>")
                return lines[0];
            // A one-element batch on a single line gives that element's name: for
            // "<batch><activate/></batch>" the name runs from index 8, just after "<batch><", up
            // to the first '/' at 16, giving "activate"; this relies on the element being
            // self-closing.
            if (lines[2].StartsWith("<batch><") && lines[2] != "<batch></batch>")
                return lines[2].Substring(8, lines[2].IndexOf('/') - 8);
            // An empty batch is returned whole as "<batch></batch>", while a batch opened by a
            // bare "<batch>" line yields its first element line, such as
            // "<dcp-mode>false</dcp-mode>".
            return lines[2] == "<batch>" ? lines[3] : lines[2];
        }
    }

    public class CommonTests
    {
        [Fact]
        public void BitRatesAndTransferDelayEncodeDecodeAndCheck()
        {
            // Each of these rates survives ToOctet then FromOctet unchanged, covering the low end,
            // the middle and the top of the accepted span.
            Assert.Equal(63, BitRate.FromOctet(BitRate.ToOctet(63)));
            Assert.Equal(568, BitRate.FromOctet(BitRate.ToOctet(568)));
            Assert.Equal(8640, BitRate.FromOctet(BitRate.ToOctet(8640)));
            // Zero does not round-trip: it encodes to 255, and octet 0 decodes to -1.
            Assert.Equal(255, BitRate.ToOctet(0));
            Assert.Equal(-1, BitRate.FromOctet(0));
            // The message names the parameter by the label passed in, here "UL"; 65 fails because
            // it lies in [64..568] and is not a multiple of 8.
            var ex = Assert.Throws<ValidationException>(() => BitRate.IsValid(65, "UL"));
            Assert.Equal("Invalid value '65' for QoS parameter 'UL'. Values in range of [64..568] must be multiples of 8.", ex.Message);
            // 650 and 8641 are refused as well; 8641 is one above the 8640 that round-trips above.
            Assert.Throws<ValidationException>(() => BitRate.IsValid(650, "UL"));
            Assert.Throws<ValidationException>(() => BitRate.IsValid(8641, "UL"));

            // The extended coding is pinned at three points; 17000 → 75 reappears later as the
            // extMaxUplinkRate tag.
            Assert.Equal(1, BitRateEx.ToOctet(8700));
            Assert.Equal(75, BitRateEx.ToOctet(17000));
            Assert.Equal(187, BitRateEx.ToOctet(130000));
            // Zero passes for an extended rate, while 8750 and 16500 are refused.
            BitRateEx.IsValid(0, "DL");
            Assert.Throws<ValidationException>(() => BitRateEx.IsValid(8750, "DL"));
            Assert.Throws<ValidationException>(() => BitRateEx.IsValid(16500, "DL"));

            // 4000 and octet 62 map both ways; 62 is also what a default profile writes as its
            // transferDelay tag.
            Assert.Equal(62, TransferDelay.ToOctet(4000));
            Assert.Equal(4000, TransferDelay.FromOctet(62));
            Assert.Equal(950, TransferDelay.FromOctet(TransferDelay.ToOctet(950)));
            // Bad delays raise ValidationException on encode and on check, but an octet that
            // cannot be decoded raises InvalidDataException, so callers must handle both kinds.
            Assert.Throws<ValidationException>(() => TransferDelay.ToOctet(5));
            Assert.Throws<ValidationException>(() => TransferDelay.IsValid(155));
            Assert.Throws<System.IO.InvalidDataException>(() => TransferDelay.FromOctet(63));
        }

        [Fact]
        public void QoSProfileStartsAtDefaultsAndHidesFieldsByRule()
        {
            // A new profile starts at traffic class 4 with the uplink rate at 8640, the largest
            // value that round-trips in the basic coding.
            var qos = new GTPNGQoSv1();
            Assert.Equal(4, qos.trafficClass);
            Assert.Equal(8640, qos.maxBitRateUL);
            Assert.Equal(2, qos.allocationRetentionPriority);

            // Wraps the out-parameter query so each visibility rule reads as one assertion.
            Func<string, bool> available = p => { bool r; qos.IsPropertyAvailable(p, out r); return r; };
            Assert.True(available("maxBitRateDL"));
            Assert.False(available("transferDelay"));          // background class
            Assert.False(available("guaranteedBitRateUL"));
            // A non-zero extended downlink rate hides the basic downlink rate that it replaces.
            qos.maxBitRateDLEx = 16000;
            Assert.False(available("maxBitRateDL"));
            // Class 1 shows the guaranteed extended rates and the source statistics field but
            // hides signalingIndication.
            qos.trafficClass = 1;
            Assert.True(available("guaranteedBitRateDLEx"));
            Assert.False(available("signalingIndication"));
            Assert.True(available("sourceStatisticsDescriptor"));
            // The replacement rule also holds for guaranteed rates: once the extended one is set,
            // the basic one is hidden.
            qos.guaranteedBitRateDLEx = 8700;
            Assert.False(available("guaranteedBitRateDL"));
            // Names the profile does not know are reported as available, not hidden.
            Assert.True(available("anyOtherName"));
        }

        [Fact]
        public void QoSOneValueCheck()
        {
            var qos = new GTPNGQoSv1();
            // 576 lies above the [64..568] band and passes, so the multiple-of-8 rule applies only
            // inside that band.
            qos.HasPropertyError("maxBitRateUL", "576");
            // Unlike BitRate.IsValid, the profile puts its display label in the message instead of
            // the short code.
            var ex = Assert.Throws<ValidationException>(() => qos.HasPropertyError("maxBitRateUL", "65"));
            Assert.Equal("Invalid value '65' for QoS parameter 'Maximum bit rate for uplink'. Values in range of [64..568] must be multiples of 8.", ex.Message);
            // 40000 fails with OverflowException, not ValidationException, so that error is raised
            // before any range check.
            Assert.Throws<OverflowException>(() => qos.HasPropertyError("maxBitRateUL", "40000"));
            Assert.Throws<ValidationException>(() => qos.HasPropertyError("maxBitRateDLEx", "8750"));
            Assert.Throws<ValidationException>(() => qos.HasPropertyError("transferDelay", "155"));

            // With both basic rates at 0, the pair is refused whichever of the two is being
            // checked.
            qos.maxBitRateUL = 0;
            qos.maxBitRateDL = 0;
            ex = Assert.Throws<ValidationException>(() => qos.HasPropertyError("maxBitRateDL", "0"));
            Assert.EndsWith("cannot be both 0.", ex.Message);
            qos.maxBitRateULEx = 8700;   // the basic uplink rate is replaced, so zeros pass
            qos.HasPropertyError("maxBitRateDL", "0");

            qos.maxSDUSize = 151;            // the value asked about is judged, not the stored one
            Assert.Throws<ValidationException>(() => qos.HasPropertyError("maxSDUSize", "200"));
            // Only the candidate value counts: a stored 151 does not save a candidate of 200, and
            // a stored 200 does not spoil a candidate of 100.
            qos.maxSDUSize = 200;
            qos.HasPropertyError("maxSDUSize", "100");
        }

        [Fact]
        public void QoSWholeProfileCheckNamesTheRangeAndPortGroup()
        {
            var qos = new GTPNGQoSv1();
            // A default profile passes the whole-profile check for the label AP-1.
            qos.OnValidate("AP-1");
            qos.maxSDUSize = 200;
            // Whole-profile messages start with the label as a prefix, then name the range, the
            // offending value and the parameter's display name.
            var ex = Assert.Throws<ValidationException>(() => qos.OnValidate("AP-1"));
            Assert.StartsWith("AP-1: Validation error for AP range 'AP-1'. Invalid value '200' for QoS parameter 'Max SDU Size'.", ex.Message);

            qos.maxSDUSize = 151;
            // 100 lies in [64..568], but 100 / 8 = 12.5, so this rate is invalid and keeps the
            // next check failing.
            qos.maxBitRateDL = 100;
            var group = new PortGroup { name = "pg" };
            // Once the profile has a port group as parent, that group's name joins the prefix as
            // label@name.
            qos.Parent = group;
            ex = Assert.Throws<ValidationException>(() => qos.OnValidate("AP-1"));
            Assert.StartsWith("AP-1@pg: ", ex.Message);

            qos.maxBitRateDL = 0;
            qos.maxBitRateDLEx = 8700;    // the hidden basic rate is not checked
            qos.maxBitRateDL = 100;
            qos.OnValidate("AP-1");
            qos.maxBitRateULEx = 8750;    // the uplink extended rates are checked too
            Assert.Throws<ValidationException>(() => qos.OnValidate("AP-1"));
            qos.maxBitRateULEx = 0;
            // Class 1 makes the guaranteed extended rates visible, so 8750 there is checked and
            // refused, as the uplink value just cleared was.
            qos.trafficClass = 1;
            qos.guaranteedBitRateDLEx = 8750;
            Assert.Throws<ValidationException>(() => qos.OnValidate("AP-1"));
        }

        [Fact]
        public void QoSCorrectsSignallingAndPriorityOnChange()
        {
            var qos = new GTPNGQoSv1();
            qos.InitOnce();
            // With class 3 set, turning signalling on forces trafficHandlingPriority to 1.
            qos.trafficClass = 3;
            qos.signalingIndication = 1;
            Assert.Equal(1, qos.trafficHandlingPriority);
            // Moving the priority off 1 turns signalling off again, so the pair is kept consistent
            // from either side, and the correction records the profile in the current
            // ExecContext's ChangedObjects.
            qos.trafficHandlingPriority = 2;
            Assert.Equal(0, qos.signalingIndication);
            Assert.Contains(qos, ExecContext.CurrentContext.ChangedObjects);

            // Setting signalling again restores priority 1, so the correction runs on every
            // change, not just the first.
            qos.signalingIndication = 1;
            Assert.Equal(1, qos.trafficHandlingPriority);
        }

        [Fact]
        public void QoSWritesItsDirectiveTags()
        {
            var qos = new GTPNGQoSv1();
            var directive = new IMDirective(new PortDescription(1, 1), "ixim-pass");
            // The default profile writes 24 single-line tags; only lines that both open and close
            // an element are counted.
            qos.AddIMDirectiveTags(directive);
            Assert.Equal(24, directive.Text.Split('\n').Count(l => l.StartsWith("<") && l.Contains("</")));
            // wrapRequestTag gives the full request text; the values in it are coded octets, not
            // the stored rates.
            string text = directive.wrapRequestTag().Text;
            // 254 is how the default 8640 is written, 62 is the coded 4000 delay from the first
            // test, and an unset extended rate is written as 0.
            Assert.Contains("<maxUplinkRate>254</maxUplinkRate>", text);
            Assert.Contains("<transferDelay>62</transferDelay>", text);
            Assert.Contains("<guaranteedUplinkRate>64</guaranteedUplinkRate>", text);
            Assert.Contains("<extMaxDownlinkRate>0</extMaxDownlinkRate>", text);

            qos.maxBitRateUL = 64;
            // With an extended uplink rate set, the basic tag no longer follows the stored 64, and
            // the extended tag carries BitRateEx.ToOctet(17000), which is 75.
            qos.maxBitRateULEx = 17000;
            directive = new IMDirective(new PortDescription(1, 1), "ixim-pass");
            qos.AddIMDirectiveTags(directive);
            Assert.Contains("<maxUplinkRate>254</maxUplinkRate>", directive.Text);   // the schema maximum
            Assert.Contains("<extMaxUplinkRate>75</extMaxUplinkRate>", directive.Text);
        }

        /// <summary>
        /// Builds a property named "field" on a throwaway profile, which is why the address
        /// messages below begin with that name.
        /// </summary>
        private static PropertyString Text(string value)
        {
            var p = new PropertyString(new GTPNGQoSv1(), "field");
            p.Value = value;
            return p;
        }

        [Fact]
        public void UtilsCheckNumbersAndAddresses()
        {
            // Digits are checked as text, so the leading zero in "0123" counts toward the length
            // of 4.
            GTPNGUtils.ValidateNumber(Text("0123"), 4);
            // Empty input fails as an invalid value and a fifth digit as an invalid length; with
            // bounds 3 and 5, two digits are too few.
            Assert.Contains("invalid value", Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateNumber(Text(""), 4)).Message);
            Assert.Contains("invalid length", Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateNumber(Text("12345"), 4)).Message);
            Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateNumber(Text("12"), 3, 5));
            // Hex digits are accepted in either case; 'g' is not a hex digit, and three characters
            // fall short of the bounds 4 to 6.
            GTPNGUtils.ValidateHexNumber(Text("aF09"), 4);
            Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateHexNumber(Text("0g"), 4));
            Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateHexNumber(Text("abc"), 4, 6));

            // The last argument is how many consecutive addresses the range holds, and the checks
            // cover that whole span, as the link-local case below shows.
            GTPNGUtils.ValidateIpAddressRange(Text("10.0.0.1"), "IPv4", 1);
            Assert.Equal("field is not a valid IPv4 address, localhost (127.0.0.1) is not allowed.",
                Assert.ThrowsAny<ValidationException>(() => GTPNGUtils.ValidateIpAddressRange(Text("127.0.0.1"), "IPv4", 1)).Message);
            // The unspecified address, a multicast address and a three-part address are all
            // refused.
            Assert.ThrowsAny<ValidationException>(() => GTPNGUtils.ValidateIpAddressRange(Text("0.0.0.0"), "IPv4", 1));
            Assert.ThrowsAny<ValidationException>(() => GTPNGUtils.ValidateIpAddressRange(Text("224.0.0.1"), "IPv4", 1));
            Assert.ThrowsAny<ValidationException>(() => GTPNGUtils.ValidateIpAddressRange(Text("10.0.0"), "IPv4", 1));
            // An ordinary IPv6 start passes with a count of 10.
            GTPNGUtils.ValidateIpAddressRange(Text("2001:db8::1"), "IPv6", 10);
            Assert.Contains("link-local addresses", Assert.ThrowsAny<ValidationException>(() => GTPNGUtils.ValidateIpAddressRange(Text("fe80::1"), "IPv6", 1)).Message);
            // fe7f:ffff:…:ffff itself lies outside fe80::/10, but its successor is fe80::, so a
            // count of 2 reaches link-local space and gets the partial message.
            Assert.Contains("some addresses are link-local", Assert.ThrowsAny<ValidationException>(() => GTPNGUtils.ValidateIpAddressRange(Text("fe7f:ffff:ffff:ffff:ffff:ffff:ffff:ffff"), "IPv6", 2)).Message);
            // The increment carries across octets: 255 + 261 = 516 = 2 × 256 + 4, so the third
            // octet goes from 0 to 2 and the last becomes 4.
            Assert.Equal("10.0.2.4", GTPNGUtils.IncrementIPv4Address("10.0.0.255", 261));
            // ffff + 1 overflows the last 16-bit group into the one before it, giving ::1:0.
            Assert.Equal("2001:db8::1:0", GTPNGUtils.IncrementIPv6Address("2001:db8::ffff", 1));
        }

        [Fact]
        public void UtilsConvertTimeZones()
        {
            int quarters, zone;
            // Quarters are quarter-hours: 3 h 30 min is 14 quarters, made negative by the minus
            // sign.
            GTPNGUtils.ValidateAndReturnTimeZone(Text("-03:30"), out quarters, out zone);
            Assert.Equal(-14, quarters);
            Assert.Equal(0x49, zone);
            // The coded zone turns back into text without the leading zero, so "-03:30" comes back
            // as "-3:30".
            Assert.Equal("-3:30", GTPNGUtils.GetTimeZoneFromNumber(zone));
            GTPNGUtils.ValidateAndReturnTimeZone(Text("+5:45"), out quarters, out zone);
            Assert.Equal("+5:45", GTPNGUtils.GetTimeZoneFromNumber(zone));
            // Without a sign or minutes, the text round-trips as just "3".
            GTPNGUtils.ValidateAndReturnTimeZone(Text("3"), out quarters, out zone);
            Assert.Equal("3", GTPNGUtils.GetTimeZoneFromNumber(zone));
            // +15 is refused, and 2:10 is refused because 10 minutes is not a whole quarter-hour.
            Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateAndReturnTimeZone(Text("+15"), out quarters, out zone));
            Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateAndReturnTimeZone(Text("2:10"), out quarters, out zone));
            Assert.Contains("invalid format", Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateAndReturnTimeZone(Text("ab"), out quarters, out zone)).Message);
            // Empty text fails the length check, but blanks pass it and then fail on format, so
            // blanks are not treated as empty.
            Assert.Contains("invalid length", Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateAndReturnTimeZone(Text(""), out quarters, out zone)).Message);
            Assert.Contains("invalid format", Assert.Throws<ValidationException>(() => GTPNGUtils.ValidateAndReturnTimeZone(Text("   "), out quarters, out zone)).Message);
        }

        [Fact]
        public void UtilsSpecVersionAndSocketBuffer()
        {
            // Spec names map to version numbers; the match is case-sensitive, and a refused name
            // is quoted back in the message.
            Assert.Equal(0, GTPNGUtils.GetSpecVersion("JUNE2009_SPEC"));
            Assert.Equal(4, GTPNGUtils.GetSpecVersion("MARCH2014_SPEC"));
            Assert.Equal("Unspecified GTPv1 version june2009_spec",
                Assert.Throws<ValidationException>(() => GTPNGUtils.GetSpecVersion("june2009_spec")).Message);
            // Dual stack is off for DECEMBER2009_SPEC and on for DECEMBER2010_SPEC.
            Assert.False(GTPNGUtils.IsDualStackSupported("DECEMBER2009_SPEC"));
            Assert.True(GTPNGUtils.IsDualStackSupported("DECEMBER2010_SPEC"));

            // With no list and no port the minimum is 102400, and an XT80 port raises it to
            // 10240000; a non-null but empty list gives int.MaxValue, so null and empty first
            // arguments are treated differently.
            Assert.Equal(102400, GTPNGUtils.GetMinSocketBufferSize(null, null));
            var xt80 = new PortDescription(1, 1) { cardTypeName = "XT80" };
            Assert.Equal(10240000, GTPNGUtils.GetMinSocketBufferSize(null, xt80));
            Assert.Equal(int.MaxValue, GTPNGUtils.GetMinSocketBufferSize(new ArrayList(), xt80));
        }

        [Fact]
        public void DirectivesReachEveryPort()
        {
            // Each call below sends to both ports of the layer, so every port's Received list
            // grows by one request per call.
            var layer = new PortsLayer();
            // Loading assigns protocol id 1 over lower layer 0, and every later request carries
            // that id.
            GTPNGIM.LoadProtocol(layer, "gtp_ggsn");
            GTPNGIM.ApplyEmptyDirective(layer, "ixim-start-protocol");
            GTPNGIM.ApplyDirective(layer, "activate");
            // Tags given in one call share a single batch, one element per line, with their values
            // written as text, such as false and 4.
            GTPNGIM.ApplyDirective(layer, new GTPNGIM.Tag("dcp-mode", false), new GTPNGIM.Tag("stats-polling-interval", 4L));
            string answered = null;
            // The callback gets a port and a message and overwrites answered each time, so the
            // final check sees the call for the second port, chassis/1/2.
            GTPNGIM.ApplyDirective(layer, "get-default-stats", (port, message) => answered = port + " " + message);

            for (int i = 0; i < 2; i++)
            {
                var received = layer.Port(i).Received;
                // Five calls above give five requests per port; only the first four are compared
                // in full.
                Assert.Equal(5, received.Count);
                Assert.Equal("<ixim-load-protocol>\n<protocol>gtp_ggsn</protocol>\n<protocol-id>1</protocol-id>\n<lower-layer-id>0</lower-layer-id>\n</ixim-load-protocol>", received[0]);
                Assert.Equal("<ixim-start-protocol>\n<protocol-id>1</protocol-id>\n</ixim-start-protocol>", received[1]);
                Assert.Equal("<ixim-pass>\n<protocol-id>1</protocol-id>\n<batch><activate/></batch>\n</ixim-pass>", received[2]);
                Assert.Equal("<ixim-pass>\n<protocol-id>1</protocol-id>\n<batch>\n<dcp-mode>false</dcp-mode>\n<stats-polling-interval>4</stats-polling-interval>\n</batch>\n</ixim-pass>", received[3]);
            }
            Assert.StartsWith("chassis/1/2 <get-default-stats>", answered);
        }

        [Fact]
        public void IpInfoRepliesAreParsedByIndex()
        {
            var map = new GTPNGIpInfoMap();
            // Entries are split on ';' and fields on '|'; the first field is an index added to the
            // base 10, so index 0 becomes key 10 and index 1 key 11, and the remaining fields are
            // kept as that key's addresses.
            map.AddIpInfoFromPCPU("<reply><get-ip-info>0|10.0.0.1|2001::1;1|10.0.0.2;2|a|b|c;</get-ip-info></reply>", 10);
            Assert.Equal(new[] { "10.0.0.1", "2001::1" }, map[10]);
            Assert.Equal(new[] { "10.0.0.2" }, map[11]);
            // Entry 2, whose fields a, b and c are not addresses, adds no key 12.
            Assert.False(map.ContainsKey(12));
            // XML that cannot be parsed is ignored without an exception and adds nothing.
            map.AddIpInfoFromPCPU("<broken", 20);
            Assert.Equal(2, map.Count);
            // The element is found even without a reply wrapper; a non-numeric index then throws
            // FormatException instead of being skipped.
            Assert.Throws<FormatException>(() => map.AddIpInfoFromPCPU("<get-ip-info>x|1;</get-ip-info>", 30));
        }

        [Fact]
        public void NegotiationProgressCompletesOrTimesOut()
        {
            var status = new GTPNGNegotiationStatus();
            // Two start-side expectations add up to 6 + 4 = 10, the total shown by ToString.
            status.AddExpected(true, 6);
            status.AddExpected(true, 4);
            // Start counts arrive as initiated|successful|failed: 7 successes plus 2 failures make
            // 9 of 10, so the start side is not complete, while the stop side expects nothing and
            // already is.
            status.UpdateFromMessage("<s><start>10|7|2</start><stop>0|0|0</stop></s>");
            Assert.False(status.Completed(true));
            Assert.True(status.Completed(false));
            // 8 + 2 = 10 completes the start side.
            status.UpdateFromMessage("<s><start>10|8|2</start><stop>0|0|0</stop></s>");
            Assert.True(status.Completed(true));
            Assert.Equal("total 10, initiated 10, successful 8, failed 2", status.ToString(true));
            // The timeout counts updates that bring no change: two repeats after the last change
            // are not enough, and the third makes TimedOut true.
            status.UpdateFromMessage("<s><start>10|8|2</start><stop>0|0|0</stop></s>");
            status.UpdateFromMessage("<s><start>10|8|2</start><stop>0|0|0</stop></s>");
            Assert.False(status.TimedOut(true));
            status.UpdateFromMessage("<s><start>10|8|2</start><stop>0|0|0</stop></s>");
            Assert.True(status.TimedOut(true));
            // A value string with two fields instead of three throws a plain Exception, which
            // Assert.Throws matches only by exact type.
            Assert.Throws<Exception>(() => new GTPNGNegotiationValues().UpdateFromMessage("1|2"));
        }

        /// <summary>
        /// A bare subclass, so the entry gets a concrete session-data parent whose Dirty flag can
        /// be read.
        /// </summary>
        private class Data : SessionSpecificData { }

        [Fact]
        public void TrafficClassToTosEntryWritesItsLineAndDirtiesSessionData()
        {
            var entry = new GTPNGTc2TosEntry(3, "26");
            var directive = new IMDirective(new PortDescription(1, 1), "ixim-pass");
            // The entry writes one line, class and ToS value joined by '|', ending in a newline.
            entry.GetImDirective(directive);
            Assert.Equal("<entry>3|26</entry>\n", directive.Text);

            var data = new Data();
            // Once the parent is set, changing tos marks that parent dirty.
            entry.Parent = data;
            entry.tos = "10";
            Assert.True(data.Dirty);
        }
    }
}
