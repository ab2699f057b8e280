/*
 * Backs the mapping entry with three framework properties, enable, tc and tos, each exposed
 * through a wrapper. The wrapper initialises lazily, ignores unchanged values and raises Changing
 * and Changed events around the store. Static state built once per type supplies the schema, the
 * attribute-derived metadata and the remote-method table that all instances share.
 */
using System;
using System.Collections;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;

namespace Ixlevik.Valdelin.StackManager
{
    public abstract class GTPNGTc2TosEntrySkeleton : IxLoadRestObject
    {
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        protected static readonly Hashtable ms_Methods;

        protected PropertyBool m_enable;
        protected PropertyInt m_tc;
        protected PropertyString m_tos;

        public event ValueChangeHandler EventEnableChanging;

        public event ValueChangeHandler EventEnableChanged;

        public event ValueChangeHandler EventTcChanging;

        public event ValueChangeHandler EventTcChanged;

        public event ValueChangeHandler EventTosChanging;

        public event ValueChangeHandler EventTosChanged;


        /// <summary>
        /// Order matters: the schema node is built from the metadata map, so the map must exist
        /// first. The method table is a clone of the base table, so entries added here leave the
        /// base table untouched.
        /// </summary>
        static GTPNGTc2TosEntrySkeleton()
        {
            ms_Methods = (Hashtable)IxLoadRestObjectSkeleton.ms_Methods.Clone();
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGTc2TosEntrySkeleton));
            ms_metaSchema = new SchemaNode(typeof(GTPNGTc2TosEntry), ms_propertyMetadataMap);
        }

        /// <summary>
        /// Creates the backing properties by name; these names are what the setters report in each
        /// ValueChangeEvent.
        /// </summary>
        public GTPNGTc2TosEntrySkeleton()
        {
            m_enable = new PropertyBool(this, "enable");
            m_tc = new PropertyInt(this, "tc");
            m_tos = new PropertyString(this, "tos");

        }

        /// <summary>
        /// Disposes the properties only on explicit disposal, and the finally block makes base
        /// disposal run even if one of them throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    m_enable.Dispose();
                    m_tc.Dispose();
                    m_tos.Dispose();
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
            get
            {
                return ms_propertyMetadataMap;
            }
        }

        [SerializableProperty()]
        [DefaultValue(true)]
        public Boolean enable
        {
            get
            {
                this.InitOnce();
                return this.m_enable.Value;
            }
            // Returns early when the value is unchanged, so no event fires. Changing handlers are
            // invoked directly, and only while the context has events enabled. The new value is
            // stored before Changed goes through ProcessEvent, which is called here regardless of
            // the DisableEvents flag.
            set
            {
                this.InitOnce();
                Object oldValue = this.m_enable.Value;
                if (object.Equals(oldValue, value))
                    return;
                if (this.EventEnableChanging != null && !Ixlevik.RpFramework.Server.Core.ExecContext.CurrentContext.DisableEvents)
                {
                    this.EventEnableChanging(this, new ValueChangeEvent(this.m_enable.Name, oldValue, value));
                }
                this.m_enable.Value = value;
                if (this.EventEnableChanged != null)
                {
                    Ixlevik.RpFramework.Server.Core.ExecContext.CurrentContext.ProcessEvent(this.EventEnableChanged, this, new ValueChangeEvent(this.m_enable.Name, oldValue, value));
                }
            }
        }

        /// <summary>
        /// Choices come in triples of label, stored value and description. The allowed range 0 to 5
        /// matches the six listed codes, and the default is 0.
        /// </summary>
        [Ixlevik.RpFramework.Metaschema.ValidationMinMaxAttribute(0L, 5L)]
        [Ixlevik.RpFramework.Metaschema.ChoicesAttribute(false, new object[] {
            "Subscribed",
            0,
            "Subscribed Class",
            "Conversational",
            1,
            "Conversational Class",
            "Streaming",
            2,
            "Streaming Class",
            "Interactive",
            3,
            "Interactive Class",
            "Background",
            4,
            "Background Class",
            "Reserved",
            5,
            "Reserved"})]
        [System.ComponentModel.Description("Traffic class identifier")]
        [SerializableProperty()]
        [DefaultValue(0L)]
        public Int64 tc
        {
            get
            {
                this.InitOnce();
                return this.m_tc.Value;
            }
            // Follows the same pattern as enable: unchanged values return early, and Changing
            // handlers see both the old and the new value before the store.
            set
            {
                this.InitOnce();
                Object oldValue = this.m_tc.Value;
                if (object.Equals(oldValue, value))
                    return;
                if (this.EventTcChanging != null && !Ixlevik.RpFramework.Server.Core.ExecContext.CurrentContext.DisableEvents)
                {
                    this.EventTcChanging(this, new ValueChangeEvent(this.m_tc.Name, oldValue, value));
                }
                this.m_tc.Value = value;
                if (this.EventTcChanged != null)
                {
                    Ixlevik.RpFramework.Server.Core.ExecContext.CurrentContext.ProcessEvent(this.EventTcChanged, this, new ValueChangeEvent(this.m_tc.Name, oldValue, value));
                }
            }
        }

        /// <summary>
        /// Choices are triples of label, stored string and empty description. The default "10" is
        /// the stored string of the AF11 choice.
        /// </summary>
        [SerializableProperty()]
        [DefaultValue("10")]
        [System.ComponentModel.Description("Type of service")]
        [Ixlevik.RpFramework.Metaschema.ChoicesAttribute(false, new object[] {
            "AF11",
            "10",
            "",
            "AF12",
            "12",
            "",
            "AF13",
            "14",
            "",
            "AF21",
            "18",
            "",
            "AF22",
            "20",
            "",
            "AF23",
            "22",
            "",
            "AF31",
            "26",
            "",
            "AF32",
            "28",
            "",
            "AF33",
            "30",
            "",
            "AF41",
            "34",
            "",
            "AF42",
            "36",
            "",
            "AF43",
            "38",
            "",
            "Default",
            "0",
            "",
            "Network Control",
            "56",
            "",
            "EF",
            "46",
            ""})]
        public String tos
        {
            get
            {
                this.InitOnce();
                return this.m_tos.Value;
            }
            set
            {
                this.InitOnce();
                Object oldValue = this.m_tos.Value;
                // object.Equals handles a null old or new string without throwing, and treats
                // equal strings as unchanged.
                if (object.Equals(oldValue, value))
                    return;
                if (this.EventTosChanging != null && !Ixlevik.RpFramework.Server.Core.ExecContext.CurrentContext.DisableEvents)
                {
                    this.EventTosChanging(this, new ValueChangeEvent(this.m_tos.Name, oldValue, value));
                }
                this.m_tos.Value = value;
                if (this.EventTosChanged != null)
                {
                    Ixlevik.RpFramework.Server.Core.ExecContext.CurrentContext.ProcessEvent(this.EventTosChanged, this, new ValueChangeEvent(this.m_tos.Name, oldValue, value));
                }
            }
        }


        /// <summary>
        /// The Hashtable indexer yields null for an unknown fingerprint, so callers get null rather
        /// than an exception.
        /// </summary>
        public new static XRemoteMethod GetRemoteMethodStatic(String i_fingerprint)
        {
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
        {
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        public override bool EventMatcher(IRequest i_context)
        {
            return base.EventMatcher(i_context);
        }

        /// <summary>
        /// Builds a fresh ClassInfo on each access, linked to the base class info, with an empty
        /// subclass list.
        /// </summary>
        public new static ClassInfo _classInfo
        {
            get
            {
                ArrayList subClasses = new ArrayList();
                return new ClassInfo(IxLoadRestObjectSkeleton._classInfo, typeof(GTPNGTc2TosEntry), 1, false, subClasses, "");
            }
        }
    }
}
