/*
 * Holds the SGSN settings of one port group for GTPNGSGSNPlugin, checks them and turns them into
 * per-port "ixim-pass" IM directives. The static constructor registers the type with PortGroup so
 * the group can pair the plugin with this data. GetIMDirective writes general options,
 * session-data sections, rates and an IRAT section for one port, splitting each group-wide rate
 * across ports through GetDistributedRate. A change to pcpuLogLevel skips the usual dirty marking
 * and is pushed straight to every port of the parent plugin through SetPCPULogLevel. ParentPlugin
 * is looked up again from the ancestor PortGroup on each access.
 */
namespace Ixlevik.Valdelin.StackManager
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.ComponentModel;
	
	using Ixlevik.RpFramework.Metaschema;
	using Ixlevik.RpFramework.Server.Core;
    using Ixlevik.Valdelin.ChassisManager;
    using Ixlevik.Valdelin.StackManager.ValidateUtils;
    
	public class GTPNGSGSNPortGroupData:
		GTPNGSGSNPortGroupDataSkeleton
	{
        /// <summary>
        /// ValidateApnList fails when more enabled APN entries than this remain after duplicates
        /// are rejected, so with 1 a second enabled entry is an error.
        /// </summary>
        private const int MaxSupportedApns = 1;
        public static bool StaticInitOnce = false;
        
        /// <summary>
        /// Runs once before the type is first used, mapping GTPNGSGSNPlugin to this data type in
        /// PortGroup.
        /// </summary>
        static GTPNGSGSNPortGroupData()
        {
            PortGroup.RegisterPortGroupSpecificDataType(
                typeof(GTPNGSGSNPlugin),
                typeof(GTPNGSGSNPortGroupData));
        }

        /// <summary>
        /// The setter always stores the value, but applies it to the ports only when a parent
        /// plugin exists and its state machine's current rank is above 41000; otherwise the value
        /// is just kept.
        /// </summary>
        [SerializableProperty]
        public new string pcpuLogLevel
        {
            get
            {
                return base.pcpuLogLevel;
            }
            set
            {
                base.pcpuLogLevel = value;
                GTPNGSGSNPlugin parentInstance = ParentPlugin;
                if (null != parentInstance)
                {
                    try
                    {
                        if (parentInstance.StateMachine.CurrentState.Rank > 41000)
                        {
                            SetPCPULogLevel(parentInstance);
                            this.Session.ClientLogInfo("SGSN PCPU log level set to " + pcpuLogLevel);
                        }
                    }
                    catch
                    {
                        this.Session.ClientLogInfo("SGSN failed to set PCPU log level to " + pcpuLogLevel);
                    }
                }
            }
        }
        public PortGroup PortGroup
        {
            get { return GetAncestor(typeof(PortGroup)) as PortGroup; }
        }

        /// <summary>
        /// Gives the first GTPNGSGSNPlugin among the elements collected under PortGroup, or null
        /// when there is none; the result is not cached.
        /// </summary>
        public GTPNGSGSNPlugin ParentPlugin
        {
            get
            {
                IEnumerable elements = StackPluginCollector.GetElements(PortGroup,
                                                                        typeof(GTPNGSGSNPlugin));
                foreach (object o in elements)
                {
                    if (o is GTPNGSGSNPlugin)
                    {
                        return o as GTPNGSGSNPlugin;
                    }
                }
                return null;
            }
        }
        
        public override Type TargetType
        {
            get { return typeof(GTPNGSGSNPlugin); }
        }
	
		public GTPNGSGSNPortGroupData()
		{
			Type plugin = typeof(GTPNGSGSNPlugin);
            // Each of the four rate fields is replaced by an MlDisPropertyInt built from the old
            // property and m_overrideGlobalRateControls; OnValidate checks these same fields and
            // GetIMDirective splits them per port.
            m_setupRateInitial       = new MlDisPropertyInt(m_setupRateInitial, m_overrideGlobalRateControls, plugin, typeof(SMSession), null);
            m_maxOutstandingRequests = new MlDisPropertyInt(m_maxOutstandingRequests, m_overrideGlobalRateControls, plugin, typeof(SMSession), null);
            m_teardownRateInitial    = new MlDisPropertyInt(m_teardownRateInitial, m_overrideGlobalRateControls, plugin, typeof(SMSession), null);
            m_maxOutstandingReleases = new MlDisPropertyInt(m_maxOutstandingReleases, m_overrideGlobalRateControls, plugin, typeof(SMSession), null);
		}

		public override string GetVisualName()
		{
			return "SGSN Port Group Data";
		}

        /// <summary>
        /// Per-port cap used by GetDistributedRate: 500 in DSC mode, 1000 otherwise.
        /// </summary>
        private static int GetMaxRate(bool dscMode)
        {
            if (dscMode) return 500;
            return 1000;
        }

        /// <summary>
        /// Splits a group total over the ports, the first ports taking one extra each for the
        /// remainder: value 10 over 3 ports gives 4 to port 0 and 3 each to ports 1 and 2, adding
        /// back up to 10. Any share above the cap is cut to the cap.
        /// </summary>
        private long GetDistributedRate(GTPNGSGSNPlugin instance, PropertyInt rateProperty, long portIndex, long portCount)
        {
            int maxRate = GetMaxRate(instance.DscMode);
            // In DSC mode with useMaxRatesForDcp set, the configured value is ignored and every
            // port gets the cap of 500.
            if (instance.DscMode && instance.SGSNSessionData.useMaxRatesForDcp)
                return maxRate;
            
            long portRate = rateProperty.Value / portCount + ((rateProperty.Value % portCount) > portIndex ? 1: 0);
            if (portRate > maxRate)
            {
                // Port 0 always gets the largest share, so if any port is over the cap port 0 is
                // too; logging only here warns once per property instead of once per port.
                if (0 == portIndex)
                {
                    Session.ClientLogWarning("{0}: {1}: '{2}' value is reduced from {3}/port to {4}/port",
                        instance.PortGroup.name,
                        instance.name,
                        rateProperty.schema.Description,
                        portRate,
                        maxRate);
                }
                portRate = maxRate;
            }
            return portRate;
        }

        /// <summary>
        /// pcpuLogLevel returns early, so it neither reaches the base notification nor sets Dirty;
        /// its setter applies it on its own.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            //pcpuLogLevel changes are treated separately
            if ("pcpuLogLevel" == propertyName)
                return;
            base.OnPropertyChanged(propertyName);
            Dirty = true;
        }

        /// <summary>
        /// The four rate properties are each checked against the PortGroup with
        /// Check.ValueAtLeastPortCount before the base validation runs.
        /// </summary>
        protected override void OnValidate(Ixlevik.RpFramework.XProtocolObjectSkeleton.eValidateMode i_mode)
        {
            Check.ValueAtLeastPortCount(m_setupRateInitial, PortGroup);
            Check.ValueAtLeastPortCount(m_maxOutstandingRequests, PortGroup);
            Check.ValueAtLeastPortCount(m_teardownRateInitial, PortGroup);
            Check.ValueAtLeastPortCount(m_maxOutstandingReleases, PortGroup);
            base.OnValidate(i_mode);
        }

        /// <summary>
        /// An empty list is rejected even if entries would be disabled; disabled entries are
        /// skipped for every later check. Each enabled entry with a new name is validated against
        /// PortGroup before the count limit is tested, so entry errors are reported first.
        /// </summary>
        internal void ValidateApnList(GTPNGSGSNPlugin instance)
        {
            // Check for multiple definition of the same APN 
            // skip APN entries that are disabled
            if (apnList.Count == 0)
                throw new ValidationException("Please define at least one APN entry.");

            Dictionary<string, GTPNGApnEntry> apns = new Dictionary<string, GTPNGApnEntry>();
            foreach (GTPNGApnEntry apn in apnList)
            {
                if (apn.enabled == false) 
                    continue;
                
                if (apns.ContainsKey(apn.name)) 
                    throw new ValidationException("Multiple definitions for APN: " + apn.name);

                apns.Add(apn.name, apn);
                apn.OnValidate(PortGroup);
            }

            if (apns.Count > MaxSupportedApns)
                throw new ValidationException("The configured number of Access Points ({0}) has exceeded the maximum of {1}.", apns.Count, MaxSupportedApns);
            
            // Every enabled entry must have the same IP type as the first enabled one.
            GTPNGApnEntry firstApn = apnList.Cast<GTPNGApnEntry>().FirstOrDefault(a => a.enabled);
            for (int i = 1; i < apnList.Count; i++)
            {
                if (apnList[i].enabled == true)
                {
                    if (apnList[i].ipType != firstApn.ipType)
                    {
                        throw new ValidationException("Different APN types are not supported in this version. " +
                                                      "Please modify " + apnList[i].name + " to have the same IP type as " +
                                                      firstApn.name + ".");
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the request for one port, with portIndex and portCount choosing that port's share
        /// of each rate. The parent layer tag is written only when IpPluginForRNC is set.
        /// </summary>
        public IMDirective GetIMDirective(PortDescription portDescription, GTPNGSGSNPlugin instance, int portCount, int portIndex)
        {
            IMDirective directive = new IMDirective(portDescription, "ixim-pass");
            directive.addTagLn("protocol-id", instance.im_ProvideIdForStacking(portDescription));
            directive.addLn("<batch>");
			if (instance.IpPluginForRNC != null)
			    directive.addTagLn("add-parent-layer", instance.IpPluginForRNC.im_ProvideIdForStacking(portDescription));

			directive.addLn("<global-config>");
            directive.addLn("<generalOptions>");
            directive.addTagLn("dscMode",                     instance.DscMode);
            directive.addTagLn("enableDynamicQosCtrl",        instance.SGSNSessionData.enableDynamicQosCtrl);
            directive.addTagLn("qosUpgradeSupported",         instance.SGSNSessionData.qosUpgradeSupported);
            directive.addTagLn("defaultSocketBufferSize",     GTPNGUtils.GetMinSocketBufferSize(null, portDescription));
            // iratMode and pppMode appear only when InterRat is set; pppMode is true when a
            // PppoxPlugin is present.
            if (instance.InterRat)
            {
                directive.addTagLn("iratMode", "true");
                directive.addTagLn("pppMode",                 instance.PppoxPlugin != null);
            }
            directive.addTagLn("advertiseNRSN",               instance.SGSNSessionData.advertiseNRSN);
            directive.addTagLn("noQosNegotiation",            instance.SGSNSessionData.noQosNegotiation);
            directive.addTagLn("tsRelease",                   GTPNGUtils.GetSpecVersion(instance.SGSNSessionData.tsVersion));
            directive.addLn("</generalOptions>");

            // The session data adds its own sections after generalOptions, inside global-config
            // and before the rates.
            instance.SGSNSessionData.AddIMDirective(directive, instance);
            directive.addLn("<rates>");
            directive.addLn("<setup>");
            // Each of the four values is split and capped on its own, so one property can be cut
            // to the cap while another is not.
            directive.addTagLn("initial",        GetDistributedRate(instance, m_setupRateInitial, portIndex, portCount));
            directive.addTagLn("maxOutstanding", GetDistributedRate(instance, m_maxOutstandingRequests, portIndex, portCount));
            directive.addLn("</setup>");
            directive.addLn("<teardown>");
            directive.addTagLn("initial",        GetDistributedRate(instance, m_teardownRateInitial, portIndex, portCount));
            directive.addTagLn("maxOutstanding", GetDistributedRate(instance, m_maxOutstandingReleases, portIndex, portCount));
            directive.addLn("</teardown>");
            directive.addLn("</rates>");

            directive.addLn("</global-config>");

            directive.addLn("<global-config-irat>");
            // The IRAT section is always written, even when InterRat is false; its contents come
            // from the session data.
            instance.SGSNSessionData.AddIMDirectiveIRAT(directive, instance);
            directive.addLn("</global-config-irat>");

            directive.addLn("</batch>");
			return directive.wrapRequestTag();
		}

        /// <summary>
        /// Builds a logger-config directive for every port description with the current
        /// pcpuLogLevel, then hands the whole list to the PortGroup's IMExec in a single
        /// ApplyIMDirectives call.
        /// </summary>
        public void SetPCPULogLevel(GTPNGSGSNPlugin instance)
        {
            ArrayList directiveList = new ArrayList();
            foreach (PortDescription portDescription in instance.PortDescriptions)
            {
                IMDirective directive = new IMDirective(portDescription, "ixim-pass");
                directive.addTagLn("protocol-id", instance.im_ProvideIdForStacking(portDescription));
                directive.addLn("<batch>");
                directive.addLn("<logger-config>");
                directive.addTagLn("level", pcpuLogLevel);
                directive.addLn("</logger-config>");
                directive.addLn("</batch>");
                directiveList.Add(directive.wrapRequestTag());
            }
            PortGroup.IMExec.ApplyIMDirectives(directiveList);
        }
	}
}
