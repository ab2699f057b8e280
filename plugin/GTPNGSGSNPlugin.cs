/*
 * Runs an SGSN-side GTP protocol layer inside a stacked plugin framework, driving a finite-state
 * machine through validate, load, initialize, configure, negotiate and activate steps. Each step
 * sends named directives to the ports, and configuration sends per-port, UE-range, SGSN-range and
 * RNC-range directive batches in that order, finishing with "apply-config". UE interfaces are
 * split across ports into subranges that share a remainder budget. That split is cached until
 * invalidation or reset, and it drives configuration, start/stop negotiation batches and
 * statistics layout. When an EGTP ancestor plugin is found, the layer runs in inter-RAT mode: it
 * takes DSC mode and statistics from that plugin and skips its UE, APN and negotiation work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;

using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager.Fsm;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.StackManager.Helper;
using Ixlevik.RpFramework.Server.Data.PropertyBag;
using Ixlevik.RpFramework.Server.State;
using Ixlevik.RpFramework.Server.Data.NotificationServices;
using Ixlevik.RpFramework.Server.Data.LightWeightWebService;

namespace Ixlevik.Valdelin.StackManager
{
    /// <summary>
    /// The incompatible list includes this class's own type name as well as the other access and
    /// core plugins.
    /// </summary>
    [PluginName("SGSN Gn")]
    [StackTitleOverride("SGSN Gn")]
    [ExtendedBy("ImpairmentPlugin")]
    [IncompatiblePluginTypes("GTPNGSGSNPlugin",
                             "GTPNGGGSNPlugin",
                             "Dot1xPlugin",
                             "Nacl3Plugin",
                             "L2tpPlugin",
                             "DHCPServerPlugin",
                             "DHCPPlugin",
                             "EmulatedRouterPlugin",
                             "PppoxPlugin",
                             "IPSecPlugin",
                             "MobileSubscribersPlugin",
                             "PMIPPlugin",
                             "PMIPPlugin_LMA",
                             "WebAuthPlugin",
                             "StaticArpPlugin",
                             "EGTPPlugin",
                             "EGTPPlugin_SGW")]
    [PluginCategory("Ip")]
    [UseBaseStyles("IpV4V6Plugin")]
    [PluginApplications(eApplications.Streams | eApplications.Lives)]
    public class GTPNGSGSNPlugin : GTPNGSGSNPluginSkeleton, IOneToOneRangeProvider, IIpDistributor, IRangeDistributorAcrossPorts
    {
        /// <summary>
        /// Counted in seconds: WaitForNegotiation multiplies it by 1000 and polls in 500 ms steps,
        /// so each stats request gets up to 40 sleeps before it is re-sent.
        /// </summary>
        private const ulong kNegotiationStatusPollingTimeout = 20;
        public static bool StaticInitOnce;
        /// <summary>
        /// Helper that owns the one-to-one range logic and the MAC handlers of the RNC-side L2
        /// plugin.
        /// </summary>
        private readonly GTPNGSGSNOneToOneRangeHelper m_oneToOneHelper;
        private readonly GTPNGUEPlugin m_uePlugin;
        private readonly GTPNGRNCPlugin m_rncPlugin;
        /// <summary>
        /// Cached UE split, keyed by enabled UE range; null means it must be recomputed by
        /// CacheUeDistribution.
        /// </summary>
        private Dictionary<RangeBase, PortSubrangeList> m_ueDistribution;
        /// <summary>
        /// Flat list of IpDistributionInfo built from m_ueDistribution; it is nulled together with
        /// it in ResetUeDistribution.
        /// </summary>
        private ArrayList m_ueIpDistributionInfo;

        /// <summary>
        /// Type names tried in this order when looking for an EGTP ancestor; the first one found
        /// among the ancestors becomes EGTPPlugin.
        /// </summary>
        private static readonly string[] ms_egtpPluginTypeNames = { "EGTPPlugin", "EGTPPlugin_S5S8_SGW" };
        /// <summary>
        /// Static constructor, so the type is registered with the session the first time the class
        /// is touched.
        /// </summary>
        static GTPNGSGSNPlugin()
        {
            SMSession.RegisterPlugin(typeof(GTPNGSGSNPlugin));
        }
        /// <summary>
        /// Plugin settings used by validation, configuration and negotiation.
        /// StartStopInterfaceRange emits one batch per entry, so an empty list sends no start/stop
        /// commands.
        /// </summary>
        private readonly List<PluginSettings> m_pluginSettingsList = new List<PluginSettings>();
        /// <summary>
        /// Maps a range GUID to the settings ids associated with it, filled by SetNetworkSettings.
        /// </summary>
        private readonly Dictionary<Guid, GuidList> m_rangePluginSettingsAssociations = new Dictionary<Guid, GuidList>();

        public override GTPNGSGSNPortGroupData portGroupData
        {
            // Reads through SGSNPortGroupData; values passed to the setter are ignored.
            get { return SGSNPortGroupData; }
            set { /*not used*/ }
        }

        protected UInt32 StatPollingInterval
        {
            get
            {
                // Starts at 1 and is passed by ref, so 1 is the value returned if
                // GetSvPollingInterval leaves it unchanged.
                UInt32 value = 1;
                GTPNGUtils.GetSvPollingInterval(ref value);
                return value;
            }
        }

        public GTPNGSGSNPlugin()
        {
            // The FSM is created first and given this object for both callback roles before the
            // helpers, which also take this plugin, are built.
            m_stateMachine = new FsmObject(GTPNGPlugin.ms_fsmModel, 300000, this, this);
            m_oneToOneHelper = new GTPNGSGSNOneToOneRangeHelper(this);
            m_uePlugin = new GTPNGUEPlugin(this);
            m_rncPlugin = new GTPNGRNCPlugin(this);
        }

        protected override void OnInitOnce()
        {
            // Base initialization runs before the helper and before the event hooks below, so the
            // range lists exist when they are subscribed to.
            base.OnInitOnce();
            m_oneToOneHelper.OnInitOnce();

            // Builds the RNC-side L2 plugin with a single IP child; IpPluginForRNC depends on that
            // child being at index 0, and Distributor makes this plugin split addresses for it.
            if (macPluginForRNC == null)
            {
                macPluginForRNC = new L2EthernetPlugin();
                IpV4V6Plugin ipV4V6Plugin = new IpV4V6Plugin();
                macPluginForRNC.childrenList.Add(ipV4V6Plugin);
                macPluginForRNC.Distributor = this;
                m_oneToOneHelper.AddMacHandlers();
            }

            // The Changing handlers capture state before edits, for example the RNC range about to
            // be deleted, and the Changed handlers react afterwards.
            sgsnRangeList.ListChanged += OnSgsnRangeListChanged;
            sgsnRangeList.ListChanging += OnSgsnRangeListChanging;
            ueRangeList.ListChanged += OnUeRangeListChanged;
            ueRangeList.ListChanging += OnUeRangeListChanging;
            rncRangeList.ListChanged += OnRncRangeListChanged;
            rncRangeList.ListChanging += OnRncRangeListChanging;
        }

        public override void OnPostXmlSet()
        {
            base.OnPostXmlSet();
            // After XML load the RNC L2/IP pair is rebuilt if absent. AddMacHandlers is called
            // here whether or not the pair was just created.
            if (macPluginForRNC == null)
            {
                macPluginForRNC = new L2EthernetPlugin();
                IpV4V6Plugin ipV4V6Plugin = new IpV4V6Plugin();
                macPluginForRNC.childrenList.Add(ipV4V6Plugin);
                macPluginForRNC.Distributor = this;
            }
            m_oneToOneHelper.AddMacHandlers();
            ((GTPNGSGSNSessionData)SessionData).OnPostXmlSet();
        }

        public override PropertyObjectList[] GetAllRangeLists()
        {
            // The RNC range list is exposed only while the RNC L2 plugin exists.
            if (macPluginForRNC == null)
                return new PropertyObjectList[] { ueRangeList, sgsnRangeList };
            else
                return new PropertyObjectList[] { ueRangeList, sgsnRangeList, rncRangeList };
        }

        public override PortGroupSkeleton.LicenseInfoList GetRequiredLicenses()
        {
            // The list is returned with no entries added.
            PortGroupSkeleton.LicenseInfoList licenses = new PortGroupSkeleton.LicenseInfoList();

            return licenses;
        }

        public override List<IFsmLayer> GetSubLayers()
        {
            List<IFsmLayer> list = base.GetSubLayers();
            // Each UE range is added as an FSM sub-layer, so the ranges take part in this plugin's
            // state transitions.
            list.AddRange(ueRangeList.ToArray(typeof(IFsmLayer)) as IFsmLayer[]);
            return list;
        }

        public override List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional)
        {
            List<IFsmLayer> list = new List<IFsmLayer>();
            // The RNC IP plugin goes before the base's left peers, so it is processed as a lower
            // neighbour ahead of them.
            if (macPluginForRNC != null)
            {
                list.Add(IpPluginForRNC);
            }
            list.AddRange(base.GetLeftPeers(i_batch, i_conditional));
            return list;
        }

        public override List<IFsmLayer> GetRightPeers(FsmBatch i_batch, bool i_conditional)
        {
            List<IFsmLayer> list = base.GetRightPeers(i_batch, i_conditional);
            if (i_batch != null && i_batch.IsDemotion && PppoxPlugin != null)
            {
                // demote to droop -> demote Pppox layer as well; otherwise a
                // validation exception will be thrown after demoting this one
                // to 'configured'
                list.Add(PppoxPlugin);
            }
            return list;
        }

        protected override void GetDoDPackages(Dictionary<string, PackageInfo> i_packages)
        {
            // Base packages come first; the GTP packages are appended after them.
            base.GetDoDPackages(i_packages);
            AddDoDPackage(i_packages, GetTarLocation("ixsm_pscore.tar"));
            AddDoDPackage(i_packages, GetTarLocation("ixgtpu.tar"));
            AddDoDPackage(i_packages, GetTarLocation("ixgtp_core_client.tar"));
            AddDoDPackage(i_packages, GetTarLocation("gtp_sgsn.tar"));
        }

        public override ArrayList GetIpDistributionList()
        {
            // Builds the UE split on first use, so asking for the list outside validation can also
            // compute and cache it.
            CacheUeDistributionInfo();
            return m_ueIpDistributionInfo;
        }

        public override int GetIpCount()
        {
            // Enabled UE range counts are summed in a long and then narrowed to int on return.
            long count = 0;
            foreach (GTPNGUERange range in ueRangeList)
            {
                if (range.enabled)
                    count += range.count;
            }

            return (int)count;
        }

        public override void HasInternalFlappingEnabled(out bool o_enabled)
        {
            // Always reports internal flapping as enabled.
            o_enabled = true;
        }

        #region IOneToOneRangeProvider implementation

        public PropertyObjectList[] GetRangeLists()
        {
            // Only SGSN ranges take part in one-to-one range pairing.
            return new PropertyObjectList[] { sgsnRangeList };
        }

        public void LinkRange(ServerObjectBase myRange, IOneToOneRangeProvider owner, ServerObjectBase otherRange)
        {

        }

        public OneToOneRangeHelper OneToOneRangeHelper
        {
            get { return m_oneToOneHelper; }
        }
        #endregion

        public override void OnClearStats()
        {
            // Statistics are cleared by a directive on the ports.
            GTPNGIM.ApplyDirective(this, "clear-stats");
        }

        /// <summary>
        /// In inter-RAT mode the EGTP plugin's DSC mode is used instead of this plugin's own value.
        /// </summary>
        public override bool DscMode
        {
            get
            {
                /*
                 * if InterRat, get DSC mode from EGTP plugin;
                 * activation should be done by EGTP(Plugin.StartPendingProtocols())
                 */
                if (InterRat)
                   return EGTPPlugin.DscMode;

                return base.dscMode;
            }
        }

        /// <summary>
        /// The checks run in order, and any ValidationException stops the remaining steps,
        /// including base.OnValidate.
        /// </summary>
        protected override void OnValidate(FsmJob i_job)
        {
            // check if session is DSC for normal start;
            // throw exception if session is in static mode, since auto-activate is not supported
            if (!DscMode)
            {
                // Static mode is rejected unless the session runs standalone.
                if (!SMSession.IsStandAlone)
                    throw new ValidationException("The SGSN plugin does not support static mode. Please change the Interface Behavior" +
                            " to 'Create interface with user' in the Network Settings dialog.");
            }

            // check if there is at least one enabled interface
            GTPNGPlugin.HasAtLeastOneEnabledRange(sgsnRangeList, "SGSN");
            // Outside inter-RAT mode, control-plane addresses must be IPv4, a UE range must be
            // enabled and the APN list must be valid.
            if (!InterRat) {
                if (!HasSingleIpTypeCP("IPv4"))
                    throw new ValidationException("The SGSN plug-in does not support IPv6 Control Plane addresses.");
                GTPNGPlugin.HasAtLeastOneEnabledRange(ueRangeList, "UE");
                SGSNPortGroupData.ValidateApnList(this);
            }
            // This can throw from GetUeRangeDistribution when a UE range has fewer interfaces than
            // there are ports.
            CacheUeDistributionInfo();

            foreach (GTPNGSGSNRange sgsnRange in sgsnRangeList)
            {
                if (sgsnRange.enabled)
                {
                    // warning for RAT Type different than UTRAN
                    if (!sgsnRange.ratType.Equals("1"))
                        SMSession.ClientLogWarning("{0} has a different RAT Type than UTRAN (" + sgsnRange.RatTypeName + ") which might cause problems on some GGSNs", sgsnRange.name);
                }
            }

            foreach (GTPNGSGSNPluginSettings pluginSetting in PluginSettingsList)
            {
                // Each setting gets the port group before its own validation.
                pluginSetting.SetPortGroup(PortGroup);
                pluginSetting.OnValidate(this);
            }

            // All RNC ranges are validated before any of them is distributed over the current port
            // count.
            rncRangeList.Cast<GTPNGRNCRange>().ForEach(r => r.OnValidate());
            rncRangeList.Cast<GTPNGRNCRange>().ForEach(r => r.Distribute(PortDescriptions.Count));
            
            base.OnValidate(i_job);
        }

        /// <summary>
        /// Returns false as soon as one enabled range with an IP range has a different type;
        /// disabled ranges and ranges with no IP range are ignored.
        /// </summary>
        private Boolean HasSingleIpTypeCP(string ipType)
        {
            foreach (GTPNGSGSNRange r in sgsnRangeList)
            {
                if (r.enabled && r.IpRange != null && r.IpRange.ipType != ipType)
                    return false;
            }
            return true;
        }

        protected override void OnInvalidate(FsmJob i_job)
        {
            // The cached UE split and the RNC split are dropped, so the next validation computes
            // them again from the current ranges and ports.
            base.OnInvalidate(i_job);
            ResetUeDistribution();
            ResetRncDistribution();
        }

        #region Loading/unloading actions override

        protected override void OnLoadPorts(FsmJob i_job)
        {
            base.OnLoadPorts(i_job);
            // The SGSN protocol is loaded after the base has loaded the ports.
            GTPNGIM.LoadProtocol(this, "gtp_sgsn");
        }

        protected override void OnUnloadPorts(FsmJob i_job)
        {
            base.OnUnloadPorts(i_job);
            // Unloading sends an empty protocol-unload directive after the base step.
            GTPNGIM.ApplyEmptyDirective(this, "ixim-unload-protocol");
        }
        #endregion

        #region lower layer actions override

        protected override void OnInitializePorts(FsmJob i_job)
        {
            base.OnInitializePorts(i_job);
            GTPNGIM.ApplyDirective(this, "layer-initialize");
        }

        protected override void OnDeinitializePorts(FsmJob i_job)
        {
            base.OnDeinitializePorts(i_job);
            GTPNGIM.ApplyDirective(this, "layer-deinitialize");
        }

        /// <summary>
        /// Directive order is: mode and polling interval; then one batch of per-port data; then UE,
        /// SGSN and RNC range batches; then "apply-config". The lists are cleared between batches
        /// so no directive is sent twice.
        /// </summary>
        protected override void OnConfigurePorts(FsmJob i_job)
        {
            base.OnConfigurePorts(i_job);

            ArrayList imdirectives = new ArrayList();
            var interfaceDescs = PortDescriptions;
            GTPNGIM.ApplyDirective(this,
                new GTPNGIM.Tag("dcp-mode", DscMode),
                new GTPNGIM.Tag("stats-polling-interval", StatPollingInterval));

            // In standalone sessions, if SetNetworkSettings has not supplied any settings, a
            // default one is created so the settings and negotiation steps have an entry to work
            // with.
            if (SMSession.IsStandAlone && m_pluginSettingsList.Count == 0)
            {
                //Case call SetNetworkSetting couldn't define new PluginSettings
                GTPNGSGSNPluginSettings pluginSettings = new GTPNGSGSNPluginSettings();
                pluginSettings.SetPortGroup(PortGroup);
                m_pluginSettingsList.Add(pluginSettings);
            }

            int portCount = interfaceDescs.Count;
            for (int i = 0; i < portCount; i++)
            {
                // The port data directive receives the port index and the total port count.
                imdirectives.Add(SGSNPortGroupData.GetIMDirective((interfaceDescs[i] as PortDescription), this, portCount, i));
                // Impairment is set up for each port, including in inter-RAT mode.
                imdirectives.Add(GetGtpV1ImpairmentDirectives(interfaceDescs[i] as PortDescription));
                if (!InterRat)
                {
                    // APN entries and plugin settings are sent only outside inter-RAT mode. The
                    // APN index is its position in the full list, so disabled entries still take
                    // up an index.
                    foreach (GTPNGApnEntry apn in SGSNPortGroupData.apnList)
                    {
                        if (apn.enabled)
                            imdirectives.Add(apn.GetIMDirective((interfaceDescs[i] as PortDescription), this, SGSNPortGroupData.apnList.IndexOf(apn)));
                    }

                    imdirectives.Add(GetPluginSettingsIMDirective(interfaceDescs[i] as PortDescription));
                }
            }

            PortGroup.IMExec.ApplyIMDirectives(imdirectives);
            imdirectives.Clear();

            foreach (GTPNGUERange range in ueRangeList)
            {
                if (!range.enabled) continue;
                // Distribution is filled by CacheUeDistribution during validation and is null
                // after a reset, so this loop relies on validation having run since then.
                foreach (PortSubrange subrange in range.Distribution)
                {
                    imdirectives.Add(range.GetIMDirective(subrange));
                }
            }

            PortGroup.IMExec.ApplyIMDirectives(imdirectives);
            imdirectives.Clear();

            foreach (GTPNGSGSNRange range in sgsnRangeList)
            {
                if (!range.enabled) continue;
                foreach (PortSubrange subrange in range.Distribution)
                {
                    imdirectives.Add(range.GetIMDirective(subrange));
                }
            }

            PortGroup.IMExec.ApplyIMDirectives(imdirectives);
            imdirectives.Clear();

            foreach (GTPNGRNCRange range in rncRangeList)
            {
                if (!range.enabled) continue;
                foreach (PortSubrange subrange in range.Distribution)
                {
                    imdirectives.Add(range.GetIMDirective(subrange));
                }
            }

            PortGroup.IMExec.ApplyIMDirectives(imdirectives);
            imdirectives.Clear();

            // The log level is set only outside inter-RAT mode and only after all range batches
            // have been sent.
            if (!InterRat)
                SGSNPortGroupData.SetPCPULogLevel(this);

            // Sent last, after all configuration batches.
            GTPNGIM.ApplyDirective(this, "apply-config");
        }

        //Clear ports data avoiding Operation timeout in next config
        private void ResetPluginsAndDistribution()
        {
            // A non-null RNC IP plugin implies the RNC L2 plugin exists, because IpPluginForRNC
            // reads it from that plugin's children.
            if (IpPluginForRNC != null)
            {
                IpPluginForRNC.Reset();
                macPluginForRNC.Reset();
            }

            // Dropping the splits forces them to be rebuilt by the next validation.
            ResetUeDistribution();
            ResetRncDistribution();
        }

        protected override void OnDeconfigurePorts(FsmJob i_job)
        {
            base.OnDeconfigurePorts(i_job);
            ResetPluginsAndDistribution();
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

        /// <summary>
        /// Outside DSC mode, activation and negotiation happen here; in DSC mode OnActivate sends
        /// "activate" instead.
        /// </summary>
        protected override void OnStartNegotiation(FsmJob i_job)
        {
            base.OnStartNegotiation(i_job);

            // for session auto-activate, skip below
            if (DscMode)
                return;

            try
            {
                // In inter-RAT mode only "activate" is sent here, and no negotiation is waited
                // for.
                GTPNGIM.ApplyDirective(this, "activate");

                if (!InterRat)
                {
                    NegotiationStatusMap statusMap =
                        StartStopInterfaceRange(true);
                    WaitForNegotiation(true, i_job, statusMap);
                }
            }
            catch
            {
                // On any failure, including cancel or timeout from WaitForNegotiation, the ranges
                // are stopped again before the exception is rethrown.
                if (!InterRat)
                    OnStopNegotiation(i_job);
                throw;
            }
        }

        protected override void OnStopNegotiation(FsmJob i_job)
        {
            base.OnStopNegotiation(i_job);

            // for session auto-activate, skip below
            if (DscMode)
                return;

            // The ranges are stopped and waited for before "deactivate", the reverse of the start
            // order.
            if (!InterRat)
            {
                NegotiationStatusMap statusMap =
                    StartStopInterfaceRange(false);
                WaitForNegotiation(false, i_job, statusMap);
            }
            GTPNGIM.ApplyDirective(this, "deactivate");
        }

        protected override void OnActivate(FsmJob i_job)
        {
            base.OnActivate(i_job);
            // Only in DSC mode; otherwise activation goes through OnStartNegotiation.
            if (!DscMode)
                return;

            GTPNGIM.ApplyDirective(this, "activate");
        }

        protected override void OnDeactivate(FsmJob i_job)
        {
            base.OnDeactivate(i_job);
            if (!DscMode)
                return;

            GTPNGIM.ApplyDirective(this, "deactivate");
        }

        /// <summary>
        /// Builds an ixim-pass request with one start or stop interface-range element. The start
        /// flag picks both the opening and the closing tag, so they always match.
        /// </summary>
        private IMDirective GetStartStopInterfaceRangeIMDirective(
            PortDescription portDescription, bool start,
            long startIndex, long count, long activityId)
        {
            IMDirective directive = new IMDirective(portDescription, "ixim-pass");
            directive.addTagLn("protocol-id",
                this.im_ProvideIdForStacking(portDescription));
            directive.addLn("<batch>");
            directive.addLn(start
                ? "<start-interface-range>"
                : "<stop-interface-range>");
            directive.addTagLn("interface-id", startIndex);
            directive.addTagLn("count", count);
            directive.addTagLn("activity-id", activityId);
            directive.addLn(start
                ? "</start-interface-range>"
                : "</stop-interface-range>");
            directive.addLn("</batch>");
            return directive.wrapRequestTag();
        }

        /*
         *  Configure the impairment inside ixim-pass,
         *  so that it will not break negotiation status;
         *
         **/
        private IMDirective GetGtpV1ImpairmentDirectives(PortDescription portDescription)
        {
            IMDirective directive = new IMDirective(portDescription, "ixim-pass");
            directive.addTagLn("protocol-id",
                im_ProvideIdForStacking(portDescription));

            // The impairment settings are sent as the batch content inside ixim-pass.
            directive.addTagLn("batch", impairConfig);

            return directive.wrapRequestTag();
        }

        /*
         * Enumerates all the ranges and send the negotiation commands in a batch.
         * Returns a list of negotiation statuses that can be used to track down
         * the negotiation.
         */
        private NegotiationStatusMap StartStopInterfaceRange(bool isStart)
        {
            // Offsets are kept per plugin setting and per port. For UE-1 split [4,3,3] and UE-2
            // split [1,2,2], port 0 gets interface-id 0 with count 4, then interface-id 4 with
            // count 1.
            ArrayList directives = new ArrayList();
            var statusMap = new NegotiationStatusMap();

            foreach (PluginSettings pluginSetting in m_pluginSettingsList)
            {
                Dictionary<int, int> relativeOffsets = new Dictionary<int, int>();

                // iterates over ueRanges and start/stop
                // negotiation on each of them
                foreach (GTPNGUERange range in ueRangeList)
                {
                    if (!range.enabled)
                        continue;
                    foreach (PortSubrange subRange in range.Distribution)
                    {
                        var desc = PortDescriptions[subRange.PortIndex] as PortDescription;
                        // A port not yet in the dictionary yields offset 0 from TryGetValue.
                        relativeOffsets.TryGetValue(subRange.PortIndex, out var offset);
                        directives.Add(GetStartStopInterfaceRangeIMDirective(
                            desc, isStart, offset, subRange.count, pluginSetting.activityId));
                        offset += subRange.count;
                        relativeOffsets[subRange.PortIndex] = offset;

                        // One status per port is shared by all ranges and settings, so expected
                        // counts add up: with two settings, port 0 above expects 10.
                        if (!statusMap.TryGetValue(desc, out var status))
                        {
                            status = new GTPNGNegotiationStatus();
                            statusMap.Add(desc, status);
                        }
                        status.AddExpected(isStart, subRange.count);
                    }
                }
            }

            // All start/stop directives go out as one batch before the map is returned for
            // WaitForNegotiation.
            PortGroup.IMExec.ApplyIMDirectives(directives);
            return statusMap;
        }        

        private void WaitForNegotiation(
            bool isStart,
            FsmJob fsmJob,
            NegotiationStatusMap statusMap)
        {
            // Set from inside the stats callback, so it is read by both the inner and the outer
            // loop.
            bool failedIteration = false;
            while (!fsmJob.Canceled && !failedIteration)
            {
                // Each outer pass asks for fresh default stats, and the delegate updates the
                // matching port status from the reply.
                GTPNGIM.ApplyDirective(this,
                "get-default-stats",
                delegate (PortDescription portDescription, string message)
                {
                    // The delegate and the polling loops both read or change the map, so every
                    // access takes its lock.
                    lock (statusMap)
                    {
                        // Replies for ports that are not tracked, or already completed and
                        // removed, are ignored.
                        if (!statusMap.TryGetValue(portDescription,
                            out GTPNGNegotiationStatus status))
                        { return; }
                        status.UpdateFromMessage(message);
                        Session.ClientLogInfo(
                            name + " activities " +
                            (isStart ? "setup" : "teardown") + " on " +
                             portDescription.uniquePortId + ": " +
                             status.ToString(isStart));

                        // if(start) fail fast on any failed or timed out
                        // activities and remove from status dictionary
                        if (isStart)
                        {
                            // Only on start: one failed or timed-out activity clears the whole map
                            // and ends all waiting. Stop does not check for failures and waits
                            // until completion or cancel.
                            if (status.Failed(isStart) != 0 ||
                                status.TimedOut(isStart))
                            {
                                statusMap.Clear();
                                failedIteration = true;
                                return;
                            }
                        }
                        if (status.Completed(isStart))
                        {
                            Session.ClientLogInfo("Negotiation " +
                            (isStart ? "start" : "stop") + " completed on port " +
                            portDescription.uniquePortId);
                            // Removing completed ports means an empty map signals that every port
                            // has finished.
                            statusMap.Remove(portDescription);
                        }
                    }
                });

                // With a timeout of 20 this is 20000 ms; when it runs out, the outer loop sends
                // another stats request instead of failing.
                UInt64 msTimeout = kNegotiationStatusPollingTimeout * 1000;
                while (!fsmJob.Canceled && msTimeout > 0 && !failedIteration)
                {
                    Thread.Sleep(500);
                    msTimeout -= 500;
                    lock (statusMap)
                    {
                        if (statusMap.Count == 0)
                            break;
                    }
                }

                lock (statusMap)
                {
                    if (statusMap.Count == 0)
                        break;
                }
            }
            // Cancellation is reported first, even when a failure was also seen.
            if (fsmJob.Canceled)
                throw new ServerException(
                    "Negotiation was canceled. " +
                    "Reverting changes on ports.");

            // A failed start throws; a stop returns without error once its loop exits.
            if (isStart)
            {
                if (failedIteration)
                    throw new ServerException(
                        "Negotiation failed. " +
                        "Reverting changes on ports.");
                Session.ClientLogInfo("Negotiation completed successfully.");
            }
        }
        #endregion

        protected override void OnRefer(ServerObjectBase.ReferenceInfo referenceInfo, bool eventsEnabled)
        {
            base.OnRefer(referenceInfo, eventsEnabled);
            // in INVALID or V1, when the IP plugin is added in the context of L2
            // the L2 plugin is not created yet;
            // so the child L2 plugin referencing will not trigger the default distributor assignment;
            // do it only in the this.OnRefer(), where the distributor is assigned to L2 plugin
            if (referenceInfo.Referrer is IpV4V6Plugin)
            {
                var ipV4V6Plugin = (IpV4V6Plugin)referenceInfo.Referrer;
                var l2Plugin = ipV4V6Plugin.L2Plugin;
                l2Plugin.Distributor = this;
            }
        }

        /// <summary>
        /// Range disposal is done here with disposing set, before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // these have to be clean beacuse if not the disposable items
                // would be cleaned twice (#38336) 
                ueRangeList.Cast<RangeBase>().ForEach(r => r.Dispose());
                sgsnRangeList.Cast<RangeBase>().ForEach(r => r.Dispose());
                rncRangeList.Cast<RangeBase>().ForEach(r => r.Dispose());

                if(m_oneToOneHelper != null)
                    m_oneToOneHelper.Dispose();

                // The RNC IP and L2 plugins are disposed only when present; the IP one exists only
                // under the L2 one.
                if (IpPluginForRNC != null)
                {
                    IpPluginForRNC.Dispose();
                    macPluginForRNC.Dispose();
                }
            }   
            base.Dispose(disposing);
        }

        /// <summary>
        /// After the base reset, the RNC plugins and the cached splits are cleared as well.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            ResetPluginsAndDistribution();
        }

        /// <summary>
        /// Per-port negotiation status used by StartStopInterfaceRange and WaitForNegotiation.
        /// </summary>
        public class NegotiationStatusMap : Dictionary<PortDescription, GTPNGNegotiationStatus> { }
        public class GuidList : List<Guid> { }

        private void OnSgsnRangeListChanging(object sender, ListChangedEventArgs e)
        {
        }

        /// <summary>
        /// Adding an SGSN range outside inter-RAT mode makes sure there is at least one UE range
        /// and one APN entry. Adding the UE range fires OnUeRangeListChanged in turn.
        /// </summary>
        private void OnSgsnRangeListChanged(object sender, ListChangedEventArgs e)
        {
            if(e.ListChangedType == ListChangedType.ItemAdded && !InterRat)
            {
                if (ueRangeList.Count == 0)
                {
                    ueRangeList.Add(new GTPNGUERange());
                }

                if (SGSNPortGroupData.apnList.Count == 0)
                {
                    SGSNPortGroupData.apnList.Add(new GTPNGApnEntry());
                }
            }
        }

        private void OnUeRangeListChanging(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    break;
            }
        }

        private void OnUeRangeListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && !InterRat)
            {
                // The last element is taken as the range that was just added.
                ueRangeList[ueRangeList.Count - 1].OnAddedToRangeList(this);
            }
        }

        /// <summary>
        /// Holds the RNC range being deleted between the Changing and Changed events, since it is
        /// gone from the list by the time Changed fires.
        /// </summary>
        private GTPNGRNCRange m_removedRncRange;

        private void OnRncRangeListChanging(object sender, ListChangedEventArgs e)
        {
            // At this point NewIndex still points at the range that is about to be removed.
            if (e.ListChangedType == ListChangedType.ItemDeleted)
                m_removedRncRange = (GTPNGRNCRange)rncRangeList[e.NewIndex];
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    break;
            }
        }

        private void OnRncRangeListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                GTPNGRNCRange rncRange = (GTPNGRNCRange)rncRangeList[e.NewIndex];
                // An SGSN range is created if none is enabled, and an existing parent is kept.
                GTPNGSGSNRange lastEnabledSGSNRange = sgsnRangeList.Cast<GTPNGSGSNRange>().LastOrDefault(r => r.enabled);
                if (lastEnabledSGSNRange == null)
                {
                    lastEnabledSGSNRange = new GTPNGSGSNRange();
                    // Adding this SGSN range fires OnSgsnRangeListChanged, which can also create a
                    // UE range and an APN entry.
                    sgsnRangeList.Add(lastEnabledSGSNRange);
                }
                if (rncRange.parentSgsnRange == null)
                {
                    rncRange.parentSgsnRange = lastEnabledSGSNRange;
                }
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted && !InterRat)
            {
                // The removed range was kept when the list was about to change.
                GTPNGRNCRange rncRange = m_removedRncRange;
                // Every UE range is told about the removal so it can drop its own links to that
                // RNC range.
                foreach (GTPNGUERange ueRange in ueRangeList)
                {
                    ueRange.OnRNCRangeRemoved(rncRange);
                }
            }
        }

        /// <summary>
        /// Pairs each primary layer with its RNC counterpart when the RNC L2 plugin exists: this
        /// plugin with the RNC plugin, the IP plugin with the RNC IP plugin, and the L2 plugin with
        /// the RNC L2 plugin.
        /// </summary>
        protected override LayerPluginSkeleton.LayerPluginList GetSiblings(LayerPlugin plugin)
        {
            LayerPluginSkeleton.LayerPluginList siblingsList = base.GetSiblings(plugin);

            if (macPluginForRNC != null)
            {
                if (plugin == this)
                {
                    siblingsList.Add(m_rncPlugin);
                }
                else if (plugin == IpPlugin)
                {
                    siblingsList.Add(IpPluginForRNC);
                }
                else if (plugin == IpPlugin.L2Plugin)
                {
                    siblingsList.Add(macPluginForRNC);
                }
            }

            return siblingsList;
        }

        protected override LayerPluginSkeleton.LayerPluginList GetStandaloneChildren()
        {
            LayerPluginSkeleton.LayerPluginList list =
                new LayerPluginSkeleton.LayerPluginList();
            // The UE plugin is the only standalone child.
            list.Add(m_uePlugin);
            return list;
        }

        protected override int GetStackCoverage(LayerPlugin plugin)
        {
            // so the L2 layer will be deleted in case RNC IP plugin is deleted
            if (plugin == m_uePlugin && macPluginForRNC != null)
            {
                return 2;
            }
            return base.GetStackCoverage(plugin);
        }

        /// <summary>
        /// Shares out the leftover interfaces of all enabled ranges evenly over the ports. With
        /// ranges of 10 and 5 on 3 ports, the leftovers are 1 and 2, giving 3 in total, so each
        /// port gets [1,1,1].
        /// </summary>
        private static long[] GetRemainderDistribution(IList ranges, int portCount)
        {
            long remainingCount = 0;
            foreach (RangeBase range in ranges)
            {
                if (!range.enabled) continue;
                remainingCount += range.Count % portCount;
            }
            long[] remainders = new long[portCount];
            long countPerPort = remainingCount / portCount;
            long mod = remainingCount % portCount;
            for (int i = 0; i < portCount; ++i)
            {
                remainders[i] = countPerPort;
                if (mod > 0)
                {
                    ++remainders[i];
                    --mod;
                }
            }
            return remainders;
        }

        /// <summary>
        /// Gives each port the even share plus extras drawn from the shared remainder array, and
        /// lowers that array so later ranges use what is left. With [1,1,1], a range of 10 gives
        /// [4,3,3]; then a range of 5 gives [1,2,2], so every port carries 5.
        /// </summary>
        private static PortSubrangeList GetUeRangeDistribution(GTPNGUERange range, int portCount, long[] remainderDistribution)
        {
            // Each port must get at least one interface, so a range smaller than the port count
            // fails validation.
            if (portCount > range.Count)
            {
                string strErr = string.Format("Cannot distribute {0} interface(s) on {1} ports for {2}.",
                    range.Count, portCount, range.name);
                throw new ValidationException(strErr);
            }

            PortSubrangeList distribution = new PortSubrangeList();
            long startIndex = 0;
            long countPerPort = range.Count / portCount;
            long remainingCount = range.Count % portCount;
            for (int i = 0; i < portCount; ++i)
            {
                long localCount = countPerPort;
                if (remainingCount > 0)
                {
                    // The shared array holds the total of all ranges' leftovers, so a later range
                    // still finds enough room somewhere across the ports for its own extras.
                    long extra = Math.Min(remainingCount, remainderDistribution[i]);
                    localCount += extra;
                    remainingCount -= extra;
                    remainderDistribution[i] -= extra;
                }
                // Start indices are relative to the range: [4,3,3] yields subranges that start at
                // 0, 4 and 7.
                distribution.Add(new PortSubrange(i, (int)startIndex, (int)localCount));
                startIndex += localCount;
            }
            return distribution;
        }

        private List<RangeBase> GetUeRangeList()
        {
            var list = new List<RangeBase>();
            foreach (RangeBase r in ueRangeList)
            {
                if (r.enabled)
                    list.Add(r);
            }
            return list;
        }

        /// <summary>
        /// Computed once per validation cycle; a non-null cache is reused until
        /// ResetUeDistribution.
        /// </summary>
        private void CacheUeDistribution()
        {
            if (m_ueDistribution == null)
            {
                List<RangeBase> ranges = GetUeRangeList();
                m_ueDistribution =
                    Distribute(this, ranges, PortGroup.portList.Count);

                // add a reference for every allocated range, but
                // modify each range in place so the ngeneratedsubrangeobject
                // does not blow up the memory 
                foreach (GTPNGUERange range in m_ueDistribution.Keys)
                {
                    // Each range gets its list of subranges stored on itself, which the
                    // configuration, negotiation and statistics code read later.
                    range.Distribution = m_ueDistribution[range];
                }
            }
        }

        /// <summary>
        /// Rebuilt when either cache is null. Each range's IpDistribution is refilled by port
        /// index, with one entry per subrange.
        /// </summary>
        private void CacheUeDistributionInfo()
        {
            if (m_ueIpDistributionInfo == null ||
                m_ueDistribution == null)
            {
                CacheUeDistribution();
                m_ueIpDistributionInfo = new ArrayList();
                foreach (GTPNGUERange range in m_ueDistribution.Keys)
                {
                    range.IpDistribution.Clear();
                    // The range id is the position in the full UE list, so disabled ranges still
                    // take up an index.
                    int rangeId = ueRangeList.IndexOf(range);
                    foreach (PortSubrange subrange in m_ueDistribution[range])
                    {
                        IpDistributionInfo info =
                            new IpDistributionInfo();
                        info.portDesc = PortDescriptions[subrange.PortIndex] as PortDescription;
                        info.startingId = subrange.startIndex;
                        info.count = subrange.count;
                        info.rangeId = rangeId;
                        info.ipRange = range;

                        range.IpDistribution[subrange.PortIndex] = info;

                        m_ueIpDistributionInfo.Add(info);
                    }
                }
            }
        }

        private void ResetRncDistribution()
        {
            rncRangeList.Cast<GTPNGRNCRange>().ForEach(r => r.ResetDistribution());
        }

        private void ResetUeDistribution()
        {
            m_ueDistribution = null;
            m_ueIpDistributionInfo = null;
            foreach (GTPNGUERange range in ueRangeList)
            {
                range.Distribution = null;
                range.IpDistribution.Clear();
            }
        }

        /*
        * Gets the index of the first IP address chronologically for the
        * given port
        * For example, for:
        * UE-1 Range: (10 ports [c-0-10])
        * UE-2 Range: (20 ports [5-0-15] [5-1-5])
        * will return:
        * for UE-1 with portIndex = 0 => 0
        * for UE-2 with portIndex = 0 => 10
        */
        internal long GetUeStartIndex(GTPNGUERange ueRange, int portIndex)
        {
            // Sums the counts on this port of the enabled ranges listed before the given one. With
            // UE-1 split [4,3,3], UE-2 on port 1 starts at 3.
            long startIndex = 0;
            foreach (GTPNGUERange range in ueRangeList)
            {
                if (range == ueRange)
                {
                    break;
                }

                if (!range.enabled) continue;

                startIndex += range.Distribution[portIndex].count;
            }
            return startIndex;
        }

        /// <summary>
        /// Disabled ranges get no entry. UE ranges share one remainder array, built lazily on the
        /// first UE range from the whole list, so the results depend on list order. Other range
        /// types use the generic per-range split.
        /// </summary>
        public override Dictionary<RangeBase, PortSubrangeList> Distribute(
            StackPlugin plugin,
            List<RangeBase> ranges,
            int portCount)
        {
            Dictionary<RangeBase, PortSubrangeList> distribution =
                new Dictionary<RangeBase, PortSubrangeList>();
            if (ranges.Count == 0) { return distribution; }

            // keep track of the number of interface remained on each port when
            // distributing GTPNGUERange
            long[] remainderDistribution = null;
            foreach (RangeBase range in ranges)
            {
                if (!range.enabled)
                    continue;
                if (range is GTPNGUERange)
                {
                    if (remainderDistribution == null)
                    {
                        remainderDistribution =
                            GetRemainderDistribution(ranges, portCount);
                    }
                    distribution[range] =
                        GetUeRangeDistribution((range as GTPNGUERange), portCount, remainderDistribution);
                }
                else
                {
                    distribution[range] = GTPNGPlugin.GetRangeDistribution(range, portCount);
                }
            }
            return distribution;
        }
        
        public override void SetNetworkSettings(PluginSettingsHelperSkeleton.PluginSettingsAssociationList i_pluginSettingsAssocList)
        {
            // The settings list is replaced on each call, but the range-to-settings map keeps
            // entries from earlier calls.
            m_pluginSettingsList.Clear();

            foreach (PluginSettingsHelperSkeleton.PluginSettingsAssociation pluginSettingsAssociation in i_pluginSettingsAssocList)
            {
                // Objects that are missing or not SGSN settings are skipped without error.
                GTPNGSGSNPluginSettings pluginSetting = ServerObjectBroker.GetObject(pluginSettingsAssociation.pluginSettingsId) as GTPNGSGSNPluginSettings;

                if (pluginSetting != null)
                {
                    m_pluginSettingsList.Add(pluginSetting);

                    foreach (Guid rangeGuid in pluginSettingsAssociation.rangeIdList)
                    {
                        if (m_rangePluginSettingsAssociations.ContainsKey(rangeGuid))
                        {
                            // A settings id is added to a range's list only once, however many
                            // associations repeat it.
                            if (!m_rangePluginSettingsAssociations[rangeGuid].Contains(pluginSettingsAssociation.pluginSettingsId))
                                m_rangePluginSettingsAssociations[rangeGuid].Add(pluginSettingsAssociation.pluginSettingsId);
                        }
                        else
                        {
                            m_rangePluginSettingsAssociations[rangeGuid] = new GuidList();
                            m_rangePluginSettingsAssociations[rangeGuid].Add(pluginSettingsAssociation.pluginSettingsId);
                        }
                    }
                }
            }
        }

        private IMDirective GetPluginSettingsIMDirective(PortDescription portDescription)
        {
            IMDirective directive = new IMDirective(portDescription, "ixim-pass");
            directive.addTagLn("protocol-id",
                im_ProvideIdForStacking(portDescription));
            directive.addLn("<batch>");

            // Every settings object appends its own content into the same batch of one ixim-pass
            // directive.
            foreach (GTPNGSGSNPluginSettings pluginSettings in m_pluginSettingsList)
            {
                pluginSettings.GetIMDirective(directive);
            }

            directive.addLn("</batch>");
            return directive.wrapRequestTag();
        }

        // This method instantiates and fills the PluginStatPublisherDefs
        // instance
        protected override PluginStatPublisherDefsList GetStatPublisherDefs()
        {
            PluginStatPublisherDefsList defsList = new PluginStatPublisherDefsList();
            PluginStatPublisherDefs defs = GTPNGSGSNStatPublisherDefs.Instance;
            // The first three overview slots of the shared instance are set to the view name of
            // the first global stat.
            defs.OverviewStatsPublishers[0] =
            defs.OverviewStatsPublishers[1] =
            defs.OverviewStatsPublishers[2] = defs.US_GLOBAL_STATS[0].ViewName;
            defsList.Add(defs);

            defs = GTPNGSGSNStatPublisherDefs_SGSN_Impairment.Instance;
            defsList.Add(defs);

            return defsList;
        }

        // This method will instantiate and fill the ConfigInfo class which
        // will contain the number of interfaces and the index of each interface
        protected override PluginStatPublisherDefs.ConfigInfo GetStatsConfigInfo(string ProtocolValue)
        {
            // In inter-RAT mode the layout comes from the EGTP plugin's GetStatsIRAT method; the
            // result is checked and returned without adding this plugin's UE data.
            if (InterRat) {
                object configInfo = InvokeEGTPMethod(EGTPPlugin, "GetStatsIRAT");
                checkDist(configInfo as PluginStatPublisherDefs.ConfigInfo);
                return configInfo as PluginStatPublisherDefs.ConfigInfo;
            }

            // will return the list of char devices that have GTP interfaces on
            // themself
            var interfaceDescs = PortDescriptions;
            PluginStatPublisherDefs.ConfigInfo cfgInfo = new PluginStatPublisherDefs.ConfigInfo();
            foreach (GTPNGUERange range in ueRangeList)
            {
                if (!range.enabled) continue;
                // This relies on Distribution having been filled by validation; after a reset it
                // is null.
                foreach (PortSubrange subrange in range.Distribution)
                {
                    PluginStatPublisherDefs.PluginInterfaceInfo info =
                        new PluginStatPublisherDefs.PluginInterfaceInfo();
                    info.port = interfaceDescs[subrange.PortIndex] as PortDescription;
                    info.range = range;
                    info.rangeId = ueRangeList.IndexOf(range);
                    // Index is the start within the range, and interfaceId is the start on the
                    // port. For UE-2 [1,2,2] after UE-1 [4,3,3], port 1 has index 1 and
                    // interfaceId 3.
                    info.index = subrange.startIndex;
                    info.count = subrange.count;
                    info.interfaceId = (int)GetUeStartIndex(range, subrange.PortIndex);

                    cfgInfo.interfaces.Add(info);
                }
            }
            
            checkDist(cfgInfo);
            return cfgInfo;
        }        

        internal GTPNGRNCRange GetRncRangeByName(string rangeName)
        {
            // Returns the first range with that name, or null if none matches.
            foreach (GTPNGRNCRange r in rncRangeList)
            {
                if (r.name == rangeName)
                {
                    return r;
                }
            }
            return null;
        }

        private bool IsIxStackSupported()
        {
            // If no SGSN range is enabled, the second loop has nothing to compare and the result
            // is true.
            PortGroupSkeleton.eProtocol ipType = PortGroupSkeleton.eProtocol.IPv6;

            // get the first ipType
            foreach (GTPNGSGSNRange range in sgsnRangeList)
            {
                if (range.enabled)
                {
                    ipType = range.IpType;
                    break;
                }
            }

            // check if all ranges have this ipType
            foreach (GTPNGSGSNRange range in sgsnRangeList)
            {
                if (!range.enabled)
                    continue;
                if (range.IpType != ipType)
                    return false;
            }

            return true;
        }

        public override void IsFeatureSupported(string i_featureName,
                                                out bool o_isSupported)
        {
            // Only a negative answer for IxStack is decided here; every other case, including
            // supported IxStack, is answered by the base.
            if ((i_featureName == "IxStack") && !IsIxStackSupported())
            {
                o_isSupported = false;
                return;
            }

            // default: call base
            base.IsFeatureSupported(i_featureName, out o_isSupported);
        }

        public override bool HasDCPCSupport()
        {
            // support only for pppox for now;
            return PppoxPlugin != null;
        }

        #region EGTP plugin related
        private List<Type> m_egtpPluginTypes;
        private IEnumerable<Type> EGTPPluginTypes
        {
            get
            {
                // Resolved once and cached; names the session cannot resolve are left out.
                if(m_egtpPluginTypes == null)
                {
                    m_egtpPluginTypes = new List<Type>();
                    foreach(string egtpPluginTypeName in ms_egtpPluginTypeNames)
                    {
                        Type egtpPluginType = SMSession.GetType(egtpPluginTypeName);
                        if(egtpPluginType != null)
                            m_egtpPluginTypes.Add(egtpPluginType);
                    }
                }
                return m_egtpPluginTypes;
            }
        }

        public LayerPlugin EGTPPlugin
        {
            get
            {
                // Returns the first ancestor found, in the order of ms_egtpPluginTypeNames, or
                // null. The ancestors are searched again on each access.
                return 
                    EGTPPluginTypes
                    .Select(egtpPluginType => GetAncestor(egtpPluginType))
                    .OfType<LayerPlugin>()
                    .FirstOrDefault();
            }
        }

        public LayerPlugin PppoxPlugin {
            get {
                LayerPlugin egtpPlugin = EGTPPlugin;
                if (egtpPlugin == null)
                    return null;
                // The property is read through reflection, so a null is returned when the EGTP
                // plugin has no PppoxPlugin property or its value is not a LayerPlugin.
                var pppoxPluginProperty = egtpPlugin.GetType().GetProperty("PppoxPlugin");
                if (pppoxPluginProperty == null)
                    return null;
                return pppoxPluginProperty.GetValue(egtpPlugin, null) as LayerPlugin;
            }
        }

        public bool InterRat {
            // Derived from the ancestors on every call, so it changes as soon as an EGTP plugin is
            // added above this one or removed.
            get { return EGTPPlugin != null ; }
        }
        #endregion

        #region sub plugins
        public GTPNGRNCPlugin RNCPlugin
        {
            get { return m_rncPlugin; }
        }

        public IpV4V6Plugin IpPluginForRNC
        {
            get
            {
                // The RNC IP plugin is the first child of the RNC L2 plugin, as set up in
                // OnInitOnce and OnPostXmlSet.
                if ((macPluginForRNC != null) && (macPluginForRNC.childrenList.Count > 0))
                    return macPluginForRNC.childrenList[0] as IpV4V6Plugin;
                return null;
            }
        }
        #endregion

        public GTPNGSGSNPortGroupData SGSNPortGroupData
        {
            get
            {
                // Null when there is no port group, or when the port group data is of another
                // type.
                if (PortGroup == null)
                    return null;
                return PortGroupData as GTPNGSGSNPortGroupData;
            }
        }

        public GTPNGSGSNSessionData SGSNSessionData
        {
            get
            {
                // Null when there is no session, or when the session data is of another type.
                if (Session == null)
                    return null;
                return SessionData as GTPNGSGSNSessionData;
            }
        }

        public List<PluginSettings> PluginSettingsList
        {
            get { return m_pluginSettingsList; }
        }
    }
}
