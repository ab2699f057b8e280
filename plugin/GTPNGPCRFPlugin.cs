/*
 * Defines an internal PCRF layer plugin that takes its single left peer and its port group from a
 * parent stack plugin. The static constructor registers the type with the session.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using GTPNG.Common;

using Ixlevik.Valdelin.ChassisManager;

using Ixlevik.Valdelin.StackManager.QoS;
using Ixlevik.Valdelin.StackManager.Link;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.StackManager.VxLAN;
using Ixlevik.Valdelin.StackManager.Fsm;

using Ixlevik.RpFramework.XTypes;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Client.Core;
using Ixlevik.RpFramework.Runtime;
using Ixlevik.RpFramework.Helpers;

namespace Ixlevik.Valdelin.StackManager
{
    [PluginCategoryAttribute("Ip")]
    [IsInternalAttribute("true")]
    [PluginApplicationsAttribute(eApplications.Internal)]
    [PluginNameAttribute("PCRF")]
    [UseBaseStylesAttribute(new string[] { "IpV4V6Plugin", })]
    internal class GTPNGPCRFPlugin : GTPNGPCRFPluginSkeleton
    {
        public static bool StaticInitOnce;

        private StackPlugin m_parent;
        public StackPlugin Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                m_parent = value;
            }
        }

        static GTPNGPCRFPlugin()
        {
            SMSession.RegisterPlugin(typeof(GTPNGPCRFPlugin));
        }

        public GTPNGPCRFPlugin() : base()
        {

        }
        // This is the constructor that sets the parent; the parameterless one leaves it null until
        // Parent is assigned.
        public GTPNGPCRFPlugin(StackPlugin i_parent) : this()
        {
            m_parent = i_parent;
        }
        public override List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional)
        {
            // The parent is the only left peer, whatever the batch or the condition flag.
            List<IFsmLayer> leftPeers = new List<IFsmLayer>();
            leftPeers.Add(m_parent);
            return leftPeers;
        }

        public override void GetPortGroup(out PortGroup o_pg)
        {
            // The port group comes straight from the parent, so Parent must be set before this
            // call.
            Parent.GetPortGroup(out o_pg);
        }
    }
    
}
