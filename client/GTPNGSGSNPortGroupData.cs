/*
 * Client-side proxy for per-port-group settings. The static constructor builds one shared metadata
 * map and schema, the _Create factories obtain instances from a transaction context, and init
 * binds one property node per setting to the new object. A flag, four Int64 rate and limit
 * settings, a log-level string and an APN entry list are exposed through accessors, and each
 * accessor calls _Prefetch before touching its node. The rate and limit attributes declare
 * defaults of 100 or 300 and a lower bound of 1. The nested GTPNGApnEntry_List gives typed access
 * to the APN entries.
 */
namespace Ixlevik.Valdelin.StackManager.stubs
{
    using System;
    using System.Linq;
    using Ixlevik.RpFramework.Metaschema;
    using Ixlevik.RpFramework.Client.Marshaller;
    using Ixlevik.RpFramework.Client;





    /// <summary>
    ///  Port group settings for SGSN 
    /// </summary>
    [Help(@"Port group settings for SGSN")]
    public class GTPNGSGSNPortGroupData : PortGroupDatawAssociates
    {

        /// <summary>
        ///  Property name constants 
        /// </summary>
        public const string k_overrideGlobalRateControls = "overrideGlobalRateControls";
        /// <summary>
        /// Each name is handed to its node in init, so a node and its constant are paired only by
        /// this string.
        /// </summary>
        public const string k_setupRateInitial = "setupRateInitial";
        public const string k_maxOutstandingRequests = "maxOutstandingRequests";
        public const string k_teardownRateInitial = "teardownRateInitial";
        public const string k_maxOutstandingReleases = "maxOutstandingReleases";
        public const string k_pcpuLogLevel = "pcpuLogLevel";
        public const string k_apnList = "apnList";


        /// <summary>
        ///  Schema for object Ixlevik.Valdelin.StackManager.stubs.GTPNGSGSNPortGroupData 
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;

        /// <summary>
        ///  Property metadata for Ixlevik.Valdelin.StackManager.stubs.GTPNGSGSNPortGroupData.ms_propertyMetadataMap 
        /// </summary>
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        protected static bool ms_serverInstantiate;
        protected static int ms_serverClassVersion= 1;

        /// <summary>
        /// The rate and limit nodes are PropertyInt even though their accessors expose Int64. All
        /// seven nodes are created in init and are never replaced by the accessors.
        /// </summary>
        internal PropertyBool m_overrideGlobalRateControls;
        internal PropertyInt m_setupRateInitial;
        internal PropertyInt m_maxOutstandingRequests;
        internal PropertyInt m_teardownRateInitial;
        internal PropertyInt m_maxOutstandingReleases;
        internal PropertyString m_pcpuLogLevel;
        internal GTPNGApnEntry_List m_apnList;

        /// <summary>
        ///  Constructs SchemaNode and propertyMetadataMap 
        /// </summary>
        static GTPNGSGSNPortGroupData()
        {
            // The map is built before the schema because the SchemaNode constructor takes it;
            // reversing the lines would pass a null map.
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGSGSNPortGroupData));
            ms_metaSchema = new SchemaNode(typeof(GTPNGSGSNPortGroupData), ms_propertyMetadataMap);
        }

        /// <summary>
        ///  Static method to create a new object with a null guid 
        ///  
        ///  This method is only expected to be used from the .NET client API. 
        /// </summary>
        public static GTPNGSGSNPortGroupData _Create(ITransactionContext i_context)
        {
            // The cast throws InvalidCastException if the context returns an object of another
            // type.
            return (GTPNGSGSNPortGroupData)i_context.CreateNewObject( typeof(GTPNGSGSNPortGroupData) );
        }

        /// <summary>
        ///  Static method to create a new object with the given guid 
        ///  or reference an existing object. 
        ///  
        ///  This method is only expected to be used from the .NET client API. 
        /// </summary>
        public static GTPNGSGSNPortGroupData _Create( ITransactionContext i_context, Guid i_objectId)
        {
            // Same cast rule for whatever object the context returns for i_objectId.
            return (GTPNGSGSNPortGroupData)i_context.CreateOrGetObject(typeof(GTPNGSGSNPortGroupData), i_objectId);
        }


        /// <summary>
        ///  Constructs an instance of GTPNGSGSNPortGroupData 
        /// </summary>
        protected GTPNGSGSNPortGroupData( ITransactionContext i_context, Guid i_objectId) : base( (ITransactionContext)i_context, i_objectId)
        {
            // init runs after the base constructor, so all nodes exist before any accessor on this
            // instance is reached.
            init();
        }


        private void init()
        {
            // Each node receives this object as owner together with its k_ name constant.
            m_overrideGlobalRateControls = new PropertyBool(this, k_overrideGlobalRateControls);
            m_setupRateInitial = new PropertyInt(this, k_setupRateInitial);
            m_maxOutstandingRequests = new PropertyInt(this, k_maxOutstandingRequests);
            m_teardownRateInitial = new PropertyInt(this, k_teardownRateInitial);
            m_maxOutstandingReleases = new PropertyInt(this, k_maxOutstandingReleases);
            m_pcpuLogLevel = new PropertyString(this, k_pcpuLogLevel);
            // The APN list is created once here and lives as long as the instance, since apnList
            // has no setter.
            m_apnList = new GTPNGApnEntry_List(this, k_apnList);
        }



        /// <summary>
        ///  Property accessor for overrideGlobalRateControls 
        /// </summary>
        /// <value>The property value for overrideGlobalRateControls</value>
        [DisplayOrder(0)]
        [SerializableProperty]
        [DefaultValue(false)]
        [Help(@"
      If true then all the rate settings defined at Session level
      will be overriden by rate settings defined on this PortGroup.
    ")]
        public bool overrideGlobalRateControls 
        {
            get
            {
                // _Prefetch runs before the node is read, and again before it is written in the
                // setter, so whatever it does always precedes the access.
                _Prefetch();
                return m_overrideGlobalRateControls.Value;
            }
            
            set
            {
                _Prefetch();
                // Unlike the rate and limit properties below, this one carries no Synchronized
                // attribute. The setter only stores the flag and does not itself change the other
                // settings.
                m_overrideGlobalRateControls.Value = value;
            }
        }
        /// <summary>
        ///  Property accessor for setupRateInitial 
        /// </summary>
        /// <value>The property value for setupRateInitial</value>
        [DisplayOrder(1)]
        [SerializableProperty]
        [Synchronized]
        [DefaultValue(100L)]
        [Help(@"The rate per second, at which to set up sessions"), System.ComponentModel.Description(@"
      - The maximum procedure initiation rate, cumulative of multiple procedures.
      The rate of initiation of all procedures, at any given time, shall not exceed this value

      - Includes the following procedures:
      o Attach (create session)
      o Bearer Resource Command for start
      o HSS updates
      o All handover types
    ")]
        [ValidationMinMax(1 ,(long)0x7fffffffffffffff, "Ensure that global setting is at least equal to the number of assigned ports.")]
        public Int64 setupRateInitial 
        {
            get
            {
                _Prefetch();
                // ValidationMinMax above declares the range 1 to long.MaxValue
                // (0x7fffffffffffffff). For example, 0 is below it while the default 100 lies
                // inside it. The setter itself does not check the range.
                return m_setupRateInitial.Value;
            }
            
            set
            {
                _Prefetch();
                m_setupRateInitial.Value = value;
            }
        }
        /// <summary>
        ///  Property accessor for maxOutstandingRequests 
        /// </summary>
        /// <value>The property value for maxOutstandingRequests</value>
        [DisplayOrder(2)]
        [SerializableProperty]
        [Synchronized]
        [DefaultValue(300L)]
        [Help(@"
      The maximum number of sessions that may be outstanding
      while new sessions are being attempted if the outstanding sessions
      reach this limit, no more new sessions may be attempted until
      the outstanding sessions come up.
    ")]
        [System.ComponentModel.Description(@"
      - The maximum amount of ""in progress"" procedures.
      If this limit is reached, no new initiations shall be started, for all procedures covered.
      Initiation rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value

      - Includes the following procedures:
      o Attach (create session)
      o Bearer Resource Command for start
      o HSS updates
      o All handover types
    ")]
        [ValidationMinMax(1 ,(long)0x7fffffffffffffff, "Ensure that global setting is at least equal to the number of assigned ports.")]
        public Int64 maxOutstandingRequests 
        {
            get
            {
                _Prefetch();
                // Has the same declared bounds as setupRateInitial, with a default of 300. The two
                // values are stored independently, and nothing here checks one against the other.
                return m_maxOutstandingRequests.Value;
            }
            
            set
            {
                _Prefetch();
                m_maxOutstandingRequests.Value = value;
            }
        }
        /// <summary>
        ///  Property accessor for teardownRateInitial 
        /// </summary>
        /// <value>The property value for teardownRateInitial</value>
        [DisplayOrder(3)]
        [SerializableProperty]
        [Synchronized]
        [DefaultValue(100L)]
        [Help(@" The rate per sec., at which to teardown sessions"), System.ComponentModel.Description(@"
      - The maximum procedure initiation rate, cumulative of multiple procedures.
      The rate of initiation of all procedures, at any given time, shall not exceed this value

      - Includes the following procedures:
      o Detach
      o Delete Bearer Command
      o Bearer Resource Command for stop
    ")]
        [ValidationMinMax(1 ,(long)0x7fffffffffffffff, "Ensure that global setting is at least equal to the number of assigned ports.")]
        public Int64 teardownRateInitial 
        {
            get
            {
                _Prefetch();
                // Counterpart of setupRateInitial for teardown, with the same default of 100 and
                // the same declared bounds. It is stored separately from the setup rate.
                return m_teardownRateInitial.Value;
            }
            
            set
            {
                _Prefetch();
                m_teardownRateInitial.Value = value;
            }
        }
        /// <summary>
        ///  Property accessor for maxOutstandingReleases 
        /// </summary>
        /// <value>The property value for maxOutstandingReleases</value>
        [DisplayOrder(4)]
        [SerializableProperty]
        [Synchronized]
        [DefaultValue(300L)]
        [Help(@"Max outstanding releases")]
        [System.ComponentModel.Description(@"
      - The maximum amount of ""in progress"" procedures.
      If this limit is reached, no new releases shall be started, for all procedures covered.
      Release rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value

      - Includes the following procedures:
      o Detach
      o Delete Bearer Command
      o Bearer Resource Command for stop

    ")]
        [ValidationMinMax(1 ,(long)0x7fffffffffffffff, "Ensure that global setting is at least equal to the number of assigned ports.")]
        public Int64 maxOutstandingReleases 
        {
            get
            {
                _Prefetch();
                // Counterpart of maxOutstandingRequests for releases, with the same default of 300
                // and the same bounds. The setter does no range check.
                return m_maxOutstandingReleases.Value;
            }
            
            set
            {
                _Prefetch();
                m_maxOutstandingReleases.Value = value;
            }
        }
        /// <summary>
        ///  Property accessor for pcpuLogLevel 
        /// </summary>
        /// <value>The property value for pcpuLogLevel</value>
        [DisplayOrder(5)]
        [SerializableProperty]
        [Synchronized]
        [System.ComponentModel.Description(@"PCPU log level")]
        [Help(@"PCPU log level")]
        [DefaultValue("0")]
        [Choices(false, new object[] { "Error", "0", "", "Warn", "1", "", "Trace", "2", "", "Info", "3", "", "Debug", "4", "" })]
        public string pcpuLogLevel 
        {
            get
            {
                _Prefetch();
                // The Choices list reads in threes: a label, the string actually stored, and an
                // empty entry. So picking Warn stores "1", and the default "0" is the Error entry.
                // The value is a string, and the setter does not check it against the list.
                return m_pcpuLogLevel.Value;
            }
            
            set
            {
                _Prefetch();
                m_pcpuLogLevel.Value = value;
            }
        }
        /// <summary>
        ///  Property accessor for apnList 
        /// </summary>
        /// <value>The property value for apnList</value>
        [DisplayOrder(6)]
        [SerializableProperty]
        public GTPNGApnEntry_List apnList 
        {
            get
            {
                _Prefetch();
                // Getter only, so APN entries are changed through the list's methods rather than
                // by assigning a new list.
                return m_apnList;
            }
        }

        /// <summary>
        ///  Schema for the object
        /// </summary>
        public override SchemaNode _Schema
        {
            get
            {
                // Every instance returns the same static schema built in the static constructor.
                return ms_metaSchema;
            }
        }

        /// <summary>
        ///  MetadataMap for the object properties. 
        /// </summary>
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
        {
            get
            {
                // The map is static and shared by all instances of this type.
                return ms_propertyMetadataMap;
            }
        }

        /// <summary>
        /// Typed wrapper over PropertySubNodeList with GTPNGApnEntry as the element type. Each
        /// member forwards to the base list and adds only the casts.
        /// </summary>
        public class GTPNGApnEntry_List : PropertySubNodeList
        {
            public GTPNGApnEntry_List(ClientObjectBase i_container, string i_name) : base(i_container, i_name, typeof(GTPNGApnEntry)) { }

            public new GTPNGApnEntry this[int i_index]
            {
                // The new indexer hides the base one; reading casts the stored element, so an
                // element of another type throws InvalidCastException.
                get { return (GTPNGApnEntry)base[i_index]; }
                set { base[i_index] = value; }
            }

            /// <summary>
            /// The element type is passed so the base can build an array that the cast to
            /// GTPNGApnEntry[] accepts.
            /// </summary>
            public new GTPNGApnEntry[] ToArray() { return (GTPNGApnEntry[])base.ToArray(typeof(GTPNGApnEntry)); }
            public void Insert(int i_index, GTPNGApnEntry i_value) { base.Insert(i_index, i_value); }
            /// <summary>
            /// Cast upcasts lazily as the base enumerates; a null i_values throws
            /// ArgumentNullException.
            /// </summary>
            public void AddRange(System.Collections.Generic.IEnumerable<GTPNGApnEntry> i_values) { base.AddRange(i_values.Cast<ClientObjectBase>()); }
            public int Add(GTPNGApnEntry i_value) { return base.Add(i_value); }
            public bool Contains(GTPNGApnEntry i_value) { return base.Contains(i_value); }
            public int IndexOf(GTPNGApnEntry i_value) { return base.IndexOf(i_value); }
            public void Remove(GTPNGApnEntry i_value) { base.Remove(i_value); }

            /// <summary>
            /// Method form of the typed indexer, with the same cast.
            /// </summary>
            public GTPNGApnEntry Get(int i_index) { return this[i_index]; }
        }

    }

}
