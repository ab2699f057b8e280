/*
 * Supplies the class-wide metadata for GTPNGUEPlugin: a remote-method table, property metadata and
 * a schema node, all built once in the static constructor and returned by the instance overrides.
 * The method table starts as a copy of LayerPluginSkeleton's, so entries added for this class
 * leave the base table unchanged.
 */
using System.Collections;
using Ixlevik.RpFramework.Server.Framework;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.StackManager.Fsm;
using Ixlevik.Valdelin.ChassisManager;


using IxLog = Ixlevik.Valdelin.StackManager.Logger;
using PluginInvoker = Ixlevik.Valdelin.PluginInvoker;

namespace Ixlevik.Valdelin.StackManager
{
    #region Skeleton

   public abstract class GTPNGUEPluginSkeleton:LayerPlugin
   {
      static GTPNGUEPluginSkeleton()
      {
         // Runs after the null field initializer of ms_Methods, so this copy is the value that
         // stays.
         ms_Methods = (Hashtable)LayerPluginSkeleton.ms_Methods.Clone();
         ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGUEPluginSkeleton));
         // Built after the metadata map because the schema node takes that map.
         ms_metaSchema = new SchemaNode(typeof(GTPNGUEPlugin), ms_propertyMetadataMap);
      }

      public GTPNGUEPluginSkeleton()
      {
      }

#pragma warning disable 618 // This explicit overriding of SchemaObject properties simplifies stub templates

      #region MetaSchema

      // SchemaNode Singleton object
      public static readonly SchemaNode ms_metaSchema;

      public override SchemaNode schema { get { return ms_metaSchema; } }

      public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

      public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { get { return ms_propertyMetadataMap; } }

      #endregion

      #region Dispatching

      protected static readonly Hashtable ms_Methods = null;

      public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
      {
         // An unknown fingerprint gives null from the Hashtable, and the cast lets null through.
         return (XRemoteMethod)ms_Methods[i_fingerprint];
      }

      public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
      {
         return (XRemoteMethod)ms_Methods[i_fingerprint];
      }

      #endregion

       #region EventMatcher

      public override bool EventMatcher(IRequest i_context)
      {
         return base.EventMatcher( i_context );
      }

      #endregion

      #region classInfo

      public new static ClassInfo _classInfo
      {
         get
         {
            ArrayList aReferences = new ArrayList();
            // A new ClassInfo and an empty reference list are built on every read, chained to the
            // layer base's class info.
            return new ClassInfo((LayerPluginSkeleton._classInfo), typeof(GTPNGUEPlugin), 1, false, aReferences, "");
         }
      }
      #endregion

#pragma warning restore 618 // This explicit overriding of SchemaObject properties simplifies stub templates

   }

    #endregion // Skeleton
}
