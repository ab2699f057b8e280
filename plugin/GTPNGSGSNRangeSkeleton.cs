/*
 * Holds an abstract range's settings (GGSN address and count, two kinds of echo timing, radio
 * access type, time zone, location codes, charging, and PDP context timeouts and retries) in
 * framework property objects behind typed properties. A static constructor builds one method
 * table, one metadata map read from this class's attributes, and a schema built from that map, all
 * shared by every instance. Each instance creates 32 backing objects and disposes them on explicit
 * disposal. Each concrete setter calls InitOnce, skips equal values, runs changing handlers,
 * stores the value, then hands changed handlers to the execution context. Remote methods are found
 * by fingerprint in the shared table.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Exceptions;
using Ixlevik.Valdelin.StackManager.SharedTools;
using Ixlevik.Valdelin.ChassisManager;

namespace Ixlevik.Valdelin.StackManager
{
    /// <summary>
    /// Abstract because ipRange is declared without a body, so only a subclass that implements it
    /// can be instantiated. The base type is GTPNGRange, while the method table and the ClassInfo
    /// chain are taken from GTPNGRangeSkeleton.
    /// </summary>
    public abstract class GTPNGSGSNRangeSkeleton : GTPNGRange
    {
        /// <summary>
        /// Built once by the static constructor and returned by the schema property of every
        /// instance. readonly fixes only the reference, not the contents of the SchemaNode it
        /// points to.
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;
        /// <summary>
        /// Keyed by fingerprint string and read by both GetRemoteMethod forms. readonly fixes only
        /// the reference, so entries can still be added to or removed from the Hashtable after the
        /// static constructor has run.
        /// </summary>
        protected static readonly Hashtable ms_Methods;
        /// <summary>
        /// Name-to-metadata map that every instance shares through _MetadataMap. The static
        /// constructor fills it before building ms_metaSchema from it, so the schema never sees a
        /// missing map.
        /// </summary>
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
        /// <summary>
        /// Order matters here. The method table and the metadata map must exist before the schema
        /// node is built, because the schema is built from the map.
        /// </summary>
        static GTPNGSGSNRangeSkeleton()
        {

            // Cloning gives this type its own table with the base entries. Entries added to it
            // later do not reach the base type's table. Hashtable.Clone is shallow, so the method
            // objects themselves are shared.
            ms_Methods = (Hashtable)GTPNGRangeSkeleton.ms_Methods.Clone();

            // The metadata is read by reflection from this type's attributes (ranges, defaults,
            // choices, help). Changing an attribute changes the schema.
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGSGSNRangeSkeleton));

            // The schema is keyed to the concrete GTPNGSGSNRange type, while the metadata comes
            // from this skeleton.
            ms_metaSchema = new SchemaNode(typeof(GTPNGSGSNRange), ms_propertyMetadataMap);
        }
    
        /// <summary>
        /// Creates one backing property object per setting. Each name string must match the public
        /// property it backs, because events and schema entries report that name.
        /// </summary>
        public GTPNGSGSNRangeSkeleton()
        {
            // Every backing field is created here, so no getter or setter meets a null backing
            // field on an instance built through this constructor.
            m_ipRangeName = new PropertyString(this, "ipRangeName");
            // PropertyString backs every string setting, and each matching getter casts the stored
            // object straight to string.
            m_ggsnIp = new PropertyString(this, "ggsnIp");
            // PropertyInt backs every numeric setting, even though the public properties are long.
            // The getters unbox its value as long, so a value of any other boxed type fails on
            // read.
            m_ggsnCount = new PropertyInt(this, "ggsnCount");
            // PropertyBool backs the four bool settings: echoRequest, userPlaneEchoRequest,
            // chargingCharacteristicsEnable and ggsnRestartSupported.
            m_echoRequest = new PropertyBool(this, "echoRequest");
            // echoInterval gets its own backing object, separate from userPlaneEchoInterval two
            // lines below. No setter links the two values.
            m_echoInterval = new PropertyInt(this, "echoInterval");
            m_userPlaneEchoRequest = new PropertyBool(this, "userPlaneEchoRequest");
            // The user-plane echo group (interval, timeout, retries) is created here, apart from
            // echoRequestTimeout and echoRequestRetries further down. Setting one group never
            // touches the other.
            m_userPlaneEchoInterval = new PropertyInt(this, "userPlaneEchoInterval");
            m_userPlaneEchoRequestTimeout = new PropertyInt(this, "userPlaneEchoRequestTimeout");
            m_userPlaneEchoRequestRetries = new PropertyInt(this, "userPlaneEchoRequestRetries");
            // ratType holds a code string such as "1", so it uses PropertyString and not
            // PropertyInt.
            m_ratType = new PropertyString(this, "ratType");
            // timezone is numeric, while tZ on the next line is text. Each has its own backing
            // object and its own pair of events.
            m_timezone = new PropertyInt(this, "timezone");
            m_tZ = new PropertyString(this, "tZ");
            // daylight is numeric, with a schema range of 0 to 3 declared on its property.
            m_daylight = new PropertyInt(this, "daylight");
            m_chargingCharacteristicsEnable = new PropertyBool(this, "chargingCharacteristicsEnable");
            m_chargingCharacteristicsValue = new PropertyString(this, "chargingCharacteristicsValue");
            // locationType is numeric, while the ci, sac and rac codes its choice labels refer to
            // are all strings.
            m_locationType = new PropertyInt(this, "locationType");
            // mcc and mnc are kept as text, so a code read back is exactly the text that was
            // stored.
            m_mcc = new PropertyString(this, "mcc");
            m_mnc = new PropertyString(this, "mnc");
            m_ci = new PropertyString(this, "ci");
            m_lac = new PropertyString(this, "lac");
            m_sac = new PropertyString(this, "sac");
            m_rac = new PropertyString(this, "rac");
            // camel, like ipRangeName, carries no DefaultValue attribute on its property.
            m_camel = new PropertyString(this, "camel");
            // From here on, the timeout and retry settings come in pairs, all PropertyInt and all
            // read back as long.
            m_echoRequestTimeout = new PropertyInt(this, "echoRequestTimeout");
            m_echoRequestRetries = new PropertyInt(this, "echoRequestRetries");
            m_createPDPContextTimeout = new PropertyInt(this, "createPDPContextTimeout");
            m_createPDPContextRetries = new PropertyInt(this, "createPDPContextRetries");
            m_updatePDPContextTimeout = new PropertyInt(this, "updatePDPContextTimeout");
            m_updatePDPContextRetries = new PropertyInt(this, "updatePDPContextRetries");
            m_deletePDPContextTimeout = new PropertyInt(this, "deletePDPContextTimeout");
            m_deletePDPContextRetries = new PropertyInt(this, "deletePDPContextRetries");
            // This is the last of 32 backing objects. Dispose releases the same 32 in the same
            // order, so adding a setting here also needs a matching Dispose line or this class
            // never releases it.
            m_ggsnRestartSupported = new PropertyBool(this, "ggsnRestartSupported");

        }
        /// <summary>
        /// Disposes the backing property objects only on explicit disposal. On the finalizer path
        /// (disposing false) they are left alone and only the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // If any backing object throws while being disposed, the rest after it are skipped.
            // The finally block still lets the base release its own state.
            try
            {
                // With disposing false, the whole try body is skipped and only base.Dispose(false)
                // runs in the finally block.
                if (disposing)
                {  
                    // Disposal follows the constructor's creation order, so the first object
                    // created is the first released.
                    m_ipRangeName.Dispose();
                    m_ggsnIp.Dispose();
                    m_ggsnCount.Dispose();
                    m_echoRequest.Dispose();
                    m_echoInterval.Dispose();
                    m_userPlaneEchoRequest.Dispose();
                    m_userPlaneEchoInterval.Dispose();
                    m_userPlaneEchoRequestTimeout.Dispose();
                    m_userPlaneEchoRequestRetries.Dispose();
                    // ratType is released between the user-plane echo group and the time settings,
                    // matching where the constructor creates it.
                    m_ratType.Dispose();
                    m_timezone.Dispose();
                    m_tZ.Dispose();
                    m_daylight.Dispose();
                    m_chargingCharacteristicsEnable.Dispose();
                    m_chargingCharacteristicsValue.Dispose();
                    m_locationType.Dispose();
                    // The location codes mcc through rac are released together, in the same order
                    // the constructor creates them.
                    m_mcc.Dispose();
                    m_mnc.Dispose();
                    m_ci.Dispose();
                    m_lac.Dispose();
                    m_sac.Dispose();
                    m_rac.Dispose();
                    m_camel.Dispose();
                    m_echoRequestTimeout.Dispose();
                    m_echoRequestRetries.Dispose();
                    m_createPDPContextTimeout.Dispose();
                    m_createPDPContextRetries.Dispose();
                    m_updatePDPContextTimeout.Dispose();
                    m_updatePDPContextRetries.Dispose();
                    m_deletePDPContextTimeout.Dispose();
                    m_deletePDPContextRetries.Dispose();
                    // This is the last of the 32 disposals. After it, control leaves the try and
                    // base.Dispose(true) runs.
                    m_ggsnRestartSupported.Dispose();
                }
            }
            finally
            {
                // Runs last and always, even when a field disposal throws.
                base.Dispose(disposing);
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for ipRangeName. Subclasses can read or write it directly, but a write
        /// made that way skips the equality check and both notifications in the ipRangeName setter.
        /// </summary>
        protected PropertyString m_ipRangeName; 
        #endregion
        
        /// <summary>
        /// Every instance returns the one shared static schema, so changes to it affect all ranges.
        /// </summary>
        public override SchemaNode schema { [DebuggerHidden] get { return ms_metaSchema; } } 

        /// <summary>
        /// Shared static map built once in the static constructor.
        /// </summary>
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { [DebuggerHidden] get { return ms_propertyMetadataMap; } }
        
        #region Event handler related fields
        /// <summary>
        /// Backing delegate for the "changing" notification of ipRangeName. It is read directly by
        /// the setter, not through the event.
        /// </summary>
        private ValueChangeHandler m_ipRangeNameChanging;
        /// <summary>
        /// Backing delegate for the changed notification of ipRangeName. It stays null until a
        /// first handler is added through EventIpRangeNameChanged.
        /// </summary>
        private ValueChangeHandler m_ipRangeNameChanged;
        #endregion
        /// <summary>
        /// Every event accessor in this class uses the same lock-free pattern. Read the current
        /// list, build a new one, and publish it with CompareExchange only if no other thread
        /// replaced it meanwhile. Otherwise retry. A lost race never drops a subscriber.
        /// </summary>
        public event ValueChangeHandler EventIpRangeNameChanging
        {
            // Runs on each += to EventIpRangeNameChanging. The loop has no retry limit and ends on
            // the first pass where no other thread changed the field between the read and the
            // swap.
            add
            {
                // Delegates are immutable, so Combine builds a new list and never alters the one
                // other threads may be invoking.
                ValueChangeHandler prior;
                // Each pass rereads the field and recomputes the combined list, so a retry never
                // publishes a list built from an outdated snapshot.
                do
                {
                    // A plain read. Only the CompareExchange below confirms that this is still the
                    // current list.
                    prior = m_ipRangeNameChanging;
                    // Combine with a null prior returns just the new handler, so the first
                    // subscriber needs no special case.
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    // CompareExchange returns the value it found. Equality with prior means the
                    // swap happened and the loop can stop.
                    if (System.Threading.Interlocked.CompareExchange(ref m_ipRangeNameChanging, desired, prior) == prior) break;
                } while (true);
            }
            // Mirror of add, using Delegate.Remove. A -= with a null handler, or with one never
            // subscribed, still completes in one pass and publishes an equal list.
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    // A fresh snapshot is taken on each pass, as in add, so the removal applies to
                    // whatever list is current.
                    prior = m_ipRangeNameChanging;
                    // Remove returns null when the last handler goes. A later setter then sees no
                    // subscriber and skips the notification. Removing a handler that was never
                    // added leaves the list unchanged.
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    // If another thread changed the field after the read, the value returned
                    // differs from prior and the loop rereads. The handler is then removed from
                    // the newest list instead of an old one.
                    if (System.Threading.Interlocked.CompareExchange(ref m_ipRangeNameChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// "Changed" notification for ipRangeName, raised after the new value is stored.
        /// </summary>
        public event ValueChangeHandler EventIpRangeNameChanged
        {
            // Add accessor for the changed notice. It uses the same compare-and-swap loop as the
            // changing event, but on m_ipRangeNameChanged.
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ipRangeNameChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    // When two threads add at once, one swap fails and that thread retries with
                    // the other's handler already in the list. Both handlers end up subscribed.
                    if (System.Threading.Interlocked.CompareExchange(ref m_ipRangeNameChanged, desired, prior) == prior) break;
                } while (true);
            }
            // Removing the last handler leaves the field null. From then on, the setter skips
            // ProcessEvent for ipRangeName entirely.
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ipRangeNameChanged;
                    // Remove takes out the last occurrence of the handler, so a handler added
                    // twice needs two removals before it stops being called.
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ipRangeNameChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// ipRange
        /// <return>IpV4V6Range</return>
        /// </summary>
        [RuntimeOnly]
        [SerializableProperty]
        public abstract IpV4V6Range ipRange { get; set; }
        /// <summary>
        ///<return>String</return>
        ///<seealso cref="ipRangeName"/>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// IP Range Name
        /// </description>
        /// </item>
        /// </list>
        [SerializableProperty]
        [Help("IP Range Name")]
        public string ipRangeName
        {
            // Every getter calls InitOnce before touching the backing field, so lazily prepared
            // state is in place before the first read.
            [DebuggerHidden]
            get
            {
                // Both accessors of each of the 32 concrete properties in this class call InitOnce
                // first. ipRangeName is the first of them.
                InitOnce();
                // The backing store holds an object. The cast below fails if it holds another
                // type, and returns null for an unset string.
                Object res = m_ipRangeName.Value;
                // ipRangeName declares no DefaultValue attribute, unlike ggsnIp below, so this
                // class supplies no starting text for it.
                return (string)res;
            }
            // DebuggerHidden keeps the debugger from stepping into these accessors, and
            // breakpoints placed inside them are not hit.
            [DebuggerHidden]
            set
            {
                // Every setter runs in the same order. Initialize, compare, raise "changing",
                // store, raise "changed". Reordering would let subscribers see a value that was
                // never committed, or miss one that was.
                InitOnce();
                // The old value is read once and used in both event payloads, so changing and
                // changed handlers report the same old value.
                Object oldVal = m_ipRangeName.Value;
                // Object.Equals treats two nulls as equal and compares boxed values by content.
                // Assigning the current value therefore raises no event and stores nothing.
                if (Object.Equals(oldVal, value)) {
                    // Returning here means an equal assignment costs only the InitOnce call and
                    // one comparison. No handler of either kind runs.
                    return;
                }
                // Copying the field to a local keeps a concurrent unsubscribe from nulling it
                // between the check and the call.
                ValueChangeHandler del = m_ipRangeNameChanging;
                // The "changing" handlers run synchronously on the caller's thread, and only when
                // the current execution context has events enabled. If a handler throws, the value
                // below is never stored.
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // The event carries the property's registered name plus old and new values, so
                    // one handler can serve several properties.
                    del(this, new ValueChangeEvent(m_ipRangeName.Name, oldVal, value));
                }
                // The value is committed only after every "changing" handler has returned
                // normally.
                m_ipRangeName.Value = value;
                // The "changed" list is read after the store, so a subscriber added during the
                // "changing" call still gets the "changed" notice.
                ValueChangeHandler ev = m_ipRangeNameChanged;
                // The change stands whether or not this is null. A null list only means that no
                // changed notice is sent.
                if (ev != null)
                {

                    // Unlike "changing", this notice is not checked against DisableEvents here. It
                    // is handed to the execution context, which decides how and when the handlers
                    // run.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_ipRangeName.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for ggsnIp. It was created with the name "ggsnIp", which both event
        /// payloads carry.
        /// </summary>
        protected PropertyString m_ggsnIp; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Null until a handler is added through EventGgsnIpChanging. While it is null, the setter
        /// skips the synchronous call.
        /// </summary>
        private ValueChangeHandler m_ggsnIpChanging;
        /// <summary>
        /// Holds the changed handlers for ggsnIp, which are handed to ExecContext.ProcessEvent
        /// after the store.
        /// </summary>
        private ValueChangeHandler m_ggsnIpChanged;
        #endregion
        /// <summary>
        /// Handlers added here run inside the ggsnIp setter before the address is stored. One that
        /// throws leaves the old address in place.
        /// </summary>
        public event ValueChangeHandler EventGgsnIpChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnIpChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    // Same compare-and-swap publish as EventIpRangeNameChanging, applied to
                    // m_ggsnIpChanging.
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnIpChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnIpChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnIpChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Handlers here reach the execution context only after the new address is already stored.
        /// </summary>
        public event ValueChangeHandler EventGgsnIpChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnIpChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    // A failed swap here means another thread changed the changed list first, and
                    // the loop recombines with that newer list.
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnIpChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnIpChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnIpChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="ggsnIp"/>
        ///<default>192.168.1.0</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// GGSN IP Address
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("GGSN IP Address"),DefaultValue("192.168.1.0"),SerializableProperty]
        public string ggsnIp
        {
            // Default is the text 192.168.1.0. Nothing in this setter checks that the text is an
            // address; any string, null included, is stored.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_ggsnIp.Value;
                return (string)res;
            }
            // Same compare, notify, store, notify order as ipRangeName. Changes are compared as
            // strings, so different spellings of one address count as a change.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_ggsnIp.Value;
                // A null assigned over a stored null returns early. A null assigned over any text
                // is a change, and both events carry null as the new value.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_ggsnIpChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // A changing handler that reads ggsnIp during this call still gets the old
                    // address, because the store comes afterwards.
                    del(this, new ValueChangeEvent(m_ggsnIp.Name, oldVal, value));
                }
                // If a changing handler set ggsnIp itself, this store overwrites that value with
                // the one passed to this call.
                m_ggsnIp.Value = value;
                ValueChangeHandler ev = m_ggsnIpChanged;
                if (ev != null)
                {

                    // The changed payload is a second object built with the same name and values
                    // as the changing payload.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_ggsnIp.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for ggsnCount. It is a PropertyInt whose value is read back as long.
        /// </summary>
        protected PropertyInt m_ggsnCount; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Changing list for ggsnCount. The setter invokes it synchronously, before the count is
        /// stored.
        /// </summary>
        private ValueChangeHandler m_ggsnCountChanging;
        /// <summary>
        /// Changed list for ggsnCount. It is passed to the execution context after the store.
        /// </summary>
        private ValueChangeHandler m_ggsnCountChanged;
        #endregion
        /// <summary>
        /// The setter has no range check of its own, so a handler here is the earliest point in
        /// this class where a value such as 1500 could be refused, by throwing.
        /// </summary>
        public event ValueChangeHandler EventGgsnCountChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnCountChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    // A lost race here repeats Combine against the newer list, so a handler added
                    // concurrently by another thread is kept.
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnCountChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnCountChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnCountChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Subscribers here hear of every stored count change, including values outside the schema
        /// range.
        /// </summary>
        public event ValueChangeHandler EventGgsnCountChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnCountChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnCountChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnCountChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    // Same retry rule as the other remove loops: the removal is recomputed until
                    // the swap finds an unchanged field.
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnCountChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="ggsnCount"/>
        ///<validation type="MinMax">
        ///<arg>-9223372036854775808</arg>
        ///<arg>1000</arg>
        ///</validation>
        ///<default>0</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// GGSN IP Count
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(-9223372036854775808L, 1000L), HelpAttribute("GGSN IP Count"), DefaultValue(0L),SerializableProperty]
        public long ggsnCount
        {
            // The unboxing cast needs the stored object to be a boxed long exactly. A boxed int
            // would throw InvalidCastException.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_ggsnCount.Value;
                // The default of 0 lies inside the schema range, which runs from long.MinValue up
                // to 1000.
                return (long)res;
            }
            // The setter does not enforce the range from ValidationMinMax, which runs from
            // long.MinValue up to 1000. Any long is stored, and checks happen only where the
            // schema metadata is applied.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_ggsnCount.Value;
                // A long boxed by the store and the incoming long compare equal by value, so
                // setting 5 over 5 is a no-op.
                if (Object.Equals(oldVal, value)) {
                    // Example: with 0 stored, assigning 0 returns here. Assigning -1 continues,
                    // and -1 is also inside the schema range because the minimum is long.MinValue.
                    return;
                }
                ValueChangeHandler del = m_ggsnCountChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from 0 to 1500: name "ggsnCount", old 0, new 1500.
                    del(this, new ValueChangeEvent(m_ggsnCount.Name, oldVal, value));
                }
                // In that example, 1500 is stored as given, although it is above the schema
                // maximum of 1000.
                m_ggsnCount.Value = value;
                ValueChangeHandler ev = m_ggsnCountChanged;
                if (ev != null)
                {

                    // Changed handlers for ggsnCount see the same old and new pair through the
                    // execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_ggsnCount.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for echoRequest. It is a PropertyBool whose value the getter unboxes as
        /// bool.
        /// </summary>
        protected PropertyBool m_echoRequest; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously when echoRequest flips, before the new flag is stored.
        /// </summary>
        private ValueChangeHandler m_echoRequestChanging;
        /// <summary>
        /// Notified through the execution context after echoRequest flips.
        /// </summary>
        private ValueChangeHandler m_echoRequestChanged;
        #endregion
        /// <summary>
        /// Once a bool is stored, the only changes possible are true to false and back, so each
        /// call here carries opposite old and new values.
        /// </summary>
        public event ValueChangeHandler EventEchoRequestChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    // The add loop for this event follows the same retry rule as every other event
                    // in the class.
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Same publish loop, applied to m_echoRequestChanged.
        /// </summary>
        public event ValueChangeHandler EventEchoRequestChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>bool</return>
        ///<seealso cref="echoRequest"/>
        ///<default>True</default>
        ///</summary>
        [HelpAttribute("Check to send echo request"),DefaultValue(true),SerializableProperty]
        public bool echoRequest
        {
            // Default is true, so echo requests are on unless switched off.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_echoRequest.Value;
                // A stored value that is not a boxed bool makes this unboxing throw. A null stored
                // value would throw NullReferenceException rather than return false.
                return (bool)res;
            }
            // A bool setting stored as an object. The same value raises no notifications.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_echoRequest.Value;
                // Example: with true stored, assigning true returns here with no events, while
                // assigning false continues.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_echoRequestChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for turning echo requests off: name "echoRequest", old true, new
                    // false.
                    del(this, new ValueChangeEvent(m_echoRequest.Name, oldVal, value));
                }
                // The flag is stored only after every changing handler has returned.
                m_echoRequest.Value = value;
                ValueChangeHandler ev = m_echoRequestChanged;
                if (ev != null)
                {

                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_echoRequest.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for echoInterval, which its help text gives in seconds.
        /// </summary>
        protected PropertyInt m_echoInterval; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Receives the synchronous notice before a new echo interval is stored.
        /// </summary>
        private ValueChangeHandler m_echoIntervalChanging;
        /// <summary>
        /// Receives the changed notice for echoInterval through the execution context.
        /// </summary>
        private ValueChangeHandler m_echoIntervalChanged;
        #endregion
        /// <summary>
        /// Only the schema carries the minimum of 60, so a handler here can see an interval below
        /// 60 before it is stored.
        /// </summary>
        public event ValueChangeHandler EventEchoIntervalChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoIntervalChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoIntervalChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoIntervalChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoIntervalChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for echoInterval are added with the same lock-free loop as the others.
        /// </summary>
        public event ValueChangeHandler EventEchoIntervalChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoIntervalChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoIntervalChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoIntervalChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoIntervalChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="echoInterval"/>
        ///<validation type="MinMax">
        ///<arg>60</arg>
        ///<arg>9223372036854775807</arg>
        ///</validation>
        ///<default>60</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Echo request sending interval (seconds)
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(60L, 9223372036854775807L), HelpAttribute("Echo request sending interval (seconds)"), DefaultValue(60L),SerializableProperty]
        public long echoInterval
        {
            // Schema range is 60 up to long.MaxValue seconds; default 60, which sits at the lower
            // bound.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_echoInterval.Value;
                // Unboxes as long. With the default in place, this returns 60.
                return (long)res;
            }
            // The setter stores values below 60 too. Only schema validation rejects them.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_echoInterval.Value;
                // Example: with 60 stored, assigning 60 returns early. Assigning 30 continues and
                // is stored despite the schema minimum of 60.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_echoIntervalChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // A handler that reads echoInterval during this call gets the old value, for
                    // example 60 while the new value is 30.
                    del(this, new ValueChangeEvent(m_echoInterval.Name, oldVal, value));
                }
                // After this line, a getter call returns the new interval, 30 in the example.
                m_echoInterval.Value = value;
                ValueChangeHandler ev = m_echoIntervalChanged;
                if (ev != null)
                {

                    // In the example, changed handlers receive old 60 and new 30, through the
                    // context rather than directly.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_echoInterval.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the user-plane echo flag, kept apart from m_echoRequest.
        /// </summary>
        protected PropertyBool m_userPlaneEchoRequest; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new user-plane echo flag is stored.
        /// </summary>
        private ValueChangeHandler m_userPlaneEchoRequestChanging;
        /// <summary>
        /// Passed to the execution context once the user-plane echo flag has changed.
        /// </summary>
        private ValueChangeHandler m_userPlaneEchoRequestChanged;
        #endregion
        /// <summary>
        /// Turning the flag on from its default of false gives these handlers old false and new
        /// true.
        /// </summary>
        public event ValueChangeHandler EventUserPlaneEchoRequestChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the user-plane flag are published with the same compare-and-swap
        /// loop.
        /// </summary>
        public event ValueChangeHandler EventUserPlaneEchoRequestChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>bool</return>
        ///<seealso cref="userPlaneEchoRequest"/>
        ///<default>False</default>
        ///</summary>
        [HelpAttribute("Check to send user plane echo request"),DefaultValue(false),SerializableProperty]
        public bool userPlaneEchoRequest
        {
            // Defaults to false, unlike echoRequest, which defaults to true.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_userPlaneEchoRequest.Value;
                // Unboxes as bool, so a stored value of any other type throws here.
                return (bool)res;
            }
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_userPlaneEchoRequest.Value;
                // Setting false over the default false returns here without raising either event.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_userPlaneEchoRequestChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // echoRequest handlers are not called here. Only userPlaneEchoRequest
                    // subscribers see this change.
                    del(this, new ValueChangeEvent(m_userPlaneEchoRequest.Name, oldVal, value));
                }
                // Stored independently of echoRequest, so switching one flag never changes the
                // other.
                m_userPlaneEchoRequest.Value = value;
                ValueChangeHandler ev = m_userPlaneEchoRequestChanged;
                if (ev != null)
                {

                    // Changed payload name is "userPlaneEchoRequest", taken from the backing
                    // object.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_userPlaneEchoRequest.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for userPlaneEchoInterval, given in seconds by its help text.
        /// </summary>
        protected PropertyInt m_userPlaneEchoInterval; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Receives the synchronous notice before a new user-plane interval is stored.
        /// </summary>
        private ValueChangeHandler m_userPlaneEchoIntervalChanging;
        /// <summary>
        /// Receives the changed notice for userPlaneEchoInterval after the store.
        /// </summary>
        private ValueChangeHandler m_userPlaneEchoIntervalChanged;
        #endregion
        /// <summary>
        /// The schema minimum is 1, but the setter does not enforce it, so a value of 0 reaches
        /// these handlers as a proposed new interval.
        /// </summary>
        public event ValueChangeHandler EventUserPlaneEchoIntervalChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoIntervalChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoIntervalChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoIntervalChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoIntervalChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for userPlaneEchoInterval use the same lock-free add and remove.
        /// </summary>
        public event ValueChangeHandler EventUserPlaneEchoIntervalChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoIntervalChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoIntervalChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoIntervalChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoIntervalChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="userPlaneEchoInterval"/>
        ///<validation type="MinMax">
        ///<arg>1</arg>
        ///<arg>4294967295</arg>
        ///</validation>
        ///<default>60</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// User plane echo request sending interval (seconds)
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(1L, 4294967295L), HelpAttribute("User plane echo request sending interval (seconds)"), DefaultValue(60L),SerializableProperty]
        public long userPlaneEchoInterval
        {
            // Schema range is 1 to 4294967295 seconds (the unsigned 32-bit maximum); default 60.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_userPlaneEchoInterval.Value;
                // The default of 60 matches echoInterval's default, but the two values are stored
                // and changed separately.
                return (long)res;
            }
            // Stored as a long even though the allowed range fits an unsigned 32-bit value.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_userPlaneEchoInterval.Value;
                // Example: with 60 stored, assigning 4294967296 continues and is stored, one above
                // the schema maximum.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_userPlaneEchoIntervalChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload name is "userPlaneEchoInterval", so one handler shared with
                    // echoInterval can tell the two apart.
                    del(this, new ValueChangeEvent(m_userPlaneEchoInterval.Name, oldVal, value));
                }
                // The long is stored as given, with no narrowing to 32 bits.
                m_userPlaneEchoInterval.Value = value;
                ValueChangeHandler ev = m_userPlaneEchoIntervalChanged;
                if (ev != null)
                {

                    // Changed handlers get the same old and new pair through the execution
                    // context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_userPlaneEchoInterval.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the wait between user-plane echo retries.
        /// </summary>
        protected PropertyInt m_userPlaneEchoRequestTimeout; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new user-plane retry wait is stored.
        /// </summary>
        private ValueChangeHandler m_userPlaneEchoRequestTimeoutChanging;
        /// <summary>
        /// Passed to the execution context after the user-plane retry wait changes.
        /// </summary>
        private ValueChangeHandler m_userPlaneEchoRequestTimeoutChanged;
        #endregion
        /// <summary>
        /// A handler here sees the proposed wait while the getter still returns the old one.
        /// </summary>
        public event ValueChangeHandler EventUserPlaneEchoRequestTimeoutChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the user-plane timeout follow the same subscription loop.
        /// </summary>
        public event ValueChangeHandler EventUserPlaneEchoRequestTimeoutChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="userPlaneEchoRequestTimeout"/>
        ///<validation type="MinMax">
        ///<arg>1</arg>
        ///<arg>4294967295</arg>
        ///</validation>
        ///<default>3</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Interval (in seconds) between user plane echo request retries
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(1L, 4294967295L), HelpAttribute("Interval (in seconds) between user plane echo request retries"), DefaultValue(3L),SerializableProperty]
        public long userPlaneEchoRequestTimeout
        {
            // Range 1 to 4294967295, default 3. Zero is outside the range, so a wait is always at
            // least one second when validated.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_userPlaneEchoRequestTimeout.Value;
                // Returns 3 with the default in place. The schema range allows 1 to 4294967295.
                return (long)res;
            }
            // The setter itself accepts zero and negatives.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_userPlaneEchoRequestTimeout.Value;
                // Example: with 3 stored, assigning 3 returns early. Assigning 0 continues and is
                // stored, although it is below the schema minimum.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_userPlaneEchoRequestTimeoutChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "userPlaneEchoRequestTimeout", old 3, new 0.
                    del(this, new ValueChangeEvent(m_userPlaneEchoRequestTimeout.Name, oldVal, value));
                }
                // Stored without any reference to userPlaneEchoInterval or
                // userPlaneEchoRequestRetries.
                m_userPlaneEchoRequestTimeout.Value = value;
                ValueChangeHandler ev = m_userPlaneEchoRequestTimeoutChanged;
                if (ev != null)
                {

                    // Changed notice for the user-plane timeout, handed to the current execution
                    // context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_userPlaneEchoRequestTimeout.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the user-plane retry count.
        /// </summary>
        protected PropertyInt m_userPlaneEchoRequestRetries; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new user-plane retry count is stored.
        /// </summary>
        private ValueChangeHandler m_userPlaneEchoRequestRetriesChanging;
        /// <summary>
        /// Passed to the execution context after the user-plane retry count changes.
        /// </summary>
        private ValueChangeHandler m_userPlaneEchoRequestRetriesChanged;
        #endregion
        /// <summary>
        /// Retries of 0 are inside the schema range, so handlers may see 0 as a legitimate new
        /// count.
        /// </summary>
        public event ValueChangeHandler EventUserPlaneEchoRequestRetriesChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the retry count use the same compare-and-swap publish.
        /// </summary>
        public event ValueChangeHandler EventUserPlaneEchoRequestRetriesChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_userPlaneEchoRequestRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_userPlaneEchoRequestRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="userPlaneEchoRequestRetries"/>
        ///<validation type="MinMax">
        ///<arg>0</arg>
        ///<arg>4294967295</arg>
        ///</validation>
        ///<default>5</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Number of user plane echo request retries before the remote end is deemed unresponsive
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(0L, 4294967295L), HelpAttribute("Number of user plane echo request retries before the remote end is deemed unresponsive"), DefaultValue(5L),SerializableProperty]
        public long userPlaneEchoRequestRetries
        {
            // Range 0 to 4294967295, default 5. Zero is valid and means no retries.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_userPlaneEchoRequestRetries.Value;
                // With the defaults, 5 retries spaced 3 seconds apart by
                // userPlaneEchoRequestTimeout span 15 seconds. Nothing in this class combines the
                // two values.
                return (long)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_userPlaneEchoRequestRetries.Value;
                // Example: with 5 stored, assigning 0 continues and is stored. 0 is inside the
                // schema range.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_userPlaneEchoRequestRetriesChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // A changing handler that throws here keeps the previous retry count.
                    del(this, new ValueChangeEvent(m_userPlaneEchoRequestRetries.Name, oldVal, value));
                }
                // The new count is committed only after the changing handlers have all returned.
                m_userPlaneEchoRequestRetries.Value = value;
                ValueChangeHandler ev = m_userPlaneEchoRequestRetriesChanged;
                if (ev != null)
                {

                    // Changed handlers receive the count pair, for example old 5 and new 0.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_userPlaneEchoRequestRetries.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for ratType, which holds the choice code as text.
        /// </summary>
        protected PropertyString m_ratType; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new ratType code is stored.
        /// </summary>
        private ValueChangeHandler m_ratTypeChanging;
        /// <summary>
        /// Passed to the execution context after the ratType code changes.
        /// </summary>
        private ValueChangeHandler m_ratTypeChanged;
        #endregion
        /// <summary>
        /// Handlers get the old and new codes as strings, for example "1" to "2", not the labels
        /// UTRAN and GERAN.
        /// </summary>
        public event ValueChangeHandler EventRatTypeChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ratTypeChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ratTypeChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ratTypeChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ratTypeChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for ratType are added and removed with the same lock-free loops.
        /// </summary>
        public event ValueChangeHandler EventRatTypeChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ratTypeChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ratTypeChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ratTypeChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ratTypeChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="ratType"/>
        ///<default>1</default>
        ///<choices>
        ///<choice value="UTRAN">1</choice>
        ///<choice value="GERAN">2</choice>
        ///<choice value="WLAN">3</choice>
        ///<choice value="GAN">4</choice>
        ///<choice value="HSPA Evolution">5</choice>
        ///</choices>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// The Radio Access Technology Type that the SGSN will include, whenever necessary, in its messages towards the GGSN.
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("The Radio Access Technology Type that the SGSN will include, whenever necessary, in its messages towards the GGSN."),DefaultValue("1"),SerializableProperty,Choices(false, new Object[]{"UTRAN","1","","GERAN","2","","WLAN","3","","GAN","4","","HSPA Evolution","5",""})]
        public string ratType
        {
            // Stored as the code string ("1" to "5"), not the label. Default "1" is the first
            // choice.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_ratType.Value;
                // Returns the code, for example "1" with the default. A caller that wants the
                // label must look it up in the choice list.
                return (string)res;
            }
            // Values outside the choice list are stored as given. The Choices attribute only feeds
            // the schema.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_ratType.Value;
                // Codes compare as strings, so "1" and "01" are different values and switching
                // between them raises events.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_ratTypeChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from the default: name "ratType", old "1", new "2".
                    del(this, new ValueChangeEvent(m_ratType.Name, oldVal, value));
                }
                // A label such as "UTRAN" passed here is stored as that text and is not translated
                // to "1".
                m_ratType.Value = value;
                ValueChangeHandler ev = m_ratTypeChanged;
                if (ev != null)
                {

                    // Changed handlers receive the same code strings as the changing handlers.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_ratType.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the numeric timezone code.
        /// </summary>
        protected PropertyInt m_timezone; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new timezone code is stored.
        /// </summary>
        private ValueChangeHandler m_timezoneChanging;
        /// <summary>
        /// Passed to the execution context after the timezone code changes.
        /// </summary>
        private ValueChangeHandler m_timezoneChanged;
        #endregion
        /// <summary>
        /// Handlers here see only timezone changes, because tZ has its own pair of events.
        /// </summary>
        public event ValueChangeHandler EventTimezoneChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_timezoneChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_timezoneChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_timezoneChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_timezoneChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for timezone are published with the shared compare-and-swap pattern.
        /// </summary>
        public event ValueChangeHandler EventTimezoneChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_timezoneChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_timezoneChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_timezoneChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_timezoneChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="timezone"/>
        ///<validation type="MinMax">
        ///<arg>0</arg>
        ///<arg>255</arg>
        ///</validation>
        ///<default>1</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Timezone code
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(0L, 255L), HelpAttribute("Timezone code"), DefaultValue(1L),SerializableProperty]
        public long timezone
        {
            // Range 0 to 255 (fits one byte), default 1.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_timezone.Value;
                // Unboxes as long. With the default in place, this returns 1.
                return (long)res;
            }
            // The setter does not clamp to 0 to 255.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_timezone.Value;
                // Example: with 1 stored, assigning 256 continues and is stored, one past the
                // schema maximum of 255.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_timezoneChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "timezone", old 1, new 256.
                    del(this, new ValueChangeEvent(m_timezone.Name, oldVal, value));
                }
                // Storing a new code leaves tZ exactly as it was.
                m_timezone.Value = value;
                ValueChangeHandler ev = m_timezoneChanged;
                if (ev != null)
                {

                    // Changed handlers for timezone are dispatched through the execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_timezone.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the text time zone.
        /// </summary>
        protected PropertyString m_tZ; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before new tZ text is stored.
        /// </summary>
        private ValueChangeHandler m_tZChanging;
        /// <summary>
        /// Passed to the execution context after the tZ text changes.
        /// </summary>
        private ValueChangeHandler m_tZChanged;
        #endregion
        /// <summary>
        /// Handlers receive the raw text, so an offset in any format reaches them unparsed.
        /// </summary>
        public event ValueChangeHandler EventTZChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_tZChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_tZChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_tZChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_tZChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for tZ use the same lock-free subscription.
        /// </summary>
        public event ValueChangeHandler EventTZChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_tZChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_tZChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_tZChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_tZChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="tZ"/>
        ///<default>1</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Time Zone
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("GMT Format: valid interval is from -12:00 to +14:00"), DefaultValue("1"),System.ComponentModel.Description("Time Zone"),SerializableProperty]
        public string tZ
        {
            // Free text with default "1". The help text describes a GMT offset between -12:00 and
            // +14:00, but no format check runs here.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_tZ.Value;
                // The default "1" is plain text. An offset such as "+02:00" is stored and returned
                // exactly as typed.
                return (string)res;
            }
            // Kept separately from the numeric timezone code. Setting one never updates the other.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_tZ.Value;
                // Compared as text, so "+2:00" and "+02:00" count as different values and raise
                // events.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_tZChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from the default: name "tZ", old "1", new "+02:00".
                    del(this, new ValueChangeEvent(m_tZ.Name, oldVal, value));
                }
                // Stored as given. The GMT range in the help text is not applied here.
                m_tZ.Value = value;
                ValueChangeHandler ev = m_tZChanged;
                if (ev != null)
                {

                    // Changed handlers receive the same two strings.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_tZ.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the daylight adjustment.
        /// </summary>
        protected PropertyInt m_daylight; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new daylight value is stored.
        /// </summary>
        private ValueChangeHandler m_daylightChanging;
        /// <summary>
        /// Passed to the execution context after the daylight value changes.
        /// </summary>
        private ValueChangeHandler m_daylightChanged;
        #endregion
        /// <summary>
        /// A handler here can see a value such as 4 before it is stored, since only the schema
        /// limits daylight to 0 to 3.
        /// </summary>
        public event ValueChangeHandler EventDaylightChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_daylightChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_daylightChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_daylightChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_daylightChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for daylight follow the shared subscription loop.
        /// </summary>
        public event ValueChangeHandler EventDaylightChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_daylightChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_daylightChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_daylightChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_daylightChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="daylight"/>
        ///<validation type="MinMax">
        ///<arg>0</arg>
        ///<arg>3</arg>
        ///</validation>
        ///<default>1</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Daylight adjustment
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(0L, 3L), HelpAttribute("Daylight adjustment"), DefaultValue(1L),SerializableProperty]
        public long daylight
        {
            // Range 0 to 3, default 1.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_daylight.Value;
                // Unboxes as long. With the default in place, this returns 1.
                return (long)res;
            }
            // Follows the shared setter order and does no range check.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_daylight.Value;
                // Example: with 1 stored, assigning 4 continues and is stored, above the schema
                // maximum of 3.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_daylightChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "daylight", old 1, new 4.
                    del(this, new ValueChangeEvent(m_daylight.Name, oldVal, value));
                }
                // Stored without reference to timezone or tZ.
                m_daylight.Value = value;
                ValueChangeHandler ev = m_daylightChanged;
                if (ev != null)
                {

                    // Changed handlers for daylight receive the same pair through the context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_daylight.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the charging characteristics switch.
        /// </summary>
        protected PropertyBool m_chargingCharacteristicsEnable; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before the charging switch is flipped.
        /// </summary>
        private ValueChangeHandler m_chargingCharacteristicsEnableChanging;
        /// <summary>
        /// Passed to the execution context after the charging switch flips.
        /// </summary>
        private ValueChangeHandler m_chargingCharacteristicsEnableChanged;
        #endregion
        /// <summary>
        /// Turning charging on from its default of false gives these handlers old false and new
        /// true.
        /// </summary>
        public event ValueChangeHandler EventChargingCharacteristicsEnableChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_chargingCharacteristicsEnableChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_chargingCharacteristicsEnableChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_chargingCharacteristicsEnableChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_chargingCharacteristicsEnableChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the switch use the same compare-and-swap publish.
        /// </summary>
        public event ValueChangeHandler EventChargingCharacteristicsEnableChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_chargingCharacteristicsEnableChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_chargingCharacteristicsEnableChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_chargingCharacteristicsEnableChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_chargingCharacteristicsEnableChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>bool</return>
        ///<seealso cref="chargingCharacteristicsEnable"/>
        ///<default>False</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Enable Charging Characteristics
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("Enable Charging Characteristics"),DefaultValue(false),SerializableProperty]
        public bool chargingCharacteristicsEnable
        {
            // Defaults to false. chargingCharacteristicsValue is kept even while this is false.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_chargingCharacteristicsEnable.Value;
                // Unboxes as bool, so any other stored type throws here.
                return (bool)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_chargingCharacteristicsEnable.Value;
                if (Object.Equals(oldVal, value)) {
                    // Assigning false while false is stored returns here, so no handler sees a
                    // no-op change.
                    return;
                }
                ValueChangeHandler del = m_chargingCharacteristicsEnableChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload name is "chargingCharacteristicsEnable", not the name of the value
                    // setting.
                    del(this, new ValueChangeEvent(m_chargingCharacteristicsEnable.Name, oldVal, value));
                }
                // Stored without reading or changing chargingCharacteristicsValue.
                m_chargingCharacteristicsEnable.Value = value;
                ValueChangeHandler ev = m_chargingCharacteristicsEnableChanged;
                if (ev != null)
                {

                    // Changed handlers learn of the switch through the execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_chargingCharacteristicsEnable.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the charging characteristics digit.
        /// </summary>
        protected PropertyString m_chargingCharacteristicsValue; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new charging digit is stored.
        /// </summary>
        private ValueChangeHandler m_chargingCharacteristicsValueChanging;
        /// <summary>
        /// Passed to the execution context after the charging digit changes.
        /// </summary>
        private ValueChangeHandler m_chargingCharacteristicsValueChanged;
        #endregion
        /// <summary>
        /// Handlers receive the stored digit strings, for example "8" to "A", not the "0x" labels.
        /// </summary>
        public event ValueChangeHandler EventChargingCharacteristicsValueChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_chargingCharacteristicsValueChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_chargingCharacteristicsValueChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_chargingCharacteristicsValueChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_chargingCharacteristicsValueChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the digit are added with the same lock-free loop.
        /// </summary>
        public event ValueChangeHandler EventChargingCharacteristicsValueChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_chargingCharacteristicsValueChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_chargingCharacteristicsValueChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_chargingCharacteristicsValueChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_chargingCharacteristicsValueChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="chargingCharacteristicsValue"/>
        ///<default>8</default>
        ///<choices>
        ///<choice value="0x0">0</choice>
        ///<choice value="0x1">1</choice>
        ///<choice value="0x2">2</choice>
        ///<choice value="0x3">3</choice>
        ///<choice value="0x4">4</choice>
        ///<choice value="0x5">5</choice>
        ///<choice value="0x6">6</choice>
        ///<choice value="0x7">7</choice>
        ///<choice value="0x8">8</choice>
        ///<choice value="0x9">9</choice>
        ///<choice value="0xA">A</choice>
        ///<choice value="0xB">B</choice>
        ///<choice value="0xC">C</choice>
        ///<choice value="0xD">D</choice>
        ///<choice value="0xE">E</choice>
        ///<choice value="0xF">F</choice>
        ///</choices>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Charging Characteristics Value
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("Charging Characteristics Value"),DefaultValue("8"),SerializableProperty,Choices(false, new Object[]{"0x0","0","0x0000","0x1","1","0x0100","0x2","2","0x0200","0x3","3","0x0300","0x4","4","0x0400","0x5","5","0x0500","0x6","6","0x0600","0x7","7","0x0700","0x8","8","0x0800","0x9","9","0x0900","0xA","A","0x0A00","0xB","B","0x0B00","0xC","C","0x0C00","0xD","D","0x0D00","0xE","E","0x0E00","0xF","F","0x0F00"})]
        public string chargingCharacteristicsValue
        {
            // Stored as the single hex digit ("0" to "F"), default "8". Each choice is a triple of
            // label, stored value and a third entry.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_chargingCharacteristicsValue.Value;
                // Returns "8" with the default in place.
                return (string)res;
            }
            // Lowercase digits or other text are stored as given. Choices are not enforced by the
            // setter.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_chargingCharacteristicsValue.Value;
                // Case matters: with "A" stored, assigning "a" is a change and raises both events.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_chargingCharacteristicsValueChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from the default: name "chargingCharacteristicsValue",
                    // old "8", new "A".
                    del(this, new ValueChangeEvent(m_chargingCharacteristicsValue.Name, oldVal, value));
                }
                // Stored even while chargingCharacteristicsEnable is false.
                m_chargingCharacteristicsValue.Value = value;
                ValueChangeHandler ev = m_chargingCharacteristicsValueChanged;
                if (ev != null)
                {

                    // Changed handlers receive the same digit pair.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_chargingCharacteristicsValue.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for locationType.
        /// </summary>
        protected PropertyInt m_locationType; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new location type is stored.
        /// </summary>
        private ValueChangeHandler m_locationTypeChanging;
        /// <summary>
        /// Passed to the execution context after the location type changes.
        /// </summary>
        private ValueChangeHandler m_locationTypeChanged;
        #endregion
        /// <summary>
        /// Handlers see the numeric code, 0 to 2 within the schema, not the choice label.
        /// </summary>
        public event ValueChangeHandler EventLocationTypeChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_locationTypeChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_locationTypeChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_locationTypeChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_locationTypeChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for locationType use the shared subscription pattern.
        /// </summary>
        public event ValueChangeHandler EventLocationTypeChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_locationTypeChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_locationTypeChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_locationTypeChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_locationTypeChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="locationType"/>
        ///<validation type="MinMax">
        ///<arg>0</arg>
        ///<arg>2</arg>
        ///</validation>
        ///<default>0</default>
        ///<choices>
        ///<choice value="0">Cell Id</choice>
        ///<choice value="1">Service Area Code</choice>
        ///<choice value="2">Routing Area Code</choice>
        ///</choices>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Location Type
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(0L, 2L), HelpAttribute("Location Type"), DefaultValue(0L),SerializableProperty,Choices(false, new Object[]{"Cell Id",0,"","Service Area Code",1,"","Routing Area Code",2,""})]
        public long locationType
        {
            // Range 0 to 2, default 0. The labels pair 0 with ci, 1 with sac and 2 with rac.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_locationType.Value;
                // Returns 0 with the default, which is the first choice in the list.
                return (long)res;
            }
            // The choice values in the attribute are int while the property is long. The setter
            // receives and stores a long.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_locationType.Value;
                // Example: with 0 stored, assigning 2 continues. Assigning 3 also continues and is
                // stored, although the schema maximum is 2.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_locationTypeChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from 0 to 2: name "locationType", old 0, new 2.
                    del(this, new ValueChangeEvent(m_locationType.Name, oldVal, value));
                }
                // Storing a type does not touch ci, sac or rac, which keep their own values.
                m_locationType.Value = value;
                ValueChangeHandler ev = m_locationTypeChanged;
                if (ev != null)
                {

                    // Changed handlers for locationType go through the execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_locationType.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the country code text.
        /// </summary>
        protected PropertyString m_mcc; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new mcc is stored.
        /// </summary>
        private ValueChangeHandler m_mccChanging;
        /// <summary>
        /// Passed to the execution context after the mcc changes.
        /// </summary>
        private ValueChangeHandler m_mccChanged;
        #endregion
        /// <summary>
        /// Handlers receive the codes as strings, for example "226" to "208".
        /// </summary>
        public event ValueChangeHandler EventMccChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_mccChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_mccChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_mccChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_mccChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for mcc are published with the same compare-and-swap loop.
        /// </summary>
        public event ValueChangeHandler EventMccChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_mccChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_mccChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_mccChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_mccChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="mcc"/>
        ///<default>226</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Mobile Country Code
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("Mobile Country Code"), DefaultValue("226"),SerializableProperty]
        public string mcc
        {
            // Text default "226". Kept as a string, so leading zeros survive.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_mcc.Value;
                // Returns "226" with the default in place.
                return (string)res;
            }
            // Length and digit content are not checked here.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_mcc.Value;
                // Text comparison: "226" and "0226" differ, so switching between them raises
                // events.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_mccChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // A handler throwing here leaves the old country code stored.
                    del(this, new ValueChangeEvent(m_mcc.Name, oldVal, value));
                }
                // Stored without reference to mnc.
                m_mcc.Value = value;
                ValueChangeHandler ev = m_mccChanged;
                if (ev != null)
                {

                    // Changed handlers receive the same code pair.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_mcc.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the network code text.
        /// </summary>
        protected PropertyString m_mnc; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new mnc is stored.
        /// </summary>
        private ValueChangeHandler m_mncChanging;
        /// <summary>
        /// Passed to the execution context after the mnc changes.
        /// </summary>
        private ValueChangeHandler m_mncChanged;
        #endregion
        /// <summary>
        /// Handlers see mnc changes only. A change to mcc raises its own events.
        /// </summary>
        public event ValueChangeHandler EventMncChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_mncChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_mncChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_mncChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_mncChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for mnc use the same lock-free subscription.
        /// </summary>
        public event ValueChangeHandler EventMncChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_mncChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_mncChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_mncChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_mncChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="mnc"/>
        ///<default>10</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Mobile Network Code
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("Mobile Network Code"), DefaultValue("10"),SerializableProperty]
        public string mnc
        {
            // Text default "10". A string keeps two- and three-digit codes with leading zeros
            // distinct.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_mnc.Value;
                // Returns "10" with the default in place.
                return (string)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_mnc.Value;
                // Example: "10" assigned over "10" returns here, while "010" assigned over "10" is
                // a change.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_mncChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "mnc", old "10", new "010".
                    del(this, new ValueChangeEvent(m_mnc.Name, oldVal, value));
                }
                // The text is stored as given, leading zeros included.
                m_mnc.Value = value;
                ValueChangeHandler ev = m_mncChanged;
                if (ev != null)
                {

                    // Changed handlers for mnc go through the execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_mnc.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the cell id text.
        /// </summary>
        protected PropertyString m_ci; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new cell id is stored.
        /// </summary>
        private ValueChangeHandler m_ciChanging;
        /// <summary>
        /// Passed to the execution context after the cell id changes.
        /// </summary>
        private ValueChangeHandler m_ciChanged;
        #endregion
        /// <summary>
        /// Handlers receive the hex text as typed, for example "1111" to "ABCD".
        /// </summary>
        public event ValueChangeHandler EventCiChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ciChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ciChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ciChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ciChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for ci follow the shared subscription loop.
        /// </summary>
        public event ValueChangeHandler EventCiChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ciChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ciChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ciChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ciChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="ci"/>
        ///<default>1111</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Cell ID (hex value, max 4 digits)
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("Cell ID"), DefaultValue("1111"),System.ComponentModel.Description("Cell ID (hex value, max 4 digits)"),SerializableProperty]
        public string ci
        {
            // The description says hex with at most 4 digits; default "1111". The setter checks
            // neither.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_ci.Value;
                // Returns "1111" with the default in place.
                return (string)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_ci.Value;
                // Case matters: "abcd" assigned over "ABCD" is a change and raises both events.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_ciChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from the default: name "ci", old "1111", new "ABCD".
                    del(this, new ValueChangeEvent(m_ci.Name, oldVal, value));
                }
                // Text longer than the four digits named in the description is stored as given.
                m_ci.Value = value;
                ValueChangeHandler ev = m_ciChanged;
                if (ev != null)
                {

                    // Changed handlers for ci receive the same text pair.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_ci.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the location area code text.
        /// </summary>
        protected PropertyString m_lac; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new lac is stored.
        /// </summary>
        private ValueChangeHandler m_lacChanging;
        /// <summary>
        /// Passed to the execution context after the lac changes.
        /// </summary>
        private ValueChangeHandler m_lacChanged;
        #endregion
        /// <summary>
        /// Handlers see the raw hex text, with no conversion to a number.
        /// </summary>
        public event ValueChangeHandler EventLacChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_lacChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_lacChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_lacChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_lacChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for lac are published with the same compare-and-swap loop.
        /// </summary>
        public event ValueChangeHandler EventLacChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_lacChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_lacChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_lacChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_lacChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="lac"/>
        ///<default>1101</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Location Area Code (hex value, max 4 digits)
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("Location Area Code"), DefaultValue("1101"),System.ComponentModel.Description("Location Area Code (hex value, max 4 digits)"),SerializableProperty]
        public string lac
        {
            // Hex with at most 4 digits per the description; default "1101".
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_lac.Value;
                // Returns "1101" with the default in place.
                return (string)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_lac.Value;
                // Compared as text, so "0x1101" and "1101" are different values.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_lacChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from the default: name "lac", old "1101", new value as
                    // typed.
                    del(this, new ValueChangeEvent(m_lac.Name, oldVal, value));
                }
                // Stored independently of ci, sac and rac.
                m_lac.Value = value;
                ValueChangeHandler ev = m_lacChanged;
                if (ev != null)
                {

                    // Changed handlers for lac go through the execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_lac.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the service area code text.
        /// </summary>
        protected PropertyString m_sac; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new sac is stored.
        /// </summary>
        private ValueChangeHandler m_sacChanging;
        /// <summary>
        /// Passed to the execution context after the sac changes.
        /// </summary>
        private ValueChangeHandler m_sacChanged;
        #endregion
        /// <summary>
        /// locationType 1 is labelled Service Area Code, but these handlers fire on sac changes
        /// whatever locationType holds.
        /// </summary>
        public event ValueChangeHandler EventSacChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_sacChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_sacChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_sacChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_sacChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for sac use the same lock-free subscription.
        /// </summary>
        public event ValueChangeHandler EventSacChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_sacChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_sacChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_sacChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_sacChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="sac"/>
        ///<default>1011</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Service Area Code (hex value, max 4 digits)
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("Service Area Code"), DefaultValue("1011"),System.ComponentModel.Description("Service Area Code (hex value, max 4 digits)"),SerializableProperty]
        public string sac
        {
            // Hex with at most 4 digits per the description; default "1011".
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_sac.Value;
                // Returns "1011" with the default in place.
                return (string)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_sac.Value;
                // Example: "1011" assigned over "1011" returns, while "1012" assigned over it is a
                // change.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_sacChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "sac", old "1011", new "1012".
                    del(this, new ValueChangeEvent(m_sac.Name, oldVal, value));
                }
                // Stored as text, with no length check against the four-digit description.
                m_sac.Value = value;
                ValueChangeHandler ev = m_sacChanged;
                if (ev != null)
                {

                    // Changed handlers for sac receive the same pair.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_sac.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the routing area code text.
        /// </summary>
        protected PropertyString m_rac; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new rac is stored.
        /// </summary>
        private ValueChangeHandler m_racChanging;
        /// <summary>
        /// Passed to the execution context after the rac changes.
        /// </summary>
        private ValueChangeHandler m_racChanged;
        #endregion
        /// <summary>
        /// Handlers see rac changes only. The mnc default is also "10", but the two values are
        /// separate.
        /// </summary>
        public event ValueChangeHandler EventRacChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_racChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_racChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_racChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_racChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for rac follow the shared subscription loop.
        /// </summary>
        public event ValueChangeHandler EventRacChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_racChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_racChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_racChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_racChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="rac"/>
        ///<default>10</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Routing Area Code (hex value, max 2 digits)
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("Routing Area Code"), DefaultValue("10"),System.ComponentModel.Description("Routing Area Code (hex value, max 2 digits)"),SerializableProperty]
        public string rac
        {
            // Hex with at most 2 digits per the description; default "10".
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_rac.Value;
                // Returns "10" with the default in place.
                return (string)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_rac.Value;
                // Compared as text, so "10" and "010" differ although both could read as the same
                // hex number.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_racChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from the default: name "rac", old "10", new value as
                    // typed.
                    del(this, new ValueChangeEvent(m_rac.Name, oldVal, value));
                }
                // Text longer than the two digits named in the description is stored as given.
                m_rac.Value = value;
                ValueChangeHandler ev = m_racChanged;
                if (ev != null)
                {

                    // Changed handlers for rac go through the execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_rac.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the camel text.
        /// </summary>
        protected PropertyString m_camel; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before new camel text is stored.
        /// </summary>
        private ValueChangeHandler m_camelChanging;
        /// <summary>
        /// Passed to the execution context after the camel text changes.
        /// </summary>
        private ValueChangeHandler m_camelChanged;
        #endregion
        /// <summary>
        /// With no default declared, the first change a handler sees may have a null old value.
        /// </summary>
        public event ValueChangeHandler EventCamelChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_camelChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_camelChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_camelChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_camelChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for camel use the same compare-and-swap loop.
        /// </summary>
        public event ValueChangeHandler EventCamelChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_camelChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_camelChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_camelChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_camelChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>String</return>
        ///<seealso cref="camel"/>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// CAMEL
        /// </description>
        /// </item>
        /// </list>
        [HelpAttribute("CAMEL"),System.ComponentModel.Description("Customised Application for Mobile network Enhanced Logic (CAMEL) Charging containter"),SerializableProperty]
        public string camel
        {
            // Has no DefaultValue attribute, unlike the other string settings, so it can read back
            // null until set.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_camel.Value;
                // The cast of a null stored value gives null. Callers that use the result as text
                // need to handle that.
                return (string)res;
            }
            // Null and a value compare unequal, so setting from null to any text raises both
            // events.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_camel.Value;
                // Assigning null over a stored null returns here with no events.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_camelChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a first assignment from unset: name "camel", old null, new the
                    // assigned text.
                    del(this, new ValueChangeEvent(m_camel.Name, oldVal, value));
                }
                // The text is stored exactly as given.
                m_camel.Value = value;
                ValueChangeHandler ev = m_camelChanged;
                if (ev != null)
                {

                    // Changed handlers for camel receive the same pair.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_camel.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the echo response wait.
        /// </summary>
        protected PropertyInt m_echoRequestTimeout; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new echo timeout is stored.
        /// </summary>
        private ValueChangeHandler m_echoRequestTimeoutChanging;
        /// <summary>
        /// Passed to the execution context after the echo timeout changes.
        /// </summary>
        private ValueChangeHandler m_echoRequestTimeoutChanged;
        #endregion
        /// <summary>
        /// A handler here can see 0 or 121 proposed, since only the schema limits this to 1 to 120.
        /// </summary>
        public event ValueChangeHandler EventEchoRequestTimeoutChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for echoRequestTimeout use the shared subscription loop.
        /// </summary>
        public event ValueChangeHandler EventEchoRequestTimeoutChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="echoRequestTimeout"/>
        ///<validation type="MinMax">
        ///<arg>1</arg>
        ///<arg>120</arg>
        ///</validation>
        ///<default>3</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Number of seconds to wait for an Echo Response message from the remote endpoint, in response to an Echo Request.
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(1L, 120L), HelpAttribute("Number of seconds to wait for an Echo Response message from the remote endpoint, in response to an Echo Request."), DefaultValue(3L),SerializableProperty]
        public long echoRequestTimeout
        {
            // Range 1 to 120 seconds, default 3. The three PDP context timeouts below share this
            // range and default.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_echoRequestTimeout.Value;
                // Returns 3 with the default in place.
                return (long)res;
            }
            // Follows the shared setter order and does no range check.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_echoRequestTimeout.Value;
                // Example: with 3 stored, assigning 121 continues and is stored, one above the
                // schema maximum.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_echoRequestTimeoutChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "echoRequestTimeout", old 3, new 121.
                    del(this, new ValueChangeEvent(m_echoRequestTimeout.Name, oldVal, value));
                }
                // Stored without reference to userPlaneEchoRequestTimeout, which has its own range
                // and value.
                m_echoRequestTimeout.Value = value;
                ValueChangeHandler ev = m_echoRequestTimeoutChanged;
                if (ev != null)
                {

                    // Changed handlers for the echo timeout go through the execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_echoRequestTimeout.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the echo retry count.
        /// </summary>
        protected PropertyInt m_echoRequestRetries; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new echo retry count is stored.
        /// </summary>
        private ValueChangeHandler m_echoRequestRetriesChanging;
        /// <summary>
        /// Passed to the execution context after the echo retry count changes.
        /// </summary>
        private ValueChangeHandler m_echoRequestRetriesChanged;
        #endregion
        /// <summary>
        /// Handlers may see 0 as a new count, which is inside the schema range of 0 to 100.
        /// </summary>
        public event ValueChangeHandler EventEchoRequestRetriesChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for echoRequestRetries are published with the same loop.
        /// </summary>
        public event ValueChangeHandler EventEchoRequestRetriesChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_echoRequestRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_echoRequestRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="echoRequestRetries"/>
        ///<validation type="MinMax">
        ///<arg>0</arg>
        ///<arg>100</arg>
        ///</validation>
        ///<default>5</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Maximum number of Echo Request re-transmissions that will be permitted when no Echo Response has been received.
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(0L, 100L), HelpAttribute("Maximum number of Echo Request re-transmissions that will be permitted when no Echo Response has been received."), DefaultValue(5L),SerializableProperty]
        public long echoRequestRetries
        {
            // Range 0 to 100, default 5. With the defaults, one request plus 5 retries at 3 s each
            // waits up to about 18 s before giving up.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_echoRequestRetries.Value;
                // Returns 5 with the default in place.
                return (long)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_echoRequestRetries.Value;
                // Example: with 5 stored, assigning 101 continues and is stored, above the schema
                // maximum of 100.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_echoRequestRetriesChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "echoRequestRetries", old 5, new 101.
                    del(this, new ValueChangeEvent(m_echoRequestRetries.Name, oldVal, value));
                }
                // Stored independently of echoRequestTimeout, even though the two together set the
                // wait.
                m_echoRequestRetries.Value = value;
                ValueChangeHandler ev = m_echoRequestRetriesChanged;
                if (ev != null)
                {

                    // Changed handlers receive the same count pair.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_echoRequestRetries.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the create PDP context wait.
        /// </summary>
        protected PropertyInt m_createPDPContextTimeout; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new create timeout is stored.
        /// </summary>
        private ValueChangeHandler m_createPDPContextTimeoutChanging;
        /// <summary>
        /// Passed to the execution context after the create timeout changes.
        /// </summary>
        private ValueChangeHandler m_createPDPContextTimeoutChanged;
        #endregion
        /// <summary>
        /// Handlers here see create changes only. Update and delete timeouts raise their own
        /// events.
        /// </summary>
        public event ValueChangeHandler EventCreatePDPContextTimeoutChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_createPDPContextTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_createPDPContextTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_createPDPContextTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_createPDPContextTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the create timeout use the same lock-free loop.
        /// </summary>
        public event ValueChangeHandler EventCreatePDPContextTimeoutChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_createPDPContextTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_createPDPContextTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_createPDPContextTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_createPDPContextTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="createPDPContextTimeout"/>
        ///<validation type="MinMax">
        ///<arg>1</arg>
        ///<arg>120</arg>
        ///</validation>
        ///<default>3</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Number of seconds to wait for a Create PDP Context Response message from the remote endpoint.
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(1L, 120L), HelpAttribute("Number of seconds to wait for a Create PDP Context Response message from the remote endpoint."), DefaultValue(3L),SerializableProperty]
        public long createPDPContextTimeout
        {
            // Range 1 to 120 seconds, default 3.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_createPDPContextTimeout.Value;
                // Returns 3 with the default in place.
                return (long)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_createPDPContextTimeout.Value;
                // Example: with 3 stored, assigning 0 continues and is stored, below the schema
                // minimum of 1.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_createPDPContextTimeoutChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "createPDPContextTimeout", old 3, new 0.
                    del(this, new ValueChangeEvent(m_createPDPContextTimeout.Name, oldVal, value));
                }
                // Stored without changing the update or delete timeouts, which share the same
                // range and default.
                m_createPDPContextTimeout.Value = value;
                ValueChangeHandler ev = m_createPDPContextTimeoutChanged;
                if (ev != null)
                {

                    // Changed handlers for the create timeout go through the execution context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_createPDPContextTimeout.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the create PDP context retry count.
        /// </summary>
        protected PropertyInt m_createPDPContextRetries; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new create retry count is stored.
        /// </summary>
        private ValueChangeHandler m_createPDPContextRetriesChanging;
        /// <summary>
        /// Passed to the execution context after the create retry count changes.
        /// </summary>
        private ValueChangeHandler m_createPDPContextRetriesChanged;
        #endregion
        /// <summary>
        /// Handlers receive counts such as 5 to 0. Both are inside the schema range.
        /// </summary>
        public event ValueChangeHandler EventCreatePDPContextRetriesChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_createPDPContextRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_createPDPContextRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_createPDPContextRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_createPDPContextRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the create retry count follow the shared loop.
        /// </summary>
        public event ValueChangeHandler EventCreatePDPContextRetriesChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_createPDPContextRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_createPDPContextRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_createPDPContextRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_createPDPContextRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="createPDPContextRetries"/>
        ///<validation type="MinMax">
        ///<arg>0</arg>
        ///<arg>100</arg>
        ///</validation>
        ///<default>5</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Maximum number of Create PDP Context Request re-transmissions that will be permitted when no Create PDP Context Response has been received.
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(0L, 100L), HelpAttribute("Maximum number of Create PDP Context Request re-transmissions that will be permitted when no Create PDP Context Response has been received."), DefaultValue(5L),SerializableProperty]
        public long createPDPContextRetries
        {
            // Range 0 to 100, default 5. Zero means the request is sent once.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_createPDPContextRetries.Value;
                // Returns 5 with the default in place.
                return (long)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_createPDPContextRetries.Value;
                // With defaults 3 and 5, one request plus 5 retries waits up to about 18 seconds
                // in all. Assigning 5 over 5 returns here.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_createPDPContextRetriesChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for a change from 5 to 0: name "createPDPContextRetries", old 5, new
                    // 0.
                    del(this, new ValueChangeEvent(m_createPDPContextRetries.Name, oldVal, value));
                }
                // Stored as given, with no check against the 100 maximum.
                m_createPDPContextRetries.Value = value;
                ValueChangeHandler ev = m_createPDPContextRetriesChanged;
                if (ev != null)
                {

                    // Changed handlers for the create retry count go through the execution
                    // context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_createPDPContextRetries.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the update PDP context wait.
        /// </summary>
        protected PropertyInt m_updatePDPContextTimeout; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new update timeout is stored.
        /// </summary>
        private ValueChangeHandler m_updatePDPContextTimeoutChanging;
        /// <summary>
        /// Passed to the execution context after the update timeout changes.
        /// </summary>
        private ValueChangeHandler m_updatePDPContextTimeoutChanged;
        #endregion
        /// <summary>
        /// Handlers here see update changes only, separate from create and delete.
        /// </summary>
        public event ValueChangeHandler EventUpdatePDPContextTimeoutChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_updatePDPContextTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_updatePDPContextTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_updatePDPContextTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_updatePDPContextTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the update timeout use the same compare-and-swap publish.
        /// </summary>
        public event ValueChangeHandler EventUpdatePDPContextTimeoutChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_updatePDPContextTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_updatePDPContextTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_updatePDPContextTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_updatePDPContextTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="updatePDPContextTimeout"/>
        ///<validation type="MinMax">
        ///<arg>1</arg>
        ///<arg>120</arg>
        ///</validation>
        ///<default>3</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Number of seconds to wait for an Update PDP Context Response message from the remote endpoint.
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(1L, 120L), HelpAttribute("Number of seconds to wait for an Update PDP Context Response message from the remote endpoint."), DefaultValue(3L),SerializableProperty]
        public long updatePDPContextTimeout
        {
            // Range 1 to 120 seconds, default 3.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_updatePDPContextTimeout.Value;
                // Returns 3 with the default in place.
                return (long)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_updatePDPContextTimeout.Value;
                // Example: with 3 stored, assigning 120 continues and is stored. 120 is the schema
                // maximum.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_updatePDPContextTimeoutChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "updatePDPContextTimeout", old 3, new 120.
                    del(this, new ValueChangeEvent(m_updatePDPContextTimeout.Name, oldVal, value));
                }
                // Stored as given, with no range check in the setter.
                m_updatePDPContextTimeout.Value = value;
                ValueChangeHandler ev = m_updatePDPContextTimeoutChanged;
                if (ev != null)
                {

                    // Changed handlers for the update timeout receive the same pair.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_updatePDPContextTimeout.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the update PDP context retry count.
        /// </summary>
        protected PropertyInt m_updatePDPContextRetries; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new update retry count is stored.
        /// </summary>
        private ValueChangeHandler m_updatePDPContextRetriesChanging;
        /// <summary>
        /// Passed to the execution context after the update retry count changes.
        /// </summary>
        private ValueChangeHandler m_updatePDPContextRetriesChanged;
        #endregion
        /// <summary>
        /// Handlers see update retry changes only.
        /// </summary>
        public event ValueChangeHandler EventUpdatePDPContextRetriesChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_updatePDPContextRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_updatePDPContextRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_updatePDPContextRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_updatePDPContextRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the update retry count use the shared subscription loop.
        /// </summary>
        public event ValueChangeHandler EventUpdatePDPContextRetriesChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_updatePDPContextRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_updatePDPContextRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_updatePDPContextRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_updatePDPContextRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="updatePDPContextRetries"/>
        ///<validation type="MinMax">
        ///<arg>0</arg>
        ///<arg>100</arg>
        ///</validation>
        ///<default>5</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Maximum number of Update PDP Context Request re-transmissions that will be permitted when no Update PDP Context Response has been received.
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(0L, 100L), HelpAttribute("Maximum number of Update PDP Context Request re-transmissions that will be permitted when no Update PDP Context Response has been received."), DefaultValue(5L),SerializableProperty]
        public long updatePDPContextRetries
        {
            // Range 0 to 100, default 5.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_updatePDPContextRetries.Value;
                // Returns 5 with the default in place.
                return (long)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_updatePDPContextRetries.Value;
                // Example: with 5 stored, assigning -1 continues and is stored, below the schema
                // minimum of 0.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_updatePDPContextRetriesChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "updatePDPContextRetries", old 5, new -1.
                    del(this, new ValueChangeEvent(m_updatePDPContextRetries.Name, oldVal, value));
                }
                // Committed only after every changing handler has returned normally.
                m_updatePDPContextRetries.Value = value;
                ValueChangeHandler ev = m_updatePDPContextRetriesChanged;
                if (ev != null)
                {

                    // Changed handlers for the update retry count go through the execution
                    // context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_updatePDPContextRetries.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the delete PDP context wait.
        /// </summary>
        protected PropertyInt m_deletePDPContextTimeout; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new delete timeout is stored.
        /// </summary>
        private ValueChangeHandler m_deletePDPContextTimeoutChanging;
        /// <summary>
        /// Passed to the execution context after the delete timeout changes.
        /// </summary>
        private ValueChangeHandler m_deletePDPContextTimeoutChanged;
        #endregion
        /// <summary>
        /// Handlers here see delete changes only, separate from create and update.
        /// </summary>
        public event ValueChangeHandler EventDeletePDPContextTimeoutChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_deletePDPContextTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_deletePDPContextTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_deletePDPContextTimeoutChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_deletePDPContextTimeoutChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the delete timeout use the same lock-free loop.
        /// </summary>
        public event ValueChangeHandler EventDeletePDPContextTimeoutChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_deletePDPContextTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_deletePDPContextTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_deletePDPContextTimeoutChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_deletePDPContextTimeoutChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="deletePDPContextTimeout"/>
        ///<validation type="MinMax">
        ///<arg>1</arg>
        ///<arg>120</arg>
        ///</validation>
        ///<default>3</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Number of seconds to wait for a Delete PDP Context Response message from the remote endpoint.
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(1L, 120L), HelpAttribute("Number of seconds to wait for a Delete PDP Context Response message from the remote endpoint."), DefaultValue(3L),SerializableProperty]
        public long deletePDPContextTimeout
        {
            // Range 1 to 120 seconds, default 3.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_deletePDPContextTimeout.Value;
                // Returns 3 with the default in place.
                return (long)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_deletePDPContextTimeout.Value;
                // Example: with 3 stored, assigning 1 continues and is stored. 1 is the schema
                // minimum.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_deletePDPContextTimeoutChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "deletePDPContextTimeout", old 3, new 1.
                    del(this, new ValueChangeEvent(m_deletePDPContextTimeout.Name, oldVal, value));
                }
                // Stored as given, with no range check in the setter.
                m_deletePDPContextTimeout.Value = value;
                ValueChangeHandler ev = m_deletePDPContextTimeoutChanged;
                if (ev != null)
                {

                    // Changed handlers for the delete timeout receive the same pair.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_deletePDPContextTimeout.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the delete PDP context retry count.
        /// </summary>
        protected PropertyInt m_deletePDPContextRetries; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before a new delete retry count is stored.
        /// </summary>
        private ValueChangeHandler m_deletePDPContextRetriesChanging;
        /// <summary>
        /// Passed to the execution context after the delete retry count changes.
        /// </summary>
        private ValueChangeHandler m_deletePDPContextRetriesChanged;
        #endregion
        /// <summary>
        /// Handlers see delete retry changes only.
        /// </summary>
        public event ValueChangeHandler EventDeletePDPContextRetriesChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_deletePDPContextRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_deletePDPContextRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_deletePDPContextRetriesChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_deletePDPContextRetriesChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for the delete retry count follow the shared loop.
        /// </summary>
        public event ValueChangeHandler EventDeletePDPContextRetriesChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_deletePDPContextRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_deletePDPContextRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_deletePDPContextRetriesChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_deletePDPContextRetriesChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>long</return>
        ///<seealso cref="deletePDPContextRetries"/>
        ///<validation type="MinMax">
        ///<arg>0</arg>
        ///<arg>100</arg>
        ///</validation>
        ///<default>5</default>
        ///</summary>
        /// <list type="Table">
        /// <item>
        /// <description>
        /// Maximum number of Delete PDP Context Request re-transmissions that will be permitted when no Delete PDP Context Response has been received.
        /// </description>
        /// </item>
        /// </list>
        [ValidationMinMax(0L, 100L), HelpAttribute("Maximum number of Delete PDP Context Request re-transmissions that will be permitted when no Delete PDP Context Response has been received."), DefaultValue(5L),SerializableProperty]
        public long deletePDPContextRetries
        {
            // Range 0 to 100, default 5.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_deletePDPContextRetries.Value;
                // Returns 5 with the default in place.
                return (long)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_deletePDPContextRetries.Value;
                // Example: with 5 stored, assigning 100 continues and is stored. 100 is the schema
                // maximum.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_deletePDPContextRetriesChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload for that example: name "deletePDPContextRetries", old 5, new 100.
                    del(this, new ValueChangeEvent(m_deletePDPContextRetries.Name, oldVal, value));
                }
                // Stored without reference to the delete timeout.
                m_deletePDPContextRetries.Value = value;
                ValueChangeHandler ev = m_deletePDPContextRetriesChanged;
                if (ev != null)
                {

                    // Changed handlers for the delete retry count go through the execution
                    // context.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_deletePDPContextRetries.Name, oldVal, value));
                }
            }
        }
        #region Protected fields
        /// <summary>
        /// Backing object for the GGSN restart support switch, the last of the 32 created in the
        /// constructor.
        /// </summary>
        protected PropertyBool m_ggsnRestartSupported; 
        #endregion
        
        #region Event handler related fields
        /// <summary>
        /// Invoked synchronously before the restart switch flips.
        /// </summary>
        private ValueChangeHandler m_ggsnRestartSupportedChanging;
        /// <summary>
        /// Passed to the execution context after the restart switch flips.
        /// </summary>
        private ValueChangeHandler m_ggsnRestartSupportedChanged;
        #endregion
        /// <summary>
        /// Turning restart support on from its default of false gives these handlers old false and
        /// new true.
        /// </summary>
        public event ValueChangeHandler EventGgsnRestartSupportedChanging
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnRestartSupportedChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnRestartSupportedChanging, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnRestartSupportedChanging;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnRestartSupportedChanging, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        /// <summary>
        /// Changed handlers for ggsnRestartSupported use the same compare-and-swap loop.
        /// </summary>
        public event ValueChangeHandler EventGgsnRestartSupportedChanged
        {
            add
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnRestartSupportedChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Combine(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnRestartSupportedChanged, desired, prior) == prior) break;
                } while (true);
            }
            remove
            {
                ValueChangeHandler prior;
                do
                {
                    prior = m_ggsnRestartSupportedChanged;
                    ValueChangeHandler desired = (ValueChangeHandler)Delegate.Remove(prior, value);
                    if (System.Threading.Interlocked.CompareExchange(ref m_ggsnRestartSupportedChanged, desired, prior) == prior) break;
                } while (true);
            }
        }
        
        ///<return>bool</return>
        ///<seealso cref="ggsnRestartSupported"/>
        ///<default>False</default>
        ///</summary>
        [HelpAttribute("Enable GGSN Restart Support"),DefaultValue(false),SerializableProperty]
        public bool ggsnRestartSupported
        {
            // Defaults to false.
            [DebuggerHidden]
            get
            {
                InitOnce();
                Object res = m_ggsnRestartSupported.Value;
                // Unboxes as bool, so a stored value of any other type throws here.
                return (bool)res;
            }
            // Follows the shared setter order.
            [DebuggerHidden]
            set
            {
                InitOnce();
                Object oldVal = m_ggsnRestartSupported.Value;
                // Assigning false while false is stored returns here with no events.
                if (Object.Equals(oldVal, value)) {
                    return;
                }
                ValueChangeHandler del = m_ggsnRestartSupportedChanging;
                if (del != null && !ExecContext.CurrentContext.DisableEvents)
                {
                    // Payload name is "ggsnRestartSupported", taken from the backing object.
                    del(this, new ValueChangeEvent(m_ggsnRestartSupported.Name, oldVal, value));
                }
                // The flag is stored only after the changing handlers have returned.
                m_ggsnRestartSupported.Value = value;
                ValueChangeHandler ev = m_ggsnRestartSupportedChanged;
                if (ev != null)
                {

                    // This is the last property's changed notice in the class, dispatched through
                    // the execution context like the rest.
                    ExecContext.CurrentContext.ProcessEvent(ev, this, new ValueChangeEvent(m_ggsnRestartSupported.Name, oldVal, value));
                }
            }
        }
        /// <summary>
        /// Looks up a method by fingerprint in this type's cloned table. An unknown fingerprint
        /// returns null, since the Hashtable indexer returns null for missing keys.
        /// </summary>
        public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
        {
            // A null fingerprint makes the Hashtable indexer throw ArgumentNullException. A stored
            // value that is not an XRemoteMethod makes the cast throw InvalidCastException.
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }
        /// <summary>
        /// Instance form of the same lookup. It ignores instance state and answers as the static
        /// form does.
        /// </summary>
        public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
        {
            // Reads the same static table as GetRemoteMethodStatic, so an entry added there is
            // visible here as well.
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }
        /// <summary>
        /// Adds no matching of its own and defers fully to the base type.
        /// </summary>
        public override bool EventMatcher(IRequest i_context)
        {
            // Passing i_context through unchanged means the base type alone decides the result.
            return base.EventMatcher(i_context);
        }
        /// <summary>
        /// Builds a new ClassInfo on each read, chained to the base type's ClassInfo, with an empty
        /// handler list. Callers that compare by reference get a different object each time.
        /// </summary>
        public static Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo
        {
            // Runs on every read. No value is cached in a field.
            get
            {
                // The list is empty and handed to ClassInfo as this level's instance handlers.
                ArrayList instanceHandlers = new ArrayList();
                // Chains to GTPNGRangeSkeleton._classInfo, which is itself read at this point, and
                // names GTPNGSGSNRange as the described type. The remaining arguments are passed
                // as fixed values.
                return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo(GTPNGRangeSkeleton._classInfo, typeof(GTPNGSGSNRange), 1, false, instanceHandlers, "");
            }
        }
    }
}
