/*
 * Declares client-side schema classes for an APN entry, an RNC plugin and an RNC range; the APN
 * entry and RNC range expose typed public properties, each backed by a framework property object
 * bound to the instance by a string key. Each class builds its property metadata map and schema
 * node once, in a static constructor, from its own type, and its _Schema and _MetadataMap
 * overrides return those shared statics. Instances come from the static _Create overloads, which
 * ask an ITransactionContext to create or look up the object and then cast the result. The
 * protected constructor then calls init to create the backing property objects, and every public
 * data property accessor calls base._Prefetch before reading or writing its backing object.
 */
namespace Ixlevik.Valdelin.StackManager.stubs
{
    using Ixlevik.RpFramework.Client;
    using Ixlevik.RpFramework.Metaschema;

    /// <summary>
    /// APN entry.
    /// </summary>
    public class GTPNGApnEntry : IxLoadRestObject
    {
        /// <summary>
        /// enabled
        /// </summary>
        public const string k_enabled = "enabled";

        /// <summary>
        /// ipType
        /// </summary>
        public const string k_ipType = "ipType";

        /// <summary>
        /// name
        /// </summary>
        public const string k_name = "name";

        /// <summary>
        /// selectionMode
        /// </summary>
        public const string k_selectionMode = "selectionMode";

        /// <summary>
        /// restriction
        /// </summary>
        public const string k_restriction = "restriction";

        /// <summary>
        /// qosLabel
        /// </summary>
        public const string k_qosLabel = "qosLabel";

        /// <summary>
        /// qosv1
        /// </summary>
        public const string k_qosv1 = "qosv1";

        /// <summary>
        /// _metaSchema defines the metaschema for this class
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;

        /// <summary>
        /// _MetadataMap defines the metaschema for this class
        /// </summary>
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        /// <summary>
        /// true if the instances of this type should be created on the server.
        /// </summary>
        protected static bool ms_serverInstantiate = false;

        /// <summary>
        /// server instance class version.
        /// </summary>
        protected static int ms_serverClassVersion = 1;

        /// <summary>
        /// Backing objects for the public properties below. init creates each one with the same key
        /// string as the matching k_ constant, and each holds null until init runs, so no accessor
        /// can be used before construction finishes.
        /// </summary>
        internal PropertyBool m_enabled;

        internal PropertyString m_ipType;

        internal PropertyString m_name;

        /// <summary>
        /// Backs selectionMode, whose Choices list and ValidationMinMax attribute both limit it to
        /// 0 through 2.
        /// </summary>
        internal PropertyInt m_selectionMode;

        internal PropertyInt m_restriction;

        internal PropertyString m_qosLabel;

        /// <summary>
        /// Holds the qosv1 sub-object. The qosv1 getter casts its Value to GTPNGQoSv1, so a stored
        /// object of another type makes the read throw InvalidCastException, while null passes
        /// through the cast as null.
        /// </summary>
        internal PropertySubNode m_qosv1;

        /// <summary>
        /// Runs once for the type, before its first use. The metadata map is built first from the
        /// type because the SchemaNode constructor takes it as an argument; swapping the two lines
        /// would hand SchemaNode a null map, since a static readonly field stays null until it is
        /// assigned.
        /// </summary>
        static GTPNGApnEntry()
        {
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGApnEntry));
            ms_metaSchema = new SchemaNode(typeof(GTPNGApnEntry), ms_propertyMetadataMap);
        }

        /// <summary>
        /// Creates a fresh instance through the transaction context, because the protected
        /// constructor rules out new for outside callers. The cast throws InvalidCastException if
        /// the context returns an object of another type.
        /// </summary>
        public static GTPNGApnEntry _Create(ITransactionContext i_context)
        {
            return (GTPNGApnEntry)i_context.CreateNewObject(typeof(GTPNGApnEntry));
        }

        /// <summary>
        /// This overload passes a caller-chosen Guid to CreateOrGetObject, so the object's identity
        /// comes from the caller rather than from the context; the same cast rule applies.
        /// </summary>
        public static GTPNGApnEntry _Create(ITransactionContext i_context, System.Guid i_objectId)
        {
            return (GTPNGApnEntry)i_context.CreateOrGetObject(typeof(GTPNGApnEntry), i_objectId);
        }

        /// <summary>
        /// The base constructor runs before this body, so any base code that runs during
        /// construction still sees every backing field as null.
        /// </summary>
        protected GTPNGApnEntry(ITransactionContext i_context, System.Guid i_objectId) : 
                base(i_context, i_objectId)
        {
            this.init();
        }

        /// <summary>
        /// Binds each backing object to this instance under its key string. These strings equal the
        /// k_ constants and the public property names, and the backing object is bound by that
        /// string, so renaming only one side splits the property from its key.
        /// </summary>
        private void init()
        {
            this.m_enabled = new PropertyBool(this, "enabled");
            this.m_ipType = new PropertyString(this, "ipType");
            this.m_name = new PropertyString(this, "name");
            this.m_selectionMode = new PropertyInt(this, "selectionMode");
            this.m_restriction = new PropertyInt(this, "restriction");
            this.m_qosLabel = new PropertyString(this, "qosLabel");
            this.m_qosv1 = new PropertySubNode(this, "qosv1");
        }

        /// <summary>
        /// enabled
        /// </summary>
        [DisplayOrder(0)]
        [DefaultValue(true)]
        [SerializableProperty()]
        public bool enabled
        {
            get
            {
                // Every data accessor in this file calls _Prefetch before it touches its backing
                // object, in setters as well as getters, so a write takes the same first step as a
                // read; keep that order when adding properties.
                base._Prefetch();
                return this.m_enabled.Value;
            }
            set
            {
                base._Prefetch();
                this.m_enabled.Value = value;
            }
        }

        /// <summary>
        /// ipType
        /// </summary>
        [DisplayOrder(1)]
        [DefaultValue("IPv4")]
        [Choices(false, new object[] { 
                    "IPv4", 
                    "IPv4", 
                    "", 
                    "IPv6", 
                    "IPv6", 
                    "", 
                    "IPv4v6", 
                    "IPv4v6", 
                    ""})]
        [SerializableProperty()]
        public string ipType
        {
            // The Choices list above is read in groups of three: a display label, the stored value
            // and an empty third entry. Here the label and value are the same text, so the listed
            // values are IPv4, IPv6 and IPv4v6, with IPv4 as the default.
            get
            {
                base._Prefetch();
                return this.m_ipType.Value;
            }
            set
            {
                base._Prefetch();
                this.m_ipType.Value = value;
            }
        }

        /// <summary>
        /// name
        /// </summary>
        [DisplayOrder(2)]
        [DefaultValue("apn-1.example")]
        [Help("APN name")]
        [ValidationRegEx("^<All APNs>$|^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\\-]*[a-zA-Z0-9])\\.)*([A-Za-z]|[A-Za-z][A-Za-z0-9\\-]*[A-Za-z0-9])$", "Empty strings are not valid.")]
        [SerializableProperty()]
        public string name
        {
            // The ValidationRegEx accepts either the literal <All APNs> or a dot-separated name
            // whose labels are letters, digits and inner hyphens, with a last label that starts
            // with a letter. For the default apn-1.example, apn-1 starts with a and ends with 1,
            // and example is all letters, so it matches. apn-.example fails because a label ends
            // in a hyphen, and 1apn fails because its only, and so last, label starts with a
            // digit.
            get
            {
                base._Prefetch();
                return this.m_name.Value;
            }
            set
            {
                base._Prefetch();
                this.m_name.Value = value;
            }
        }

        /// <summary>
        /// selectionMode
        /// </summary>
        [DisplayOrder(3)]
        [DefaultValue(0L)]
        [Help("Indicates the origin of the APN in the message")]
        [Choices(false, new object[] { 
                    "MS or network provided APN, subscribed verified", 
                    0, 
                    "", 
                    "MS provided APN, subscription not verified", 
                    1, 
                    "", 
                    "Network provided APN, subscription not verified", 
                    2, 
                    ""})]
        [ValidationMinMax(0, 2)]
        [SerializableProperty()]
        public long selectionMode
        {
            // The Choices list pairs labels with 0, 1 and 2, the same span that
            // ValidationMinMax(0, 2) allows, so 3 is both unlisted and out of range. The default
            // 0L is the first choice.
            get
            {
                base._Prefetch();
                return this.m_selectionMode.Value;
            }
            set
            {
                base._Prefetch();
                this.m_selectionMode.Value = value;
            }
        }

        /// <summary>
        /// restriction
        /// </summary>
        [DisplayOrder(4)]
        [DefaultValue(-1L)]
        [Help("Authorization to access another APN")]
        [Choices(false, new object[] { 
                    "Disabled", 
                    -1, 
                    "", 
                    "No Restriction", 
                    0, 
                    "", 
                    "Public 1", 
                    1, 
                    "", 
                    "Public 2", 
                    2, 
                    "", 
                    "Private 1", 
                    3, 
                    "", 
                    "Private 2", 
                    4, 
                    ""})]
        [ValidationMinMax(-1, 4)]
        [SerializableProperty()]
        public long restriction
        {
            // The restriction choices run from -1 to 4, and -1, labelled Disabled, is also the
            // default. ValidationMinMax(-1, 4) covers exactly those six values, so adding a choice
            // means widening the range as well.
            get
            {
                base._Prefetch();
                return this.m_restriction.Value;
            }
            set
            {
                base._Prefetch();
                this.m_restriction.Value = value;
            }
        }

        /// <summary>
        /// qosLabel
        /// </summary>
        [DisplayOrder(5)]
        [DefaultValue("Click to change...")]
        [Help("Quality of Service characteristics requested by the SGSN for the primary PDP contexts.")]
        [SerializableProperty()]
        public string qosLabel
        {
            // qosLabel is a plain string with no validation attribute, and nothing in this class
            // ties its text to the qosv1 sub-object.
            get
            {
                base._Prefetch();
                return this.m_qosLabel.Value;
            }
            set
            {
                base._Prefetch();
                this.m_qosLabel.Value = value;
            }
        }

        /// <summary>
        /// qosv1
        /// </summary>
        [DisplayOrder(6)]
        [System.ComponentModel.Description("QoSv1 settings")]
        [Help("QoSv1 settings")]
        [SerializableProperty()]
        public GTPNGQoSv1 qosv1
        {
            // qosv1 carries no DefaultValue attribute, unlike the scalar properties above, and it
            // has a Description as well as Help.
            get
            {
                base._Prefetch();
                return (GTPNGQoSv1)this.m_qosv1.Value;
            }
            // The setter's parameter is typed GTPNGQoSv1, so writes through this property can only
            // store that type or null, which is what the getter's cast expects.
            set
            {
                base._Prefetch();
                this.m_qosv1.Value = value;
            }
        }

        /// <summary>
        /// _Schema
        /// </summary>
        public override SchemaNode _Schema
        {
            // Returns the shared static built in the static constructor, so every instance reports
            // the same SchemaNode. Unlike the data properties, it does not call _Prefetch.
            get
            {
                return GTPNGApnEntry.ms_metaSchema;
            }
        }

        /// <summary>
        /// _MetadataMap
        /// </summary>
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
        {
            // Returns the same map object that the schema node was built from, shared by all
            // instances.
            get
            {
                return GTPNGApnEntry.ms_propertyMetadataMap;
            }
        }
    }

    /// <summary>
    /// RNC plugin.
    /// </summary>
    public class GTPNGRNCPlugin : LayerPlugin
    {
        /// <summary>
        /// _metaSchema defines the metaschema for this class
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;

        /// <summary>
        /// _MetadataMap defines the metaschema for this class
        /// </summary>
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        /// <summary>
        /// true if the instances of this type should be created on the server.
        /// </summary>
        protected static bool ms_serverInstantiate = false;

        /// <summary>
        /// server instance class version.
        /// </summary>
        protected static int ms_serverClassVersion = 1;

        /// <summary>
        /// Uses the same two-step setup as the other classes: the metadata is taken from the type
        /// first, and then the schema node is built from it.
        /// </summary>
        static GTPNGRNCPlugin()
        {
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGRNCPlugin));
            ms_metaSchema = new SchemaNode(typeof(GTPNGRNCPlugin), ms_propertyMetadataMap);
        }

        /// <summary>
        /// Follows the same creation pattern as the APN entry; the cast to GTPNGRNCPlugin throws if
        /// the context returns another type.
        /// </summary>
        public static GTPNGRNCPlugin _Create(ITransactionContext i_context)
        {
            return (GTPNGRNCPlugin)i_context.CreateNewObject(typeof(GTPNGRNCPlugin));
        }

        /// <summary>
        /// Looks up or creates the plugin under the given Guid through CreateOrGetObject.
        /// </summary>
        public static GTPNGRNCPlugin _Create(ITransactionContext i_context, System.Guid i_objectId)
        {
            return (GTPNGRNCPlugin)i_context.CreateOrGetObject(typeof(GTPNGRNCPlugin), i_objectId);
        }

        /// <summary>
        /// The constructor still calls init, which keeps the construction sequence the same as in
        /// the other classes.
        /// </summary>
        protected GTPNGRNCPlugin(ITransactionContext i_context, System.Guid i_objectId) : 
                base(i_context, i_objectId)
        {
            this.init();
        }

        /// <summary>
        /// Empty because this class declares no backing properties of its own.
        /// </summary>
        private void init()
        {
        }

        /// <summary>
        /// _Schema
        /// </summary>
        public override SchemaNode _Schema
        {
            // The plugin declares no properties itself, so its schema holds whatever
            // GetPropertiesMetadata found on the type.
            get
            {
                return GTPNGRNCPlugin.ms_metaSchema;
            }
        }

        /// <summary>
        /// _MetadataMap
        /// </summary>
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
        {
            // Returns the plugin's own static map, not one belonging to LayerPlugin.
            get
            {
                return GTPNGRNCPlugin.ms_propertyMetadataMap;
            }
        }
    }

    /// <summary>
    /// RNC Range
    /// </summary>
    [Help("RNC Range")]
    public class GTPNGRNCRange : GTPNGRange
    {
        /// <summary>
        /// parentSgsnRange
        /// </summary>
        public const string k_parentSgsnRange = "parentSgsnRange";

        /// <summary>
        /// directTunnel
        /// </summary>
        public const string k_directTunnel = "directTunnel";

        /// <summary>
        /// ipRange
        /// </summary>
        public const string k_ipRange = "ipRange";

        /// <summary>
        /// tZ
        /// </summary>
        public const string k_tZ = "tZ";

        /// <summary>
        /// daylight
        /// </summary>
        public const string k_daylight = "daylight";

        /// <summary>
        /// locationType
        /// </summary>
        public const string k_locationType = "locationType";

        /// <summary>
        /// mcc
        /// </summary>
        public const string k_mcc = "mcc";

        /// <summary>
        /// mnc
        /// </summary>
        public const string k_mnc = "mnc";

        /// <summary>
        /// ci
        /// </summary>
        public const string k_ci = "ci";

        /// <summary>
        /// lac
        /// </summary>
        public const string k_lac = "lac";

        /// <summary>
        /// sac
        /// </summary>
        public const string k_sac = "sac";

        /// <summary>
        /// rac
        /// </summary>
        public const string k_rac = "rac";

        /// <summary>
        /// camel
        /// </summary>
        public const string k_camel = "camel";

        /// <summary>
        /// _metaSchema defines the metaschema for this class
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;

        /// <summary>
        /// _MetadataMap defines the metaschema for this class
        /// </summary>
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        /// <summary>
        /// true if the instances of this type should be created on the server.
        /// </summary>
        protected static bool ms_serverInstantiate = false;

        /// <summary>
        /// server instance class version.
        /// </summary>
        protected static int ms_serverClassVersion = 1;

        /// <summary>
        /// Backing objects for the range's thirteen public properties, bound in init under the k_
        /// key strings. parentSgsnRange and ipRange are subnodes whose getters cast to a specific
        /// type; the rest are scalar.
        /// </summary>
        internal PropertySubNode m_parentSgsnRange;

        internal PropertyBool m_directTunnel;

        internal PropertySubNode m_ipRange;

        internal PropertyString m_tZ;

        internal PropertyInt m_daylight;

        internal PropertyInt m_locationType;

        internal PropertyString m_mcc;

        internal PropertyString m_mnc;

        internal PropertyString m_ci;

        internal PropertyString m_lac;

        internal PropertyString m_sac;

        internal PropertyString m_rac;

        internal PropertyString m_camel;

        /// <summary>
        /// Builds the metadata and schema for GTPNGRNCRange itself, in the same order as the other
        /// classes, because the schema node needs the finished map.
        /// </summary>
        static GTPNGRNCRange()
        {
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGRNCRange));
            ms_metaSchema = new SchemaNode(typeof(GTPNGRNCRange), ms_propertyMetadataMap);
        }

        /// <summary>
        /// Creates a new range through the context; the cast throws if another type comes back.
        /// </summary>
        public static GTPNGRNCRange _Create(ITransactionContext i_context)
        {
            return (GTPNGRNCRange)i_context.CreateNewObject(typeof(GTPNGRNCRange));
        }

        /// <summary>
        /// Passes the caller's Guid to CreateOrGetObject, as in the other classes.
        /// </summary>
        public static GTPNGRNCRange _Create(ITransactionContext i_context, System.Guid i_objectId)
        {
            return (GTPNGRNCRange)i_context.CreateOrGetObject(typeof(GTPNGRNCRange), i_objectId);
        }

        /// <summary>
        /// The GTPNGRange base constructor runs first, and this class's backing fields stay null
        /// until init below runs.
        /// </summary>
        protected GTPNGRNCRange(ITransactionContext i_context, System.Guid i_objectId) : 
                base(i_context, i_objectId)
        {
            this.init();
        }

        /// <summary>
        /// Creates the thirteen backing objects in display order, each keyed by the same string as
        /// its k_ constant.
        /// </summary>
        private void init()
        {
            this.m_parentSgsnRange = new PropertySubNode(this, "parentSgsnRange");
            this.m_directTunnel = new PropertyBool(this, "directTunnel");
            this.m_ipRange = new PropertySubNode(this, "ipRange");
            this.m_tZ = new PropertyString(this, "tZ");
            this.m_daylight = new PropertyInt(this, "daylight");
            this.m_locationType = new PropertyInt(this, "locationType");
            this.m_mcc = new PropertyString(this, "mcc");
            this.m_mnc = new PropertyString(this, "mnc");
            this.m_ci = new PropertyString(this, "ci");
            this.m_lac = new PropertyString(this, "lac");
            this.m_sac = new PropertyString(this, "sac");
            this.m_rac = new PropertyString(this, "rac");
            this.m_camel = new PropertyString(this, "camel");
        }

        /// <summary>
        /// Parent SGSN range.
        /// </summary>
        [DisplayOrder(0)]
        [SerializableProperty()]
        [Polymorphic()]
        [Help("Parent SGSN range.")]
        [Synchronized()]
        public GTPNGSGSNRange parentSgsnRange
        {
            // The getter casts the subnode's Value to GTPNGSGSNRange, so a stored object that is
            // neither that type nor a subclass of it throws InvalidCastException on read, while
            // null comes back as null.
            get
            {
                base._Prefetch();
                return (GTPNGSGSNRange)this.m_parentSgsnRange.Value;
            }
            set
            {
                base._Prefetch();
                this.m_parentSgsnRange.Value = value;
            }
        }

        /// <summary>
        /// Direct tunnel enabled.
        /// </summary>
        [DisplayOrder(1)]
        [SerializableProperty()]
        [Help("Direct tunnel enabled.")]
        [Synchronized()]
        public bool directTunnel
        {
            // A plain bool with no DefaultValue attribute, unlike most properties in this class.
            get
            {
                base._Prefetch();
                return this.m_directTunnel.Value;
            }
            set
            {
                base._Prefetch();
                this.m_directTunnel.Value = value;
            }
        }

        /// <summary>
        /// ipRange
        /// </summary>
        [DisplayOrder(2)]
        [SerializableProperty()]
        [RuntimeOnly()]
        public IpV4V6Range ipRange
        {
            // Cast to IpV4V6Range on read. This property is marked RuntimeOnly and has neither
            // Help nor DefaultValue.
            get
            {
                base._Prefetch();
                return (IpV4V6Range)this.m_ipRange.Value;
            }
            set
            {
                base._Prefetch();
                this.m_ipRange.Value = value;
            }
        }

        /// <summary>
        /// Time Zone
        /// </summary>
        [DisplayOrder(3)]
        [DefaultValue("1")]
        [System.ComponentModel.Description("Time Zone")]
        [Help("GMT Format: valid interval is from -12:00 to +14:00")]
        [SerializableProperty()]
        public string tZ
        {
            // The time zone is kept as a string with default 1. The Help text gives an interval of
            // -12:00 to +14:00, but no validation attribute on this property enforces it.
            get
            {
                base._Prefetch();
                return this.m_tZ.Value;
            }
            set
            {
                base._Prefetch();
                this.m_tZ.Value = value;
            }
        }

        /// <summary>
        /// daylight
        /// </summary>
        [DisplayOrder(4)]
        [DefaultValue(1L)]
        [Help("Daylight adjustment")]
        [ValidationMinMax(0, 3)]
        [SerializableProperty()]
        public long daylight
        {
            // ValidationMinMax limits daylight to 0 through 3, with default 1. Unlike locationType
            // it has no Choices list, so its four values carry no labels here.
            get
            {
                base._Prefetch();
                return this.m_daylight.Value;
            }
            set
            {
                base._Prefetch();
                this.m_daylight.Value = value;
            }
        }

        /// <summary>
        /// Location Type
        /// </summary>
        [DisplayOrder(5)]
        [DefaultValue(0L)]
        [Help("Location Type")]
        [Choices(false, new object[] { 
                    "Cell Id", 
                    0, 
                    "", 
                    "Service Area Code", 
                    1, 
                    "", 
                    "Routing Area Code", 
                    2, 
                    ""})]
        [ValidationMinMax(0, 2)]
        [SerializableProperty()]
        public long locationType
        {
            // The Choices list maps Cell Id to 0, Service Area Code to 1 and Routing Area Code to
            // 2, matching ValidationMinMax(0, 2). The labels correspond to the ci, sac and rac
            // properties, but no code in this class links the chosen type to those fields.
            get
            {
                base._Prefetch();
                return this.m_locationType.Value;
            }
            set
            {
                base._Prefetch();
                this.m_locationType.Value = value;
            }
        }

        /// <summary>
        /// Mobile Country Code
        /// </summary>
        [DisplayOrder(6)]
        [DefaultValue("226")]
        [Help("Mobile Country Code")]
        [SerializableProperty()]
        public string mcc
        {
            // Country and network codes are stored as strings rather than numbers, so a value like
            // 01 keeps its leading zero, which a long would drop. No length or digit validation is
            // declared.
            get
            {
                base._Prefetch();
                return this.m_mcc.Value;
            }
            set
            {
                base._Prefetch();
                this.m_mcc.Value = value;
            }
        }

        /// <summary>
        /// Mobile Network Code
        /// </summary>
        [DisplayOrder(7)]
        [DefaultValue("10")]
        [Help("Mobile Network Code")]
        [SerializableProperty()]
        public string mnc
        {
            // Same string form as mcc, with default 10 and no validation attribute.
            get
            {
                base._Prefetch();
                return this.m_mnc.Value;
            }
            set
            {
                base._Prefetch();
                this.m_mnc.Value = value;
            }
        }

        /// <summary>
        /// Cell ID (hex value, max 4 digits)
        /// </summary>
        [DisplayOrder(8)]
        [DefaultValue("1111")]
        [System.ComponentModel.Description("Cell ID (hex value, max 4 digits)")]
        [Help("Cell ID (hex value, max 4 digits)")]
        [SerializableProperty()]
        public string ci
        {
            // The hexadecimal, four-digit rule appears only in the description and help text; the
            // property carries no validation attribute, so the schema does not declare that
            // format.
            get
            {
                base._Prefetch();
                return this.m_ci.Value;
            }
            set
            {
                base._Prefetch();
                this.m_ci.Value = value;
            }
        }

        /// <summary>
        /// Location Area Code (hex value, max 4 digits)
        /// </summary>
        [DisplayOrder(9)]
        [DefaultValue("1101")]
        [System.ComponentModel.Description("Location Area Code (hex value, max 4 digits)")]
        [Help("Location Area Code (hex value, max 4 digits)")]
        [SerializableProperty()]
        public string lac
        {
            // Same form as ci: hexadecimal in the description, up to four digits, stored as an
            // unvalidated string.
            get
            {
                base._Prefetch();
                return this.m_lac.Value;
            }
            set
            {
                base._Prefetch();
                this.m_lac.Value = value;
            }
        }

        /// <summary>
        /// Service Area Code (hex value, max 4 digits)
        /// </summary>
        [DisplayOrder(10)]
        [DefaultValue("1011")]
        [System.ComponentModel.Description("Service Area Code (hex value, max 4 digits)")]
        [Help("Service Area Code (hex value, max 4 digits)")]
        [SerializableProperty()]
        public string sac
        {
            // Same form as ci and lac, with its own default.
            get
            {
                base._Prefetch();
                return this.m_sac.Value;
            }
            set
            {
                base._Prefetch();
                this.m_sac.Value = value;
            }
        }

        /// <summary>
        /// Routing Area Code (hex value, max 2 digits)
        /// </summary>
        [DisplayOrder(11)]
        [DefaultValue("10")]
        [System.ComponentModel.Description("Routing Area Code (hex value, max 2 digits)")]
        [Help("Routing Area Code (hex value, max 2 digits)")]
        [SerializableProperty()]
        public string rac
        {
            // Same string form as lac and sac, but described as at most two hexadecimal digits.
            get
            {
                base._Prefetch();
                return this.m_rac.Value;
            }
            set
            {
                base._Prefetch();
                this.m_rac.Value = value;
            }
        }

        /// <summary>
        /// CAMEL
        /// </summary>
        [DisplayOrder(12)]
        [DefaultValue("")]
        [System.ComponentModel.Description("Customised Application for Mobile network Enhanced Logic (CAMEL) Charging containter")]
        [Help("CAMEL")]
        [SerializableProperty()]
        public string camel
        {
            // camel defaults to the empty string and has no validation attribute.
            get
            {
                base._Prefetch();
                return this.m_camel.Value;
            }
            set
            {
                base._Prefetch();
                this.m_camel.Value = value;
            }
        }

        /// <summary>
        /// _Schema
        /// </summary>
        public override SchemaNode _Schema
        {
            // Returns this class's own static schema, so a GTPNGRNCRange reports its own node
            // rather than one belonging to GTPNGRange.
            get
            {
                return GTPNGRNCRange.ms_metaSchema;
            }
        }

        /// <summary>
        /// _MetadataMap
        /// </summary>
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
        {
            // Returns the map that the node above was built from.
            get
            {
                return GTPNGRNCRange.ms_propertyMetadataMap;
            }
        }
    }
}
