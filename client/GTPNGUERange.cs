namespace Ixlevik.Valdelin.StackManager.stubs
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
    using System.Linq;

    using Ixlevik.RpFramework.Client;
    using Ixlevik.RpFramework.Metaschema;
    using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;

    /// <summary>
    /// <para> Class representing properties of type GTPNGUERange </para>
    /// <para> Documentation: </para>
    /// <para> The description for one User Equipment range. </para>
    /// </summary>
    [Help("UE Range")]
    public class GTPNGUERange : GTPNGRange
    {
        #region Metaschema definition

        /// <summary>
        /// Name of the property parentSgsnRange as known in the metaschema.
        /// </summary>
        public const string k_parentSgsnRange = "parentSgsnRange";
        public const string k_parentRange = "parentRange";
        public const string k_ipType = "ipType";
        public const string k_count = "count";
        public const string k_incrementBy = "incrementBy";
        public const string k_mss = "mss";
        public const string k_imsi = "imsi";
        public const string k_imei = "imei";
        public const string k_sv = "sv";
        public const string k_enableSV = "enableSV";
        public const string k_msisdn = "msisdn";
        public const string k_enableMobility = "enableMobility";
        public const string k_mobilityPathList = "mobilityPathList";
        public const string k_mobilityInterval = "mobilityInterval";
        public const string k_maxIntervalVariation = "maxIntervalVariation";
        public const string k_startDelay = "startDelay";
        public const string k_maxDelayVariation = "maxDelayVariation";
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        protected static bool ms_serverInstantiate;
        protected static int ms_serverClassVersion;


        #region Property Members
        internal PropertySubNode m_parentSgsnRange;
        internal PropertySubNode m_parentRange;
        internal PropertyString m_ipType;
        internal PropertyInt m_count;
        internal PropertyInt m_incrementBy;
        internal PropertyInt m_mss;
        internal PropertyString m_imsi;
        internal PropertyString m_imei;
        internal PropertyString m_sv;
        internal PropertyBool m_enableSV;
        internal PropertyString m_msisdn;
        internal PropertyBool m_enableMobility;
        internal GTPNGUEMobilityPathEntry_List m_mobilityPathList;
        internal PropertyInt m_mobilityInterval;
        internal PropertyInt m_maxIntervalVariation;
        internal PropertyInt m_startDelay;
        internal PropertyInt m_maxDelayVariation;

        #endregion
        #region Child lists definitions


        /// <summary>
        /// This wrapper gives a typed view over PropertySubNodeList whose element type is fixed to
        /// GTPNGUEMobilityPathEntry.
        /// </summary>
        public class GTPNGUEMobilityPathEntry_List : PropertySubNodeList
        {
            public GTPNGUEMobilityPathEntry_List(ClientObjectBase i_container, string i_name)
                :
                base(i_container, i_name, typeof(GTPNGUEMobilityPathEntry))
            {
            }
            /// <summary>
            /// The members marked new only hide the base members. A call made through a
            /// PropertySubNodeList reference reaches the untyped base version and skips these
            /// casts.
            /// </summary>
            public new GTPNGUEMobilityPathEntry this[int i_index]
            {
                get
                {
                    // If the element at this index is not a GTPNGUEMobilityPathEntry, the cast
                    // throws InvalidCastException.
                    return (GTPNGUEMobilityPathEntry)base[i_index];
                }
                set
                {
                    base[i_index] = value;
                }
            }
            public new GTPNGUEMobilityPathEntry[] ToArray()
            {
                // The cast to the typed array depends on the base building an array of the
                // requested element type.
                return (GTPNGUEMobilityPathEntry[])base.ToArray(typeof(GTPNGUEMobilityPathEntry));
            }
            public void Insert(int i_index, GTPNGUEMobilityPathEntry i_value)
            {
                base.Insert(i_index, i_value);
            }
            public void AddRange(System.Collections.Generic.IEnumerable<GTPNGUEMobilityPathEntry> i_values)
            {
                // Cast is lazy, so the sequence is enumerated only when the base consumes it. A
                // null i_values throws ArgumentNullException from Cast.
                base.AddRange(i_values.Cast<ClientObjectBase>());
            }
            public new int Add(GTPNGUEMobilityPathEntry i_value)
            {
                return base.Add(i_value);
            }
            public new bool Contains(GTPNGUEMobilityPathEntry i_value)
            {
                return base.Contains(i_value);
            }
            public new int IndexOf(GTPNGUEMobilityPathEntry i_value)
            {
                return base.IndexOf(i_value);
            }
            public new void Remove(GTPNGUEMobilityPathEntry i_value)
            {
                base.Remove(i_value);
            }
            /// <summary>
            /// Get only forwards to the typed indexer, so its cast and index rules are the same.
            /// </summary>
            public GTPNGUEMobilityPathEntry Get(int i_index)
            {
                return this[i_index];
            }

        }

        #endregion

        #endregion

        static GTPNGUERange()
        {
            // These class-level flags are set once per type, before any instance exists.
            ms_serverInstantiate = false;
            ms_serverClassVersion = 1;
            // The metadata map is built first because the schema node below is constructed from
            // it; swapping these two lines would pass a null map.
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGUERange));
            ms_metaSchema = new SchemaNode(typeof(GTPNGUERange), ms_propertyMetadataMap);
        }

        /// <summary>
        /// Creates and initializes a proped object of type GTPNGUERange
        /// </summary>
        /// <param name="i_context">Transaction context.</param>
        public static GTPNGUERange _Create(ITransactionContext i_context)
        {
            // A fresh object id is left to the transaction context.
            return (GTPNGUERange)i_context.CreateNewObject(typeof(GTPNGUERange));
        }

        /// <summary>
        /// Creates and initializes a proped object of type GTPNGUERange
        /// </summary>
        /// <param name="i_context">Transaction context.</param>
        /// <param name="i_objectId">Object Id for the property</param>
        public static GTPNGUERange _Create(ITransactionContext i_context, System.Guid i_objectId)
        {
            // Unlike CreateNewObject, this call is given an object id, so the object it returns
            // may already exist in the context under that id.
            return (GTPNGUERange)i_context.CreateOrGetObject(typeof(GTPNGUERange), i_objectId);
        }

        /// <summary>
        /// Initializes an object of type GTPNGUERange used by client
        /// </summary>        
        protected GTPNGUERange(ITransactionContext i_context, System.Guid i_objectId)
            :

            base(i_context, i_objectId)
        {
            // Every property accessor dereferences one of the m_ fields, so init must run here
            // before the object is used.
            init();
        }


        private void init()
        {
            // Each property object is bound to this instance under its k_ name. The name constant
            // and the metaschema property name must stay identical for a value to line up with its
            // schema entry.
            m_parentSgsnRange = new PropertySubNode(this, k_parentSgsnRange);
            m_parentRange = new PropertySubNode(this, k_parentRange);
            m_ipType = new PropertyString(this, k_ipType);
            m_count = new PropertyInt(this, k_count);
            m_incrementBy = new PropertyInt(this, k_incrementBy);
            m_mss = new PropertyInt(this, k_mss);
            m_imsi = new PropertyString(this, k_imsi);
            m_imei = new PropertyString(this, k_imei);
            m_sv = new PropertyString(this, k_sv);
            m_enableSV = new PropertyBool(this, k_enableSV);
            m_msisdn = new PropertyString(this, k_msisdn);
            m_enableMobility = new PropertyBool(this, k_enableMobility);
            // The list is created once and never replaced, so callers that hold the reference
            // returned by mobilityPathList keep seeing the live contents.
            m_mobilityPathList = new GTPNGUEMobilityPathEntry_List(this, k_mobilityPathList);
            m_mobilityInterval = new PropertyInt(this, k_mobilityInterval);
            m_maxIntervalVariation = new PropertyInt(this, k_maxIntervalVariation);
            m_startDelay = new PropertyInt(this, k_startDelay);
            m_maxDelayVariation = new PropertyInt(this, k_maxDelayVariation);
        }




        #region Property Accessor

        /// <summary>
        /// <para> Documentation: </para>
        /// <para> Parent SGSN range </para>
        /// </summary>
        [SerializableProperty]
        [Help("Parent SGSN range")]
        [PolymorphicAttribute]
        [DisplayOrder(0)]
        public GTPNGSGSNRange parentSgsnRange
        {
            get
            {
                // _Prefetch runs before every read and write in this class, so a value is never
                // read from or written to an object that has not been loaded.
                _Prefetch();
                // A null value passes the cast and comes back as null. A stored object of any
                // other type throws InvalidCastException.
                return (GTPNGSGSNRange)m_parentSgsnRange.Value;
            }
            set
            {
                _Prefetch();
                m_parentSgsnRange.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para> Parent RNC range </para>
        /// </summary>
        [SerializableProperty]
        [Help("Parent RNC range")]
        [PolymorphicAttribute]
        [DisplayOrder(1)]
        public GTPNGRange parentRange
        {
            get
            {
                _Prefetch();
                // The declared type is the base GTPNGRange, so any range subclass can be stored
                // here.
                return (GTPNGRange)m_parentRange.Value;
            }
            set
            {
                _Prefetch();
                m_parentRange.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para> Used by IxLoad to determine IP type. </para>
        /// </summary>
        [SerializableProperty]
        [Help("Used by IxLoad to determine IP type.")]
        [DefaultValue("IPv4")]
        [DisplayOrder(2)]
        public string ipType
        {
            get
            {
                _Prefetch();
                return m_ipType.Value;
            }
            set
            {
                _Prefetch();
                m_ipType.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para> UE Count </para>
        /// </summary>
        [SerializableProperty]
        [Help("UE Count")]
        [ValidationMinMax(1, 9223372036854775807)]
        [DefaultValue(1L)]
        [DisplayOrder(3)]
        public long count
        {
            get
            {
                _Prefetch();
                return m_count.Value;
            }
            set
            {
                _Prefetch();
                // The declared bounds are 1 up to long.MaxValue, so a range always describes at
                // least one device.
                m_count.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para> Increment by this amount </para>
        /// </summary>
        [SerializableProperty]
        [Help("Increment by this amount")]
        [ValidationMinMax(1, 9223372036854775807)]
        [DefaultValue(1L)]
        [DisplayOrder(4)]
        public long incrementBy
        {
            get
            {
                _Prefetch();
                return m_incrementBy.Value;
            }
            set
            {
                _Prefetch();
                // The step has the same bounds as count, from 1 up to long.MaxValue, so a step of
                // 0 falls outside the declared range.
                m_incrementBy.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para> The Maximum Segment Size (Bytes), defines the maximum length of the data. TCP over GTPU MSS = MTU - TCP header size - IP header size - GTP header size - UDP header size - IP header size. Theoretically, this value can be as large as 65495, but such a large value is never used. For traditional Ethernet the maximum value for MSS is 1424 = 1500-76. With Jumbo Frame support, the maximum value is 9424 = 9500-76. This is the MSS advertised in the TCP Syn + ACK package and the uplink TCP traffic is the one that should respect this MSS. </para>
        /// </summary>
        [SerializableProperty]
        [Help("The Maximum Segment Size (Bytes), defines the maximum length of the data. TCP over GTPU MSS = MTU - TCP header size - IP header size - GTP header size - UDP header size - IP header size. Theoretically, this value can be as large as 65495, but such a large value is never used. For traditional Ethernet the maximum value for MSS is 1424 = 1500-76. With Jumbo Frame support, the maximum value is 9424 = 9500-76. This is the MSS advertised in the TCP Syn + ACK package and the uplink TCP traffic is the one that should respect this MSS.")]
        [ValidationMinMax(0, 65495)]
        [DefaultValue(1424L)]
        [DisplayOrder(5)]
        public long mss
        {
            get
            {
                _Prefetch();
                return m_mss.Value;
            }
            set
            {
                _Prefetch();
                // The attribute bounds are 0 to 65495, and the default is 1424. As a worked
                // example, for standard Ethernet 1500 - 76 = 1424, and with jumbo frames 9500 - 76
                // = 9424. Here 76 is the header overhead named in the help text.
                m_mss.Value = value;
            }
        }

        /// <summary>
        /// <para> The first International Mobile Subscriber Identifier that will be
        /// accepted. </para>
        /// <para> Documentation: </para>
        /// <para> IMSI </para>
        /// </summary>
        [SerializableProperty]
        [Description("The first International Mobile Subscriber Identifier that will be accepted.")]
        [Help("IMSI")]
        [DisplayOrder(6)]
        [DefaultValue("226041000000001")]
        public string imsi
        {
            get
            {
                _Prefetch();
                return m_imsi.Value;
            }
            set
            {
                _Prefetch();
                m_imsi.Value = value;
            }
        }

        /// <summary>
        /// <para> International Mobile Equipment Identity.
        /// The IMEI is 15 digits long but only 14 should be entered in this field as the
        /// last one is calculated using the Luhn algorithm.
        /// </para>
        /// <para> Documentation: </para>
        /// <para> IMEI </para>
        /// </summary>
        [SerializableProperty]
        [Description("\r\n      International Mobile Equipment Identity.\r\n      The IMEI is 15 digits long but only 14 should be entered in this field as the last one is calculated using the Luhn algorithm.\r\n    ")]
        [Help("IMEI")]
        [ValidationMinMax(1, 14)]
        [DisplayOrder(7)]
        [DefaultValue("99990000000001")]
        public string imei
        {
            get
            {
                _Prefetch();
                return m_imei.Value;
            }
            set
            {
                _Prefetch();
                // The declared bounds are 1 to 14. The help text asks for 14 entered digits,
                // because the fifteenth is a Luhn check digit.
                m_imei.Value = value;
            }
        }

        /// <summary>
        /// <para> The software version number to be appended to the IMEI in order to
        /// generate IMEISV.
        /// </para>
        /// <para> Documentation: </para>
        /// <para> SV </para>
        /// </summary>
        [SerializableProperty]
        [Description("\r\n      The software version number to be appended to the IMEI in order to generate IMEISV.\r\n    ")]
        [Help("SV")]
        [ValidationMinMax(2, 2)]
        [DisplayOrder(8)]
        [DefaultValue("11")]
        public string sv
        {
            get
            {
                _Prefetch();
                return m_sv.Value;
            }
            set
            {
                _Prefetch();
                // The declared bounds are 2 to 2, and the default is "11". Per its help text, this
                // value only matters when enableSV is true.
                m_sv.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para> Use Software Version to generate IMEISV. </para>
        /// </summary>
        [SerializableProperty]
        [Help("Use Software Version to generate IMEISV.")]
        [DefaultValue(false)]
        [DisplayOrder(9)]
        public bool enableSV
        {
            get
            {
                _Prefetch();
                return m_enableSV.Value;
            }
            set
            {
                _Prefetch();
                m_enableSV.Value = value;
            }
        }

        /// <summary>
        /// <para>
        /// Start value for Mobile Subscriber ISDN (Integrated Services Digital
        /// Network) Number.
        /// </para>
        /// <para> Documentation: </para>
        /// <para> MSISDN </para>
        /// </summary>
        [SerializableProperty]
        [Description("\r\n      Start value for Mobile Subscriber ISDN (Integrated Services Digital Network) Number.\r\n    ")]
        [Help("MSISDN")]
        [DisplayOrder(10)]
        [DefaultValue("40700000001")]
        public string msisdn
        {
            get
            {
                _Prefetch();
                return m_msisdn.Value;
            }
            set
            {
                _Prefetch();
                m_msisdn.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para> Perform a mobility test </para>
        /// </summary>
        [SerializableProperty]
        [Help("Perform a mobility test")]
        [DefaultValue(false)]
        [DisplayOrder(11)]
        public bool enableMobility
        {
            get
            {
                _Prefetch();
                return m_enableMobility.Value;
            }
            set
            {
                _Prefetch();
                m_enableMobility.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// </summary>
        [SerializableProperty]
        [DisplayOrder(12)]
        public GTPNGUEMobilityPathEntry_List mobilityPathList
        {
            // There is no setter. The list object is fixed, and callers change its entries through
            // Add, Insert, Remove and the indexer.
            get
            {
                _Prefetch();
                return m_mobilityPathList;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para>The total time (seconds) it will take the mobile to return to the
        /// starting node. </para>
        /// </summary>
        [SerializableProperty]
        [Help("The total time (seconds) it will take the mobile to return to the starting node.")]
        [ValidationMinMax(1, 9223372036854775807)]
        [DefaultValue(60L)]
        [DisplayOrder(13)]
        public long mobilityInterval
        {
            get
            {
                _Prefetch();
                return m_mobilityInterval.Value;
            }
            set
            {
                _Prefetch();
                // The interval has a minimum of 1 second and defaults to 60 seconds. It is the
                // time to return to the starting node.
                m_mobilityInterval.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para>Randomize "Mobility interval" by max +/- X%</para>
        /// </summary>
        [SerializableProperty]
        [Help("Randomize \"Mobility interval\" by max +/- X%")]
        [ValidationMinMax(0, 50)]
        [DisplayOrder(14)]
        public long maxIntervalVariation
        {
            get
            {
                _Prefetch();
                return m_maxIntervalVariation.Value;
            }
            set
            {
                _Prefetch();
                // The percentage is held between 0 and 50. For example, a 60-second interval with
                // 10 gives 54 to 66 seconds, and with 50 gives 30 to 90 seconds, so the value
                // never drops to zero or below.
                m_maxIntervalVariation.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para>How many seconds to wait before starting to move the UEs.</para>
        /// </summary>
        [SerializableProperty]
        [Help("How many seconds to wait before starting to move the UEs.")]
        [ValidationMinMax(0, 9223372036854775807)]
        [DisplayOrder(15)]
        public long startDelay
        {
            get
            {
                _Prefetch();
                return m_startDelay.Value;
            }
            set
            {
                _Prefetch();
                // A start delay of 0 is allowed and means that movement starts without waiting.
                m_startDelay.Value = value;
            }
        }

        /// <summary>
        /// <para> Documentation: </para>
        /// <para>Randomize "Start delay" by max +/- X%.</para>
        /// </summary>
        [SerializableProperty]
        [Help("Randomize \"Start delay\" by max +/- X%.")]
        [ValidationMinMax(0, 50)]
        [DisplayOrder(16)]
        public long maxDelayVariation
        {
            get
            {
                _Prefetch();
                return m_maxDelayVariation.Value;
            }
            set
            {
                _Prefetch();
                // The percentage is held between 0 and 50 and applies to startDelay. For example,
                // a 20-second delay with 50 gives 10 to 30 seconds. With a delay of 0, the
                // variation gives nothing to spread.
                m_maxDelayVariation.Value = value;
            }
        }

        #endregion

        #region Metaschema accessor

        /// <summary>
        /// <para> Examine schema to get information about the object attributes </para>
        /// </summary>
        public override SchemaNode _Schema
        {
            // The schema is shared by every instance of the class and built once, in the static
            // constructor.
            get { return ms_metaSchema; }
        }


        /// <summary>
        /// <para> Dictionary mapping a string to a property metadata. </para>
        /// </summary>
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
        {
            // The metadata map is the same shared map that the schema node was built from.
            get { return ms_propertyMetadataMap; }
        }


        #endregion




    }
}
