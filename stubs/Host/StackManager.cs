// Stand-in for the framework part of the stack-manager server (Ixlevik.Valdelin.StackManager and
// its helpers): the base classes of plug-ins, ranges, session and port-group data, the port group
// that hands requests to the ports, and the range distribution types. Written from the plug-in's
// callers; only the members that it uses.
using System;
using System.Collections;
using System.Collections.Generic;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager.Fsm;

namespace Ixlevik.Valdelin.StackManager.Helper
{
    /// <summary>A monitor that hands a port's answer to a delegate.</summary>
    public class IMMonitorDelegate : IMMonitorInterface
    {
        public delegate void ExecDelegate(PortDescription reportingPort, string message);

        private readonly PortDescription m_port;
        private readonly ExecDelegate m_handler;

        public IMMonitorDelegate(PortDescription port, ExecDelegate handler)
        {
            m_port = port;
            m_handler = handler;
        }

        public void OnMessage(PortDescription port, string message)
        {
            m_handler(port ?? m_port, message);
        }
    }
}

namespace Ixlevik.Valdelin.StackManager.Utils { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.Utils.ProtocolUtils { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackMonitor.Egtp { internal static class NamespaceMarker { } }

namespace Ixlevik.RpFramework.Server.Core
{
    public abstract class IxLoadRestObjectSkeleton : ServerObjectBase
    {
        public static readonly Hashtable ms_Methods = new Hashtable();
        public static ClassInfo _classInfo { get { return new ClassInfo(null, typeof(IxLoadRestObject), 1, true, new ArrayList(), ""); } }
    }

    public abstract class IxLoadRestObject : IxLoadRestObjectSkeleton
    {
    }
}

namespace Ixlevik.Valdelin.StackManager
{
    /// <summary>A block of a range's items placed on one port.</summary>
    public class PortSubrange
    {
        public int PortIndex;
        public int startIndex;
        public int count;

        public PortSubrange(int portIndex, int startIndex, int count)
        {
            PortIndex = portIndex;
            this.startIndex = startIndex;
            this.count = count;
        }

        public int endIndex { get { return startIndex + count - 1; } }
    }

    public class PortSubrangeList : List<PortSubrange>
    {
    }

    public class PluginStatPublisherDefs
    {
        public class ConfigInfo
        {
            public ArrayList interfaces = new ArrayList();
        }
    }

    /// <summary>Data that a session keeps for one plug-in type.</summary>
    public abstract class SessionSpecificData : IxLoadRestObject
    {
        public virtual bool Dirty { get; set; }
    }

    public abstract class PortGroupSkeleton : IxLoadRestObject
    {
        public enum eProtocol { IPv4, IPv6, IPv4v6 }

        public class LicenseInfo
        {
            public string license;
            public string description;
        }

        public class LicenseInfoList : List<LicenseInfo>
        {
        }
    }

    /// <summary>Hands requests to the ports that they name.</summary>
    public class IMExecutor
    {
        public readonly List<IMDirective> Sent = new List<IMDirective>();

        public void ApplyIMDirectives(ArrayList directives)
        {
            foreach (IMDirective directive in directives)
            {
                Sent.Add(directive);
                directive.Port.Receive(directive);
            }
        }
    }

    /// <summary>The ports that a stack runs on.</summary>
    public class PortGroup : PortGroupSkeleton
    {
        public string name = "Port group";
        public readonly ArrayList portList = new ArrayList();
        public readonly IMExecutor IMExec = new IMExecutor();

        public ArrayList GetPortDescriptions() { return new ArrayList(portList); }

        public ArrayList GetPortDescriptions(bool i_sorted) { return new ArrayList(portList); }
    }

    public class StackPluginInfo
    {
        public string AppLicense;

        public static StackPluginInfo GetInfo(Type type)
        {
            return new StackPluginInfo { AppLicense = type.Name };
        }
    }

    /// <summary>A plug-in of a stack: its place in the stack, its port group and its state.</summary>
    public abstract class StackPlugin : IxLoadRestObject
    {
        private PortGroup m_portGroup;

        public string name = String.Empty;

        public virtual PortGroup PortGroup
        {
            get
            {
                if (m_portGroup != null) return m_portGroup;
                StackPlugin parent = Parent as StackPlugin;
                return parent != null ? parent.PortGroup : GetParent(typeof(PortGroup)) as PortGroup;
            }
            set { m_portGroup = value; }
        }

        /// <summary>The plug-in at the bottom of the stack.</summary>
        public StackPlugin L2Plugin
        {
            get
            {
                StackPlugin bottom = this;
                while (bottom.Parent is StackPlugin)
                    bottom = (StackPlugin)bottom.Parent;
                return bottom;
            }
        }

        /// <summary>The layer id of this plug-in on a port: its depth in the stack.</summary>
        public long im_ProvideIdForStacking(PortDescription port)
        {
            long id = 1;
            for (StackPlugin p = Parent as StackPlugin; p != null; p = p.Parent as StackPlugin)
                id++;
            return id;
        }

        /// <summary>The layer id of the plug-in below this one on a port, 0 at the bottom.</summary>
        public long im_GetIdToStackOnto(PortDescription port)
        {
            StackPlugin parent = Parent as StackPlugin;
            return parent != null ? parent.im_ProvideIdForStacking(port) : 0;
        }

        public virtual PortGroupSkeleton.LicenseInfoList GetRequiredLicenses()
        {
            return new PortGroupSkeleton.LicenseInfoList();
        }

        public static void OnDoDPackages(object i_target, FsmJob i_job) { }
        public static void OnUnDoDPackages(object i_target, FsmJob i_job) { }
        public static void OnValidate(object i_target, FsmJob i_job) { }
        public static void OnStopShadowing(object i_target, FsmJob i_job) { }
        public static void OnConfigurePorts(object i_target, FsmJob i_job) { }
        public static void OnDeconfigurePorts(object i_target, FsmJob i_job) { }
        public static void OnStartConfigureStats(object i_target, FsmJob i_job) { }
        public static void OnCompleteDeconfigureStats(object i_target, FsmJob i_job) { }
        public static void OnCompleteConfigureStats(object i_target, FsmJob i_job) { }
        public static void OnStartDeconfigureStats(object i_target, FsmJob i_job) { }
    }

    public abstract class LayerPluginSkeleton : StackPlugin
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)IxLoadRestObjectSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(IxLoadRestObjectSkeleton._classInfo, typeof(LayerPlugin), 1, true, new ArrayList(), ""); } }
    }

    public abstract class LayerPlugin : LayerPluginSkeleton
    {
    }

    public abstract class IpDynamicProviderSkeleton : LayerPlugin
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)LayerPluginSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(LayerPluginSkeleton._classInfo, typeof(IpDynamicProvider), 1, true, new ArrayList(), ""); } }
    }

    public abstract class IpDynamicProvider : IpDynamicProviderSkeleton
    {
    }

    /// <summary>The IP plug-in of a stack.</summary>
    public class IpV4V6Plugin : LayerPlugin
    {
    }

    /// <summary>The Ethernet plug-in at the bottom of a stack.</summary>
    public class L2EthernetPlugin : LayerPlugin
    {
    }

    /// <summary>A range of a plug-in: a count of items, enabled or not.</summary>
    public abstract class RangeBase : IxLoadRestObject
    {
        public string name = String.Empty;
        public bool enabled = true;

        public virtual int Count { get { return 1; } }

        public bool Dirty;

        public void SetDirty() { Dirty = true; }

        public virtual RangeBase GetLeftPeer(Type i_type) { return null; }

        public static void OnValidate(object i_target, FsmJob i_job) { }
        public static void OnStopShadowing(object i_target, FsmJob i_job) { }

        public override string ToString() { return name; }
    }

    public abstract class IpDynamicProviderRangeSkeleton : RangeBase
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)IxLoadRestObjectSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(IxLoadRestObjectSkeleton._classInfo, typeof(IpDynamicProviderRange), 1, true, new ArrayList(), ""); } }
    }

    public abstract class IpDynamicProviderRange : IpDynamicProviderRangeSkeleton
    {
        public virtual PortGroupSkeleton.eProtocol IpType { get { return PortGroupSkeleton.eProtocol.IPv4; } }
    }

    /// <summary>A range of MAC addresses of the Ethernet plug-in.</summary>
    public class MacRange : RangeBase
    {
    }
}
