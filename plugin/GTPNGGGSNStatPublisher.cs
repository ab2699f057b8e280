/*
 * Supplies two stat publisher definitions for the GGSN: one for regular statistics and one for
 * impairment statistics. Each is a single shared instance whose protocol value is a fixed string.
 * Its XML definitions are read from the GTPv1_GGSN_stats resources on each access.
 */
using System;
using Ixlevik.RpFramework.Helpers;

namespace Ixlevik.Valdelin.StackManager
{
    [Serializable]

    public class GTPNGGGSNStatPublisherDefs : PluginStatPublisherDefs
    {
        /// <summary>
        /// Created once when the class is initialized; the private constructor leaves Instance as
        /// the only way to get one.
        /// </summary>
        private static readonly GTPNGGGSNStatPublisherDefs ms_instance = new GTPNGGGSNStatPublisherDefs();

        private GTPNGGGSNStatPublisherDefs()
        {
        }

        internal static GTPNGGGSNStatPublisherDefs Instance
        {
            get
            {
                return ms_instance;
            }
        }

        #region PublisherDefinitions

        public override string ProtocolValue
        {
            get
            {
                return "GTPv1_GGSN";
            }
        }

        public override String XmlDefinitions
        {
            get
            {
                // Read through the resource manager on every access, using its current culture.
                return GTPv1_GGSN_stats.GTPv1_GGSN_stat;
            }
        }

        #endregion


    }
}

namespace Ixlevik.Valdelin.StackManager
{
    [Serializable]

    public class GTPNGGGSNStatPublisherDefs_GGSN_Impairment : PluginStatPublisherDefs
    {
        private static readonly GTPNGGGSNStatPublisherDefs_GGSN_Impairment _Instance = new GTPNGGGSNStatPublisherDefs_GGSN_Impairment();

        internal static GTPNGGGSNStatPublisherDefs_GGSN_Impairment Instance
        {
            get { return _Instance; }
        }

        #region PublisherDefinitions

        public override string ProtocolValue
        {
            get { return "GTPv1_GGSN_I"; }
        }


        public override String XmlDefinitions
        {
            get { return GTPv1_GGSN_stats.GTPv1_GGSN_ImpairmentStats; }
        }

        #endregion
    }
}
