/*
 * Models a UE range on the SGSN side. It checks its IMSI, IMEI and MSISDN starts against every
 * other enabled UE range in the same plugin, and checks its parent RNC range and its mobility
 * path. It also builds the per-port directives that create the range and collects the interface IP
 * addresses from the ports. Distribution, a list of port subranges, drives both the directive
 * building and the IP listing. The parent RNC range's own Distribution, MAC list and VLAN range
 * supply the per-UE layer mapping. When IP addresses are requested, GetIpSubrangeList sends the
 * requests first and then blocks, polling every two seconds, until one address entry per UE has
 * arrived.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Ixlevik.RpFramework;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.StackManager.Fsm;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.StackManager.Helper;
using Ixlevik.Valdelin.ChassisManager;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGUERange : GTPNGUERangeSkeleton
    {
        /// <summary>
        /// Poll delay in milliseconds, as passed to Thread.Sleep, between checks of how many
        /// interfaces have reported IP info.
        /// </summary>
        private const int kIpInfoPollInterval = 2000;

        /// <summary>
        /// Created once and never replaced, so IpDistribution always hands out this same instance
        /// and callers fill and read it in place.
        /// </summary>
        private readonly Dictionary<int, IpDistributionInfo> m_ipDistribution = new Dictionary<int, IpDistributionInfo>();

        /// <summary>
        /// Port subranges for this range, each with a PortIndex, an inclusive startIndex..endIndex
        /// and a count. It must be set before GetIpSubrangeList, GetIMDirective or the IP request
        /// run, because they enumerate it or index into it.
        /// </summary>
        private PortSubrangeList m_distribution;

        public override int Count
        {
            // Narrows the stored count to int; the IP polling loop compares the number of received
            // entries against this value.
            get { return (int)count; }
        }

        public string ipType
        {
            get
            {
                // When the port group has APNs, the first enabled APN's type (the first APN's when
                // none is enabled) overrides the stored value. The setter still writes only the
                // stored value.
                if (Parent == null || Parent.SGSNPortGroupData == null || Parent.SGSNPortGroupData.apnList.Count == 0)
                {
                    return base.ipType;
                }

                return (Parent.SGSNPortGroupData.apnList.Cast<GTPNGApnEntry>().FirstOrDefault(a => a.enabled) ?? Parent.SGSNPortGroupData.apnList[0]).ipType;
            }

            set { base.ipType = value; }
        }

        /// <summary>
        /// Distribution of local identities on ports
        /// </summary>
        public PortSubrangeList Distribution
        {
            get { return m_distribution; }

            set { m_distribution = value; }
        }

        public Dictionary<int, IpDistributionInfo> IpDistribution
        {
            get { return m_ipDistribution; }
        }

        public GTPNGSGSNPlugin Parent
        {
            get
            {
                // The `as` cast yields null when the owning plugin is not a GTPNGSGSNPlugin, and
                // most methods here dereference Parent without checking.
                return ParentPlugin as GTPNGSGSNPlugin;
            }
        }

        public GTPNGRNCRange ParentRange
        {
            get
            {
                // Like Parent, this is null if the stored parentRange is not a GTPNGRNCRange.
                return parentRange as GTPNGRNCRange;
            }
            set
            {
                parentRange = value;
            }
        }

        protected override string GetNameBase()
        {
            return "UE-R";
        }

        /// <summary>
        /// Adds the parent RNC range's MAC and VLAN ranges after the base peers, skipping either
        /// one when absent. ParentRange itself is dereferenced unchecked, so it must be set before
        /// this is called.
        /// </summary>
        public override List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional)
        {
            List<IFsmLayer> leftPeers = base.GetLeftPeers(i_batch, i_conditional);

            MacRange macRange = ParentRange.MacRange;
            if (macRange != null)
            {
                leftPeers.Add(macRange);
            }

            VlanIdRange vlanRange = ParentRange.VlanRange;
            if (vlanRange != null)
            {
                leftPeers.Add(vlanRange);
            }

            return leftPeers;
        }

        /// <summary>
        /// First rebinds ParentRange by name to the RNC object currently held by Parent, so a
        /// renamed or replaced RNC resolves to the live instance. A name that no longer exists
        /// yields null, which ValidateParentRange then rejects. Each check throws on failure, so
        /// later checks and base.OnValidate run only when every earlier one passes.
        /// </summary>
        protected override void OnValidate(Ixlevik.RpFramework.XProtocolObjectSkeleton.eValidateMode i_mode)
        {
            if (ParentRange != null)
            {
                ParentRange = Parent.GetRncRangeByName(ParentRange.name);
            }

            ValidateParentRange();

            if (enableMobility)
            {
                ValidateMobility();
            }

            ValidateImsi();
            ValidateImei();

            if (enableSV)
            {
                ValidateSv();
            }

            ValidateMsisdn();

            base.OnValidate(i_mode);
        }

        public override bool ShowDisabledProperty(string i_property)
        {
            if (i_property == "mss")
            {
                // Returns true, meaning the mss field is shown as disabled, whenever the effective
                // ipType (possibly taken from an APN) is IPv6 or IPv4v6 rather than IPv4.
                return ipType != "IPv4";
            }

            return base.ShowDisabledProperty(i_property);
        }

        /// <summary>
        /// The validators signal errors by throwing ValidationException rather than returning
        /// false, so a failing property propagates the exception. Only a passing property, or one
        /// not listed here, reaches the base result.
        /// </summary>
        public override bool HasPropertyError(string i_property)
        {
            switch (i_property)
            {
                case "parentRange":
                    ValidateParentRange();
                    break;

                case "mobilityPathListForm":
                    ValidateMobility();
                    break;

                case "imsi":
                    ValidateImsi();
                    break;

                case "imei":
                    ValidateImei();
                    break;

                case "sv":
                    ValidateSv();
                    break;

                case "msisdn":
                    ValidateMsisdn();
                    break;
            }

            return base.HasPropertyError(i_property);
        }

        /// <summary>
        /// Answers true for every property not listed here, without consulting the base class.
        /// </summary>
        public override bool IsPropertyAvailable(string i_property)
        {
            switch (i_property)
            {
                case "sv":
                    return enableSV;

                case "mobilityPathListForm":
                case "mobilityInterval":
                case "maxIntervalVariation":
                case "startDelay":
                case "maxDelayVariation":
                    return enableMobility;
            }

            return true;
        }

        private void ValidateParentRange()
        {
            if (ParentRange == null)
            {
                throw new ValidationException("Please specify a valid RNC parent range for UE range '" + name + "'.");
            }

            if (!ParentRange.enabled)
            {
                throw new ValidationException("Parent RCNC range '" + ParentRange.name + "' for UE range '" + name + "' is disabled. Please either enable it or specify another one.");
            }
        }

        /// <summary>
        /// Requires a non-empty path whose entries all resolve by name to an enabled RNC in Parent.
        /// The first and last entries must not be the parent RNC, and no two consecutive entries
        /// may be the same. It relies on ParentRange being non-null, which OnValidate ensures by
        /// calling ValidateParentRange first.
        /// </summary>
        private void ValidateMobility()
        {
            if (mobilityPathList.Count == 0)
            {
                throw new ValidationException("Empty mobility path is not allowed when mobility is enabled.");
            }

            foreach (GTPNGUEMobilityPathEntry entry in mobilityPathList)
            {
                if (entry.next == null)
                {
                    throw new ValidationException("Invalid entry with empty value found in mobility path.");
                }

                GTPNGRNCRange destinationRange = Parent.GetRncRangeByName(entry.next.name);
                if (destinationRange == null)
                {
                    throw new ValidationException(Parent.name + " has no RNC with name '" + entry.next.name + "'. Please remove it from the mobility path list of '" + name + "'.");
                }

                if (!destinationRange.enabled)
                {
                    throw new ValidationException("RNC range with name '" + entry.next.name + "' is disabled. Please remove it from the mobility path list of '" + name + "'.");
                }
            }

            // GetIMDirective always prepends the parent RNC to the emitted path, so a first entry
            // equal to the parent would produce a move from the parent to itself.
            if (mobilityPathList[0].next.name == ParentRange.name)
            {
                throw new ValidationException("Parent RNC is not allowed as the first entry in the mobility path. It will be added by default.");
            }

            if (mobilityPathList[mobilityPathList.Count - 1].next.name == ParentRange.name)
            {
                throw new ValidationException("Parent RNC is not allowed as the ending entry in mobility path.");
            }

            // Consecutive entries are compared by reference; for example, [A, B, B] is rejected at
            // entries 1 and 2, while [A, B, A] is accepted.
            for (int i = 1; i < mobilityPathList.Count; ++i)
            {
                if (mobilityPathList[i].next == mobilityPathList[i - 1].next)
                {
                    throw new ValidationException(string.Format("Invalid mobility path. Cannot move from a SGSN to the" +
                        " same SGSN. Please check entries {0} and {1} in the mobility path.", i - 1, i));
                }
            }
        }

        /// <summary>
        /// The digit and length check runs on this range's own field only. The overlap loop then
        /// compares against every other enabled range, whether or not this range is itself enabled.
        /// </summary>
        private void ValidateImsi()
        {
            GTPNGUtils.ValidateNumber(m_imsi, GTPNGUtils.kImsiMinSize, GTPNGUtils.kImsiMaxSize);

            foreach (GTPNGUERange range in Parent.ueRangeList)
            {
                if (range != this && range.enabled)
                {
                    CheckForOverlap("IMSI", name, imsi, count, range.name, range.imsi, range.count);
                }
            }
        }

        private void ValidateImei()
        {
            // IMEI must have exactly kImeiSize digits, unlike IMSI, which accepts a length between
            // a minimum and a maximum.
            GTPNGUtils.ValidateNumber(m_imei, GTPNGUtils.kImeiSize);

            foreach (GTPNGUERange range in Parent.ueRangeList)
            {
                if (range != this && range.enabled)
                {
                    CheckForOverlap("IMEI", name, imei, count, range.name, range.imei, range.count);
                }
            }
        }

        private void ValidateSv()
        {
            GTPNGUtils.ValidateNumber(m_sv, GTPNGUtils.kSvSize);
        }

        /// <summary>
        /// MSISDN is checked for its fixed length and then for overlap with the other enabled
        /// ranges, the same way as IMSI and IMEI.
        /// </summary>
        private void ValidateMsisdn()
        {
            GTPNGUtils.ValidateNumber(m_msisdn, GTPNGUtils.kMsisdnSize);

            foreach (GTPNGUERange range in Parent.ueRangeList)
            {
                if (range != this && range.enabled)
                {
                    CheckForOverlap("MSISDN", name, msisdn, count, range.name, range.msisdn, range.count);
                }
            }
        }

        /// <summary>
        /// Treats each range as the closed interval [start, start + count - 1], parsed as decimal,
        /// and reports an error when the intersection is non-empty. For example, 1000 with count 10
        /// (1000..1009) against 1005 with count 3 (1005..1007) gives max start 1005 &lt;= min end
        /// 1007, so it throws. Against 1010, it gives 1010 &gt; 1009, so adjacent ranges pass. A
        /// count of 0 makes the end fall below the start, so that range never overlaps.
        /// </summary>
        private static void CheckForOverlap(string propertyName, string sourceName, string sourceStart, long sourceCount, string targetName, string targetStart, long targetCount)
        {
            decimal minSource = Convert.ToDecimal(sourceStart);
            decimal minTarget = Convert.ToDecimal(targetStart);
            decimal rangeMin = Math.Max(minSource, minTarget);
            decimal rangeMax = Math.Min(minSource + sourceCount - 1, minTarget + targetCount - 1);
            if (rangeMin <= rangeMax)
            {
                // Two single-value ranges that intersect must hold the identical value, so a
                // shorter message is used.
                if (sourceCount == 1 && targetCount == 1)
                {
                    throw new ValidationException(string.Format("Ranges '{0}' and '{1}' have the same {2}.", sourceName, targetName, propertyName));
                }

                string sourceRequestInfo = (sourceCount == 1) ? "value " + minSource : "values between " + minSource + " and " + (minSource + sourceCount - 1);
                string targetRequestInfo = (targetCount == 1) ? "value " + minTarget : "values between " + minTarget + " and " + (minTarget + targetCount - 1);
                throw new ValidationException(string.Format(
                    "Overlapping {0}:\n'{1}' requests " + sourceRequestInfo + " and\n'{2}' requests " + targetRequestInfo + ".", propertyName, sourceName, targetName));
            }
        }

        /// <summary>
        /// When this range's parent RNC is removed, it falls back to the first RNC left in Parent's
        /// list, or to null if the list is empty. The mobility path loop runs backwards so that
        /// RemoveAt never shifts an entry that is still to be visited. Removing B from [A, B, A]
        /// leaves [A, A], which ValidateMobility will then reject.
        /// </summary>
        public void OnRNCRangeRemoved(GTPNGRNCRange rncRange)
        {
            if (ParentRange == rncRange)
            {
                ParentRange = (Parent.rncRangeList.Count > 0) ? Parent.rncRangeList[0] : null;
            }

            for (int i = mobilityPathList.Count - 1; i >= 0; --i)
            {
                if (mobilityPathList[i].next == rncRange)
                {
                    mobilityPathList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Defaults the parent to the plugin's first RNC range. If another UE range exists, it
        /// treats the second-to-last list entry as the previous range and continues right after its
        /// identities, copying its count. For example, IMSI "001010000000001" with count 100
        /// becomes "001010000000101".
        /// </summary>
        public void OnAddedToRangeList(GTPNGSGSNPlugin sgsnPlugin)
        {
            if (ParentRange == null && sgsnPlugin.rncRangeList.Count > 0)
            {
                ParentRange = sgsnPlugin.rncRangeList[0];
            }

            if (sgsnPlugin.ueRangeList.Count > 1)
            {
                var prevRange = sgsnPlugin.ueRangeList[sgsnPlugin.ueRangeList.Count - 2];
                count = prevRange.count;
                decimal previousValue;
                if (decimal.TryParse(prevRange.imsi, out previousValue))
                {
                    // Only the IMSI is padded back to the previous length, because decimal parsing
                    // drops leading zeros. IMEI and MSISDN are written unpadded, and a value that
                    // does not parse leaves the corresponding field unchanged.
                    imsi = (previousValue + prevRange.count).ToString().PadLeft(prevRange.imsi.Length, '0');
                }

                if (decimal.TryParse(prevRange.imei, out previousValue))
                {
                    imei = (previousValue + prevRange.count).ToString();
                }

                if (decimal.TryParse(prevRange.msisdn, out previousValue))
                {
                    msisdn = (previousValue + prevRange.count).ToString();
                }
            }
        }

        /// <summary>
        /// Ignores both arguments and always reports this range alone.
        /// </summary>
        public override List<RangeBase> GetOneToOneRanges(ICollection<IOneToOneRangeProvider> rangeProviders, int index)
        {
            return new List<RangeBase>() { this };
        }

        /// <summary>
        /// Fetches addresses from the ports only when the IpAddress field is requested. IPv4v6
        /// yields the full IPv4 item set followed by the full IPv6 set, both built from the same
        /// fetched map. Any other ipType value produces an empty list.
        /// </summary>
        public override void GetIpSubrangeList(eIpSubrangeFields fields, out IpSubrangeList o_subranges)
        {
            o_subranges = new IpSubrangeList();
            GTPNGIpInfoMap ipInfoMap = new GTPNGIpInfoMap();
            if ((fields & eIpSubrangeFields.IpAddress) != 0)
            {
                GetIpInfoFromPCPU(ipInfoMap);
            }

            if (ipType == "IPv4" || ipType == "IPv4v6")
            {
                AppendIpSubrangeList(fields, "IPv4", ipInfoMap, o_subranges);
            }
            if (ipType == "IPv6" || ipType == "IPv4v6")
            {
                AppendIpSubrangeList(fields, "IPv6", ipInfoMap, o_subranges);
            }
        }

        private void AppendIpSubrangeList(eIpSubrangeFields fields, string ipVersion, GTPNGIpInfoMap ipInfoMap, IpSubrangeList ipSubrangeList)
        {
            IpSubrangeList innerIpSubrangeList = GetIpSubrangeList(fields, ipVersion, ipInfoMap);
            foreach (IpSubrangeInfo subrangeInterface in innerIpSubrangeList)
            {
                ipSubrangeList.Add(subrangeInterface);
            }
        }

        /// <summary>
        /// Emits one item per identity id in each port subrange, inclusive of both ends. Each UE is
        /// mapped onto the parent RNC's subrange on the same port round-robin: with an RNC subrange
        /// starting at 10 with count 4, UEs i = 0..5 map to layers 10, 11, 12, 13, 10, 11. That
        /// layer index selects the MAC address and the VLAN.
        /// </summary>
        private IpSubrangeList GetIpSubrangeList(eIpSubrangeFields fields, string ipVersion, GTPNGIpInfoMap ipInfoMap)
        {
            bool needsUniqueId = ((fields & eIpSubrangeFields.InterfaceId) != 0);
            bool needsIpAddress = ((fields & eIpSubrangeFields.IpAddress) != 0);
            bool needsMacAddress = ((fields & eIpSubrangeFields.MacAddress) != 0);
            bool needsVlan = ((fields & eIpSubrangeFields.Vlans) != 0);
            bool useIpv6 = (ipVersion == "IPv6");
            int ipPrefix = useIpv6 ? 128 : 32;
            DualIPAddress ipGateway = new DualIPAddress((useIpv6 ? "0::0" : "0.0.0.0"), useIpv6);
            ArrayList macAddrList = null;
            if (needsMacAddress)
            {
                // Expands the parent RNC IP range's reserved interfaces into a list indexed by
                // mappedLayerIndex, so the list must cover every mapped index.
                macAddrList = ParentRange.IpRange.reservedInterfaceRange.Expand();
            }
            // A running counter across all ports, starting at 0, that is used as the key into
            // ipInfoMap. This is separate from the per-port item.intId.
            int intId = 0;
            ArrayList portDescriptions = Parent.PortDescriptions;
            IpSubrangeListBuilder builder = new IpSubrangeListBuilder();
            foreach (PortSubrange portSubrange in Distribution)
            {
                // Guards against a port index outside Parent's port list and against an entry that
                // is not a PortDescription before the cast below.
                if (portDescriptions.Count <= portSubrange.PortIndex || !(portDescriptions[portSubrange.PortIndex] is PortDescription))
                {
                    throw new Exception(string.Format("Distribution port with index {0} for range '{1}' not found in {2}'s port list.", portSubrange.PortIndex, name, Parent.name));
                }

                string uniquePortId = ((PortDescription)portDescriptions[portSubrange.PortIndex]).uniquePortId;

                // Without an RNC subrange on this port there is no layer to map UEs onto, so a
                // missing subrange is an error.
                PortSubrange rncPortSubrange = GetRncPortSubrange(portSubrange.PortIndex);
                if (rncPortSubrange == null)
                {
                    throw new Exception(string.Format("Parent RNC range '{0}' not present on UE distribution port '{1}'.", ParentRange.name, uniquePortId));
                }

                // Parent supplies this range's first interface id on the port, and item.intId adds
                // the offset within the subrange.
                int ueStartIndex = (int)Parent.GetUeStartIndex(this, portSubrange.PortIndex);
                for (int id = portSubrange.startIndex; id <= portSubrange.endIndex; ++id)
                {
                    int i = id - portSubrange.startIndex;
                    int mappedLayerIndex = rncPortSubrange.startIndex + i % rncPortSubrange.count;
                    IpSubrangeListBuilder.InfoItem item = new IpSubrangeListBuilder.InfoItem();
                    item.portId = uniquePortId;
                    item.ipType = ipVersion;
                    item.ipPrefix = ipPrefix;

                    if (needsUniqueId)
                    {
                        item.intId = ueStartIndex + i;
                    }

                    if (needsMacAddress)
                    {
                        item.macAddress = ((ReservedResource)macAddrList[mappedLayerIndex]).mac;
                    }

                    if (needsIpAddress)
                    {
                        string[] ipInfoResults;
                        // A missing key fails for any version. For IPv4v6, both an IPv4 and an
                        // IPv6 address are required, so fewer than two entries also fails.
                        if (!ipInfoMap.TryGetValue(intId, out ipInfoResults) || (ipType == "IPv4v6" && ipInfoResults.Length < 2))
                        {
                            throw new Exception(string.Format("Not enough IP addresses received for interface {0} of range '{1}' from port {2}.", intId, name, uniquePortId));
                        }

                        // Take the first IP, or second if range is IPv6.
                        if((ipInfoResults.Length == 2) && (ipVersion == "IPv6"))
                        {
                            item.ipAddress = ipInfoResults[1];
                        }
                        else
                        {
                            item.ipAddress = ipInfoResults[0];
                        }

                        if (ipVersion == "IPv6")
                        {
                            // IPv6 addresses are converted to canonical text.
                            item.ipAddress = IpV6.ToCanonical(item.ipAddress);
                        }

                        item.ipGateway = ipGateway;
                    }

                    if (needsVlan)
                    {
                        // A null VlanInfo leaves both VLAN ids unset for this item. An outer VLAN
                        // without an inner one sets only the outer id.
                        VlanInfo vlanInfo = ParentRange.VlanRange.GetVlanInfo(mappedLayerIndex);
                        if (vlanInfo != null)
                        {
                            item.outerVlanId = (int)vlanInfo.vlanId;
                            VlanInfo innerVlanInfo = vlanInfo.innerVlanInfo;
                            if (innerVlanInfo != null)
                            {
                                item.innerVlanId = (int)innerVlanInfo.vlanId;
                            }
                        }
                    }

                    // Incremented for every item, whether or not addresses are requested, so the
                    // map keys stay aligned with UE order across ports.
                    ++intId;
                    builder.Add(item);
                }
            }

            return builder.Get();
        }

        /// <summary>
        /// Returns the first parent RNC subrange on the given port, or null when the parent has
        /// none there.
        /// </summary>
        private PortSubrange GetRncPortSubrange(int portIndex)
        {
            foreach (PortSubrange subrange in ParentRange.Distribution)
            {
                if (subrange.PortIndex == portIndex)
                {
                    return subrange;
                }
            }

            return null;
        }

        /// <summary>
        /// Sends all requests, then polls under ipInfoMap's monitor, the same lock the response
        /// callbacks take, so Count is read consistently. The break inside try still runs finally,
        /// and lockTaken ensures Exit only follows a successful Enter. There is no timeout: the
        /// method returns only once the map holds exactly Count entries, logging progress and
        /// sleeping kIpInfoPollInterval between checks.
        /// </summary>
        private void GetIpInfoFromPCPU(GTPNGIpInfoMap ipInfoMap)
        {
            SendIpInfoRequestToPCPU(ipInfoMap);
            while (true)
            {
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(ipInfoMap, ref lockTaken);
                    if (ipInfoMap.Count == Count)
                    {
                        break;
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(ipInfoMap);
                    }
                }

                Parent.Session.ClientLogInfo(name + ": Waiting for IP info from PCPU - received info for " + ipInfoMap.Count + " interfaces.", Parent);
                Thread.Sleep(kIpInfoPollInterval);
            }

            Parent.Session.ClientLogInfo(name + ": IP info received successfuly.", Parent);
        }

        /// <summary>
        /// Builds one get-ip-info directive per port subrange, asking for count interfaces starting
        /// at the UE start index on that port, and applies them all together after the loop. Each
        /// directive carries a callback that adds the reported info under the ipInfoMap lock,
        /// offset by the port's start index.
        /// </summary>
        private void SendIpInfoRequestToPCPU(GTPNGIpInfoMap ipInfoMap)
        {
            ArrayList imRequestList = new ArrayList();
            Dictionary<PortDescription, int> portToStartIndexMap = new Dictionary<PortDescription, int>();
            foreach (PortSubrange portSubrange in Distribution)
            {
                PortDescription portDesc = Parent.PortDescriptions[portSubrange.PortIndex] as PortDescription;
                if (portDesc == null)
                {
                    throw new Exception("Distribution port not found in port list.");
                }

                // If a port appears in more than one subrange, the first subrange's startIndex is
                // kept as that port's offset.
                if (!portToStartIndexMap.ContainsKey(portDesc))
                {
                    portToStartIndexMap.Add(portDesc, portSubrange.startIndex);
                }

                int ueStartIndex = (int)Parent.GetUeStartIndex(this, portSubrange.PortIndex);
                IMMonitorInterface imMonitor = new IMMonitorDelegate(portDesc, delegate(PortDescription reportingPort, string message)
                {
                    lock (ipInfoMap)
                    {
                        // Reports from a port that is not in the map are ignored.
                        if (portToStartIndexMap.ContainsKey(reportingPort))
                        {
                            ipInfoMap.AddIpInfoFromPCPU(message, portToStartIndexMap[reportingPort]);
                        }
                    }
                });

                IMDirective imRequest = new IMDirective(portDesc, "ixim-pass", true, imMonitor);
                imRequest.addTagLn("protocol-id", Parent.im_ProvideIdForStacking(portDesc));
                imRequest.addLn("<batch>");
                imRequest.addLn("<get-ip-info>");
                imRequest.addTagLn("interface-id", (long)ueStartIndex);
                imRequest.addTagLn("count", (long)portSubrange.count);
                imRequest.addLn("</get-ip-info>");
                imRequest.addLn("</batch>");

                imRequestList.Add(imRequest.wrapRequestTag());
            }

            Parent.PortGroup.IMExec.ApplyIMDirectives(imRequestList);
        }

        /// <summary>
        /// Builds the add-ue-range directive for one port subrange. rangeId is this range's
        /// position in Parent.ueRangeList, so it shifts when earlier ranges are removed. Both count
        /// and identityCount carry the subrange's count.
        /// </summary>
        public IMDirective GetIMDirective(PortSubrange portSubrange)
        {
            PortDescription portDesc = Parent.PortDescriptions[portSubrange.PortIndex] as PortDescription;
            IMDirective batch = new IMDirective(portDesc, "ixim-pass");
            batch.addTagLn("protocol-id", Parent.im_ProvideIdForStacking(portDesc));
            batch.addLn("<batch>");
            batch.addLn("<add-ue-range>");

            batch.addLn("<basic>");
            batch.addTagLn("rangeId", (long)Parent.ueRangeList.IndexOf(this));
            batch.addTagLn("name", name);
            batch.addTagLn("parentId", ParentRange.name);
            batch.addTagLn("incrementBy", incrementBy);
            batch.addTagLn("count", (long)portSubrange.count);
            batch.addTagLn("identityCount", (long)portSubrange.count);
            batch.addTagLn("mss", mss);
            // Each port gets the identities from its own slice. The range start is offset by the
            // subrange startIndex and then zero-padded (the IMSI to its own length), because the decimal conversion drops
            // leading zeros. For example, a start of 262010000000000 with startIndex 50 gives
            // 262010000000050.
            batch.addTagLn("imsiStart", (Convert.ToDecimal(imsi) + portSubrange.startIndex).ToString().PadLeft(imsi.Length, '0'));
            // IMEI and MSISDN are padded to their fixed sizes, unlike the IMSI, which keeps its
            // configured length.
            batch.addTagLn("imeiStart", (Convert.ToDecimal(imei) + portSubrange.startIndex).ToString().PadLeft(GTPNGUtils.kImeiSize, '0'));
            // The enableSV check mirrors IsPropertyAvailable, where sv is available only when SV
            // is enabled.
            batch.addTagLn("sv", enableSV ? sv : "0f");
            batch.addTagLn("msisdnStart", (Convert.ToDecimal(msisdn) + portSubrange.startIndex).ToString().PadLeft(GTPNGUtils.kMsisdnSize, '0'));
            batch.addLn("</basic>");

            batch.addLn("<mobility>");
            // The object cast selects the addTagLn overload that takes an object.
            batch.addTagLn("enable", (object)enableMobility);
            if (enableMobility)
            {
                batch.addLn("<mobilePath>");
                // Add parent RNC to start of mobility path
                batch.addLn("<entry>");
                batch.addTagLn("nextParent", (object)ParentRange);
                batch.addLn("</entry>");

                // Add all entries as they have been added in the mobility path
                foreach (GTPNGUEMobilityPathEntry entry in mobilityPathList)
                {
                    batch.addLn("<entry>");
                    batch.addTagLn("nextParent", (object)entry.next);
                    batch.addLn("</entry>");
                }

                batch.addLn("</mobilePath>");
                batch.addTagLn("interval", mobilityInterval);
                batch.addTagLn("maxIntervalVariation", maxIntervalVariation);
                batch.addTagLn("startDelay", startDelay);
                batch.addTagLn("maxDelayVariation", maxDelayVariation);
            }

            batch.addLn("</mobility>");

            batch.addLn("</add-ue-range>");
            batch.addLn("</batch>");

            return batch.wrapRequestTag();
        }
    }
}
