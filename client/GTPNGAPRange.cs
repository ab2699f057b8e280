/*
 * Defines an access-point range object with twelve settings. Each setting lives in a framework
 * property object that is bound to this instance by a string key. Every public accessor calls
 * _Prefetch before it reads or writes its backing field. Instances come from the _Create overloads
 * on a transaction context, which reach the protected constructor, and that constructor runs init
 * to build the backing fields. A static constructor builds one metadata map and one schema per
 * type, and the _Schema and _MetadataMap overrides hand those back for every instance.
 */
using System;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Metaschema;

namespace Ixlevik.Valdelin.StackManager.stubs
{
  [HelpAttribute("Access Point Range")]
  public class GTPNGAPRange : GTPNGRange
  {
    /// <summary>
    /// Each key string equals the name of the public property it backs, for example k_apn is "apn".
    /// Keep the two identical when renaming, because init binds each backing field through its key.
    /// </summary>
    public const string k_apn = "apn";
    public const string k_ipType = "ipType";
    public const string k_userPlaneIPv4Address = "userPlaneIPv4Address";
    public const string k_userPlaneIPv6Address = "userPlaneIPv6Address";
    public const string k_userPlaneIpCount = "userPlaneIpCount";
    public const string k_imsi = "imsi";
    public const string k_poolStartIPv4 = "poolStartIPv4";
    public const string k_poolStartIPv6 = "poolStartIPv6";
    public const string k_poolSize = "poolSize";
    public const string k_mss = "mss";
    public const string k_qosLabel = "qosLabel";
    public const string k_qosv1 = "qosv1";

    #region Schema
    /// <summary>
    /// Built once by the static constructor and shared by every instance of this type; _Schema
    /// returns it unchanged.
    /// </summary>
    public static readonly SchemaNode ms_metaSchema;
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
    
    protected static bool ms_serverInstantiate = false;
    protected static int ms_serverClassVersion = 1;

    /// <summary>
    /// These are assigned only in init, so they are null until the base constructor has returned
    /// and init has run.
    /// </summary>
    internal PropertyString m_apn;
    internal PropertyString m_ipType;
    internal PropertyString m_userPlaneIPv4Address;
    internal PropertyString m_userPlaneIPv6Address;
    internal PropertyInt m_userPlaneIpCount;
    internal PropertyString m_imsi;
    internal PropertyString m_poolStartIPv4;
    internal PropertyString m_poolStartIPv6;
    internal PropertyInt m_poolSize;
    internal PropertyInt m_mss;
    internal PropertyString m_qosLabel;
    internal PropertySubNode m_qosv1;
    
    
    static GTPNGAPRange()
    {
      // The metadata map is built first because the SchemaNode constructor takes it as an
      // argument. In the other order, the static readonly map would still be null when the schema
      // is made.
      ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGAPRange));
      ms_metaSchema = new SchemaNode(typeof(GTPNGAPRange), ms_propertyMetadataMap);
    }
    
    public static GTPNGAPRange _Create(
      ITransactionContext i_context)
    {
      // Asks the context for a fresh object of this exact type. A non-null result of another type
      // would make the cast throw InvalidCastException.
      return (GTPNGAPRange)i_context.CreateNewObject(typeof(GTPNGAPRange));
    }

    public static GTPNGAPRange _Create(
      ITransactionContext i_context,
      Guid i_objectId)
    {
      // Uses CreateOrGetObject with a caller-chosen id instead of CreateNewObject, so the context
      // decides what that id maps to.
      return (GTPNGAPRange)i_context.CreateOrGetObject(typeof(GTPNGAPRange), i_objectId);
    }

    /// <summary>
    /// Protected, so outside code goes through _Create. init runs only after the base constructor,
    /// so base-class code must not rely on these fields.
    /// </summary>
    protected GTPNGAPRange(
      ITransactionContext i_context,
      Guid i_objectId) : base (i_context, i_objectId)
    {
      init();
    }
   
    private void init()
    {
      // The property class chosen here sets each accessor's value type: PropertyString backs the
      // string properties, and PropertyInt backs the Int64 ones.
      m_apn = new PropertyString(this, k_apn);
      m_ipType = new PropertyString(this, k_ipType);
      m_userPlaneIPv4Address = new PropertyString(this, k_userPlaneIPv4Address);
      m_userPlaneIPv6Address = new PropertyString(this, k_userPlaneIPv6Address);
      m_userPlaneIpCount = new PropertyInt(this, k_userPlaneIpCount);
      m_imsi = new PropertyString(this, k_imsi);
      m_poolStartIPv4 = new PropertyString(this, k_poolStartIPv4);
      m_poolStartIPv6 = new PropertyString(this, k_poolStartIPv6);
      m_poolSize = new PropertyInt(this, k_poolSize);
      m_mss = new PropertyInt(this, k_mss);
      m_qosLabel = new PropertyString(this, k_qosLabel);
      m_qosv1 = new PropertySubNode(this, k_qosv1);
    }

    [System.ComponentModel.Description("Access Point Name")]
    [DefaultValueAttribute("apn-1.example")]
    [DisplayOrder(0)]
    [HelpAttribute("Access Point Name")]
    [SerializableProperty]
    public string apn
    {
      get {                       
        // Every accessor in this class follows this pattern: call _Prefetch, then read or write
        // the backing field's Value. New properties should keep that order.
        _Prefetch();
        return m_apn.Value;
      }
      set {
        _Prefetch();
        m_apn.Value = value;
      }
    }
    
    
    /// <summary>
    /// The choices array reads in triples of label, value and an empty third entry. Here each label
    /// equals its value, giving IPv4, IPv6 and IPv4v6, and IPv4 matches the default.
    /// </summary>
    [DisplayOrder(1)]
    [ChoicesAttribute(true, new Object[] {"IPv4", "IPv4", "","IPv6", "IPv6", "","IPv4v6", "IPv4v6", ""})]
    [DefaultValueAttribute("IPv4")]
    [HelpAttribute(@"
      The IP type of the address(es) that will be assigned to the UEs. When choosing IPv4v6 both an IPv4 address and an IPv6 address will be assigned to the UE.
      ")]
    [SerializableProperty]
    public string ipType
    {
      get {                       
        _Prefetch();
        return m_ipType.Value;
      }
      set {
        _Prefetch();
        m_ipType.Value = value;
      }
    }
    
    [DisplayOrder(2)]
    [System.ComponentModel.Description(@"
      The first IPv4 address to be used by the L4-7 server activities.
    ")]
    [DefaultValueAttribute("22.22.22.22")]
    [HelpAttribute("L7 Server IPv4")]
    [SerializableProperty]
    public string userPlaneIPv4Address
    {
      get {                       
        _Prefetch();
        return m_userPlaneIPv4Address.Value;
      }
      set {
        _Prefetch();
        m_userPlaneIPv4Address.Value = value;
      }
    }
    
    [System.ComponentModel.Description(@"
      The first IPv6 address to be used by the L4-7 server activities.
    ")]
    [DefaultValueAttribute("::1616:1616")]
    [DisplayOrder(3)]
    [HelpAttribute("L7 Server IPv6")]
    [SerializableProperty]
    public string userPlaneIPv6Address
    {
      get {                       
        _Prefetch();
        return m_userPlaneIPv6Address.Value;
      }
      set {
        _Prefetch();
        m_userPlaneIPv6Address.Value = value;
      }
    }
    
    [DefaultValueAttribute(1L)]
    [DisplayOrder(4)]
    [ValidationMinMaxAttribute(1L, 9223372036854775807L, null)]
    [HelpAttribute("Layer 7 Server count")]
    [SerializableProperty]
    public Int64 userPlaneIpCount
    {
      get {                       
        _Prefetch();
        return m_userPlaneIpCount.Value;
      }
      set {
        _Prefetch();
        m_userPlaneIpCount.Value = value;
      }
    }
    
    [DisplayOrder(5)]
    [System.ComponentModel.Description("The first International Mobile Subscriber Identifier that will be accepted.")]
    [HelpAttribute("IMSI")]
    [DefaultValueAttribute("226041000000001")]
    [SerializableProperty]
    public string imsi
    {
      get {                       
        _Prefetch();
        return m_imsi.Value;
      }
      set {
        _Prefetch();
        m_imsi.Value = value;
      }
    }
    
    [DisplayOrder(6)]
    [System.ComponentModel.Description(@"
      The first IPv4 address to be assigned to an UE.
    ")]
    [DefaultValueAttribute("172.16.0.1")]
    [HelpAttribute("UE Start IPv4")]
    [SerializableProperty]
    public string poolStartIPv4
    {
      get {                       
        _Prefetch();
        return m_poolStartIPv4.Value;
      }
      set {
        _Prefetch();
        m_poolStartIPv4.Value = value;
      }
    }
    
    [System.ComponentModel.Description(@"
      The first IPv6 address to be assigned to an UE.
    ")]
    [DefaultValueAttribute("::AC10:65")]
    [HelpAttribute("UE Start IPv6")]
    [DisplayOrder(7)]
    [SerializableProperty]
    public string poolStartIPv6
    {
      get {                       
        _Prefetch();
        return m_poolStartIPv6.Value;
      }
      set {
        _Prefetch();
        m_poolStartIPv6.Value = value;
      }
    }
    
    [DefaultValueAttribute(100L)]
    [DisplayOrder(8)]
    [ValidationMinMaxAttribute(1L, 9223372036854775807L, null)]
    [HelpAttribute(@"
      The number of UEs that will be accepted.
      ")]
    [SerializableProperty]
    public Int64 poolSize
    {
      get {                       
        _Prefetch();
        return m_poolSize.Value;
      }
      set {
        _Prefetch();
        m_poolSize.Value = value;
      }
    }
    
    [DefaultValueAttribute(1424L)]
    [DisplayOrder(9)]
    [ValidationMinMaxAttribute(0L, 65495L, null)]
    [HelpAttribute("The Maximum Segment Size (Bytes), defines the maximum length of the " +
                   "data. TCP over GTPU MSS = MTU - TCP header size - IP header size - GTP" +
                   " header size - UDP header size - IP header size. Theoretically, this value c" +
                   "an be as large as 65495, but such a large value is never used. For traditiona" +
                   "l Ethernet the maximum value for MSS is 1424 = 1500-76. With Jumbo Frame suppo" +
                   "rt, the maximum value is 9424 = 9500-76. This is the MSS advertised in the TCP" +
                   " Syn + ACK package and the uplink TCP traffic is the one that should respect t" +
                   "his MSS.")]
    [SerializableProperty]
    public Int64 mss
    {
      get {                       
        _Prefetch();
        return m_mss.Value;
      }
      set {
        _Prefetch();
        m_mss.Value = value;
      }
    }
    
    /// <summary>
    /// This string is stored on its own. No setter in this class changes qosLabel when qosv1
    /// changes, or the other way round.
    /// </summary>
    [DefaultValueAttribute("Click to change...")]
    [DisplayOrder(10)]
    [HelpAttribute("Quality of Service characteristics requested by the SGSN for the pri" +
                   "mary PDP contexts.")]
    [SerializableProperty]
    public string qosLabel
    {
      get {                       
        _Prefetch();
        return m_qosLabel.Value;
      }
      set {
        _Prefetch();
        m_qosLabel.Value = value;
      }
    }
    
    [DisplayOrder(11)]
    [System.ComponentModel.Description("QoSv1 settings")]
    [HelpAttribute("QoSv1 settings")]
    [SerializableProperty]
    public GTPNGQoSv1 qosv1
    {
      get {                       
        _Prefetch();
        // The stored sub node is cast to GTPNGQoSv1. A null value passes the cast, while a value
        // of any other type throws InvalidCastException.
        return (GTPNGQoSv1)m_qosv1.Value;
      }
      set {
        _Prefetch();
        m_qosv1.Value = value;
      }
    }

    #region ClientObjectBase Overrides
    public override SchemaNode _Schema
    {
      get 
      {
        // Returns the shared static schema, so all instances report the same object and none
        // rebuilds it.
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

    
    #endregion
    #endregion

  }
}
