/*
 * Holds session-wide GGSN settings and ties them to every GGSN plugin in the session. The static
 * constructor registers this type as the session data for GTPNGGGSNPlugin. Construction and
 * post-load checks keep the traffic-class-to-TOS map filled. Marking the object dirty marks each
 * GGSN plugin and its EGTP plugin dirty as well. AddIMDirective writes the map into a plugin's
 * directive.
 */
using System;
using System.Xml.Serialization;
using GTPNG.Common;

using Ixlevik.RpFramework.XTypes;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Client.Core;
using Ixlevik.RpFramework.Runtime;
using Ixlevik.RpFramework.Helpers;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.Valdelin.ChassisManager;

using Ixlevik.Valdelin.StackManager.QoS;
using Ixlevik.Valdelin.StackManager.Link;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.StackManager.VxLAN;
using Ixlevik.Valdelin.StackManager.Tracking;
using Ixlevik.Valdelin.StackManager.LacpInfoProvider;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGGGSNSessionData : GTPNGGGSNSessionDataSkeleton
    {
        public static bool StaticInitOnce;

        public override Type TargetType
        {
            get
            {
                return typeof(GTPNGGGSNPlugin);
            }
        }

        ///<summary>
        /// Overrides Dirty.set//
        ///</summary>
        public override bool Dirty
        {
            get
            {
                return base.Dirty;
            }
            set
            {
                // The base flag is set first, and the cascade runs only on true, so clearing the
                // flag here never clears it on the plugins.
                base.Dirty = value;
                if (value)
                    InvalidatePlugins();
            }
        }

        static GTPNGGGSNSessionData()
        {
            SMSession.RegisterSessionSpecificDataType(typeof(GTPNGGGSNPlugin), typeof(GTPNGGGSNSessionData));
        }

        public GTPNGGGSNSessionData() : base()
        {

            generateTc2Tos();

            // With events disabled, the TS version becomes DECEMBER2009_SPEC instead of the
            // skeleton's declared default DECEMBER2010_SPEC; the skeleton setter also skips its
            // Changing event in that case.
            if (ExecContext.CurrentContext.DisableEvents)
                tsVersion = "DECEMBER2009_SPEC";
        }
        private void generateTc2Tos()
        {
            // Appends one entry per choice of the entry schema's 'tc' property, each with TOS
            // "10"; e.g. four choices give four entries. Because it appends, calling it on a
            // filled map would add duplicates, so it is only called from the constructor or on an
            // empty map.
            Schema trafficClass = GTPNGTc2TosEntry.ms_metaSchema.FindProperty("tc");
            foreach (Schema.Choice ch in trafficClass.Choices)
            {
                tc2TosMap.Add(
                    new GTPNGTc2TosEntry(Convert.ToInt64(ch.Value), "10"));// Default value from 0 to 63; setting  to 10
            }
        }

        public void OnPostXmlSet()
        {
            // A loaded configuration with an empty map is refilled with defaults, and the user is
            // warned to save.
            if (tc2TosMap.Count == 0)
            {
                Session.ClientLogWarning("GGSN found empty 'Traffic Class to Type of Service' map. Regenerated. Please save current config");
                generateTc2Tos();
            }
        }
        ///<summary>
        /// Override GetVisualName to display what the node represents in the XTree.//
        ///</summary>
        ///<returns></returns>
        public override string GetVisualName()
        {
            return "GGSN Global Data";
        }

        private void InvalidatePlugins()
        {
            StackElementCollector coll = new StackElementCollector(Session, typeof(GTPNGGGSNPlugin));

            foreach (ServerObjectBase plugin in coll.Elements)
            {
                GTPNGGGSNPlugin ggsnPlugin = (GTPNGGGSNPlugin)plugin;
                // Each check skips the assignment when the flag is already true.
                if (!ggsnPlugin.Dirty)
                    ggsnPlugin.Dirty = true;

                if (ggsnPlugin.EGTPPlugin != null && !ggsnPlugin.EGTPPlugin.Dirty)
                    ggsnPlugin.EGTPPlugin.Dirty = true;
            }
        }
        protected override void OnValidate(Fsm.FsmJob i_job)
        {
            base.OnValidate(i_job);
       }

        internal void AddIMDirective(IMDirective directive, GTPNGGGSNPlugin instance)
        {
            directive.addLn("<qci-to-tos-mapping>");
            foreach (GTPNGTc2TosEntry tc2Tos in tc2TosMap)
                tc2Tos.GetImDirective(directive);

            directive.addLn("</qci-to-tos-mapping>");

        }

        public bool IsDualStackAPNSupported()
        {
            return GTPNGUtils.IsDualStackSupported(tsVersion);
        }
    }
}
