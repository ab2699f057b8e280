/*
 * Declares the schema-backed properties of the GGSN session data and the bare base of the PCRF
 * plugin. Each public property wraps a framework property holder created in the constructor.
 * Getters call InitOnce first. Setters skip unchanged values, raise a Changing event unless events
 * are disabled, store the value, and then hand a Changed event to the execution context. Static
 * constructors build per-class metadata, schema and remote-method tables from the base class, and
 * the instance overrides return those tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Client.Core;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.XTypes;
using Ixlevik.RpFramework.Runtime;
using Ixlevik.RpFramework.Helpers;
using Ixlevik.Valdelin.ChassisManager;

namespace Ixlevik.Valdelin.StackManager 
{
    public abstract class GTPNGGGSNSessionDataSkeleton : IpSessionData 
    {
        /// <summary>
        /// Typed view over PropertyObjectList that holds GTPNGTc2TosEntry items; each member only
        /// casts or forwards to the untyped base list.
        /// </summary>
        public class MAIGTPNGTc2TosEntryList: PropertyObjectList
        {
            internal MAIGTPNGTc2TosEntryList(ServerObjectBase parent, string name) : base(parent, name, typeof(GTPNGTc2TosEntry)) { }
            /// <summary>
            /// Returns the list itself, so the tc2TosMap getter reads it through the same Value
            /// call used for the scalar holders.
            /// </summary>
            public virtual MAIGTPNGTc2TosEntryList Value 
            { 
                get
                {
                    return this;
                }
            }

            public new GTPNGTc2TosEntry this[int i_index]
            {
                // Casts from the untyped base, so an item of any other type would throw
                // InvalidCastException here.
                get { return (GTPNGTc2TosEntry)base[i_index]; }
                set { base[i_index] = value; }
            }

            public void Insert(int i_index, GTPNGTc2TosEntry i_value)
            {
                base.Insert(i_index, i_value);
            }
            public int Add(GTPNGTc2TosEntry i_value)
            {
                return base.Add(i_value);
            }
            public bool Contains(GTPNGTc2TosEntry i_value)
            {
                return base.Contains(i_value);
            }
            public int IndexOf(GTPNGTc2TosEntry i_value)
            {
                return base.IndexOf(i_value);
            }
            public void Remove(GTPNGTc2TosEntry i_value)
            {
                base.Remove(i_value);
            }
        }

        /// <summary>
        /// Schema and metadata are shared by every instance and filled once by the static
        /// constructor.
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
        /// <summary>
        /// The 'new' modifier hides the base table, so this class answers fingerprint lookups from
        /// its own copy.
        /// </summary>
        protected new static readonly Hashtable ms_Methods;

        ///<summary>
        /// Enable Dynamic QoS Enforcement//
        ///</summary>
        protected PropertyBool m_enableDynamicQosCtrl;
        ///<summary>
        /// Enable Dynamic QoS Enforcement//
        ///</summary>
        [SerializableProperty]
        [HelpAttribute("Enable Dynamic QoS Enforcement")]
        [DefaultValueAttribute(false)]
        public bool enableDynamicQosCtrl
        {
            get
            {
                InitOnce();
                return m_enableDynamicQosCtrl.Value;
            }
            set
            {
                InitOnce();
                object __oldValue = m_enableDynamicQosCtrl.Value;
                // Equal values return early, so no event fires and the holder is untouched;
                // object.Equals compares the boxed bools by value.
                if (object.Equals(__oldValue, value))
                    return;
                // The Changing handler runs directly, before the store, and only when events are
                // enabled. The Changed handler below is passed to ProcessEvent whenever it has
                // subscribers, even with events disabled.
                if (EventEnableDynamicQosCtrlChanging != null && !ExecContext.CurrentContext.DisableEvents)
                    EventEnableDynamicQosCtrlChanging(this, new ValueChangeEvent(m_enableDynamicQosCtrl.Name, __oldValue, value));
                m_enableDynamicQosCtrl.Value = value;
                if (EventEnableDynamicQosCtrlChanged != null)
                    ExecContext.CurrentContext.ProcessEvent(EventEnableDynamicQosCtrlChanged, this, new ValueChangeEvent(m_enableDynamicQosCtrl.Name, __oldValue, value));
            }
        }
        ///<summary>
        /// Event generated when EventEnableDynamicQosCtrlChanged property is changing.//
        ///</summary>
        public event ValueChangeHandler EventEnableDynamicQosCtrlChanging;
        ///<summary>
        /// Event generated after EventEnableDynamicQosCtrlChanged property was changed.//
        ///</summary>
        public event ValueChangeHandler EventEnableDynamicQosCtrlChanged;



        ///<summary>
        /// This map gives the capability of mapping the traffic class to the desired TOS setting//
        ///</summary>
        protected MAIGTPNGTc2TosEntryList m_tc2TosMap;
        ///<summary>
        /// This map gives the capability of mapping the traffic class to the desired TOS setting//
        ///</summary>
        [HelpAttribute("TC to TOS map")]
        [SerializableProperty]
        public MAIGTPNGTc2TosEntryList tc2TosMap
        {
            // There is no setter; callers change the map by editing the returned list in place.
            get
            {
                InitOnce();
                return m_tc2TosMap.Value;
            }
        }

        ///<summary>
        /// TS version//
        ///</summary>
        protected PropertyString m_tsVersion;
        ///<summary>
        /// TS version//
        ///</summary>
        [ChoicesAttribute(false, new object[] {
"R6 JUNE 2009", "JUNE2009_SPEC", "", 
"R7 DECEMBER 2009", "DECEMBER2009_SPEC", "", 
"R9 DECEMBER 2010", "DECEMBER2010_SPEC", "", 
"R11 MARCH 2014", "MARCH2014_SPEC", ""})]
        [System.ComponentModel.Description("TS version")]
        [DefaultValueAttribute("DECEMBER2010_SPEC")]
        [SerializableProperty]
        public string tsVersion
        {
            // Holds a string such as DECEMBER2010_SPEC, the declared default. The session data
            // constructor sets it, and GTPNGUtils.IsDualStackSupported reads it.
            get
            {
                InitOnce();
                return m_tsVersion.Value;
            }
            set
            {
                InitOnce();
                object __oldValue = m_tsVersion.Value;
                // Uses the same early return and event order as enableDynamicQosCtrl: Changing
                // fires only with events enabled, and Changed is always routed through
                // ProcessEvent.
                if (object.Equals(__oldValue, value))
                    return;
                if (EventTsVersionChanging != null && !ExecContext.CurrentContext.DisableEvents)
                    EventTsVersionChanging(this, new ValueChangeEvent(m_tsVersion.Name, __oldValue, value));
                m_tsVersion.Value = value;
                if (EventTsVersionChanged != null)
                    ExecContext.CurrentContext.ProcessEvent(EventTsVersionChanged, this, new ValueChangeEvent(m_tsVersion.Name, __oldValue, value));
            }
        }
        ///<summary>
        /// Event generated when EventTsVersionChanged property is changing.//
        ///</summary>
        public event ValueChangeHandler EventTsVersionChanging;
        ///<summary>
        /// Event generated after EventTsVersionChanged property was changed.//
        ///</summary>
        public event ValueChangeHandler EventTsVersionChanged;

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The holders are disposed only on explicit disposal; the finally block makes
                // base.Dispose run even if one of them throws.
                if (disposing)
                {
                    m_enableDynamicQosCtrl.Dispose();
                    m_tc2TosMap.Dispose();
                    m_tsVersion.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public override SchemaNode schema { get { return ms_metaSchema; } }
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { get { return ms_propertyMetadataMap; } }

        public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
        {
            // Looks up the fingerprint in the cloned table; an unknown fingerprint gives null,
            // because Hashtable returns null for missing keys.
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        static GTPNGGGSNSessionDataSkeleton()
        {
            // Cloning the base table lets this class add methods without changing the
            // IpSessionData table. The metadata map must be built before the schema node, which
            // takes it as input. Metadata is read from the skeleton type, while the schema node is
            // keyed to the concrete GTPNGGGSNSessionData.
            ms_Methods = (System.Collections.Hashtable)IpSessionDataSkeleton.ms_Methods.Clone();
            ms_propertyMetadataMap = Ixlevik.RpFramework.Metaschema.PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGGGSNSessionDataSkeleton));
            ms_metaSchema = new Ixlevik.RpFramework.Metaschema.SchemaNode(typeof(GTPNGGGSNSessionData), ms_propertyMetadataMap);
        }

        public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
        {
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        public override bool EventMatcher(IRequest i_context)
        {
            return base.EventMatcher(i_context);
        }

        public static Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo
        {
            get
            {
                // A new ClassInfo is built on every read; it chains to the base class info and has
                // no methods of its own.
                ArrayList flatMethods= new ArrayList();
                return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo(IpSessionDataSkeleton._classInfo, typeof(GTPNGGGSNSessionData), 1, false, flatMethods, "");
            }
        }

        public GTPNGGGSNSessionDataSkeleton(): base()
        {
            // Each holder gets the name of its public property, and the setters report that name
            // in their ValueChangeEvent.
            this.m_enableDynamicQosCtrl = new PropertyBool(this, "enableDynamicQosCtrl");
            this.m_tc2TosMap = new MAIGTPNGTc2TosEntryList(this, "tc2TosMap");
            this.m_tsVersion = new PropertyString(this, "tsVersion");
        }
    }

    /// <summary>
    /// Bare base for the PCRF plugin: it has no properties, only the same schema, metadata and
    /// remote-method plumbing, derived from LayerPlugin's tables.
    /// </summary>
    public abstract class GTPNGPCRFPluginSkeleton : LayerPlugin 
    {
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
        protected new static readonly Hashtable ms_Methods;

        public override SchemaNode schema { get { return ms_metaSchema; } }
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { get { return ms_propertyMetadataMap; } }

        public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
        {
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        static GTPNGPCRFPluginSkeleton()
        {
            // Follows the same order as above: clone LayerPluginSkeleton's methods, build the
            // metadata, then the schema node for GTPNGPCRFPlugin.
            ms_Methods = (System.Collections.Hashtable)LayerPluginSkeleton.ms_Methods.Clone();
            ms_propertyMetadataMap = Ixlevik.RpFramework.Metaschema.PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGPCRFPluginSkeleton));
            ms_metaSchema = new Ixlevik.RpFramework.Metaschema.SchemaNode(typeof(GTPNGPCRFPlugin), ms_propertyMetadataMap);
        }

        public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
        {
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        public override bool EventMatcher(IRequest i_context)
        {
            return base.EventMatcher(i_context);
        }

        public static Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo
        {
            get
            {
                ArrayList flatMethods= new ArrayList();
                // A fresh ClassInfo is built on each read, chained to LayerPluginSkeleton's, with
                // no methods of its own.
                return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo(LayerPluginSkeleton._classInfo, typeof(GTPNGPCRFPlugin), 1, false, flatMethods, "");
            }
        }
 
        public GTPNGPCRFPluginSkeleton(): base()
        { 
        }
    }
}
