/*
 * Gives client code typed access to one stored object of global SGSN session settings and to three
 * remote queries about it, each reachable through a transaction context. Instances come from the
 * static _Create methods; the protected constructor runs init, which binds each backing property
 * object to its key string. Every public property accessor calls _Prefetch and then reads or
 * writes that backing object, so values live in the backing objects, not in plain fields. Each
 * remote query builds a Request, queues it on the context, and either returns at once or blocks on
 * a GenericCallback until the result arrives. Schema and metadata are built once per type and
 * shared by all instances.
 */
namespace Ixlevik.Valdelin.StackManager.stubs {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Linq;
  using Ixlevik.RpFramework.Client;
  using Ixlevik.RpFramework.Client.Marshaller;
  using Ixlevik.RpFramework.Metaschema;
  using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;
  
  
  /// <summary>
  /// Settings object whose properties are described by attributes (defaults, ranges, display order,
  /// help text) that the static constructor collects into per-type metadata.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
  [HelpAttribute("Global settings for SGSN")]
  public class GTPNGSGSNSessionData : IpSessionData {
    
    /// <summary>
    /// Each key string must equal the name of the public property that uses it, because init binds
    /// the backing field to this key while the metadata is gathered from the property declarations.
    /// </summary>
    public const string k_tc2TosMap = "tc2TosMap";
    
    public const string k_useMaxRatesForDcp = "useMaxRatesForDcp";
    
    public const string k_setupRateInitial = "setupRateInitial";
    
    public const string k_maxOutstandingRequests = "maxOutstandingRequests";
    
    public const string k_teardownRateInitial = "teardownRateInitial";
    
    public const string k_maxOutstandingReleases = "maxOutstandingReleases";
    
    public const string k_enableDynamicQosCtrl = "enableDynamicQosCtrl";
    
    public const string k_qosUpgradeSupported = "qosUpgradeSupported";
    
    public const string k_advertiseNRSN = "advertiseNRSN";
    
    public const string k_noQosNegotiation = "noQosNegotiation";
    
    public const string k_arpH = "arpH";
    
    public const string k_arpM = "arpM";
    
    public const string k_tsVersion = "tsVersion";
    
    /// <summary>
    /// Built once in the static constructor and returned by _Schema, so all instances share one
    /// schema object.
    /// </summary>
    public static readonly SchemaNode ms_metaSchema;
    
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
    
    protected static bool ms_serverInstantiate = false;
    
    protected static int ms_serverClassVersion = 1;
    
    /// <summary>
    /// The map is built before the schema node because the SchemaNode constructor takes it;
    /// reversing the two lines would pass a null map.
    /// </summary>
    static GTPNGSGSNSessionData() {
      ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGSGSNSessionData));
      ms_metaSchema = new SchemaNode(typeof(GTPNGSGSNSessionData), ms_propertyMetadataMap);
    }
    
    /// <summary>
    /// Asks the context for a new object of this type; the cast throws InvalidCastException if the
    /// context returns another type.
    /// </summary>
    public static GTPNGSGSNSessionData _Create(ITransactionContext i_context) {
      return ((GTPNGSGSNSessionData)(i_context.CreateNewObject(typeof(GTPNGSGSNSessionData))));
    }
    
    /// <summary>
    /// Unlike the overload above, this may return an existing object with the given id rather than
    /// a new one.
    /// </summary>
    public static GTPNGSGSNSessionData _Create(ITransactionContext i_context, System.Guid i_objectId) {
      return ((GTPNGSGSNSessionData)(i_context.CreateOrGetObject(typeof(GTPNGSGSNSessionData), i_objectId)));
    }
    
    /// <summary>
    /// Protected, so code outside the class hierarchy goes through _Create; init must run here so
    /// every backing field exists before any accessor can touch it.
    /// </summary>
    protected GTPNGSGSNSessionData(ITransactionContext i_context, System.Guid i_objectId) : 
        base(i_context, i_objectId) {
      init();
    }
    
    /// <summary>
    /// Backing objects for the public properties; each is created in init with this object as owner
    /// and is read or written through its Value by the matching accessor.
    /// </summary>
    internal GTPNGSGSNSessionData.GTPNGTc2TosEntry_List m_tc2TosMap;

    internal PropertyBool m_useMaxRatesForDcp;

    internal PropertyInt m_setupRateInitial;

    internal PropertyInt m_maxOutstandingRequests;

    internal PropertyInt m_teardownRateInitial;

    internal PropertyInt m_maxOutstandingReleases;

    internal PropertyBool m_enableDynamicQosCtrl;

    internal PropertyBool m_qosUpgradeSupported;

    internal PropertyBool m_advertiseNRSN;

    internal PropertyBool m_noQosNegotiation;

    internal PropertyInt m_arpH;

    internal PropertyInt m_arpM;

    internal PropertyString m_tsVersion;

    /// <summary>
    /// Pairs each backing field with its key constant; a field left out here stays null and its
    /// property accessor would throw NullReferenceException.
    /// </summary>
    private void init() {
      this.m_tc2TosMap = new GTPNGSGSNSessionData.GTPNGTc2TosEntry_List(this, k_tc2TosMap);
      this.m_useMaxRatesForDcp = new PropertyBool(this, k_useMaxRatesForDcp);
      this.m_setupRateInitial = new PropertyInt(this, k_setupRateInitial);
      this.m_maxOutstandingRequests = new PropertyInt(this, k_maxOutstandingRequests);
      this.m_teardownRateInitial = new PropertyInt(this, k_teardownRateInitial);
      this.m_maxOutstandingReleases = new PropertyInt(this, k_maxOutstandingReleases);
      this.m_enableDynamicQosCtrl = new PropertyBool(this, k_enableDynamicQosCtrl);
      this.m_qosUpgradeSupported = new PropertyBool(this, k_qosUpgradeSupported);
      this.m_advertiseNRSN = new PropertyBool(this, k_advertiseNRSN);
      this.m_noQosNegotiation = new PropertyBool(this, k_noQosNegotiation);
      this.m_arpH = new PropertyInt(this, k_arpH);
      this.m_arpM = new PropertyInt(this, k_arpM);
      this.m_tsVersion = new PropertyString(this, k_tsVersion);
    }

    /// <summary>
    /// Has no setter: callers change the map by editing the returned list in place, and the same
    /// list instance is returned on every read.
    /// </summary>
    [DisplayOrderAttribute(0)]
    [SerializableProperty]
    [HelpAttribute("TC to TOS map")]
    public GTPNGSGSNSessionData.GTPNGTc2TosEntry_List tc2TosMap {
      get {
        this._Prefetch();
        return this.m_tc2TosMap;
      }
    }

    [SerializableProperty]
    [HelpAttribute("Use default rates (DCP mode)")]
    [DefaultValueAttribute(true)]
    [DisplayOrderAttribute(1)]
    public bool useMaxRatesForDcp {
      // Like every accessor below, calls _Prefetch before reading or writing the backing object's
      // Value.
      get {
        this._Prefetch();
        return this.m_useMaxRatesForDcp.Value;
      }
      set {
        this._Prefetch();
        this.m_useMaxRatesForDcp.Value = value;
      }
    }

    /// <summary>
    /// Declared default is 100 and allowed range 1 to 144000; the setter itself writes the value
    /// without checking it, the limits are carried as metadata.
    /// </summary>
    [DefaultValueAttribute(100L)]
    [HelpAttribute("Initial setup rate")]
    [Description("\r\n      - The maximum procedure initiation rate, cumulative of multiple procedure" +
        "s. \r\n        The rate of initiation of all procedures, at any given time, shall" +
        " not exceed this value\r\n        \r\n      - Includes the following procedu" +
        "res:\r\n      o   Attach (create session)\r\n      o   Bearer Resource Command fo" +
        "r start\r\n      o   HSS updates\r\n      o   All handover types\r\n    ")]
    [SerializableProperty]
    [ValidationMinMaxAttribute(1, 144000, "Ensure that session setting is at least equal to the number of assigned por" +
        "ts.")]
    [DisplayOrderAttribute(2)]
    public long setupRateInitial {
      get {
        this._Prefetch();
        return this.m_setupRateInitial.Value;
      }
      set {
        this._Prefetch();
        this.m_setupRateInitial.Value = value;
      }
    }

    /// <summary>
    /// Declared default 300, range 1 to 144000; per the description, this caps how many setup
    /// procedures may be in progress at once, while setupRateInitial caps how fast they start.
    /// </summary>
    [SerializableProperty]
    [Description("\r\n      - The maximum amount of \"in progress\" procedures. \r\n        If this limi" +
        "t is reached, no new initiations shall be started, for all procedures cover" +
        "ed. \r\n        Initiation rate will be resumed when the amount of outstanding p" +
        "rocedures to be completed drops below the max outstanding value\r\n\r\n      - " +
        "Includes the following procedures:\r\n         o Attach (create session)\r\n       " +
        "  o Bearer Resource Command for start\r\n         o HSS updates\r\n         o Al" +
        "l handover types\r\n    ")]
    [DefaultValueAttribute(300L)]
    [ValidationMinMaxAttribute(1, 144000, "Ensure that session setting is at least equal to the number of assigned por" +
        "ts.")]
    [DisplayOrderAttribute(3)]
    public long maxOutstandingRequests {
      get {
        this._Prefetch();
        return this.m_maxOutstandingRequests.Value;
      }
      set {
        this._Prefetch();
        this.m_maxOutstandingRequests.Value = value;
      }
    }

    /// <summary>
    /// Counterpart of setupRateInitial for teardown procedures, with the same default of 100 and
    /// range 1 to 144000.
    /// </summary>
    [DefaultValueAttribute(100L)]
    [DisplayOrderAttribute(4)]
    [HelpAttribute("Initial teardown rate")]
    [Description("\r\n      - The maximum procedure initiation rate, cumulative of multiple procedur" +
        "es.\r\n      The rate of initiation of all procedures, at any given time, shall" +
        " not exceed this value\r\n      \r\n      - Includes the following procedures" +
        ":\r\n         o Detach\r\n         o Delete Bearer Command\r\n         o Bearer Resou" +
        "rce Command for stop\r\n    ")]
    [SerializableProperty]
    [ValidationMinMaxAttribute(1, 144000, "Ensure that session setting is at least equal to the number of assigned por" +
        "ts.")]
    public long teardownRateInitial {
      get {
        this._Prefetch();
        return this.m_teardownRateInitial.Value;
      }
      set {
        this._Prefetch();
        this.m_teardownRateInitial.Value = value;
      }
    }

    /// <summary>
    /// Counterpart of maxOutstandingRequests for teardown procedures, default 300, range 1 to
    /// 144000.
    /// </summary>
    [SerializableProperty]
    [ValidationMinMaxAttribute(1, 144000, "Ensure that session setting is at least equal to the number of assigned por" +
        "ts.")]
    [DisplayOrderAttribute(5)]
    [Description("\r\n      - The maximum amount of \"in progress\" procedures.\r\n        If this l" +
        "imit is reached, no new releases shall be started, for all procedures covere" +
        "d.\r\n        Release rate will be resumed when the amount of outstanding proce" +
        "dures to be completed drops below the max outstanding value\r\n\r\n      - Inclu" +
        "des the following procedures:\r\n         o Detach\r\n         o Delete Bearer Comm" +
        "and\r\n         o Bearer Resource Command for stop\r\n\r\n    ")]
    [DefaultValueAttribute(300L)]
    public long maxOutstandingReleases {
      get {
        this._Prefetch();
        return this.m_maxOutstandingReleases.Value;
      }
      set {
        this._Prefetch();
        this.m_maxOutstandingReleases.Value = value;
      }
    }

    /// <summary>
    /// All four Boolean QoS and bearer flags from here on default to false.
    /// </summary>
    [HelpAttribute("Enable Dynamic QoS Enforcement")]
    [DefaultValueAttribute(false)]
    [DisplayOrderAttribute(6)]
    [SerializableProperty]
    public bool enableDynamicQosCtrl {
      get {
        this._Prefetch();
        return this.m_enableDynamicQosCtrl.Value;
      }
      set {
        this._Prefetch();
        this.m_enableDynamicQosCtrl.Value = value;
      }
    }

    [DisplayOrderAttribute(7)]
    [SerializableProperty]
    [DefaultValueAttribute(false)]
    [HelpAttribute("QoS Upgrade Supported")]
    public bool qosUpgradeSupported {
      get {
        this._Prefetch();
        return this.m_qosUpgradeSupported.Value;
      }
      set {
        this._Prefetch();
        this.m_qosUpgradeSupported.Value = value;
      }
    }

    [HelpAttribute("Advertise Network Requested Bearer Control Supported")]
    [SerializableProperty]
    [DefaultValueAttribute(false)]
    [DisplayOrderAttribute(8)]
    public bool advertiseNRSN {
      get {
        this._Prefetch();
        return this.m_advertiseNRSN.Value;
      }
      set {
        this._Prefetch();
        this.m_advertiseNRSN.Value = value;
      }
    }

    [SerializableProperty]
    [DefaultValueAttribute(false)]
    [DisplayOrderAttribute(9)]
    [HelpAttribute("No QoS Negotiation")]
    public bool noQosNegotiation {
      get {
        this._Prefetch();
        return this.m_noQosNegotiation.Value;
      }
      set {
        this._Prefetch();
        this.m_noQosNegotiation.Value = value;
      }
    }

    /// <summary>
    /// Declared range 1 to 14 with default 5; arpM below declares 2 to 14 with default 10.
    /// </summary>
    [Description("ARP Mapping - value for H")]
    [DisplayOrderAttribute(10)]
    [DefaultValueAttribute(5L)]
    [ValidationMinMaxAttribute(1, 14)]
    [SerializableProperty]
    [HelpAttribute("ARP Mapping - value for H")]
    public long arpH {
      get {
        this._Prefetch();
        return this.m_arpH.Value;
      }
      set {
        this._Prefetch();
        this.m_arpH.Value = value;
      }
    }

    /// <summary>
    /// Lower bound here is 2, unlike arpH whose lower bound is 1.
    /// </summary>
    [DisplayOrderAttribute(11)]
    [DefaultValueAttribute(10L)]
    [ValidationMinMaxAttribute(2, 14)]
    [SerializableProperty]
    [HelpAttribute("ARP Mapping - value for M")]
    [Description("ARP Mapping - value for M")]
    public long arpM {
      get {
        this._Prefetch();
        return this.m_arpM.Value;
      }
      set {
        this._Prefetch();
        this.m_arpM.Value = value;
      }
    }

    /// <summary>
    /// Choices are written as triples: a display label, the stored value, then an empty string; the
    /// default must equal one of the stored values, here the second triple's.
    /// </summary>
    [ChoicesAttribute(false, new object[] {
                "R7 DECEMBER 2009", 
                "DECEMBER2009_SPEC", 
                "", 
                "R9 DECEMBER 2010", 
                "DECEMBER2010_SPEC", 
                "", 
                "R9 DECEMBER 2010 (ELSANOR CUSTOMIZED)", 
                "ELSANOR_DECEMBER2010_SPEC", 
                "", 
                "R11 MARCH 2014", 
                "MARCH2014_SPEC", 
                ""})]
    [Description("TS version")]
    [DefaultValueAttribute("DECEMBER2010_SPEC")]
    [SerializableProperty]
    [DisplayOrderAttribute(12)]
    public string tsVersion {
      get {
        this._Prefetch();
        return this.m_tsVersion.Value;
      }
      set {
        this._Prefetch();
        this.m_tsVersion.Value = value;
      }
    }

    /// <summary>
    /// Builds the request named after the operation, attaches the callback, adds o_result as an
    /// output argument and queues it; i_sync marks whether the caller will block on the result.
    /// </summary>
    private void HasStandalonePlugins(bool o_result, ArgumentsCallback i_callBack, bool i_sync) {
      ITransactionContext context = this._Context;
      Request request = new Request(this, "HasStandalonePlugins", i_sync);
      request.Callback = i_callBack;
      request.AddArg(o_result, typeof(bool), eArgumentDirection.kDirOutput);
      context.QueueRequest(request, false);
    }
    
    /// <summary>
    /// Asynchronous form: returns as soon as the request is queued, and the result reaches the
    /// caller only through i_callBack, since o_result is passed by value.
    /// </summary>
    [DisplayOrderAttribute(0)]
    public void HasStandalonePlugins([HelpAttribute("True if the test contains standalone SGSN plugins.")] bool o_result, ArgumentsCallback i_callBack) {
      this.HasStandalonePlugins(o_result, i_callBack, false);
    }
    
    /// <summary>
    /// Synchronous form: uses a GenericCallback as the callback, blocks in WaitOne until it is
    /// signalled, then copies the first result value back through the ref parameter.
    /// </summary>
    [DisplayOrderAttribute(0)]
    public void HasStandalonePlugins([HelpAttribute("True if the test contains standalone SGSN plugins.")] ref bool o_result) {
      GenericCallback genericCallback = new GenericCallback(this._Context);
      this.HasStandalonePlugins(o_result, genericCallback.Callback, true);
      genericCallback.WaitOne();
      o_result = ((bool)(genericCallback[0]));
    }
    
    /// <summary>
    /// Same request pattern as HasStandalonePlugins, under a different operation name.
    /// </summary>
    private void HasIratPlugins(bool o_result, ArgumentsCallback i_callBack, bool i_sync) {
      ITransactionContext context = this._Context;
      Request request = new Request(this, "HasIratPlugins", i_sync);
      request.Callback = i_callBack;
      request.AddArg(o_result, typeof(bool), eArgumentDirection.kDirOutput);
      context.QueueRequest(request, false);
    }
    
    [DisplayOrderAttribute(1)]
    public void HasIratPlugins([HelpAttribute("True if the test contains SGSN plugins in IRAT stacks.")] bool o_result, ArgumentsCallback i_callBack) {
      this.HasIratPlugins(o_result, i_callBack, false);
    }
    
    [DisplayOrderAttribute(1)]
    public void HasIratPlugins([HelpAttribute("True if the test contains SGSN plugins in IRAT stacks.")] ref bool o_result) {
      GenericCallback genericCallback = new GenericCallback(this._Context);
      this.HasIratPlugins(o_result, genericCallback.Callback, true);
      genericCallback.WaitOne();
      o_result = ((bool)(genericCallback[0]));
    }
    
    /// <summary>
    /// The spec string is added as an input argument before the output; the request carries
    /// arguments in the order they are added.
    /// </summary>
    private void IsSpecAvailable(string i_spec, bool o_result, ArgumentsCallback i_callBack, bool i_sync) {
      ITransactionContext context = this._Context;
      Request request = new Request(this, "IsSpecAvailable", i_sync);
      request.Callback = i_callBack;
      request.AddArg(i_spec, typeof(string), eArgumentDirection.kDirInput);
      request.AddArg(o_result, typeof(bool), eArgumentDirection.kDirOutput);
      context.QueueRequest(request, false);
    }
    
    [DisplayOrderAttribute(2)]
    public void IsSpecAvailable(string i_spec, bool o_result, ArgumentsCallback i_callBack) {
      this.IsSpecAvailable(i_spec, o_result, i_callBack, false);
    }
    
    /// <summary>
    /// Blocks until the answer for i_spec arrives, then writes it to o_result.
    /// </summary>
    [DisplayOrderAttribute(2)]
    public void IsSpecAvailable(string i_spec, ref bool o_result) {
      GenericCallback genericCallback = new GenericCallback(this._Context);
      this.IsSpecAvailable(i_spec, o_result, genericCallback.Callback, true);
      genericCallback.WaitOne();
      o_result = ((bool)(genericCallback[0]));
    }
    
    /// <summary>
    /// Returns the shared per-type schema rather than building one per instance.
    /// </summary>
    public override SchemaNode _Schema {
      get {
        return ms_metaSchema;
      }
    }
    
    public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap {
      get {
        return ms_propertyMetadataMap;
      }
    }
    
    /// <summary>
    /// List collection class for the GTPNGTc2TosEntry sub-node.
    /// </summary>
    public class GTPNGTc2TosEntry_List : PropertySubNodeList {
      
      /// <summary>
      /// Passes the element type to the base list so it knows what kind of sub-node it holds.
      /// </summary>
      public GTPNGTc2TosEntry_List(ClientObjectBase i_container, string i_name) : 
          base(i_container, i_name, typeof(GTPNGTc2TosEntry)) {
      }
      
      /// <summary>
      /// Typed view over the base indexer; the get cast throws InvalidCastException if an element
      /// of another type was stored.
      /// </summary>
      public GTPNGTc2TosEntry this[int i_index] {
        get {
          return ((GTPNGTc2TosEntry)(base[i_index]));
        }
        set {
          base[i_index] = value;
        }
      }
      
      /// <summary>
      /// Passes the element type so the base builds an array of GTPNGTc2TosEntry, which makes the
      /// outer cast valid.
      /// </summary>
      public GTPNGTc2TosEntry[] ToArray() {
        return ((GTPNGTc2TosEntry[])(base.ToArray(typeof(GTPNGTc2TosEntry))));
      }
      
      public void Insert(int i_index, GTPNGTc2TosEntry i_value) {
        base.Insert(i_index, i_value);
      }
      
      /// <summary>
      /// Cast is lazy, so the conversion to ClientObjectBase happens as the base enumerates the
      /// values.
      /// </summary>
      public void AddRange(IEnumerable<GTPNGTc2TosEntry> i_values) {
        base.AddRange(i_values.Cast<ClientObjectBase>());
      }
      
      public int Add(GTPNGTc2TosEntry i_value) {
        return base.Add(i_value);
      }
      
      public bool Contains(GTPNGTc2TosEntry i_value) {
        return base.Contains(i_value);
      }
      
      public int IndexOf(GTPNGTc2TosEntry i_value) {
        return base.IndexOf(i_value);
      }
      
      public void Remove(GTPNGTc2TosEntry i_value) {
        base.Remove(i_value);
      }

      /// <summary>
      /// Same result as the indexer get.
      /// </summary>
      public GTPNGTc2TosEntry Get(int i_index) {
        return this[i_index];
      }

    }
  }
}
