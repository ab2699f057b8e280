/*
 * Defines an abstract base for a range object whose settings live in typed property wrappers: one
 * per public property, created in the instance constructor and disposed together. Every setter
 * follows one order: call InitOnce, read the old value, return early if it equals the new one,
 * raise the Changing event directly, store the value, then pass the Changed event to
 * ExecContext.CurrentContext.ProcessEvent. The static constructor builds the method table,
 * metadata map and schema node once, and all instances share them. Attributes on each property
 * feed the metadata taken from this type.
 */
using System;
using System.Collections;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server;

namespace Ixlevik.Valdelin.StackManager
{
	/// <summary>
	/// Abstract because ipRange has no implementation here; a concrete subclass must supply it
	/// before it can be instantiated.
	/// </summary>
	public abstract class GTPNGRNCRangeSkeleton : GTPNGRange
	{
		/// <summary>
		/// Built once for the concrete GTPNGRNCRange type and returned by every instance's schema
		/// property.
		/// </summary>
		public static readonly SchemaNode ms_metaSchema;
		/// <summary>
		/// Metadata read from this skeleton type, so its attributes (defaults, validation ranges,
		/// choices, help) are what this map holds.
		/// </summary>
		public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
		#region Proxies
		/// <summary>
		/// Declared null but replaced in the static constructor by a clone of
		/// GTPNGRangeSkeleton.ms_Methods. Hashtable.Clone is shallow, so entries added here do not
		/// change the base table, but the shared XRemoteMethod values are the same objects.
		/// </summary>
		protected static readonly Hashtable ms_Methods = null;
		#endregion
		/// <summary>
		/// Stored as an untyped PropertyObject; the getter casts to GTPNGSGSNRange, and the setter
		/// only accepts that type or null.
		/// </summary>
		protected PropertyObject m_parentSgsnRange;
		protected PropertyBool m_directTunnel;
		protected PropertyString m_tZ;
		protected PropertyInt m_daylight;
		protected PropertyInt m_locationType;
		protected PropertyString m_mcc;
		protected PropertyString m_mnc;
		protected PropertyString m_ci;
		protected PropertyString m_lac;
		protected PropertyString m_sac;
		protected PropertyString m_rac;
		protected PropertyString m_camel;

		/// <summary>
		/// Each property has a Changing and Changed pair; a handler on Changing runs before the new
		/// value is stored and sees old and new values.
		/// </summary>
		public event ValueChangeHandler EventParentSgsnRangeChanging;
		public event ValueChangeHandler EventParentSgsnRangeChanged;
		public event ValueChangeHandler EventDirectTunnelChanging;
		public event ValueChangeHandler EventDirectTunnelChanged;
		public event ValueChangeHandler EventTZChanging;
		public event ValueChangeHandler EventTZChanged;
		public event ValueChangeHandler EventDaylightChanging;
		public event ValueChangeHandler EventDaylightChanged;
		public event ValueChangeHandler EventLocationTypeChanging;
		public event ValueChangeHandler EventLocationTypeChanged;
		public event ValueChangeHandler EventMccChanging;
		public event ValueChangeHandler EventMccChanged;
		public event ValueChangeHandler EventMncChanging;
		public event ValueChangeHandler EventMncChanged;
		public event ValueChangeHandler EventCiChanging;
		public event ValueChangeHandler EventCiChanged;
		public event ValueChangeHandler EventLacChanging;
		public event ValueChangeHandler EventLacChanged;
		public event ValueChangeHandler EventSacChanging;
		public event ValueChangeHandler EventSacChanged;
		public event ValueChangeHandler EventRacChanging;
		public event ValueChangeHandler EventRacChanged;
		public event ValueChangeHandler EventCamelChanging;
		public event ValueChangeHandler EventCamelChanged;

		/// <summary>
		/// Order matters: the metadata map must exist before the SchemaNode that is built from it.
		/// </summary>
		static GTPNGRNCRangeSkeleton()
		{
						// Clone proxies from base class.
			#region Cloning Proxy Methods
			ms_Methods = (Hashtable)GTPNGRangeSkeleton.ms_Methods.Clone();
									#endregion
			// Reads the attributes on this type's properties, including those inherited through
			// the class chain as GetPropertiesMetadata resolves them.
			ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGRNCRangeSkeleton));
			// The schema is keyed to the concrete GTPNGRNCRange type, not to this abstract
			// skeleton.
			ms_metaSchema = new SchemaNode(typeof(GTPNGRNCRange), ms_propertyMetadataMap);
		}

		/// <summary>
		/// Each wrapper receives this object as owner plus a name string; the setters report
		/// ((PropertyBase)field).Name in their ValueChangeEvent.
		/// </summary>
		public GTPNGRNCRangeSkeleton()
		{
			m_parentSgsnRange = new PropertyObject(this, "parentSgsnRange");
			m_directTunnel = new PropertyBool(this, "directTunnel");
			m_tZ = new PropertyString(this, "tZ");
			m_daylight = new PropertyInt(this, "daylight");
			m_locationType = new PropertyInt(this, "locationType");
			m_mcc = new PropertyString(this, "mcc");
			m_mnc = new PropertyString(this, "mnc");
			m_ci = new PropertyString(this, "ci");
			m_lac = new PropertyString(this, "lac");
			m_sac = new PropertyString(this, "sac");
			m_rac = new PropertyString(this, "rac");
			m_camel = new PropertyString(this, "camel");
		}

		/// <summary>
		/// Releases this level's wrappers, then always delegates to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try	
			{
				// Wrappers are released only on explicit disposal; if one throws, the later ones
				// in the list are not reached, but the finally block still runs.
				if (disposing)
				{
					((PropertyBase)m_parentSgsnRange).Dispose();
					((PropertyBase)m_directTunnel).Dispose();
					((PropertyBase)m_tZ).Dispose();
					((PropertyBase)m_daylight).Dispose();
					((PropertyBase)m_locationType).Dispose();
					((PropertyBase)m_mcc).Dispose();
					((PropertyBase)m_mnc).Dispose();
					((PropertyBase)m_ci).Dispose();
					((PropertyBase)m_lac).Dispose();
					((PropertyBase)m_sac).Dispose();
					((PropertyBase)m_rac).Dispose();
					((PropertyBase)m_camel).Dispose();
				}
			}
			finally
			{
                // Inside finally so the base class is disposed even when a wrapper's Dispose
                // throws.
                base.Dispose(disposing);
			}
		}
		
		/// <summary>
		/// Returns the shared static node, so all instances report the same schema object.
		/// </summary>
		public override SchemaNode schema
		{
			get { return ms_metaSchema; }
		}

		public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
		{
			get { return ms_propertyMetadataMap; }
		}

		
		/// <summary>
		/// [Polymorphic] appears only on this property among those defined here, matching its
		/// object-typed, cast-on-read storage.
		/// </summary>
		[Synchronized]
		[SerializableProperty]
		[Polymorphic]
		[Help("Parent SGSN range.")]
		public GTPNGSGSNRange parentSgsnRange
		{
			get
			{
				// InitOnce runs before every read and write of every property in this class.
				InitOnce();
				return (GTPNGSGSNRange) m_parentSgsnRange.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_parentSgsnRange.Value;
				// Static object.Equals handles null on either side; assigning the same instance or
				// null over null returns here without raising either event.
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				// The Changing event is invoked synchronously, and only when DisableEvents is
				// false; an exception from a handler propagates before the value is stored.
				if (EventParentSgsnRangeChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventParentSgsnRangeChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_parentSgsnRange).Name, 
										oldValue,
										value));
				// Stored only after the Changing handlers have returned.
				m_parentSgsnRange.Value = value;
				// This branch does not check DisableEvents; it hands the Changed delegate to
				// ProcessEvent with the same old and new values.
				if (EventParentSgsnRangeChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventParentSgsnRangeChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_parentSgsnRange).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// Unlike parentSgsnRange and directTunnel, the later properties carry no [Synchronized]
		/// attribute.
		/// </summary>
		[Synchronized]
		[SerializableProperty]
		[Help("Direct tunnel enabled.")]
		public bool directTunnel
		{
			get
			{
				InitOnce();
				return m_directTunnel.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_directTunnel.Value;
				// Both values are boxed bools here; setting true over true returns early with no
				// events.
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventDirectTunnelChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventDirectTunnelChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_directTunnel).Name, 
										oldValue,
										value));
				m_directTunnel.Value = value;
				if (EventDirectTunnelChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventDirectTunnelChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_directTunnel).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// The Help text gives the allowed offset range; the setter itself stores any string,
		/// including null, that differs from the current value.
		/// </summary>
		[SerializableProperty]
		[System.ComponentModel.Description("Time Zone")]
		[Help("GMT Format: valid interval is from -12:00 to +14:00")]
		[DefaultValue("1")]
		public string tZ
		{
			get
			{
				InitOnce();
				return m_tZ.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_tZ.Value;
				// String comparison through object.Equals is by value, so assigning "1" over "1"
				// raises nothing.
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventTZChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventTZChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_tZ).Name, 
										oldValue,
										value));
				m_tZ.Value = value;
				if (EventTZChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventTZChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_tZ).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// ValidationMinMax limits daylight to 0 through 3 in the metadata; the default is 1.
		/// </summary>
		[ValidationMinMax(0L, 3L, null)]
		[SerializableProperty]
		[Help("Daylight adjustment")]
		[DefaultValue(1L)]
		public long daylight
		{
			get
			{
				InitOnce();
				return m_daylight.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_daylight.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventDaylightChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventDaylightChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_daylight).Name, 
										oldValue,
										value));
				m_daylight.Value = value;
				if (EventDaylightChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventDaylightChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_daylight).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// Choices map labels to stored numbers: picking "Service Area Code" stores 1, matching the
		/// 0 to 2 range in ValidationMinMax.
		/// </summary>
		[ValidationMinMax(0L, 2L, null)]
		[Choices(false, new object[] { "Cell Id", 0, "", "Service Area Code", 1, "", "Routing Area Code", 2, "" })]
		[SerializableProperty]
		[Help("Location Type")]
		[DefaultValue(0L)]
		public long locationType
		{
			get
			{
				InitOnce();
				return m_locationType.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_locationType.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				// Handlers receive oldValue as read from the wrapper before the assignment on the
				// next line.
				if (EventLocationTypeChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventLocationTypeChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_locationType).Name, 
										oldValue,
										value));
				m_locationType.Value = value;
				if (EventLocationTypeChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventLocationTypeChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_locationType).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// The default is held as a string, so leading zeros in such codes are kept rather than
		/// lost as they would be in a number.
		/// </summary>
		[SerializableProperty]
		[Help("Mobile Country Code")]
		[DefaultValue("226")]
		public string mcc
		{
			get
			{
				InitOnce();
				return m_mcc.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_mcc.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventMccChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventMccChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_mcc).Name, 
										oldValue,
										value));
				m_mcc.Value = value;
				if (EventMccChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventMccChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_mcc).Name, 
							oldValue,
							value));
			}
		}
		[SerializableProperty]
		[Help("Mobile Network Code")]
		[DefaultValue("10")]
		public string mnc
		{
			get
			{
				InitOnce();
				return m_mnc.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_mnc.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventMncChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventMncChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_mnc).Name, 
										oldValue,
										value));
				m_mnc.Value = value;
				if (EventMncChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventMncChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_mnc).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// The hex format and four-digit limit are stated only in Description and Help; this setter
		/// does not parse the string.
		/// </summary>
		[SerializableProperty]
		[System.ComponentModel.Description("Cell ID (hex value, max 4 digits)")]
		[Help("Cell ID (hex value, max 4 digits)")]
		[DefaultValue("1111")]
		public string ci
		{
			get
			{
				InitOnce();
				return m_ci.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_ci.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventCiChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventCiChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_ci).Name, 
										oldValue,
										value));
				m_ci.Value = value;
				if (EventCiChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventCiChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_ci).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// The same pattern as ci: a string default, with the format given only in the description
		/// text.
		/// </summary>
		[SerializableProperty]
		[System.ComponentModel.Description("Location Area Code (hex value, max 4 digits)")]
		[Help("Location Area Code (hex value, max 4 digits)")]
		[DefaultValue("1101")]
		public string lac
		{
			get
			{
				InitOnce();
				return m_lac.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_lac.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventLacChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventLacChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_lac).Name, 
										oldValue,
										value));
				m_lac.Value = value;
				if (EventLacChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventLacChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_lac).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// The default "1011" is a string; its meaning as hex comes only from the Help text.
		/// </summary>
		[SerializableProperty]
		[System.ComponentModel.Description("Service Area Code (hex value, max 4 digits)")]
		[Help("Service Area Code (hex value, max 4 digits)")]
		[DefaultValue("1011")]
		public string sac
		{
			get
			{
				InitOnce();
				return m_sac.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_sac.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventSacChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventSacChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_sac).Name, 
										oldValue,
										value));
				m_sac.Value = value;
				if (EventSacChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventSacChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_sac).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// This code allows at most two hex digits, half of the ci, lac and sac limits, per its
		/// description.
		/// </summary>
		[SerializableProperty]
		[System.ComponentModel.Description("Routing Area Code (hex value, max 2 digits)")]
		[Help("Routing Area Code (hex value, max 2 digits)")]
		[DefaultValue("10")]
		public string rac
		{
			get
			{
				InitOnce();
				return m_rac.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_rac.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				if (EventRacChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventRacChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_rac).Name, 
										oldValue,
										value));
				m_rac.Value = value;
				if (EventRacChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventRacChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_rac).Name, 
							oldValue,
							value));
			}
		}
		/// <summary>
		/// Unlike the other string properties, camel has no DefaultValue attribute.
		/// </summary>
		[SerializableProperty]
		[System.ComponentModel.Description("Customised Application for Mobile network Enhanced Logic (CAMEL) Charging containter")]
		[Help("CAMEL")]
		public string camel
		{
			get
			{
				InitOnce();
				return m_camel.Value;
			}
			set
			{
				InitOnce();
				object oldValue = m_camel.Value;
				if (Equals(oldValue, value)) 
				{
					return;
				}
		
				// The event pair for camel follows the same Changing-then-store-then-Changed order
				// as every other setter.
				if (EventCamelChanging != null && ExecContext.CurrentContext.DisableEvents == false) 
							EventCamelChanging(
									this, 
									new ValueChangeEvent(
										((PropertyBase)m_camel).Name, 
										oldValue,
										value));
				m_camel.Value = value;
				if (EventCamelChanged != null) 
					ExecContext.CurrentContext.ProcessEvent(
						EventCamelChanged,
						this, 
						new ValueChangeEvent(
							((PropertyBase)m_camel).Name, 
							oldValue,
							value));
			}
		}
		
		/// <summary>
		/// Looks up a remote method by fingerprint without an instance. Hashtable returns null for
		/// a missing key, and casting null gives null, so an unknown fingerprint yields null
		/// instead of throwing.
		/// </summary>
		public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
		{
			return (XRemoteMethod)ms_Methods[i_fingerprint];
		}
		
		/// <summary>
		/// Reads the same static table as GetRemoteMethodStatic, so instance and static lookups
		/// always agree.
		/// </summary>
		public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
		{
			return (XRemoteMethod)ms_Methods[i_fingerprint];
		}
		/// <summary>
		/// Adds no matching logic of its own; the result comes entirely from the base
		/// implementation.
		/// </summary>
		public override bool EventMatcher(IRequest i_context)
		{
			return base.EventMatcher(
				i_context);
		}

		#region All possible implementations of inherited polymorphic properties
									/// <summary>
									/// [RuntimeOnly] and [SerializableProperty] are declared here
									/// on the abstract property, so the metadata map records them.
									/// </summary>
									[RuntimeOnly]
		[SerializableProperty]
		public abstract IpV4V6Range ipRange
		{
			get;
			set;
		}
		#endregion

		#region Class Info (for polymorphism)

		/// <summary>
		/// A new ClassInfo is built on every access, chained to GTPNGRangeSkeleton._classInfo, with
		/// the concrete GTPNGRNCRange type.
		/// </summary>
		public static Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo
		{
			get
			{
				// Always empty here, so no ancestor values are passed on to ClassInfo.
				System.Collections.ArrayList ancestorValues = new System.Collections.ArrayList();
				return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo(GTPNGRangeSkeleton._classInfo, typeof(GTPNGRNCRange), 1, false, ancestorValues, "");
			}
		}
		#endregion
    }
}
