/*
 * Defines a plug-in base class whose static constructor builds one shared state-machine model. The
 * model's numbered states run from Unconfigured to Activated, and paired forward and reverse
 * transitions link them, most of which carry an action. Static action stubs cast the target object
 * to this class and forward to protected virtual handlers. Those handlers are empty, so derived
 * classes override only the steps they need. The class also supplies license info, range
 * validation, even spreading of a range over ports, and calling another layer plug-in's method by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixlevik.Valdelin.StackManager.Fsm;
using Ixlevik.RpFramework.Server.Core;
using System.Collections;
using Ixlevik.Valdelin.StackManager.Utils.ProtocolUtils;
using Ixlevik.Valdelin.StackMonitor.Egtp;
using Ixlevik.Valdelin.StackManager.Utils;
using Ixlevik.Valdelin.ChassisManager;

namespace Ixlevik.Valdelin.StackManager
{
    /// <summary>
    /// The Ixlevik GTPNG plug-in.
    /// </summary>
    public abstract class GTPNGPlugin : GTPNGPluginSkeleton
    {
        #region Fields

        /// <summary>
        /// Built once in the static constructor and shared by every instance, including instances
        /// of derived classes; its start state is Unconfigured.
        /// </summary>
        protected static readonly FsmModel ms_fsmModel;

        #endregion

        #region Constructor

        /// <summary>
        /// States are keyed by their own numeric value, so every dictionary key must equal the
        /// number passed to its FsmState. The numbers rise along the forward path, and the model is
        /// built last, from state 0, once every transition exists.
        /// </summary>
        static GTPNGPlugin()
        {
            // aliases for the states
            Dictionary<int, FsmState> states = new Dictionary<int, FsmState>();
            // The gaps between numbers leave room between neighbouring states; each forward step
            // moves to a higher number and its reverse moves back down.
            states[0] = new FsmState("Unconfigured", 0);
            states[1000] = new FsmState("License Checked", 1000);
            states[20000] = new FsmState("DoD Done", 20000);
            states[40000] = new FsmState("Validated", 40000);
            states[41000] = new FsmState("Pre-pre-loaded ports", 41000);
            states[42000] = new FsmState("Pre-loaded ports", 42000);
            states[43000] = new FsmState("Loaded ports", 43000);
            states[44000] = new FsmState("Initialized ports", 44000);
            states[45000] = new FsmState("Configured ports", 45000);
            states[46000] = new FsmState("Partially configured statistics", 46000);
            states[60000] = new FsmState("Configured statistics", 60000);
            states[61000] = new FsmState("Started", 61000);
            states[62000] = new FsmState("Negotiated", 62000);
            states[110000] = new FsmState("Activated", 110000);

            // Protocol transitions (generated). For groups not in DB - do not include the group name
            new FsmTransition(states[0], states[1000], "Configuring", OnLicenseCheck);
            // Reverses Configuring, returning from License Checked to Unconfigured through the
            // virtual OnDeconfigure handler.
            new FsmTransition(states[1000], states[0], "Deconfiguring", OnDeconfigure);

            // Stack transitions
            new FsmTransition(states[1000], states[20000], "Package loading", StackPlugin.OnDoDPackages);
            new FsmTransition(states[20000], states[1000], "Package unloading", StackPlugin.OnUnDoDPackages);
            new FsmTransition(states[20000], states[40000], "Validating", StackPlugin.OnValidate, false);
            new FsmTransition(states[40000], states[20000], "Deconfiguring", StackPlugin.OnStopShadowing, false);

            // Port transitions
            new FsmTransition(states[40000], states[41000], "Pre-pre-loading ports");
            new FsmTransition(states[41000], states[40000], "Post-post-unloading ports");
            new FsmTransition(states[41000], states[42000], "Pre-loading ports");
            new FsmTransition(states[42000], states[41000], "Post-unloading ports");
            // Port loading and initializing, and their reverses, go through the static stubs below
            // into the overridable virtual handlers.
            new FsmTransition(states[42000], states[43000], "Loading ports", OnLoadPorts);
            new FsmTransition(states[43000], states[42000], "Unloading ports", OnUnloadPorts);
            new FsmTransition(states[43000], states[44000], "Initializing ports", OnInitializePorts);
            new FsmTransition(states[44000], states[43000], "Deinitializing ports", OnDeinitializePorts);
            // Port configuration and both statistics phases go back to StackPlugin actions.
            new FsmTransition(states[44000], states[45000], "Configuring ports", StackPlugin.OnConfigurePorts);
            new FsmTransition(states[45000], states[44000], "Deconfiguring ports", StackPlugin.OnDeconfigurePorts);
            // Statistics setup is split in two by the intermediate state 46000, so configuring and
            // deconfiguring each take two steps.
            new FsmTransition(states[45000], states[46000], "Starting stats configuration", StackPlugin.OnStartConfigureStats);
            new FsmTransition(states[46000], states[45000], "Completing stats deconfiguration", StackPlugin.OnCompleteDeconfigureStats);
            new FsmTransition(states[46000], states[60000], "Completing stats configuration", StackPlugin.OnCompleteConfigureStats);
            new FsmTransition(states[60000], states[46000], "Starting stats deconfiguration", StackPlugin.OnStartDeconfigureStats);


            // Start and stop are routed to the virtual OnStartPlugin and OnStopPlugin handlers.
            new FsmTransition(states[60000], states[61000], "Starting plug-in", OnStartPlugin);
            new FsmTransition(states[61000], states[60000], "Stopping plug-in", OnStopPlugin);

            // session/negotiation transitions 
            new FsmTransition(states[61000], states[62000], "Negotiating", OnStartNegotiation, OnNegotiationCancel);
            new FsmTransition(states[62000], states[61000], "Stopping sessions", OnStopNegotiation);

            // active/inactive transitions (generated)
            new FsmTransition(states[62000], states[110000], "Activating", OnActivate);
            new FsmTransition(states[110000], states[62000], "Deactivating", OnDeactivate);

            // Finally, build the model
            ms_fsmModel = new FsmModel("GTPNGPlugin", states[0]);
        }

        /// <summary>
        /// Does nothing itself; the state model is static and already built by the static
        /// constructor.
        /// </summary>
        protected GTPNGPlugin()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Pool plug-in instance on the same node and same L2/L3 port.
        /// </summary>
        public IpV4V6Plugin IpPlugin
        {
            // Yields null when there is no parent or the parent is not an IpV4V6Plugin, because
            // "as" does not throw.
            get { return GetParent() as IpV4V6Plugin; }
        }

        /// <summary>
        /// Pool MAC plug-in instance on the same node and same port.
        /// </summary>
        public L2EthernetPlugin MacPlugin
        {
            // Null when L2Plugin is missing or is not an L2EthernetPlugin.
            get { return L2Plugin as L2EthernetPlugin; }
        }

        /// <summary>
        /// PortGroup Port descriptions list
        /// </summary>
        public ArrayList PortDescriptions
        {
            get
            {
                // With no port group, a fresh empty list is returned instead of null, so callers
                // can enumerate the result without a null check.
                if (PortGroup == null)
                    return new ArrayList();
                else
                    return PortGroup.GetPortDescriptions(true);
            }
        }

        #endregion

        #region Protocol Actions

        /// <summary>
        /// Each stub matches the transition action signature (target, job); if the target is not a
        /// GTPNGPlugin, the "as" cast gives null and the call throws NullReferenceException.
        /// </summary>
        private static void OnLicenseCheck(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnLicenseCheck(i_job);
        }

        private static void OnDeconfigure(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnDeconfigure(i_job);
        }

        private static void OnLoadPorts(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnLoadPorts(i_job);
        }

        private static void OnUnloadPorts(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnUnloadPorts(i_job);
        }

        private static void OnInitializePorts(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnInitializePorts(i_job);
        }

        private static void OnDeinitializePorts(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnDeinitializePorts(i_job);
        }

        private static void OnStartPlugin(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnStartPlugin(i_job);
        }

        private static void OnStopPlugin(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnStopPlugin(i_job);
        }

        private static void OnStartNegotiation(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnStartNegotiation(i_job);
        }

        private static void OnNegotiationCancel(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnNegotiationCancel(i_job);
        }

        private static void OnStopNegotiation(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnStopNegotiation(i_job);
        }


        private static void OnActivate(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnActivate(i_job);
        }

        private static void OnDeactivate(object i_target, FsmJob i_job)
        {
            (i_target as GTPNGPlugin).OnDeactivate(i_job);
        }
        #endregion

        #region ActionHandlers
        /// <summary>
        /// Protected plug-in methods, you can override non-private ones (generated code)
        /// </summary>
        ///
        protected virtual void OnLicenseCheck(FsmJob i_job)
        {
        }

        protected virtual void OnDeconfigure(FsmJob i_job)
        {
        }


        /// <summary>
        /// Default handlers are empty, so a transition routed here completes with no work unless a
        /// derived class overrides it.
        /// </summary>
        protected virtual void OnLoadPorts(FsmJob i_job)
        {
        }

        protected virtual void OnUnloadPorts(FsmJob i_job)
        {
        }

        protected virtual void OnInitializePorts(FsmJob i_job)
        {
        }

        protected virtual void OnDeinitializePorts(FsmJob i_job)
        {
        }

        protected virtual void OnStartPlugin(FsmJob i_job)
        {
        }

        protected virtual void OnStopPlugin(FsmJob i_job)
        {
        }

        protected virtual void OnStartNegotiation(FsmJob i_job)
        {
        }

        protected virtual void OnNegotiationCancel(FsmJob i_job)
        {
        }

        protected virtual void OnStopNegotiation(FsmJob i_job)
        {
        }

        protected virtual void OnActivate(FsmJob i_job)
        {
        }

        protected virtual void OnDeactivate(FsmJob i_job)
        {
        }


        #endregion

        #region GTPNGPluginSkeleton members
        /// <summary>
        /// Returns the application license required by this plug-in.
        /// </summary>
        public override PortGroupSkeleton.LicenseInfoList GetRequiredLicenses()
        {
            // Always returns a list with exactly one license entry.
            PortGroupSkeleton.LicenseInfoList licenses = new PortGroupSkeleton.LicenseInfoList();
            // GetType() gives the runtime type, so the lookup uses the concrete derived plug-in's
            // info, not this base class.
            StackPluginInfo pluginInfo = StackPluginInfo.GetInfo(GetType());
            PortGroupSkeleton.LicenseInfo licenseInfo = new PortGroupSkeleton.LicenseInfo();
            licenseInfo.license = pluginInfo.AppLicense;
            // The description is the plug-in instance's name field.
            licenseInfo.description = name;
            licenses.Add(licenseInfo);
            return licenses;
        }
        #endregion

        #region helpers

        /// <summary>
        /// The empty-list check runs first, so an empty list reports "no ranges defined" rather
        /// than "none enabled".
        /// </summary>
        protected static void HasAtLeastOneEnabledRange(PropertyObjectList rangeList, string rangeName)
        {
            if (rangeList.Count == 0)
            {
                throw new ValidationException("No " + rangeName + " ranges were defined. Please add at least one " + rangeName + " range.");
            }

            bool atLeastOneEnabled = false;
            foreach (var rangeObj in rangeList)
            {
                // Elements that are not RangeBase are skipped and never count as enabled.
                var range = rangeObj as RangeBase;
                // The loop stops at the first enabled range; one is enough to pass.
                if (range != null && range.enabled)
                {
                    atLeastOneEnabled = true;
                    break;
                }
            }
            if (!atLeastOneEnabled)
            {
                throw new ValidationException("No " + rangeName + " ranges are enabled. Please enable at least one " + rangeName + " range.");
            }
        }

        /// <summary>
        /// Implementation of range-based interface distribution.
        /// </summary>
        /// <param name="range"> The range property object </param>
        /// <param name="portCount"> Number of ports distribute to... </param>
        /// <returns> PortSubrangeList object. </returns>
        protected static PortSubrangeList GetRangeDistribution(RangeBase range, int portCount)
        {
            // Each port must get at least one interface. A portCount of zero passes this check but
            // then throws DivideByZeroException at the division below.
            if (portCount > range.Count)
            {
                var error = string.Format("Cannot distribute {0} interface(s) on {1} ports for {2}.", range.Count,
                    portCount, range.name);
                throw new ValidationException(error);
            }
            PortSubrangeList result = new PortSubrangeList();

            int localIndex = 0; // Remains 0 when all ports have same interface count
            // Example: 10 interfaces on 3 ports gives localIfCount 3 and remainder 1. Port 0 gets
            // 4 starting at 0, port 1 gets 3 starting at 4, and port 2 gets 3 starting at 7,
            // covering all 10.
            int localIfCount = range.Count / portCount;
            int remainder = range.Count % portCount;
            for (int i = 0; i < portCount; i++)
            {
                // The first "remainder" ports take one extra interface, so port counts differ by
                // at most one and add up to range.Count.
                int portIfCount = i < remainder ? localIfCount + 1 : localIfCount;
                // Each subrange records the port index, the starting offset inside the range, and
                // how many interfaces that port takes.
                result.Add(new PortSubrange(i, localIndex, portIfCount));
                // The offset advances by this port's count, so subranges are contiguous and do not
                // overlap.
                localIndex += portIfCount;
            }
            return result;
        }

        protected void checkDist(PluginStatPublisherDefs.ConfigInfo config)
        {
            // Rejects a distribution that left this config with no interfaces.
            if (config.interfaces.Count == 0)
            {
                throw new ValidationException("No interfaces. Please check the distribution");
            }
        }

        public object InvokeEGTPMethod(LayerPlugin egtpPlugin, String method)
        {
            // Calls the named method through reflection with no arguments and returns its result,
            // which is null for a void method; a name with no matching method makes InvokeMember
            // throw.
            return egtpPlugin.GetType().InvokeMember(method, BindingFlags.InvokeMethod, null, egtpPlugin, null);
        }
        #endregion
        }
}
