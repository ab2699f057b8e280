namespace Ixlevik.Valdelin.StackManager.stubs
{
    using System;
    using System.Linq;
    using Ixlevik.RpFramework.Metaschema;
    using Ixlevik.RpFramework.Client.Marshaller;
    using Ixlevik.RpFramework.Client;





    /// <summary>
    ///  SGSN Plugin Settings 
    /// </summary>
    [Help(@"SGSN Plugin Settings")]
    public class GTPNGSGSNPluginSettings : PluginSettings
    {

        /// <summary>
        ///  Property name constants 
        /// </summary>
        public const string k_name = "name";


        /// <summary>
        ///  Schema for object Ixlevik.Valdelin.StackManager.stubs.GTPNGSGSNPluginSettings 
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;

        /// <summary>
        ///  Property metadata for Ixlevik.Valdelin.StackManager.stubs.GTPNGSGSNPluginSettings.ms_propertyMetadataMap 
        /// </summary>
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        /// <summary>
        /// Static per-class values kept alongside the schema; this class itself never reads them.
        /// </summary>
        protected static bool ms_serverInstantiate;
        protected static int ms_serverClassVersion= 1;

        internal PropertyString m_name;

        /// <summary>
        ///  Constructs SchemaNode and propertyMetadataMap 
        /// </summary>
        static GTPNGSGSNPluginSettings()
        {
            // The map must exist before the SchemaNode that is built from it.
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGSGSNPluginSettings));
            ms_metaSchema = new SchemaNode(typeof(GTPNGSGSNPluginSettings), ms_propertyMetadataMap);
        }

        /// <summary>
        ///  Static method to create a new object with a null guid 
        ///  
        ///  This method is only expected to be used from the .NET client API. 
        /// </summary>
        public static GTPNGSGSNPluginSettings _Create(ITransactionContext i_context)
        {
            // Objects are created through the context, because the constructor is protected.
            return (GTPNGSGSNPluginSettings)i_context.CreateNewObject( typeof(GTPNGSGSNPluginSettings) );
        }

        /// <summary>
        ///  Static method to create a new object with the given guid 
        ///  or reference an existing object. 
        ///  
        ///  This method is only expected to be used from the .NET client API. 
        /// </summary>
        public static GTPNGSGSNPluginSettings _Create( ITransactionContext i_context, Guid i_objectId)
        {
            // Returns the existing object if this guid is already known to the context.
            return (GTPNGSGSNPluginSettings)i_context.CreateOrGetObject(typeof(GTPNGSGSNPluginSettings), i_objectId);
        }


        /// <summary>
        ///  Constructs an instance of GTPNGSGSNPluginSettings 
        /// </summary>
        protected GTPNGSGSNPluginSettings( ITransactionContext i_context, Guid i_objectId) : base( (ITransactionContext)i_context, i_objectId)
        {
            // m_name must exist before the name accessor is used.
            init();
        }


        private void init()
        {
            // Bound under the "name" key; a property without its own declared default starts as
            // the empty string.
            m_name = new PropertyString(this, k_name);
        }



        /// <summary>
        ///  Property accessor for name 
        /// </summary>
        /// <value>The property value for name</value>
        [DisplayOrder(0)]
        [SerializableProperty]
        [Help(@"The name of the activity")]
        [DefaultValue("")]
        public string name 
        {
            get
            {
                // Prefetch so the value reflects the object's loaded state.
                _Prefetch();
                return m_name.Value;
            }
            
            set
            {
                _Prefetch();
                m_name.Value = value;
            }
        }

        /// <summary>
        ///  Schema for the object
        /// </summary>
        public override SchemaNode _Schema
        {
            get
            {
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
                return ms_propertyMetadataMap;
            }
        }
    }

}
