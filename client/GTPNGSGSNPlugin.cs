/*
 * Client-side proxy for a plugin object held in a transaction context. Instances come from the
 * _Create factories, which ask the context to create or look up an object of this type and cast
 * the result. The protected constructor runs init, which binds one property node per named
 * property to the new object, and every public accessor calls _Prefetch before it reads or writes
 * a node. Three nested list types give typed access to the range collections. SetNetworkSettings
 * packs its argument into a Request queued on the context, either returning straight away with the
 * caller's callback or waiting on a GenericCallback.
 */
namespace Ixlevik.Valdelin.StackManager.stubs
{
    using System;
    using System.Linq;
    using Ixlevik.RpFramework.Metaschema;
    using Ixlevik.RpFramework.Client.Marshaller;
    using Ixlevik.RpFramework.Client;





    /// <summary>
    ///  SGSN Plugin 
    /// </summary>
    [Help(@"SGSN Plugin")]
    public class GTPNGSGSNPlugin : GTPNGPlugin, IPluginSettingsProvider
    {
        

        /// <summary>
        ///  Property name constants 
        /// </summary>
        public const string k_macPluginForRNC = "macPluginForRNC";
        /// <summary>
        /// Each k_ constant is the name handed to the matching node in init, so a node and its
        /// constant are paired only by this string.
        /// </summary>
        public const string k_portGroupData = "portGroupData";
        public const string k_sgsnRangeList = "sgsnRangeList";
        public const string k_rncRangeList = "rncRangeList";
        public const string k_ueRangeList = "ueRangeList";


        /// <summary>
        ///  Schema for object Ixlevik.Valdelin.StackManager.stubs.GTPNGSGSNPlugin 
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;

        /// <summary>
        ///  Property metadata for Ixlevik.Valdelin.StackManager.stubs.GTPNGSGSNPlugin.ms_propertyMetadataMap 
        /// </summary>
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        protected static bool ms_serverInstantiate;
        protected static int ms_serverClassVersion= 1;

        /// <summary>
        /// Nodes are created once per instance in init; the accessors below read and write through
        /// them but never replace them.
        /// </summary>
        internal PropertySubNode m_macPluginForRNC;
        internal PropertySubNode m_portGroupData;
        internal GTPNGSGSNRange_List m_sgsnRangeList;
        internal GTPNGRNCRange_List m_rncRangeList;
        internal GTPNGUERange_List m_ueRangeList;

        /// <summary>
        ///  Constructs SchemaNode and propertyMetadataMap 
        /// </summary>
        static GTPNGSGSNPlugin()
        {
            // The metadata map is built first because the SchemaNode constructor on the next line
            // takes it; swapping the two lines would pass a null map.
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGSGSNPlugin));
            ms_metaSchema = new SchemaNode(typeof(GTPNGSGSNPlugin), ms_propertyMetadataMap);
        }

        /// <summary>
        ///  Static method to create a new object with a null guid 
        ///  
        ///  This method is only expected to be used from the .NET client API. 
        /// </summary>
        public static GTPNGSGSNPlugin _Create(ITransactionContext i_context)
        {
            // Asks the context for a new object of this type; the cast throws InvalidCastException
            // if the context hands back an object of another type.
            return (GTPNGSGSNPlugin)i_context.CreateNewObject( typeof(GTPNGSGSNPlugin) );
        }

        /// <summary>
        ///  Static method to create a new object with the given guid 
        ///  or reference an existing object. 
        ///  
        ///  This method is only expected to be used from the .NET client API. 
        /// </summary>
        public static GTPNGSGSNPlugin _Create( ITransactionContext i_context, Guid i_objectId)
        {
            // The same cast rule applies to whatever object the context returns for i_objectId.
            return (GTPNGSGSNPlugin)i_context.CreateOrGetObject(typeof(GTPNGSGSNPlugin), i_objectId);
        }


        /// <summary>
        ///  Constructs an instance of GTPNGSGSNPlugin 
        /// </summary>
        protected GTPNGSGSNPlugin(ITransactionContext i_context, Guid i_objectId) : base(i_context, i_objectId)
        {
            // init runs after the base constructor has finished, so the nodes are in place before
            // any accessor on this instance can be reached.
            init();
        }


        /// <summary>
        /// Gives each property its own node, with this object as owner and the property's k_ name.
        /// </summary>
        private void init()
        {
            m_macPluginForRNC = new PropertySubNode(this, k_macPluginForRNC);
            m_portGroupData = new PropertySubNode(this, k_portGroupData);
            // The three range lists are created here once and live as long as the instance, since
            // their properties have no setters.
            m_sgsnRangeList = new GTPNGSGSNRange_List(this, k_sgsnRangeList);
            m_rncRangeList = new GTPNGRNCRange_List(this, k_rncRangeList);
            m_ueRangeList = new GTPNGUERange_List(this, k_ueRangeList);
        }



        /// <summary>
        ///  Property accessor for macPluginForRNC 
        /// </summary>
        /// <value>The property value for macPluginForRNC</value>
        [DisplayOrder(0)]
        [Synchronized]
        [SerializableProperty]
        [Polymorphic]
        public L2EthernetPlugin macPluginForRNC 
        {
            get
            {
                // _Prefetch runs before the node is touched, in the getter and the setter alike,
                // so whatever it does happens before the value is read or overwritten.
                _Prefetch();
                // A null value passes the cast as null, while a stored value that is not an
                // L2EthernetPlugin makes this getter throw InvalidCastException.
                return (L2EthernetPlugin) m_macPluginForRNC.Value;
            }
            
            set
            {
                _Prefetch();
                m_macPluginForRNC.Value = value;
            }
        }
        /// <summary>
        ///  Property accessor for portGroupData 
        /// </summary>
        /// <value>The property value for portGroupData</value>
        [DisplayOrder(1)]
        [SerializableProperty]
        [RuntimeOnly]
        public GTPNGSGSNPortGroupData portGroupData 
        {
            get
            {
                _Prefetch();
                // Same cast rule as macPluginForRNC: null comes back as null, and any other type
                // throws.
                return (GTPNGSGSNPortGroupData) m_portGroupData.Value;
            }
            
            set
            {
                _Prefetch();
                m_portGroupData.Value = value;
            }
        }
        /// <summary>
        ///  Property accessor for sgsnRangeList 
        /// </summary>
        /// <value>The property value for sgsnRangeList</value>
        [DisplayOrder(2)]
        [SerializableProperty]
        [Synchronized]
        [Shadowed]
        public GTPNGSGSNRange_List sgsnRangeList 
        {
            // Getter only, so callers change the SGSN ranges through the list's own methods rather
            // than by assigning a new list.
            get
            {
                _Prefetch();
                return m_sgsnRangeList;
            }
        }
        /// <summary>
        ///  Property accessor for rncRangeList 
        /// </summary>
        /// <value>The property value for rncRangeList</value>
        [DisplayOrder(3)]
        [SerializableProperty]
        [Synchronized]
        [Shadowed]
        public GTPNGRNCRange_List rncRangeList 
        {
            // Like sgsnRangeList, this returns the single list built in init.
            get
            {
                _Prefetch();
                return m_rncRangeList;
            }
        }
        /// <summary>
        ///  Property accessor for ueRangeList 
        /// </summary>
        /// <value>The property value for ueRangeList</value>
        [DisplayOrder(4)]
        [SerializableProperty]
        [Synchronized]
        [Shadowed]
        public GTPNGUERange_List ueRangeList 
        {
            // Like sgsnRangeList, this returns the single list built in init.
            get
            {
                _Prefetch();
                return m_ueRangeList;
            }
        }


        /// <summary>
        /// Shared body of both public overloads. It builds a Request named SetNetworkSettings on
        /// this object, carrying i_sync, attaches the callback, adds the settings list as its one
        /// input argument with its declared type, and queues it on the context.
        /// </summary>
        private void SetNetworkSettings(PluginSettingsHelper.PluginSettingsAssociationList i_pluginSettingsAssociationList, ArgumentsCallback i_callBack, bool i_sync)
        {
            ITransactionContext ctx = _Context;
            Request request = new Request(this, "SetNetworkSettings", i_sync);
            request.Callback = i_callBack;
            request.AddArg( i_pluginSettingsAssociationList, typeof(PluginSettingsHelper.PluginSettingsAssociationList), eArgumentDirection.kDirInput );
            ctx.QueueRequest( request, false );
        }

        /// <summary>
        ///  Operation SetNetworkSettings 
        ///  
        ///  This operation sets the network settings for this plugin 
        /// </summary>
        /// <param>name="i_pluginSettingsAssociationList" desc="The PluginSettings associations for this plugin" type="PluginSettingsHelper.PluginSettingsAssociationList"></param>
        /// <param>name="i_callBack" desc="Command Completion Callback" type="Ixlevik.RpFramework.Client.ArgumentsCallback"></param>
        [DisplayOrder(0)]
        public void SetNetworkSettings([Help(@"The PluginSettings associations for this plugin")] PluginSettingsHelper.PluginSettingsAssociationList i_pluginSettingsAssociationList,  ArgumentsCallback i_callBack)
        {
            // Asynchronous form: passes false for i_sync with the caller's own callback, so
            // nothing here waits once the request is queued.
            SetNetworkSettings(i_pluginSettingsAssociationList, i_callBack, false);
        }

        /// <summary>
        ///  Operation SetNetworkSettings 
        ///  
        ///  This operation sets the network settings for this plugin 
        /// </summary>
        /// <param>name="i_pluginSettingsAssociationList" desc="The PluginSettings associations for this plugin" type="PluginSettingsHelper.PluginSettingsAssociationList"></param>
        [DisplayOrder(0)]
        public void SetNetworkSettings([Help(@"The PluginSettings associations for this plugin")] PluginSettingsHelper.PluginSettingsAssociationList i_pluginSettingsAssociationList)
        {
            // Blocking form: a GenericCallback bound to this object's context serves as the
            // completion callback, and the request is queued with i_sync true.
            GenericCallback callback = new GenericCallback(_Context);
            SetNetworkSettings( i_pluginSettingsAssociationList, callback.Callback, true );
            // WaitOne is called only after the request is queued, so this overload does not return
            // until WaitOne does.
            callback.WaitOne();

        }

        /// <summary>
        ///  Schema for the object
        /// </summary>
        public override SchemaNode _Schema
        {
            get
            {
                // Every instance returns the same static schema built once in the static
                // constructor.
                return ms_metaSchema;
            }
        }

        /// <summary>
        ///  MetadataMap for the object properties. 
        /// </summary>
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
        {
            get
            {
                // Every instance shares the same static map, so it must not be treated as
                // per-object state.
                return ms_propertyMetadataMap;
            }
        }

        /// <summary>
        /// Typed wrapper over PropertySubNodeList. It passes GTPNGSGSNRange to the base constructor
        /// as the element type, and every member below forwards to the base list, adding only the
        /// casts for that type.
        /// </summary>
        public class GTPNGSGSNRange_List : PropertySubNodeList
        {
            public GTPNGSGSNRange_List(ClientObjectBase i_container, string i_name) : base(i_container, i_name, typeof(GTPNGSGSNRange)) { }

            public new GTPNGSGSNRange this[int i_index]
            {
                // The new indexer hides the base one; reading casts the stored element, so an
                // element of another type would throw here.
                get { return (GTPNGSGSNRange)base[i_index]; }
                set { base[i_index] = value; }
            }

            /// <summary>
            /// Passes the element type to the base ToArray so the result can be cast to
            /// GTPNGSGSNRange[]; an array of any other element type would make the cast throw.
            /// </summary>
            public new GTPNGSGSNRange[] ToArray() { return (GTPNGSGSNRange[])base.ToArray(typeof(GTPNGSGSNRange)); }
            public void Insert(int i_index, GTPNGSGSNRange i_value) { base.Insert(i_index, i_value); }
            /// <summary>
            /// Cast is lazy, so each range is upcast to ClientObjectBase only as the base
            /// enumerates; a null i_values throws ArgumentNullException from Cast.
            /// </summary>
            public void AddRange(System.Collections.Generic.IEnumerable<GTPNGSGSNRange> i_values) { base.AddRange(i_values.Cast<ClientObjectBase>()); }
            public int Add(GTPNGSGSNRange i_value) { return base.Add(i_value); }
            public bool Contains(GTPNGSGSNRange i_value) { return base.Contains(i_value); }
            public int IndexOf(GTPNGSGSNRange i_value) { return base.IndexOf(i_value); }
            public void Remove(GTPNGSGSNRange i_value) { base.Remove(i_value); }

            /// <summary>
            /// Method form of the typed indexer, so it applies the same cast.
            /// </summary>
            public GTPNGSGSNRange Get(int i_index) { return this[i_index]; }
        }

        /// <summary>
        /// Same pattern as GTPNGSGSNRange_List, with GTPNGRNCRange as the element type and the cast
        /// target.
        /// </summary>
        public class GTPNGRNCRange_List : PropertySubNodeList
        {
            public GTPNGRNCRange_List(ClientObjectBase i_container, string i_name) : base(i_container, i_name, typeof(GTPNGRNCRange)) { }

            public new GTPNGRNCRange this[int i_index]
            {
                get { return (GTPNGRNCRange)base[i_index]; }
                set { base[i_index] = value; }
            }

            public new GTPNGRNCRange[] ToArray() { return (GTPNGRNCRange[])base.ToArray(typeof(GTPNGRNCRange)); }
            public void Insert(int i_index, GTPNGRNCRange i_value) { base.Insert(i_index, i_value); }
            public void AddRange(System.Collections.Generic.IEnumerable<GTPNGRNCRange> i_values) { base.AddRange(i_values.Cast<ClientObjectBase>()); }
            public int Add(GTPNGRNCRange i_value) { return base.Add(i_value); }
            public bool Contains(GTPNGRNCRange i_value) { return base.Contains(i_value); }
            public int IndexOf(GTPNGRNCRange i_value) { return base.IndexOf(i_value); }
            public void Remove(GTPNGRNCRange i_value) { base.Remove(i_value); }

            public GTPNGRNCRange Get(int i_index) { return this[i_index]; }
        }

        /// <summary>
        /// Same pattern as GTPNGSGSNRange_List, with GTPNGUERange as the element type and the cast
        /// target.
        /// </summary>
        public class GTPNGUERange_List : PropertySubNodeList
        {
            public GTPNGUERange_List(ClientObjectBase i_container, string i_name) : base(i_container, i_name, typeof(GTPNGUERange)) { }

            public new GTPNGUERange this[int i_index]
            {
                get { return (GTPNGUERange)base[i_index]; }
                set { base[i_index] = value; }
            }

            public new GTPNGUERange[] ToArray() { return (GTPNGUERange[])base.ToArray(typeof(GTPNGUERange)); }
            public void Insert(int i_index, GTPNGUERange i_value) { base.Insert(i_index, i_value); }
            public void AddRange(System.Collections.Generic.IEnumerable<GTPNGUERange> i_values) { base.AddRange(i_values.Cast<ClientObjectBase>()); }
            public int Add(GTPNGUERange i_value) { return base.Add(i_value); }
            public bool Contains(GTPNGUERange i_value) { return base.Contains(i_value); }
            public int IndexOf(GTPNGUERange i_value) { return base.IndexOf(i_value); }
            public void Remove(GTPNGUERange i_value) { base.Remove(i_value); }

            public GTPNGUERange Get(int i_index) { return this[i_index]; }
        }

    }

}
