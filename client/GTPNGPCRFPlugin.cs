/*
 * Declares a layer plugin type that adds no properties of its own to LayerPlugin. Its init is
 * empty, and its schema and metadata map describe only what GetPropertiesMetadata finds on the
 * type. Instances are obtained from an ITransactionContext through the _Create overloads.
 */
using System;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Metaschema;

namespace Ixlevik.Valdelin.StackManager.stubs
{
    public class GTPNGPCRFPlugin : LayerPlugin
    {
        // metaschema configurations
        
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        protected static bool ms_serverInstantiate = false;
        protected static int ms_serverClassVersion = 1;
        
        /// <summary>
        /// Builds the map before the schema, since the schema is constructed from it.
        /// </summary>
        static GTPNGPCRFPlugin()
        {
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGPCRFPlugin));
            ms_metaSchema = new SchemaNode(typeof(GTPNGPCRFPlugin), ms_propertyMetadataMap);
        }

        public static GTPNGPCRFPlugin _Create(ITransactionContext i_context)
        {
            return (GTPNGPCRFPlugin)i_context.CreateNewObject(typeof(GTPNGPCRFPlugin));
        }

        public static GTPNGPCRFPlugin _Create(ITransactionContext i_context, Guid i_objectId)
        {
            return (GTPNGPCRFPlugin)i_context.CreateOrGetObject(typeof(GTPNGPCRFPlugin), i_objectId);
        }

        protected GTPNGPCRFPlugin(ITransactionContext i_context, Guid i_objectId) : base((ITransactionContext)i_context, i_objectId)
        {
            init();
        }

        /// <summary>
        /// Empty because this class declares no property wrappers to bind.
        /// </summary>
        private void init()
        {
        }

        public override SchemaNode _Schema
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
    }
}
