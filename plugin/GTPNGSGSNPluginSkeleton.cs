/*
 * Abstract server plugin base that holds one polymorphic Ethernet plugin reference and three typed
 * range lists, and exposes them as synchronized, serializable properties. It also routes a remote
 * SetNetworkSettings request to an abstract method that a subclass implements. A static
 * constructor builds the type's shared remote-method table, property metadata and schema once.
 * Each instance then creates its four named property holders, which the property getters read
 * after InitOnce. Setting macPluginForRNC fires a changing notification before the store and a
 * changed notification after it, and Dispose releases the holders before the base class.
 */
#region Using directives

using System;
using System.Collections;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using System.Collections.Generic;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.Valdelin.StackManager.OnionFsm;

#endregion

namespace Ixlevik.Valdelin.StackManager
{
    public abstract class GTPNGSGSNPluginSkeleton : GTPNGPlugin, IPluginSettingsProvider 
    {

        #region Members

        /// <summary>
        /// Schema node shared by every instance; built from the property metadata map, so it is
        /// assigned after that map in the static constructor.
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
        /// <summary>
        /// Fingerprint-to-XRemoteMethod table for this type: the parent's entries plus this class's
        /// own remote method.
        /// </summary>
        protected static readonly Hashtable ms_Methods;

        /// <summary>
        /// Backing holders created in the instance constructor; each is bound to this object under
        /// the property's name string.
        /// </summary>
        protected PropertyObject m_macPluginForRNC;
        protected MAIGTPNGSGSNRangeList m_sgsnRangeList;
        protected MAIGTPNGRNCRangeList m_rncRangeList;
        protected MAIGTPNGUERangeList m_ueRangeList;

        /// <summary>
        /// Handler chains for the two macPluginForRNC events; they are null while no subscriber is
        /// attached and are only changed through the compare-exchange loops in the event accessors.
        /// </summary>
        private ValueChangeHandler m_macPluginForRNCChanging;
        private ValueChangeHandler m_macPluginForRNCChanged;

        #endregion

        #region .ctor-static

        /// <summary>
        /// The parent table is cloned rather than shared, so adding the entry below leaves the
        /// parent's table unchanged; if the clone already held the same fingerprint, Hashtable.Add
        /// would throw and type initialization would fail.
        /// </summary>
        static GTPNGSGSNPluginSkeleton()
        {
            ms_Methods = null;
            ms_Methods = (Hashtable)GTPNGPluginSkeleton.ms_Methods.Clone();
            ms_Methods.Add(@"SetNetworkSettings/in_PluginSettingsAssociationList",
            new XRemoteMethod(@"SetNetworkSettings/in_PluginSettingsAssociationList",
                              XRemoteMethod.eMethodType.GenericAsync, Xml_SetNetworkSettings_1));

            // Metadata is read from the skeleton type, but the schema below is built for the
            // concrete GTPNGSGSNPlugin type using this map.
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof (GTPNGSGSNPluginSkeleton));

            ms_metaSchema = new SchemaNode(typeof(GTPNGSGSNPlugin), ms_propertyMetadataMap);
        }
        #endregion

        #region .ctor

        /// <summary>
        /// Each name passed here matches the public property it backs, which links a holder to its
        /// serialized property.
        /// </summary>
        public GTPNGSGSNPluginSkeleton():
            base()
        {
            m_macPluginForRNC = new PropertyObject(this, "macPluginForRNC");
            m_sgsnRangeList = new MAIGTPNGSGSNRangeList(this, "sgsnRangeList");
            m_rncRangeList = new MAIGTPNGRNCRangeList(this, "rncRangeList");
            m_ueRangeList = new MAIGTPNGUERangeList(this, "ueRangeList");
        }

        /// <summary>
        /// The finally block makes base.Dispose run even if one holder's Dispose throws; the
        /// holders are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    m_macPluginForRNC.Dispose();
                    m_sgsnRangeList.Dispose();
                    m_rncRangeList.Dispose();
                    m_ueRangeList.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Returns the static schema, so all instances report the same object.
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
        #endregion

        #region Polymorphic, Shadowed, Serializable, Synchronized Properties


        [Synchronized()]
        [Polymorphic()]
        [SerializableProperty()]
        public L2EthernetPlugin macPluginForRNC
        {
            get
            {
                // Runs before every read so the holders are initialized before first use.
                InitOnce();
                return (L2EthernetPlugin)m_macPluginForRNC.Value;
            }
            set
            {
                InitOnce();
                object oldValue = m_macPluginForRNC.Value;
                // Object.Equals treats two nulls as equal, so reassigning the current value,
                // including null over null, returns early and raises no events.
                if (Object.Equals(oldValue, value))
                {
                    return;
                }
                // The changing notification is raised synchronously before the store and is
                // skipped when the current context disables events.
                if ((m_macPluginForRNCChanging != null) &&
                    !ExecContext.CurrentContext.DisableEvents)
                {
                    m_macPluginForRNCChanging(this, new ValueChangeEvent(m_macPluginForRNC.Name, oldValue, value));
                }
                m_macPluginForRNC.Value = value;
                // The changed notification is not checked against DisableEvents here; it goes to
                // the current context's ProcessEvent with the same old and new values.
                if (m_macPluginForRNCChanged != null)
                {
                    ExecContext.CurrentContext.ProcessEvent(m_macPluginForRNCChanged, this,
                                                            new ValueChangeEvent(m_macPluginForRNC.Name, oldValue,
                                                                                 value));
                }
            }
        }

        /// <summary>
        /// The range list properties have no setter, so callers change the contents of the returned
        /// list instead of replacing it.
        /// </summary>
        [Shadowed()]
        [Synchronized()]
        [SerializableProperty()]
        public MAIGTPNGSGSNRangeList sgsnRangeList
        {
            get
            {
                InitOnce();
                return m_sgsnRangeList.Value;
            }
        }

        [Shadowed()]
        [Synchronized()]
        [SerializableProperty()]
        public MAIGTPNGRNCRangeList rncRangeList
        {
            get
            {
                InitOnce();
                return m_rncRangeList.Value;
            }
        }

        [Shadowed()]
        [Synchronized()]
        [SerializableProperty()]
        public MAIGTPNGUERangeList ueRangeList
        {
            get
            {
                InitOnce();
                return m_ueRangeList.Value;
            }
        }

        /// <summary>
        /// Abstract, so each concrete subclass decides how port group data is stored.
        /// </summary>
        [RuntimeOnly()]
        [SerializableProperty()]
        public abstract GTPNGSGSNPortGroupData portGroupData { get; set; }


        #endregion

        #region Remote Methods

        /// <summary>
        /// Subclass hook called by Xml_SetNetworkSettings_1 while the object's SyncRoot lock is
        /// held.
        /// </summary>
        public abstract void SetNetworkSettings(PluginSettingsHelperSkeleton.PluginSettingsAssociationList i_pluginSettingsAssociationList);

        #endregion

        #region Lists




        /// <summary>
        /// Typed view over PropertyObjectList whose element type is fixed to GTPNGSGSNRange in the
        /// constructor; the internal constructor keeps creation inside the assembly.
        /// </summary>
        public class MAIGTPNGSGSNRangeList : PropertyObjectList
        {
            #region .ctor

            internal MAIGTPNGSGSNRangeList(ServerObjectBase parent, string name) : base(parent, name, typeof(GTPNGSGSNRange))
            {

            }
            #endregion

            #region properties

            /// <summary>
            /// Returns the list itself, so the sgsnRangeList getter hands out this live instance.
            /// </summary>
            public virtual MAIGTPNGSGSNRangeList Value
            {
                get
                {
                    return this;
                }
            }
            #endregion


            #region Indexer Methods (Conditional by design)
            /// <summary>
            /// Casts the base element to GTPNGSGSNRange; the setter forwards unchanged.
            /// </summary>
            public new GTPNGSGSNRange this[int i_index]
            {
                get
                {
                    return (GTPNGSGSNRange)base[i_index];
                }
                set
                {
                    base[i_index] = value;
                }
            }
            #endregion



            #region Direct Methods (Conditional by design)
            /// <summary>
            /// These typed members only forward to the base list, giving callers signatures that
            /// accept GTPNGSGSNRange.
            /// </summary>
            public void Insert(int i_index, GTPNGSGSNRange i_value)
            {
                base.Insert(i_index, i_value);
            }

            public int Add(GTPNGSGSNRange i_value)
            {
                return base.Add(i_value);
            }


            public bool Contains(GTPNGSGSNRange i_value)
            {
                return base.Contains(i_value);
            }

            public int IndexOf(GTPNGSGSNRange i_value)
            {
                return base.IndexOf(i_value);
            }

            public void Remove(GTPNGSGSNRange i_value)
            {
                base.Remove(i_value);
            }
            #endregion

        }


        /// <summary>
        /// Same pattern as the SGSN list, with GTPNGRNCRange as the element type.
        /// </summary>
        public class MAIGTPNGRNCRangeList : PropertyObjectList
        {
            #region .ctor

            internal MAIGTPNGRNCRangeList(ServerObjectBase parent, string name) : base(parent, name, typeof(GTPNGRNCRange))
            {

            }
            #endregion

            #region properties

            public virtual MAIGTPNGRNCRangeList Value
            {
                get
                {
                    return this;
                }
            }
            #endregion


            #region Indexer Methods (Conditional by design)
            public new GTPNGRNCRange this[int i_index]
            {
                get
                {
                    return (GTPNGRNCRange)base[i_index];
                }
                set
                {
                    base[i_index] = value;
                }
            }
            #endregion



            #region Direct Methods (Conditional by design)
            public void Insert(int i_index, GTPNGRNCRange i_value)
            {
                base.Insert(i_index, i_value);
            }

            public int Add(GTPNGRNCRange i_value)
            {
                return base.Add(i_value);
            }


            public bool Contains(GTPNGRNCRange i_value)
            {
                return base.Contains(i_value);
            }

            public int IndexOf(GTPNGRNCRange i_value)
            {
                return base.IndexOf(i_value);
            }

            public void Remove(GTPNGRNCRange i_value)
            {
                base.Remove(i_value);
            }
            #endregion

        }

        /// <summary>
        /// Same pattern again, with GTPNGUERange as the element type.
        /// </summary>
        public class MAIGTPNGUERangeList : PropertyObjectList
        {
            #region .ctor

            internal MAIGTPNGUERangeList(ServerObjectBase parent, string name) : base(parent, name, typeof(GTPNGUERange))
            {

            }
            #endregion

            #region properties

            public virtual MAIGTPNGUERangeList Value
            {
                get
                {
                    return this;
                }
            }
            #endregion


            #region Indexer Methods (Conditional by design)
            public new GTPNGUERange this[int i_index]
            {
                get
                {
                    return (GTPNGUERange)base[i_index];
                }
                set
                {
                    base[i_index] = value;
                }
            }
            #endregion



            #region Direct Methods (Conditional by design)
            public void Insert(int i_index, GTPNGUERange i_value)
            {
                base.Insert(i_index, i_value);
            }

            public int Add(GTPNGUERange i_value)
            {
                return base.Add(i_value);
            }


            public bool Contains(GTPNGUERange i_value)
            {
                return base.Contains(i_value);
            }

            public int IndexOf(GTPNGUERange i_value)
            {
                return base.IndexOf(i_value);
            }

            public void Remove(GTPNGUERange i_value)
            {
                base.Remove(i_value);
            }
            #endregion

        }

        #endregion

        #region GetRemoteMethod

        /// <summary>
        /// A Hashtable indexer returns null for a missing key, so an unknown fingerprint yields
        /// null rather than an exception.
        /// </summary>
        public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
        {
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        /// <summary>
        /// Uses the same static table as the static lookup, so both return the same entry for a
        /// given fingerprint.
        /// </summary>
        public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
        {
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        #endregion

        #region Remote Method Invokation


        // Remote method invocation code, do not change unless you really know what you are doing.
        private static void Xml_SetNetworkSettings_1(ServerObjectBase _object, IRequest context)
        {
            // The object's lock is held across argument reading, the call and sending the
            // response, so other synchronized access to this object waits until the reply is sent.
            using (Lock _lock = new Lock(_object.SyncRoot))
            {
                // The single argument is read from position 0 as a PluginSettingsAssociationList.
                PluginSettingsHelperSkeleton.PluginSettingsAssociationList i_pluginSettingsAssociationList = (PluginSettingsHelperSkeleton.PluginSettingsAssociationList)context.GetArg(typeof(PluginSettingsHelperSkeleton.PluginSettingsAssociationList), 0);
                // Arguments are released before the implementation runs, so the call works only
                // with the value already extracted.
                context.ReleaseArgs();

                ((GTPNGSGSNPluginSkeleton)_object).SetNetworkSettings(i_pluginSettingsAssociationList);

                // An empty response is sent only after SetNetworkSettings returns; if it throws,
                // no response is started here and the using block still releases the lock.
                context.BeginResponse();
                context.EndAndSendResponse();
            }
        }

        #endregion

        #region Events 
        /// <summary>
        /// Lock-free subscribe: the loop reads the chain, builds a combined delegate and swaps it
        /// in only if the field is unchanged. For example, if another thread adds handler B after
        /// this thread reads the chain but before the swap, CompareExchange fails and the loop
        /// retries with B included.
        /// </summary>
        public event ValueChangeHandler EventMacPluginForRNCChanging
        {
            add { ValueChangeHandler oldValue; ValueChangeHandler newValue; do { oldValue = m_macPluginForRNCChanging; newValue = (ValueChangeHandler)Delegate.Combine(oldValue, value); } while (oldValue != System.Threading.Interlocked.CompareExchange(ref m_macPluginForRNCChanging, newValue, oldValue)); }
            remove { ValueChangeHandler oldValue; ValueChangeHandler newValue; do { oldValue = m_macPluginForRNCChanging; newValue = (ValueChangeHandler)Delegate.Remove(oldValue, value); } while (oldValue != System.Threading.Interlocked.CompareExchange(ref m_macPluginForRNCChanging, newValue, oldValue)); }
        }

        /// <summary>
        /// The changed event uses the same compare-exchange loop on its own field.
        /// </summary>
        public event ValueChangeHandler EventMacPluginForRNCChanged
        {
            add { ValueChangeHandler oldValue; ValueChangeHandler newValue; do { oldValue = m_macPluginForRNCChanged; newValue = (ValueChangeHandler)Delegate.Combine(oldValue, value); } while (oldValue != System.Threading.Interlocked.CompareExchange(ref m_macPluginForRNCChanged, newValue, oldValue)); }
            remove { ValueChangeHandler oldValue; ValueChangeHandler newValue; do { oldValue = m_macPluginForRNCChanged; newValue = (ValueChangeHandler)Delegate.Remove(oldValue, value); } while (oldValue != System.Threading.Interlocked.CompareExchange(ref m_macPluginForRNCChanged, newValue, oldValue)); }
        }
        // Event matcher and custom event firing features.
        public override bool EventMatcher(IRequest i_context)
        {
            // Adds no matching logic of its own and returns the base class's result.
            return base.EventMatcher(i_context);
        }
        
        #endregion

        #region Class Info
        /// <summary>
        /// A new ClassInfo is built on every read, chained to the parent's class info, with an
        /// empty property name list.
        /// </summary>
        public static ClassInfo _classInfo
        {
            get
            {
                ArrayList propertyNames = new ArrayList();
                return new ClassInfo(GTPNGPluginSkeleton._classInfo, typeof(GTPNGSGSNPlugin), 1, false, propertyNames, "");
            }
        }
        #endregion
    }
}
