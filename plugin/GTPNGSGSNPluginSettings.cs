/*
 * Supplies the SGSN form name and appends an add-activity block to a directive the caller owns.
 * The static constructor registers this settings type for GTPNGSGSNPlugin with
 * PluginSettingsHelper.
 */
using Ixlevik.RpFramework.Interop;
using Ixlevik.RpFramework.OpticsFramework;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Server.Core;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGSGSNPluginSettings : GTPNGSGSNPluginSettingsSkeleton
    {
        public static bool StaticInitOnce = false;
        public override void GetFormName(out string o_formName)
        {
            o_formName = "SGSN";
        }

        public GTPNGSGSNPluginSettings()
            : base()
        {}

        static GTPNGSGSNPluginSettings()
        {
            PluginSettingsHelper.RegisterPluginSettings(typeof(GTPNGSGSNPlugin), typeof(GTPNGSGSNPluginSettings));
        }

        public void OnValidate(GTPNGSGSNPlugin instance)
        {

        }

        /// <summary>
        /// Only appends lines, with no batch or request wrapping, so the caller supplies the
        /// surrounding structure.
        /// </summary>
        public void GetIMDirective(IMDirective directive)
        {
            directive.addLn("<add-activity>");
            directive.addTagLn("activityId", this.activityId);
            // apnId is always 0 and runOnDefaultBearer always true; only activityId comes from the
            // settings.
            directive.addTagLn("apnId", 0L);
            directive.addTagLn("runOnDefaultBearer", true);
            directive.addLn("</add-activity>");
        }

    }
}
