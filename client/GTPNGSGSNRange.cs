/*
 * Holds the settings of one SGSN range as a client-side object, with its 33 settings each kept in
 * a framework property object that is keyed by a string constant. The static constructor runs once
 * for the type. It builds the property metadata map from this type and then builds the schema node
 * from that map. The _Schema and _MetadataMap overrides hand those shared instances to callers.
 * Instances come from the static _Create methods, which ask an ITransactionContext for the object.
 * The protected constructor hands the context and id to the base class and then runs init to
 * create every property object. Each public accessor calls _Prefetch before it reads or writes its
 * property object's Value.
 */
namespace Ixlevik.Valdelin.StackManager.stubs
{



/// <summary>
/// The class-level Help text sits beside the per-property Help, DisplayOrder, DefaultValue, Choices
/// and ValidationMinMax attributes below. Those attributes are what typeof(GTPNGSGSNRange) exposes
/// when the static constructor builds the metadata map.
/// </summary>
[Ixlevik.RpFramework.Metaschema.Help(@"SGSN Range")]
public class GTPNGSGSNRange : GTPNGRange
{
    /// <summary>
    /// Each key constant's text equals the name of the public property it backs, for example
    /// k_ggsnIp is "ggsnIp" for ggsnIp. init passes these keys to the property objects, so there is
    /// one key per property, 33 in all.
    /// </summary>
    public const string k_ipRange = "ipRange";
    public const string k_ipRangeName = "ipRangeName";
    public const string k_ggsnIp = "ggsnIp";
    public const string k_ggsnCount = "ggsnCount";
    public const string k_echoRequest = "echoRequest";
    public const string k_echoInterval = "echoInterval";
    public const string k_userPlaneEchoRequest = "userPlaneEchoRequest";
    public const string k_userPlaneEchoInterval = "userPlaneEchoInterval";
    public const string k_userPlaneEchoRequestTimeout = "userPlaneEchoRequestTimeout";
    public const string k_userPlaneEchoRequestRetries = "userPlaneEchoRequestRetries";
    public const string k_ratType = "ratType";
    public const string k_timezone = "timezone";
    public const string k_tZ = "tZ";
    public const string k_daylight = "daylight";
    public const string k_chargingCharacteristicsEnable = "chargingCharacteristicsEnable";
    public const string k_chargingCharacteristicsValue = "chargingCharacteristicsValue";
    public const string k_locationType = "locationType";
    public const string k_mcc = "mcc";
    public const string k_mnc = "mnc";
    public const string k_ci = "ci";
    public const string k_lac = "lac";
    public const string k_sac = "sac";
    public const string k_rac = "rac";
    public const string k_camel = "camel";
    public const string k_echoRequestTimeout = "echoRequestTimeout";
    public const string k_echoRequestRetries = "echoRequestRetries";
    public const string k_createPDPContextTimeout = "createPDPContextTimeout";
    public const string k_createPDPContextRetries = "createPDPContextRetries";
    public const string k_updatePDPContextTimeout = "updatePDPContextTimeout";
    public const string k_updatePDPContextRetries = "updatePDPContextRetries";
    public const string k_deletePDPContextTimeout = "deletePDPContextTimeout";
    public const string k_deletePDPContextRetries = "deletePDPContextRetries";
    public const string k_ggsnRestartSupported = "ggsnRestartSupported";
    

    /// <summary>
    /// One schema node is shared by every instance. It is assigned only in the static constructor
    /// because it is static readonly, and _Schema returns it.
    /// </summary>
    public static readonly Ixlevik.RpFramework.Metaschema.SchemaNode
        ms_metaSchema;
    /// <summary>
    /// This map is shared by all instances and is filled once from this type's metadata. It must
    /// exist before ms_metaSchema is built, because the schema node constructor receives it.
    /// </summary>
    public static readonly Ixlevik.RpFramework.Metaschema.ReadOnlyDictionary<string, Ixlevik.RpFramework.Metaschema.PropertyMetadata>
        ms_propertyMetadataMap;
    
    protected static bool
        ms_serverInstantiate = false;
    protected static int
        ms_serverClassVersion = 1;

    /// <summary>
    /// There is one property object per public property, all created in init. A PropertyInt field
    /// backs each Int64 property, a PropertyBool backs each Boolean and a PropertyString backs each
    /// String. The single PropertySubNode holds the nested ipRange object.
    /// </summary>
    internal Ixlevik.RpFramework.Client.PropertySubNode         m_ipRange;
    internal Ixlevik.RpFramework.Client.PropertyString          m_ipRangeName;
    internal Ixlevik.RpFramework.Client.PropertyString          m_ggsnIp;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_ggsnCount;
    internal Ixlevik.RpFramework.Client.PropertyBool            m_echoRequest;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_echoInterval;
    internal Ixlevik.RpFramework.Client.PropertyBool            m_userPlaneEchoRequest;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_userPlaneEchoInterval;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_userPlaneEchoRequestTimeout;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_userPlaneEchoRequestRetries;
    internal Ixlevik.RpFramework.Client.PropertyString          m_ratType;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_timezone;
    internal Ixlevik.RpFramework.Client.PropertyString          m_tZ;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_daylight;
    internal Ixlevik.RpFramework.Client.PropertyBool            m_chargingCharacteristicsEnable;
    internal Ixlevik.RpFramework.Client.PropertyString          m_chargingCharacteristicsValue;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_locationType;
    internal Ixlevik.RpFramework.Client.PropertyString          m_mcc;
    internal Ixlevik.RpFramework.Client.PropertyString          m_mnc;
    internal Ixlevik.RpFramework.Client.PropertyString          m_ci;
    internal Ixlevik.RpFramework.Client.PropertyString          m_lac;
    internal Ixlevik.RpFramework.Client.PropertyString          m_sac;
    internal Ixlevik.RpFramework.Client.PropertyString          m_rac;
    internal Ixlevik.RpFramework.Client.PropertyString          m_camel;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_echoRequestTimeout;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_echoRequestRetries;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_createPDPContextTimeout;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_createPDPContextRetries;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_updatePDPContextTimeout;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_updatePDPContextRetries;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_deletePDPContextTimeout;
    internal Ixlevik.RpFramework.Client.PropertyInt             m_deletePDPContextRetries;
    internal Ixlevik.RpFramework.Client.PropertyBool            m_ggsnRestartSupported;

    /// <summary>
    /// The runtime runs a static constructor once, before the first instance is made or any static
    /// member is used. Both static readonly fields are therefore set before any _Create or accessor
    /// call can reach them.
    /// </summary>
    static GTPNGSGSNRange()
    {
        // This assignment must come first. If the SchemaNode were constructed before it, it would
        // receive the still-null ms_propertyMetadataMap.
        ms_propertyMetadataMap =
            Ixlevik.RpFramework.Metaschema.PropertyMetadata.
                GetPropertiesMetadata(typeof(GTPNGSGSNRange));
        // The same map instance is handed to the schema node, so _Schema and _MetadataMap describe
        // one shared set of metadata.
        ms_metaSchema =
            new Ixlevik.RpFramework.Metaschema.SchemaNode(
                typeof(GTPNGSGSNRange),
                ms_propertyMetadataMap);
    }

    /// <summary>
    /// This overload gives the context only the type, with no id. The context decides how the new
    /// object is made.
    /// </summary>
    public static GTPNGSGSNRange
        _Create(
        Ixlevik.RpFramework.Client.ITransactionContext   i_context)        
    {
        // The explicit cast throws InvalidCastException if the context returns an object of some
        // other type. A null result passes through the cast unchanged.
        return (GTPNGSGSNRange)
             i_context.CreateNewObject(typeof(GTPNGSGSNRange));
    }
    
    /// <summary>
    /// This overload passes a caller-supplied Guid with the type, so the context can use the id to
    /// find or create the object.
    /// </summary>
    public static GTPNGSGSNRange
        _Create(
            Ixlevik.RpFramework.Client.ITransactionContext   i_context,
            System.Guid                                   i_objectId)
    {
        // The same cast rules apply as in the other overload. A returned object that is not a
        // GTPNGSGSNRange throws InvalidCastException, and null is returned as null.
        return (GTPNGSGSNRange)
            i_context.CreateOrGetObject(typeof(GTPNGSGSNRange), i_objectId);
    }

    /// <summary>
    /// The constructor is protected, so outside code cannot new up an instance directly. It goes
    /// through _Create and the transaction context, which supply the context and id forwarded to
    /// GTPNGRange.
    /// </summary>
    protected GTPNGSGSNRange(
        Ixlevik.RpFramework.Client.ITransactionContext   i_context,
        System.Guid                                   i_objectId)
        :base(i_context, i_objectId)
    {
        // init runs after the base constructor finishes, so the base object already holds its
        // context and id when the property objects are built with this. Until init returns, every
        // m_ field is null and any accessor would throw NullReferenceException.
        init();
    }

    /// <summary>
    /// Creates all 33 property objects, pairing each with this owner and its key constant. Add any
    /// new property here as well, or its accessors will dereference a null field.
    /// </summary>
    void init()
    {
        // ipRange is the only setting stored as a sub-node. Every other setting is a scalar
        // string, integer or boolean property object.
        m_ipRange       = new Ixlevik.RpFramework.Client.PropertySubNode(this,
                                   k_ipRange);
        m_ipRangeName       = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_ipRangeName);
        m_ggsnIp        = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_ggsnIp);
        m_ggsnCount     = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_ggsnCount);
        m_echoRequest   = new Ixlevik.RpFramework.Client.PropertyBool(this, 
                                    k_echoRequest);
        m_echoInterval  = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_echoInterval);
        m_userPlaneEchoRequest  = new Ixlevik.RpFramework.Client.PropertyBool(this, 
                                    k_userPlaneEchoRequest);
        m_userPlaneEchoInterval = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_userPlaneEchoInterval);
        m_userPlaneEchoRequestTimeout   = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_userPlaneEchoRequestTimeout);
        m_userPlaneEchoRequestRetries   = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_userPlaneEchoRequestRetries);
        m_ratType       = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_ratType);
        m_timezone      = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_timezone);
        m_tZ            = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_tZ);
        m_daylight      = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_daylight);
        m_chargingCharacteristicsEnable = new Ixlevik.RpFramework.Client.PropertyBool(this, 
                                    k_chargingCharacteristicsEnable);
        m_chargingCharacteristicsValue          = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_chargingCharacteristicsValue);
        m_locationType  = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_locationType);
        m_mcc           = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_mcc);
        m_mnc           = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_mnc);
        m_ci            = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_ci);
        m_lac           = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_lac);
        m_sac           = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_sac);
        m_rac           = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_rac);
        m_camel         = new Ixlevik.RpFramework.Client.PropertyString(this, 
                                    k_camel);
        // The timeout and retry settings are created in the same order in which they are declared
        // and displayed. Each timeout sits directly before its matching retry count.
        m_echoRequestTimeout    = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_echoRequestTimeout);
        m_echoRequestRetries    = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_echoRequestRetries);
        m_createPDPContextTimeout       = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_createPDPContextTimeout);
        m_createPDPContextRetries       = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_createPDPContextRetries);
        m_updatePDPContextTimeout       = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_updatePDPContextTimeout);
        m_updatePDPContextRetries      = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_updatePDPContextRetries);
        m_deletePDPContextTimeout      = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_deletePDPContextTimeout);
        m_deletePDPContextRetries       = new Ixlevik.RpFramework.Client.PropertyInt(this, 
                                    k_deletePDPContextRetries);
        m_ggsnRestartSupported      = new Ixlevik.RpFramework.Client.PropertyBool(this, 
                                    k_ggsnRestartSupported);
    }

    /// <summary>
    /// Gets or sets IP Range
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.RuntimeOnly]
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(0)]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public IpV4V6Range ipRange
    {
        // ipRange is marked RuntimeOnly and has DisplayOrder 0. Unlike every other property in
        // this class, it carries neither a Help nor a DefaultValue attribute.
        get
        {
            _Prefetch();
            // The sub-node's Value is cast down to IpV4V6Range. A stored object of another type
            // throws InvalidCastException here, and null is returned as null.
            return (IpV4V6Range)m_ipRange.Value;
        }
        set
        {
            _Prefetch();
            // Casting to ClientObjectBase only compiles because IpV4V6Range converts to it. The
            // sub-node then stores the value as its base type.
            m_ipRange.Value = (Ixlevik.RpFramework.Client.ClientObjectBase) value;

        }
    }
    /// <summary>
    /// Gets or sets IP Range Name
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(1)]
    [Ixlevik.RpFramework.Metaschema.Help(@"IP Range Name")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String ipRangeName
    {
        // ipRangeName has no DefaultValue attribute, unlike the string settings that follow it.
        get
        {
            _Prefetch();
            return m_ipRangeName.Value;
        }
        set
        {
            _Prefetch();
            m_ipRangeName.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets GGSN IP Address
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(2)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"192.168.1.0")]
    [Ixlevik.RpFramework.Metaschema.Help(@"GGSN IP Address")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String ggsnIp
    {
        // ggsnIp is stored as free text. No Choices or ValidationMinMax attribute limits it, so
        // any string the caller assigns reaches m_ggsnIp.
        get
        {
            _Prefetch();
            return m_ggsnIp.Value;
        }
        set
        {
            _Prefetch();
            m_ggsnIp.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets GGSN IP Count
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(3)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(0L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(-9223372036854775808L, 1000L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"GGSN IP Count")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 ggsnCount
    {
        // The declared lower bound -9223372036854775808 equals long.MinValue, so in practice only
        // the upper bound of 1000 narrows ggsnCount. The default of 0 lies inside that range.
        get
        {
            _Prefetch();
            return m_ggsnCount.Value;
        }
        set
        {
            // The Int64 cast on the setter is an identity cast. Range checking against the
            // declared bounds is not done in this accessor.
            _Prefetch();
            m_ggsnCount.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Check to send echo request
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(4)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(true)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Check to send echo request")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Boolean echoRequest
    {
        // echoRequest defaults to true, while userPlaneEchoRequest below defaults to false.
        get
        {
            _Prefetch();
            return m_echoRequest.Value;
        }
        set
        {
            _Prefetch();
            m_echoRequest.Value = (System.Boolean) value;

        }
    }
    /// <summary>
    /// Gets or sets Echo request sending interval (seconds)
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(5)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(60L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(60L, 9223372036854775807L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Echo request sending interval (seconds)")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 echoInterval
    {
        // The declared range runs from 60 up to long.MaxValue, and the default of 60 sits exactly
        // at the minimum. A value such as 30 therefore falls outside the declared bounds.
        get
        {
            _Prefetch();
            return m_echoInterval.Value;
        }
        set
        {
            _Prefetch();
            m_echoInterval.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Check to send user plane echo request
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(6)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(false)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Check to send user plane echo request")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Boolean userPlaneEchoRequest
    {
        // userPlaneEchoRequest defaults to false. It sits before the three user-plane interval,
        // timeout and retry settings in display order.
        get
        {
            _Prefetch();
            return m_userPlaneEchoRequest.Value;
        }
        set
        {
            _Prefetch();
            m_userPlaneEchoRequest.Value = (System.Boolean) value;

        }
    }
    /// <summary>
    /// Gets or sets User Plane Echo Request Interval (seconds)
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(7)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(60L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(1L, 4294967295L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"User plane echo request sending interval (seconds)")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 userPlaneEchoInterval
    {
        // The upper bound 4294967295 equals uint.MaxValue. The declared range is therefore 1 to
        // uint.MaxValue, with a default of 60.
        get
        {
            _Prefetch();
            return m_userPlaneEchoInterval.Value;
        }
        set
        {
            _Prefetch();
            m_userPlaneEchoInterval.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Interval (in seconds) between user plane echo request retries
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(8)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(3L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(1L, 4294967295L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Interval (in seconds) between user plane echo request retries")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 userPlaneEchoRequestTimeout
    {
        // This timeout is declared from 1 to uint.MaxValue with a default of 3. That is much wider
        // than the 1-to-120 range declared for echoRequestTimeout further down.
        get
        {
            _Prefetch();
            return m_userPlaneEchoRequestTimeout.Value;
        }
        set
        {
            _Prefetch();
            m_userPlaneEchoRequestTimeout.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Number of user plane echo request retries before the remote end is deemed unresponsive
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(9)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(5L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(0L, 4294967295L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Number of user plane echo request retries before the remote end is deemed unresponsive")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 userPlaneEchoRequestRetries
    {
        // The minimum of 0 allows zero retries, and the maximum is uint.MaxValue. The default is
        // 5, which is the same default as echoRequestRetries.
        get
        {
            _Prefetch();
            return m_userPlaneEchoRequestRetries.Value;
        }
        set
        {
            _Prefetch();
            m_userPlaneEchoRequestRetries.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets RAT Type
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(10)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"1")]
    [Ixlevik.RpFramework.Metaschema.Choices(false, new object[] {
        @"UTRAN", @"1", @"",
        @"GERAN", @"2", @"",
        @"WLAN", @"3", @"",
        @"GAN", @"4", @"",
        @"HSPA Evolution", @"5", @""})]
    [Ixlevik.RpFramework.Metaschema.Help(@"The Radio Access Technology Type that the SGSN will include, whenever necessary, in its messages towards the GGSN.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String ratType
    {
        // Choices entries come in groups of three: a label, a stored value and a third string,
        // which is empty in every group here. The default "1" matches the group labelled UTRAN.
        // Assigning "UTRAN" itself would store the label rather than a value from the list.
        get
        {
            _Prefetch();
            return m_ratType.Value;
        }
        set
        {
            _Prefetch();
            m_ratType.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Timezone code
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(11)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(1L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(0L, 255L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Timezone code")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 timezone
    {
        // timezone is an Int64 declared from 0 to 255 with a default of 1. It is kept separately
        // from the string tZ below, and each has its own property object.
        get
        {
            _Prefetch();
            return m_timezone.Value;
        }
        set
        {
            _Prefetch();
            m_timezone.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets GMT Format: valid interval is from -12:00 to +14:00
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(12)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"1")]
    [System.ComponentModel.Description(@"Time Zone")]
    [Ixlevik.RpFramework.Metaschema.Help(@"GMT Format: valid interval is from -12:00 to +14:00")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String tZ
    {
        // tZ is a string with no Choices or ValidationMinMax attribute. The -12:00 to +14:00
        // interval in its Help text is not expressed by any attribute here.
        get
        {
            _Prefetch();
            return m_tZ.Value;
        }
        set
        {
            _Prefetch();
            m_tZ.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Daylight adjustment
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(13)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(1L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(0L, 3L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Daylight adjustment")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 daylight
    {
        // The declared range is 0 to 3 with a default of 1. No Choices attribute labels the four
        // values.
        get
        {
            _Prefetch();
            return m_daylight.Value;
        }
        set
        {
            _Prefetch();
            m_daylight.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Enable Charging Characteristics
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(14)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(false)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Enable Charging Characteristics")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Boolean chargingCharacteristicsEnable
    {
        // chargingCharacteristicsEnable defaults to false. It is stored separately from
        // chargingCharacteristicsValue, and both accessors read and write their own field
        // independently.
        get
        {
            _Prefetch();
            return m_chargingCharacteristicsEnable.Value;
        }
        set
        {
            _Prefetch();
            m_chargingCharacteristicsEnable.Value = (System.Boolean) value;

        }
    }
    /// <summary>
    /// Gets or sets Charging Characteristics Value
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(15)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"8")]
    [Ixlevik.RpFramework.Metaschema.Choices(false, new object[] {
        @"0x0", @"0", @"0x0000",
        @"0x1", @"1", @"0x0100",
        @"0x2", @"2", @"0x0200",
        @"0x3", @"3", @"0x0300",
        @"0x4", @"4", @"0x0400",
        @"0x5", @"5", @"0x0500",
        @"0x6", @"6", @"0x0600",
        @"0x7", @"7", @"0x0700",
        @"0x8", @"8", @"0x0800",
        @"0x9", @"9", @"0x0900",
        @"0xA", @"A", @"0x0A00",
        @"0xB", @"B", @"0x0B00",
        @"0xC", @"C", @"0x0C00",
        @"0xD", @"D", @"0x0D00",
        @"0xE", @"E", @"0x0E00",
        @"0xF", @"F", @"0x0F00"})]
    [Ixlevik.RpFramework.Metaschema.Help(@"Charging Characteristics Value")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String chargingCharacteristicsValue
    {
        // There are sixteen groups, one for each hex digit 0 to F. Each group has a label such as
        // "0x8", a stored value "8" and a third string "0x0800" in which the digit is followed by
        // "00". The default "8" is therefore the group labelled "0x8".
        get
        {
            _Prefetch();
            return m_chargingCharacteristicsValue.Value;
        }
        set
        {
            _Prefetch();
            m_chargingCharacteristicsValue.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Location Type
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(16)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(0L)]
    [Ixlevik.RpFramework.Metaschema.Choices(false, new object[] {
        @"Cell Id", 0, @"",
        @"Service Area Code", 1, @"",
        @"Routing Area Code", 2, @""})]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(0L, 2L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Location Type")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 locationType
    {
        // Unlike ratType, these choice values are integers. The declared 0-to-2 bounds match the
        // three groups exactly: 0 is Cell Id, 1 is Service Area Code and 2 is Routing Area Code.
        get
        {
            _Prefetch();
            return m_locationType.Value;
        }
        set
        {
            _Prefetch();
            m_locationType.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Mobile Country Code
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(17)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"226")]
    [Ixlevik.RpFramework.Metaschema.Help(@"Mobile Country Code")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String mcc
    {
        // mcc is kept as a string rather than an Int64, so a value with leading zeros keeps them.
        get
        {
            _Prefetch();
            return m_mcc.Value;
        }
        set
        {
            _Prefetch();
            m_mcc.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Mobile Network Code
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(18)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"10")]
    [Ixlevik.RpFramework.Metaschema.Help(@"Mobile Network Code")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String mnc
    {
        // mnc is stored as a string for the same reason as mcc, so a code such as "01" stays
        // distinct from "1". The default is "10".
        get
        {
            _Prefetch();
            return m_mnc.Value;
        }
        set
        {
            _Prefetch();
            m_mnc.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Cell ID (hex value, max 4 digits)
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(19)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"1111")]
    [System.ComponentModel.Description(@"Cell ID (hex value, max 4 digits)")]
    [Ixlevik.RpFramework.Metaschema.Help(@"Cell ID")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String ci
    {
        // The hex-digit limit of four appears only in the Description and summary text. No
        // ValidationMinMax or Choices attribute is attached, so the length and characters of the
        // string are not constrained by this class.
        get
        {
            _Prefetch();
            return m_ci.Value;
        }
        set
        {
            _Prefetch();
            m_ci.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Location Area Code (hex value, max 4 digits)
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(20)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"1101")]
    [System.ComponentModel.Description(@"Location Area Code (hex value, max 4 digits)")]
    [Ixlevik.RpFramework.Metaschema.Help(@"Location Area Code")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String lac
    {
        // lac follows the same pattern as ci. It is a free string whose four-hex-digit limit is
        // stated only in the Description, and its default is "1101".
        get
        {
            _Prefetch();
            return m_lac.Value;
        }
        set
        {
            _Prefetch();
            m_lac.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Service Area Code (hex value, max 4 digits)
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(21)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"1011")]
    [System.ComponentModel.Description(@"Service Area Code (hex value, max 4 digits)")]
    [Ixlevik.RpFramework.Metaschema.Help(@"Service Area Code")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String sac
    {
        // sac is another free string whose limit is stated only in the Description. The Service
        // Area Code group of locationType, value 1, shares its label with this setting.
        get
        {
            _Prefetch();
            return m_sac.Value;
        }
        set
        {
            _Prefetch();
            m_sac.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Routing Area Code (hex value, max 2 digits)
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(22)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"10")]
    [System.ComponentModel.Description(@"Routing Area Code (hex value, max 2 digits)")]
    [Ixlevik.RpFramework.Metaschema.Help(@"Routing Area Code")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String rac
    {
        // rac is the only area code described as at most two hex digits. It is still an
        // unconstrained string here, with a default of "10".
        get
        {
            _Prefetch();
            return m_rac.Value;
        }
        set
        {
            _Prefetch();
            m_rac.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Customised Application for Mobile network Enhanced Logic (CAMEL) Charging containter
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(23)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(@"")]
    [System.ComponentModel.Description(@"Customised Application for Mobile network Enhanced Logic (CAMEL) Charging containter")]
    [Ixlevik.RpFramework.Metaschema.Help(@"CAMEL")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.String camel
    {
        // camel's Help text is just "CAMEL", while the longer wording is carried in the
        // Description attribute and the summary.
        get
        {
            _Prefetch();
            return m_camel.Value;
        }
        set
        {
            _Prefetch();
            m_camel.Value = (System.String) value;

        }
    }
    /// <summary>
    /// Gets or sets Number of seconds to wait for an Echo Response message from the
    /// remote endpoint, in response to an Echo Request.
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(24)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(3L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(1L, 120L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Number of seconds to wait for an Echo Response message from the remote endpoint, in response to an Echo Request.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 echoRequestTimeout
    {
        // The declared range is 1 to 120 with a default of 3. The three PDP context timeouts below
        // use the same range and default.
        get
        {
            _Prefetch();
            return m_echoRequestTimeout.Value;
        }
        set
        {
            _Prefetch();
            m_echoRequestTimeout.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Maximum number of Echo Request re-transmissions that will be permitted
    /// when no Echo Response has been received.
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(25)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(5L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(0L, 100L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Maximum number of Echo Request re-transmissions that will be permitted when no Echo Response has been received.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 echoRequestRetries
    {
        // The declared range is 0 to 100 with a default of 5. Zero is within range, and every PDP
        // context retry setting below repeats these bounds.
        get
        {
            _Prefetch();
            return m_echoRequestRetries.Value;
        }
        set
        {
            _Prefetch();
            m_echoRequestRetries.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Number of seconds to wait for a Create PDP Context Response message
    /// from the remote endpoint.
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(26)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(3L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(1L, 120L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Number of seconds to wait for a Create PDP Context Response message from the remote endpoint.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 createPDPContextTimeout
    {
        // createPDPContextTimeout shares the 1-to-120 range and default of 3 used by
        // echoRequestTimeout.
        get
        {
            _Prefetch();
            return m_createPDPContextTimeout.Value;
        }
        set
        {
            _Prefetch();
            m_createPDPContextTimeout.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Maximum number of Create PDP Context Request re-transmissions that will be
    /// permitted when no Create PDP Context Response has been received.
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(27)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(5L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(0L, 100L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Maximum number of Create PDP Context Request re-transmissions that will be permitted when no Create PDP Context Response has been received.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 createPDPContextRetries
    {
        // createPDPContextRetries is declared from 0 to 100 with a default of 5, the same as
        // echoRequestRetries.
        get
        {
            _Prefetch();
            return m_createPDPContextRetries.Value;
        }
        set
        {
            _Prefetch();
            m_createPDPContextRetries.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Number of seconds to wait for an Update PDP Context Response message
    /// from the remote endpoint.
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(28)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(3L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(1L, 120L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Number of seconds to wait for an Update PDP Context Response message from the remote endpoint.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 updatePDPContextTimeout
    {
        // updatePDPContextTimeout has the same 1-to-120 bounds and default of 3 as the create and
        // delete timeouts.
        get
        {
            _Prefetch();
            return m_updatePDPContextTimeout.Value;
        }
        set
        {
            _Prefetch();
            m_updatePDPContextTimeout.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Maximum number of Update PDP Context Request re-transmissions that will be
    /// permitted when no Update PDP Context Response has been received.
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(29)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(5L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(0L, 100L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Maximum number of Update PDP Context Request re-transmissions that will be permitted when no Update PDP Context Response has been received.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 updatePDPContextRetries
    {
        // updatePDPContextRetries is declared from 0 to 100 with a default of 5.
        get
        {
            _Prefetch();
            return m_updatePDPContextRetries.Value;
        }
        set
        {
            _Prefetch();
            m_updatePDPContextRetries.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Number of seconds to wait for a Delete PDP Context Response message
    /// from the remote endpoint.
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(30)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(3L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(1L, 120L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Number of seconds to wait for a Delete PDP Context Response message from the remote endpoint.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 deletePDPContextTimeout
    {
        // deletePDPContextTimeout is the last of the timeout settings, again declared 1 to 120
        // with a default of 3.
        get
        {
            _Prefetch();
            return m_deletePDPContextTimeout.Value;
        }
        set
        {
            _Prefetch();
            m_deletePDPContextTimeout.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Maximum number of Delete PDP Context Request re-transmissions that will be
    /// permitted when no Delete PDP Context Response has been received.
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(31)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(5L)]
    [Ixlevik.RpFramework.Metaschema.ValidationMinMax(0L, 100L, null)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Maximum number of Delete PDP Context Request re-transmissions that will be permitted when no Delete PDP Context Response has been received.")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Int64 deletePDPContextRetries
    {
        // deletePDPContextRetries is the last of the retry settings, declared 0 to 100 with a
        // default of 5.
        get
        {
            _Prefetch();
            return m_deletePDPContextRetries.Value;
        }
        set
        {
            _Prefetch();
            m_deletePDPContextRetries.Value = (System.Int64) value;

        }
    }
    /// <summary>
    /// Gets or sets Enable GGSN Restart Support
    /// </summary>
    [Ixlevik.RpFramework.Metaschema.DisplayOrder(32)]
    [Ixlevik.RpFramework.Metaschema.DefaultValue(false)]
    [Ixlevik.RpFramework.Metaschema.Help(@"Enable GGSN Restart Support")]
    [Ixlevik.RpFramework.Metaschema.SerializableProperty]
    public System.Boolean ggsnRestartSupported
    {
        // ggsnRestartSupported is the last property, at DisplayOrder 32. The display orders run
        // without gaps from 0 here, across all 33 properties.
        get
        {
            _Prefetch();
            return m_ggsnRestartSupported.Value;
        }
        set
        {
            _Prefetch();
            m_ggsnRestartSupported.Value = (System.Boolean) value;

        }
    }
    

    /// <summary>
    /// The getter returns the static node built in the static constructor, so every instance
    /// reports the same schema object rather than building its own.
    /// </summary>
    public override Ixlevik.RpFramework.Metaschema.SchemaNode _Schema
    {
        get { return ms_metaSchema; }
    }

    /// <summary>
    /// The getter returns the one shared metadata map, the same instance that was passed into
    /// ms_metaSchema.
    /// </summary>
    public override Ixlevik.RpFramework.Metaschema.ReadOnlyDictionary<string, Ixlevik.RpFramework.Metaschema.PropertyMetadata> _MetadataMap
    {
        get { return ms_propertyMetadataMap; }
    }
}



}
