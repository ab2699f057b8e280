/*
 * Defines the configurable settings of a UE range that sits under a GTPNG range: parent links,
 * count and increment, segment size, subscriber and equipment identity strings, and mobility
 * timing. Each setting is held in a framework property object that the constructor creates and
 * Dispose releases. Every getter and setter calls InitOnce first. A setter returns early on an
 * equal value; otherwise it raises a Changing event directly, stores the value, then passes a
 * Changed event to the current execution context. A static constructor builds the method table,
 * metadata map and schema once, and all instances share them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.ChassisManager.Server;
namespace Ixlevik.Valdelin.StackManager
{
	public abstract class GTPNGUERangeSkeleton : GTPNGRange
	{
		/// <summary>
		/// One schema shared by all instances. It is built from the GTPNGUERange type and the
		/// metadata map, so the map must be assigned before this field.
		/// </summary>
		public readonly static SchemaNode ms_metaSchema;
		public readonly static ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
		/// <summary>
		/// The null initializer is replaced in the static constructor. Afterwards this holds remote
		/// methods keyed by fingerprint string.
		/// </summary>
		protected readonly static Hashtable ms_Methods = null;
		static GTPNGUERangeSkeleton()
		{
			// Hashtable.Clone makes a shallow copy. Keys added or removed here do not change the
			// base skeleton's table, but both tables share the same method objects. Reading the
			// base static field also forces the base class's static initialization to run first.
			ms_Methods = (Hashtable) GTPNGRangeSkeleton.ms_Methods.Clone();
			// Metadata is gathered against the skeleton type rather than GTPNGUERange. The same
			// dictionary is handed back by _MetadataMap.
			ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGUERangeSkeleton));
			// This must stay after the metadata line, because the schema takes the map as an
			// argument.
			ms_metaSchema = new SchemaNode(typeof(GTPNGUERange), ms_propertyMetadataMap);
		}
		/// <summary>
		/// Creates one backing object per property, each owned by this instance. The name string
		/// becomes the Name reported in every ValueChangeEvent for that property. A new property
		/// needs a field, a line here and a matching Dispose call.
		/// </summary>
		public GTPNGUERangeSkeleton() : base()
		{
			m_parentSgsnRange = new PropertyObject(this, "parentSgsnRange");
			m_parentRange = new PropertyObject(this, "parentRange");
			m_ipType = new PropertyString(this, "ipType");
			m_count = new PropertyInt(this, "count");
			m_incrementBy = new PropertyInt(this, "incrementBy");
			m_mss = new PropertyInt(this, "mss");
			m_imsi = new PropertyString(this, "imsi");
			m_imei = new PropertyString(this, "imei");
			m_sv = new PropertyString(this, "sv");
			m_enableSV = new PropertyBool(this, "enableSV");
			m_msisdn = new PropertyString(this, "msisdn");
			m_enableMobility = new PropertyBool(this, "enableMobility");
			// The list type is both the backing object and the value the public property returns.
			m_mobilityPathList = new MAIGTPNGUEMobilityPathEntryList(this, "mobilityPathList");
			m_mobilityInterval = new PropertyInt(this, "mobilityInterval");
			m_maxIntervalVariation = new PropertyInt(this, "maxIntervalVariation");
			m_startDelay = new PropertyInt(this, "startDelay");
			m_maxDelayVariation = new PropertyInt(this, "maxDelayVariation");
		}
		/// <summary>
		/// Backing objects are released only on an explicit dispose, not when finalizing. The
		/// finally block makes sure base.Dispose runs even if one of these calls throws, although
		/// any objects after the one that threw are left undisposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing) {
					m_parentSgsnRange.Dispose();
					m_parentRange.Dispose();
					m_ipType.Dispose();
					m_count.Dispose();
					m_incrementBy.Dispose();
					m_mss.Dispose();
					m_imsi.Dispose();
					m_imei.Dispose();
					m_sv.Dispose();
					m_enableSV.Dispose();
					m_msisdn.Dispose();
					m_enableMobility.Dispose();
					m_mobilityPathList.Dispose();
					m_mobilityInterval.Dispose();
					m_maxIntervalVariation.Dispose();
					m_startDelay.Dispose();
					m_maxDelayVariation.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		/// <summary>
		/// Returns the static schema, so changing it affects every instance.
		/// </summary>
		public override SchemaNode schema {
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
		/// Changing handlers run synchronously before the new value is stored, while the old value
		/// is still readable. Changed handlers are passed to ExecContext.ProcessEvent after the
		/// store.
		/// </summary>
		public event ValueChangeHandler EventParentSgsnRangeChanging;
		public event ValueChangeHandler EventParentSgsnRangeChanged;
		protected PropertyObject m_parentSgsnRange;
		[HelpAttribute("Parent SGSN range")]
		[SerializableProperty]
		[PolymorphicAttribute]
		public GTPNGSGSNRange parentSgsnRange
		{
			get {
				// InitOnce runs before every read and every write, so no backing value is used
				// before the instance has initialized.
				base.InitOnce();
				return (GTPNGSGSNRange)m_parentSgsnRange.Value;
			}
			set {
				base.InitOnce();
				object _oldValue = m_parentSgsnRange.Value;
				// object.Equals copes with null on either side. Setting null over null, or the
				// same reference again, returns with no event raised.
				if (object.Equals(_oldValue, value))
					return;
				// The DisableEvents check applies only to the Changing event. The Changed handler
				// is passed to ProcessEvent whenever any handler is attached.
				if (this.EventParentSgsnRangeChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventParentSgsnRangeChanging(this, new ValueChangeEvent(m_parentSgsnRange.Name, _oldValue, value));
				m_parentSgsnRange.Value = value;
				if (this.EventParentSgsnRangeChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventParentSgsnRangeChanged, this, new ValueChangeEvent(m_parentSgsnRange.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventParentRangeChanging;
		public event ValueChangeHandler EventParentRangeChanged;
		protected PropertyObject m_parentRange;
		[SerializableProperty]
		[PolymorphicAttribute]
		[HelpAttribute("Parent RNC range")]
		public GTPNGRange parentRange
		{
			get {
				base.InitOnce();
				// A null stored value comes back as null. A stored object that is not a GTPNGRange
				// makes the cast throw InvalidCastException.
				return (GTPNGRange)m_parentRange.Value;
			}
			set {
				base.InitOnce();
				object _oldValue = m_parentRange.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventParentRangeChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventParentRangeChanging(this, new ValueChangeEvent(m_parentRange.Name, _oldValue, value));
				m_parentRange.Value = value;
				if (this.EventParentRangeChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventParentRangeChanged, this, new ValueChangeEvent(m_parentRange.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventIpTypeChanging;
		public event ValueChangeHandler EventIpTypeChanged;
		protected PropertyString m_ipType;
		/// <summary>
		/// Defaults to the text IPv4. The setter accepts any string, including null.
		/// </summary>
		[DefaultValueAttribute("IPv4")]
		[HelpAttribute("Used by ZalraRix to determine IP type.")]
		[SerializableProperty]
		public string ipType
		{
			get {
				base.InitOnce();
				return m_ipType.Value;
			}
			set {
				base.InitOnce();
				string _oldValue = m_ipType.Value;
				// For strings, object.Equals compares text, so assigning an equal but separate
				// string instance raises no events.
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventIpTypeChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventIpTypeChanging(this, new ValueChangeEvent(m_ipType.Name, _oldValue, value));
				m_ipType.Value = value;
				if (this.EventIpTypeChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventIpTypeChanged, this, new ValueChangeEvent(m_ipType.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventCountChanging;
		public event ValueChangeHandler EventCountChanged;
		protected PropertyInt m_count;
		/// <summary>
		/// The allowed range of 1 to Int64.MaxValue is declared by attribute only. This setter does
		/// no range check, so 0 is stored if assigned directly.
		/// </summary>
		[HelpAttribute("UE Count")]
		[SerializableProperty]
		[DefaultValueAttribute(1L)]
		[ValidationMinMaxAttribute(1L, 9223372036854775807L, null)]
		public System.Int64 count
		{
			get {
				base.InitOnce();
				return m_count.Value;
			}
			set {
				base.InitOnce();
				System.Int64 _oldValue = m_count.Value;
				// Both longs are boxed for object.Equals, which compares values. For example,
				// assigning 5 when 5 is already stored returns early.
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventCountChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventCountChanging(this, new ValueChangeEvent(m_count.Name, _oldValue, value));
				m_count.Value = value;
				if (this.EventCountChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventCountChanged, this, new ValueChangeEvent(m_count.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventIncrementByChanging;
		public event ValueChangeHandler EventIncrementByChanged;
		protected PropertyInt m_incrementBy;
		/// <summary>
		/// Same declared range and default as count. The setter stores any long.
		/// </summary>
		[ValidationMinMaxAttribute(1L, 9223372036854775807L, null)]
		[SerializableProperty]
		[DefaultValueAttribute(1L)]
		[HelpAttribute("Increment by this amount")]
		public System.Int64 incrementBy
		{
			get {
				base.InitOnce();
				return m_incrementBy.Value;
			}
			set {
				base.InitOnce();
				System.Int64 _oldValue = m_incrementBy.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventIncrementByChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventIncrementByChanging(this, new ValueChangeEvent(m_incrementBy.Name, _oldValue, value));
				m_incrementBy.Value = value;
				if (this.EventIncrementByChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventIncrementByChanged, this, new ValueChangeEvent(m_incrementBy.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventMssChanging;
		public event ValueChangeHandler EventMssChanged;
		protected PropertyInt m_mss;
		/// <summary>
		/// The help text's figures: 1500 minus 76 bytes of headers gives the default of 1424, and
		/// 9500 minus 76 gives 9424 for jumbo frames. The declared range is 0 to 65495, and the
		/// setter does not enforce it.
		/// </summary>
		[DefaultValueAttribute(1424L)]
		[HelpAttribute("The Maximum Segment Size (Bytes), defines the maximum length of the data. TCP over GTPU MSS = MTU - TCP header size - IP header size - GTP header size - UDP header size - IP header size. Theoretically, this value can be as large as 65495, but such a large value is never used. For traditional Ethernet the maximum value for MSS is 1424 = 1500-76. With Jumbo Frame support, the maximum value is 9424 = 9500-76. This is the MSS advertised in the TCP Syn + ACK package and the uplink TCP traffic is the one that should respect this MSS.")]
		[ValidationMinMaxAttribute(0L, 65495L, null)]
		[SerializableProperty]
		public System.Int64 mss
		{
			get {
				base.InitOnce();
				return m_mss.Value;
			}
			set {
				base.InitOnce();
				System.Int64 _oldValue = m_mss.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventMssChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventMssChanging(this, new ValueChangeEvent(m_mss.Name, _oldValue, value));
				m_mss.Value = value;
				if (this.EventMssChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventMssChanged, this, new ValueChangeEvent(m_mss.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventImsiChanging;
		public event ValueChangeHandler EventImsiChanged;
		protected PropertyString m_imsi;
		/// <summary>
		/// The default is the first IMSI. It is kept as a string, so any leading zeros are
		/// preserved.
		/// </summary>
		[SerializableProperty]
		[System.ComponentModel.DescriptionAttribute("The first International Mobile Subscriber Identifier that will be accepted.")]
		[DefaultValueAttribute("226041000000001")]
		[HelpAttribute("IMSI")]
		public string imsi
		{
			get {
				base.InitOnce();
				return m_imsi.Value;
			}
			set {
				base.InitOnce();
				string _oldValue = m_imsi.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventImsiChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventImsiChanging(this, new ValueChangeEvent(m_imsi.Name, _oldValue, value));
				m_imsi.Value = value;
				if (this.EventImsiChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventImsiChanged, this, new ValueChangeEvent(m_imsi.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventImeiChanging;
		public event ValueChangeHandler EventImeiChanged;
		protected PropertyString m_imei;
		/// <summary>
		/// The declared range of 1 to 14 belongs to a string property, and no length check happens
		/// in this setter. The fifteenth Luhn digit described in the text is not computed here.
		/// </summary>
		[DefaultValueAttribute("99990000000001")]
		[System.ComponentModel.DescriptionAttribute(@"
      International Mobile Equipment Identity.
      The IMEI is 15 digits long but only 14 should be entered in this field as the last one is calculated using the Luhn algorithm.
    ")]
		[SerializableProperty]
		[ValidationMinMaxAttribute(1L, 14L, null)]
		[HelpAttribute("IMEI")]
		public string imei
		{
			get {
				base.InitOnce();
				return m_imei.Value;
			}
			set {
				base.InitOnce();
				string _oldValue = m_imei.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventImeiChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventImeiChanging(this, new ValueChangeEvent(m_imei.Name, _oldValue, value));
				m_imei.Value = value;
				if (this.EventImeiChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventImeiChanged, this, new ValueChangeEvent(m_imei.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventSvChanging;
		public event ValueChangeHandler EventSvChanged;
		protected PropertyString m_sv;
		/// <summary>
		/// Declared as exactly two characters, with a default of 11. Whether it is used depends on
		/// enableSV, per the help text.
		/// </summary>
		[SerializableProperty]
		[DefaultValueAttribute("11")]
		[ValidationMinMaxAttribute(2L, 2L, null)]
		[System.ComponentModel.DescriptionAttribute(@"
      The software version number to be appended to the IMEI in order to generate IMEISV.
    ")]
		[HelpAttribute("SV")]
		public string sv
		{
			get {
				base.InitOnce();
				return m_sv.Value;
			}
			set {
				base.InitOnce();
				string _oldValue = m_sv.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventSvChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventSvChanging(this, new ValueChangeEvent(m_sv.Name, _oldValue, value));
				m_sv.Value = value;
				if (this.EventSvChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventSvChanged, this, new ValueChangeEvent(m_sv.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventEnableSVChanging;
		public event ValueChangeHandler EventEnableSVChanged;
		protected PropertyBool m_enableSV;
		/// <summary>
		/// When true, the help text says sv is used to generate the IMEISV. Defaults to false.
		/// </summary>
		[DefaultValueAttribute(false)]
		[SerializableProperty]
		[HelpAttribute("Use Software Version to generate IMEISV.")]
		public bool enableSV
		{
			get {
				base.InitOnce();
				return m_enableSV.Value;
			}
			set {
				base.InitOnce();
				bool _oldValue = m_enableSV.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventEnableSVChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventEnableSVChanging(this, new ValueChangeEvent(m_enableSV.Name, _oldValue, value));
				m_enableSV.Value = value;
				if (this.EventEnableSVChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventEnableSVChanged, this, new ValueChangeEvent(m_enableSV.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventMsisdnChanging;
		public event ValueChangeHandler EventMsisdnChanged;
		protected PropertyString m_msisdn;
		/// <summary>
		/// Start value held as a string, default 40700000001. No format check is made in this
		/// setter.
		/// </summary>
		[HelpAttribute("MSISDN")]
		[SerializableProperty]
		[System.ComponentModel.DescriptionAttribute(@"
      Start value for Mobile Subscriber ISDN (Integrated Services Digital Network) Number.
    ")]
		[DefaultValueAttribute("40700000001")]
		public string msisdn
		{
			get {
				base.InitOnce();
				return m_msisdn.Value;
			}
			set {
				base.InitOnce();
				string _oldValue = m_msisdn.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventMsisdnChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventMsisdnChanging(this, new ValueChangeEvent(m_msisdn.Name, _oldValue, value));
				m_msisdn.Value = value;
				if (this.EventMsisdnChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventMsisdnChanged, this, new ValueChangeEvent(m_msisdn.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventEnableMobilityChanging;
		public event ValueChangeHandler EventEnableMobilityChanged;
		protected PropertyBool m_enableMobility;
		/// <summary>
		/// Defaults to false. Changing it goes through the same equality check and event sequence
		/// as the other properties.
		/// </summary>
		[SerializableProperty]
		[DefaultValueAttribute(false)]
		[HelpAttribute("Perform a mobility test")]
		public bool enableMobility
		{
			get {
				base.InitOnce();
				return m_enableMobility.Value;
			}
			set {
				base.InitOnce();
				bool _oldValue = m_enableMobility.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventEnableMobilityChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventEnableMobilityChanging(this, new ValueChangeEvent(m_enableMobility.Name, _oldValue, value));
				m_enableMobility.Value = value;
				if (this.EventEnableMobilityChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventEnableMobilityChanged, this, new ValueChangeEvent(m_enableMobility.Name, _oldValue, value));
			}
		}
		/// <summary>
		/// This property has no setter and no change events. The list object stays the same for the
		/// instance's lifetime, and its contents change only through the list's own methods.
		/// </summary>
		protected MAIGTPNGUEMobilityPathEntryList m_mobilityPathList;
		[SerializableProperty]
		public MAIGTPNGUEMobilityPathEntryList mobilityPathList
		{
			get {
				base.InitOnce();
				// Value returns the list itself, so callers get the live backing list rather than
				// a copy.
				return m_mobilityPathList.Value;
			}
		}
		public event ValueChangeHandler EventMobilityIntervalChanging;
		public event ValueChangeHandler EventMobilityIntervalChanged;
		protected PropertyInt m_mobilityInterval;
		/// <summary>
		/// Measured in seconds, with a minimum of 1 and a default of 60. The help text describes it
		/// as a full round trip back to the starting node.
		/// </summary>
		[DefaultValueAttribute(60L)]
		[ValidationMinMaxAttribute(1L, 9223372036854775807L, null)]
		[HelpAttribute("The total time (seconds) it will take the mobile to return to the starting node.")]
		[SerializableProperty]
		public System.Int64 mobilityInterval
		{
			get {
				base.InitOnce();
				return m_mobilityInterval.Value;
			}
			set {
				base.InitOnce();
				System.Int64 _oldValue = m_mobilityInterval.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventMobilityIntervalChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventMobilityIntervalChanging(this, new ValueChangeEvent(m_mobilityInterval.Name, _oldValue, value));
				m_mobilityInterval.Value = value;
				if (this.EventMobilityIntervalChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventMobilityIntervalChanged, this, new ValueChangeEvent(m_mobilityInterval.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventMaxIntervalVariationChanging;
		public event ValueChangeHandler EventMaxIntervalVariationChanged;
		protected PropertyInt m_maxIntervalVariation;
		/// <summary>
		/// No default is declared. The declared range is 0 to 50 percent. Per the help text, an
		/// interval of 60 with a variation of 10 would fall between 54 and 66 seconds. The
		/// randomizing is not done here.
		/// </summary>
		[ValidationMinMaxAttribute(0L, 50L, null)]
		[SerializableProperty]
		[HelpAttribute("Randomize \"Mobility interval\" by max +/- X%")]
		public System.Int64 maxIntervalVariation
		{
			get {
				base.InitOnce();
				return m_maxIntervalVariation.Value;
			}
			set {
				base.InitOnce();
				System.Int64 _oldValue = m_maxIntervalVariation.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventMaxIntervalVariationChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventMaxIntervalVariationChanging(this, new ValueChangeEvent(m_maxIntervalVariation.Name, _oldValue, value));
				m_maxIntervalVariation.Value = value;
				if (this.EventMaxIntervalVariationChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventMaxIntervalVariationChanged, this, new ValueChangeEvent(m_maxIntervalVariation.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventStartDelayChanging;
		public event ValueChangeHandler EventStartDelayChanged;
		protected PropertyInt m_startDelay;
		/// <summary>
		/// Measured in seconds, with a minimum of 0 and no declared default. Per the help text, it
		/// is the delay before UEs start to move.
		/// </summary>
		[HelpAttribute("How many seconds to wait before starting to move the UEs.")]
		[SerializableProperty]
		[ValidationMinMaxAttribute(0L, 9223372036854775807L, null)]
		public System.Int64 startDelay
		{
			get {
				base.InitOnce();
				return m_startDelay.Value;
			}
			set {
				base.InitOnce();
				System.Int64 _oldValue = m_startDelay.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventStartDelayChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventStartDelayChanging(this, new ValueChangeEvent(m_startDelay.Name, _oldValue, value));
				m_startDelay.Value = value;
				if (this.EventStartDelayChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventStartDelayChanged, this, new ValueChangeEvent(m_startDelay.Name, _oldValue, value));
			}
		}
		public event ValueChangeHandler EventMaxDelayVariationChanging;
		public event ValueChangeHandler EventMaxDelayVariationChanged;
		protected PropertyInt m_maxDelayVariation;
		/// <summary>
		/// Declared as 0 to 50 percent, applied to startDelay per the help text. For example, a
		/// 20-second delay with a variation of 25 spans 15 to 25 seconds.
		/// </summary>
		[ValidationMinMaxAttribute(0L, 50L, null)]
		[SerializableProperty]
		[HelpAttribute("Randomize \"Start delay\" by max +/- X%.")]
		public System.Int64 maxDelayVariation
		{
			get {
				base.InitOnce();
				return m_maxDelayVariation.Value;
			}
			set {
				base.InitOnce();
				System.Int64 _oldValue = m_maxDelayVariation.Value;
				if (object.Equals(_oldValue, value))
					return;
				if (this.EventMaxDelayVariationChanging != null && !ExecContext.CurrentContext.DisableEvents)
					this.EventMaxDelayVariationChanging(this, new ValueChangeEvent(m_maxDelayVariation.Name, _oldValue, value));
				m_maxDelayVariation.Value = value;
				if (this.EventMaxDelayVariationChanged != null)
					ExecContext.CurrentContext.ProcessEvent(this.EventMaxDelayVariationChanged, this, new ValueChangeEvent(m_maxDelayVariation.Name, _oldValue, value));
			}
		}
		/// <summary>
		/// Looks up the shared table without an instance. A fingerprint that is missing returns
		/// null, because the Hashtable indexer yields null for an absent key.
		/// </summary>
		public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
		{
			return (XRemoteMethod) ms_Methods[i_fingerprint];
		}
		/// <summary>
		/// The instance form reads the same static table, so both forms give the same result for
		/// the same fingerprint.
		/// </summary>
		public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
		{
			return (XRemoteMethod) ms_Methods[i_fingerprint];
		}
		/// <summary>
		/// Adds no matching of its own and defers entirely to the base class.
		/// </summary>
		public override bool EventMatcher(IRequest i_context)
		{
			return base.EventMatcher(i_context);
		}
		/// <summary>
		/// Builds a new ClassInfo on every read. It is chained to the base skeleton's class info,
		/// has an empty dependency list, and targets GTPNGUERange.
		/// </summary>
		public static Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo
		{
			get {
				ArrayList _classDependencies = new ArrayList();
				return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo(GTPNGRangeSkeleton._classInfo, typeof(GTPNGUERange), 1, false, _classDependencies, "");
			}
		}
		/// <summary>
		/// A property-backed list whose element type, GTPNGUEMobilityPathEntry, is passed to the
		/// base. It wraps the base members so callers get typed arguments and results.
		/// </summary>
		public class MAIGTPNGUEMobilityPathEntryList : PropertyObjectList
		{
			/// <summary>
			/// Internal, so only code in this assembly creates it. Here, that is the skeleton
			/// constructor with the name mobilityPathList.
			/// </summary>
			internal MAIGTPNGUEMobilityPathEntryList(ServerObjectBase parent, string name) : base(parent, name, typeof(GTPNGUEMobilityPathEntry))
			{
			}
			public virtual MAIGTPNGUEMobilityPathEntryList Value {
				get {
					return this;
				}
			}
			/// <summary>
			/// Hides the base indexer. A read casts the stored element, so an element of another
			/// type throws InvalidCastException.
			/// </summary>
			public new GTPNGUEMobilityPathEntry this[int i_index] {
				get {
					return (GTPNGUEMobilityPathEntry)base[i_index];
				}
				set {
					base[i_index] = value;
				}
			}
			public void Insert(int i_index, GTPNGUEMobilityPathEntry i_value)
			{
				base.Insert(i_index, i_value);
			}
			/// <summary>
			/// Hides the base Add so that only typed entries are accepted through this reference.
			/// It returns the index the base reports.
			/// </summary>
			public new int Add(GTPNGUEMobilityPathEntry i_value)
			{
				return base.Add(i_value);
			}
			/// <summary>
			/// Takes a typed argument and forwards it to the base membership check.
			/// </summary>
			public bool Contains(GTPNGUEMobilityPathEntry i_value)
			{
				return base.Contains(i_value);
			}
			/// <summary>
			/// Returns whatever index the base list reports for the entry.
			/// </summary>
			public int IndexOf(GTPNGUEMobilityPathEntry i_value)
			{
				return base.IndexOf(i_value);
			}
			/// <summary>
			/// Forwards the typed entry to the base Remove.
			/// </summary>
			public void Remove(GTPNGUEMobilityPathEntry i_value)
			{
				base.Remove(i_value);
			}
		}
	}
}
