/*
 * Defines the abstract base for an SGSN port group's data object, which holds seven settings in
 * framework property wrappers that the instance constructor creates and Dispose releases. Every
 * public accessor calls InitOnce before it reads a wrapper. The six settable accessors return
 * early on an unchanged value, raise a Changing event before storing the new value, and hand a
 * Changed event to the current execution context afterwards. The static constructor builds the
 * remote-method table, metadata map and schema node that all instances share, and a nested typed
 * list holds the APN entries.
 */
namespace Ixlevik.Valdelin.StackManager {

using System;
using System.Collections;

using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;

using Ixlevik.RpFramework.Metaschema;

using System.Collections.Generic;
using global::GTPNG.Common;

public abstract class GTPNGSGSNPortGroupDataSkeleton : PortGroupDatawAssociates{
  public static readonly SchemaNode ms_metaSchema;
  public static readonly ReadOnlyDictionary<string,PropertyMetadata> ms_propertyMetadataMap;
  /// <summary>
  /// Static field initializers run before this body whatever their textual position, so ms_Methods
  /// is first set to null and is then replaced here by the cloned table.
  /// </summary>
  static GTPNGSGSNPortGroupDataSkeleton() { 
    // Cloning gives this class its own table seeded with every base entry, so any method
    // registered for this class does not leak into the parent's shared Hashtable.
    ms_Methods = (Hashtable)PortGroupDatawAssociatesSkeleton.ms_Methods.Clone();

    // Aliases
    ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGSGSNPortGroupDataSkeleton));

    // MetaSchema
    ms_metaSchema = new SchemaNode(typeof(StackManager.GTPNGSGSNPortGroupData),ms_propertyMetadataMap);

  }

  /// <summary>
  /// The new modifier hides the base class's ms_Methods, so lookups made through this class use the
  /// cloned table, while code typed against the base still sees the original.
  /// </summary>
  protected new static readonly Hashtable ms_Methods = null;

  /// <summary>
  /// Each wrapper is given the public property's name, and that name later becomes the Name carried
  /// in every ValueChangeEvent, so the two must stay in step when a property is renamed.
  /// </summary>
  public GTPNGSGSNPortGroupDataSkeleton() {
    m_overrideGlobalRateControls = new PropertyBool(this, "overrideGlobalRateControls");
    m_setupRateInitial = new PropertyInt(this, "setupRateInitial");
    m_maxOutstandingRequests = new PropertyInt(this, "maxOutstandingRequests");
    m_teardownRateInitial = new PropertyInt(this, "teardownRateInitial");
    m_maxOutstandingReleases = new PropertyInt(this, "maxOutstandingReleases");
    m_pcpuLogLevel = new PropertyString(this, "pcpuLogLevel");
    m_apnList = new MAIGTPNGApnEntryList(this, "apnList");
  }

  /// <summary>
  /// Wrappers are disposed only on an explicit dispose. The finally block makes sure base cleanup
  /// still runs if one of the wrapper Dispose calls throws.
  /// </summary>
  protected override void Dispose(bool disposing) {
    try {
      if (disposing) {
        m_overrideGlobalRateControls.Dispose();
        m_setupRateInitial.Dispose();
        m_maxOutstandingRequests.Dispose();
        m_teardownRateInitial.Dispose();
        m_maxOutstandingReleases.Dispose();
        m_pcpuLogLevel.Dispose();
        m_apnList.Dispose();
      }
    }
    finally {
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every instance returns the single static schema node, so schema lookups never allocate per
  /// object.
  /// </summary>
  public override SchemaNode schema { get { return ms_metaSchema; }}

  public override ReadOnlyDictionary<string,PropertyMetadata> _MetadataMap { 
    get {
      return ms_propertyMetadataMap;
    }
  }

// Properties ---------------------

  protected PropertyBool m_overrideGlobalRateControls;

  public event ValueChangeHandler EventOverrideGlobalRateControlsChanging;
  public event ValueChangeHandler EventOverrideGlobalRateControlsChanged;///<summary>
///      If true then all the rate settings defined at Session level
///      will be overriden by rate settings defined on this PortGroup.
///    </summary>
[DefaultValue(false)][SerializableProperty][Help("\r\n      If true then all the rate settings defined at Session level\r\n      will be overriden by rate settings defined on this PortGroup.\r\n    ")]
  public bool overrideGlobalRateControls { 
    get {
      InitOnce();
      return m_overrideGlobalRateControls.Value;
    }
    set {
      InitOnce();
      // The old value is boxed as object so one object.Equals comparison works for any property
      // type. For example, setting true over true returns before either event is raised.
      object i_oldValue = m_overrideGlobalRateControls.Value;
      if (object.Equals(i_oldValue,value)) { return; }
      // The Changing handlers run before the store, so they still see the old value in the
      // property. If a handler throws, the new value is never written and Changed is not raised.
      if (EventOverrideGlobalRateControlsChanging != null && !ExecContext.CurrentContext.DisableEvents) {
        EventOverrideGlobalRateControlsChanging(this,new ValueChangeEvent(m_overrideGlobalRateControls.Name, i_oldValue, value));
      }
      m_overrideGlobalRateControls.Value = value;
      if (EventOverrideGlobalRateControlsChanged != null) {
          // The Changed notification goes through ExecContext.ProcessEvent rather than a direct
          // invocation, and unlike Changing it does not test DisableEvents here.
          ExecContext.CurrentContext.ProcessEvent(EventOverrideGlobalRateControlsChanged, this, new ValueChangeEvent(m_overrideGlobalRateControls.Name, i_oldValue, value));
      }
     }
  }
  protected PropertyInt m_setupRateInitial;

  public event ValueChangeHandler EventSetupRateInitialChanging;
  public event ValueChangeHandler EventSetupRateInitialChanged;///<summary>
///      - The maximum procedure initiation rate, cumulative of multiple procedures.
///      The rate of initiation of all procedures, at any given time, shall not exceed this value
///
///      - Includes the following procedures:
///      o Attach (create session)
///      o Bearer Resource Command for start
///      o HSS updates
///      o All handover types
///    </summary>
[SerializableProperty][Synchronized][ValidationMinMax((Int64)1, Int64.MaxValue)][DefaultValue(100L)][Help("The rate per second, at which to set up sessions")]
  [System.ComponentModel.Description("\r\n      - The maximum procedure initiation rate, cumulative of multiple procedures.\r\n      The rate of initiation of all procedures, at any given time, shall not exceed this value\r\n\r\n      - Includes the following procedures:\r\n      o Attach (create session)\r\n      o Bearer Resource Command for start\r\n      o HSS updates\r\n      o All handover types\r\n    ")]
  public Int64 setupRateInitial { 
    get {
      InitOnce();
      return m_setupRateInitial.Value;
    }
    set {
      InitOnce();
      object i_oldValue = m_setupRateInitial.Value;
      // Equal boxed Int64 values compare equal, so writing 100 over 100 returns early and raises
      // no events.
      if (object.Equals(i_oldValue,value)) { return; }
      if (EventSetupRateInitialChanging != null && !ExecContext.CurrentContext.DisableEvents) {
        EventSetupRateInitialChanging(this,new ValueChangeEvent(m_setupRateInitial.Name, i_oldValue, value));
      }
      m_setupRateInitial.Value = value;
      if (EventSetupRateInitialChanged != null) {
          ExecContext.CurrentContext.ProcessEvent(EventSetupRateInitialChanged, this, new ValueChangeEvent(m_setupRateInitial.Name, i_oldValue, value));
      }
     }
  }
  protected PropertyInt m_maxOutstandingRequests;

  public event ValueChangeHandler EventMaxOutstandingRequestsChanging;
  public event ValueChangeHandler EventMaxOutstandingRequestsChanged;///<summary>
///      - The maximum amount of "in progress" procedures.
///      If this limit is reached, no new initiations shall be started, for all procedures covered.
///      Initiation rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value
///
///      - Includes the following procedures:
///      o Attach (create session)
///      o Bearer Resource Command for start
///      o HSS updates
///      o All handover types
///    </summary>
[SerializableProperty][Synchronized][DefaultValue(300L)][ValidationMinMax((Int64)1, Int64.MaxValue)][Help("\r\n      The maximum number of sessions that may be outstanding\r\n      while new sessions are being attempted if the outstanding sessions\r\n      reach this limit, no more new sessions may be attempted until\r\n      the outstanding sessions come up.\r\n    ")]
  [System.ComponentModel.DescriptionAttribute("\r\n      - The maximum amount of \"in progress\" procedures.\r\n      If this limit is reached, no new initiations shall be started, for all procedures covered.\r\n      Initiation rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value\r\n\r\n      - Includes the following procedures:\r\n      o Attach (create session)\r\n      o Bearer Resource Command for start\r\n      o HSS updates\r\n      o All handover types\r\n    ")]
  public Int64 maxOutstandingRequests { 
    get {
      InitOnce();
      return m_maxOutstandingRequests.Value;
    }
    set {
      InitOnce();
      object i_oldValue = m_maxOutstandingRequests.Value;
      // An unchanged count raises no events, so listeners see only real transitions.
      if (object.Equals(i_oldValue,value)) { return; }
      if (EventMaxOutstandingRequestsChanging != null && !ExecContext.CurrentContext.DisableEvents) {
        EventMaxOutstandingRequestsChanging(this,new ValueChangeEvent(m_maxOutstandingRequests.Name, i_oldValue, value));
      }
      m_maxOutstandingRequests.Value = value;
      if (EventMaxOutstandingRequestsChanged != null) {
          ExecContext.CurrentContext.ProcessEvent(EventMaxOutstandingRequestsChanged, this, new ValueChangeEvent(m_maxOutstandingRequests.Name, i_oldValue, value));
      }
     }
  }
  protected PropertyInt m_teardownRateInitial;

  public event ValueChangeHandler EventTeardownRateInitialChanging;
  public event ValueChangeHandler EventTeardownRateInitialChanged;///<summary>
///      - The maximum procedure initiation rate, cumulative of multiple procedures.
///      The rate of initiation of all procedures, at any given time, shall not exceed this value
///
///      - Includes the following procedures:
///      o Detach
///      o Delete Bearer Command
///      o Bearer Resource Command for stop
///    </summary>
[SerializableProperty][Synchronized][ValidationMinMax((Int64)1, Int64.MaxValue)][DefaultValue(100L)][Help(" The rate per sec., at which to teardown sessions")]
  [System.ComponentModel.Description("\r\n      - The maximum procedure initiation rate, cumulative of multiple procedures.\r\n      The rate of initiation of all procedures, at any given time, shall not exceed this value\r\n\r\n      - Includes the following procedures:\r\n      o Detach\r\n      o Delete Bearer Command\r\n      o Bearer Resource Command for stop\r\n    ")]
  public Int64 teardownRateInitial { 
    get {
      InitOnce();
      return m_teardownRateInitial.Value;
    }
    set {
      InitOnce();
      object i_oldValue = m_teardownRateInitial.Value;
      if (object.Equals(i_oldValue,value)) { return; }
      if (EventTeardownRateInitialChanging != null && !ExecContext.CurrentContext.DisableEvents) {
        EventTeardownRateInitialChanging(this,new ValueChangeEvent(m_teardownRateInitial.Name, i_oldValue, value));
      }
      m_teardownRateInitial.Value = value;
      if (EventTeardownRateInitialChanged != null) {
          ExecContext.CurrentContext.ProcessEvent(EventTeardownRateInitialChanged, this, new ValueChangeEvent(m_teardownRateInitial.Name, i_oldValue, value));
      }
     }
  }
  protected PropertyInt m_maxOutstandingReleases;

  public event ValueChangeHandler EventMaxOutstandingReleasesChanging;
  public event ValueChangeHandler EventMaxOutstandingReleasesChanged;///<summary>
///      - The maximum amount of "in progress" procedures.
///      If this limit is reached, no new releases shall be started, for all procedures covered.
///      Release rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value
///
///      - Includes the following procedures:
///      o Detach
///      o Delete Bearer Command
///      o Bearer Resource Command for stop
///
///    </summary>
[SerializableProperty][Synchronized][DefaultValue(300L)][ValidationMinMax((Int64)1, Int64.MaxValue)][Help("Max outstanding releases")]
  [System.ComponentModel.DescriptionAttribute("\r\n      - The maximum amount of \"in progress\" procedures.\r\n      If this limit is reached, no new releases shall be started, for all procedures covered.\r\n      Release rate will be resumed when the amount of outstanding procedures to be completed drops below the max outstanding value\r\n\r\n      - Includes the following procedures:\r\n      o Detach\r\n      o Delete Bearer Command\r\n      o Bearer Resource Command for stop\r\n\r\n    ")]
  public Int64 maxOutstandingReleases { 
    get {
      InitOnce();
      return m_maxOutstandingReleases.Value;
    }
    set {
      InitOnce();
      object i_oldValue = m_maxOutstandingReleases.Value;
      if (object.Equals(i_oldValue,value)) { return; }
      if (EventMaxOutstandingReleasesChanging != null && !ExecContext.CurrentContext.DisableEvents) {
        EventMaxOutstandingReleasesChanging(this,new ValueChangeEvent(m_maxOutstandingReleases.Name, i_oldValue, value));
      }
      m_maxOutstandingReleases.Value = value;
      if (EventMaxOutstandingReleasesChanged != null) {
          ExecContext.CurrentContext.ProcessEvent(EventMaxOutstandingReleasesChanged, this, new ValueChangeEvent(m_maxOutstandingReleases.Name, i_oldValue, value));
      }
     }
  }
  protected PropertyString m_pcpuLogLevel;

  public event ValueChangeHandler EventPcpuLogLevelChanging;
  /// <summary>
  /// The Choices list pairs each label with a stored string code, so the default "0" is the code
  /// listed beside Error and "4" is the one beside Debug.
  /// </summary>
  public event ValueChangeHandler EventPcpuLogLevelChanged;[Help("PCPU log level")][Choices(false,"Error","0","","Warn","1","","Trace","2","","Info","3","","Debug","4","")][SerializableProperty][Synchronized][DefaultValue("0")]
  [System.ComponentModel.DescriptionAttribute("PCPU log level")]
  public string pcpuLogLevel { 
    get {
      InitOnce();
      return m_pcpuLogLevel.Value;
    }
    set {
      InitOnce();
      object i_oldValue = m_pcpuLogLevel.Value;
      // Strings are compared by value, so assigning an equal string instance raises no events.
      // Assigning null over a non-null value does count as a change.
      if (object.Equals(i_oldValue,value)) { return; }
      if (EventPcpuLogLevelChanging != null && !ExecContext.CurrentContext.DisableEvents) {
        EventPcpuLogLevelChanging(this,new ValueChangeEvent(m_pcpuLogLevel.Name, i_oldValue, value));
      }
      m_pcpuLogLevel.Value = value;
      if (EventPcpuLogLevelChanged != null) {
          ExecContext.CurrentContext.ProcessEvent(EventPcpuLogLevelChanged, this, new ValueChangeEvent(m_pcpuLogLevel.Name, i_oldValue, value));
      }
     }
  }
  /// <summary>
  /// This property is read-only and returns the list object itself, because Value returns this.
  /// Callers therefore change entries in place, and no Changing or Changed events from this class
  /// are raised for those edits.
  /// </summary>
  protected MAIGTPNGApnEntryList m_apnList;[SerializableProperty]public MAIGTPNGApnEntryList apnList { 
    get {
      InitOnce();
      return m_apnList.Value;
    }
  }
// Methods ------------------------

  public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint) {
    // The lookup uses the class-wide cloned table, and Hashtable returns null for a fingerprint it
    // does not hold.
    return (XRemoteMethod)ms_Methods[i_fingerprint];
  }

  public override XRemoteMethod GetRemoteMethod(string i_fingerprint) {
    // This instance override reads the same static table as GetRemoteMethodStatic, so both give
    // the same answer for the same fingerprint.
    return (XRemoteMethod)ms_Methods[i_fingerprint];
  }

  public override bool EventMatcher(IRequest i_context) {
    // This override only delegates, so matching behaviour is the base class's behaviour.
    return base.EventMatcher(i_context);
  }

  public static ClassInfo _classInfo {
    get {
      ArrayList ns = new ArrayList();
      // A new ClassInfo is built on each access, chained to the parent skeleton's class info. It
      // is given an empty namespace list and the concrete data type.
      return(new ClassInfo(PortGroupDatawAssociatesSkeleton._classInfo, typeof(GTPNGSGSNPortGroupData), 1, false,ns,""));
    }
  }

/// <summary>
/// Typed view over PropertyObjectList whose element type is registered as GTPNGApnEntry. Each
/// member up-casts to ServerObjectBase on the way in and down-casts on the way out, and the
/// internal constructor means only this assembly can create the list for a parent object.
/// </summary>
public class MAIGTPNGApnEntryList : PropertyObjectList {
  internal MAIGTPNGApnEntryList(ServerObjectBase parent, string name) : base(parent, name, typeof(GTPNGApnEntry)) {
  }

  public new virtual MAIGTPNGApnEntryList Value {
    get {
      // Returning this lets the list stand in for a property wrapper's Value, which is how the
      // apnList accessor above exposes it.
      return this;
    }
  }

  public new GTPNGApnEntry this[int i_index] {
    get {
      // The down-cast throws InvalidCastException if the stored element is not a GTPNGApnEntry.
      return (GTPNGApnEntry)base[i_index];
    }
    set {
      base[i_index] = value;
    }
  }

  public void Insert(int i_index, GTPNGApnEntry i_value) {
    // Insertion goes straight to the base list, so the index rules of PropertyObjectList apply
    // unchanged.
    base.Insert(i_index, (ServerObjectBase)i_value);
  }

  public int Add(GTPNGApnEntry i_value) {
    // The return value is whatever index the base list reports for the added entry.
    return base.Add((ServerObjectBase)i_value);
  }

  public new bool Contains(GTPNGApnEntry i_value) {
    // Contains and IndexOf hide the untyped base versions, so callers that hold a GTPNGApnEntry
    // reach these typed overloads.
    return base.Contains((ServerObjectBase)i_value);
  }

  public new int IndexOf(GTPNGApnEntry i_value) {
    return base.IndexOf((ServerObjectBase)i_value);
  }

  public new void Remove(GTPNGApnEntry i_value) {
    // Removal is delegated to the base list, so what happens for an entry that is not present is
    // decided there.
    base.Remove((ServerObjectBase)i_value);
  }
}
}
}
