/*
 * Models one range in the parent plugin's apRangeList: it checks its own settings against the
 * enabled sibling ranges, copies starting values from the previous range when it is appended, and
 * turns its Distribution into per-port IP subrange lists and per-port directives. The ipType
 * string decides which address family is used: "IPv4" and "IPv6" select one family, "IPv4v6"
 * selects both, and any other value selects neither. MAC and VLAN data come from the first GGSN
 * range in the parent, matched to this range's ports by port index. A static counter shared by
 * every instance supplies the default APN numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Ixlevik.RpFramework.Config;
using Ixlevik.RpFramework.Server.Core;

using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.StackManager.Fsm;
using Ixlevik.Valdelin.StackManager.OnionFsmLayers;
using Ixlevik.Valdelin.StackManager.Utils;

using Ixlevik.Valdelin.ChassisManager;

using Ixlevik.RpFramework.XProtocolObjectSkeleton;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGAPRange : GTPNGAPRangeSkeleton
    {
        /// <summary>
        /// Filled in by OnInitOnce with the shared counter, so ranges initialized one after another
        /// get "apn-1.operator.example", "apn-2.operator.example", and so on.
        /// </summary>
        private const string ApnNameTemplate = "apn-{0}.operator.example";

        /// <summary>
        /// Shared by all instances and raised once per OnInitOnce call. It is never decremented
        /// here, so removing ranges does not cause numbers to be reused.
        /// </summary>
        private static int ms_apnNameCounter = 1;

        /// <summary>
        /// Port subranges walked by GetIpSubrangeList. Each entry's PortIndex indexes
        /// Parent.PortDescriptions, and startIndex..endIndex is an inclusive session range. It must
        /// be assigned before GetIpSubrangeList runs, because that method enumerates it.
        /// </summary>
        private PortSubrangeList m_distribution;
        public PortSubrangeList Distribution
        {
            get { return m_distribution; }
            set { m_distribution = value; }
        }

        /// <summary>
        /// The dictionary is created once and the property has no setter, so callers can change its
        /// contents but cannot replace it.
        /// </summary>
        private readonly Dictionary<int, IpDistributionInfo> m_ipDistribution = new Dictionary<int, IpDistributionInfo>();
        public Dictionary<int, IpDistributionInfo> IpDistribution
        {
            get { return m_ipDistribution; }
        }

        /// <summary>
        /// Recomputed on every read from this range's position in the parent list, so removing an
        /// earlier range changes the value for later ones. GetIMDirective sends this value as
        /// range_id.
        /// </summary>
        public int RangeId
        {
            get { return Parent.apRangeList.IndexOf(this); }
        }

        /// <summary>
        /// The "as" cast gives null when the owning plugin is some other type, and most members
        /// below use Parent without checking for null.
        /// </summary>
        public new GTPNGGGSNPlugin Parent
        {
            get
            {
                return ParentPlugin as GTPNGGGSNPlugin;
            }
        }

        public PortGroup PortGroup
        {
            get
            {
                PortGroup result;
                GetPortGroup(out result);
                return result;
            }
        }

        /// <summary>
        /// Reports the number of ports of the parent plugin, not the number of sessions in this
        /// range.
        /// </summary>
        public override int Count
        {
            get
            {
                return Parent.PortDescriptions.Count;
            }
        }

        /// <summary>
        /// Only the first GGSN range is used. The result is null when the parent has none, and the
        /// MAC and VLAN code below checks for that.
        /// </summary>
        public GTPNGGGSNRange parentGgsnRange
        {
            get
            {
                if (this.Parent.ggsnRangeList.Count > 0)
                    return this.Parent.ggsnRangeList[0];
                else return null;
            }
        }

        protected override void OnInitOnce()
        {
            base.OnInitOnce();

            // The counter advances even when the resulting name is later overwritten.
            apn = String.Format(ApnNameTemplate, ms_apnNameCounter++);
        }

        protected override string GetNameBase()
        {
            return "AP-R";
        }

        /// <summary>
        /// Adds the first GGSN range's MAC range and VLAN range to the base peers, skipping either
        /// one when it is null, so the FSM layers see them as left-side neighbours.
        /// </summary>
        public override List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional)
        {
            List<IFsmLayer> left = base.GetLeftPeers(i_batch, i_conditional);

            if (parentGgsnRange != null)
            {
                MacRange macRange = parentGgsnRange.MacRange;
                if (macRange != null) left.Add(macRange);

                VlanIdRange vlanRange = parentGgsnRange.VlanRange;
                if (vlanRange != null) left.Add(vlanRange);
            }

            return left;
        }

        /// <summary>
        /// "IPv4v6" counts as IPv4 here and as IPv6 in IsIPv6.
        /// </summary>
        public bool IsIPv4()
        {
            return this.ipType == "IPv4" || this.ipType == "IPv4v6";
        }

        public bool IsIPv6()
        {
            return this.ipType == "IPv6" || this.ipType == "IPv4v6";
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first exception, so base validation runs
        /// only if every check here passes. Both address families are passed to the range helper
        /// whatever ipType is; the overlap checks skip any family this range does not use.
        /// </summary>
        protected override void OnValidate(eValidateMode i_mode)
        {
            ValidateApn();

            ValidateImsi();

            GTPNGUtils.ValidateIpAddressRange(m_userPlaneIPv4Address, "IPv4", (int)userPlaneIpCount);
            GTPNGUtils.ValidateIpAddressRange(m_userPlaneIPv6Address, "IPv6", (int)userPlaneIpCount);
            GTPNGUtils.ValidateIpAddressRange(m_poolStartIPv4, "IPv4", (int)poolSize);
            GTPNGUtils.ValidateIpAddressRange(m_poolStartIPv6, "IPv6", (int)poolSize);

            CheckOverlappingUserPlaneIpV4();
            CheckOverlappingUserPlaneIpV6();
            CheckOverlappingPoolIpV4();
            CheckOverlappingPoolIpV6();

            qosv1.OnValidate(name);

            base.OnValidate(i_mode);
        }

        /// <summary>
        /// For "mss" the result is true whenever ipType is anything other than "IPv4".
        /// </summary>
        public override bool ShowDisabledProperty(string i_property)
        {
            switch (i_property)
            {
                case "mss":
                    return this.ipType != "IPv4";
                default:
                    return base.ShowDisabledProperty(i_property);
            }
        }

        /// <summary>
        /// Runs only the checks tied to the named property, so an error surfaces as an exception
        /// from here. Names not listed go straight to the base result.
        /// </summary>
        public override bool HasPropertyError(string i_property)
        {
            switch (i_property)
            {
                case "apn":
                    ValidateApn();
                    break;
                case "imsi":
                    ValidateImsi();
                    break;
                case "userPlaneIPv4Address":
                    GTPNGUtils.ValidateIpAddressRange(m_userPlaneIPv4Address, "IPv4", (int)userPlaneIpCount);
                    CheckOverlappingUserPlaneIpV4();
                    break;
                case "userPlaneIPv6Address":
                    GTPNGUtils.ValidateIpAddressRange(m_userPlaneIPv6Address, "IPv6", (int)userPlaneIpCount);
                    CheckOverlappingUserPlaneIpV6();
                    break;
                case "poolStartIPv4":
                    GTPNGUtils.ValidateIpAddressRange(m_poolStartIPv4, "IPv4", (int)poolSize);
                    CheckOverlappingPoolIpV4();
                    break;
                case "poolStartIPv6":
                    GTPNGUtils.ValidateIpAddressRange(m_poolStartIPv6, "IPv6", (int)poolSize);
                    CheckOverlappingPoolIpV6();
                    break;
            }

            return base.HasPropertyError(i_property);
        }

        /// <summary>
        /// The four address properties are available only when ipType includes their family;
        /// otherwise control reaches the final return false. All other properties defer to the base
        /// class.
        /// </summary>
        public override bool IsPropertyAvailable(string i_property)
        {
            switch (i_property)
            {
                case "poolStartIPv4":
                case "userPlaneIPv4Address":
                    if (this.ipType == "IPv4" || this.ipType == "IPv4v6")
                        return true;
                    break;
                case "poolStartIPv6":
                case "userPlaneIPv6Address":
                    if (this.ipType == "IPv6" || this.ipType == "IPv4v6")
                        return true;
                    break;
                default:
                    return base.IsPropertyAvailable(i_property);
            }

               return false;

        }



        /// <summary>
        /// An empty APN is rejected first. Duplicates are compared only against other enabled
        /// ranges, so a disabled range may share an APN with an enabled one.
        /// </summary>
        private void ValidateApn()
        {
            if (apn.Length == 0)
                throw new ValidationException("AP range {0} has an empty APN.", name);

            foreach (GTPNGAPRange range in Parent.apRangeList)
            {
                if (range == this) continue;
                if (range.enabled == false) continue;

                if (range.apn == this.apn)
                    throw new ValidationException("Multiple AP ranges with the same APN are not allowed ({0} and {1}).", name, range.name);
            }
        }

        private void ValidateImsi()
        {
            GTPNGUtils.ValidateNumber(m_imsi, GTPNGUtils.kImsiMinSize, GTPNGUtils.kImsiMaxSize);
        }

        /// <summary>
        /// Compares only the numeric start addresses for equality; userPlaneIpCount plays no part
        /// in this check. Disabled ranges, and ranges that do not use IPv4, are skipped.
        /// </summary>
        private void CheckOverlappingUserPlaneIpV4()
        {
            foreach (GTPNGAPRange range in Parent.apRangeList)
            {
                if (range == this) continue;
                if (range.enabled == false) continue;
                if (!this.IsIPv4() || !range.IsIPv4()) continue;
           
                if (IpV4.AddressToNumber(userPlaneIPv4Address) == IpV4.AddressToNumber(range.userPlaneIPv4Address))
                    throw new ValidationException("Ranges {0} and {1} have overlapping L4-7 Server IPv4 addresses.", name, range.name);
            }
        }

        private void CheckOverlappingUserPlaneIpV6()
        {
            foreach (GTPNGAPRange range in Parent.apRangeList)
            {
                if (range == this) continue;
                if (range.enabled == false) continue;
                if (!this.IsIPv6() || !range.IsIPv6()) continue;
           
                if (IpV6.AddressToNumber(userPlaneIPv6Address) == IpV6.AddressToNumber(range.userPlaneIPv6Address))
                    throw new ValidationException("Ranges {0} and {1} have overlapping L4-7 Server IPv6 addresses.", name, range.name);
            }
        }


        /// <summary>
        /// Unlike the user-plane checks, this one passes both the start address and the poolSize of
        /// each range to GTPNGRange.IpRangesOverlap.
        /// </summary>
        private void CheckOverlappingPoolIpV4()
        {
            foreach (GTPNGAPRange range in Parent.apRangeList)
            {
                if (range == this) continue;
                if (range.enabled == false) continue;
                if (!this.IsIPv4() || !range.IsIPv4()) continue;
           
                if (GTPNGRange.IpRangesOverlap(poolStartIPv4, poolSize, range.poolStartIPv4, range.poolSize))
                    throw new ValidationException("Ranges {0} and {1} have overlapping UE pool IPv4 addresses.", name, range.name);
            }
        }

        private void CheckOverlappingPoolIpV6()
        {
            foreach (GTPNGAPRange range in Parent.apRangeList)
            {
                if (range == this) continue;
                if (range.enabled == false) continue;

                if (!this.IsIPv6() || !range.IsIPv6()) continue;

                if (GTPNGRange.IpRangesOverlap(poolStartIPv6, poolSize, range.poolStartIPv6, range.poolSize))
                    throw new ValidationException("Ranges {0} and {1} have overlapping UE Pool IPv6 addresses.", name, range.name);
            }
        }

        /// <summary>
        /// Expects this range to be the last element already, so Count - 2 is its predecessor; the
        /// first range (Count 1) keeps its own values. The pool starts move forward by the previous
        /// poolSize. If the previous IMSI parses as a decimal, it moves forward by the same amount:
        /// "123450000000001" with poolSize 100 becomes "123450000000101". If it does not parse,
        /// imsi is left unchanged.
        /// </summary>
        public void OnAddedToRangeList(GTPNGGGSNPlugin ggsnPlugin)
        {
            if (ggsnPlugin.apRangeList.Count > 1)
            {
                GTPNGAPRange prevRange = ggsnPlugin.apRangeList[ggsnPlugin.apRangeList.Count - 2];
                ipType = prevRange.ipType;
                userPlaneIPv4Address = GTPNGUtils.IncrementIPv4Address(prevRange.userPlaneIPv4Address, 1);
                userPlaneIPv6Address = GTPNGUtils.IncrementIPv6Address(prevRange.userPlaneIPv6Address, 1);
                poolSize = prevRange.poolSize;
                poolStartIPv4 = GTPNGUtils.IncrementIPv4Address(prevRange.poolStartIPv4, prevRange.poolSize);
                poolStartIPv6 = GTPNGUtils.IncrementIPv6Address(prevRange.poolStartIPv6, prevRange.poolSize);

                decimal newImsi;
                if (Decimal.TryParse(prevRange.imsi, out newImsi))
                {
                    newImsi += prevRange.poolSize;
                    imsi = newImsi.ToString();
                }
            }
        }

        /// <summary>
        /// Ignores both arguments and always returns a one-element list holding this range.
        /// </summary>
        public override List<RangeBase> GetOneToOneRanges(ICollection<IOneToOneRangeProvider> rangeProviders, int index)
        {
            List<RangeBase> ranges = new List<RangeBase>();
            ranges.Add(this);
            return ranges;
        }

        /// <summary>
        /// For "IPv4v6", all IPv4 entries come before all IPv6 entries. An ipType outside the three
        /// known values gives an empty list.
        /// </summary>
        public override void GetIpSubrangeList(eIpSubrangeFields i_fields, out IpSubrangeList o_subranges)
        {
            o_subranges = new IpSubrangeList();

            if (this.ipType == "IPv4" || this.ipType == "IPv4v6")
                AppendIpSubrangeList(i_fields, "IPv4", o_subranges);
            if (this.ipType == "IPv6" || this.ipType == "IPv4v6")
                AppendIpSubrangeList(i_fields, "IPv6", o_subranges);
        }

        private void AppendIpSubrangeList(eIpSubrangeFields fields, string ipVersion, IpSubrangeList ipSubrangeList)
        {
            IpSubrangeList subranges = GetIpSubrangeList(fields, ipVersion);
            foreach (IpSubrangeInfo subrange in subranges)
                ipSubrangeList.Add(subrange);
        }

        /// <summary>
        /// Builds one entry per session in each distribution port subrange. The flags in fields
        /// decide which parts are filled in. MAC and VLAN values need the first GGSN range, so that
        /// range is checked up front.
        /// </summary>
        private IpSubrangeList GetIpSubrangeList(eIpSubrangeFields fields, string ipVersion)
        {
            bool interfaceId = (fields & eIpSubrangeFields.InterfaceId) != 0;
            bool ipAddress = (fields & eIpSubrangeFields.IpAddress) != 0;
            bool macAddress = (fields & eIpSubrangeFields.MacAddress) != 0;
            bool vlans = (fields & eIpSubrangeFields.Vlans) != 0;

            if (macAddress || vlans)
            {
                if (null == parentGgsnRange)
                    throw new Exception(String.Format("GetIpSubrangeList for range '{0}' failed because no GGSN ranges were found.", name));
            }

            bool ipv6 = ipVersion == "IPv6";
            // Each entry is a single host address (/32 or /128) with an all-zero gateway of the
            // matching family.
            int ipPrefix = ipv6 ? 128 : 32;
            DualIPAddress ipGateway = new DualIPAddress(ipv6 ? "0::0" : "0.0.0.0", ipv6);

            ArrayList reservedInterfaces = null;
            if (macAddress)
            {
                // Expanded once and indexed below by GGSN session index to find a reserved MAC.
                reservedInterfaces = parentGgsnRange.IpRange.reservedInterfaceRange.Expand();
            }

            ArrayList portDescs = Parent.PortDescriptions;

            IpSubrangeListBuilder builder = new IpSubrangeListBuilder();

            foreach (PortSubrange apPortSubrange in Distribution)
            {
                // Rejects a PortIndex past the end of the parent's port list, or one whose slot is
                // not a PortDescription, before any entry for that port is built.
                if (portDescs.Count <= apPortSubrange.PortIndex || portDescs[apPortSubrange.PortIndex] as PortDescription == null)
                    throw new Exception(String.Format("Distribution port with index {0} for range '{1}' not found in {2}'s port list.", apPortSubrange.PortIndex, name, Parent.name));

                string portId = (portDescs[apPortSubrange.PortIndex] as PortDescription).uniquePortId;

                PortSubrange ggsnPortSubrange = null;
                if (macAddress || vlans)
                {
                    // The matching GGSN subrange is needed only for MAC or VLAN lookups. Without
                    // it, ggsnSessionIndex stays 0 and is not used.
                    ggsnPortSubrange = GetGgsnPortSubrange(apPortSubrange.PortIndex);
                    if (ggsnPortSubrange == null)
                        throw new Exception(String.Format("GGSN range '{0}' not present on AP distribution port '{1}'.", parentGgsnRange.name, portId));
                }

                // Base interface number for this range on this port, taken from the parent plugin.
                int startInterface = (int)Parent.GetApStartIndex(this, apPortSubrange.PortIndex);
                for (int apSessionIndex = apPortSubrange.startIndex; apSessionIndex <= apPortSubrange.endIndex; ++apSessionIndex)
                {
                    // Offset within this distribution entry; it starts again at 0 for each entry.
                    int index = apSessionIndex - apPortSubrange.startIndex;
                    // AP sessions wrap around the GGSN sessions on the same port. With GGSN
                    // startIndex 0 and count 2, AP offsets 0..4 map to GGSN sessions 0,1,0,1,0.
                    int ggsnSessionIndex = ggsnPortSubrange != null ? ggsnPortSubrange.startIndex + index % ggsnPortSubrange.count : 0;

                    IpSubrangeListBuilder.InfoItem item = new IpSubrangeListBuilder.InfoItem();
                    item.portId = portId;
                    item.ipType = ipVersion;
                    item.ipPrefix = ipPrefix;
                    if (interfaceId)
                    {
                        // A single-family range numbers interfaces consecutively. A dual-stack
                        // range interleaves them, IPv4 on even offsets and IPv6 on odd ones: with
                        // startInterface 100 and index 2, IPv4 gets 104 and IPv6 gets 105.
                        item.intId = this.ipType == "IPv4" || this.ipType == "IPv6"
                                         ? startInterface + index
                                         : startInterface + index * 2 + (ipv6 ? 1 : 0);
                    }
                    if (macAddress)
                    {
                        item.macAddress = ((ReservedResource) reservedInterfaces[ggsnSessionIndex]).mac;
                    }
                    if (ipAddress)
                    {
                        // The user-plane start address is advanced by the per-entry offset, so the
                        // first session of every distribution entry gets the start address itself.
                        item.ipAddress = ipv6
                                             ? GTPNGUtils.IncrementIPv6Address(this.userPlaneIPv6Address, index)
                                             : GTPNGUtils.IncrementIPv4Address(this.userPlaneIPv4Address, index);
                        item.ipGateway = ipGateway;
                    }
                    if (vlans)
                    {
                        // Outer and inner VLAN IDs are set only when the GGSN VLAN range returns
                        // info for this session, and the inner ID only when there is inner info.
                        var vlanRange = parentGgsnRange.VlanRange.GetVlanInfo(ggsnSessionIndex);
                        if (vlanRange != null)
                        {
                            item.outerVlanId = (int)vlanRange.vlanId;
                            var innerVlanRange = vlanRange.innerVlanInfo;
                            if (innerVlanRange != null)
                            {
                                item.innerVlanId = (int)innerVlanRange.vlanId;
                            }
                        }
                    }

                    builder.Add(item);
                }
            }

            return builder.Get();
        }

        /// <summary>
        /// Returns the first GGSN subrange with the same port index, or null when the GGSN range
        /// does not cover that port.
        /// </summary>
        private PortSubrange GetGgsnPortSubrange(int portIndex)
        {
            foreach (PortSubrange subrange in parentGgsnRange.Distribution)
            {
                if (subrange.PortIndex == portIndex)
                    return subrange;
            }
            return null;
        }

        /// <summary>
        /// Accepts only GTPNGApPortSubrange, because the pool start offset, pool count and IMSI
        /// start come from that type. Lines are emitted in nested open and close order: batch,
        /// add-ap-range, basic, pool, and the QoS block. Server addresses are written for each
        /// family in ipType, and the pool start for each family is offset by the subrange's
        /// poolStartIndex.
        /// </summary>
        public IMDirective GetIMDirective(PortSubrange portSubrange)
        {
            GTPNGApPortSubrange apPortSubrange = portSubrange as GTPNGApPortSubrange;

            if (null == apPortSubrange)
                throw new Exception("Invalid port subrange received for range '" + name + "'.");

            PortDescription apPortDesc = Parent.PortDescriptions[portSubrange.PortIndex] as PortDescription;

            IMDirective imDirective = new IMDirective(apPortDesc, "ixim-pass");

            imDirective.addTagLn("protocol-id", Parent.im_ProvideIdForStacking(apPortDesc));

            imDirective.addLn("<batch>");

            imDirective.addLn("<add-ap-range>");
            imDirective.addLn("<basic>");
            imDirective.addTagLn("range_id", RangeId);
            imDirective.addTagLn("name", this.apn);
            if (this.ipType == "IPv4" || this.ipType == "IPv4v6")
            {
                imDirective.addTagLn("server_ipv4", userPlaneIPv4Address);
            }
            if (this.ipType == "IPv6" || this.ipType == "IPv4v6")
            {
                imDirective.addTagLn("server_ipv6", userPlaneIPv6Address);
            }
            imDirective.addTagLn("server_ip_count", userPlaneIpCount);
            imDirective.addTagLn("mss", mss);

            imDirective.addLn("<pool>");

            if (this.ipType == "IPv4" || this.ipType == "IPv4v6")
            {
                imDirective.addTagLn("ipv4", GTPNGUtils.IncrementIPv4Address(this.poolStartIPv4, apPortSubrange.poolStartIndex));
            }
            if (this.ipType == "IPv6" || this.ipType == "IPv4v6")
            {
                imDirective.addTagLn("ipv6", GTPNGUtils.IncrementIPv6Address(this.poolStartIPv6, apPortSubrange.poolStartIndex));
            }
            imDirective.addTagLn("count", apPortSubrange.poolSize);
            imDirective.addTagLn("imsi", apPortSubrange.imsiStartIndex);
            // The IMSI step is fixed at 1 for every port.
            imDirective.addTagLn("imsi_inc", 1);

            imDirective.addLn("</pool>");

            imDirective.addLn("<defaultBearerQoSv1>");
            qosv1.AddIMDirectiveTags(imDirective);
            imDirective.addLn("</defaultBearerQoSv1>");

            imDirective.addLn("</basic>");

            imDirective.addLn("</add-ap-range>");

            imDirective.addLn("</batch>");

            // The accumulated batch is returned wrapped in the request tag.
            return imDirective.wrapRequestTag();
        }
    }
}
