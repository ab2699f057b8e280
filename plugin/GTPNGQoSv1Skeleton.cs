/*
 * Holds two dozen integer settings, each backed by a PropertyInt field and exposed as a long
 * property whose attributes carry defaults, ranges and labelled choices for quality-of-service
 * values such as traffic class, bit rates, error ratios and SDU size. The static constructor runs
 * once per type and builds three shared things: a table of remotely callable methods, the property
 * metadata, and the schema that every instance returns. Each getter and setter first calls
 * InitOnce. A setter that changes the value raises a Changing event, writes the backing field,
 * then routes a Changed event through the current ExecContext. Two remote handlers lock the
 * object, unpack string arguments from the request, call the abstract IsPropertyAvailable or
 * HasPropertyError that a derived class supplies, and send the response.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.RpFramework.Metaschema;

using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;

namespace Ixlevik.Valdelin.StackManager
{
/// <summary>
/// Abstract: a concrete subclass must implement IsPropertyAvailable and HasPropertyError, which the
/// remote handlers below call after casting the target object to this type.
/// </summary>
public abstract class GTPNGQoSv1Skeleton : IxLoadRestObject
{
  /// <summary>
  /// Schema for the GTPNGQoSv1 type, built once in the static constructor from
  /// ms_propertyMetadataMap and returned unchanged by every instance's schema property.
  /// </summary>
  public static readonly SchemaNode ms_metaSchema;
  /// <summary>
  /// Metadata for each property, gathered from this skeleton's attributes by
  /// PropertyMetadata.GetPropertiesMetadata and shared by all instances through _MetadataMap.
  /// </summary>
  public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
  /// <summary>
  /// Maps a method fingerprint string to its XRemoteMethod. It starts as a copy of the base
  /// skeleton's table, so lookups find inherited methods as well as the two added here.
  /// </summary>
  protected static readonly Hashtable ms_Methods;

  /// <summary>
  /// Backing stores for the public long properties. Each is created in the constructor with its
  /// property's name, and the setters copy that Name into every ValueChangeEvent, so a mismatched
  /// string would put the wrong name in events.
  /// </summary>
  protected PropertyInt m_allocationRetentionPriority;
  protected PropertyInt m_delayClass;
  protected PropertyInt m_reliabilityClass;
  protected PropertyInt m_precedenceClass;
  protected PropertyInt m_peakThroughput;
  protected PropertyInt m_meanThroughput;
  protected PropertyInt m_deliveryOfErroneousSDU;
  protected PropertyInt m_deliveryOrder;
  protected PropertyInt m_trafficClass;
  protected PropertyInt m_maxSDUSize;
  protected PropertyInt m_maxBitRateUL;
  protected PropertyInt m_maxBitRateDL;
  protected PropertyInt m_residualBER;
  protected PropertyInt m_sduErrorRatio;
  protected PropertyInt m_transferDelay;
  protected PropertyInt m_trafficHandlingPriority;
  protected PropertyInt m_guaranteedBitRateUL;
  protected PropertyInt m_guaranteedBitRateDL;
  protected PropertyInt m_signalingIndication;
  protected PropertyInt m_sourceStatisticsDescriptor;
  protected PropertyInt m_maxBitRateDLEx;
  protected PropertyInt m_guaranteedBitRateDLEx;
  protected PropertyInt m_maxBitRateULEx;
  protected PropertyInt m_guaranteedBitRateULEx;
    
  /// <summary>
  /// Runs once, before the type is first used. The base table is copied rather than shared, so
  /// entries added here do not appear in IxLoadRestObjectSkeleton.ms_Methods. Hashtable.Add throws
  /// on a key already present, so a fingerprint the base table already holds would make type
  /// initialization fail.
  /// </summary>
  static GTPNGQoSv1Skeleton ()
  {
    //Initialize the static methods array
    ms_Methods = new Hashtable( IxLoadRestObjectSkeleton.ms_Methods );
    // Fingerprints follow the pattern name/in_type/out_type. The same string is both the table key
    // and the XRemoteMethod's own fingerprint, and lookups are exact, case-sensitive string
    // matches.
    ms_Methods.Add(@"IsPropertyAvailable/in_string/out_bool", new XRemoteMethod(@"IsPropertyAvailable/in_string/out_bool", XRemoteMethod.eMethodType.API, new XRemoteMethod.XRemoteMethodHandler( Xml_IsPropertyAvailable_1 )));
    ms_Methods.Add(@"HasPropertyError/in_string/in_string", new XRemoteMethod(@"HasPropertyError/in_string/in_string", XRemoteMethod.eMethodType.API, new XRemoteMethod.XRemoteMethodHandler( Xml_HasPropertyError_2 )));
      
    // Must run before the next line, which takes the finished map. The metadata is read from this
    // class's attributes, while the schema node is labelled with the GTPNGQoSv1 type.
    ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGQoSv1Skeleton));
    ms_metaSchema = new SchemaNode(typeof(GTPNGQoSv1), ms_propertyMetadataMap);
    
  }

  /// <summary>
  /// Creates all 24 backing properties, so none is null after construction; Dispose and every
  /// accessor dereference them without checks.
  /// </summary>
  public GTPNGQoSv1Skeleton ()
  {
    m_allocationRetentionPriority = new PropertyInt (this, "allocationRetentionPriority");
    m_delayClass = new PropertyInt (this, "delayClass");
    m_reliabilityClass = new PropertyInt (this, "reliabilityClass");
    m_precedenceClass = new PropertyInt (this, "precedenceClass");
    m_peakThroughput = new PropertyInt (this, "peakThroughput");
    m_meanThroughput = new PropertyInt (this, "meanThroughput");
    m_deliveryOfErroneousSDU = new PropertyInt (this, "deliveryOfErroneousSDU");
    m_deliveryOrder = new PropertyInt (this, "deliveryOrder");
    m_trafficClass = new PropertyInt (this, "trafficClass");
    m_maxSDUSize = new PropertyInt (this, "maxSDUSize");
    m_maxBitRateUL = new PropertyInt (this, "maxBitRateUL");
    m_maxBitRateDL = new PropertyInt (this, "maxBitRateDL");
    m_residualBER = new PropertyInt (this, "residualBER");
    m_sduErrorRatio = new PropertyInt (this, "sduErrorRatio");
    m_transferDelay = new PropertyInt (this, "transferDelay");
    m_trafficHandlingPriority = new PropertyInt (this, "trafficHandlingPriority");
    m_guaranteedBitRateUL = new PropertyInt (this, "guaranteedBitRateUL");
    m_guaranteedBitRateDL = new PropertyInt (this, "guaranteedBitRateDL");
    m_signalingIndication = new PropertyInt (this, "signalingIndication");
    m_sourceStatisticsDescriptor = new PropertyInt (this, "sourceStatisticsDescriptor");
    m_maxBitRateDLEx = new PropertyInt (this, "maxBitRateDLEx");
    m_guaranteedBitRateDLEx = new PropertyInt (this, "guaranteedBitRateDLEx");
    m_maxBitRateULEx = new PropertyInt (this, "maxBitRateULEx");
    m_guaranteedBitRateULEx = new PropertyInt (this, "guaranteedBitRateULEx");
  }

  /// <summary>
  /// With disposing false, only the base class runs. If one PropertyInt.Dispose throws, the
  /// remaining ones are skipped, but the finally block still lets the base class dispose.
  /// </summary>
  protected override void Dispose (bool disposing)
  {
    try
    {
      if (disposing)
      {
        m_allocationRetentionPriority.Dispose ();
        m_delayClass.Dispose ();
        m_reliabilityClass.Dispose ();
        m_precedenceClass.Dispose ();
        m_peakThroughput.Dispose ();
        m_meanThroughput.Dispose ();
        m_deliveryOfErroneousSDU.Dispose ();
        m_deliveryOrder.Dispose ();
        m_trafficClass.Dispose ();
        m_maxSDUSize.Dispose ();
        m_maxBitRateUL.Dispose ();
        m_maxBitRateDL.Dispose ();
        m_residualBER.Dispose ();
        m_sduErrorRatio.Dispose ();
        m_transferDelay.Dispose ();
        m_trafficHandlingPriority.Dispose ();
        m_guaranteedBitRateUL.Dispose ();
        m_guaranteedBitRateDL.Dispose ();
        m_signalingIndication.Dispose ();
        m_sourceStatisticsDescriptor.Dispose ();
        m_maxBitRateDLEx.Dispose ();
        m_guaranteedBitRateDLEx.Dispose ();
        m_maxBitRateULEx.Dispose ();
        m_guaranteedBitRateULEx.Dispose ();
      }
    }
    finally
    {
      base.Dispose (disposing);
    }
  }

  /// <summary>
  /// Returns the shared static schema, so every instance of any subclass reports the same node.
  /// </summary>
  public override SchemaNode schema
  {
    get
    {
      return ms_metaSchema;
    }
  }

  /// <summary>
  /// Returns the shared static map built in the static constructor; instances hold no metadata of
  /// their own.
  /// </summary>
  public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
  {
    get
    {
      return ms_propertyMetadataMap;
    }
  }

  #region Properties and Events

  #region allocationRetentionPriority

  /// <summary>
  /// Raised synchronously from the setter before the new value is stored, and only when the current
  /// ExecContext has events enabled. Handlers still read the old value from the property.
  /// </summary>
  public event ValueChangeHandler EventAllocationRetentionPriorityChanging;

  /// <summary>
  /// Raised after the value is stored. Delivery goes through
  /// ExecContext.CurrentContext.ProcessEvent rather than a direct call, so that context decides how
  /// handlers are run.
  /// </summary>
  public event ValueChangeHandler EventAllocationRetentionPriorityChanged;

  /// <summary>
  /// Default 2, allowed 1 to 3 by ValidationMinMax. The setter below does not check the range; it
  /// stores any long it receives.
  /// </summary>
  [SerializableProperty]
  [Help ("Allocation/Retention priority")]
  [DefaultValue ((long) 2)]
  [ValidationMinMax ((long) 1, (long) 3)]
  [Description ("Allocation/Retention priority")]
  public long allocationRetentionPriority
  {
    get
    {
      // InitOnce is called before every read and every write of every property in this class.
      InitOnce ();
      return m_allocationRetentionPriority.Value;
    }
    set
    {
      InitOnce ();

      // Boxed as object so it can be compared with Object.Equals and handed to ValueChangeEvent as
      // the old value.
      object oldValue = m_allocationRetentionPriority.Value;

      // Writing the current value again is a no-op: neither event fires and the store is not
      // written. For example, setting 2 over a stored 2 returns here.
      if (Object.Equals (oldValue, value))
        return;

      // Only this event is skipped when DisableEvents is set; the Changed event below is not
      // tested against DisableEvents in this setter.
      if (EventAllocationRetentionPriorityChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventAllocationRetentionPriorityChanging (this, new ValueChangeEvent (m_allocationRetentionPriority.Name, oldValue, value));

      // Happens after the Changing handlers run and before Changed is processed. If a Changing
      // handler throws, neither this write nor the Changed event takes place.
      m_allocationRetentionPriority.Value = value;

      // Both events carry the same name, old value and new value, so a Changed handler sees
      // exactly what the Changing handler saw.
      if (EventAllocationRetentionPriorityChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventAllocationRetentionPriorityChanged, this, new ValueChangeEvent (m_allocationRetentionPriority.Name, oldValue, value));

    }
  }

  #endregion

  #region delayClass

  public event ValueChangeHandler EventDelayClassChanging;

  public event ValueChangeHandler EventDelayClassChanged;

  /// <summary>
  /// Choices entries come in threes: a label, the stored number and a description. Here the numbers
  /// are 0 to 4 and 7. There is no ValidationMinMax, so nothing in this class rejects 5 or 6.
  /// </summary>
  [SerializableProperty]
  [Help ("Delay Class")]
  [DefaultValue ((long) 0)]
  [Choices(false,  new object[] { "Subscribed", 0, "Subscribed delay class", "1", 1, "Delay class 1", "2", 2, "Delay class 2", "3", 3, "Delay class 3", "4", 4, "Delay class 4", "Reserved", 7, "Reserved" })]
  [Description ("Delay Class")]
  public long delayClass
  {
    get
    {
      InitOnce ();
      return m_delayClass.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_delayClass.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventDelayClassChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventDelayClassChanging (this, new ValueChangeEvent (m_delayClass.Name, oldValue, value));

      // Same order as every setter here: Changing event, then this store, then the Changed event.
      m_delayClass.Value = value;

      if (EventDelayClassChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventDelayClassChanged, this, new ValueChangeEvent (m_delayClass.Name, oldValue, value));

    }
  }

  #endregion

  #region reliabilityClass

  public event ValueChangeHandler EventReliabilityClassChanging;

  public event ValueChangeHandler EventReliabilityClassChanged;

  /// <summary>
  /// The range 0 to 7 admits 6, which has no Choices entry. Labels are three-bit patterns matching
  /// the stored number, for example "1 0 1" stores 5.
  /// </summary>
  [SerializableProperty]
  [Help ("Reliability Class")]
  [DefaultValue ((long) 2)]
  [ValidationMinMax ((long) 0, (long) 7)]
  [Choices(false,  new object[] { "0 0 0", 0, "Subscribed reliability class", "0 0 1", 1, "Unused.If received, it shall be interpreted as '010'", "0 1 0", 2, "Unacknowledged GTP; Acknowledged LLC and RLC, Protected data", "0 1 1", 3, "Unacknowledged GTP and LLC; Acknowledged RLC, Protected data", "1 0 0", 4, "Unacknowledged GTP, LLC, and RLC, Protected data", "1 0 1", 5, "Unacknowledged GTP, LLC, and RLC, Unprotected data", "1 1 1", 7, "Reserved" })]
  [Description ("Reliability Class")]
  public long reliabilityClass
  {
    get
    {
      InitOnce ();
      return m_reliabilityClass.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_reliabilityClass.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventReliabilityClassChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventReliabilityClassChanging (this, new ValueChangeEvent (m_reliabilityClass.Name, oldValue, value));

      m_reliabilityClass.Value = value;

      if (EventReliabilityClassChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventReliabilityClassChanged, this, new ValueChangeEvent (m_reliabilityClass.Name, oldValue, value));

    }
  }

  #endregion

  #region precedenceClass

  public event ValueChangeHandler EventPrecedenceClassChanging;

  public event ValueChangeHandler EventPrecedenceClassChanged;

  /// <summary>
  /// The range is 0 to 7, but Choices name only 0 to 3 and 7. The default 2 is the Normal entry.
  /// </summary>
  [SerializableProperty]
  [Help ("Precedence Class")]
  [DefaultValue ((long) 2)]
  [ValidationMinMax ((long) 0, (long) 7)]
  [Choices(false,  new object[] { "Subscribed", 0, "Subscribed precedence", "High", 1, "High priority", "Normal", 2, "Normal priority", "Low", 3, "Low priority", "Reserved", 7, "Reserved" })]
  [Description ("Precedence Class")]
  public long precedenceClass
  {
    get
    {
      InitOnce ();
      return m_precedenceClass.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_precedenceClass.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventPrecedenceClassChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventPrecedenceClassChanging (this, new ValueChangeEvent (m_precedenceClass.Name, oldValue, value));

      m_precedenceClass.Value = value;

      if (EventPrecedenceClassChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventPrecedenceClassChanged, this, new ValueChangeEvent (m_precedenceClass.Name, oldValue, value));

    }
  }

  #endregion

  #region peakThroughput

  public event ValueChangeHandler EventPeakThroughputChanging;

  public event ValueChangeHandler EventPeakThroughputChanged;

  /// <summary>
  /// No ValidationMinMax; Choices cover 0 to 9 and 15. Each step doubles the limit: 1 is up to 1
  /// 000 octet/s, 6 (the default) up to 32 000, and 9 up to 256 000.
  /// </summary>
  [SerializableProperty]
  [Help ("Peak Throughput")]
  [DefaultValue ((long) 6)]
  [Choices(false,  new object[] { "Subscribed", 0, "Subscribed peak throughput", "1k", 1, "Up to 1 000 octet/s", "2k", 2, "Up to 2 000 octet/s", "4k", 3, "Up to 4 000 octet/s", "8k", 4, "Up to 8 000 octet/s", "16k", 5, "Up to 16 000 octet/s", "32k", 6, "Up to 32 000 octet/s", "64k", 7, "Up to 64 000 octet/s", "128k", 8, "Up to 128 000 octet/s", "256k", 9, "Up to 256 000 octet/s", "Reserved", 15, "Reserved" })]
  [Description ("Peak Throughput")]
  public long peakThroughput
  {
    get
    {
      InitOnce ();
      return m_peakThroughput.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_peakThroughput.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventPeakThroughputChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventPeakThroughputChanging (this, new ValueChangeEvent (m_peakThroughput.Name, oldValue, value));

      m_peakThroughput.Value = value;

      if (EventPeakThroughputChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventPeakThroughputChanged, this, new ValueChangeEvent (m_peakThroughput.Name, oldValue, value));

    }
  }

  #endregion

  #region meanThroughput

  public event ValueChangeHandler EventMeanThroughputChanging;

  public event ValueChangeHandler EventMeanThroughputChanged;

  /// <summary>
  /// The default 31 is the Best effort entry. Choices cover 0 to 18, 30 and 31, with no range
  /// attribute. Listed rates step 1, 2, 5 per decade, so 4 is 1 000 octet/h, 5 is 2 000 and 7 is 10
  /// 000.
  /// </summary>
  [SerializableProperty]
  [Help ("Mean Throughput")]
  [DefaultValue ((long) 31)]
  [Choices(false,  new object[] { "Subscribed", 0, "Subscribed mean throughput", "100", 1, "100 octet/h", "200", 2, "200 octet/h", "500", 3, "500 octet/h", "1k", 4, "1 000 octet/h", "2k", 5, "2 000 octet/h", "5k", 6, "5 000 octet/h", "10k", 7, "10 000 octet/h", "20k", 8, "20 000 octet/h", "50k", 9, "50 000 octet/h", "100k", 10, "100 000 octet/h", "200k", 11, "200 000 octet/h", "500k", 12, "500 000 octet/h", "1M", 13, "1 000 000 octet/h", "2M", 14, "2 000 000 octet/h", "5M", 15, "5 000 000 octet/h", "10M", 16, "10 000 000 octet/h", "20M", 17, "20 000 000 octet/h", "50M", 18, "50 000 000 octet/h", "Reserved", 30, "Reserved", "Best", 31, "Best effort" })]
  [Description ("Mean Throughput")]
  public long meanThroughput
  {
    get
    {
      InitOnce ();
      return m_meanThroughput.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_meanThroughput.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventMeanThroughputChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventMeanThroughputChanging (this, new ValueChangeEvent (m_meanThroughput.Name, oldValue, value));

      m_meanThroughput.Value = value;

      if (EventMeanThroughputChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventMeanThroughputChanged, this, new ValueChangeEvent (m_meanThroughput.Name, oldValue, value));

    }
  }

  #endregion

  #region deliveryOfErroneousSDU

  public event ValueChangeHandler EventDeliveryOfErroneousSDUChanging;

  public event ValueChangeHandler EventDeliveryOfErroneousSDUChanged;

  /// <summary>
  /// The default 1 is the No Detect entry. Codes 4 to 6 have no Choices entry, and no range
  /// attribute limits them.
  /// </summary>
  [SerializableProperty]
  [Help ("Delivery Of Erroneous SDU")]
  [DefaultValue ((long) 1)]
  [Choices(false,  new object[] { "Subscribed", 0, "Subscribed delivery of erroneous SDUs", "No Detect", 1, "No detect ('-')", "Yes", 2, "Erroneous SDUs are delivered ('yes')", "No", 3, "Erroneous SDUs are not delivered ('no')", "Reserved", 7, "Reserved" })]
  [Description ("Delivery Of Erroneous SDU")]
  public long deliveryOfErroneousSDU
  {
    get
    {
      InitOnce ();
      return m_deliveryOfErroneousSDU.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_deliveryOfErroneousSDU.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventDeliveryOfErroneousSDUChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventDeliveryOfErroneousSDUChanging (this, new ValueChangeEvent (m_deliveryOfErroneousSDU.Name, oldValue, value));

      m_deliveryOfErroneousSDU.Value = value;

      if (EventDeliveryOfErroneousSDUChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventDeliveryOfErroneousSDUChanged, this, new ValueChangeEvent (m_deliveryOfErroneousSDU.Name, oldValue, value));

    }
  }

  #endregion

  #region deliveryOrder

  public event ValueChangeHandler EventDeliveryOrderChanging;

  public event ValueChangeHandler EventDeliveryOrderChanged;

  /// <summary>
  /// The range 0 to 3 matches the Choices exactly, with 3 labelled Reserved. The default 2 means
  /// without delivery order.
  /// </summary>
  [SerializableProperty]
  [Help ("Delivery Order")]
  [DefaultValue ((long) 2)]
  [ValidationMinMax ((long) 0, (long) 3)]
  [Choices(false,  new object[] { "Subscribed", 0, "Subscribed delivery order", "Yes", 1, "With delivery order ('yes')", "No", 2, "Without delivery order ('no')", "Reserved", 3, "Reserved" })]
  [Description ("Delivery Order")]
  public long deliveryOrder
  {
    get
    {
      InitOnce ();
      return m_deliveryOrder.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_deliveryOrder.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventDeliveryOrderChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventDeliveryOrderChanging (this, new ValueChangeEvent (m_deliveryOrder.Name, oldValue, value));

      m_deliveryOrder.Value = value;

      if (EventDeliveryOrderChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventDeliveryOrderChanged, this, new ValueChangeEvent (m_deliveryOrder.Name, oldValue, value));

    }
  }

  #endregion

  #region trafficClass

  public event ValueChangeHandler EventTrafficClassChanging;

  public event ValueChangeHandler EventTrafficClassChanged;

  /// <summary>
  /// Stored numbers match eTrafficClass below; the default 4 is Background. Other properties'
  /// descriptions say they are ignored for some traffic classes, but no setter in this class reads
  /// trafficClass, so changing it leaves those stored values untouched.
  /// </summary>
  [SerializableProperty]
  [Help ("Traffic Class")]
  [DefaultValue ((long) 4)]
  [ValidationMinMax ((long) 0, (long) 7)]
  [Choices(false,  new object[] { "Subscribed", 0, "Subscribed traffic class", "Conversational", 1, "Conversational class", "Streaming", 2, "Streaming class", "Interactive", 3, "Interactive class", "Background", 4, "Background class", "Reserved", 7, "Reserved" })]
  [Description ("Traffic Class")]
  public long trafficClass
  {
    get
    {
      InitOnce ();
      return m_trafficClass.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_trafficClass.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventTrafficClassChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventTrafficClassChanging (this, new ValueChangeEvent (m_trafficClass.Name, oldValue, value));

      m_trafficClass.Value = value;

      if (EventTrafficClassChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventTrafficClassChanged, this, new ValueChangeEvent (m_trafficClass.Name, oldValue, value));

    }
  }

  #endregion

  #region maxSDUSize

  public event ValueChangeHandler EventMaxSDUSizeChanging;

  public event ValueChangeHandler EventMaxSDUSizeChanged;

  /// <summary>
  /// Stored as the 8-bit code, not in octets. Per the description, codes 1 to 150 times 10 give 10
  /// to 1500 octets, so 50 means 500 octets. The default 151 means 1502 octets, 152 means 1510 and
  /// 153 means 1520. The range allows codes up to 255, past the listed ones.
  /// </summary>
  [SerializableProperty]
  [Help ("Max SDU Size")]
  [DefaultValue ((long) 151)]
  [ValidationMinMax ((long) 0, (long) 255)]
  [Description (@"
      Enter value as 8 bit coded decimal.
      For values in the range 00000001 to 10010110 the Maximum SDU size value is binary coded in 8 bits, using a granularity of 10 octets, giving a range of values from 10 octets to 1500 octets.
      Values above 10010110 are as below:
      1 0 0 1 0 1 1 1		1502 octets
      1 0 0 1 1 0 0 0		1510 octets
      1 0 0 1 1 0 0 1		1520 octets
    ")]
  public long maxSDUSize
  {
    get
    {
      InitOnce ();
      return m_maxSDUSize.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_maxSDUSize.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventMaxSDUSizeChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventMaxSDUSizeChanging (this, new ValueChangeEvent (m_maxSDUSize.Name, oldValue, value));

      m_maxSDUSize.Value = value;

      if (EventMaxSDUSizeChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventMaxSDUSizeChanged, this, new ValueChangeEvent (m_maxSDUSize.Name, oldValue, value));

    }
  }

  #endregion

  #region maxBitRateUL

  public event ValueChangeHandler EventMaxBitRateULChanging;

  public event ValueChangeHandler EventMaxBitRateULChanged;

  /// <summary>
  /// Kbps as a plain number, from 0 to 8640, with the default at the top of the range. A separate
  /// maxBitRateULEx property accepts up to 256000, and nothing in this class ties the two together.
  /// </summary>
  [SerializableProperty]
  [Help ("Maximum bit rate for uplink")]
  [DefaultValue ((long) 8640)]
  [ValidationMinMax ((long) 0, (long) 8640)]
  [Description ("Maximum bit rate for uplink (kbps)")]
  public long maxBitRateUL
  {
    get
    {
      InitOnce ();
      return m_maxBitRateUL.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_maxBitRateUL.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventMaxBitRateULChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventMaxBitRateULChanging (this, new ValueChangeEvent (m_maxBitRateUL.Name, oldValue, value));

      m_maxBitRateUL.Value = value;

      if (EventMaxBitRateULChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventMaxBitRateULChanged, this, new ValueChangeEvent (m_maxBitRateUL.Name, oldValue, value));

    }
  }

  #endregion

  #region maxBitRateDL

  public event ValueChangeHandler EventMaxBitRateDLChanging;

  public event ValueChangeHandler EventMaxBitRateDLChanged;

  /// <summary>
  /// Same limits and default as maxBitRateUL, but stored and evented independently of it.
  /// </summary>
  [SerializableProperty]
  [Help ("Maximum bit rate for downlink")]
  [DefaultValue ((long) 8640)]
  [ValidationMinMax ((long) 0, (long) 8640)]
  [Description ("Maximum bit rate for downlink (kbps)")]
  public long maxBitRateDL
  {
    get
    {
      InitOnce ();
      return m_maxBitRateDL.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_maxBitRateDL.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventMaxBitRateDLChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventMaxBitRateDLChanging (this, new ValueChangeEvent (m_maxBitRateDL.Name, oldValue, value));

      m_maxBitRateDL.Value = value;

      if (EventMaxBitRateDLChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventMaxBitRateDLChanged, this, new ValueChangeEvent (m_maxBitRateDL.Name, oldValue, value));

    }
  }

  #endregion

  #region residualBER

  public event ValueChangeHandler EventResidualBERChanging;

  public event ValueChangeHandler EventResidualBERChanged;

  /// <summary>
  /// The default 7 selects 1/100,000. Codes 10 to 14 lie inside the 0 to 15 range but have no
  /// Choices entry.
  /// </summary>
  [SerializableProperty]
  [Help ("Residual BER")]
  [DefaultValue ((long) 7)]
  [ValidationMinMax ((long) 0, (long) 15)]
  [Choices(false,  new object[] { "Subscribed", 0, " Subscribed residual BER", "5/100", 1, " 5/100", "1/100", 2, " 1/100", "5/1k", 3, " 5/1,000", "4/1k", 4, " 4/1,000", "1/1k", 5, " 1/1,000", "1/10k", 6, " 1/10,000", "1/100k", 7, " 1/100,000", "1/1M", 8, " 1/1,000,000", "6/100M", 9, " 6/100,000,000", "Reserved", 15, " Reserved" })]
  [Description ("Residual Bit Error Rate")]
  public long residualBER
  {
    get
    {
      InitOnce ();
      return m_residualBER.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_residualBER.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventResidualBERChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventResidualBERChanging (this, new ValueChangeEvent (m_residualBER.Name, oldValue, value));

      m_residualBER.Value = value;

      if (EventResidualBERChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventResidualBERChanged, this, new ValueChangeEvent (m_residualBER.Name, oldValue, value));

    }
  }

  #endregion

  #region sduErrorRatio

  public event ValueChangeHandler EventSduErrorRatioChanging;

  public event ValueChangeHandler EventSduErrorRatioChanged;

  /// <summary>
  /// Codes are not ordered by ratio: 7 is 1/10, the largest listed, while 6, the default, is
  /// 1/1,000,000. Codes 8 to 14 have no Choices entry.
  /// </summary>
  [SerializableProperty]
  [Help ("SDU Error Ratio")]
  [DefaultValue ((long) 6)]
  [ValidationMinMax ((long) 0, (long) 15)]
  [Choices(false,  new object[] { "Subscribed", 0, " Subscribed SDU error ratio", "1/100", 1, " 1/100", "7/1k", 2, " 7/1,000", "1/1k", 3, " 1/1,000", "1/10k", 4, " 1/10,000", "1/100k", 5, " 1/100,000", "1/1M", 6, " 1/1000,000", "1/10", 7, " 1/10", "Reserved", 15, " Reserved" })]
  [Description ("SDU Error Ratio")]
  public long sduErrorRatio
  {
    get
    {
      InitOnce ();
      return m_sduErrorRatio.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_sduErrorRatio.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventSduErrorRatioChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventSduErrorRatioChanging (this, new ValueChangeEvent (m_sduErrorRatio.Name, oldValue, value));

      m_sduErrorRatio.Value = value;

      if (EventSduErrorRatioChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventSduErrorRatioChanged, this, new ValueChangeEvent (m_sduErrorRatio.Name, oldValue, value));

    }
  }

  #endregion

  #region transferDelay

  public event ValueChangeHandler EventTransferDelayChanging;

  public event ValueChangeHandler EventTransferDelayChanged;

  /// <summary>
  /// Milliseconds, from 0 to 4000, with the default at the maximum. The setter stores the value
  /// regardless of what trafficClass holds.
  /// </summary>
  [SerializableProperty]
  [Help ("Transfer Delay (ms)")]
  [DefaultValue ((long) 4000)]
  [ValidationMinMax ((long) 0, (long) 4000)]
  [Description (@"
      The Transfer delay value is ignored if  one of the following:
      - Traffic Class is Interactive class
      - Traffic Class is Background class.
    ")]
  public long transferDelay
  {
    get
    {
      InitOnce ();
      return m_transferDelay.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_transferDelay.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventTransferDelayChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventTransferDelayChanging (this, new ValueChangeEvent (m_transferDelay.Name, oldValue, value));

      m_transferDelay.Value = value;

      if (EventTransferDelayChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventTransferDelayChanged, this, new ValueChangeEvent (m_transferDelay.Name, oldValue, value));

    }
  }

  #endregion

  #region trafficHandlingPriority

  public event ValueChangeHandler EventTrafficHandlingPriorityChanging;

  public event ValueChangeHandler EventTrafficHandlingPriorityChanged;

  /// <summary>
  /// The range 0 to 3 matches the Choices; the default 1 is Level 1.
  /// </summary>
  [SerializableProperty]
  [Help ("Traffic Handling Priority")]
  [DefaultValue ((long) 1)]
  [ValidationMinMax ((long) 0, (long) 3)]
  [Choices(false,  new object[] { "Subscribed", 0, " Subscribed traffic handling priority", "Level 1", 1, " Priority level 1", "Level 2", 2, " Priority level 2", "Level 3", 3, " Priority level 3" })]
  [Description (@"
      The Traffic handling priority value is ignored if one of the following:
      - Traffic Class is Conversational class
      - Streaming class or Background class.
    ")]
  public long trafficHandlingPriority
  {
    get
    {
      InitOnce ();
      return m_trafficHandlingPriority.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_trafficHandlingPriority.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventTrafficHandlingPriorityChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventTrafficHandlingPriorityChanging (this, new ValueChangeEvent (m_trafficHandlingPriority.Name, oldValue, value));

      m_trafficHandlingPriority.Value = value;

      if (EventTrafficHandlingPriorityChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventTrafficHandlingPriorityChanged, this, new ValueChangeEvent (m_trafficHandlingPriority.Name, oldValue, value));

    }
  }

  #endregion

  #region guaranteedBitRateUL

  public event ValueChangeHandler EventGuaranteedBitRateULChanging;

  public event ValueChangeHandler EventGuaranteedBitRateULChanged;

  /// <summary>
  /// Kbps, from 0 to 8640, default 64. The setter does not compare this value with maxBitRateUL, so
  /// a guaranteed rate above the maximum is stored as given.
  /// </summary>
  [SerializableProperty]
  [Help ("Guaranteed bit rate for uplink")]
  [DefaultValue ((long) 64)]
  [ValidationMinMax ((long) 0, (long) 8640)]
  [Description (@"
      Guaranteed bit rate for uplink(kbps)
      The Guaranteed bit rate for uplink value is ignored if one of the following:
      - Traffic Class is Interactive class or Background class,
      - Maximum bit rate for uplink is set to 0 kbps
    ")]
  public long guaranteedBitRateUL
  {
    get
    {
      InitOnce ();
      return m_guaranteedBitRateUL.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_guaranteedBitRateUL.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventGuaranteedBitRateULChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventGuaranteedBitRateULChanging (this, new ValueChangeEvent (m_guaranteedBitRateUL.Name, oldValue, value));

      m_guaranteedBitRateUL.Value = value;

      if (EventGuaranteedBitRateULChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventGuaranteedBitRateULChanged, this, new ValueChangeEvent (m_guaranteedBitRateUL.Name, oldValue, value));

    }
  }

  #endregion

  #region guaranteedBitRateDL

  public event ValueChangeHandler EventGuaranteedBitRateDLChanging;

  public event ValueChangeHandler EventGuaranteedBitRateDLChanged;

  /// <summary>
  /// Same limits as the uplink value. It is not checked against maxBitRateDL here either.
  /// </summary>
  [SerializableProperty]
  [Help ("Guaranteed bit rate for downlink")]
  [DefaultValue ((long) 64)]
  [ValidationMinMax ((long) 0, (long) 8640)]
  [Description (@"
      Guaranteed bit rate for downlink (kbps)
      The Guaranteed bit rate for downlink value is ignored if one of the following:
      - Traffic Class is Interactive class or Background class,
      - Maximum bit rate for downlink is set to 0 kbps
    ")]
  public long guaranteedBitRateDL
  {
    get
    {
      InitOnce ();
      return m_guaranteedBitRateDL.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_guaranteedBitRateDL.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventGuaranteedBitRateDLChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventGuaranteedBitRateDLChanging (this, new ValueChangeEvent (m_guaranteedBitRateDL.Name, oldValue, value));

      m_guaranteedBitRateDL.Value = value;

      if (EventGuaranteedBitRateDLChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventGuaranteedBitRateDLChanged, this, new ValueChangeEvent (m_guaranteedBitRateDL.Name, oldValue, value));

    }
  }

  #endregion

  #region signalingIndication

  public event ValueChangeHandler EventSignalingIndicationChanging;

  public event ValueChangeHandler EventSignalingIndicationChanged;

  /// <summary>
  /// A two-valued flag, 0 or 1, with default 0 (Not optimized).
  /// </summary>
  [SerializableProperty]
  [Help ("Signaling Indication")]
  [DefaultValue ((long) 0)]
  [ValidationMinMax ((long) 0, (long) 1)]
  [Choices(false,  new object[] { "Not optimized", 0, "Not optimized for signaling", "Optimized", 1, "Optimized for signaling" })]
  [Description (@"
      Signaling Indication.
      The Signalling Indication value is ignored if one of the following:
      - Traffic Class is Conversational class
      - Traffic Class is Streaming class
      - Traffic Class is Background class
    ")]
  public long signalingIndication
  {
    get
    {
      InitOnce ();
      return m_signalingIndication.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_signalingIndication.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventSignalingIndicationChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventSignalingIndicationChanging (this, new ValueChangeEvent (m_signalingIndication.Name, oldValue, value));

      m_signalingIndication.Value = value;

      if (EventSignalingIndicationChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventSignalingIndicationChanged, this, new ValueChangeEvent (m_signalingIndication.Name, oldValue, value));

    }
  }

  #endregion

  #region sourceStatisticsDescriptor

  public event ValueChangeHandler EventSourceStatisticsDescriptorChanging;

  public event ValueChangeHandler EventSourceStatisticsDescriptorChanged;

  /// <summary>
  /// The range is 0 to 15, but only 0 and 1 have Choices entries; other numbers in range are stored
  /// without a label.
  /// </summary>
  [SerializableProperty]
  [Help ("Source Statistics Descriptor")]
  [DefaultValue ((long) 0)]
  [ValidationMinMax ((long) 0, (long) 15)]
  [Choices(false,  new object[] { "Unknown", 0, "Unknown", "Speech", 1, "Speech" })]
  [Description ("Source Statistics Descriptor")]
  public long sourceStatisticsDescriptor
  {
    get
    {
      InitOnce ();
      return m_sourceStatisticsDescriptor.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_sourceStatisticsDescriptor.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventSourceStatisticsDescriptorChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventSourceStatisticsDescriptorChanging (this, new ValueChangeEvent (m_sourceStatisticsDescriptor.Name, oldValue, value));

      m_sourceStatisticsDescriptor.Value = value;

      if (EventSourceStatisticsDescriptorChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventSourceStatisticsDescriptorChanged, this, new ValueChangeEvent (m_sourceStatisticsDescriptor.Name, oldValue, value));

    }
  }

  #endregion

  #region maxBitRateDLEx

  public event ValueChangeHandler EventMaxBitRateDLExChanging;

  public event ValueChangeHandler EventMaxBitRateDLExChanged;

  /// <summary>
  /// Kbps, from 0 to 256000, default 0. It is stored independently of maxBitRateDL.
  /// </summary>
  [SerializableProperty]
  [Help ("Maximum bit rate for downlink - extended")]
  [DefaultValue ((long) 0)]
  [ValidationMinMax ((long) 0, (long) 256000)]
  [Description ("Maximum bit rate for downlink - extended (kbps)")]
  public long maxBitRateDLEx
  {
    get
    {
      InitOnce ();
      return m_maxBitRateDLEx.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_maxBitRateDLEx.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventMaxBitRateDLExChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventMaxBitRateDLExChanging (this, new ValueChangeEvent (m_maxBitRateDLEx.Name, oldValue, value));

      m_maxBitRateDLEx.Value = value;

      if (EventMaxBitRateDLExChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventMaxBitRateDLExChanged, this, new ValueChangeEvent (m_maxBitRateDLEx.Name, oldValue, value));

    }
  }

  #endregion

  #region guaranteedBitRateDLEx

  public event ValueChangeHandler EventGuaranteedBitRateDLExChanging;

  public event ValueChangeHandler EventGuaranteedBitRateDLExChanged;

  /// <summary>
  /// Kbps, from 0 to 256000, default 0. The setter does not look at maxBitRateDL or maxBitRateDLEx.
  /// </summary>
  [SerializableProperty]
  [Help ("Guaranteed bit rate for downlink - extended")]
  [DefaultValue ((long) 0)]
  [ValidationMinMax ((long) 0, (long) 256000)]
  [Description (@"
      Guaranteed bit rate for downlink - extended (kbps).
      The Guaranteed bit rate for downlink extended value is ignored if one of the following:
      - Traffic Class is Interactive class or Background class,
      - Maximum bit rate for downlink is set to 0 kbps
    ")]
  public long guaranteedBitRateDLEx
  {
    get
    {
      InitOnce ();
      return m_guaranteedBitRateDLEx.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_guaranteedBitRateDLEx.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventGuaranteedBitRateDLExChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventGuaranteedBitRateDLExChanging (this, new ValueChangeEvent (m_guaranteedBitRateDLEx.Name, oldValue, value));

      m_guaranteedBitRateDLEx.Value = value;

      if (EventGuaranteedBitRateDLExChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventGuaranteedBitRateDLExChanged, this, new ValueChangeEvent (m_guaranteedBitRateDLEx.Name, oldValue, value));

    }
  }

  #endregion

  #region maxBitRateULEx

  public event ValueChangeHandler EventMaxBitRateULExChanging;

  public event ValueChangeHandler EventMaxBitRateULExChanged;

  /// <summary>
  /// Kbps, from 0 to 256000, default 0. It is stored independently of maxBitRateUL.
  /// </summary>
  [SerializableProperty]
  [Help ("Maximum bit rate for uplink - extended")]
  [DefaultValue ((long) 0)]
  [ValidationMinMax ((long) 0, (long) 256000)]
  [Description ("Maximum bit rate for uplink - extended (kbps)")]
  public long maxBitRateULEx
  {
    get
    {
      InitOnce ();
      return m_maxBitRateULEx.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_maxBitRateULEx.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventMaxBitRateULExChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventMaxBitRateULExChanging (this, new ValueChangeEvent (m_maxBitRateULEx.Name, oldValue, value));

      m_maxBitRateULEx.Value = value;

      if (EventMaxBitRateULExChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventMaxBitRateULExChanged, this, new ValueChangeEvent (m_maxBitRateULEx.Name, oldValue, value));

    }
  }

  #endregion

  #region guaranteedBitRateULEx

  public event ValueChangeHandler EventGuaranteedBitRateULExChanging;

  public event ValueChangeHandler EventGuaranteedBitRateULExChanged;

  /// <summary>
  /// Kbps, from 0 to 256000, default 0. Like the other guaranteed rates, it is not checked against
  /// any maximum here.
  /// </summary>
  [SerializableProperty]
  [Help ("Guaranteed bit rate for uplink - extended")]
  [DefaultValue ((long) 0)]
  [ValidationMinMax ((long) 0, (long) 256000)]
  [Description (@"
      Guaranteed bit rate for uplink - extended (kbps).
      The Guaranteed bit rate for uplink extended value is ignored if one of the following:
      - Traffic Class is Interactive class or Background class,
      - Maximum bit rate for uplink is set to 0 kbps
    ")]
  public long guaranteedBitRateULEx
  {
    get
    {
      InitOnce ();
      return m_guaranteedBitRateULEx.Value;
    }
    set
    {
      InitOnce ();

      object oldValue = m_guaranteedBitRateULEx.Value;

      if (Object.Equals (oldValue, value))
        return;

      if (EventGuaranteedBitRateULExChanging != null && !ExecContext.CurrentContext.DisableEvents)
        EventGuaranteedBitRateULExChanging (this, new ValueChangeEvent (m_guaranteedBitRateULEx.Name, oldValue, value));

      m_guaranteedBitRateULEx.Value = value;

      if (EventGuaranteedBitRateULExChanged != null)
        ExecContext.CurrentContext.ProcessEvent(EventGuaranteedBitRateULExChanged, this, new ValueChangeEvent (m_guaranteedBitRateULEx.Name, oldValue, value));

    }
  }

  #endregion

  /// <summary>
  /// Looks up a method by exact fingerprint. Hashtable returns null for an unknown key and the cast
  /// passes null through, so callers get null rather than an exception. A null fingerprint throws
  /// ArgumentNullException.
  /// </summary>
  public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
  {
    return (XRemoteMethod) ms_Methods[i_fingerprint];
  }

  /// <summary>
  /// Instance form of the same lookup. It uses the shared static table, so every instance resolves
  /// fingerprints identically.
  /// </summary>
  public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
  {
    return (XRemoteMethod) ms_Methods[i_fingerprint];
  }

    /// <summary>
    /// Mirrors the numbers in trafficClass's Choices. Values 5 and 6 have no member, and the
    /// property is a long, so converting either way needs a cast.
    /// </summary>
    public enum eTrafficClass
    {
        kSubscribed = 0,
        kConversational = 1,
        kStreaming = 2,
        kInteractive = 3,
        kBackground = 4,
        kReserved = 7
    }

  #endregion

  #region Remote methods

  /// <summary>
  /// Handler registered under the IsPropertyAvailable fingerprint. It holds the object's SyncRoot
  /// lock for the whole call, so the argument read, the abstract call and the response do not
  /// interleave with other holders of that lock. The cast to WriteLockable throws if the target
  /// does not implement it.
  /// </summary>
  private static void Xml_IsPropertyAvailable_1(ServerObjectBase i_object, IRequest i_context)
  {
     using (new Lock(((WriteLockable)i_object).SyncRoot))
     {
       // Argument 0 is read as a string before ReleaseArgs, so any further GetArg calls belong
       // above that release.
       string i_property = (string) i_context.GetArg (typeof (string), 0);
       i_context.ReleaseArgs ();

       // C# requires the abstract method to assign this out parameter before returning, so it is
       // always set when read below.
       bool o_result;
       ((GTPNGQoSv1Skeleton)i_object).IsPropertyAvailable(i_property, out o_result);


       // The response is opened only after the call returns. If IsPropertyAvailable throws, no
       // response is sent from here, and the using block still releases the lock.
       i_context.BeginResponse ();
       i_context.AddRetval(o_result, typeof(bool));

       // Completes and sends the response holding the single bool added by AddRetval.
       i_context.EndAndSendResponse ();
     } // using Lock
  }

  /// <summary>
  /// Same pattern as Xml_IsPropertyAvailable_1, with two string arguments at positions 0 and 1 and
  /// no return value.
  /// </summary>
  private static void Xml_HasPropertyError_2(ServerObjectBase i_object, IRequest i_context)
  {
     using (new Lock(((WriteLockable)i_object).SyncRoot))
     {
       string i_property = (string) i_context.GetArg (typeof (string), 0);
       string i_value = (string) i_context.GetArg (typeof (string), 1);
       i_context.ReleaseArgs ();

       ((GTPNGQoSv1Skeleton)i_object).HasPropertyError(i_property, i_value);


       // The response is begun and ended with no AddRetval, since HasPropertyError returns
       // nothing.
       i_context.BeginResponse ();

       i_context.EndAndSendResponse ();
     } // using Lock
  }


  #endregion
    
  #region Event handling

  /// <summary>
  /// Adds no matching of its own; every event-matching request is decided by the base class.
  /// </summary>
  public override bool EventMatcher(IRequest i_context)
  {
      return base.EventMatcher(i_context);
  }

  #endregion

    /// <summary>
    /// Implemented by a derived class and reached through Xml_IsPropertyAvailable_1 with the object
    /// lock held. Like any out parameter, o_result must be set on every return path.
    /// </summary>
    public abstract void IsPropertyAvailable(string i_property, out bool o_result);
    /// <summary>
    /// Reached through Xml_HasPropertyError_2 with the object lock held. The remote response
    /// carries no value from it.
    /// </summary>
    public abstract void HasPropertyError(string i_property, string i_value);

  #region PackageManager

  /// <summary>
  /// Builds a new ClassInfo on every read. It chains to the base skeleton's class info and
  /// registers the GTPNGQoSv1 type with an empty method list.
  /// </summary>
  public static ClassInfo _classInfo
  {
    get
    {
      // Left empty, so this class adds no entries through defMethods.
      ArrayList defMethods = new ArrayList ();

      return new ClassInfo ((ClassInfo) IxLoadRestObjectSkeleton._classInfo, typeof (GTPNGQoSv1), 1, false, defMethods, "");
    }
  }

  #endregion


}
} // Ixlevik.Valdelin.StackManager
