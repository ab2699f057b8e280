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
using System.Linq;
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

// Namespaces that the plug-in's files import; the types it uses from them live elsewhere here.
namespace Ixlevik.Valdelin.StackManager.Utils { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.Utils.ProtocolUtils { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackMonitor.Egtp { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Helpers { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.XTypes { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Runtime { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.Instruments { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.Instruments.Protocols { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Client.Core { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.VxLAN { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.QoS { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.Link { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.OnionFsmLayers { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Config { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.Tracking { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.Server { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.ChassisManager.Server { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.LacpInfoProvider { internal static class NamespaceMarker { } }
namespace GTPNG.Common { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Interop { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.OpticsFramework { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Data.PropertyBag { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Data.NotificationServices { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Data.LightWeightWebService { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.State { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Framework { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Exceptions { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.SharedTools { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.Logger { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.PluginInvoker { internal static class NamespaceMarker { } }
namespace Ixlevik.ValdelinLib { internal static class NamespaceMarker { } }
namespace Ixlevik.ValdelinServerLib { internal static class NamespaceMarker { } }
namespace Ixlevik.Chassis { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.EmulationTypeResources { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.IO { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.OnionFsm { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.Perf { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.RequestParser { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.RequestParser.XmlIo { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.RestfulApiManager { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.ResultManager { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.ResultManager.RestfulApiResultManager { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.StateSerializer { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.StateSerializer.Json { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.StateSerializer.Binary { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.objectMgr { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.threads { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.tree { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.woTemplates { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Server.Core.xmlRpc { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Metaschema.bool_ { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Metaschema.int_ { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Metaschema.string_ { internal static class NamespaceMarker { } }
namespace Ixlevik.Valdelin.StackManager.OnionFsm { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework.Client { internal static class NamespaceMarker { } }
namespace Ixlevik.RpFramework { internal static class NamespaceMarker { } }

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

namespace Ixlevik.RpFramework.XProtocolObjectSkeleton
{
    public enum eValidateMode { Full, Partial }
}

namespace Ixlevik.Valdelin.StackManager
{
    using Ixlevik.RpFramework.XProtocolObjectSkeleton;

    public enum eApplications { Rp, Internal, Lives, Streams, L3VPN_READY }

    [AttributeUsage(AttributeTargets.Class)] public class UseBaseStylesAttribute : Attribute { public UseBaseStylesAttribute(params string[] styles) { } }
    [AttributeUsage(AttributeTargets.Class)] public class PluginCategoryAttribute : Attribute { public PluginCategoryAttribute(string category) { } }
    [AttributeUsage(AttributeTargets.Class)] public class PluginNameAttribute : Attribute { public readonly string Name; public PluginNameAttribute(string name) { Name = name; } }
    [AttributeUsage(AttributeTargets.Class)] public class PluginApplicationsAttribute : Attribute { public PluginApplicationsAttribute(eApplications applications) { } }
    [AttributeUsage(AttributeTargets.Class)] public class IncompatiblePluginTypesAttribute : Attribute { public IncompatiblePluginTypesAttribute(params string[] types) { } }
    [AttributeUsage(AttributeTargets.Class)] public class StackTitleOverrideAttribute : Attribute { public StackTitleOverrideAttribute(string title) { } }
    public class ServerException : Exception { public ServerException(string message) : base(message) { } }
    [AttributeUsage(AttributeTargets.Class)] public class IsInternalAttribute : Attribute { public IsInternalAttribute(string value) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class ExtendedByAttribute : Attribute { public ExtendedByAttribute(params object[] values) { } }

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

    /// <summary>Where the IP interfaces of a range are placed on one port.</summary>
    public class IpDistributionInfo
    {
        public PortDescription portDesc;
        public long startingId;
        public long count;
        public int rangeId;
        public RangeBase ipRange;
    }

    [Flags]
    public enum eIpSubrangeFields { IpAddress = 1, InterfaceId = 2, MacAddress = 4, Vlans = 8 }

    public class DualIPAddress
    {
        public readonly string Address;
        public readonly bool IsIpV6;
        public DualIPAddress(string address, bool isIpV6) { Address = address; IsIpV6 = isIpV6; }
        public override string ToString() { return Address; }
    }

    /// <summary>One interface of a range on a port.</summary>
    public class IpSubrangeInfo
    {
        public string portId, ipType, ipAddress, macAddress;
        public int ipPrefix;
        public long intId = -1;
        public int outerVlanId = -1, innerVlanId = -1;
        public DualIPAddress ipGateway;
    }

    public class IpSubrangeList : List<IpSubrangeInfo>
    {
    }

    public class IpSubrangeListBuilder
    {
        public class InfoItem : IpSubrangeInfo { }

        private readonly IpSubrangeList m_list = new IpSubrangeList();
        public void Add(InfoItem item) { m_list.Add(item); }
        public IpSubrangeList Get() { return m_list; }
    }

    /// <summary>A statistics publisher: its protocol name and the XML that defines its views.</summary>
    public abstract class PluginStatPublisherDefs
    {
        public abstract string ProtocolValue { get; }
        public abstract string XmlDefinitions { get; }

        /// <summary>The views that the overview shows.</summary>
        public readonly string[] OverviewStatsPublishers = new string[3];

        public class View
        {
            public string ViewName;
            public List<string> Stats = new List<string>();
        }

        /// <summary>The views of the definitions, read from their XML.</summary>
        public List<View> US_GLOBAL_STATS
        {
            get
            {
                List<View> views = new List<View>();
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(XmlDefinitions);
                foreach (System.Xml.XmlElement element in doc.GetElementsByTagName("view"))
                {
                    View view = new View { ViewName = element.GetAttribute("name") };
                    foreach (System.Xml.XmlElement stat in element.GetElementsByTagName("stat"))
                        view.Stats.Add(stat.GetAttribute("name"));
                    views.Add(view);
                }
                return views;
            }
        }

        public class PluginInterfaceInfo
        {
            public PortDescription port;
            public RangeBase range;
            public int index, count, rangeId, interfaceId;
        }

        public class ConfigInfo
        {
            public ArrayList interfaces = new ArrayList();
        }
    }

    public class PluginStatPublisherDefsList : List<PluginStatPublisherDefs>
    {
    }

    public class PackageInfo
    {
        public readonly string Location;
        public PackageInfo(string location) { Location = location; }
    }

    /// <summary>The session as its objects see it: its client log and its stacks.</summary>
    public abstract class SessionBase : IxLoadRestObject
    {
        public static readonly List<string> ClientLog = new List<string>();
        public readonly List<PortGroup> PortGroups = new List<PortGroup>();

        public void ClientLogWarning(string format, params object[] args) { ClientLog.Add("Warning: " + (args.Length > 0 ? String.Format(format, args) : format)); }
        public void ClientLogInfo(string format, params object[] args) { ClientLog.Add("Info: " + (args.Length > 0 ? String.Format(format, args) : format)); }

        public abstract SessionSpecificData GetSessionData(Type pluginType);

        /// <summary>Every plug-in of every stack of the session.</summary>
        public IEnumerable<StackPlugin> AllPlugins()
        {
            foreach (PortGroup group in PortGroups)
                foreach (StackPlugin plugin in group.AllPlugins())
                    yield return plugin;
        }
    }

    /// <summary>The session: its plug-in registry, client log and stacks.</summary>
    public class SMSession : SessionBase
    {
        private static readonly List<Type> ms_plugins = new List<Type>();
        private static readonly Dictionary<Type, Type> ms_sessionDataTypes = new Dictionary<Type, Type>();
        internal static readonly Dictionary<Type, Type> ms_portGroupDataTypes = new Dictionary<Type, Type>();
        private readonly Dictionary<Type, SessionSpecificData> m_sessionData = new Dictionary<Type, SessionSpecificData>();

        public static bool IsStandAlone = true;

        /// <summary>Runs the registration of a plug-in assembly: the static constructors of its classes.</summary>
        public static void LoadPlugin(System.Reflection.Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
                if (type.GetField("StaticInitOnce", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public) != null)
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
        }

        /// <summary>A port group of the session with the given number of ports and an Ethernet plug-in at its bottom.</summary>
        public L2EthernetPlugin AddStack(int portCount)
        {
            PortGroup group = new PortGroup { name = "PG" + (PortGroups.Count + 1) };
            group.Parent = this;
            PortGroups.Add(group);
            for (int i = 1; i <= portCount; i++)
                group.portList.Add(new PortDescription(PortGroups.Count, i));
            L2EthernetPlugin eth = new L2EthernetPlugin();
            eth.Parent = group;
            group.Stacks.Add(eth);
            eth.InitOnce();
            return eth;
        }

        public static void RegisterPlugin(Type type) { if (!ms_plugins.Contains(type)) ms_plugins.Add(type); }
        public static void RegisterSessionSpecificDataType(Type plugin, Type data) { ms_sessionDataTypes[plugin] = data; }

        /// <summary>A registered plug-in type by name; null when none is registered.</summary>
        public static new Type GetType(string name)
        {
            return ms_plugins.Find(t => t.Name == name || t.FullName == name);
        }

        public static new void ClientLogWarning(string format, params object[] args) { ClientLog.Add("Warning: " + String.Format(format, args)); }

        /// <summary>The one session-data object of the type registered for a plug-in type.</summary>
        public override SessionSpecificData GetSessionData(Type pluginType)
        {
            SessionSpecificData data;
            Type dataType;
            if (!m_sessionData.TryGetValue(pluginType, out data) && ms_sessionDataTypes.TryGetValue(pluginType, out dataType))
            {
                data = (SessionSpecificData)Activator.CreateInstance(dataType);
                data.Parent = this;
                data.InitOnce();
                m_sessionData[pluginType] = data;
            }
            return data;
        }

    }

    public class LayerPluginCollector : StackElementCollector
    {
        public LayerPluginCollector(SessionBase session, Type type) : base(session, type) { }
    }

    /// <summary>The plug-ins of a type in the session, internal ones included.</summary>
    public class LayerAndHiddenPluginCollector : LayerPluginCollector
    {
        public LayerAndHiddenPluginCollector(SessionBase session, Type type) : base(session, type) { }
    }

    public class StackElementCollector
    {
        public readonly ArrayList Elements = new ArrayList();

        public StackElementCollector(SessionBase session, Type type)
        {
            if (session != null)
                foreach (StackPlugin plugin in session.AllPlugins())
                    if (type.IsInstanceOfType(plugin))
                        Elements.Add(plugin);
        }
    }

    public static class StackPluginCollector
    {
        public static IEnumerable GetElements(PortGroup group, Type type)
        {
            ArrayList result = new ArrayList();
            if (group != null)
                foreach (StackPlugin plugin in group.AllPlugins())
                    if (type.IsInstanceOfType(plugin))
                        result.Add(plugin);
            return result;
        }
    }

    /// <summary>Data that a session keeps for one plug-in type.</summary>
    public abstract class SessionSpecificData : IxLoadRestObject
    {
        public virtual bool Dirty { get; set; }
        public virtual Type TargetType { get { return null; } }
        public virtual string GetVisualName() { return GetType().Name; }
        public SessionBase Session { get { return GetParent(typeof(SessionBase)) as SessionBase; } }
        protected virtual void OnValidate(FsmJob i_job) { }
        internal void Validate(FsmJob job) { OnValidate(job); }
    }

    public abstract class IpSessionDataSkeleton : SessionSpecificData
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)IxLoadRestObjectSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(IxLoadRestObjectSkeleton._classInfo, typeof(IpSessionData), 1, true, new ArrayList(), ""); } }
    }

    public abstract class IpSessionData : IpSessionDataSkeleton
    {
    }

    /// <summary>Data that a port group keeps for one plug-in type.</summary>
    public abstract class PortGroupSpecificDataSkeleton : IxLoadRestObject
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)IxLoadRestObjectSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(IxLoadRestObjectSkeleton._classInfo, typeof(PortGroupSpecificData), 1, true, new ArrayList(), ""); } }
    }

    public abstract class PortGroupSpecificData : PortGroupSpecificDataSkeleton
    {
        public virtual bool Dirty { get; set; }
        public virtual Type TargetType { get { return null; } }
        public virtual string GetVisualName() { return GetType().Name; }
        public SessionBase Session { get { PortGroup group = GetParent(typeof(PortGroup)) as PortGroup; return group != null ? group.Session : null; } }
        protected virtual void OnValidate(eValidateMode i_mode) { }
        internal void Validate() { OnValidate(eValidateMode.Full); }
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
        public void ApplyIMDirectives(ArrayList directives)
        {
            foreach (IMDirective directive in directives)
            {
                directive.Port.Receive(directive);
            }
        }
    }

    /// <summary>The ports that a stack runs on, the stack's bottom plug-in and the port-group data.</summary>
    public class PortGroup : PortGroupSkeleton
    {
        private readonly Dictionary<Type, PortGroupSpecificData> m_data = new Dictionary<Type, PortGroupSpecificData>();

        public string name = "Port group";
        public readonly ArrayList portList = new ArrayList();
        public readonly IMExecutor IMExec = new IMExecutor();
        public readonly List<StackPlugin> Stacks = new List<StackPlugin>();

        public SessionBase Session { get { return Parent as SessionBase; } }

        public static void RegisterPortGroupSpecificDataType(Type plugin, Type data) { SMSession.ms_portGroupDataTypes[plugin] = data; }

        public ArrayList GetPortDescriptions() { return new ArrayList(portList); }

        public ArrayList GetPortDescriptions(bool i_sorted) { return new ArrayList(portList); }

        /// <summary>The one port-group data object of the type registered for a plug-in type.</summary>
        public PortGroupSpecificData GetPortGroupData(Type pluginType)
        {
            PortGroupSpecificData data;
            Type dataType;
            if (!m_data.TryGetValue(pluginType, out data) && SMSession.ms_portGroupDataTypes.TryGetValue(pluginType, out dataType))
            {
                data = (PortGroupSpecificData)Activator.CreateInstance(dataType);
                data.Parent = this;
                data.InitOnce();
                m_data[pluginType] = data;
            }
            return data;
        }


        public IEnumerable<StackPlugin> AllPlugins()
        {
            List<StackPlugin> all = new List<StackPlugin>();
            foreach (StackPlugin stack in Stacks)
                stack.CollectPlugins(all);
            return all;
        }
    }

    /// <summary>The licence server: it refuses every licence asked for.</summary>
    public static class LicenseServer
    {
        public static void CheckOut(PortGroupSkeleton.LicenseInfoList licenses)
        {
            foreach (PortGroupSkeleton.LicenseInfo license in licenses)
                throw new ValidationException("License '{0}' for {1} is not available.", license.license, license.description);
        }
    }

    public class StackPluginInfo
    {
        public string AppLicense;

        public static StackPluginInfo GetInfo(Type type)
        {
            return new StackPluginInfo { AppLicense = type.Name };
        }
    }

    /// <summary>An object with a state machine that can be marked dirty.</summary>
    public abstract class StateMachineEnabled : IxLoadRestObject
    {
        protected FsmObject m_stateMachine;

        public virtual bool Dirty { get; set; }

        public FsmObject StateMachine { get { return m_stateMachine; } }
    }

    /// <summary>A plug-in of a stack: its place in the stack, its port group and its state.</summary>
    public abstract class StackPlugin : StateMachineEnabled, IFsmLayer, IStackLayer
    {
        private PortGroup m_portGroup;

        public string name = String.Empty;

        /// <summary>The plug-ins stacked on this one; adding one makes this its parent and initialises it.</summary>
        public readonly ChildList childrenList;

        public class ChildList : System.Collections.ObjectModel.Collection<LayerPlugin>
        {
            private readonly StackPlugin m_owner;
            public ChildList(StackPlugin owner) { m_owner = owner; }
            protected override void InsertItem(int index, LayerPlugin item) { item.Parent = m_owner; base.InsertItem(index, item); item.InitOnce(); }
        }

        protected StackPlugin() { childrenList = new ChildList(this); }

        /// <summary>Splits the ranges of the stack across the ports (set by an upper layer).</summary>
        public IRangeDistributorAcrossPorts Distributor;

        FsmObject IFsmLayer.FsmObject { get { return m_stateMachine; } }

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

        public virtual void GetPortGroup(out PortGroup o_pg) { o_pg = PortGroup; }

        public SessionBase Session { get { return PortGroup != null ? PortGroup.Session : null; } }

        public SessionSpecificData SessionData { get { return Session != null ? Session.GetSessionData(GetType()) : null; } }

        public PortGroupSpecificData PortGroupData { get { return PortGroup != null ? PortGroup.GetPortGroupData(GetType()) : null; } }

        /// <summary>Stacks a plug-in on this one; the host then tells the child who refers to it.</summary>
        public T AddChild<T>(T child) where T : LayerPlugin
        {
            if (child.name.Length == 0)
            {
                PluginNameAttribute pluginName = (PluginNameAttribute)Attribute.GetCustomAttribute(child.GetType(), typeof(PluginNameAttribute));
                child.name = pluginName != null ? pluginName.Name : child.GetType().Name;
            }
            childrenList.Add(child);
            child.OnRefer(new ReferenceInfo(this), true);
            return child;
        }

        internal void CollectPlugins(List<StackPlugin> all)
        {
            all.Add(this);
            foreach (StackPlugin child in childrenList)
                child.CollectPlugins(all);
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

        public virtual PortGroupSkeleton.LicenseInfoList GetRequiredLicenses() { return new PortGroupSkeleton.LicenseInfoList(); }
        public virtual PropertyObjectList[] GetAllRangeLists() { return new PropertyObjectList[0]; }
        public virtual List<IFsmLayer> GetSubLayers() { return new List<IFsmLayer>(); }
        public virtual List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional) { return new List<IFsmLayer>(); }
        public virtual List<IFsmLayer> GetRightPeers(FsmBatch i_batch, bool i_conditional) { return new List<IFsmLayer>(); }
        public virtual void OnClearStats() { }
        public virtual void OnPostXmlSet() { }
        public virtual void Reset() { }
        public virtual void ResetToInitial() { }
        protected virtual void OnRefer(ReferenceInfo referenceInfo, bool eventsEnabled) { }
        protected virtual void GetDoDPackages(Dictionary<string, PackageInfo> packages) { }
        protected virtual void OnValidate(FsmJob i_job) { }
        protected virtual void OnInvalidate(FsmJob i_job) { }
        protected virtual void OnConfigurePorts(FsmJob i_job) { }
        protected virtual void OnDeconfigurePorts(FsmJob i_job) { }
        protected virtual PluginStatPublisherDefsList GetStatPublisherDefs() { return new PluginStatPublisherDefsList(); }
        protected virtual PluginStatPublisherDefs.ConfigInfo GetStatsConfigInfo(string ProtocolValue) { return new PluginStatPublisherDefs.ConfigInfo(); }

        /// <summary>The package folder of the port software.</summary>
        protected string GetTarLocation(string tar) { return "packages/" + tar; }

        protected void AddDoDPackage(Dictionary<string, PackageInfo> packages, string location) { packages[location] = new PackageInfo(location); }

        /// <summary>What the DoD step installs on the ports.</summary>
        public Dictionary<string, PackageInfo> DoDPackages = new Dictionary<string, PackageInfo>();

        /// <summary>Per statistics publisher, the interfaces that it publishes.</summary>
        public readonly Dictionary<string, PluginStatPublisherDefs.ConfigInfo> Stats = new Dictionary<string, PluginStatPublisherDefs.ConfigInfo>();

        public static void OnDoDPackages(object i_target, FsmJob i_job)
        {
            StackPlugin plugin = (StackPlugin)i_target;
            plugin.DoDPackages = new Dictionary<string, PackageInfo>();
            plugin.GetDoDPackages(plugin.DoDPackages);
        }

        public static void OnUnDoDPackages(object i_target, FsmJob i_job) { ((StackPlugin)i_target).DoDPackages.Clear(); }

        /// <summary>
        /// Validates the plug-in: the ranges that its IP plug-in distributes, the ranges of its
        /// range lists (those that are sub-layers validate on their own walk), its session data
        /// and port-group data, then the plug-in itself.
        /// </summary>
        public static void OnValidate(object i_target, FsmJob i_job)
        {
            StackPlugin plugin = (StackPlugin)i_target;
            IpV4V6Plugin ipPlugin = plugin.Parent as IpV4V6Plugin;
            if (ipPlugin != null)
                ipPlugin.Distribute();
            List<IFsmLayer> subLayers = plugin.GetSubLayers();
            foreach (PropertyObjectList list in plugin.GetAllRangeLists())
                foreach (object range in list)
                    if (range is RangeBase && ((RangeBase)range).enabled && !subLayers.Contains((RangeBase)range))
                        ((RangeBase)range).Validate();
            if (plugin.SessionData != null)
                plugin.SessionData.Validate(i_job);
            if (plugin.PortGroupData != null)
                plugin.PortGroupData.Validate();
            plugin.OnValidate(i_job);
        }

        public static void OnStopShadowing(object i_target, FsmJob i_job) { ((StackPlugin)i_target).OnInvalidate(i_job); }
        public static void OnConfigurePorts(object i_target, FsmJob i_job) { ((StackPlugin)i_target).OnConfigurePorts(i_job); }
        public static void OnDeconfigurePorts(object i_target, FsmJob i_job) { ((StackPlugin)i_target).OnDeconfigurePorts(i_job); }

        public static void OnStartConfigureStats(object i_target, FsmJob i_job)
        {
            StackPlugin plugin = (StackPlugin)i_target;
            foreach (PluginStatPublisherDefs defs in plugin.GetStatPublisherDefs())
                plugin.Stats[defs.ProtocolValue] = plugin.GetStatsConfigInfo(defs.ProtocolValue);
        }

        public static void OnCompleteDeconfigureStats(object i_target, FsmJob i_job) { ((StackPlugin)i_target).Stats.Clear(); }
        public static void OnCompleteConfigureStats(object i_target, FsmJob i_job) { }
        public static void OnStartDeconfigureStats(object i_target, FsmJob i_job) { }

        /// <summary>
        /// Walks the plug-in, and its sub-layers with it, to the state with the given id, one
        /// state at a time: going up the plug-in steps before its sub-layers, going down after
        /// them; a sub-layer that fails a step up takes the plug-in and the others back a step.
        /// Leaving Unconfigured, the licences that the plug-in requires are asked of the licence
        /// server.
        /// </summary>
        public void WalkTo(int stateId)
        {
            FsmJob job = new FsmJob();
            if (m_stateMachine.State.Id == 0 && stateId > 0)
                LicenseServer.CheckOut(GetRequiredLicenses());
            bool up = stateId > m_stateMachine.State.Id;
            List<IFsmLayer> subLayers = GetSubLayers();
            foreach (FsmTransition step in m_stateMachine.Model.GetPath(m_stateMachine.State, stateId))
            {
                if (!up)
                    foreach (IFsmLayer layer in subLayers)
                        layer.FsmObject.WalkTo(step.To.Id, job);
                m_stateMachine.WalkTo(step.To.Id, job);
                try
                {
                    if (up)
                        foreach (IFsmLayer layer in subLayers)
                            layer.FsmObject.WalkTo(step.To.Id, job);
                }
                catch
                {
                    foreach (IFsmLayer layer in subLayers)
                        layer.FsmObject.WalkTo(step.From.Id, job);
                    m_stateMachine.WalkTo(step.From.Id, job);
                    throw;
                }
            }
        }
    }

    public abstract class LayerPluginSkeleton : StackPlugin
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)IxLoadRestObjectSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(IxLoadRestObjectSkeleton._classInfo, typeof(LayerPlugin), 1, true, new ArrayList(), ""); } }

        public class LayerPluginList : List<LayerPlugin>
        {
        }
    }

    public abstract class LayerPlugin : LayerPluginSkeleton
    {
        /// <summary>Whether interfaces are created with the user (DSC) rather than statically.</summary>
        public bool dscMode;
        public virtual bool DscMode { get { return dscMode; } }

        protected virtual int GetStackCoverage(LayerPlugin plugin) { return 0; }
        protected virtual LayerPluginSkeleton.LayerPluginList GetStandaloneChildren() { return new LayerPluginSkeleton.LayerPluginList(); }
        protected virtual LayerPluginSkeleton.LayerPluginList GetSiblings(LayerPlugin plugin) { return new LayerPluginSkeleton.LayerPluginList(); }

        public LayerPluginSkeleton.LayerPluginList StandaloneChildren { get { return GetStandaloneChildren(); } }
    }

    public interface IIpDistributor
    {
        ArrayList GetIpDistributionList();
        int GetIpCount();
    }

    public interface IRangeDistributorAcrossPorts
    {
        Dictionary<RangeBase, PortSubrangeList> Distribute(StackPlugin plugin, List<RangeBase> ranges, int portCount);
    }

    public abstract class IpDynamicProviderSkeleton : LayerPlugin
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)LayerPluginSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(LayerPluginSkeleton._classInfo, typeof(IpDynamicProvider), 1, true, new ArrayList(), ""); } }
    }

    public abstract class IpDynamicProvider : IpDynamicProviderSkeleton
    {
        public virtual bool HasDCPCSupport() { return false; }
        public virtual void HasInternalFlappingEnabled(out bool o_enabled) { o_enabled = false; }
        public virtual void IsFeatureSupported(string i_featureName, out bool o_result) { o_result = false; }
        public virtual ArrayList GetIpDistributionList() { return new ArrayList(); }
        public virtual int GetIpCount() { return 0; }
        public virtual Dictionary<RangeBase, PortSubrangeList> Distribute(StackPlugin plugin, List<RangeBase> ranges, int portCount) { return new Dictionary<RangeBase, PortSubrangeList>(); }
    }

    public abstract class L2EthernetPluginSkeleton : LayerPlugin
    {
        public class MAIMacRangeList : PropertyObjectList
        {
            public MAIMacRangeList(ServerObjectBase owner) : base(owner, "macRangeList", typeof(MacRange)) { }
            public new MacRange this[int index] { get { return (MacRange)base[index]; } }
        }

        public class MAIVlanIdRangeList : PropertyObjectList
        {
            public MAIVlanIdRangeList(ServerObjectBase owner) : base(owner, "vlanRangeList", typeof(VlanIdRange)) { }
            public new VlanIdRange this[int index] { get { return (VlanIdRange)base[index]; } }
        }
    }

    /// <summary>The Ethernet plug-in at the bottom of a stack, with its MAC ranges and their VLANs.</summary>
    public class L2EthernetPlugin : L2EthernetPluginSkeleton, IOneToOneRangeProvider
    {
        public readonly MAIMacRangeList macRangeList;
        public readonly MAIVlanIdRangeList vlanRangeList;
        private readonly OneToOneRangeHelper m_helper;

        public L2EthernetPlugin()
        {
            macRangeList = new MAIMacRangeList(this);
            vlanRangeList = new MAIVlanIdRangeList(this);
            m_helper = new OneToOneRangeHelper(this);
        }

        protected override void OnInitOnce() { m_helper.OnInitOnce(); }

        public OneToOneRangeHelper OneToOneRangeHelper { get { return m_helper; } }
        public PropertyObjectList[] GetRangeLists() { return new PropertyObjectList[] { macRangeList, vlanRangeList }; }
        public void LinkRange(ServerObjectBase myRange, IOneToOneRangeProvider owner, ServerObjectBase otherRange) { }
    }

    /// <summary>The IP plug-in of a stack, with its IP ranges and their distribution across the ports.</summary>
    public class IpV4V6Plugin : LayerPlugin, IOneToOneRangeProvider
    {
        public readonly IpRangeList rangeList;
        private readonly OneToOneRangeHelper m_helper;

        /// <summary>The port subranges of each IP range, as its distributor split them.</summary>
        public Dictionary<RangeBase, PortSubrangeList> CacheDistrib = new Dictionary<RangeBase, PortSubrangeList>();

        public class IpRangeList : PropertyObjectList
        {
            public IpRangeList(ServerObjectBase owner) : base(owner, "rangeList", typeof(IpV4V6Range)) { }
            public new IpV4V6Range this[int index] { get { return (IpV4V6Range)base[index]; } }
        }

        public IpV4V6Plugin()
        {
            rangeList = new IpRangeList(this);
            m_helper = new OneToOneRangeHelper(this);
        }

        protected override void OnInitOnce() { m_helper.OnInitOnce(); }

        public OneToOneRangeHelper OneToOneRangeHelper { get { return m_helper; } }
        public PropertyObjectList[] GetRangeLists() { return new PropertyObjectList[] { rangeList }; }
        public void LinkRange(ServerObjectBase myRange, IOneToOneRangeProvider owner, ServerObjectBase otherRange) { }

        /// <summary>Asks the distributor of the stack (or an even split) to place the IP ranges on the ports.</summary>
        public void Distribute()
        {
            List<RangeBase> ranges = new List<RangeBase>();
            foreach (IpV4V6Range range in rangeList)
                if (range.enabled)
                    ranges.Add(range);
            int portCount = PortGroup.portList.Count;
            IRangeDistributorAcrossPorts distributor = L2Plugin.Distributor;
            if (distributor != null)
            {
                CacheDistrib = distributor.Distribute(this, ranges, portCount);
                return;
            }
            CacheDistrib = new Dictionary<RangeBase, PortSubrangeList>();
            foreach (RangeBase range in ranges)
            {
                PortSubrangeList list = new PortSubrangeList();
                for (int i = 0, start = 0; i < portCount; i++)
                {
                    int count = range.Count / portCount + (i < range.Count % portCount ? 1 : 0);
                    list.Add(new PortSubrange(i, start, count));
                    start += count;
                }
                CacheDistrib[range] = list;
            }
        }
    }

    /// <summary>A provider of ranges kept one-to-one with the ranges of the plug-ins below it.</summary>
    public interface IOneToOneRangeProvider
    {
        OneToOneRangeHelper OneToOneRangeHelper { get; }
        PropertyObjectList[] GetRangeLists();
        void LinkRange(ServerObjectBase myRange, IOneToOneRangeProvider owner, ServerObjectBase otherRange);
    }

    public class RangeStatusChangedEventArgs : EventArgs
    {
        public int Index;
        public bool Enabled;
    }

    /// <summary>
    /// Keeps the range lists of one-to-one providers aligned: a range added or removed at index k
    /// in one provider's list is added or removed at k in the lists of the other providers of the
    /// stack. Changes that this machinery makes itself are "silent": they raise
    /// SilentRangeListChanged instead of being aligned again.
    /// </summary>
    public class OneToOneRangeHelper : IDisposable
    {
        protected readonly IOneToOneRangeProvider m_provider;
        public static bool DisabledEvents;
        private static bool ms_silentEventsDisabled;

        public bool SilentRangeListChangedDisabled;
        public event System.ComponentModel.ListChangedEventHandler SilentRangeListChanged;
        public event EventHandler<RangeStatusChangedEventArgs> RangeStatusChanged;

        public OneToOneRangeHelper(IOneToOneRangeProvider provider) { m_provider = provider; }

        /// <summary>Raises RangeStatusChanged for a range of the provider's lists, with its index there.</summary>
        internal void OnRangeStatusChanged(RangeBase range)
        {
            foreach (PropertyObjectList list in m_provider.GetRangeLists())
            {
                int index = list.IndexOf(range);
                if (index >= 0 && RangeStatusChanged != null)
                    RangeStatusChanged(range, new RangeStatusChangedEventArgs { Index = index, Enabled = range.enabled });
            }
        }

        public virtual void OnInitOnce()
        {
            foreach (PropertyObjectList list in m_provider.GetRangeLists())
                list.ListChanged += OnListChanged;
        }

        public virtual void Dispose()
        {
            foreach (PropertyObjectList list in m_provider.GetRangeLists())
                list.ListChanged -= OnListChanged;
        }

        public static void DisableOneToOneEvents(out bool silentEventsDisabled, out bool eventsDisabled)
        {
            silentEventsDisabled = ms_silentEventsDisabled;
            eventsDisabled = DisabledEvents;
            ms_silentEventsDisabled = DisabledEvents = true;
        }

        public static void EnableOneToOneEvents(bool silentEventsDisabled, bool eventsDisabled)
        {
            ms_silentEventsDisabled = silentEventsDisabled;
            DisabledEvents = eventsDisabled;
        }

        /// <summary>The other providers of the stack: every plug-in of it that provides one-to-one ranges.</summary>
        public List<IOneToOneRangeProvider> GetProviders()
        {
            List<IOneToOneRangeProvider> providers = new List<IOneToOneRangeProvider>();
            Collect(((StackPlugin)m_provider).L2Plugin, providers);
            return providers;
        }

        private void Collect(StackPlugin plugin, List<IOneToOneRangeProvider> providers)
        {
            if (plugin is IOneToOneRangeProvider && plugin != m_provider)
                providers.Add((IOneToOneRangeProvider)plugin);
            foreach (StackPlugin child in plugin.childrenList)
                Collect(child, providers);
        }

        private void OnListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType != System.ComponentModel.ListChangedType.ItemAdded && e.ListChangedType != System.ComponentModel.ListChangedType.ItemDeleted)
                return;
            if (DisabledEvents)
            {
                if (!SilentRangeListChangedDisabled && SilentRangeListChanged != null)
                    SilentRangeListChanged(sender, e);
                return;
            }
            bool silentEventsDisabled, eventsDisabled;
            DisableOneToOneEvents(out silentEventsDisabled, out eventsDisabled);
            try
            {
                List<IOneToOneRangeProvider> providers = GetProviders();
                providers.Insert(0, m_provider);
                if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
                {
                    AddRanges(providers, e.NewIndex, sender);
                    LinkRanges(e.NewIndex, providers);
                }
                else
                    RemoveRanges(providers, e.NewIndex, sender);
            }
            finally
            {
                EnableOneToOneEvents(silentEventsDisabled, eventsDisabled);
            }
        }

        /// <summary>Adds a new range at the index to each list of the providers shorter than the changed list.</summary>
        protected void AddRanges(List<IOneToOneRangeProvider> providers, int index, object sender)
        {
            int count = ((PropertyObjectList)sender).Count;
            foreach (IOneToOneRangeProvider provider in providers)
                foreach (PropertyObjectList list in provider.GetRangeLists())
                    if (list != sender && list.Count < count)
                        list.Insert(Math.Min(index, list.Count), Activator.CreateInstance(list.ElementType));
        }

        /// <summary>Removes the range at the index from each list of the providers longer than the changed list.</summary>
        protected void RemoveRanges(List<IOneToOneRangeProvider> providers, int index, object sender)
        {
            int count = ((PropertyObjectList)sender).Count;
            foreach (IOneToOneRangeProvider provider in providers)
                foreach (PropertyObjectList list in provider.GetRangeLists())
                    if (list != sender && list.Count > count && index < list.Count)
                        list.RemoveAt(index);
        }

        /// <summary>Tells each provider the ranges of the others at the index.</summary>
        protected void LinkRanges(int index, List<IOneToOneRangeProvider> providers)
        {
            foreach (IOneToOneRangeProvider provider in providers)
                foreach (IOneToOneRangeProvider other in providers)
                {
                    PropertyObjectList mine = provider.GetRangeLists()[0], theirs = other.GetRangeLists()[0];
                    if (provider != other && index < mine.Count && index < theirs.Count)
                        provider.LinkRange((ServerObjectBase)mine[index], other, (ServerObjectBase)theirs[index]);
                }
        }
    }

    /// <summary>A range of a plug-in: a count of items, enabled or not, walked by the state machine.</summary>
    public abstract class RangeBase : IxLoadRestObject, IFsmLayer
    {
        private static readonly Dictionary<string, int> ms_nameCounters = new Dictionary<string, int>();
        private string m_name;
        protected FsmObject m_rangeStateMachine;

        private bool m_enabled = true;

        /// <summary>
        /// Whether the range is used. Unless events are disabled, a change runs EnableChangedHandler
        /// and the one-to-one helper of the range's plug-in reports the range's new status.
        /// </summary>
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value)
                    return;
                m_enabled = value;
                if (ExecContext.CurrentContext.DisableEvents)
                    return;
                EnableChangedHandler(this, new ValueChangeEvent("enabled", !value, value));
                IOneToOneRangeProvider provider = ParentPlugin as IOneToOneRangeProvider;
                if (provider != null)
                    provider.OneToOneRangeHelper.OnRangeStatusChanged(this);
            }
        }

        public string name
        {
            get
            {
                if (m_name == null)
                {
                    string nameBase = GetNameBase();
                    int n;
                    ms_nameCounters.TryGetValue(nameBase, out n);
                    ms_nameCounters[nameBase] = ++n;
                    m_name = nameBase + n;
                }
                return m_name;
            }
            set { m_name = value; }
        }

        protected virtual string GetNameBase() { return "Range"; }

        public virtual int Count { get { return 1; } set { } }
        public virtual int CountForLowerLayer { get { return Count; } }

        protected virtual void EnableChangedHandler(object i_sender, ValueChangeEvent i_event) { }

        public bool Dirty;

        public void SetDirty() { Dirty = true; }

        public SessionBase Session { get { return ParentPlugin != null ? ParentPlugin.Session : null; } }

        /// <summary>The plug-in that owns the range.</summary>
        public StackPlugin ParentPlugin { get { return GetParent(typeof(StackPlugin)) as StackPlugin; } }

        public virtual void GetPortGroup(out PortGroup o_pg) { o_pg = ParentPlugin != null ? ParentPlugin.PortGroup : null; }

        public virtual RangeBase GetLeftPeer(Type i_type) { return null; }
        public virtual List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional) { return new List<IFsmLayer>(); }
        public virtual List<IFsmLayer> GetSubLayers() { return new List<IFsmLayer>(); }
        public virtual bool HasPropertyError(string i_property) { return false; }
        public virtual bool IsPropertyAvailable(string i_property) { return true; }
        public virtual bool ShowDisabledProperty(string i_property) { return false; }
        public virtual List<RangeBase> GetOneToOneRanges(ICollection<IOneToOneRangeProvider> rangeProviders, int index) { return new List<RangeBase>(); }
        public virtual void GetIpSubrangeList(eIpSubrangeFields i_fields, out IpSubrangeList o_subranges) { o_subranges = new IpSubrangeList(); }
        protected virtual void OnValidate(eValidateMode i_mode) { }

        internal void Validate() { OnValidate(eValidateMode.Full); }

        /// <summary>The range's own state machine, built from the model its class declares.</summary>
        public FsmObject FsmObject
        {
            get
            {
                if (m_rangeStateMachine == null)
                {
                    System.Reflection.FieldInfo field = null;
                    for (Type t = GetType(); t != null && field == null; t = t.BaseType)
                        field = t.GetField("ms_fsmModel", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                    m_rangeStateMachine = new FsmObject((FsmModel)field.GetValue(null), 300000, this, this);
                }
                return m_rangeStateMachine;
            }
        }

        /// <summary>Validates the range; a disabled range is not validated.</summary>
        public static void OnValidate(object i_target, FsmJob i_job)
        {
            if (((RangeBase)i_target).enabled)
                ((RangeBase)i_target).Validate();
        }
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
        public virtual IpV4V6Range ipRange { get { return null; } set { } }
    }

    /// <summary>A reserved interface: its MAC address.</summary>
    public class ReservedResource
    {
        public string mac;
    }

    /// <summary>A range of MAC addresses of the Ethernet plug-in, with its VLANs.</summary>
    public class MacRange : RangeBase
    {
        public string mac = "00:11:01:00:00:01";
        public int count = 1;

        public override int Count { get { return count; } }

        /// <summary>The MAC address of each interface of the range.</summary>
        public ArrayList Expand()
        {
            ArrayList result = new ArrayList();
            long start = Convert.ToInt64(mac.Replace(":", ""), 16);
            for (int i = 0; i < count; i++)
            {
                string hex = (start + i).ToString("x12");
                result.Add(new ReservedResource { mac = String.Join(":", System.Linq.Enumerable.Range(0, 6).Select(k => hex.Substring(2 * k, 2)).ToArray()) });
            }
            return result;
        }
    }

    /// <summary>The VLAN ids of a MAC range.</summary>
    public class VlanInfo
    {
        public long vlanId;
        public VlanInfo innerVlanInfo;
    }

    public class VlanIdRange : RangeBase
    {

        public long firstId = 1;
        public long increment = 1;

        public VlanIdRange() { enabled = false; }

        /// <summary>The VLAN of an interface of the range; null while the range is disabled.</summary>
        public VlanInfo GetVlanInfo(int index)
        {
            return enabled ? new VlanInfo { vlanId = firstId + index * increment } : null;
        }
    }

    /// <summary>A range of IP interfaces of the IP plug-in, on the MAC range at the same index.</summary>
    public class IpV4V6Range : RangeBase
    {
        public string ipType = "IPv4";
        public string ipAddress = "10.10.0.1";
        public string incrementBy = "0.0.0.1";
        public string gatewayAddress = "0.0.0.0";
        private int m_count = 1;

        /// <summary>The interface count, which the MAC range of the interfaces follows.</summary>
        public int count
        {
            get { return m_count; }
            set { m_count = value; if (macRange != null) macRange.count = value; }
        }

        public override int Count { get { return count; } }
        public bool IsIpV6 { get { return ipType == "IPv6"; } }
        public PortGroupSkeleton.eProtocol IpType { get { return IsIpV6 ? PortGroupSkeleton.eProtocol.IPv6 : PortGroupSkeleton.eProtocol.IPv4; } }

        private int Index { get { IpV4V6Plugin plugin = Parent as IpV4V6Plugin; return plugin != null ? plugin.rangeList.IndexOf(this) : -1; } }

        private MacRange m_macRange;
        private VlanIdRange m_vlanRange;

        private L2EthernetPlugin Eth { get { return Parent is StackPlugin ? ((StackPlugin)Parent).L2Plugin as L2EthernetPlugin : null; } }

        /// <summary>The MAC range of the interfaces: the one linked, else the one at the same index.</summary>
        public MacRange macRange
        {
            get { return m_macRange ?? (Eth != null && Index >= 0 && Index < Eth.macRangeList.Count ? Eth.macRangeList[Index] : null); }
            set { m_macRange = value; }
        }

        public VlanIdRange vlanRange
        {
            get { return m_vlanRange ?? (Eth != null && Index >= 0 && Index < Eth.vlanRangeList.Count ? Eth.vlanRangeList[Index] : null); }
            set { m_vlanRange = value; }
        }

        public MacRange reservedInterfaceRange { get { return macRange; } }

        /// <summary>Rejects addresses that another enabled range of the same IP plug-in also uses.</summary>
        public void CheckDuplicateIps(bool enabledOnly)
        {
            IpV4V6Plugin plugin = Parent as IpV4V6Plugin;
            if (plugin == null)
                return;
            foreach (IpV4V6Range other in plugin.rangeList)
            {
                if (other == this || (enabledOnly && !other.enabled) || other.IsIpV6 != IsIpV6)
                    continue;
                Ixlevik.RpFramework.Math.UInt128 position = Ixlevik.Valdelin.StackManager.ValidateUtils.Range.FindDuplicateValue(
                    Address.IpFactory.CreateAddress(ipAddress), Address.IpFactory.CreateAddress(incrementBy), count,
                    Address.IpFactory.CreateAddress(other.ipAddress), Address.IpFactory.CreateAddress(other.incrementBy), other.count);
                if (position != 0)
                    throw new ValidationException("IP ranges {0} and {1} have duplicate addresses.", name, other.name);
            }
        }
    }
}

namespace Ixlevik.RpFramework.Server.Core
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }
    }

    /// <summary>Finds a server object by its id.</summary>
    public static class ServerObjectBroker
    {
        private static readonly Dictionary<Guid, WeakReference> ms_objects = new Dictionary<Guid, WeakReference>();

        public static Guid Register(ServerObjectBase obj)
        {
            Guid id = Guid.NewGuid();
            lock (ms_objects)
                ms_objects[id] = new WeakReference(obj);
            return id;
        }

        public static ServerObjectBase GetObject(Guid id)
        {
            WeakReference reference;
            lock (ms_objects)
                return ms_objects.TryGetValue(id, out reference) ? reference.Target as ServerObjectBase : null;
        }
    }
}

namespace Ixlevik.Valdelin.StackManager
{
    using Ixlevik.RpFramework.XProtocolObjectSkeleton;

    public abstract class PluginSettingsSkeleton : IxLoadRestObject
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)IxLoadRestObjectSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(IxLoadRestObjectSkeleton._classInfo, typeof(PluginSettings), 1, true, new ArrayList(), ""); } }
    }

    /// <summary>The network settings of a plug-in: one activity, with its id.</summary>
    public abstract class PluginSettings : PluginSettingsSkeleton
    {
        private static long ms_nextActivityId;
        private PortGroup m_portGroup;

        public readonly Guid objectId;
        public long activityId;

        protected PluginSettings()
        {
            objectId = ServerObjectBroker.Register(this);
            activityId = System.Threading.Interlocked.Increment(ref ms_nextActivityId) - 1;
        }

        public abstract void GetFormName(out string o_formName);

        public void SetPortGroup(PortGroup portGroup) { m_portGroup = portGroup; }
        public PortGroup PortGroup { get { return m_portGroup; } }
    }

    public static class PluginSettingsHelper
    {
        private static readonly Dictionary<Type, Type> ms_types = new Dictionary<Type, Type>();
        public static void RegisterPluginSettings(Type plugin, Type settings) { ms_types[plugin] = settings; }
    }

    public abstract class PluginSettingsHelperSkeleton : IxLoadRestObject
    {
        /// <summary>Settings applied to ranges of a plug-in.</summary>
        public class PluginSettingsAssociation
        {
            public Guid pluginSettingsId;
            public List<Guid> rangeIdList = new List<Guid>();
        }

        public class PluginSettingsAssociationList : List<PluginSettingsAssociation>
        {
        }
    }

    public interface IPluginSettingsProvider
    {
        void SetNetworkSettings(PluginSettingsHelperSkeleton.PluginSettingsAssociationList i_pluginSettingsAssociationList);
    }

    public abstract class PortGroupDatawAssociatesSkeleton : PortGroupSpecificData
    {
        public static new readonly Hashtable ms_Methods = (Hashtable)PortGroupSpecificDataSkeleton.ms_Methods.Clone();
        public static new ClassInfo _classInfo { get { return new ClassInfo(PortGroupSpecificDataSkeleton._classInfo, typeof(PortGroupDatawAssociates), 1, true, new ArrayList(), ""); } }
    }

    /// <summary>Port-group data whose values may stand in for values of the session data.</summary>
    public abstract class PortGroupDatawAssociates : PortGroupDatawAssociatesSkeleton
    {
    }

    /// <summary>
    /// A port-group value that the port group overrides only while its override flag is set; else
    /// the session data of the plug-in type gives the value of the same name.
    /// </summary>
    public class MlDisPropertyInt : PropertyInt
    {
        private readonly PropertyInt m_own;
        private readonly PropertyBool m_override;
        private readonly Type m_pluginType;

        public MlDisPropertyInt(PropertyInt own, PropertyBool overrideFlag, Type pluginType, Type sessionType, object unused)
            : base(own.Owner, own.Name)
        {
            m_own = own;
            m_override = overrideFlag;
            m_pluginType = pluginType;
        }

        /// <summary>The session-level value, which port groups may override.</summary>
        public MlDisPropertyInt(PropertyInt own, Type pluginType, PropertyBool overrideFlag, Type portGroupType)
            : base(own.Owner, own.Name)
        {
            m_own = own;
            m_pluginType = pluginType;
        }

        public override long Value
        {
            get
            {
                if (m_override == null || m_override.Value)
                    return m_own.Value;
                PortGroup group = Owner.GetParent(typeof(PortGroup)) as PortGroup;
                SessionSpecificData data = group != null && group.Session != null ? group.Session.GetSessionData(m_pluginType) : null;
                System.Reflection.PropertyInfo property = data != null ? data.GetType().GetProperty(Name) : null;
                return property != null ? Convert.ToInt64(property.GetValue(data, null)) : m_own.Value;
            }
            set { m_own.Value = value; }
        }
    }
}
