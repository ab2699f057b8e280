/*
 * Declares the abstract base for a GTP access-point range configuration object that adds twelve
 * observable settings to its parent range type: APN, IP type, user-plane addresses and count,
 * IMSI, UE address pool, MSS and QoS. Each setting lives in a per-instance property holder created
 * in the constructor and disposed in Dispose. Every public setter follows one sequence: lazy init,
 * skip if the value is unchanged, raise the Changing event, store, then hand the Changed event to
 * the current execution context. Shared static tables hold the remote-method map, property
 * metadata and schema, built once in the static constructor.
 */
using Ixlevik.RpFramework.Metaschema;
using System.ComponentModel;
using System.Collections;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;
using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;

namespace Ixlevik.Valdelin.StackManager
{
/// <summary>
/// Its schema is built for the concrete GTPNGAPRange type, while the property metadata is read from
/// this skeleton's own attributes.
/// </summary>
public abstract class GTPNGAPRangeSkeleton : GTPNGRange
{
  /// <summary>
  /// Shared by every instance and returned from the schema override. It is built from
  /// ms_propertyMetadataMap, so it can only be created after that map exists.
  /// </summary>
  public static readonly SchemaNode ms_metaSchema;

  /// <summary>
  /// Metadata for the attributed properties below, such as defaults, help text and validation
  /// ranges. It is read once by reflection in the static constructor.
  /// </summary>
  public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

  /// <summary>
  /// The null initializer runs before the static constructor, which then replaces it with this
  /// class's own copy of the parent's method table.
  /// </summary>
  protected static readonly Hashtable ms_Methods = null;

  /// <summary>
  /// Each holder is bound to this instance and a property name. The name is reused as the property
  /// name in every ValueChangeEvent.
  /// </summary>
  protected PropertyString m_apn;
  protected PropertyString m_ipType;
  protected PropertyString m_userPlaneIPv4Address;
  protected PropertyString m_userPlaneIPv6Address;
  protected PropertyInt m_userPlaneIpCount;
  protected PropertyString m_imsi;
  protected PropertyString m_poolStartIPv4;
  protected PropertyString m_poolStartIPv6;
  protected PropertyInt m_poolSize;
  protected PropertyInt m_mss;
  protected PropertyString m_qosLabel;
  protected PropertyObject m_qosv1;
  /// <summary>
  /// Each setting has a Changing and Changed pair. Changing handlers are called directly, before
  /// the new value is stored. Changed handlers are passed to ExecContext after the store.
  /// </summary>
  public event ValueChangeHandler EventApnChanging;
  public event ValueChangeHandler EventApnChanged;
  public event ValueChangeHandler EventIpTypeChanging;
  public event ValueChangeHandler EventIpTypeChanged;
  public event ValueChangeHandler EventUserPlaneIPv4AddressChanging;
  public event ValueChangeHandler EventUserPlaneIPv4AddressChanged;
  public event ValueChangeHandler EventUserPlaneIPv6AddressChanging;
  public event ValueChangeHandler EventUserPlaneIPv6AddressChanged;
  public event ValueChangeHandler EventUserPlaneIpCountChanging;
  public event ValueChangeHandler EventUserPlaneIpCountChanged;
  public event ValueChangeHandler EventImsiChanging;
  public event ValueChangeHandler EventImsiChanged;
  public event ValueChangeHandler EventPoolStartIPv4Changing;
  public event ValueChangeHandler EventPoolStartIPv4Changed;
  public event ValueChangeHandler EventPoolStartIPv6Changing;
  public event ValueChangeHandler EventPoolStartIPv6Changed;
  public event ValueChangeHandler EventPoolSizeChanging;
  public event ValueChangeHandler EventPoolSizeChanged;
  public event ValueChangeHandler EventMssChanging;
  public event ValueChangeHandler EventMssChanged;
  public event ValueChangeHandler EventQosLabelChanging;
  public event ValueChangeHandler EventQosLabelChanged;
  public event ValueChangeHandler EventQosv1Changing;
  public event ValueChangeHandler EventQosv1Changed;

  /// <summary>
  /// The order matters: the method table is cloned first, then the metadata map is built, and the
  /// schema is built from that map last.
  /// </summary>
  static GTPNGAPRangeSkeleton()
  {
    // Cloning gives this class its own Hashtable, so entries added for this type do not change the
    // parent's table. Hashtable.Clone is shallow, so the XRemoteMethod objects themselves are
    // shared with the parent.
    ms_Methods = (Hashtable)GTPNGRangeSkeleton.ms_Methods.Clone();
    ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGAPRangeSkeleton));
    ms_metaSchema = new SchemaNode(typeof(GTPNGAPRange), ms_propertyMetadataMap);
  }

  /// <summary>
  /// Creates one holder per setting. Until a setter runs, each getter returns whatever its holder
  /// yields after InitOnce.
  /// </summary>
  public GTPNGAPRangeSkeleton()
  {
    m_apn = new PropertyString(this, "apn");
    m_ipType = new PropertyString(this, "ipType");
    m_userPlaneIPv4Address = new PropertyString(this, "userPlaneIPv4Address");
    m_userPlaneIPv6Address = new PropertyString(this, "userPlaneIPv6Address");
    m_userPlaneIpCount = new PropertyInt(this, "userPlaneIpCount");
    m_imsi = new PropertyString(this, "imsi");
    m_poolStartIPv4 = new PropertyString(this, "poolStartIPv4");
    m_poolStartIPv6 = new PropertyString(this, "poolStartIPv6");
    m_poolSize = new PropertyInt(this, "poolSize");
    m_mss = new PropertyInt(this, "mss");
    m_qosLabel = new PropertyString(this, "qosLabel");
    m_qosv1 = new PropertyObject(this, "qosv1");
  }

  /// <summary>
  /// Holders are disposed only on the explicit disposing path, not from a finalizer call with
  /// disposing false.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    try
    {
      if (disposing)
      {
        m_apn.Dispose();
        m_ipType.Dispose();
        m_userPlaneIPv4Address.Dispose();
        m_userPlaneIPv6Address.Dispose();
        m_userPlaneIpCount.Dispose();
        m_imsi.Dispose();
        m_poolStartIPv4.Dispose();
        m_poolStartIPv6.Dispose();
        m_poolSize.Dispose();
        m_mss.Dispose();
        m_qosLabel.Dispose();
        m_qosv1.Dispose();
      }
    }
    finally
    {
      // Runs even if one holder's Dispose throws, so the base class always gets to release its own
      // resources. Any holders after the one that threw are skipped.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns the one static schema, so every instance reports the same schema.
  /// </summary>
  public override SchemaNode schema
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

  [SerializableProperty]
  [Help("Access Point Name")]
  [Description("Access Point Name")]
  [DefaultValue("apn-1.carrier.example")]
  public string apn
  {
    get
    {
      InitOnce();
      return m_apn.Value;
    }
    // All twelve setters share this sequence. Call InitOnce before reading the old value, so the
    // comparison sees the initialized state rather than an unset holder.
    set
    {
      InitOnce();
      var oldValue = m_apn.Value;
      // object.Equals also treats two nulls as equal, so assigning the current value, including
      // null over null, raises no events and does not touch the holder.
      if (object.Equals(oldValue, value))
        return;
      // The Changing event fires before the store, so handlers still read the old value from the
      // property. It is suppressed entirely when the current context has DisableEvents set.
      if (EventApnChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventApnChanging(this, new ValueChangeEvent(m_apn.Name, oldValue, value));
      m_apn.Value = value;
      // Unlike Changing, this branch does not check DisableEvents. The Changed handler is routed
      // through ProcessEvent instead of being invoked inline, and it runs after the store.
      if (EventApnChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventApnChanged, this, new ValueChangeEvent(m_apn.Name, oldValue, value));
    }
  }

  /// <summary>
  /// Offers three choices, each written as a value, label and empty-string triple. With the IPv4v6
  /// choice, each UE gets both an IPv4 and an IPv6 address.
  /// </summary>
  [Choices(true, "IPv4", "IPv4", "", "IPv6", "IPv6", "", "IPv4v6", "IPv4v6", "")]
  [SerializableProperty]
  [Help(@"
      The IP type of the address(es) that will be assigned to the UEs. When choosing IPv4v6 both an IPv4 address and an IPv6 address will be assigned to the UE.
      ")]
  [DefaultValue("IPv4")]
  public string ipType
  {
    get
    {
      InitOnce();
      return m_ipType.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_ipType.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventIpTypeChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventIpTypeChanging(this, new ValueChangeEvent(m_ipType.Name, oldValue, value));
      m_ipType.Value = value;
      if (EventIpTypeChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventIpTypeChanged, this, new ValueChangeEvent(m_ipType.Name, oldValue, value));
    }
  }

  [SerializableProperty]
  [Help(@"L7 Server IPv4")]
  [Description(@"
      The first IPv4 address to be used by the L4-7 server activities.
    ")]
  [DefaultValue("22.22.22.22")]
  public string userPlaneIPv4Address
  {
    get
    {
      InitOnce();
      return m_userPlaneIPv4Address.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_userPlaneIPv4Address.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventUserPlaneIPv4AddressChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventUserPlaneIPv4AddressChanging(this, new ValueChangeEvent(m_userPlaneIPv4Address.Name, oldValue, value));
      m_userPlaneIPv4Address.Value = value;
      if (EventUserPlaneIPv4AddressChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventUserPlaneIPv4AddressChanged, this, new ValueChangeEvent(m_userPlaneIPv4Address.Name, oldValue, value));
    }
  }

  [Help(@"L7 Server IPv6")]
  [Description(@"
      The first IPv6 address to be used by the L4-7 server activities.
    ")]
  [SerializableProperty]
  [DefaultValue("::1616:1616")]
  public string userPlaneIPv6Address
  {
    get
    {
      InitOnce();
      return m_userPlaneIPv6Address.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_userPlaneIPv6Address.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventUserPlaneIPv6AddressChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventUserPlaneIPv6AddressChanging(this, new ValueChangeEvent(m_userPlaneIPv6Address.Name, oldValue, value));
      m_userPlaneIPv6Address.Value = value;
      if (EventUserPlaneIPv6AddressChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventUserPlaneIPv6AddressChanged, this, new ValueChangeEvent(m_userPlaneIPv6Address.Name, oldValue, value));
    }
  }

  /// <summary>
  /// The attribute declares a range of 1 to long.MaxValue, with a default of 1. The setter body
  /// performs no range check itself, so the range is applied only wherever the attribute is read.
  /// </summary>
  [SerializableProperty]
  [Help(@"Layer 7 Server count")]
  [ValidationMinMaxAttribute(1L, 9223372036854775807L)]
  [DefaultValue(1L)]
  public long userPlaneIpCount
  {
    get
    {
      InitOnce();
      return m_userPlaneIpCount.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_userPlaneIpCount.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventUserPlaneIpCountChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventUserPlaneIpCountChanging(this, new ValueChangeEvent(m_userPlaneIpCount.Name, oldValue, value));
      m_userPlaneIpCount.Value = value;
      if (EventUserPlaneIpCountChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventUserPlaneIpCountChanged, this, new ValueChangeEvent(m_userPlaneIpCount.Name, oldValue, value));
    }
  }

  /// <summary>
  /// A string default keeps the IMSI as text. The setter applies no format or length check.
  /// </summary>
  [SerializableProperty]
  [Help(@"IMSI")]
  [Description("The first International Mobile Subscriber Identifier that will be accepted.")]
  [DefaultValue("226041000000001")]
  public string imsi
  {
    get
    {
      InitOnce();
      return m_imsi.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_imsi.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventImsiChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventImsiChanging(this, new ValueChangeEvent(m_imsi.Name, oldValue, value));
      m_imsi.Value = value;
      if (EventImsiChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventImsiChanged, this, new ValueChangeEvent(m_imsi.Name, oldValue, value));
    }
  }

  /// <summary>
  /// This is the first address of the UE pool. poolSize gives how many UEs that pool accepts.
  /// </summary>
  [Help(@"UE Start IPv4")]
  [Description(@"
      The first IPv4 address to be assigned to an UE.
    ")]
  [SerializableProperty]
  [DefaultValue("172.16.0.1")]
  public string poolStartIPv4
  {
    get
    {
      InitOnce();
      return m_poolStartIPv4.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_poolStartIPv4.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventPoolStartIPv4Changing != null && !ExecContext.CurrentContext.DisableEvents)
        EventPoolStartIPv4Changing(this, new ValueChangeEvent(m_poolStartIPv4.Name, oldValue, value));
      m_poolStartIPv4.Value = value;
      if (EventPoolStartIPv4Changed != null)
        ExecContext.CurrentContext.ProcessEvent(EventPoolStartIPv4Changed, this, new ValueChangeEvent(m_poolStartIPv4.Name, oldValue, value));
    }
  }

  [Description(@"
      The first IPv6 address to be assigned to an UE.
    ")]
  [SerializableProperty]
  [Help(@"UE Start IPv6")]
  [DefaultValue("::AC10:65")]
  public string poolStartIPv6
  {
    get
    {
      InitOnce();
      return m_poolStartIPv6.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_poolStartIPv6.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventPoolStartIPv6Changing != null && !ExecContext.CurrentContext.DisableEvents)
        EventPoolStartIPv6Changing(this, new ValueChangeEvent(m_poolStartIPv6.Name, oldValue, value));
      m_poolStartIPv6.Value = value;
      if (EventPoolStartIPv6Changed != null)
        ExecContext.CurrentContext.ProcessEvent(EventPoolStartIPv6Changed, this, new ValueChangeEvent(m_poolStartIPv6.Name, oldValue, value));
    }
  }

  /// <summary>
  /// Declares a minimum of 1 with a default of 100. As with the other long settings, the range
  /// lives in the attribute, not the setter.
  /// </summary>
  [SerializableProperty]
  [Help(@"
      The number of UEs that will be accepted.
      ")]
  [ValidationMinMaxAttribute(1L, 9223372036854775807L)]
  [DefaultValue(100L)]
  public long poolSize
  {
    get
    {
      InitOnce();
      return m_poolSize.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_poolSize.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventPoolSizeChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventPoolSizeChanging(this, new ValueChangeEvent(m_poolSize.Name, oldValue, value));
      m_poolSize.Value = value;
      if (EventPoolSizeChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventPoolSizeChanged, this, new ValueChangeEvent(m_poolSize.Name, oldValue, value));
    }
  }

  /// <summary>
  /// The 76 bytes in the help text are the sum of the listed headers at their minimum sizes: TCP 20
  /// + inner IP 20 + GTP 8 + UDP 8 + outer IP 20 = 76. So an MTU of 1500 gives 1500 - 76 = 1424,
  /// the default, and 9500 gives 9424. The declared range is 0 to 65495.
  /// </summary>
  [Help(@"The Maximum Segment Size (Bytes), defines the maximum length of the data. TCP over GTPU MSS = MTU - TCP header size - IP header size - GTP header size - UDP header size - IP header size. Theoretically, this value can be as large as 65495, but such a large value is never used. For traditional Ethernet the maximum value for MSS is 1424 = 1500-76. With Jumbo Frame support, the maximum value is 9424 = 9500-76. This is the MSS advertised in the TCP Syn + ACK package and the uplink TCP traffic is the one that should respect this MSS.")]
  [ValidationMinMaxAttribute(0L, 65495L)]
  [SerializableProperty]
  [DefaultValue(1424L)]
  public long mss
  {
    get
    {
      InitOnce();
      return m_mss.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_mss.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventMssChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventMssChanging(this, new ValueChangeEvent(m_mss.Name, oldValue, value));
      m_mss.Value = value;
      if (EventMssChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventMssChanged, this, new ValueChangeEvent(m_mss.Name, oldValue, value));
    }
  }

  /// <summary>
  /// A plain string setting, separate from the qosv1 object. Changing it does not change qosv1, and
  /// changing qosv1 does not change it.
  /// </summary>
  [Help(@"Quality of Service characteristics requested by the SGSN for the primary PDP contexts.")]
  [SerializableProperty]
  [DefaultValue("Click to change...")]
  public string qosLabel
  {
    get
    {
      InitOnce();
      return m_qosLabel.Value;
    }
    set
    {
      InitOnce();
      var oldValue = m_qosLabel.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventQosLabelChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventQosLabelChanging(this, new ValueChangeEvent(m_qosLabel.Name, oldValue, value));
      m_qosLabel.Value = value;
      if (EventQosLabelChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventQosLabelChanged, this, new ValueChangeEvent(m_qosLabel.Name, oldValue, value));
    }
  }

  [Description(@"QoSv1 settings")]
  [SerializableProperty]
  [Help(@"QoSv1 settings")]
  public GTPNGQoSv1 qosv1
  {
    get
    {
      InitOnce();
      // The holder stores an untyped object, so the getter casts it back. A stored value of
      // another type would make this cast throw.
      return (GTPNGQoSv1)m_qosv1.Value;
    }
    set
    {
      InitOnce();
      // The old value stays untyped. Equality here uses the object's own Equals, so whether two
      // distinct QoS objects count as equal depends on GTPNGQoSv1.
      var oldValue = m_qosv1.Value;
      if (object.Equals(oldValue, value))
        return;
      if (EventQosv1Changing != null && !ExecContext.CurrentContext.DisableEvents)
        EventQosv1Changing(this, new ValueChangeEvent(m_qosv1.Name, oldValue, value));
      m_qosv1.Value = value;
      if (EventQosv1Changed != null)
        ExecContext.CurrentContext.ProcessEvent(EventQosv1Changed, this, new ValueChangeEvent(m_qosv1.Name, oldValue, value));
    }
  }
  /// <summary>
  /// Looks up the cloned class-level table by fingerprint without needing an instance. The
  /// Hashtable indexer returns null for a key that is not present.
  /// </summary>
  public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
  {
    return (XRemoteMethod)ms_Methods[i_fingerprint];
  }

  /// <summary>
  /// Reads the same static table as GetRemoteMethodStatic, so lookups through an instance and
  /// through the type agree.
  /// </summary>
  public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
  {
    return (XRemoteMethod)ms_Methods[i_fingerprint];
  }

  /// <summary>
  /// Adds no matching of its own and defers entirely to the parent's rule.
  /// </summary>
  public override bool EventMatcher(IRequest i_context)
  {
    return base.EventMatcher(i_context);
  }

  /// <summary>
  /// A new ClassInfo is built on every read, chained to the parent skeleton's class info and tagged
  /// with the concrete GTPNGAPRange type.
  /// </summary>
  public static ClassInfo _classInfo
  {
    get
    {
      // The list stays empty, so this level contributes no event entries of its own to the class
      // info.
      ArrayList eventSet = new ArrayList();
      return new ClassInfo(GTPNGRangeSkeleton._classInfo, typeof(GTPNGAPRange), 1, false, eventSet, "");
    }
  }
}
}
