namespace Ixlevik.Valdelin.StackManager
{
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCodeAttribute()]
    internal class GTPv1_stats
    {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal GTPv1_stats()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Ixlevik.Valdelin.StackManager.GTPv1_stats", typeof(GTPv1_stats).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string GTPv1_SGSN_ImpairmentStats
        {
            get
            {
                return ResourceManager.GetString("GTPv1_SGSN_ImpairmentStats", resourceCulture);
            }
        }

        internal static string GTPv1_stat
        {
            get
            {
                return ResourceManager.GetString("GTPv1_stat", resourceCulture);
            }
        }
    }
}
