/*
 * Holds the schema metadata, remote method table and one observable string property for
 * GTPNGPlugin. The static constructor copies the base provider's method table and builds the
 * property metadata and schema once; every instance shares them through schema and _MetadataMap.
 * Each instance owns a PropertyString for impairConfig, whose setter raises change events and
 * which is released in Dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using SystemException = Ixlevik.RpFramework.Server.Core.SystemException;

namespace Ixlevik.Valdelin.StackManager
{
   public abstract class GTPNGPluginSkeleton : IpDynamicProvider
   {
      public static readonly SchemaNode ms_metaSchema;

      public static readonly ReadOnlyDictionary<string, PropertyMetadata>
         ms_propertyMetadataMap;

      protected static readonly Hashtable ms_Methods = null;

      protected PropertyString m_impairConfig;

      static GTPNGPluginSkeleton()
      {
         // Cloning gives this class its own table, so changes to it leave the base provider's
         // table as is.
         ms_Methods = (Hashtable) IpDynamicProviderSkeleton.ms_Methods.Clone();

         ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof (GTPNGPluginSkeleton));
         ms_metaSchema = new SchemaNode(typeof (GTPNGPlugin), ms_propertyMetadataMap);
      }

      public GTPNGPluginSkeleton()
      {
         m_impairConfig = new PropertyString(this, "impairConfig");
      }

      /// <summary>
      /// The property is disposed only on explicit disposal; base disposal runs in finally even if
      /// that throws.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         try
         {
            if (disposing)
            {
               m_impairConfig.Dispose();
            }
         }
         finally
         {
            base.Dispose(disposing);
         }
      }

      public override SchemaNode schema
      {
         get { return ms_metaSchema; }
      }

      public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
      {
         get { return ms_propertyMetadataMap; }
      }

      public event ValueChangeHandler EventImpairConfigChanging;

      public event ValueChangeHandler EventImpairConfigChanged;

      [Synchronized]
      [RuntimeOnly]
      [Description("Impairment config received from sm_egtp. Received on OnValidate")]
      [SerializableProperty]
      public string impairConfig
      {
         get
         {
            InitOnce();
            return m_impairConfig.Value;
         }

         set
         {
            InitOnce();
            object oldVal = m_impairConfig.Value;

            // Setting an equal value returns early, so no event fires and the stored value is not
            // rewritten.
            if (Equals(oldVal, value))
            {
               return;
            }

            // Changing fires synchronously before the store and is skipped when the current
            // context disables events. Changed fires after the store through ProcessEvent, with no
            // DisableEvents check here. Both events carry the old and new value.
            if (EventImpairConfigChanging != null && !ExecContext.CurrentContext.DisableEvents)
            {
               EventImpairConfigChanging(this, new ValueChangeEvent(m_impairConfig.Name, oldVal, value));
            }

            m_impairConfig.Value = value;

            if (EventImpairConfigChanged != null)
            {
               ExecContext.CurrentContext.ProcessEvent(EventImpairConfigChanged,
                                                       this,
                                                       new ValueChangeEvent(
                                                          m_impairConfig.Name, oldVal, value));
            }
         }
      }

      /// <summary>
      /// Looks up the fingerprint in the cloned table; Hashtable returns null for an unknown key,
      /// so the result is then null.
      /// </summary>
      public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
      {
         return (XRemoteMethod) GTPNGPluginSkeleton.ms_Methods[i_fingerprint];
      }

      public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
      {
         return (XRemoteMethod) GTPNGPluginSkeleton.ms_Methods[i_fingerprint];
      }

      public override bool EventMatcher(IRequest i_context)
      {
         return base.EventMatcher(i_context);
      }


      /// <summary>
      /// Builds a new ClassInfo on each read, with an empty tag list and the base provider's class
      /// info as parent.
      /// </summary>
      public static Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo
      {
         get
         {
            ArrayList tags = new ArrayList();

            return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo(
               IpDynamicProviderSkeleton._classInfo,
               typeof (GTPNGPlugin),
               1,
               false,
               tags, "");
         }
      }
   }
}
