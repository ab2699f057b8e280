/*
 * Drives a GGSN emulation layer through its state-machine callbacks, sending named directives
 * through GTPNGIM and PortGroup.IMExec as ports are loaded, initialized, configured, started,
 * stopped and torn down. Configuration goes in this order: port-group-wide tags, per-port group
 * and impairment directives, GGSN range directives, then AP range directives and the log level,
 * and finally "apply-config". The AP range and log level steps run only outside inter-RAT mode.
 * Inter-RAT mode means an eGTP plugin was found among the IP plugin's children or among this
 * plugin's ancestors, and it also changes validation and statistics. Enabled AP ranges are split
 * across ports lazily into two caches, which validation, IP distribution requests and statistics
 * read. Invalidate, deconfigure and both resets clear those caches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager.Fsm;
using Ixlevik.Valdelin.StackManager.Helper;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.StackManager.Server;

namespace Ixlevik.Valdelin.StackManager
{
    // GGSN plug-in implementation.
    [UseBaseStyles(new[] {"IpV4V6Plugin"})]
    [PluginCategory("Ip")]
    [PluginName("GGSN")]
    [PluginApplications(eApplications.Rp)]
    [IncompatiblePluginTypes(new[]
                                 {
                                     "GTPNGSGSNPlugin", "GTPNGGGSNPlugin", "Dot1xPlugin", "Nacl3Plugin",
                                     "L2tpPlugin", "DHCPServerPlugin", "DHCPPlugin", "EmulatedRouterPlugin",
                                     "PppoxPlugin", "IPSecPlugin", "MobileSubscribersPlugin",
                                     "PMIPPlugin", "PMIPPlugin_LMA", "WebAuthPlugin", "StaticArpPlugin",
                                     "EGTPPlugin", "EGTPPlugin_SGW"
                                 })]
    [StackTitleOverride("GGSN")]
    public class GTPNGGGSNPlugin : GTPNGGGSNPluginSkeleton, IOneToOneRangeProvider, IIpDistributor, IRangeDistributorAcrossPorts
    {
        // Built with this plugin in the constructor; OnInitOnce forwards its one-time init, and
        // OneToOneRangeHelper exposes it.
        private readonly OneToOneRangeHelper m_oneToOneHelper;
        // The only child returned by GetStandaloneChildren.
        private readonly GTPNGPCRFPlugin m_pcrfPlugin;
        // Per-port subranges for each enabled AP range; null means not yet computed.
        // CacheApDistribution builds it and ResetApDistribution clears it.
        private Dictionary<RangeBase, PortSubrangeList> m_apDistribution;
        // Flat list with one IpDistributionInfo per AP range and port subrange, derived from
        // m_apDistribution and returned by GetIpDistributionList.
        private ArrayList m_apIpDistributionInfo;
        public static bool StaticInitOnce;
        // The getter always returns GGSNPortGroupData and the setter discards its value, so
        // assigning this property has no effect.
        public override GTPNGGGSNPortGroupData portGroupData
        {
            get { return GGSNPortGroupData; }
            set{}
        }

        // Sent as the stats-polling-interval tag in OnConfigurePorts; 1 is kept if
        // GetSvPollingInterval does not overwrite the ref value.
        protected uint StatPollingInterval
        {
            get
            {
                uint ret = 1;
                GTPNGUtils.GetSvPollingInterval(ref ret);
                return ret;
            }
        }

        // Order matters: when no eGTP plugin is found under the IP plugin, EGTPPlugin returns the
        // ancestor matching the earliest name in this array.
        private static readonly string[] ms_egtpPluginTypeNames = { "EGTPPlugin_SGW", "EGTPPlugin_S5S8_PGW" };
        // Registers the type with SMSession once, the first time the class is used.
        static GTPNGGGSNPlugin()
        {
            SMSession.RegisterPlugin(typeof(GTPNGGGSNPlugin));
        }
        public GTPNGGGSNPlugin()
        {
            // The state machine reuses the FSM model shared with GTPNGPlugin, and this plugin is
            // passed in both owner roles.
            m_stateMachine = new FsmObject(GTPNGPlugin.ms_fsmModel, 300000, this, this);
            m_oneToOneHelper = new OneToOneRangeHelper(this);
            m_pcrfPlugin = new GTPNGPCRFPlugin(this);
        }

        /// <summary>
        /// Dirty flag.
        /// </summary>
        /// <exclude/>
        public override bool Dirty
        {
            // Reads defer to the base flag; only the setter adds behaviour.
            get { return base.Dirty; }
            // Setting true also marks the eGTP plugin dirty when one is present and not already
            // dirty. Setting false leaves the eGTP plugin untouched.
            set
            {
                base.Dirty = value;
                if (value)
                {
                    if (EGTPPlugin != null)
                    {
                        if (!EGTPPlugin.Dirty)
                            EGTPPlugin.Dirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// A property change does not set the dirty flag by default,
        /// so set dirty to true at every property change.
        /// </summary>
        /// <param name="i_sender"></param>
        /// <param name="i_event"></param>
        public void OnPropertyChangedHandler(object i_sender, ValueChangeEvent i_event)
        {
            // Hooked onto the MAC, VLAN and IP ranges of enabled GGSN ranges in OnConfigurePorts,
            // so later edits mark this plugin, and through the Dirty setter the eGTP plugin,
            // dirty.
            Dirty = true;
        }

        protected override void OnInitOnce()
        {
            // Base init runs first, then the helper and list subscriptions, so the handlers only
            // see later list changes.
            base.OnInitOnce();

            m_oneToOneHelper.OnInitOnce();

            // OnApRangeListChanged tells each newly added AP range about its owner, and
            // OnGgsnRangeListChanged makes sure at least one AP range exists.
            apRangeList.ListChanged += OnApRangeListChanged;
            ggsnRangeList.ListChanged += OnGgsnRangeListChanged;
        }

        // return the list of required licenses
        // (currently empty, no specific license is needed for this plugin)
        public override PortGroupSkeleton.LicenseInfoList GetRequiredLicenses()
        {
            PortGroupSkeleton.LicenseInfoList licenseList = new PortGroupSkeleton.LicenseInfoList();
            return licenseList;
        }

        // XML initialization hook
        public override void OnPostXmlSet()
        {
            (SessionData as GTPNGGGSNSessionData).OnPostXmlSet();            
        }

        // methods to support multiple levels in Validate()
        public override PropertyObjectList[] GetAllRangeLists()
        {
            // Both range lists, AP first and GGSN second, take part in multi-level validation.
            PropertyObjectList[] ret = new PropertyObjectList[2];
            ret[0] = apRangeList;
            ret[1] = ggsnRangeList;
            return ret;
        }

        public override List<IFsmLayer> GetSubLayers()
        {
            // Only the AP ranges are appended as FSM sublayers; GGSN ranges are not added here.
            List<IFsmLayer> layers = base.GetSubLayers();
            layers.AddRange(apRangeList.ToArray(typeof(IFsmLayer)) as IFsmLayer[]);
            return layers;
        }

        protected override void GetDoDPackages(Dictionary<string, PackageInfo> packages)
        {
            base.GetDoDPackages(packages);
            // Five GTP and GGSN packages are added on top of whatever the base requests.
            AddDoDPackage(packages, GetTarLocation(Constants.PsCoreTar));
            AddDoDPackage(packages, GetTarLocation(Constants.GtpPsCoreTar));
            AddDoDPackage(packages, GetTarLocation(Constants.GtpCorePsTar));
            AddDoDPackage(packages, GetTarLocation(Constants.GtpU_PsTar));
            AddDoDPackage(packages, GetTarLocation(Constants.GgsnPsTar));
        }

        // IP distribution service
        public override ArrayList GetIpDistributionList()
        {
            // Fills the caches if needed; the same list instance is returned until a reset nulls
            // it.
            CacheApDistributionInfo();
            return m_apIpDistributionInfo;
        }

        public override int GetIpCount()
        {
            // Each interface takes a single IP.
            return 1;
        }

        public PropertyObjectList[] GetRangeLists()
        {
            // As a one-to-one range provider, only the GGSN ranges are exposed, not the AP ranges.
            PropertyObjectList[] ret = new PropertyObjectList[1];
            ret[0] = ggsnRangeList;
            return ret;
        }

        public void LinkRange(ServerObjectBase myRange, IOneToOneRangeProvider owner, ServerObjectBase otherRange)
        {
        }

        /// <summary>
        /// Get the GGSN One to One range handler
        /// </summary>
        public OneToOneRangeHelper OneToOneRangeHelper
        {
            get { return m_oneToOneHelper; }
        }
        
        protected override void OnValidate(FsmJob i_job)
        {
            // Outside inter-RAT mode the GGSN control plane must be IPv4 only and the AP list is
            // checked for enabled ranges. In inter-RAT mode both checks are skipped.
            if (!InterRat)
            {
                // restrict ggsn cp address to single ip type
                if (!HasSingleIpTypeCP("IPv4"))
                    throw new ValidationException(
                        "The GGSN plug-in does not support IPv6 Control Plane addresses.");

                // validate AP range 
                GTPNGPlugin.HasAtLeastOneEnabledRange(apRangeList, "AP");
            }

            // Computing the AP distribution during validation makes GetApRangeDistribution's "more
            // ports than poolSize" ValidationException surface here, in either mode.
            CacheApDistributionInfo();

            base.OnValidate(i_job);
        }

        /// <summary>
        /// Check is GGSN CP is restricted to single type
        /// </summary>
        /// <exclude/>
        private bool HasSingleIpTypeCP(string ipType)
        {
            // Disabled ranges and enabled ranges without an IpRange are ignored, so an empty list
            // passes. Any enabled range whose IP type differs from ipType fails.
            foreach (GTPNGGGSNRange grange in ggsnRangeList)
            {
                if (grange.enabled )
                {
                    if(grange.IpRange != null && grange.IpRange.ipType != ipType)
                        return false;
                }
            }
            return true;
        }

        protected override void OnInvalidate(FsmJob i_job)
        {
            base.OnInvalidate(i_job);
            // Dropping the cache forces the next validation to redistribute against the current
            // ports and ranges.
            ResetApDistribution();
        }

        protected override void OnLoadPorts(FsmJob i_job)
        {
            base.OnLoadPorts(i_job);
            // Protocol load happens after the base class has loaded the ports.
            GTPNGIM.LoadProtocol(this, "gtp_ggsn");
        }

        protected override void OnUnloadPorts(FsmJob i_job)
        {
            base.OnUnloadPorts(i_job);
            // Mirrors OnLoadPorts: the base unload runs first, then the protocol unload directive.
            GTPNGIM.ApplyEmptyDirective(this, "ixim-unload-protocol");
        }

        protected override void OnInitializePorts(FsmJob i_job)
        {
            base.OnInitializePorts(i_job);
            // Each lifecycle step runs the base step first and then sends the matching named
            // directive.
            GTPNGIM.ApplyDirective(this, "layer-initialize");
        }

        protected override void OnDeinitializePorts(FsmJob i_job)
        {
            base.OnDeinitializePorts(i_job);
            GTPNGIM.ApplyDirective(this, "layer-deinitialize");
        }

        // clear-stats support
        public override void OnClearStats()
        {
            // Only the clear-stats directive is sent; the base handler is not called.
            GTPNGIM.ApplyDirective(this, "clear-stats");
        }

        // stat publisher support
        protected override PluginStatPublisherDefsList GetStatPublisherDefs()
        {
            // Two publisher definition sets are returned: general GGSN statistics and GGSN
            // impairment statistics.
            PluginStatPublisherDefsList classes = new PluginStatPublisherDefsList();

            PluginStatPublisherDefs stat = GTPNGGGSNStatPublisherDefs.Instance;
            classes.Add(stat);
            
            stat = GTPNGGGSNStatPublisherDefs_GGSN_Impairment.Instance;
            classes.Add(stat);

            return classes;
        }

        // Zipping is allowed between this range list and one or more secondary range lists 
        public PropertyObjectList IpProviderRangeList
        {
            // GGSN ranges are the IP provider list and AP ranges are the secondary list;
            // GetRangeIndex searches them in that order.
            get { return m_ggsnRangeList; }
        }

        public virtual PropertyObjectList[] SecondaryRangeLists
        {
            get { return new PropertyObjectList[] { m_apRangeList }; }
        }

        // Returns -1 for a null list or when the target's type cannot be an element of the list.
        // Otherwise it returns IndexOf, which is itself -1 when the target is absent.
        private static int GetListIndex(PropertyObjectList list, ServerObjectBase target)
        {
            if (list == null)
                return -1;

            if (!list.ElementType.IsAssignableFrom(target.GetType()))
                return -1;

            return list.IndexOf(target);
        }

        // The first non-negative index wins. The index is a position within whichever list
        // matched, so GGSN range 0 and AP range 0 both yield 0. Example: the second AP range is
        // not found among the GGSN ranges and gets 1 from the AP list.
        public virtual int GetRangeIndex(RangeBase range)
        {
            int ret = GetListIndex(IpProviderRangeList, range);
            if (ret < 0 && SecondaryRangeLists != null)
            {
                foreach (PropertyObjectList list in SecondaryRangeLists)
                {
                    ret = GetListIndex(list, range);
                    if (ret >= 0)
                        break;
                }
            }
            return ret;
        }

        protected override PluginStatPublisherDefs.ConfigInfo GetStatsConfigInfo(string ProtocolValue)
        {
            // In inter-RAT mode the eGTP plugin's "GetStatsIRAT" result is returned instead. The
            // "as" cast yields null if that result is not a ConfigInfo.
            if (InterRat)
            {
                object configInfo = InvokeEGTPMethod(EGTPPlugin, "GetStatsIRAT");
                checkDist(configInfo as PluginStatPublisherDefs.ConfigInfo);
                return configInfo as PluginStatPublisherDefs.ConfigInfo;
            }

            // Outside inter-RAT mode, m_apDistribution must already be built, for example by
            // OnValidate; the loop reads it directly without filling it.
            PluginStatPublisherDefs.ConfigInfo apConfigInfo = new PluginStatPublisherDefs.ConfigInfo();
            foreach (KeyValuePair<RangeBase, PortSubrangeList> kvp in m_apDistribution)
            {
                // Only ranges found in IpProviderRangeList or SecondaryRangeLists are reported; the
                // AP ranges of m_apDistribution are found in the secondary list, others get -1 and
                // are skipped.
                int rangeId = GetRangeIndex(kvp.Key);
                if (rangeId >= 0)
                {
                    foreach (PortSubrange range in kvp.Value)
                    {
                        // One interface entry is made per AP range and port subrange, with count 1
                        // and the range index used as index, rangeId and interfaceId. Example: an
                        // AP range at index 1 spread over 3 ports gives three entries, all
                        // numbered 1.
                        PluginStatPublisherDefs.PluginInterfaceInfo ifaceInfo = new PluginStatPublisherDefs.PluginInterfaceInfo();
                        // PortIndex picks the port description by its position in
                        // PortDescriptions.
                        ifaceInfo.port = PortDescriptions[range.PortIndex] as PortDescription;
                        ifaceInfo.range = kvp.Key;
                        ifaceInfo.index = rangeId;
                        ifaceInfo.count = 1;
                        ifaceInfo.rangeId = rangeId;
                        ifaceInfo.interfaceId = rangeId;
                        apConfigInfo.interfaces.Add(ifaceInfo);
                    }
                }
            }
            return apConfigInfo;
        }

        private IMDirective GetGtpV1ImpairmentDirectives(PortDescription portDescription)
        {
            // Builds an ixim-pass directive for the port, carrying this layer's stacking protocol
            // id and the impairment configuration as a batch, then wraps it as a request.
            IMDirective impDir = new IMDirective(portDescription, "ixim-pass");
            impDir.addTagLn("protocol-id", im_ProvideIdForStacking(portDescription));
            impDir.addTagLn("batch", impairConfig);
            return impDir.wrapRequestTag();
        }

        /// <summary>
        /// 
        ///     STEP I.
        ///     Send impairment directives to ip pas through PG
        /// 
        ///     STEP II.
        ///     Apply ranges directives from first params pane
        ///  
        ///     STEP III.
        ///     Send pcc-rule configurations
        ///     
        ///     STEP IV.
        ///     Apply all directives from first step needed to configure ranges.
        /// 
        ///     STEP V.
        ///     Send directive to configure.
        /// 
        /// </summary>
        /// <param name="i_job"></param>
        protected override void OnConfigurePorts(FsmJob i_job)
        {
            // The base configuration runs first; each following batch is applied and cleared
            // before the next is built, which keeps the order the summary describes.
            base.OnConfigurePorts(i_job);

            // A single list is reused for every batch and cleared after each apply.
            ArrayList directives = new ArrayList();
            ArrayList portList = PortDescriptions;
            int count = portList.Count;

            // Group-wide settings are sent before any per-port or per-range directive.
            GTPNGIM.ApplyDirective(this,
                                   new GTPNGIM.Tag("dcp-mode", false), // at this point we are using legacy mode for emulation so disable DCP
                                   new GTPNGIM.Tag("stats-polling-interval", StatPollingInterval)
                );

            // For port i of count, the group data directive receives both the total and i, and
            // that port's impairment directive follows it in the same batch.
            for (int i = 0; i < count; i++)
            {
                directives.Add(GGSNPortGroupData.GetIMDirective(portList[i] as PortDescription, this, count, i));
                directives.Add(GetGtpV1ImpairmentDirectives(portList[i] as PortDescription));
            }
            PortGroup.IMExec.ApplyIMDirectives(directives);
            directives.Clear();

            // Only enabled GGSN ranges send directives, one per port subrange of their
            // Distribution.
            foreach (GTPNGGGSNRange ggsnRange in ggsnRangeList)
            {
                if (ggsnRange.enabled)
                {
                    foreach (PortSubrange ps in ggsnRange.Distribution)
                    {
                        directives.Add(ggsnRange.GetIMDirective(ps));
                    }

                    // Each configure pass adds the handler again to the range's MAC, VLAN and IP
                    // sub-ranges.
                    if (ggsnRange.MacRange != null)
                        ggsnRange.MacRange.ValueChanged += OnPropertyChangedHandler;
                    if (ggsnRange.VlanRange != null)
                        ggsnRange.VlanRange.ValueChanged += OnPropertyChangedHandler;
                    if (ggsnRange.IpRange != null)
                        ggsnRange.IpRange.ValueChanged += OnPropertyChangedHandler;                  
                }
            }
            PortGroup.IMExec.ApplyIMDirectives(directives);
            directives.Clear();

            //AP Range and PCC rule  implemented only for no InterRAT
            // When ggsn is set up for inter rat then MP range (from eGTP plugin) is used
            if (!InterRat)
            {
                // APRange (Msisdn)
                foreach (GTPNGAPRange apRange in apRangeList)
                {
                    if (apRange.enabled)
                    {
                        foreach (PortSubrange ps in apRange.Distribution)
                        {
                            directives.Add(apRange.GetIMDirective(ps));
                        }
                    }
                }
                // AP range directives are applied before the PCPU log level is set, following the
                // ordering note below.
                PortGroup.IMExec.ApplyIMDirectives(directives);
                directives.Clear();

                //IMPORTANT
                //add log level after config. Otherwise pgte will default the log level and the log level on ggsn will not be picked 
                GGSNPortGroupData.SetPCPULogLevel(this);
            }

            // IMPORTANT we need somewhere to apply impairment config and according to eGtpPlugin implementation this is the location needed, because attributes in ggsn plugin are needed
            GTPNGIM.ApplyDirective(this, "apply-config");
   
        }

        // Cancel ApRange distribution
        protected override void OnDeconfigurePorts(FsmJob i_job)
        {
            // Deconfiguring discards the AP split so the next configuration recomputes it.
            base.OnDeconfigurePorts(i_job);
            ResetApDistribution();
        }

        protected override void OnStartPlugin(FsmJob i_job)
        {
            base.OnStartPlugin(i_job);
            GTPNGIM.ApplyEmptyDirective(this, "ixim-start-protocol");
        }

        protected override void OnStopPlugin(FsmJob i_job)
        {
            base.OnStopPlugin(i_job);
            GTPNGIM.ApplyEmptyDirective(this, "ixim-stop-protocol");
        }

        protected override void OnActivate(FsmJob i_job)
        {
            base.OnActivate(i_job);
            GTPNGIM.ApplyDirective(this, "activate");
        }

        protected override void OnDeactivate(FsmJob i_job)
        {
            base.OnDeactivate(i_job);
            GTPNGIM.ApplyDirective(this, "deactivate");
        }
        protected override void OnRefer(ReferenceInfo referenceInfo, bool eventsEnabled)
        {
            base.OnRefer(referenceInfo, eventsEnabled);

            // When an IpV4V6Plugin refers to this plugin, its L2 plugin's Distributor becomes this
            // plugin, so this class's Distribute decides how ranges are split across ports.
            if (referenceInfo.Referrer is IpV4V6Plugin)
            {
                var ipPlugin = (IpV4V6Plugin)referenceInfo.Referrer;
                var l2Plugin = ipPlugin.L2Plugin;
                l2Plugin.Distributor = this;
            }
        }

        public override void Reset()
        {
            base.Reset();
            // Both reset paths also drop the cached AP distribution and the per-range distribution
            // state.
            ResetApDistribution();
        }

        public override void ResetToInitial()
        {
            base.ResetToInitial();
            ResetApDistribution();
        }

        private void OnGgsnRangeListChanged(object sender, ListChangedEventArgs e)
        {
            // Outside inter-RAT mode, adding a GGSN range to an empty AP list creates a default AP
            // range. That add in turn fires OnApRangeListChanged.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                if (!InterRat)
                {
                    if (apRangeList.Count == 0) // at least one range is necessary
                        apRangeList.Add(new GTPNGAPRange());
                }
            }
        }

        private void OnApRangeListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                if (!InterRat)
                {
                    // Assumes the added item is the last element of the list; that range is told
                    // this plugin is its owner.
                    apRangeList[apRangeList.Count - 1].OnAddedToRangeList(this);
                }
            }
        }

        // Splits a range's pool across ports in contiguous blocks, with the first ports taking one
        // extra each when the pool does not divide evenly. Example: poolSize 10 on 3 ports gives
        // counts 4, 3, 3, with starting ids 0, 4, 7 and IMSIs imsi, imsi+4, imsi+7. Throws when
        // there are more ports than the range's poolSize, so each port gets at least one interface.
        private static PortSubrangeList GetApRangeDistribution(GTPNGAPRange range, int portCount)
        {
            // Rejects the case of more ports than interfaces, so every port gets at least one
            // interface.
            if (portCount > range.poolSize)
            {
                string msg = string.Format("Cannot distribute {0} interface(s) on {1} ports for {2}.",
                                           range.poolSize,
                                           portCount,
                                           range.name);
                throw new ValidationException(msg);
            }

            PortSubrangeList distribution = new PortSubrangeList();
            long startingId = 0;

            // Integer division and remainder give the base count per port and how many leading
            // ports get one extra.
            long interfaceCount = range.poolSize / portCount;
            long remainder = range.poolSize % portCount;

            // The IMSI is carried as a decimal and advanced by each port's count, so each port's
            // block starts where the previous one ended.
            decimal imsi = Convert.ToDecimal(range.imsi);

            for (int i = 0; i < portCount; i++)
            {
                long count = i < remainder ? interfaceCount + 1 : interfaceCount;

                // ignore vlan count for now, but this parameter is obligatory for the constructor
                distribution.Add(new GTPNGApPortSubrange(i, 0, (int)range.userPlaneIpCount, startingId, count, imsi));
                startingId += count;
                imsi += count;
            }

            return distribution;
        }

        /// <summary>
        /// The method distributes IPs to AP ranges and all the other ranges that enabled
        /// Added to provide more control over the way distribution is done for AP range.
        /// </summary>
        public override Dictionary<RangeBase, PortSubrangeList> Distribute(StackPlugin plugin,
                                                                           List<RangeBase> ranges,
                                                                           int portCount)
        {
            // An empty range list yields an empty dictionary. Disabled ranges get no entry.
            Dictionary<RangeBase, PortSubrangeList> ret = new Dictionary<RangeBase, PortSubrangeList>();

            if (ranges.Count == 0)
                return ret;
                 

            foreach (RangeBase range in ranges)
            {
                if (range.enabled)
                {
                     
                    // AP ranges use the contiguous block split above; every other range type is
                    // split by GTPNGPlugin.GetRangeDistribution.
                    if(range is GTPNGAPRange)
                        ret[range] = GetApRangeDistribution((GTPNGAPRange) range, portCount);
                    else                            
                        ret[range] = GTPNGPlugin.GetRangeDistribution(range, portCount);
                }
            }

            return ret;
        }

        private List<RangeBase> GetApRangeList()
        {
            // Keeps only the enabled AP ranges, in list order.
            List<RangeBase> list = new List<RangeBase>();
            foreach (RangeBase range in apRangeList)
            {
                if (range.enabled)
                    list.Add(range);
            }
            return list;
        }

        private void CacheApDistribution()
        {
            // Computes the split only once per reset, using the port group's current port count.
            // It then writes each range's slice into that range's Distribution, which the AP
            // directives and GetApStartIndex read.
            if (m_apDistribution == null)
            {
                List<RangeBase> apRanges = GetApRangeList();
                m_apDistribution = Distribute(this, apRanges, PortGroup.portList.Count);
                foreach (GTPNGAPRange range in m_apDistribution.Keys)
                {
                    range.Distribution = m_apDistribution[range];
                }
            }
        }

        private void CacheApDistributionInfo()
        {
            // Rebuilds when either cache is null. Each range's IpDistribution is cleared first so
            // entries from an earlier port layout do not survive.
            if (m_apIpDistributionInfo == null || m_apDistribution == null)
            {
                CacheApDistribution();
                m_apIpDistributionInfo = new ArrayList();

                foreach (GTPNGAPRange range in m_apDistribution.Keys)
                {
                    range.IpDistribution.Clear();
                    // rangeId is the position in the full AP list, disabled ranges included.
                    // Example: with A disabled and B enabled, B gets id 1.
                    int rangeId = apRangeList.IndexOf(range);
                    foreach (PortSubrange distribution in m_apDistribution[range])
                    {
                        IpDistributionInfo info = new IpDistributionInfo();
                        info.portDesc = PortDescriptions[distribution.PortIndex] as PortDescription;
                        info.startingId = distribution.startIndex;
                        info.count = distribution.count;
                        info.rangeId = rangeId;
                        info.ipRange = range;
                        // Per-range info is keyed by port index; the same object is also added to
                        // the flat list.
                        range.IpDistribution[distribution.PortIndex] = info;
                        m_apIpDistributionInfo.Add(info);
                    }
                }
            }
        }

        private void ResetApDistribution()
        {
            // Per-range state is cleared along with both caches so no range keeps a split from a
            // previous configuration.
            m_apDistribution = null;
            m_apIpDistributionInfo = null;
            foreach (GTPNGAPRange apRange in apRangeList) // also reset ap distribution
            {
                apRange.Distribution = null;
                apRange.IpDistribution.Clear();
            }
        }

        // Sums, for one port, the interface counts of the enabled AP ranges that come before
        // apRange, counting IPv4v6 ranges twice. Example: A is IPv4v6 with 3 on the port and B is
        // IPv4 with 2, so C starts at 3*2+2 = 8. The preceding ranges' Distribution must already
        // be set.
        internal long GetApStartIndex(GTPNGAPRange apRange, int portIndex)
        {
            long ret = 0;
            foreach (GTPNGAPRange range in apRangeList)
            {
                if (ReferenceEquals(range, apRange))
                    break;
                if (range.enabled)
                    ret += range.Distribution[portIndex].count * (range.ipType == "IPv4v6" ? 2 : 1);
            }

            return ret;
        }

        // standalone implementation
        protected override int GetStackCoverage(LayerPlugin plugin)
        {
            // Reports no coverage for the given plugin in standalone mode.
            return 0;
        }

        protected override LayerPluginSkeleton.LayerPluginList GetStandaloneChildren()
        {
            LayerPluginSkeleton.LayerPluginList list = new LayerPluginSkeleton.LayerPluginList();
            // Only the PCRF plugin is listed as a standalone child.
            list.Add(m_pcrfPlugin);
            return list;
        }

        #region Properties
        ///<summary>
        ///Get the port group data object from base class
        ///</summary>
        public GTPNGGGSNPortGroupData GGSNPortGroupData
        {
            get
            {
                // Null without a port group, and also null if the base data is not GGSN port group
                // data.
                if (PortGroup == null) return null;
                return PortGroupData as GTPNGGGSNPortGroupData;
            }
        }


        ///<summary>
        ///Get the session data object from base class
        ///</summary>
        public GTPNGGGSNSessionData GGSNSessionData
        {
            get
            {
                // Null without a session, or when the session data is not GGSN session data.
                if (Session == null) return null;
                return SessionData as GTPNGGGSNSessionData;
            }
        }
        #endregion

        #region Accesors to eGTP plugin

        // Filled on first use by EGTPPluginTypes and kept for the lifetime of the plugin.
        private List<Type> m_egtpPluginTypes;

        // List of eGTP plugin types which may act as MP for GGSN
        private IEnumerable<Type> EGTPPluginTypes
        {
            get
            {
                // Names that SMSession.GetType cannot resolve are skipped. The list can therefore
                // be empty, and then InterRat stays false.
                if (m_egtpPluginTypes == null)
                {
                    m_egtpPluginTypes = new List<Type>();

                    foreach (string pluginTypeName in ms_egtpPluginTypeNames)
                    {
                        Type egtpPluginType = SMSession.GetType(pluginTypeName);
                        if (egtpPluginType != null) // may be null depending which plugins are compiled
                            m_egtpPluginTypes.Add(egtpPluginType);
                    }
                }
                return m_egtpPluginTypes;
            }
        }

        // Obtain a reference to the eGTP plugin 
        // It must be of type defined in ms_egtpPluginTypeNames 
        // It is looked up among the children of the Ip plugin, then among the ancestors
        public LayerPlugin EGTPPlugin
        {
            get
            {
                // Children of the IP plugin are checked first, with exact type matches only, so
                // subclasses of the listed types are not matched.
                if (IpPlugin != null)
                {
                    foreach (LayerPlugin plugin in IpPlugin.childrenList)
                    {
                        foreach (Type egtpPluginType in EGTPPluginTypes)
                        {
                            if (plugin.GetType() == egtpPluginType)
                            {
                                return plugin;
                            }
                        }
                    }
                }
                
                // Fallback: the ancestors of each type, in ms_egtpPluginTypeNames order, with the
                // first non-null LayerPlugin returned, or null if none is found.
                return
                   (from egtpPluginType in EGTPPluginTypes
                       select GetAncestor(egtpPluginType)).OfType<LayerPlugin>().FirstOrDefault();
                
            }
        }

        // Check if setup is configured for eGTP plugin inter rat environment
        // Return "true" value only if setup is already configured !!! not might be!!!
        public bool InterRat
        {
            get
            {
                // The lookup is not cached and runs again on every read, so the mode follows the
                // current plugin tree.
                return EGTPPlugin != null;
            }
        }

        public bool InterRatPGW
        {
            get
            {
                // True only when the eGTP plugin found is exactly of the S5/S8 PGW type and that
                // type resolves.
                LayerPlugin egtpPlugin = EGTPPlugin;
                Type pgwPluginType = SMSession.GetType("EGTPPlugin_S5S8_PGW");
                return egtpPlugin != null &&
                       pgwPluginType != null &&
                       (egtpPlugin.GetType() == pgwPluginType);
            }
        }
        #endregion

    }
}
