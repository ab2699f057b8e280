/*
 * Adds a User Equipment layer beneath a parent stack plugin: the static constructor registers the
 * type with SMSession, and both left-peer lookup and port-group retrieval go straight to the
 * parent held in m_parent. The parent is given to the constructor or set later through Parent.
 */
using System.Collections.Generic;
using Ixlevik.RpFramework.Server.Framework;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.StackManager.Fsm;
using Ixlevik.Valdelin.ChassisManager;


using IxLog = Ixlevik.Valdelin.StackManager.Logger;
using PluginInvoker = Ixlevik.Valdelin.PluginInvoker;

namespace Ixlevik.Valdelin.StackManager
{
   #region Plugin Class

   [UseBaseStyles(new string[] { "IpV4V6Plugin" })]
   [PluginName("User Equipment")]
   [PluginApplications(eApplications.L3VPN_READY)]
   [IsInternal("true")]
   [PluginCategory("Ip")]
   class GTPNGUEPlugin : GTPNGUEPluginSkeleton
   {
      #region ValdelinPlugin Metadata and Constructor

      static GTPNGUEPlugin()
      {
         SMSession.RegisterPlugin(typeof(GTPNGUEPlugin));
      }

      public static bool StaticInitOnce = false;

      /// <summary>
      /// Constructor.
      /// </summary>
      public GTPNGUEPlugin()
      {
      }

      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="i_parent">Plugin parent.</param>
      public GTPNGUEPlugin(StackPlugin i_parent)
         : this()
      {
         m_parent = i_parent;
      }

      #endregion

      private StackPlugin m_parent;
      public StackPlugin Parent
      {
         get { return m_parent; }
         set { m_parent = value; }
      }


      public override List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional)
      {
         // The parent is reported as the sole left peer, in a new list on each call.
         return new List<IFsmLayer> { m_parent };
      }

      public override void GetPortGroup(out PortGroup o_pg)
      {
         // Parent must be set first; the port group is entirely the parent's.
         Parent.GetPortGroup(out o_pg);
      }
   }

   #endregion // Plugin Class
}
