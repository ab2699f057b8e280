/*
 * Gives the RNC layer plug-in its server metadata and ties it to a parent stack plug-in. The
 * skeleton's static constructor builds the remote-method table, property metadata and schema once
 * per type, and every instance returns those shared objects. The plug-in registers its type with
 * SMSession on first use and takes its left peer and port group from its parent.
 */
using System.Collections;
using System.Collections.Generic;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.Valdelin.StackManager.Fsm;

namespace Ixlevik.Valdelin.StackManager
{
   #region Skeleton

   public abstract class GTPNGRNCPluginSkeleton : LayerPlugin
   {
      static GTPNGRNCPluginSkeleton()
      {
         // Clone gives this class its own table, starting from the base's entries, so changing
         // this table leaves the base table as it was.
         ms_Methods = (Hashtable)LayerPluginSkeleton.ms_Methods.Clone();
         ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGRNCPluginSkeleton));
         ms_metaSchema = new SchemaNode(typeof(GTPNGRNCPlugin), ms_propertyMetadataMap);
      }

      public static readonly SchemaNode ms_metaSchema;
      public override SchemaNode schema { get { return ms_metaSchema; } }
      public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
      public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { get { return ms_propertyMetadataMap; } }

      protected static readonly Hashtable ms_Methods = null;

      public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
      {
         // A fingerprint that the table lacks gives null, because the Hashtable indexer returns
         // null for a missing key.
         return (XRemoteMethod)ms_Methods[i_fingerprint];
      }

      public new static ClassInfo _classInfo
      {
         get { return new ClassInfo(LayerPluginSkeleton._classInfo, typeof(GTPNGRNCPlugin), 1, false, new ArrayList(), ""); }
      }
   }

   #endregion // Skeleton

   #region Plugin Class

   /// <summary>
   /// The RNC side of the SGSN plug-in: an internal layer whose left peer and port group are those
   /// of the SGSN plug-in that created it.
   /// </summary>
   [UseBaseStyles(new string[] { "IpV4V6Plugin" })]
   [PluginName("Radio Network Controller")]
   [PluginApplications(eApplications.L3VPN_READY)]
   [IsInternal("true")]
   [PluginCategory("Ip")]
   public class GTPNGRNCPlugin : GTPNGRNCPluginSkeleton
   {
      static GTPNGRNCPlugin()
      {
         SMSession.RegisterPlugin(typeof(GTPNGRNCPlugin));
      }

      public static bool StaticInitOnce = false;

      public GTPNGRNCPlugin()
      {
      }

      public GTPNGRNCPlugin(StackPlugin i_parent)
         : this()
      {
         m_parent = i_parent;
      }

      private StackPlugin m_parent;
      public StackPlugin Parent
      {
         get { return m_parent; }
         set { m_parent = value; }
      }

      public override List<IFsmLayer> GetLeftPeers(FsmBatch i_batch, bool i_conditional)
      {
         // The parent is the only left peer. If no parent is set, the list holds one null.
         return new List<IFsmLayer> { m_parent };
      }

      public override void GetPortGroup(out PortGroup o_pg)
      {
         // Parent must be set, by the one-argument constructor or by the setter, before this call;
         // otherwise it throws NullReferenceException.
         Parent.GetPortGroup(out o_pg);
      }
   }

   #endregion // Plugin Class
}
