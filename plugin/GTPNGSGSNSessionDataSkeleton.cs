using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Ixlevik.Chassis;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.IO;
using Ixlevik.RpFramework.Server.Core.objectMgr;
using Ixlevik.RpFramework.Server.Core.OnionFsm;
using Ixlevik.RpFramework.Server.Core.Perf;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.RpFramework.Server.Core.RequestParser;
using Ixlevik.RpFramework.Server.Core.RequestParser.XmlIo;
using Ixlevik.RpFramework.Server.Core.ResultManager;
using Ixlevik.RpFramework.Server.Core.RestfulApiManager;
using Ixlevik.RpFramework.Server.Core.StateSerializer;
using Ixlevik.RpFramework.Server.Core.StateSerializer.Binary;
using Ixlevik.RpFramework.Server.Core.threads;
using Ixlevik.RpFramework.Server.Core.tree;
using Ixlevik.RpFramework.Server.Core.woTemplates;
using Ixlevik.RpFramework.Server.Core.ResultManager.RestfulApiResultManager;
using Ixlevik.RpFramework.Server.Core.xmlRpc;
using Ixlevik.RpFramework.Server.Core.StateSerializer.Json;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Metaschema.bool_;
using Ixlevik.RpFramework.Metaschema.int_;
using Ixlevik.RpFramework.Metaschema.string_;
using Ixlevik.Valdelin.ChassisManager.Server;
using Ixlevik.Valdelin.StackManager.EmulationTypeResources;
using Ixlevik.Valdelin.StackManager.EmulationTypeResources;
using Ixlevik.Valdelin.ChassisManager.Server;
using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;


namespace Ixlevik.Valdelin.StackManager
{
		public abstract class GTPNGSGSNSessionDataSkeleton : IpSessionData
		{
			public static readonly SchemaNode ms_metaSchema = null;
			public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
			protected static readonly Hashtable ms_Methods = null;
			
			public GTPNGSGSNSessionDataSkeleton()
			{
				// Each name string must equal the public property name. The setters report the
				// same names in ValueChangeEvent, and serialization and metadata are keyed by
				// property name.
				m_tc2TosMap = new MAIGTPNGTc2TosEntryList(this, "tc2TosMap");
				m_useMaxRatesForDcp = new PropertyBool(this, "useMaxRatesForDcp");
				m_setupRateInitial = new PropertyInt(this, "setupRateInitial");
				m_maxOutstandingRequests = new PropertyInt(this, "maxOutstandingRequests");
				m_teardownRateInitial = new PropertyInt(this, "teardownRateInitial");
				m_maxOutstandingReleases = new PropertyInt(this, "maxOutstandingReleases");
				m_enableDynamicQosCtrl = new PropertyBool(this, "enableDynamicQosCtrl");
				m_qosUpgradeSupported = new PropertyBool(this, "qosUpgradeSupported");
				m_advertiseNRSN = new PropertyBool(this, "advertiseNRSN");
				m_noQosNegotiation = new PropertyBool(this, "noQosNegotiation");
				m_arpH = new PropertyInt(this, "arpH");
				m_arpM = new PropertyInt(this, "arpM");
				m_tsVersion = new PropertyString(this, "tsVersion");
			}

			protected override void Dispose(bool disposing)
			{
				try
				{
					// Child properties are disposed only on an explicit dispose, never from
					// finalisation.
					if (disposing)
					{
						// Disposal order follows the constructor's creation order. Any new
						// property must be added both here and in the constructor.
						m_tc2TosMap.Dispose();
						m_useMaxRatesForDcp.Dispose();
						m_setupRateInitial.Dispose();
						m_maxOutstandingRequests.Dispose();
						m_teardownRateInitial.Dispose();
						m_maxOutstandingReleases.Dispose();
						m_enableDynamicQosCtrl.Dispose();
						m_qosUpgradeSupported.Dispose();
						m_advertiseNRSN.Dispose();
						m_noQosNegotiation.Dispose();
						m_arpH.Dispose();
						m_arpM.Dispose();
						m_tsVersion.Dispose();
					}
				}
				finally
				{
					// Runs in finally so base cleanup still happens if disposing a child property
					// throws.
					base.Dispose(disposing);
				}
			}
			public override SchemaNode schema { get { return ms_metaSchema; } }
			public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { get { return ms_propertyMetadataMap; } }
			[SerializableProperty()]/// <summary>
/// TC to TOS map
/// </summary>
[HelpAttribute("TC to TOS map")]public MAIGTPNGTc2TosEntryList tc2TosMap { get { InitOnce(); return m_tc2TosMap.Value; } }

/// <summary>
/// Use default rates (DCP mode)
/// </summary>
[HelpAttribute("Use default rates (DCP mode)")][SerializableProperty()][DefaultValue(true)]public bool useMaxRatesForDcp { get { InitOnce(); return m_useMaxRatesForDcp.Value; } set { InitOnce(); var __oldValue = m_useMaxRatesForDcp.Value; if (object.Equals(__oldValue, value)) return; if (EventUseMaxRatesForDcpChanging != null && !ExecContext.CurrentContext.DisableEvents) EventUseMaxRatesForDcpChanging(this, new ValueChangeEvent("useMaxRatesForDcp", __oldValue, value)); m_useMaxRatesForDcp.Value = value; if (EventUseMaxRatesForDcpChanged != null) ExecContext.CurrentContext.ProcessEvent(EventUseMaxRatesForDcpChanged, this, new ValueChangeEvent("useMaxRatesForDcp", __oldValue, value)); } }

/// <summary>
/// Valid range is 1 to 144000, default 100. With the default, setups start at no more than 100 per
/// rate unit across all the listed procedures combined.
/// </summary>
[HelpAttribute("Initial setup rate")][SerializableProperty()][DefaultValue(100L)][ValidationMinMax(1L, 144000L)]///<summary>
///
///      - The maximum procedure initiation rate, cumulative of multiple procedures. 
///        The rate of initiation of all procedures, at any given time, shall not exceed this value
///        
///      - Includes the following procedures:
///      o   Attach (create session)
///      o   Bearer Resource Command for start
///      o   HSS updates
///      o   All handover types
///    
///</summary>
[Description(@"
      - The maximum procedure initiation rate, cumulative of multiple procedures. 
        The rate of initiation of all procedures, at any given time, shall not exceed this value
        
      - Includes the following procedures:
      o   Attach (create session)
      o   Bearer Resource Command for start
      o   HSS updates
      o   All handover types
    ")]public long setupRateInitial { get { InitOnce(); return m_setupRateInitial.Value; } set { InitOnce(); var __oldValue = m_setupRateInitial.Value; if (object.Equals(__oldValue, value)) return; if (EventSetupRateInitialChanging != null && !ExecContext.CurrentContext.DisableEvents) EventSetupRateInitialChanging(this, new ValueChangeEvent("setupRateInitial", __oldValue, value)); m_setupRateInitial.Value = value; if (EventSetupRateInitialChanged != null) ExecContext.CurrentContext.ProcessEvent(EventSetupRateInitialChanged, this, new ValueChangeEvent("setupRateInitial", __oldValue, value)); } }

///<summary>
///
///      - The maximum amount of "in progress" procedures. 
///        If this limit is reached, no new initiations shall be started, for all procedures covered. 
///        Initiation rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value
///
///      - Includes the following procedures:
///         o Attach (create session)
///         o Bearer Resource Command for start
///         o HSS updates
///         o All handover types
///    
///</summary>
[Description(@"
      - The maximum amount of ""in progress"" procedures. 
        If this limit is reached, no new initiations shall be started, for all procedures covered. 
        Initiation rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value

      - Includes the following procedures:
         o Attach (create session)
         o Bearer Resource Command for start
         o HSS updates
         o All handover types
    ")][DefaultValue(300L)][HelpAttribute("\r\n    ")][SerializableProperty()][ValidationMinMax(1L, 144000L)]public long maxOutstandingRequests { get { InitOnce(); return m_maxOutstandingRequests.Value; } set { InitOnce(); var __oldValue = m_maxOutstandingRequests.Value; if (object.Equals(__oldValue, value)) return; if (EventMaxOutstandingRequestsChanging != null && !ExecContext.CurrentContext.DisableEvents) EventMaxOutstandingRequestsChanging(this, new ValueChangeEvent("maxOutstandingRequests", __oldValue, value)); m_maxOutstandingRequests.Value = value; if (EventMaxOutstandingRequestsChanged != null) ExecContext.CurrentContext.ProcessEvent(EventMaxOutstandingRequestsChanged, this, new ValueChangeEvent("maxOutstandingRequests", __oldValue, value)); } }

/// <summary>
/// Valid range is 1 to 144000, default 100. This rate is separate from the setup rate and covers
/// only the teardown procedures listed.
/// </summary>
[HelpAttribute("Initial teardown rate")][SerializableProperty()][DefaultValue(100L)][ValidationMinMax(1L, 144000L)]///<summary>
///
///      - The maximum procedure initiation rate, cumulative of multiple procedures.
///      The rate of initiation of all procedures, at any given time, shall not exceed this value
///      
///      - Includes the following procedures:
///         o Detach
///         o Delete Bearer Command
///         o Bearer Resource Command for stop
///    
///</summary>
[Description(@"
      - The maximum procedure initiation rate, cumulative of multiple procedures.
      The rate of initiation of all procedures, at any given time, shall not exceed this value
      
      - Includes the following procedures:
         o Detach
         o Delete Bearer Command
         o Bearer Resource Command for stop
    ")]public long teardownRateInitial { get { InitOnce(); return m_teardownRateInitial.Value; } set { InitOnce(); var __oldValue = m_teardownRateInitial.Value; if (object.Equals(__oldValue, value)) return; if (EventTeardownRateInitialChanging != null && !ExecContext.CurrentContext.DisableEvents) EventTeardownRateInitialChanging(this, new ValueChangeEvent("teardownRateInitial", __oldValue, value)); m_teardownRateInitial.Value = value; if (EventTeardownRateInitialChanged != null) ExecContext.CurrentContext.ProcessEvent(EventTeardownRateInitialChanged, this, new ValueChangeEvent("teardownRateInitial", __oldValue, value)); } }

///<summary>
///
///      - The maximum amount of "in progress" procedures.
///        If this limit is reached, no new releases shall be started, for all procedures covered.
///        Release rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value
///
///      - Includes the following procedures:
///         o Detach
///         o Delete Bearer Command
///         o Bearer Resource Command for stop
///
///    
///</summary>
[Description(@"
      - The maximum amount of ""in progress"" procedures.
        If this limit is reached, no new releases shall be started, for all procedures covered.
        Release rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value

      - Includes the following procedures:
         o Detach
         o Delete Bearer Command
         o Bearer Resource Command for stop

    ")][SerializableProperty()][ValidationMinMax(1L, 144000L)][HelpAttribute("\r\n    ")][DefaultValue(300L)]public long maxOutstandingReleases { get { InitOnce(); return m_maxOutstandingReleases.Value; } set { InitOnce(); var __oldValue = m_maxOutstandingReleases.Value; if (object.Equals(__oldValue, value)) return; if (EventMaxOutstandingReleasesChanging != null && !ExecContext.CurrentContext.DisableEvents) EventMaxOutstandingReleasesChanging(this, new ValueChangeEvent("maxOutstandingReleases", __oldValue, value)); m_maxOutstandingReleases.Value = value; if (EventMaxOutstandingReleasesChanged != null) ExecContext.CurrentContext.ProcessEvent(EventMaxOutstandingReleasesChanged, this, new ValueChangeEvent("maxOutstandingReleases", __oldValue, value)); } }

///<summary>
///Enable Dynamic QoS Enforcement
///</summary>
[HelpAttribute("Enable Dynamic QoS Enforcement")][DefaultValue(false)][SerializableProperty()]public bool enableDynamicQosCtrl { get { InitOnce(); return m_enableDynamicQosCtrl.Value; } set { InitOnce(); var __oldValue = m_enableDynamicQosCtrl.Value; if (object.Equals(__oldValue, value)) return; if (EventEnableDynamicQosCtrlChanging != null && !ExecContext.CurrentContext.DisableEvents) EventEnableDynamicQosCtrlChanging(this, new ValueChangeEvent("enableDynamicQosCtrl", __oldValue, value)); m_enableDynamicQosCtrl.Value = value; if (EventEnableDynamicQosCtrlChanged != null) ExecContext.CurrentContext.ProcessEvent(EventEnableDynamicQosCtrlChanged, this, new ValueChangeEvent("enableDynamicQosCtrl", __oldValue, value)); } }

///<summary>
///QoS Upgrade Supported
///</summary>
[HelpAttribute("QoS Upgrade Supported")][DefaultValue(false)][SerializableProperty()]public bool qosUpgradeSupported { get { InitOnce(); return m_qosUpgradeSupported.Value; } set { InitOnce(); var __oldValue = m_qosUpgradeSupported.Value; if (object.Equals(__oldValue, value)) return; if (EventQosUpgradeSupportedChanging != null && !ExecContext.CurrentContext.DisableEvents) EventQosUpgradeSupportedChanging(this, new ValueChangeEvent("qosUpgradeSupported", __oldValue, value)); m_qosUpgradeSupported.Value = value; if (EventQosUpgradeSupportedChanged != null) ExecContext.CurrentContext.ProcessEvent(EventQosUpgradeSupportedChanged, this, new ValueChangeEvent("qosUpgradeSupported", __oldValue, value)); } }

///<summary>
///Advertise Network Requested Bearer Control Supported
///</summary>
[HelpAttribute("Advertise Network Requested Bearer Control Supported")][DefaultValue(false)][SerializableProperty()]public bool advertiseNRSN { get { InitOnce(); return m_advertiseNRSN.Value; } set { InitOnce(); var __oldValue = m_advertiseNRSN.Value; if (object.Equals(__oldValue, value)) return; if (EventAdvertiseNRSNChanging != null && !ExecContext.CurrentContext.DisableEvents) EventAdvertiseNRSNChanging(this, new ValueChangeEvent("advertiseNRSN", __oldValue, value)); m_advertiseNRSN.Value = value; if (EventAdvertiseNRSNChanged != null) ExecContext.CurrentContext.ProcessEvent(EventAdvertiseNRSNChanged, this, new ValueChangeEvent("advertiseNRSN", __oldValue, value)); } }

///<summary>
///No QoS Negotiation
///</summary>
[HelpAttribute("No QoS Negotiation")][DefaultValue(false)][SerializableProperty()]public bool noQosNegotiation { get { InitOnce(); return m_noQosNegotiation.Value; } set { InitOnce(); var __oldValue = m_noQosNegotiation.Value; if (object.Equals(__oldValue, value)) return; if (EventNoQosNegotiationChanging != null && !ExecContext.CurrentContext.DisableEvents) EventNoQosNegotiationChanging(this, new ValueChangeEvent("noQosNegotiation", __oldValue, value)); m_noQosNegotiation.Value = value; if (EventNoQosNegotiationChanged != null) ExecContext.CurrentContext.ProcessEvent(EventNoQosNegotiationChanged, this, new ValueChangeEvent("noQosNegotiation", __oldValue, value)); } }

/// <summary>
/// Range is 1 to 14, default 5. The lower bound differs from arpM, which starts at 2.
/// </summary>
[HelpAttribute("ARP Mapping - value for H")][DefaultValue(5L)][ValidationMinMax(1L, 14L)]///<summary>
///ARP Mapping - value for H
///</summary>
[Description("ARP Mapping - value for H")][SerializableProperty()]public long arpH { get { InitOnce(); return m_arpH.Value; } set { InitOnce(); var __oldValue = m_arpH.Value; if (object.Equals(__oldValue, value)) return; if (EventArpHChanging != null && !ExecContext.CurrentContext.DisableEvents) EventArpHChanging(this, new ValueChangeEvent("arpH", __oldValue, value)); m_arpH.Value = value; if (EventArpHChanged != null) ExecContext.CurrentContext.ProcessEvent(EventArpHChanged, this, new ValueChangeEvent("arpH", __oldValue, value)); } }

/// <summary>
/// Range is 2 to 14, default 10. Neither attribute requires it to exceed arpH, so the two values
/// can be set independently, for example H of 12 with M of 3.
/// </summary>
[ValidationMinMax(2L, 14L)][DefaultValue(10L)][HelpAttribute("ARP Mapping - value for M")]///<summary>
///ARP Mapping - value for M
///</summary>
[Description("ARP Mapping - value for M")][SerializableProperty()]public long arpM { get { InitOnce(); return m_arpM.Value; } set { InitOnce(); var __oldValue = m_arpM.Value; if (object.Equals(__oldValue, value)) return; if (EventArpMChanging != null && !ExecContext.CurrentContext.DisableEvents) EventArpMChanging(this, new ValueChangeEvent("arpM", __oldValue, value)); m_arpM.Value = value; if (EventArpMChanged != null) ExecContext.CurrentContext.ProcessEvent(EventArpMChanged, this, new ValueChangeEvent("arpM", __oldValue, value)); } }

/// <summary>
/// Choices are listed as triples of display text, stored value and an empty third field. The
/// default must equal one of the stored values, here DECEMBER2010_SPEC. IsSpecAvailable lets a
/// client check a spec value before setting it.
/// </summary>
[SerializableProperty()][DefaultValue("DECEMBER2010_SPEC")]///<summary>
///TS version
///</summary>
[Description("TS version")][Choices(false, "R7 DECEMBER 2009", "DECEMBER2009_SPEC", "", "R9 DECEMBER 2010", "DECEMBER2010_SPEC", "", "R9 DECEMBER 2010 (ELSANOR CUSTOMIZED)", "ELSANOR_DECEMBER2010_SPEC", "", "R11 MARCH 2014", "MARCH2014_SPEC", "")]public string tsVersion { get { InitOnce(); return m_tsVersion.Value; } set { InitOnce(); var __oldValue = m_tsVersion.Value; if (object.Equals(__oldValue, value)) return; if (EventTsVersionChanging != null && !ExecContext.CurrentContext.DisableEvents) EventTsVersionChanging(this, new ValueChangeEvent("tsVersion", __oldValue, value)); m_tsVersion.Value = value; if (EventTsVersionChanged != null) ExecContext.CurrentContext.ProcessEvent(EventTsVersionChanged, this, new ValueChangeEvent("tsVersion", __oldValue, value)); } }


			

			static GTPNGSGSNSessionDataSkeleton()
			{
				// The base table is cloned rather than added to, so the three entries below belong
				// to this class alone and the shared base table stays as it was. Hashtable.Add
				// throws on a duplicate key, so a fingerprint already present in the base table
				// would fail type initialisation.
				ms_Methods = (Hashtable)IpSessionDataSkeleton.ms_Methods.Clone();
				// Each key is the fingerprint that GetRemoteMethod looks up, built from the method
				// name plus its in_/out_ parameter types. It must match the string passed to
				// XRemoteMethod and the shape of the handler exactly.
				ms_Methods.Add("HasStandalonePlugins/out_bool", new XRemoteMethod("HasStandalonePlugins/out_bool", XRemoteMethod.eMethodType.okHttpMethodGet, new XRemoteMethod.XRemoteMethodHandler(Xml_HasStandalonePlugins_1)));
				ms_Methods.Add("HasIratPlugins/out_bool", new XRemoteMethod("HasIratPlugins/out_bool", XRemoteMethod.eMethodType.okHttpMethodGet, new XRemoteMethod.XRemoteMethodHandler(Xml_HasIratPlugins_2)));
				ms_Methods.Add("IsSpecAvailable/in_string/out_bool", new XRemoteMethod("IsSpecAvailable/in_string/out_bool", XRemoteMethod.eMethodType.okHttpMethodGet, new XRemoteMethod.XRemoteMethodHandler(Xml_IsSpecAvailable_3)));
				// Metadata is read from the attributes on this skeleton type: ranges, defaults,
				// choices and help. It must be built before the schema node that consumes it.
				ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGSGSNSessionDataSkeleton));
				// The schema is keyed to the concrete GTPNGSGSNSessionData type, not to this
				// abstract skeleton, while still using the skeleton's metadata.
				ms_metaSchema = new SchemaNode(typeof(GTPNGSGSNSessionData), ms_propertyMetadataMap);
			}



    /// <summary>
    /// Implementations supply the results for the remote GET methods registered in the static
    /// constructor. The handlers call them with the object's SyncRoot held.
    /// </summary>
    public abstract void HasStandalonePlugins(/*0*/out bool o_result);
		public abstract void HasIratPlugins(/*1*/out bool o_result);
		public abstract void IsSpecAvailable(/*2*/string i_spec, /*3*/out bool o_result);
		/// <summary>
		/// Hashtable's indexer returns null for an unknown key, so an unregistered fingerprint
		/// yields null here instead of throwing.
		/// </summary>
		public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint) { return (XRemoteMethod)ms_Methods[i_fingerprint]; }
		public override XRemoteMethod GetRemoteMethod(string i_fingerprint) { return (XRemoteMethod)ms_Methods[i_fingerprint]; }

		private static void Xml_HasStandalonePlugins_1(ServerObjectBase i_object, IRequest i_context)
		{
			
			// The handler holds the object's SyncRoot for the whole call, including sending the
			// response, so the result cannot interleave with other locked work on the same object.
			using (Lock _autoLock = new Lock((i_object as WriteLockable).SyncRoot))
			{
				// No arguments are read for this method, so they are released at once before the
				// abstract implementation runs.
				i_context.ReleaseArgs();
				((GTPNGSGSNSessionDataSkeleton)i_object).HasStandalonePlugins(out /*0*/bool p0);
				
				
				// Begin, add the return value, then end and send: the response must be built in
				// this order.
				i_context.BeginResponse();
				
				
				i_context.AddRetval(p0, typeof(bool));
				
				
				
				i_context.EndAndSendResponse();
				
				
			}
			
		}
		
		private static void Xml_HasIratPlugins_2(ServerObjectBase i_object, IRequest i_context)
		{
			
			// Same locking and response sequence as the standalone-plugins handler.
			using (Lock _autoLock = new Lock((i_object as WriteLockable).SyncRoot))
			{
				i_context.ReleaseArgs();
				((GTPNGSGSNSessionDataSkeleton)i_object).HasIratPlugins(out /*0*/bool p0);
				
				
				i_context.BeginResponse();
				
				
				i_context.AddRetval(p0, typeof(bool));
				
				
				
				i_context.EndAndSendResponse();
				
				
			}
			
		}
		
		private static void Xml_IsSpecAvailable_3(ServerObjectBase i_object, IRequest i_context)
		{
			// Declared outside the lock so they stay in scope for the whole handler.
			string p0; bool p1; 
			using (Lock _autoLock = new Lock((i_object as WriteLockable).SyncRoot))
			{
				// Argument 0 must be read before ReleaseArgs, because after release the request
				// arguments are no longer to be used.
				p0 = (string)i_context.GetArg(typeof(string), 0);
				
				i_context.ReleaseArgs();
				((GTPNGSGSNSessionDataSkeleton)i_object).IsSpecAvailable(/*2*/p0, out /*3*/p1);
				
				
				i_context.BeginResponse();
				
				
				// Only the out flag is returned. The spec string that was passed in is not echoed
				// back.
				i_context.AddRetval(p1, typeof(bool));
				
				
				
				i_context.EndAndSendResponse();
				
				
			}
			
		}
		
		/// <summary>
		/// Adds no matching of its own and defers entirely to the base class.
		/// </summary>
		public override bool EventMatcher(IRequest i_context)
		{
			return base.EventMatcher(i_context);
		}
		/// <summary>
		/// A new ClassInfo is built on every access, chained to the base skeleton's class info,
		/// with an empty list of state parents.
		/// </summary>
		public static new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo { get {
			ArrayList stateParents = new ArrayList();
			return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo(IpSessionDataSkeleton._classInfo , typeof(GTPNGSGSNSessionData), 1, false, stateParents, "");
		} }
		 #region PropertyObjectLists
		 #region class MAIGTPNGTc2TosEntryList
		 /// <summary>
		 /// A typed wrapper over the property list whose element type is fixed to GTPNGTc2TosEntry.
		 /// Each typed member forwards to the untyped base.
		 /// </summary>
		 public class MAIGTPNGTc2TosEntryList: Ixlevik.RpFramework.Server.Core.PropertyObjectList
		 {
      /// <summary>
      /// Internal, so only this assembly creates the list, as the constructor does for tc2TosMap.
      /// </summary>
      internal MAIGTPNGTc2TosEntryList(ServerObjectBase parent, string name):base(parent, name, typeof(GTPNGTc2TosEntry))
      {}
		  /// <summary>
		  /// Returns the list itself, so the tc2TosMap getter has the same .Value shape as the
		  /// scalar properties.
		  /// </summary>
		  public virtual MAIGTPNGTc2TosEntryList Value {get{return this;}}
		  public GTPNGTc2TosEntry this[int i_index] { 
		   get { return (GTPNGTc2TosEntry)base[i_index]; }
		   // The setter forwards to the base indexer, and the result of the cast in the getter
		   // depends on the base list holding only GTPNGTc2TosEntry items.
		   set { base[i_index] = value; }
      }
      public void Insert(int i_index, GTPNGTc2TosEntry i_value) {base.Insert(i_index, i_value);}
      public int Add(GTPNGTc2TosEntry i_value) {return base.Add(i_value);}
		  public bool Contains(GTPNGTc2TosEntry i_value) {return base.Contains(i_value);}
      public int IndexOf(GTPNGTc2TosEntry i_value) {return base.IndexOf(i_value);}
      public void Remove(GTPNGTc2TosEntry i_value) {base.Remove(i_value);}
		} // class MAIGTPNGTc2TosEntryList 
		 #endregion
    /// <summary>
    /// Each property has a pair of events. Changing can be suppressed by the context, and Changed
    /// is always passed to ProcessEvent when a handler is attached.
    /// </summary>
    public event ValueChangeHandler EventUseMaxRatesForDcpChanging;
    public event ValueChangeHandler EventUseMaxRatesForDcpChanged;
    public event ValueChangeHandler EventSetupRateInitialChanging;
    public event ValueChangeHandler EventSetupRateInitialChanged;
    public event ValueChangeHandler EventMaxOutstandingRequestsChanging;
    public event ValueChangeHandler EventMaxOutstandingRequestsChanged;
    public event ValueChangeHandler EventTeardownRateInitialChanging;
    public event ValueChangeHandler EventTeardownRateInitialChanged;
    public event ValueChangeHandler EventMaxOutstandingReleasesChanging;
    public event ValueChangeHandler EventMaxOutstandingReleasesChanged;
    public event ValueChangeHandler EventEnableDynamicQosCtrlChanging;
    public event ValueChangeHandler EventEnableDynamicQosCtrlChanged;
    public event ValueChangeHandler EventQosUpgradeSupportedChanging;
    public event ValueChangeHandler EventQosUpgradeSupportedChanged;
    public event ValueChangeHandler EventAdvertiseNRSNChanging;
    public event ValueChangeHandler EventAdvertiseNRSNChanged;
    public event ValueChangeHandler EventNoQosNegotiationChanging;
    public event ValueChangeHandler EventNoQosNegotiationChanged;
    public event ValueChangeHandler EventArpHChanging;
    public event ValueChangeHandler EventArpHChanged;
    public event ValueChangeHandler EventArpMChanging;
    public event ValueChangeHandler EventArpMChanged;
    public event ValueChangeHandler EventTsVersionChanging;
    public event ValueChangeHandler EventTsVersionChanged;
    #endregion
		/// <summary>
		/// The backing holders are protected, so derived classes can reach them directly and bypass
		/// validation, InitOnce and change events.
		/// </summary>
		protected MAIGTPNGTc2TosEntryList m_tc2TosMap;
protected PropertyBool m_useMaxRatesForDcp;
///<summary>
///
///      - The maximum procedure initiation rate, cumulative of multiple procedures. 
///        The rate of initiation of all procedures, at any given time, shall not exceed this value
///        
///      - Includes the following procedures:
///      o   Attach (create session)
///      o   Bearer Resource Command for start
///      o   HSS updates
///      o   All handover types
///    
///</summary>
protected PropertyInt m_setupRateInitial;
///<summary>
///
///      - The maximum amount of "in progress" procedures. 
///        If this limit is reached, no new initiations shall be started, for all procedures covered. 
///        Initiation rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value
///
///      - Includes the following procedures:
///         o Attach (create session)
///         o Bearer Resource Command for start
///         o HSS updates
///         o All handover types
///    
///</summary>
protected PropertyInt m_maxOutstandingRequests;
///<summary>
///
///      - The maximum procedure initiation rate, cumulative of multiple procedures.
///      The rate of initiation of all procedures, at any given time, shall not exceed this value
///      
///      - Includes the following procedures:
///         o Detach
///         o Delete Bearer Command
///         o Bearer Resource Command for stop
///    
///</summary>
protected PropertyInt m_teardownRateInitial;
///<summary>
///
///      - The maximum amount of "in progress" procedures.
///        If this limit is reached, no new releases shall be started, for all procedures covered.
///        Release rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value
///
///      - Includes the following procedures:
///         o Detach
///         o Delete Bearer Command
///         o Bearer Resource Command for stop
///
///    
///</summary>
protected PropertyInt m_maxOutstandingReleases;
///<summary>
///Enable Dynamic QoS Enforcement
///</summary>
protected PropertyBool m_enableDynamicQosCtrl;
///<summary>
///QoS Upgrade Supported
///</summary>
protected PropertyBool m_qosUpgradeSupported;
///<summary>
///Advertise Network Requested Bearer Control Supported
///</summary>
protected PropertyBool m_advertiseNRSN;
///<summary>
///No QoS Negotiation
///</summary>
protected PropertyBool m_noQosNegotiation;
///<summary>
///ARP Mapping - value for H
///</summary>
protected PropertyInt m_arpH;
///<summary>
///ARP Mapping - value for M
///</summary>
protected PropertyInt m_arpM;
///<summary>
///TS version
///</summary>
protected PropertyString m_tsVersion;
	}
}
