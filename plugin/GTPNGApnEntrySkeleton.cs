/*
 * Defines an abstract base for an APN entry object whose seven settings are each held in a
 * framework property wrapper and exposed through public properties that carry serialization,
 * default, validation and choice attributes. A static constructor builds one metadata map and
 * schema shared by every instance, and clones the base remote-method table for fingerprint
 * lookups. The constructor creates the wrappers, the properties read and write through them after
 * InitOnce, and Dispose releases them. Each setter skips unchanged values, raises a Changing event
 * before storing, and hands a Changed event to the current execution context after storing.
 */
namespace Ixlevik.Valdelin.StackManager
{
    using Ixlevik.RpFramework.Server.Core;
    using System;
    using System.Collections;
    using Ixlevik.RpFramework.Metaschema;
    using Ixlevik.RpFramework.Server.Core.PackageManager;

    public abstract class GTPNGApnEntrySkeleton : IxLoadRestObject
	{
        /// <summary>
        /// Built once in the static constructor from the concrete GTPNGApnEntry type and the
        /// metadata map, then returned by schema for every instance.
        /// </summary>
        static public readonly Ixlevik.RpFramework.Metaschema.SchemaNode ms_metaSchema;
        /// <summary>
        /// Metadata read from the attributes on this skeleton's properties; it must be assigned
        /// before ms_metaSchema because the schema is built from it.
        /// </summary>
        static public readonly Ixlevik.RpFramework.Metaschema.ReadOnlyDictionary<String, Ixlevik.RpFramework.Metaschema.PropertyMetadata> ms_propertyMetadataMap;

        /// <summary>
        /// Backing wrappers for the public properties below; each property reads and writes only
        /// through its own wrapper.
        /// </summary>
        protected PropertyBool m_enabled;
        protected PropertyString m_ipType;
        protected PropertyString m_name;
        protected PropertyInt m_selectionMode;
        protected PropertyInt m_restriction;
        protected PropertyString m_qosLabel;
        protected PropertyObject m_qosv1;

        /// <summary>
        /// Starts null and is replaced in the static constructor by a clone of the base table, so
        /// entries added to this copy do not reach IxLoadRestObjectSkeleton.ms_Methods.
        /// </summary>
        protected static readonly System.Collections.Hashtable ms_Methods = null;
        /// <summary>
        /// Each property has a Changing event, raised before the new value is stored and skipped
        /// when the context disables events, and a Changed event, handed to
        /// ExecContext.ProcessEvent after storing.
        /// </summary>
        public event ValueChangeHandler EventEnabledChanging;

        public event ValueChangeHandler EventEnabledChanged;

        public event ValueChangeHandler EventIpTypeChanging;

        public event ValueChangeHandler EventIpTypeChanged;

        public event ValueChangeHandler EventNameChanging;

        public event ValueChangeHandler EventNameChanged;

        public event ValueChangeHandler EventSelectionModeChanging;

        public event ValueChangeHandler EventSelectionModeChanged;

        public event ValueChangeHandler EventRestrictionChanging;

        public event ValueChangeHandler EventRestrictionChanged;

        public event ValueChangeHandler EventQosLabelChanging;

        public event ValueChangeHandler EventQosLabelChanged;

        public event ValueChangeHandler EventQosv1Changing;

        public event ValueChangeHandler EventQosv1Changed;

        static GTPNGApnEntrySkeleton()
        {
            // Hashtable.Clone is shallow: the table is new, but its XRemoteMethod values are the
            // same objects held by the base table.
            ms_Methods = (System.Collections.Hashtable)
                IxLoadRestObjectSkeleton.ms_Methods.Clone();

            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGApnEntrySkeleton));
            // The schema is keyed to the concrete type GTPNGApnEntry, while the metadata came from
            // this skeleton type.
            ms_metaSchema = new Ixlevik.RpFramework.Metaschema.SchemaNode(typeof(GTPNGApnEntry), ms_propertyMetadataMap);
        }

        public GTPNGApnEntrySkeleton() : base()
        {
            // Each wrapper gets this object as owner and a property name; the setters put the
            // wrapper's Name into every ValueChangeEvent they raise.
            this.m_enabled = new PropertyBool(this, "enabled");
            this.m_ipType = new PropertyString(this, "ipType");
            this.m_name = new PropertyString(this, "name");
            this.m_selectionMode = new PropertyInt(this, "selectionMode");
            this.m_restriction = new PropertyInt(this, "restriction");
            this.m_qosLabel = new PropertyString(this, "qosLabel");
            this.m_qosv1 = new PropertyObject(this, "qosv1");
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Wrappers are released only on explicit disposal; on the finalizer path they are
                // left alone.
                if (disposing)
                {
                    this.m_enabled.Dispose();
                    this.m_ipType.Dispose();
                    this.m_name.Dispose();
                    this.m_selectionMode.Dispose();
                    this.m_restriction.Dispose();
                    this.m_qosLabel.Dispose();
                    this.m_qosv1.Dispose();
                }
            }
            finally
			{
                // Placed in finally so base cleanup runs even if a wrapper's Dispose throws,
                // though wrappers after the failing one stay undisposed.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Every instance returns the same static schema object.
        /// </summary>
        public override SchemaNode schema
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

        [SerializableProperty]
        [DefaultValue(true)]
        public bool enabled
        {
            // Every getter and setter here calls base.InitOnce before touching its wrapper, so a
            // new property should keep that order.
            get { base.InitOnce(); return this.m_enabled.Value; }

            set
            {
                base.InitOnce();
                // The old value is held as object so it can be compared with object.Equals and
                // passed into ValueChangeEvent.
                object oldValue = this.m_enabled.Value;

                // Equal values return early, with no event and no write. Example: setting true
                // while enabled is already true does nothing.
                if (object.Equals(oldValue, value))
                    return;

                // Changing runs synchronously before the store, so if a handler throws, the
                // exception leaves the setter and the old value stays. Only this event checks
                // DisableEvents; the Changed check below does not test that flag.
                if (EventEnabledChanging != null && !ExecContext.CurrentContext.DisableEvents)
                    EventEnabledChanging(this, new ValueChangeEvent(this.m_enabled.Name, oldValue, value));

                this.m_enabled.Value = value;

                // Changed is handed to ExecContext.CurrentContext.ProcessEvent instead of being
                // invoked directly, and the new value is already stored when it is handed over.
                if (EventEnabledChanged != null)
                    ExecContext.CurrentContext.ProcessEvent(EventEnabledChanged, this, new ValueChangeEvent(this.m_enabled.Name, oldValue, value));
            }
        }

        /// <summary>
        /// Choices entries come in groups of three: display text, stored value, then an empty
        /// string. Here the text and the value are the same strings.
        /// </summary>
        [SerializableProperty]
        [DefaultValue("IPv4")]
        [Choices(false, new object[] { "IPv4", "IPv4", "",
 "IPv6", "IPv6", "",
 "IPv4v6", "IPv4v6", "" })]
        public string ipType
        {
            get { base.InitOnce(); return this.m_ipType.Value; }

            set
            {
                base.InitOnce();
                object oldValue = this.m_ipType.Value;

                if (object.Equals(oldValue, value))
                    return;

                if (EventIpTypeChanging != null && !ExecContext.CurrentContext.DisableEvents)
                    EventIpTypeChanging(this, new ValueChangeEvent(this.m_ipType.Name, oldValue, value));

                // This setter does not itself check the string against the Choices list; any value
                // that differs from the current one is stored.
                this.m_ipType.Value = value;

                if (EventIpTypeChanged != null)
                    ExecContext.CurrentContext.ProcessEvent(EventIpTypeChanged, this, new ValueChangeEvent(this.m_ipType.Name, oldValue, value));
            }
        }

        /// <summary>
        /// "&lt;All APNs&gt;" is accepted as the whole name. Otherwise the name is
        /// dot-separated labels. Each label is alphanumeric and may hold inner hyphens but cannot
        /// start or end with one. The last label must start with a letter. For example,
        /// "apn-1.example" matches, while "1abc" and "a-.b" do not.
        /// </summary>
        [SerializableProperty]
        [DefaultValue("apn-1.example")]
        [ValidationRegEx(@"^<All APNs>$|^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]*[a-zA-Z0-9])\.)*([A-Za-z]|[A-Za-z][A-Za-z0-9\-]*[A-Za-z0-9])$")]
        [Help(@"APN name")]
        public string name
        {
            // The regex on this property accepts "a.b1", since "a." is an inner label and "b1"
            // starts with a letter. It rejects "a.1b" and the empty string, because the last label
            // needs at least one letter.
            get { base.InitOnce(); return this.m_name.Value; }

            set
            {
                base.InitOnce();
                object oldValue = this.m_name.Value;

                if (object.Equals(oldValue, value))
                    return;

                if (EventNameChanging != null && !ExecContext.CurrentContext.DisableEvents)
                    EventNameChanging(this, new ValueChangeEvent(this.m_name.Name, oldValue, value));

                this.m_name.Value = value;

                if (EventNameChanged != null)
                    ExecContext.CurrentContext.ProcessEvent(EventNameChanged, this, new ValueChangeEvent(this.m_name.Name, oldValue, value));
            }
        }

        /// <summary>
        /// The default of 0 is the first choice, and the ValidationMinMax bounds of 0 to 2 match
        /// the three choice values.
        /// </summary>
        [SerializableProperty]
        [DefaultValue((long)0)]
        [ValidationMinMax(0L, 2L, null)]
        [Choices(false, new object[] { "MS or network provided APN, subscribed verified", 0, "",
 "MS provided APN, subscription not verified", 1, "",
 "Network provided APN, subscription not verified", 2, "" })]
        [Help(@"Indicates the origin of the APN in the message")]
        public long selectionMode
        {
            get { base.InitOnce(); return this.m_selectionMode.Value; }

            set
            {
                base.InitOnce();
                object oldValue = this.m_selectionMode.Value;

                if (object.Equals(oldValue, value))
                    return;

                if (EventSelectionModeChanging != null && !ExecContext.CurrentContext.DisableEvents)
                    EventSelectionModeChanging(this, new ValueChangeEvent(this.m_selectionMode.Name, oldValue, value));

                this.m_selectionMode.Value = value;

                if (EventSelectionModeChanged != null)
                    ExecContext.CurrentContext.ProcessEvent(EventSelectionModeChanged, this, new ValueChangeEvent(this.m_selectionMode.Name, oldValue, value));
            }
        }

        /// <summary>
        /// The default of -1 is the "Disabled" choice, the low end of the -1 to 4 range; 0 is a
        /// separate "No Restriction" value.
        /// </summary>
        [SerializableProperty]
        [DefaultValue((long)(-1))]
        [ValidationMinMax(-1L, 4L, null)]
        [Choices(false, new object[] { "Disabled", -1, "",
 "No Restriction", 0, "",
 "Public 1", 1, "",
 "Public 2", 2, "",
 "Private 1", 3, "",
 "Private 2", 4, "" })]
        [Help(@"Authorization to access another APN")]
        public long restriction
        {
            get { base.InitOnce(); return this.m_restriction.Value; }

            set
            {
                base.InitOnce();
                object oldValue = this.m_restriction.Value;

                if (object.Equals(oldValue, value))
                    return;

                if (EventRestrictionChanging != null && !ExecContext.CurrentContext.DisableEvents)
                    EventRestrictionChanging(this, new ValueChangeEvent(this.m_restriction.Name, oldValue, value));

                this.m_restriction.Value = value;

                if (EventRestrictionChanged != null)
                    ExecContext.CurrentContext.ProcessEvent(EventRestrictionChanged, this, new ValueChangeEvent(this.m_restriction.Name, oldValue, value));
            }
        }

        /// <summary>
        /// The default is a display prompt string. It is stored and compared like any other string,
        /// and nothing in this class ties it to qosv1.
        /// </summary>
        [SerializableProperty]
        [DefaultValue("Click to change...")]
        [Help(@"Quality of Service characteristics requested by the SGSN for the primary PDP contexts.")]
        public string qosLabel
        {
            get { base.InitOnce(); return this.m_qosLabel.Value; }

            set
            {
                base.InitOnce();
                object oldValue = this.m_qosLabel.Value;

                if (object.Equals(oldValue, value))
                    return;

                if (EventQosLabelChanging != null && !ExecContext.CurrentContext.DisableEvents)
                    EventQosLabelChanging(this, new ValueChangeEvent(this.m_qosLabel.Name, oldValue, value));

                this.m_qosLabel.Value = value;

                if (EventQosLabelChanged != null)
                    ExecContext.CurrentContext.ProcessEvent(EventQosLabelChanged, this, new ValueChangeEvent(this.m_qosLabel.Name, oldValue, value));
            }
        }

        /// <summary>
        /// Unlike the other properties, this one carries no DefaultValue attribute.
        /// </summary>
        [System.ComponentModel.Description(@"QoSv1 settings")]
        [SerializableProperty]
        [Help(@"QoSv1 settings")]
        public GTPNGQoSv1 qosv1
        {
            // The wrapper holds an object, so the getter casts it; a null value comes back as
            // null.
            get { base.InitOnce(); return (GTPNGQoSv1)this.m_qosv1.Value; }

            set
            {
                base.InitOnce();
                object oldValue = this.m_qosv1.Value;

                // object.Equals returns true for the same instance, so reassigning the current QoS
                // object raises no events; distinct instances are compared through GTPNGQoSv1's
                // Equals.
                if (object.Equals(oldValue, value))
                    return;

                if (EventQosv1Changing != null && !ExecContext.CurrentContext.DisableEvents)
                    EventQosv1Changing(this, new ValueChangeEvent(this.m_qosv1.Name, oldValue, value));

                this.m_qosv1.Value = value;

                if (EventQosv1Changed != null)
                    ExecContext.CurrentContext.ProcessEvent(EventQosv1Changed, this, new ValueChangeEvent(this.m_qosv1.Name, oldValue, value));
            }
        }

        /// <summary>
        /// Looks up the fingerprint in the cloned table; the Hashtable indexer yields null for an
        /// unknown key, and the cast keeps it null.
        /// </summary>
        public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
        {
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
        {
            // Instance form of the same lookup, reading the same static table.
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        public override bool EventMatcher(IRequest i_context)
        {
            // Adds no matching of its own and returns the base result unchanged.
            return base.EventMatcher(i_context);
        }

        public static Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo
        {
			get
			{
				// An empty list, so no static dependencies are declared.
				ArrayList staticDependencies = new ArrayList();
				
				// A new ClassInfo is built on each read, chained to the base skeleton's class info
				// and naming GTPNGApnEntry as its type.
				return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo(
					IxLoadRestObjectSkeleton._classInfo,
					typeof(GTPNGApnEntry),
					1,false,
					staticDependencies
                    , "");
			}
		}
	} // of class
} // of ns
