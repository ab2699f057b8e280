namespace Ixlevik.Valdelin.StackManager
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Generic;
    using Ixlevik.Valdelin.ChassisManager;
    using Ixlevik.Valdelin.StackManager.Address;
    using Ixlevik.Valdelin.StackManager.Fsm;
    using Ixlevik.Valdelin.StackManager.OnionFsm;
    using Ixlevik.RpFramework.Math;
    using Ixlevik.RpFramework.Server.Core;

    /// <summary>
    /// GTPNG RNC Range class.
    /// </summary>
    public class GTPNGRNCRange : GTPNGRNCRangeSkeleton
    {
        #region Fields

        /// <summary>
        /// Default of 1 is kept until ValidateAndReturnTimeZone rewrites it from tZ; it is sent as
        /// the timezone in the setup request.
        /// </summary>
        private int m_timeZone = 1;
        /// <summary>
        /// 100 quarters is outside the -48..56 window, so IsTimeZoneComputed stays false until tZ
        /// has been validated once. Such a range is skipped by other ranges' time-zone comparison.
        /// </summary>
        private int m_timeZoneInQuarters = 100;

        private string m_dstErrorRange;

        #endregion

        #region Base methods

        /// <summary>
        /// Returns the name base.
        /// Override this method in order to change the name base.
        /// </summary>
        /// <returns>The name base</returns>
        protected override string GetNameBase()
        {
            return "RNC-R";
        }

        /// <summary>
        /// Gets parent sgsn plugin
        /// </summary>
        public GTPNGSGSNPlugin Parent
        {
            get
            {
                return GetParent(typeof(GTPNGSGSNPlugin)) as GTPNGSGSNPlugin;
            }
        }

        /// <summary>
        /// Gets the index of range inside range list
        /// </summary>
        public int RangeId
        {
            get
            {
                // Position in the RNC list; -1 when this range is not in the list. The IP, MAC and
                // VLAN lists are read at this same position.
                return this.RangeList.IndexOf(this);
            }
        }

        /// <summary>
        /// Gets the range list that this range belongs to
        /// </summary>
        public PropertyObjectList RangeList
        {
            get
            {
                return Parent.rncRangeList;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Gets IpRange
        /// </summary>
        public override IpV4V6Range ipRange
        {
            get { return IpRange; }
            // Setter is a no-op; the value is always read from the IP plugin list at RangeId.
            set { }
        }

        /// <summary>
        /// Gets the corresponding IP range for the RNC range
        /// </summary>
        public IpV4V6Range IpRange
        {
            get
            {
                // Returns null while detached or before the IP plugin exists, instead of indexing
                // with -1.
                if (Parent == null || Parent.IpPluginForRNC == null || RangeId == -1)
                {
                    return null;
                }

                return Parent.IpPluginForRNC.rangeList[RangeId];
            }
        }

        /// <summary>
        /// Gets the corresponding MAc range for the RNC range
        /// </summary>
        public MacRange MacRange
        {
            get
            {
                if (Parent == null || Parent.macPluginForRNC == null || RangeId == -1)
                {
                    return null;
                }

                return Parent.macPluginForRNC.macRangeList[this.RangeId];
            }
        }

        /// <summary>
        /// Gets the correspondng VlanRange for THIS RNC Range
        /// </summary>
        public VlanIdRange VlanRange
        {
            get
            {
                if (this.Parent == null || this.Parent.macPluginForRNC == null || this.RangeId == -1)
                {
                    return null;
                }

                return this.Parent.macPluginForRNC.vlanRangeList[this.RangeId];
            }
        }
        
        /// <summary>
        /// Gets the count in range
        /// </summary>
        public override int Count
        {
            // Count always reflects the linked IP range. Values written through the setter reach
            // the base but are not read back here.
            get { return IpRange.Count; }
            set { base.Count = value; }
        }

        /// <summary>
        /// Gets IP family for user plane relative to directTunnel property value
        /// </summary>
        public override PortGroupSkeleton.eProtocol UserPlaneEncapIpType
        {
            // With a direct tunnel the user plane uses this RNC's own IP family; otherwise it uses
            // the parent SGSN range's.
            get { return directTunnel ? IpRange.IpType : parentSgsnRange.IpRange.IpType; }
        }

        /// <summary>
        /// Gets MAC range for user plane relative to directTunnel property value
        /// </summary>
        public override MacRange UserPlaneEncapMacRange
        {
            get { return directTunnel ? MacRange : parentSgsnRange.MacRange; }
        }

        /// <summary>
        /// This method returns the layers to the left and downwards towards top range objects.
        /// </summary>
        /// <param name="i_type">Type type to be matched</param>
        /// <returns>First matching range</returns>
        public override RangeBase GetLeftPeer(Type i_type)
        {
            if (i_type == typeof(IpV4V6Range))
            {
                return this.IpRange;
            }

            return base.GetLeftPeer(i_type);
        }

        /// <summary>
        /// This method returns the layers to the left and downwards towards top range objects.
        /// </summary>
        /// <param name="i_batch">The batch</param>
        /// <param name="i_conditional">Conditional matches</param>
        /// <returns>List of matching layers</returns>
        public override List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional)
        {
            List<IFsmLayer> result = new List<IFsmLayer>();
                
            // The IP range is the only left peer; the list is empty while it is unavailable.
            if (this.IpRange != null)
            {
                result.Add(this.IpRange);
            }

            return result;
        }

        #region Events

        /// <summary>
        /// Handler for EnableChanged event.
        /// </summary>
        /// <param name="i_sender">Event sender</param>
        /// <param name="i_event">Event arguments</param>
        protected override void EnableChangedHandler(object i_sender, ValueChangeEvent i_event)
        {
            base.EnableChangedHandler(i_sender, i_event);

            if (this.RangeId != -1)
            {
                // Events are suppressed while enabled is mirrored onto the MAC and IP ranges, and
                // the caller's previous setting is restored afterwards.
                bool eventDisabled = ExecContext.CurrentContext.DisableEvents;
                ExecContext.CurrentContext.DisableEvents = true;

                if (this.MacRange != null && this.IpRange != null)
                {
                    // Chained assignment gives the IP range and the MAC range the same new value.
                    this.MacRange.enabled = IpRange.enabled = (bool)i_event.NewValue;
                }

                ExecContext.CurrentContext.DisableEvents = eventDisabled;
            }
        }
        #endregion

        /// <summary>
        /// On validate callback
        /// </summary>
        public void OnValidate()
        {
            // Validate MCC
            ValidateMcc();

            // Validate MNC
            ValidateMnc();

            // Validate CI
            ValidateCi();

            // Validate SAC
            ValidateSac();

            // Validate LAC
            ValidateLac();

            // Validate RAC
            ValidateRac();

            // Validate timezone
            GTPNGUtils.ValidateAndReturnTimeZone(this.m_tZ, out m_timeZoneInQuarters, out m_timeZone);

            // Validate timezone for ranges with same location info
            ValidateTimeZoneRanges(this.m_tZ, false);

            // Validate DST (daylight)
            ValidateDst();

            // Validate conflict IPs
            this.ipRange.CheckDuplicateIps(true);
        }

        /// <summary>
        /// Property error check
        /// </summary>
        /// <param name="i_property">The property name</param>
        /// <returns>True if error</returns>
        public override bool HasPropertyError(string i_property)
        {
            switch (i_property)
            {
                case "mcc":
                    ValidateMcc();
                    break;
                case "mnc":
                    ValidateMnc();
                    break;
                case "ci":
                    ValidateCi();
                    break;
                case "sac":
                    ValidateSac();
                    break;
                case "lac":
                    ValidateLac();
                    break;
                case "rac":
                    ValidateRac();
                    break;
                case "tZ":
                    GTPNGUtils.ValidateAndReturnTimeZone(this.m_tZ, out m_timeZoneInQuarters, out m_timeZone);
                    // Uses the default exceptional mode, so a conflicting range throws here.
                    // OnValidate passes false and only warns.
                    ValidateTimeZoneRanges(this.m_tZ);
                    break;
                case "daylight":
                    ValidateDst();
                    break;
                default: break;
            }

            // The switch only runs the checks; the returned flag comes from the base
            // implementation.
            return base.HasPropertyError(i_property);
        }

        /// <summary>
        /// Validate timezone.
        /// </summary>
        protected void ValidateTimeZoneRanges(PropertyString property, bool exceptional = true)
        {
            PropertyObjectList rangeList = this.RangeList;
            if (rangeList == null)
            {
                return;
            }
            
            foreach (GTPNGRNCRange range in rangeList)
            {
                if (range != this && range.IsTimeZoneComputed() && this.HasSameLocationInfo(range))
                {
                    // Ranges sharing location info must agree on both time zone and daylight
                    // setting.
                    if (m_timeZone != range.m_timeZone || this.daylight != range.daylight)
                    {
                        m_dstErrorRange = range.name;
                        string exceptionMessage = "Range " + range.name + " has different time zone and same location info (MNC, MCC, and TAC)";
                        if (exceptional)
                        {
                            // On throw, m_dstErrorRange keeps the conflicting name, so a later
                            // ValidateDst reports the same conflict.
                            throw new ValidationException(exceptionMessage);
                        }

                        // In the non-exceptional mode a conflict is only logged as a client
                        // warning.
                        this.Session.ClientLogWarning(exceptionMessage);
                    }
                }
            }

            m_dstErrorRange = null;
        }

        /// <summary>
        /// MCC validation
        /// </summary>
        private void ValidateMcc()
        {
            GTPNGUtils.ValidateNumber(m_mcc, 3);
        }

        /// <summary>
        /// MNC validation
        /// </summary>
        private void ValidateMnc()
        {
            GTPNGUtils.ValidateNumber(m_mnc, 1, 3);
        }

        /// <summary>
        /// CI validation
        /// </summary>
        private void ValidateCi()
        {
            GTPNGUtils.ValidateHexNumber(m_ci, 4);
        }

        /// <summary>
        /// LAC validation
        /// </summary>
        private void ValidateLac()
        {
            GTPNGUtils.ValidateHexNumber(m_lac, 4);
        }

        /// <summary>
        /// SAC validation
        /// </summary>
        private void ValidateSac()
        {
            GTPNGUtils.ValidateHexNumber(m_sac, 4);
        }

        /// <summary>
        /// RAC validation
        /// </summary>
        private void ValidateRac()
        {
            GTPNGUtils.ValidateHexNumber(m_rac, 2);
        }

        /// <summary>
        /// DST validation for ranges with same location info
        /// </summary>
        protected virtual void ValidateDst()
        {
            if (m_dstErrorRange != null)
            {
                throw new ValidationException(m_dstErrorRange + " has different time zone and same location info (LAC, RAC, SAC and TAC).");
            }
        }

        /// <summary>
        /// Check if two ranges have same location information
        /// </summary>
        /// <param name="other">The other range</param>
        /// <returns>true if  have same location information</returns>
        protected virtual bool HasSameLocationInfo(GTPNGRNCRange other)
        {
            // Only MNC and MCC are compared here; subclasses may widen the match.
            return this.mnc == other.mnc && this.mcc == other.mcc;
        }

        /// <summary>
        /// Checks whether timezone is computed or not
        /// </summary>
        /// <returns>true if timezone is computed (between -12 and +14 hours)</returns>
        public bool IsTimeZoneComputed()
        {
            // Quarter hours: -48 is -12h and 56 is +14h, both ends included.
            return this.m_timeZoneInQuarters <= 56 && this.m_timeZoneInQuarters >= -48;
        }

        #endregion

        #region IMGeneration

        /// <summary>
        /// Builds the request for one port subrange. The port is looked up by the subrange's
        /// PortIndex, and only that subrange's start and count are sent.
        /// </summary>
        internal IMDirective GetIMDirective(PortSubrange portSubrange)
        {
            PortDescription pd = Parent.PortDescriptions[portSubrange.PortIndex] as PortDescription;
            IMDirective directive = new IMDirective(pd, "ixim-pass");
            directive.addTagLn("protocol-id", Parent.im_ProvideIdForStacking(pd));

            directive.addLn("<batch>");
            directive.addLn("<add-rnc-range>");

            directive.addLn("<basic>");
            directive.addTagLn("rangeId", RangeId);
            directive.addTagLn("name", name);
            directive.addTagLn("startIp",
            IpRange.IsIpV6 ? GTPNGUtils.IncrementIPv6Address(IpRange.ipAddress,
                (UInt128)portSubrange.startIndex * IpV6.AddressToNumber(IpRange.incrementBy)) :
                GTPNGUtils.IncrementIPv4Address(IpRange.ipAddress,
                (UInt128)portSubrange.startIndex * IpV4.AddressToNumber(IpRange.incrementBy)));
            // Round-trips incrementBy through its numeric form so it is emitted in the normalized
            // address form.
            directive.addTagLn("incrementIp", IpRange.IsIpV6 ? IpV6.NumberToAddress(IpV6.AddressToNumber(IpRange.incrementBy)) : IpV4.NumberToAddress(IpV4.AddressToNumber(IpRange.incrementBy)));
            directive.addTagLn("ipCount", portSubrange.count);
            directive.addTagLn("dti",directTunnel);
            directive.addTagLn("parentSgsn", parentSgsnRange.name);
            directive.addLn("</basic>");

            directive.addLn("<options>");
            directive.addTagLn("timezone", m_timeZone);
            directive.addTagLn("daylight", daylight);
            directive.addLn("</options>");
            
            directive.addLn("<location>");
            directive.addTagLn("locationType", locationType);
            // MNC is padded to two digits, then filled to three with 'F': "1" becomes "01F", "23"
            // becomes "23F", and "123" is unchanged.
            directive.addTagLn("mnc", mnc.PadLeft(2, '0').PadRight(3, 'F'));
            // "1" becomes "001".
            directive.addTagLn("mcc", mcc.PadLeft(3, '0'));
            directive.addTagLn("lac", lac.PadLeft(4, '0'));
            // RAC is padded to two hex digits and suffixed with "FF": "A" becomes "0AFF".
            directive.addTagLn("rac", rac.PadLeft(2, '0') + "FF");
            directive.addTagLn("ci", ci.PadLeft(4, '0'));
            directive.addTagLn("sac", sac.PadLeft(4, '0'));
            directive.addTagLn("camel", camel);
            directive.addLn("</location>");

            directive.addLn("</add-rnc-range>");
            directive.addLn("</batch>");

            return directive.wrapRequestTag();
        }
        #endregion

        #region Distribution

        /// <summary>
        /// Gets distribution and returns the list of port subranges or null if not yet distributed
        /// </summary>
        public PortSubrangeList Distribution
        {
            get;
            protected set;
        }

        /// <summary>
        /// Resets port Distribution
        /// </summary>
        public void ResetDistribution()
        {
            Distribution = null;
        }

        /// <summary>
        /// Distributes range on ports
        /// </summary>
        /// <param name="portCount">count of ports</param>
        public void Distribute(int portCount)
        {
            PortSubrangeList subranges = new PortSubrangeList();
            // A disabled range gets an empty list rather than null, so it still counts as
            // distributed.
            if (!enabled)
            {
                Distribution = subranges;
                return;
            }

            // Each port must get at least one interface.
            if (portCount > Count)
            {
                string exceptionMessage = string.Format("Cannot distribute {0} interface(s) on {1} ports for {2}.",
                    this.Count, portCount, name);
                throw new ValidationException(exceptionMessage);
            }

            // Example: Count 10 on 3 ports gives base 3 with 1 left over, so subranges are (port
            // 0, start 0, 4), (port 1, start 4, 3), (port 2, start 7, 3). Subranges are contiguous
            // and cover the range exactly.
            int countInSubrange = this.Count / portCount;
            int extraInterfaces = this.Count % portCount;
            int index = 0; // index where subrange begins
            for (int p = 0; p < portCount; p++)
            {
                int subrangeSize = countInSubrange;
                if (extraInterfaces > 0)
                {
                    subrangeSize += 1;
                    extraInterfaces--;
                }

                subranges.Add(new PortSubrange(p, index, subrangeSize));
                index += subrangeSize;
            }

            Distribution = subranges;
        }

        #endregion
    }
}
