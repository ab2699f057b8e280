/*
 * Holds the SGSN-wide settings shared by the GTPNGSGSNPlugin instances of a session and keeps
 * those plugins in step with them. The static constructor registers this type as the
 * session-specific data for GTPNGSGSNPlugin. The constructor binds four rate settings per
 * PortGroup and fills the traffic-class-to-ToS map. Marking the object dirty, or changing one of
 * its properties, marks the matching plugins and the EGTP plugins they reference as dirty. When IM
 * directives are built, this object writes either the mapping table or the two ARP tags into the
 * directive. Two singleton stat publisher definitions supply protocol names and XML stat
 * definitions.
 */
using System;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.ValdelinServerLib;
using Ixlevik.ValdelinLib;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager.OnionFsm;
using Ixlevik.Valdelin.StackManager.Fsm;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGSGSNSessionData : GTPNGSGSNSessionDataSkeleton
    {
        public static bool StaticInitOnce;

        static GTPNGSGSNSessionData()
        {
            // The mapping is registered in the static constructor, so it is tied to the first use
            // of the type rather than to any instance.
            SMSession.RegisterSessionSpecificDataType(typeof(GTPNGSGSNPlugin), typeof(GTPNGSGSNSessionData));
        }

        public override Type TargetType
        {
            get { return typeof(GTPNGSGSNPlugin); }
        }

        public override bool Dirty
        {
            get
            {
                return base.Dirty;
            }
            // Only a true value cascades: setting Dirty to false clears this object alone and
            // leaves the plugins as they are.
            set
            {
                // Invalidate plugins when global data is modified
                //
                base.Dirty = value;

                if (value)
                    InvalidatePlugins();
            }
        }

        public GTPNGSGSNSessionData() : base()
        {
            // The four rate and outstanding-request settings are rewrapped so that each is
            // resolved per PortGroup for GTPNGSGSNPlugin, while the rest of the settings here stay
            // global.
            Type type = typeof(GTPNGSGSNPlugin);

            // PortGroup dependent
            //
            m_setupRateInitial = new MlDisPropertyInt(m_setupRateInitial, type, null, typeof(PortGroup));
            m_maxOutstandingRequests = new MlDisPropertyInt(m_maxOutstandingRequests, type, null, typeof(PortGroup));
            m_teardownRateInitial = new MlDisPropertyInt(m_teardownRateInitial, type, null, typeof(PortGroup));
            m_maxOutstandingReleases = new MlDisPropertyInt(m_maxOutstandingReleases, type, null, typeof(PortGroup));

            // Global only
            //
            generateTc2Tos();

            // tsVersion is preset only when the current execution context has events disabled;
            // otherwise it is left unchanged.
            if(ExecContext.CurrentContext.DisableEvents == true) {
                this.tsVersion = "DECEMBER2009_SPEC";
            }
        }

        /// <summary>
        /// Appends one entry for each choice of the "tc" schema property, each with ToS text "10".
        /// The map is not cleared first, so calling this on a filled map would add every choice
        /// again.
        /// </summary>
        private void generateTc2Tos()
        {
            // add all the QCI values from the spec
            //
            Schema tcSchema = GTPNGTc2TosEntrySkeleton.ms_metaSchema.FindProperty("tc");
            foreach (Schema.Choice choice in tcSchema.Choices)
            {
                tc2TosMap.Add(new GTPNGTc2TosEntry(
                        Convert.ToInt64(choice.Value), 
                        "10")
                    );
            }
        }

        public void OnPostXmlSet()
        {
            // Regeneration runs only on an empty map because generateTc2Tos only appends; a map
            // with any entries is kept as loaded, even if some choices are missing.
            if (tc2TosMap.Count == 0)
            {
                Session.ClientLogWarning("SGSN found empty 'Traffic Class to Type of Service' map. Regenerated. Please save current config");
                generateTc2Tos();
            }
        }

        /// <summary>
        /// Returns object's visual name.
        /// </summary>
        /// <returns>[object's visual name]</returns>
        public override string GetVisualName()
        {
            return "SGSN Global Data";
        }

        /// <summary>
        /// Returns true if there is at least one SGSN standalone plugin.
        /// </summary>
        /// <param name="o_result"></param>
        public override void HasStandalonePlugins(out bool o_result)
        {
            // Stops at the first plugin whose InterRat is false; with no plugins, or only
            // inter-RAT ones, the result is false.
            LayerPluginCollector plugins = new LayerAndHiddenPluginCollector(Session, typeof(GTPNGSGSNPlugin));
            foreach (GTPNGSGSNPlugin plugin in plugins.Elements)
            {
                if (!plugin.InterRat)
                {
                    o_result = true;
                    return;
                }
            }
            o_result = false;
        }

        /// <summary>
        /// Returns true if there is at least one SGSN inter-RAT plugin.
        /// </summary>
        /// <param name="o_result"></param>
        public override void HasIratPlugins(out bool o_result)
        {
            // Mirror of HasStandalonePlugins: true at the first plugin with InterRat set, false
            // for an empty collection.
            LayerPluginCollector plugins = new LayerAndHiddenPluginCollector(Session, typeof(GTPNGSGSNPlugin));
            foreach (GTPNGSGSNPlugin plugin in plugins.Elements)
            {
                if (plugin.InterRat)
                {
                    o_result = true;
                    return;
                }
            }
            o_result = false;
        }

        /// <summary>
        /// Invalidates all the dependent plugins.
        /// </summary>
        /// <param name="i_propertyName"></param>
        protected override void OnPropertyChanged(string i_propertyName)
        {
            // The base handling runs first, then the EGTP plugins are invalidated.
            base.OnPropertyChanged(i_propertyName);
            InvalidateDependentPlugins();
        }

        #region Dependency invalidation

        /// <summary>
        /// Invalidates all the SGSN plugins.
        /// </summary>
        private void InvalidatePlugins()
        {
            // Uses StackElementCollector, unlike the other lookups in this class, which use
            // LayerAndHiddenPluginCollector.
            StackElementCollector plugins = new StackElementCollector(Session, typeof(GTPNGSGSNPlugin));
            foreach (GTPNGSGSNPlugin plugin in plugins.Elements)
            {
                // Dirty is set only where it is still false, so a plugin or EGTP plugin that is
                // already marked is not written again.
                if (!plugin.Dirty)
                    plugin.Dirty = true;

                if ((plugin.EGTPPlugin != null) && (!plugin.EGTPPlugin.Dirty))
                    plugin.EGTPPlugin.Dirty = true;
            }
        }

        /// <summary>
        /// Invalidates all the GTP plugins.
        /// </summary>
        private void InvalidateDependentPlugins()
        {
            LayerPluginCollector plugins = new LayerAndHiddenPluginCollector(Session, typeof(GTPNGSGSNPlugin));
            foreach (GTPNGSGSNPlugin plugin in plugins.Elements)
            {
                // Unlike InvalidatePlugins, this sets the EGTP plugin dirty without checking its
                // current state and leaves the SGSN plugins themselves untouched.
                if (plugin.EGTPPlugin != null)
                    plugin.EGTPPlugin.Dirty = true;
            }
        }

        protected override void OnValidate(FsmJob i_job)
        {
        }
        #endregion

        internal void AddIMDirective(IMDirective directive, GTPNGSGSNPlugin instance)
        {
            // Entries are written in map order between one opening tag line and one closing tag
            // line; an empty map still produces the two tags.
            directive.addLn("<qci-to-tos-mapping>");            
            foreach (GTPNGTc2TosEntry entry in this.tc2TosMap)
            {
                entry.GetImDirective(directive); 
            }
            directive.addLn("</qci-to-tos-mapping>");
        }

        internal void AddIMDirectiveIRAT(IMDirective directive, GTPNGSGSNPlugin instance)
        {
            directive.addTagLn("arpH", this.arpH);
            directive.addTagLn("arpM", this.arpM); 
        }

        public Boolean IsDualStackAPNSupported()
        {
            return GTPNGUtils.IsDualStackSupported(this.tsVersion);
        }

        public override void IsSpecAvailable(string i_spec, out bool o_result)
        {
            o_result = true;
            // The name is upper-cased before the comparison, so the match ignores case, and i_spec
            // must not be null. Every other spec name reports available.
            i_spec = i_spec.ToUpper();
            if (string.Equals(i_spec, "ELSANOR_DECEMBER2010_SPEC"))
            {
                o_result = GTPNGUtils.IsContentEnabledInRegistry("ShowElsanorSpecification", "1");
            }
        }
    }

    /// <summary>
    /// Custom Stat Publisher definitions for GTP NG.
    /// </summary>
    [Serializable]
    public class GTPNGSGSNStatPublisherDefs : PluginStatPublisherDefs
    {
        /// <summary>
        /// Returns the single instance created at type initialization; the private constructor
        /// prevents any other instance.
        /// </summary>
        internal static GTPNGSGSNStatPublisherDefs Instance { get { return ms_instance; } }

        public override string ProtocolValue
        {
            get
            {
                return "GTPv1";
            }
        }

        public override string XmlDefinitions
        {
            get
            {
                return GTPv1_stats.GTPv1_stat;
            }
        }

        private GTPNGSGSNStatPublisherDefs()
        {
        }

        private static readonly GTPNGSGSNStatPublisherDefs ms_instance =
            new GTPNGSGSNStatPublisherDefs();
    }

    [Serializable]
    public class GTPNGSGSNStatPublisherDefs_SGSN_Impairment : PluginStatPublisherDefs
    {
        /// <summary>
        /// Returns one shared static instance, although the public constructor lets callers create
        /// others.
        /// </summary>
        internal static GTPNGSGSNStatPublisherDefs_SGSN_Impairment Instance
        {
            get { return _Instance; }
        }

        public override string ProtocolValue
        {
            get
            {
                return "GTPv1_I";
            }
        }

        public override string XmlDefinitions
        {
            get
            {
                return GTPv1_stats.GTPv1_SGSN_ImpairmentStats;
            }
        }

        public GTPNGSGSNStatPublisherDefs_SGSN_Impairment()
        {
        }

        private static readonly GTPNGSGSNStatPublisherDefs_SGSN_Impairment _Instance =
            new GTPNGSGSNStatPublisherDefs_SGSN_Impairment();
    }
}
