/*
 * Holds global GGSN session settings on top of IpSessionData: a QoS flag, a TC-to-TOS list and a
 * TS version string. A nested list type wraps PropertySubNodeList so callers can add, find and
 * remove GTPNGTc2TosEntry objects without casting. Instances come from an ITransactionContext via
 * _Create. The constructor runs init to bind each wrapper to this object under its k_ key, and
 * each property accessor calls _Prefetch first. The static constructor builds one metadata map and
 * schema that every instance shares.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Metaschema;
using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;

namespace Ixlevik.Valdelin.StackManager.stubs
{
    /// <summary>
    /// Global settings for GGSN
    /// </summary>
    [Help(@"Global settings for GGSN")]
    public class GTPNGGGSNSessionData : IpSessionData
    {
        /// <summary>
        /// GTPN GTc2TosEntry List declaration
        /// </summary>
        public class GTPNGTc2TosEntry_List : PropertySubNodeList
        {
            /// <summary>
            /// Binds the list to its owner under i_name and gives the base the GTPNGTc2TosEntry
            /// element type.
            /// </summary>
            public GTPNGTc2TosEntry_List(ClientObjectBase i_container, String i_name) : base(i_container, i_name, typeof(GTPNGTc2TosEntry)) {}
            
            /// <summary>
            /// Hides the base indexer with a typed one; the getter casts the stored item, which
            /// throws InvalidCastException if the item is another type.
            /// </summary>
            new public GTPNGTc2TosEntry this[Int32 i_index]
            {
                get { return (GTPNGTc2TosEntry)base[i_index]; }
                set { base[i_index] = value; }
            }

            /// <summary>
            /// Asks the base for an array built with the GTPNGTc2TosEntry element type, then casts
            /// it, so callers get a typed array.
            /// </summary>
            new public GTPNGTc2TosEntry[] ToArray()
            {
                return (GTPNGTc2TosEntry[])base.ToArray(typeof(GTPNGTc2TosEntry));
            }

            public void Insert(int i_index, GTPNGTc2TosEntry i_value)
            {
                base.Insert(i_index, i_value);
            }

            /// <summary>
            /// Cast&lt;ClientObjectBase&gt;() upcasts each entry lazily as the base enumerates the
            /// sequence; a null i_values makes Cast throw ArgumentNullException.
            /// </summary>
            public void AddRange(IEnumerable<GTPNGTc2TosEntry> i_values)
            {
                base.AddRange(i_values.Cast<ClientObjectBase>());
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

            /// <summary>
            /// Same result as the indexer getter, offered as a method.
            /// </summary>
            public GTPNGTc2TosEntry Get(int i_index)
            {
                return this[i_index];
            }
        }

        public const string k_enableDynamicQosCtrl                  = "enableDynamicQosCtrl";
        public const string k_tc2TosMap                             = "tc2TosMap";
        public const string k_tsVersion                             = "tsVersion";
        
        // metaschema configurations
        
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        protected static bool ms_serverInstantiate = false;
        protected static int ms_serverClassVersion = 1;
        
        internal PropertyBool                                       m_enableDynamicQosCtrl;
        /// <summary>
        /// Created once in init and never reassigned; the tc2TosMap property returns this instance
        /// directly.
        /// </summary>
        internal GTPNGTc2TosEntry_List                              m_tc2TosMap;
        internal PropertyString                                     m_tsVersion;
        
        /// <summary>
        /// The map is built first because the schema constructor consumes it.
        /// </summary>
        static GTPNGGGSNSessionData()
        {
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGGGSNSessionData));
            ms_metaSchema = new SchemaNode(typeof(GTPNGGGSNSessionData), ms_propertyMetadataMap);
        }

        public static GTPNGGGSNSessionData _Create(ITransactionContext i_context)
        {
            return (GTPNGGGSNSessionData)i_context.CreateNewObject(typeof(GTPNGGGSNSessionData));
        }

        public static GTPNGGGSNSessionData _Create(ITransactionContext i_context, Guid i_objectId)
        {
            return (GTPNGGGSNSessionData)i_context.CreateOrGetObject(typeof(GTPNGGGSNSessionData), i_objectId);
        }

        /// <summary>
        /// Protected, so instances are obtained through _Create; init binds the wrappers once the
        /// base constructor returns.
        /// </summary>
        protected GTPNGGGSNSessionData(ITransactionContext i_context, Guid i_objectId) : base((ITransactionContext)i_context, i_objectId)
        {
            init();
        }

        private void init()
        {
            m_enableDynamicQosCtrl = new PropertyBool(this, k_enableDynamicQosCtrl);
            m_tc2TosMap = new GTPNGTc2TosEntry_List(this, k_tc2TosMap);
            m_tsVersion = new PropertyString(this, k_tsVersion);
        }
        
        [SerializableProperty]
        [Help("Enable Dynamic QoS Enforcement")]
        [DefaultValue(false)]
        [DisplayOrder(0)]
        public bool enableDynamicQosCtrl
        {
            get
            {
                _Prefetch();
                
                return m_enableDynamicQosCtrl.Value;
            }
            set
            {
                _Prefetch();
                
                m_enableDynamicQosCtrl.Value = value;
            }
            
        }

        /// <summary>
        /// Getter only: callers change the map by editing the returned list in place, not by
        /// assigning a new list.
        /// </summary>
        [Help("TC to TOS map")]
        [SerializableProperty]
        [DisplayOrder(1)]
        public GTPNGTc2TosEntry_List tc2TosMap
        {
            get
            {
                _Prefetch();
                
                return m_tc2TosMap;
            }
        }

        /// <summary>
        /// Each Choices entry is a display label, a stored value and an empty string; the default
        /// DECEMBER2010_SPEC is the value paired with the label R9 DECEMBER 2010.
        /// </summary>
        [Description("TS version")]
        [SerializableProperty]
        [Choices(false, new object[] { "R6 JUNE 2009", "JUNE2009_SPEC", @"", "R7 DECEMBER 2009", "DECEMBER2009_SPEC", @"", "R9 DECEMBER 2010", "DECEMBER2010_SPEC", @"", "R11 MARCH 2014", "MARCH2014_SPEC", @"" })]
        [DefaultValue("DECEMBER2010_SPEC")]
        [DisplayOrder(2)]
        public string tsVersion
        {
            get
            {
                _Prefetch();
                
                return m_tsVersion.Value;
            }
            set
            {
                _Prefetch();
                
                m_tsVersion.Value = value;
            }
            
        }

        public override SchemaNode _Schema
        {
            get
            {
                return ms_metaSchema;
            }
        }
        
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
        {
            get
            {
                return ms_propertyMetadataMap;
            }
        }
    }
}
