/*
 * Holds the configuration of a GGSN address range as framework property wrappers: an IP range
 * name, echo request settings and restart counter settings, plus an abstract ipRange left to
 * subclasses. The static constructor runs once per type: it copies the parent's remote method
 * table, then builds the property metadata map and the schema node from it. Every property
 * accessor calls InitOnce before touching its wrapper. Every setter ignores values equal to the
 * stored one, raises its Changing event directly, stores the value, and then passes its Changed
 * event to the current ExecContext. Dispose releases all eight wrappers before the base class
 * disposes.
 */
using System;
using System.ComponentModel;
using System.Collections;
using Metaschema = Ixlevik.RpFramework.Metaschema;
using PackageManager = Ixlevik.RpFramework.Server.Core.PackageManager;
using RPSDK = Ixlevik.RpFramework.Server.Core;

using StackManagerSDK = Ixlevik.Valdelin.StackManager;
namespace Ixlevik.Valdelin.StackManager
{
   public abstract class GTPNGGGSNRangeSkeleton : GTPNGRange
   {
      /// <summary>
      /// Built once by the static constructor and returned by the schema override, so every
      /// instance shares one schema node; the new modifier hides the parent's field of the same
      /// name.
      /// </summary>
      public new static readonly Metaschema.SchemaNode      ms_metaSchema;
      /// <summary>
      /// Built from this skeleton's own type, so it holds the metadata of the properties declared
      /// here; the schema node below is created from it.
      /// </summary>
      public new static readonly Metaschema.ReadOnlyDictionary<string, Metaschema.PropertyMetadata> ms_propertyMetadataMap;
      /// <summary>
      /// The null initializer is overwritten by the static constructor, which may assign a static
      /// readonly field.
      /// </summary>
      protected new static readonly Hashtable       ms_Methods = null;

      /// <summary>
      /// Each wrapper is created in the instance constructor with this object as owner and a name
      /// string; that name is later read back as Name when building ValueChangeEvent arguments.
      /// </summary>
      protected RPSDK.PropertyString m_ipRangeName;
      protected RPSDK.PropertyBool m_echoRequest;
      protected RPSDK.PropertyInt m_echoInterval;
      protected RPSDK.PropertyInt m_echoRequestTimeout;
      protected RPSDK.PropertyInt m_echoRequestRetries;
      protected RPSDK.PropertyInt m_restartCounter;
      protected RPSDK.PropertyInt m_restartValue;
      protected RPSDK.PropertyInt m_restartSeed;

      /// <summary>
      /// Order matters: the metadata map must exist before the SchemaNode that is built from it.
      /// </summary>
      static GTPNGGGSNRangeSkeleton()
      {
         // Hashtable.Clone makes a shallow copy, so methods added to this table do not appear in
         // the parent's table, but the XRemoteMethod entries themselves are shared.
         ms_Methods = (Hashtable)GTPNGRangeSkeleton.ms_Methods.Clone();
         ms_propertyMetadataMap = Metaschema.PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGGGSNRangeSkeleton));
         ms_metaSchema = new Metaschema.SchemaNode(typeof(StackManagerSDK.GTPNGGGSNRange), ms_propertyMetadataMap);      }

      /// <summary>
      /// Each name string matches its C# property name, so events carry the same names the schema
      /// shows.
      /// </summary>
      public GTPNGGGSNRangeSkeleton()
      {
         m_ipRangeName = new RPSDK.PropertyString(this, "ipRangeName");
         m_echoRequest = new RPSDK.PropertyBool(this, "echoRequest");
         m_echoInterval = new RPSDK.PropertyInt(this, "echoInterval");
         m_echoRequestTimeout = new RPSDK.PropertyInt(this, "echoRequestTimeout");
         m_echoRequestRetries = new RPSDK.PropertyInt(this, "echoRequestRetries");
         m_restartCounter = new RPSDK.PropertyInt(this, "restartCounter");
         m_restartValue = new RPSDK.PropertyInt(this, "restartValue");
         m_restartSeed = new RPSDK.PropertyInt(this, "restartSeed");
      }

      /// <summary>
      /// Changing events are invoked synchronously before the new value is stored; Changed events
      /// go through ExecContext.ProcessEvent after it is stored.
      /// </summary>
      public event RPSDK.ValueChangeHandler EventIpRangeNameChanging;
      public event RPSDK.ValueChangeHandler EventIpRangeNameChanged;
      public event RPSDK.ValueChangeHandler EventEchoRequestChanging;
      public event RPSDK.ValueChangeHandler EventEchoRequestChanged;
      public event RPSDK.ValueChangeHandler EventEchoIntervalChanging;
      public event RPSDK.ValueChangeHandler EventEchoIntervalChanged;
      public event RPSDK.ValueChangeHandler EventEchoRequestTimeoutChanging;
      public event RPSDK.ValueChangeHandler EventEchoRequestTimeoutChanged;
      public event RPSDK.ValueChangeHandler EventEchoRequestRetriesChanging;
      public event RPSDK.ValueChangeHandler EventEchoRequestRetriesChanged;
      public event RPSDK.ValueChangeHandler EventRestartCounterChanging;
      public event RPSDK.ValueChangeHandler EventRestartCounterChanged;
      public event RPSDK.ValueChangeHandler EventRestartValueChanging;
      public event RPSDK.ValueChangeHandler EventRestartValueChanged;
      public event RPSDK.ValueChangeHandler EventRestartSeedChanging;
      public event RPSDK.ValueChangeHandler EventRestartSeedChanged;

      /// <summary>
      /// The wrappers are disposed only when disposing is true, that is, on an explicit Dispose and
      /// not from a finalizer.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         try
         {
            if (disposing)
            {
               m_ipRangeName.Dispose();
               m_echoRequest.Dispose();
               m_echoInterval.Dispose();
               m_echoRequestTimeout.Dispose();
               m_echoRequestRetries.Dispose();
               m_restartCounter.Dispose();
               m_restartValue.Dispose();
               m_restartSeed.Dispose();
            }
         }
         finally
         {
            // Placed in finally so the base class still disposes even if one of the wrapper
            // Dispose calls throws.
            base.Dispose(disposing);
         }
      }

      #region Properties

      /// <summary>Metaschema representation of this type.</summary>
      public override Metaschema.SchemaNode schema
      {
         get
         {
            return ms_metaSchema;
         }
      }

      /// <summary>Internal representation of metaschema representation of this type.</summary>
      public override Metaschema.ReadOnlyDictionary<string, Metaschema.PropertyMetadata> _MetadataMap
      {
         get
         {
            return ms_propertyMetadataMap;
         }
      }

      /// <summary>IP range name</summary>
      [Metaschema.SerializableProperty]
      [Metaschema.Help("IP Range Name")]
      public string ipRangeName
      {
         get
         {
            // Runs before the wrapper is read, so a value is never read before the object's
            // one-time initialisation.
            InitOnce();
            return m_ipRangeName.Value;
         }
         set
         {
            InitOnce();
            // The old value is boxed to object so that it can be compared and carried in the event
            // arguments.
            object oldValue = m_ipRangeName.Value;
            // Object.Equals compares by value and treats two nulls as equal, so assigning "a" when
            // "a" is already stored, or null over null, returns here and raises no events.
            if (Object.Equals(oldValue, value))
               return;
            // Skipped when the current context disables events; a handler that throws stops the
            // setter before the assignment, leaving the old value in place.
            if (EventIpRangeNameChanging != null && !RPSDK.ExecContext.CurrentContext.DisableEvents)
               EventIpRangeNameChanging(this, new RPSDK.ValueChangeEvent(m_ipRangeName.Name, oldValue, value));
            // A handler of the Changing event still reads the old value through the getter,
            // because the value is only stored here.
            m_ipRangeName.Value = value;
            // Unlike Changing, this check does not test DisableEvents; the event, the sender and
            // the arguments are handed to ProcessEvent, which decides how to deliver them.
            if (EventIpRangeNameChanged != null)
               RPSDK.ExecContext.CurrentContext.ProcessEvent(EventIpRangeNameChanged, this, new RPSDK.ValueChangeEvent(m_ipRangeName.Name, oldValue, value));
         }
      }
      
      
            
      /// <summary>Address Range</summary>
      [Metaschema.RuntimeOnlyAttribute]
      [Metaschema.SerializableProperty]
      public abstract IpV4V6Range ipRange
      {
         // No storage is declared here for the address range; a subclass supplies both accessors.
         get;
         set;
      }
      
      /// <summary>Set to true to send Echo Request.</summary>
      [Metaschema.HelpAttribute("Set to true to send Echo Request")]
      [Metaschema.DefaultValueAttribute(true)]
      [Metaschema.SerializableProperty]
      public bool echoRequest
      {
         get
         {
            InitOnce();
            return m_echoRequest.Value;
         }
         set
         {
            InitOnce();
            object oldValue = m_echoRequest.Value;
            // The boxed old bool and the new bool compare equal by value, so setting true over
            // true returns early.
            if (Object.Equals(oldValue, value))
               return;
            if (EventEchoRequestChanging != null && !RPSDK.ExecContext.CurrentContext.DisableEvents)
               EventEchoRequestChanging(this, new RPSDK.ValueChangeEvent(m_echoRequest.Name, oldValue, value));
            // As with every setter here, Changing has already run and may have thrown before this
            // point.
            m_echoRequest.Value = value;
            if (EventEchoRequestChanged != null)
               RPSDK.ExecContext.CurrentContext.ProcessEvent(EventEchoRequestChanged, this, new RPSDK.ValueChangeEvent(m_echoRequest.Name, oldValue, value));
         }
      }

      /// <summary>The interval between the sending of two successive Echo Request messages (seconds).</summary>
      [Metaschema.SerializableProperty]
      [Metaschema.HelpAttribute("Echo Request sending period (seconds)")]
      [Metaschema.ValidationMinMaxAttribute(60, long.MaxValue)]
      [Metaschema.DefaultValueAttribute(60L)]
      public long echoInterval
      {
         get
         {
            InitOnce();
            return m_echoInterval.Value;
         }
         set
         {
            InitOnce();
            object oldValue = m_echoInterval.Value;
            // An unchanged interval, for example 60 set over 60, returns here without raising
            // either event.
            if (Object.Equals(oldValue, value))
               return;
            if (EventEchoIntervalChanging != null && !RPSDK.ExecContext.CurrentContext.DisableEvents)
               EventEchoIntervalChanging(this, new RPSDK.ValueChangeEvent(m_echoInterval.Name, oldValue, value));
            m_echoInterval.Value = value;
            if (EventEchoIntervalChanged != null)
               RPSDK.ExecContext.CurrentContext.ProcessEvent(EventEchoIntervalChanged, this, new RPSDK.ValueChangeEvent(m_echoInterval.Name, oldValue, value));
         }
      }

      /// <summary>Number of seconds to wait for an Echo Response message from the remote endpoint, in response to an Echo Request.</summary>
      [Metaschema.HelpAttribute("Number of seconds to wait for an Echo Response message from the remote endpoint, in response to an Echo Request.")]
      [Metaschema.ValidationMinMaxAttribute(1, 120)]
      [Metaschema.SerializableProperty]
      [Metaschema.DefaultValueAttribute(3L)]
      public long echoRequestTimeout
      {
         get
         {
            InitOnce();
            return m_echoRequestTimeout.Value;
         }
         set
         {
            InitOnce();
            object oldValue = m_echoRequestTimeout.Value;
            if (Object.Equals(oldValue, value))
               return;
            if (EventEchoRequestTimeoutChanging != null && !RPSDK.ExecContext.CurrentContext.DisableEvents)
               EventEchoRequestTimeoutChanging(this, new RPSDK.ValueChangeEvent(m_echoRequestTimeout.Name, oldValue, value));
            m_echoRequestTimeout.Value = value;
            if (EventEchoRequestTimeoutChanged != null)
               RPSDK.ExecContext.CurrentContext.ProcessEvent(EventEchoRequestTimeoutChanged, this, new RPSDK.ValueChangeEvent(m_echoRequestTimeout.Name, oldValue, value));
         }
      }

      /// <summary>Maximum number of Echo Request re-transmissions that will be permitted when no Echo Response has been received.</summary>
      [Metaschema.DefaultValueAttribute(5L)]
      [Metaschema.SerializableProperty]
      [Metaschema.ValidationMinMaxAttribute(0, 100)]
      [Metaschema.HelpAttribute("Maximum number of Echo Request re-transmissions that will be permitted when no Echo Response has been received.")]
      public long echoRequestRetries
      {
         get
         {
            InitOnce();
            return m_echoRequestRetries.Value;
         }
         set
         {
            InitOnce();
            object oldValue = m_echoRequestRetries.Value;
            if (Object.Equals(oldValue, value))
               return;
            if (EventEchoRequestRetriesChanging != null && !RPSDK.ExecContext.CurrentContext.DisableEvents)
               EventEchoRequestRetriesChanging(this, new RPSDK.ValueChangeEvent(m_echoRequestRetries.Name, oldValue, value));
            m_echoRequestRetries.Value = value;
            if (EventEchoRequestRetriesChanged != null)
               RPSDK.ExecContext.CurrentContext.ProcessEvent(EventEchoRequestRetriesChanged, this, new RPSDK.ValueChangeEvent(m_echoRequestRetries.Name, oldValue, value));
         }
      }

      /// <summary>Indicates 'Recovery (Restart Counter)' Option.</summary>
      [Metaschema.HelpAttribute("Recovery (Restart Counter) Option")]
      [Metaschema.SerializableProperty]
      [Metaschema.DefaultValueAttribute(0L)]
      [Metaschema.ChoicesAttribute(false, new object[] {"Custom", 0, "", "Random", 1, ""})]
      [Description("Recovery (Restart Counter) Option")]
      public long restartCounter
      {
         get
         {
            InitOnce();
            return m_restartCounter.Value;
         }
         set
         {
            InitOnce();
            object oldValue = m_restartCounter.Value;
            // A choice value is compared like any other long; setting 1 over 1 raises no events.
            if (Object.Equals(oldValue, value))
               return;
            if (EventRestartCounterChanging != null && !RPSDK.ExecContext.CurrentContext.DisableEvents)
               EventRestartCounterChanging(this, new RPSDK.ValueChangeEvent(m_restartCounter.Name, oldValue, value));
            m_restartCounter.Value = value;
            if (EventRestartCounterChanged != null)
               RPSDK.ExecContext.CurrentContext.ProcessEvent(EventRestartCounterChanged, this, new RPSDK.ValueChangeEvent(m_restartCounter.Name, oldValue, value));
         }
      }

      /// <summary>Custom Value for GTP-C Requests' Recovery (Restart Counter).</summary>
      [Metaschema.DefaultValueAttribute(1L)]
      [Metaschema.SerializableProperty]
      [Metaschema.ValidationMinMaxAttribute(0, 255)]
      [Description("Restart Counter Custom Value")]
      public long restartValue
      {
         get
         {
            InitOnce();
            return m_restartValue.Value;
         }
         set
         {
            InitOnce();
            object oldValue = m_restartValue.Value;
            if (Object.Equals(oldValue, value))
               return;
            if (EventRestartValueChanging != null && !RPSDK.ExecContext.CurrentContext.DisableEvents)
               EventRestartValueChanging(this, new RPSDK.ValueChangeEvent(m_restartValue.Name, oldValue, value));
            m_restartValue.Value = value;
            if (EventRestartValueChanged != null)
               RPSDK.ExecContext.CurrentContext.ProcessEvent(EventRestartValueChanged, this, new RPSDK.ValueChangeEvent(m_restartValue.Name, oldValue, value));
         }
      }

      /// <summary>Seed Value for GTP-C Requests' Recovery (Restart Counter).</summary>
      [Metaschema.ValidationMinMaxAttribute(1, long.MaxValue)]
      [Metaschema.SerializableProperty]
      [Metaschema.DefaultValueAttribute(1L)]
      [Description("Restart Counter Seed")]
      public long restartSeed
      {
         get
         {
            InitOnce();
            return m_restartSeed.Value;
         }
         set
         {
            InitOnce();
            object oldValue = m_restartSeed.Value;
            if (Object.Equals(oldValue, value))
               return;
            if (EventRestartSeedChanging != null && !RPSDK.ExecContext.CurrentContext.DisableEvents)
               EventRestartSeedChanging(this, new RPSDK.ValueChangeEvent(m_restartSeed.Name, oldValue, value));
            m_restartSeed.Value = value;
            if (EventRestartSeedChanged != null)
               RPSDK.ExecContext.CurrentContext.ProcessEvent(EventRestartSeedChanged, this, new RPSDK.ValueChangeEvent(m_restartSeed.Name, oldValue, value));
         }
      }
      #endregion

      #region Methods
      
      /// <summary>
      /// Looks up a remote method by fingerprint in this class's cloned table; the Hashtable
      /// indexer returns null for an unknown key, and casting null yields null, so callers receive
      /// null rather than an exception.
      /// </summary>
      public static new RPSDK.XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
      {
         return (RPSDK.XRemoteMethod)ms_Methods[i_fingerprint];
      }

      /// <summary>
      /// Reads the same static table as GetRemoteMethodStatic, so lookups through an instance and
      /// through the type agree.
      /// </summary>
      public override RPSDK.XRemoteMethod GetRemoteMethod(string i_fingerprint)
      {
         return (RPSDK.XRemoteMethod)ms_Methods[i_fingerprint];
      }


      /// <summary>Custom event matcher</summary>
      public override bool EventMatcher(RPSDK.IRequest i_context)
      {
         return base.EventMatcher(i_context);
      }

      #endregion

      #region Class Info
      /// <summary>
      /// The getter builds a new ClassInfo on every access and chains it to the parent skeleton's
      /// ClassInfo together with the GTPNGGGSNRange type.
      /// </summary>
      public new static PackageManager.ClassInfo _classInfo
      {
         get
         {
            // The extensions list is always empty here.
            ArrayList extensions = new ArrayList();            return new PackageManager.ClassInfo(GTPNGRangeSkeleton._classInfo, typeof(StackManagerSDK.GTPNGGGSNRange), 1, false, extensions, "");
         }
      }
      #endregion
   }
}
