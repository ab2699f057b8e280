// Stand-in for the EGTP plug-ins, which are other plug-ins of the host and not part of this
// project. The GTP plug-ins look them up by type name and call them through reflection when they
// run under one (InterRat); this plain stand-in lets those branches run.
using System;
using Ixlevik.Valdelin.ChassisManager;

namespace Ixlevik.Valdelin.StackManager
{
    /// <summary>
    /// An EGTP plug-in: it stacks on an IP plug-in and carries IP ranges of its own, and a GTP
    /// plug-in stacked on it runs under it.
    /// </summary>
    public class EGTPPlugin : IpV4V6Plugin
    {
        public static bool StaticInitOnce;

        static EGTPPlugin()
        {
            SMSession.RegisterPlugin(typeof(EGTPPlugin));
        }

        /// <summary>The statistics interfaces of the EGTP plug-in: one per port.</summary>
        public PluginStatPublisherDefs.ConfigInfo GetStatsIRAT()
        {
            PluginStatPublisherDefs.ConfigInfo config = new PluginStatPublisherDefs.ConfigInfo();
            foreach (PortDescription port in PortGroup.portList)
                config.interfaces.Add(new PluginStatPublisherDefs.PluginInterfaceInfo { port = port, count = 1 });
            return config;
        }

        /// <summary>The IP range that serves the GGSN range at an index.</summary>
        public IpV4V6Range GetIPRangeForGGSNRange(int index)
        {
            return rangeList[index];
        }
    }

    /// <summary>The EGTP plug-in of the PGW side (S5/S8).</summary>
    public class EGTPPlugin_S5S8_PGW : EGTPPlugin
    {
        public static new bool StaticInitOnce;

        static EGTPPlugin_S5S8_PGW()
        {
            SMSession.RegisterPlugin(typeof(EGTPPlugin_S5S8_PGW));
        }
    }
}
