/*
 * Holds the settings of a GGSN range as property wrappers bound to this object by key name.
 * Instances are obtained from an ITransactionContext through the two _Create overloads, since the
 * constructor is protected. The constructor calls init, so every wrapper exists before any
 * property is used. Each public property calls _Prefetch and then reads or writes its wrapper,
 * while attributes on the property supply display order, defaults and allowed ranges. The static
 * constructor builds one metadata map and one schema for the type; every instance shares them, and
 * _Schema and _MetadataMap return them.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Metaschema;
using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;

namespace Ixlevik.Valdelin.StackManager.stubs
{
    /// <summary>
    /// GGSN Range
    /// </summary>
    [Help(@"GGSN Range")]
    public class GTPNGGGSNRange : GTPNGRange
    {
        /// <summary>
        /// Each key string is passed to its wrapper in init and equals the name of the public
        /// property it backs, such as k_echoInterval for echoInterval.
        /// </summary>
        public const string k_ipRangeName                           = "ipRangeName";
        public const string k_echoRequest                           = "echoRequest";
        public const string k_echoInterval                          = "echoInterval";
        public const string k_echoRequestTimeout                    = "echoRequestTimeout";
        public const string k_echoRequestRetries                    = "echoRequestRetries";
        public const string k_ipRange                               = "ipRange";
        public const string k_restartCounter                        = "restartCounter";
        public const string k_restartValue                          = "restartValue";
        public const string k_restartSeed                           = "restartSeed";
        
        // metaschema configurations
        
        public static readonly SchemaNode ms_metaSchema;
        /// <summary>
        /// Read-only after the static constructor runs; _MetadataMap hands out this same instance
        /// for every object of the type.
        /// </summary>
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        protected static bool ms_serverInstantiate = false;
        protected static int ms_serverClassVersion = 1;
        
        /// <summary>
        /// Wrappers holding the stored values; init creates each one with this object as owner and
        /// the matching k_ key.
        /// </summary>
        internal PropertyString                                     m_ipRangeName;
        internal PropertyBool                                       m_echoRequest;
        internal PropertyInt                                        m_echoInterval;
        internal PropertyInt                                        m_echoRequestTimeout;
        internal PropertyInt                                        m_echoRequestRetries;
        internal PropertySubNode                                    m_ipRange;
        internal PropertyInt                                        m_restartCounter;
        internal PropertyInt                                        m_restartValue;
        internal PropertyInt                                        m_restartSeed;
        
        /// <summary>
        /// Builds the map before the schema because the SchemaNode constructor takes that map;
        /// reversing the two lines would pass it a null map.
        /// </summary>
        static GTPNGGGSNRange()
        {
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGGGSNRange));
            ms_metaSchema = new SchemaNode(typeof(GTPNGGGSNRange), ms_propertyMetadataMap);
        }

        /// <summary>
        /// Asks the context for a new object of this type and casts the result to GTPNGGGSNRange.
        /// </summary>
        public static GTPNGGGSNRange _Create(ITransactionContext i_context)
        {
            return (GTPNGGGSNRange)i_context.CreateNewObject(typeof(GTPNGGGSNRange));
        }

        /// <summary>
        /// Variant that hands the caller's Guid to CreateOrGetObject instead of asking for a new
        /// object.
        /// </summary>
        public static GTPNGGGSNRange _Create(ITransactionContext i_context, Guid i_objectId)
        {
            return (GTPNGGGSNRange)i_context.CreateOrGetObject(typeof(GTPNGGGSNRange), i_objectId);
        }

        /// <summary>
        /// Protected, so code outside the class hierarchy obtains instances through _Create; init
        /// runs after the base constructor has finished.
        /// </summary>
        protected GTPNGGGSNRange(ITransactionContext i_context, Guid i_objectId) : base((ITransactionContext)i_context, i_objectId)
        {
            init();
        }

        /// <summary>
        /// Must run before any property accessor, since every getter and setter dereferences these
        /// wrappers and would throw NullReferenceException if they were unset.
        /// </summary>
        private void init()
        {
            m_ipRangeName = new PropertyString(this, k_ipRangeName);
            m_echoRequest = new PropertyBool(this, k_echoRequest);
            m_echoInterval = new PropertyInt(this, k_echoInterval);
            m_echoRequestTimeout = new PropertyInt(this, k_echoRequestTimeout);
            m_echoRequestRetries = new PropertyInt(this, k_echoRequestRetries);
            m_ipRange = new PropertySubNode(this, k_ipRange);
            m_restartCounter = new PropertyInt(this, k_restartCounter);
            m_restartValue = new PropertyInt(this, k_restartValue);
            m_restartSeed = new PropertyInt(this, k_restartSeed);
        }
        
        [SerializableProperty]
        [DisplayOrder(0)]
        [Help("IP Range Name")]
        public string ipRangeName
        {
            get
            {
                // Every getter and setter in this class calls _Prefetch before touching its
                // wrapper.
                _Prefetch();
                
                return m_ipRangeName.Value;
            }
            set
            {
                _Prefetch();
                
                m_ipRangeName.Value = value;
            }
            
        }

        [SerializableProperty]
        [Help("Set to true to send Echo Request")]
        [DefaultValue(true)]
        [DisplayOrder(1)]
        public bool echoRequest
        {
            get
            {
                _Prefetch();
                
                return m_echoRequest.Value;
            }
            set
            {
                _Prefetch();
                
                m_echoRequest.Value = value;
            }
            
        }

        /// <summary>
        /// The maximum 9223372036854775807 is long.MaxValue, so only the 60-second minimum
        /// restricts the value; the default sits exactly on that minimum.
        /// </summary>
        [Help("Echo Request sending period (seconds)")]
        [SerializableProperty]
        [ValidationMinMax(60L, 9223372036854775807L)]
        [DefaultValue(60L)]
        [DisplayOrder(2)]
        public long echoInterval
        {
            get
            {
                _Prefetch();
                
                return m_echoInterval.Value;
            }
            set
            {
                _Prefetch();
                
                m_echoInterval.Value = value;
            }
            
        }

        /// <summary>
        /// Accepts 1 to 120 seconds, with a default of 3.
        /// </summary>
        [Help("Number of seconds to wait for an Echo Response message from the remote endpoint, in response to an Echo Request.")]
        [SerializableProperty]
        [ValidationMinMax(1L, 120L)]
        [DefaultValue(3L)]
        [DisplayOrder(3)]
        public long echoRequestTimeout
        {
            get
            {
                _Prefetch();
                
                return m_echoRequestTimeout.Value;
            }
            set
            {
                _Prefetch();
                
                m_echoRequestTimeout.Value = value;
            }
            
        }

        /// <summary>
        /// Zero is allowed because the range is 0 to 100; the default is 5.
        /// </summary>
        [Help("Maximum number of Echo Request re-transmissions that will be permitted when no Echo Response has been received.")]
        [SerializableProperty]
        [ValidationMinMax(0L, 100L)]
        [DefaultValue(5L)]
        [DisplayOrder(4)]
        public long echoRequestRetries
        {
            get
            {
                _Prefetch();
                
                return m_echoRequestRetries.Value;
            }
            set
            {
                _Prefetch();
                
                m_echoRequestRetries.Value = value;
            }
            
        }

        /// <summary>
        /// Marked RuntimeOnly and stored in a sub-node wrapper rather than a scalar one; unlike the
        /// neighbouring settings it has no DefaultValue attribute.
        /// </summary>
        [SerializableProperty]
        [DisplayOrder(5)]
        [RuntimeOnly]
        public IpV4V6Range ipRange
        {
            get
            {
                _Prefetch();
                
                // The stored value is cast back to IpV4V6Range; a null passes through as null,
                // while an object of another type would throw InvalidCastException.
                return (IpV4V6Range)m_ipRange.Value;
            }
            set
            {
                _Prefetch();
                
                m_ipRange.Value = (ClientObjectBase)value;
            }
            
        }

        /// <summary>
        /// Choices lists a label, a value and an empty string for each entry: Custom maps to 0 and
        /// Random maps to 1, so the default 0 selects Custom.
        /// </summary>
        [SerializableProperty]
        [Description("Recovery (Restart Counter) Option")]
        [Help("Recovery (Restart Counter) Option")]
        [DefaultValue(0L)]
        [Choices(false, new object[] { "Custom", 0, @"", "Random", 1, @"" })]
        [DisplayOrder(6)]
        public long restartCounter
        {
            get
            {
                _Prefetch();
                
                return m_restartCounter.Value;
            }
            set
            {
                _Prefetch();
                
                m_restartCounter.Value = value;
            }
            
        }

        /// <summary>
        /// Limited to 0 through 255, with a default of 1.
        /// </summary>
        [Description("Restart Counter Custom Value")]
        [SerializableProperty]
        [ValidationMinMax(0L, 255L)]
        [DefaultValue(1L)]
        [DisplayOrder(7)]
        public long restartValue
        {
            get
            {
                _Prefetch();
                
                return m_restartValue.Value;
            }
            set
            {
                _Prefetch();
                
                m_restartValue.Value = value;
            }
            
        }

        /// <summary>
        /// The lower bound of 1 excludes zero; the upper bound is again long.MaxValue.
        /// </summary>
        [Description("Restart Counter Seed")]
        [SerializableProperty]
        [ValidationMinMax(1L, 9223372036854775807L)]
        [DefaultValue(1L)]
        [DisplayOrder(8)]
        public long restartSeed
        {
            get
            {
                _Prefetch();
                
                return m_restartSeed.Value;
            }
            set
            {
                _Prefetch();
                
                m_restartSeed.Value = value;
            }
            
        }

        /// <summary>
        /// Returns the shared static schema, so every instance reports the same object without
        /// rebuilding it and without calling _Prefetch.
        /// </summary>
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
