/*
 * Client-side QoS object holding 24 integer quality-of-service codes, one per PropertyInt field
 * bound in init under its k_ name, and it is the type the access point range's qosv1 sub-node is
 * cast to. Every property getter and setter calls _Prefetch and then reads or writes its wrapper's
 * Value. The schema and metadata map are built once in the static constructor from the attributes
 * on the properties. The defaults, bounds and Choices lists on those attributes describe each
 * code. Two server checks, IsPropertyAvailable and HasPropertyError, are built as Request objects
 * and queued on the transaction context. Each has a callback overload that returns at once and a
 * blocking overload that waits on a GenericCallback.
 */
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Client.Marshaller;
using Ixlevik.RpFramework.Metaschema;
using System;
using System.ComponentModel;
using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;
namespace Ixlevik.Valdelin.StackManager.stubs
{
/// <summary>
/// Each property takes and returns a plain long holding the raw code; the readable labels live only
/// in the Choices attributes, so callers set numbers such as 4 rather than text such as
/// "Background".
/// </summary>
public   class GTPNGQoSv1 : IxLoadRestObject
{
  /// <summary>
  /// Numbers match the values stored by trafficClass; 5 and 6 are left out.
  /// </summary>
  public enum eTrafficClass
  {
    /// <summary>
    /// Casting a member to long gives a code trafficClass accepts: (long)eTrafficClass.kBackground
    /// is 4, the property's default, and (long)eTrafficClass.kReserved is 7, the Reserved choice.
    /// </summary>
    kSubscribed = 0,
    kConversational = 1,
    kStreaming = 2,
    kInteractive = 3,
    kBackground = 4,
    kReserved = 7,
  }
  /// <summary>
  /// Each key is spelled exactly like the property it backs, for example k_delayClass is
  /// "delayClass", so the name a wrapper is bound under in init matches the property name the
  /// schema lists.
  /// </summary>
  public const String k_allocationRetentionPriority = "allocationRetentionPriority";
  public const String k_delayClass = "delayClass";
  public const String k_reliabilityClass = "reliabilityClass";
  public const String k_precedenceClass = "precedenceClass";
  public const String k_peakThroughput = "peakThroughput";
  public const String k_meanThroughput = "meanThroughput";
  public const String k_deliveryOfErroneousSDU = "deliveryOfErroneousSDU";
  public const String k_deliveryOrder = "deliveryOrder";
  public const String k_trafficClass = "trafficClass";
  public const String k_maxSDUSize = "maxSDUSize";
  public const String k_maxBitRateUL = "maxBitRateUL";
  public const String k_maxBitRateDL = "maxBitRateDL";
  public const String k_residualBER = "residualBER";
  public const String k_sduErrorRatio = "sduErrorRatio";
  public const String k_transferDelay = "transferDelay";
  public const String k_trafficHandlingPriority = "trafficHandlingPriority";
  public const String k_guaranteedBitRateUL = "guaranteedBitRateUL";
  public const String k_guaranteedBitRateDL = "guaranteedBitRateDL";
  public const String k_signalingIndication = "signalingIndication";
  public const String k_sourceStatisticsDescriptor = "sourceStatisticsDescriptor";
  /// <summary>
  /// The four Ex keys pair with the base bit-rate keys; their properties accept up to 256000 kbps,
  /// while the base bit-rate fields stop at 8640.
  /// </summary>
  public const String k_maxBitRateDLEx = "maxBitRateDLEx";
  public const String k_guaranteedBitRateDLEx = "guaranteedBitRateDLEx";
  public const String k_maxBitRateULEx = "maxBitRateULEx";
  public const String k_guaranteedBitRateULEx = "guaranteedBitRateULEx";
  public static readonly SchemaNode ms_metaSchema;
  public static readonly ReadOnlyDictionary<String, PropertyMetadata> ms_propertyMetadataMap;
  /// <summary>
  /// Static settings read by the base framework; the class version is 1.
  /// </summary>
  protected static bool ms_serverInstantiate = false;
  protected static int ms_serverClassVersion = 1;
  /// <summary>
  /// Each of these fields is null until init runs and is assigned only there; the property of the
  /// same name is the only code in this class that reads or writes it.
  /// </summary>
  internal PropertyInt m_allocationRetentionPriority;
  internal PropertyInt m_delayClass;
  internal PropertyInt m_reliabilityClass;
  internal PropertyInt m_precedenceClass;
  internal PropertyInt m_peakThroughput;
  internal PropertyInt m_meanThroughput;
  internal PropertyInt m_deliveryOfErroneousSDU;
  internal PropertyInt m_deliveryOrder;
  internal PropertyInt m_trafficClass;
  internal PropertyInt m_maxSDUSize;
  internal PropertyInt m_maxBitRateUL;
  internal PropertyInt m_maxBitRateDL;
  internal PropertyInt m_residualBER;
  internal PropertyInt m_sduErrorRatio;
  internal PropertyInt m_transferDelay;
  internal PropertyInt m_trafficHandlingPriority;
  internal PropertyInt m_guaranteedBitRateUL;
  internal PropertyInt m_guaranteedBitRateDL;
  internal PropertyInt m_signalingIndication;
  internal PropertyInt m_sourceStatisticsDescriptor;
  internal PropertyInt m_maxBitRateDLEx;
  internal PropertyInt m_guaranteedBitRateDLEx;
  internal PropertyInt m_maxBitRateULEx;
  internal PropertyInt m_guaranteedBitRateULEx;
  static GTPNGQoSv1()
  {
    // The metadata map is read by reflection from the attributes on this class, so a new property
    // needs its attributes here and a matching field set up in init to be seen by the schema.
    ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGQoSv1));
    // The schema is built from the map, so the map must exist first; both are shared by every
    // instance, and _Schema and _MetadataMap return them unchanged.
    ms_metaSchema = new SchemaNode(typeof(GTPNGQoSv1), ms_propertyMetadataMap);
  }
  public static GTPNGQoSv1 _Create(ITransactionContext i_context)
  {
    // A new object with a fresh id is created through the context, which is why the constructor is
    // protected.
    return (GTPNGQoSv1) i_context.CreateNewObject(typeof(GTPNGQoSv1));
  }
  public static GTPNGQoSv1 _Create(ITransactionContext i_context, Guid i_objectId)
  {
    // Returns the object already known to the context under this id, or creates one with that id,
    // so two calls with the same id give the same object.
    return (GTPNGQoSv1) i_context.CreateOrGetObject(typeof(GTPNGQoSv1), i_objectId);
  }
  protected GTPNGQoSv1(ITransactionContext i_context, Guid i_objectId)
    : base(i_context, i_objectId)
  {
    // Every PropertyInt field must be assigned before any getter or setter runs, or the accessors
    // would hit a null field.
    init();
  }
  private void init()
  {
    // Each field is bound to its name constant; a wrong or repeated name would make two properties
    // share one server value.
    m_allocationRetentionPriority = new PropertyInt(this, k_allocationRetentionPriority);
    m_delayClass = new PropertyInt(this, k_delayClass);
    m_reliabilityClass = new PropertyInt(this, k_reliabilityClass);
    m_precedenceClass = new PropertyInt(this, k_precedenceClass);
    m_peakThroughput = new PropertyInt(this, k_peakThroughput);
    m_meanThroughput = new PropertyInt(this, k_meanThroughput);
    m_deliveryOfErroneousSDU = new PropertyInt(this, k_deliveryOfErroneousSDU);
    m_deliveryOrder = new PropertyInt(this, k_deliveryOrder);
    m_trafficClass = new PropertyInt(this, k_trafficClass);
    m_maxSDUSize = new PropertyInt(this, k_maxSDUSize);
    m_maxBitRateUL = new PropertyInt(this, k_maxBitRateUL);
    m_maxBitRateDL = new PropertyInt(this, k_maxBitRateDL);
    m_residualBER = new PropertyInt(this, k_residualBER);
    m_sduErrorRatio = new PropertyInt(this, k_sduErrorRatio);
    m_transferDelay = new PropertyInt(this, k_transferDelay);
    m_trafficHandlingPriority = new PropertyInt(this, k_trafficHandlingPriority);
    m_guaranteedBitRateUL = new PropertyInt(this, k_guaranteedBitRateUL);
    m_guaranteedBitRateDL = new PropertyInt(this, k_guaranteedBitRateDL);
    m_signalingIndication = new PropertyInt(this, k_signalingIndication);
    m_sourceStatisticsDescriptor = new PropertyInt(this, k_sourceStatisticsDescriptor);
    m_maxBitRateDLEx = new PropertyInt(this, k_maxBitRateDLEx);
    m_guaranteedBitRateDLEx = new PropertyInt(this, k_guaranteedBitRateDLEx);
    m_maxBitRateULEx = new PropertyInt(this, k_maxBitRateULEx);
    m_guaranteedBitRateULEx = new PropertyInt(this, k_guaranteedBitRateULEx);
  }
  /// <summary>
  /// The range 1 to 3 with default 2 excludes 0, unlike reliabilityClass and precedenceClass, which
  /// accept 0 for their Subscribed choice.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(2L)]
  [ValidationMinMax(1L, 3L)]
  [DisplayOrder(0)]
  [Help("Allocation/Retention priority")]
  [Description("Allocation/Retention priority")]
  public   long allocationRetentionPriority
  {
    get
    {
      // _Prefetch is called before every read and write, so the value is fetched from the server
      // before it is used or changed.
      _Prefetch();
      return m_allocationRetentionPriority.Value;
    }
    set
    {
      _Prefetch();
      m_allocationRetentionPriority.Value = value;
    }
  }
  /// <summary>
  /// The Choices arguments are a leading flag followed by triples of label, stored code and
  /// description, so the default 0 selects "Subscribed" and the listed codes are 0 to 4 and 7.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(0L)]
  [Choices((false), ("Subscribed"), (0), ("Subscribed delay class"), ("1"), (1), ("Delay class 1"), ("2"), (2), ("Delay class 2"), ("3"), (3), ("Delay class 3"), ("4"), (4), ("Delay class 4"), ("Reserved"), (7), ("Reserved"))]
  [DisplayOrder(1)]
  [Help("Delay Class")]
  [Description("Delay Class")]
  public   long delayClass
  {
    get
    {
      _Prefetch();
      return m_delayClass.Value;
    }
    set
    {
      _Prefetch();
      m_delayClass.Value = value;
    }
  }
  /// <summary>
  /// Each label spells its three-bit code: "1 0 1" is stored as 5, and the default 2 is "0 1 0".
  /// The 0 to 7 range covers every three-bit value, including 6, which has no listed choice.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(2L)]
  [Choices((false), ("0 0 0"), (0), ("Subscribed reliability class"), ("0 0 1"), (1), ("Unused.If received, it shall be interpreted as '010'"), ("0 1 0"), (2), ("Unacknowledged GTP; Acknowledged LLC and RLC, Protected data"), ("0 1 1"), (3), ("Unacknowledged GTP and LLC; Acknowledged RLC, Protected data"), ("1 0 0"), (4), ("Unacknowledged GTP, LLC, and RLC, Protected data"), ("1 0 1"), (5), ("Unacknowledged GTP, LLC, and RLC, Unprotected data"), ("1 1 1"), (7), ("Reserved"))]
  [ValidationMinMax(0L, 7L)]
  [DisplayOrder(2)]
  [Help("Reliability Class")]
  [Description("Reliability Class")]
  public   long reliabilityClass
  {
    get
    {
      _Prefetch();
      return m_reliabilityClass.Value;
    }
    set
    {
      _Prefetch();
      m_reliabilityClass.Value = value;
    }
  }
  /// <summary>
  /// The stored value is the number, not the label: the default 2 is the "Normal" choice, 1 is
  /// "High" and 3 is "Low".
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(2L)]
  [Choices((false), ("Subscribed"), (0), ("Subscribed precedence"), ("High"), (1), ("High priority"), ("Normal"), (2), ("Normal priority"), ("Low"), (3), ("Low priority"), ("Reserved"), (7), ("Reserved"))]
  [ValidationMinMax(0L, 7L)]
  [DisplayOrder(3)]
  [Help("Precedence Class")]
  [Description("Precedence Class")]
  public   long precedenceClass
  {
    get
    {
      _Prefetch();
      return m_precedenceClass.Value;
    }
    set
    {
      _Prefetch();
      m_precedenceClass.Value = value;
    }
  }
  /// <summary>
  /// From code 1 to code 9 each step doubles the rate, from 1k to 256k octet/s, and the default 6
  /// is the 32k choice. Code 15 is listed as Reserved.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(6L)]
  [Choices((false), ("Subscribed"), (0), ("Subscribed peak throughput"), ("1k"), (1), ("Up to 1 000 octet/s"), ("2k"), (2), ("Up to 2 000 octet/s"), ("4k"), (3), ("Up to 4 000 octet/s"), ("8k"), (4), ("Up to 8 000 octet/s"), ("16k"), (5), ("Up to 16 000 octet/s"), ("32k"), (6), ("Up to 32 000 octet/s"), ("64k"), (7), ("Up to 64 000 octet/s"), ("128k"), (8), ("Up to 128 000 octet/s"), ("256k"), (9), ("Up to 256 000 octet/s"), ("Reserved"), (15), ("Reserved"))]
  [DisplayOrder(4)]
  [Help("Peak Throughput")]
  [Description("Peak Throughput")]
  public   long peakThroughput
  {
    get
    {
      _Prefetch();
      return m_peakThroughput.Value;
    }
    set
    {
      _Prefetch();
      m_peakThroughput.Value = value;
    }
  }
  /// <summary>
  /// The default 31 is the "Best" effort choice, the last one listed. The listed codes run from 0
  /// to 18, then jump to 30 and 31.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(31L)]
  [Choices((false), ("Subscribed"), (0), ("Subscribed mean throughput"), ("100"), (1), ("100 octet/h"), ("200"), (2), ("200 octet/h"), ("500"), (3), ("500 octet/h"), ("1k"), (4), ("1 000 octet/h"), ("2k"), (5), ("2 000 octet/h"), ("5k"), (6), ("5 000 octet/h"), ("10k"), (7), ("10 000 octet/h"), ("20k"), (8), ("20 000 octet/h"), ("50k"), (9), ("50 000 octet/h"), ("100k"), (10), ("100 000 octet/h"), ("200k"), (11), ("200 000 octet/h"), ("500k"), (12), ("500 000 octet/h"), ("1M"), (13), ("1 000 000 octet/h"), ("2M"), (14), ("2 000 000 octet/h"), ("5M"), (15), ("5 000 000 octet/h"), ("10M"), (16), ("10 000 000 octet/h"), ("20M"), (17), ("20 000 000 octet/h"), ("50M"), (18), ("50 000 000 octet/h"), ("Reserved"), (30), ("Reserved"), ("Best"), (31), ("Best effort"))]
  [DisplayOrder(5)]
  [Help("Mean Throughput")]
  [Description("Mean Throughput")]
  public   long meanThroughput
  {
    get
    {
      _Prefetch();
      return m_meanThroughput.Value;
    }
    set
    {
      _Prefetch();
      m_meanThroughput.Value = value;
    }
  }
  /// <summary>
  /// The default 1 is "No Detect"; 2 means erroneous SDUs are delivered and 3 means they are not.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(1L)]
  [Choices((false), ("Subscribed"), (0), ("Subscribed delivery of erroneous SDUs"), ("No Detect"), (1), ("No detect ('-')"), ("Yes"), (2), ("Erroneous SDUs are delivered ('yes')"), ("No"), (3), ("Erroneous SDUs are not delivered ('no')"), ("Reserved"), (7), ("Reserved"))]
  [DisplayOrder(6)]
  [Help("Delivery Of Erroneous SDU")]
  [Description("Delivery Of Erroneous SDU")]
  public   long deliveryOfErroneousSDU
  {
    get
    {
      _Prefetch();
      return m_deliveryOfErroneousSDU.Value;
    }
    set
    {
      _Prefetch();
      m_deliveryOfErroneousSDU.Value = value;
    }
  }
  /// <summary>
  /// The default 2 is "No", without delivery order. The 0 to 3 range matches the four listed codes
  /// exactly.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(2L)]
  [Choices((false), ("Subscribed"), (0), ("Subscribed delivery order"), ("Yes"), (1), ("With delivery order ('yes')"), ("No"), (2), ("Without delivery order ('no')"), ("Reserved"), (3), ("Reserved"))]
  [ValidationMinMax(0L, 3L)]
  [DisplayOrder(7)]
  [Help("Delivery Order")]
  [Description("Delivery Order")]
  public   long deliveryOrder
  {
    get
    {
      _Prefetch();
      return m_deliveryOrder.Value;
    }
    set
    {
      _Prefetch();
      m_deliveryOrder.Value = value;
    }
  }
  /// <summary>
  /// The default 4 is Background. The descriptions of transferDelay, trafficHandlingPriority,
  /// signalingIndication and the four guaranteed bit-rate properties each say they are ignored for
  /// Background, so with this default those values are described as having no effect.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(4L)]
  [Choices((false), ("Subscribed"), (0), ("Subscribed traffic class"), ("Conversational"), (1), ("Conversational class"), ("Streaming"), (2), ("Streaming class"), ("Interactive"), (3), ("Interactive class"), ("Background"), (4), ("Background class"), ("Reserved"), (7), ("Reserved"))]
  [ValidationMinMax(0L, 7L)]
  [DisplayOrder(8)]
  [Help("Traffic Class")]
  [Description("Traffic Class")]
  public   long trafficClass
  {
    get
    {
      _Prefetch();
      return m_trafficClass.Value;
    }
    set
    {
      _Prefetch();
      m_trafficClass.Value = value;
    }
  }
  /// <summary>
  /// The code counts in steps of 10 octets up to 150 (binary 10010110), so 15 means 150 octets and
  /// 150 means 1500 octets. The default 151 (binary 10010111) is the first value above that step
  /// and means 1502 octets, as the description lists.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(151L)]
  [ValidationMinMax(0L, 255L)]
  [DisplayOrder(9)]
  [Help("Max SDU Size")]
  [Description(@"
      Enter value as 8 bit coded decimal.
      For values in the range 00000001 to 10010110 the Maximum SDU size value is binary coded in 8 bits, using a granularity of 10 octets, giving a range of values from 10 octets to 1500 octets.
      Values above 10010110 are as below:
      1 0 0 1 0 1 1 1		1502 octets
      1 0 0 1 1 0 0 0		1510 octets
      1 0 0 1 1 0 0 1		1520 octets
    ")]
  public   long maxSDUSize
  {
    get
    {
      _Prefetch();
      return m_maxSDUSize.Value;
    }
    set
    {
      _Prefetch();
      m_maxSDUSize.Value = value;
    }
  }
  /// <summary>
  /// The default equals the upper bound, so the uplink maximum starts at the largest rate this
  /// field accepts. Larger rates go in maxBitRateULEx.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(8640L)]
  [ValidationMinMax(0L, 8640L)]
  [DisplayOrder(10)]
  [Help("Maximum bit rate for uplink")]
  [Description("Maximum bit rate for uplink (kbps)")]
  public   long maxBitRateUL
  {
    get
    {
      _Prefetch();
      return m_maxBitRateUL.Value;
    }
    set
    {
      _Prefetch();
      m_maxBitRateUL.Value = value;
    }
  }
  /// <summary>
  /// This field has the same bounds and default as the uplink field. The guaranteed downlink
  /// properties describe themselves as ignored when this is set to 0.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(8640L)]
  [ValidationMinMax(0L, 8640L)]
  [DisplayOrder(11)]
  [Help("Maximum bit rate for downlink")]
  [Description("Maximum bit rate for downlink (kbps)")]
  public   long maxBitRateDL
  {
    get
    {
      _Prefetch();
      return m_maxBitRateDL.Value;
    }
    set
    {
      _Prefetch();
      m_maxBitRateDL.Value = value;
    }
  }
  /// <summary>
  /// Codes 1 to 9 run from the highest error rate to the lowest, 5/100 down to 6/100M, so a larger
  /// code asks for fewer residual errors. The default 7 is 1/100,000.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(7L)]
  [Choices((false), ("Subscribed"), (0), (" Subscribed residual BER"), ("5/100"), (1), (" 5/100"), ("1/100"), (2), (" 1/100"), ("5/1k"), (3), (" 5/1,000"), ("4/1k"), (4), (" 4/1,000"), ("1/1k"), (5), (" 1/1,000"), ("1/10k"), (6), (" 1/10,000"), ("1/100k"), (7), (" 1/100,000"), ("1/1M"), (8), (" 1/1,000,000"), ("6/100M"), (9), (" 6/100,000,000"), ("Reserved"), (15), (" Reserved"))]
  [ValidationMinMax(0L, 15L)]
  [DisplayOrder(12)]
  [Help("Residual BER")]
  [Description("Residual Bit Error Rate")]
  public   long residualBER
  {
    get
    {
      _Prefetch();
      return m_residualBER.Value;
    }
    set
    {
      _Prefetch();
      m_residualBER.Value = value;
    }
  }
  /// <summary>
  /// The default 6 is 1/1M. Code 7 (1/10) is a higher ratio than code 1 (1/100), so the codes here
  /// are not ordered by ratio the way residualBER's are.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(6L)]
  [Choices((false), ("Subscribed"), (0), (" Subscribed SDU error ratio"), ("1/100"), (1), (" 1/100"), ("7/1k"), (2), (" 7/1,000"), ("1/1k"), (3), (" 1/1,000"), ("1/10k"), (4), (" 1/10,000"), ("1/100k"), (5), (" 1/100,000"), ("1/1M"), (6), (" 1/1000,000"), ("1/10"), (7), (" 1/10"), ("Reserved"), (15), (" Reserved"))]
  [ValidationMinMax(0L, 15L)]
  [DisplayOrder(13)]
  [Help("SDU Error Ratio")]
  [Description("SDU Error Ratio")]
  public   long sduErrorRatio
  {
    get
    {
      _Prefetch();
      return m_sduErrorRatio.Value;
    }
    set
    {
      _Prefetch();
      m_sduErrorRatio.Value = value;
    }
  }
  /// <summary>
  /// The value is in milliseconds, 0 to 4000, and the default sits at the upper bound.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(4000L)]
  [ValidationMinMax(0L, 4000L)]
  [DisplayOrder(14)]
  [Help("Transfer Delay (ms)")]
  [Description(@"
      The Transfer delay value is ignored if  one of the following:
      - Traffic Class is Interactive class
      - Traffic Class is Background class.
    ")]
  public   long transferDelay
  {
    get
    {
      _Prefetch();
      return m_transferDelay.Value;
    }
    set
    {
      _Prefetch();
      m_transferDelay.Value = value;
    }
  }
  /// <summary>
  /// The default 1 is Level 1. Codes 0 to 3 are all listed, so the range and the choices agree.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(1L)]
  [Choices((false), ("Subscribed"), (0), (" Subscribed traffic handling priority"), ("Level 1"), (1), (" Priority level 1"), ("Level 2"), (2), (" Priority level 2"), ("Level 3"), (3), (" Priority level 3"))]
  [ValidationMinMax(0L, 3L)]
  [DisplayOrder(15)]
  [Help("Traffic Handling Priority")]
  [Description(@"
      The Traffic handling priority value is ignored if one of the following:
      - Traffic Class is Conversational class
      - Streaming class or Background class.
    ")]
  public   long trafficHandlingPriority
  {
    get
    {
      _Prefetch();
      return m_trafficHandlingPriority.Value;
    }
    set
    {
      _Prefetch();
      m_trafficHandlingPriority.Value = value;
    }
  }
  /// <summary>
  /// This field shares the 0 to 8640 bound of maxBitRateUL. Its default of 64 sits far below the
  /// default maximum of 8640.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(64L)]
  [ValidationMinMax(0L, 8640L)]
  [DisplayOrder(16)]
  [Help("Guaranteed bit rate for uplink")]
  [Description(@"
      Guaranteed bit rate for uplink(kbps)
      The Guaranteed bit rate for uplink value is ignored if one of the following:
      - Traffic Class is Interactive class or Background class,
      - Maximum bit rate for uplink is set to 0 kbps
    ")]
  public   long guaranteedBitRateUL
  {
    get
    {
      _Prefetch();
      return m_guaranteedBitRateUL.Value;
    }
    set
    {
      _Prefetch();
      m_guaranteedBitRateUL.Value = value;
    }
  }
  [SerializableProperty()]
  [DefaultValue(64L)]
  [ValidationMinMax(0L, 8640L)]
  [DisplayOrder(17)]
  [Help("Guaranteed bit rate for downlink")]
  [Description(@"
      Guaranteed bit rate for downlink (kbps)
      The Guaranteed bit rate for downlink value is ignored if one of the following:
      - Traffic Class is Interactive class or Background class,
      - Maximum bit rate for downlink is set to 0 kbps
    ")]
  public   long guaranteedBitRateDL
  {
    get
    {
      _Prefetch();
      return m_guaranteedBitRateDL.Value;
    }
    set
    {
      _Prefetch();
      m_guaranteedBitRateDL.Value = value;
    }
  }
  /// <summary>
  /// This is a two-valued code: 0 (the default) is not optimized and 1 is optimized for signaling.
  /// The 0 to 1 range matches the two choices.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(0L)]
  [Choices((false), ("Not optimized"), (0), ("Not optimized for signaling"), ("Optimized"), (1), ("Optimized for signaling"))]
  [ValidationMinMax(0L, 1L)]
  [DisplayOrder(18)]
  [Help("Signaling Indication")]
  [Description(@"
      Signaling Indication.
      The Signalling Indication value is ignored if one of the following:
      - Traffic Class is Conversational class
      - Traffic Class is Streaming class
      - Traffic Class is Background class
    ")]
  public   long signalingIndication
  {
    get
    {
      _Prefetch();
      return m_signalingIndication.Value;
    }
    set
    {
      _Prefetch();
      m_signalingIndication.Value = value;
    }
  }
  /// <summary>
  /// Only 0 (Unknown) and 1 (Speech) are listed as choices, while the range attribute accepts any
  /// code from 0 to 15.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(0L)]
  [Choices((false), ("Unknown"), (0), ("Unknown"), ("Speech"), (1), ("Speech"))]
  [ValidationMinMax(0L, 15L)]
  [DisplayOrder(19)]
  [Help("Source Statistics Descriptor")]
  [Description("Source Statistics Descriptor")]
  public   long sourceStatisticsDescriptor
  {
    get
    {
      _Prefetch();
      return m_sourceStatisticsDescriptor.Value;
    }
    set
    {
      _Prefetch();
      m_sourceStatisticsDescriptor.Value = value;
    }
  }
  /// <summary>
  /// The extended rates default to 0 and accept up to 256000 kbps, far above the 8640 bound of the
  /// base rate fields.
  /// </summary>
  [SerializableProperty()]
  [DefaultValue(0L)]
  [ValidationMinMax(0L, 256000L)]
  [DisplayOrder(20)]
  [Help("Maximum bit rate for downlink - extended")]
  [Description("Maximum bit rate for downlink - extended (kbps)")]
  public   long maxBitRateDLEx
  {
    get
    {
      _Prefetch();
      return m_maxBitRateDLEx.Value;
    }
    set
    {
      _Prefetch();
      m_maxBitRateDLEx.Value = value;
    }
  }
  [SerializableProperty()]
  [DefaultValue(0L)]
  [ValidationMinMax(0L, 256000L)]
  [DisplayOrder(21)]
  [Help("Guaranteed bit rate for downlink - extended")]
  [Description(@"
      Guaranteed bit rate for downlink - extended (kbps).
      The Guaranteed bit rate for downlink extended value is ignored if one of the following:
      - Traffic Class is Interactive class or Background class,
      - Maximum bit rate for downlink is set to 0 kbps
    ")]
  public   long guaranteedBitRateDLEx
  {
    get
    {
      _Prefetch();
      return m_guaranteedBitRateDLEx.Value;
    }
    set
    {
      _Prefetch();
      m_guaranteedBitRateDLEx.Value = value;
    }
  }
  [SerializableProperty()]
  [DefaultValue(0L)]
  [ValidationMinMax(0L, 256000L)]
  [DisplayOrder(22)]
  [Help("Maximum bit rate for uplink - extended")]
  [Description("Maximum bit rate for uplink - extended (kbps)")]
  public   long maxBitRateULEx
  {
    get
    {
      _Prefetch();
      return m_maxBitRateULEx.Value;
    }
    set
    {
      _Prefetch();
      m_maxBitRateULEx.Value = value;
    }
  }
  [SerializableProperty()]
  [DefaultValue(0L)]
  [ValidationMinMax(0L, 256000L)]
  [DisplayOrder(23)]
  [Help("Guaranteed bit rate for uplink - extended")]
  [Description(@"
      Guaranteed bit rate for uplink - extended (kbps).
      The Guaranteed bit rate for uplink extended value is ignored if one of the following:
      - Traffic Class is Interactive class or Background class,
      - Maximum bit rate for uplink is set to 0 kbps
    ")]
  public   long guaranteedBitRateULEx
  {
    get
    {
      _Prefetch();
      return m_guaranteedBitRateULEx.Value;
    }
    set
    {
      _Prefetch();
      m_guaranteedBitRateULEx.Value = value;
    }
  }
  /// <summary>
  /// Both public overloads end here. They differ only in the callback they pass and in the sync
  /// flag stored on the request.
  /// </summary>
  private void IsPropertyAvailable(String  i_property, bool o_result, ArgumentsCallback i_callBack, bool i_sync)
  {
    ITransactionContext context = _Context;
    // The string names the server-side method, so it must match the server's spelling exactly; the
    // public overload name does not take part.
    Request request = new Request(this, "IsPropertyAvailable", i_sync);
    request.Callback = i_callBack;
    // Arguments are sent in the order they are added, so the property name must be added before
    // the result slot.
    request.AddArg(i_property, typeof(String), eArgumentDirection.kDirInput);
    // The result is registered as an output argument, so its place in the argument list decides
    // which slot the server's answer fills; the synchronous overload reads it back as argument 0.
    request.AddArg(o_result, typeof(bool), eArgumentDirection.kDirOutput);
    // The second argument of QueueRequest is false for both server calls in this class; the sync
    // flag travels on the request itself.
    context.QueueRequest(request, false);
  }
  /// <summary>
  /// Returns as soon as the request is queued. o_result is a plain bool passed by value, so this
  /// overload cannot hand the answer back through it; the answer reaches the caller only through
  /// i_callBack.
  /// </summary>
  [DisplayOrder(0)]
  [Help("Verify property")]
  public   void IsPropertyAvailable([Help("Property name")]String  i_property, [Help("Property value")]bool o_result, ArgumentsCallback i_callBack)
  {
    IsPropertyAvailable(i_property, o_result, i_callBack, false);
  }
  [DisplayOrder(0)]
  [Help("Verify property")]
  public   void IsPropertyAvailable([Help("Property name")]String  i_property, [Help("Property value")]ref bool o_result)
  {
    // The callback is built on the same transaction context that queues the request, so a request
    // sent with the sync flag set is answered through this object before WaitOne returns.
    GenericCallback callback = new GenericCallback(_Context);
    IsPropertyAvailable(i_property, o_result, callback.Callback, true);
    callback.WaitOne();
    // The synchronous call blocks in WaitOne until the queued request has been answered, so the
    // first argument collected by the callback holds the server's answer, which is then copied
    // back through the ref parameter.
    o_result = callback.GetArg<bool>(0);
  }
  /// <summary>
  /// Unlike IsPropertyAvailable, both arguments here are inputs and no output argument is
  /// registered, so anything the server returns arrives only through the callback.
  /// </summary>
  private void HasPropertyError(String  i_property, String  i_value, ArgumentsCallback i_callBack, bool i_sync)
  {
    ITransactionContext context = _Context;
    Request request = new Request(this, "HasPropertyError", i_sync);
    request.Callback = i_callBack;
    // The property name should be one of the k_ constants, since those are the keys the properties
    // are registered under in init.
    request.AddArg(i_property, typeof(String), eArgumentDirection.kDirInput);
    // The value is sent as a string whatever the property's own type, so a number such as 8640
    // goes over as "8640".
    request.AddArg(i_value, typeof(String), eArgumentDirection.kDirInput);
    context.QueueRequest(request, false);
  }
  /// <summary>
  /// This overload does not block: it queues the request with sync false and returns, and
  /// i_callBack receives whatever the server sends back.
  /// </summary>
  [DisplayOrder(1)]
  [Help("Verify property")]
  public   void HasPropertyError([Help("Property name")]String  i_property, [Help("Property value")]String  i_value, ArgumentsCallback i_callBack)
  {
    HasPropertyError(i_property, i_value, i_callBack, false);
  }
  [DisplayOrder(1)]
  [Help("Verify property")]
  public   void HasPropertyError([Help("Property name")]String  i_property, [Help("Property value")]String  i_value)
  {
    // This overload blocks until the server has answered, but returns nothing to the caller; use
    // the callback overload to see what the server reports.
    GenericCallback callback = new GenericCallback(_Context);
    HasPropertyError(i_property, i_value, callback.Callback, true);
    callback.WaitOne();
  }
  public   override SchemaNode _Schema
  {
    get
    {
      return ms_metaSchema;
    }
  }
  public override ReadOnlyDictionary<String, PropertyMetadata> _MetadataMap
  {
    get
    {
      return ms_propertyMetadataMap;
    }
  }
}
}
