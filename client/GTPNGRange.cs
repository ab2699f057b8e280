/*
 * Defines a client-side range object with no properties of its own beyond its base type. The
 * static constructor builds its property metadata and schema once, and every instance shares them
 * through the overridden accessors. Instances are made through the _Create factories from a
 * transaction context.
 */
using System;
using Ixlevik.RpFramework;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Client.Exceptions;
using Ixlevik.RpFramework.Common;
using Ixlevik.RpFramework.Metaschema;
using System.Xml.Serialization;
using System.ServiceModel;

namespace Ixlevik.Valdelin.StackManager.stubs
{
    [HelpAttribute("Common GTP-NG Range")]
    public class GTPNGRange : IpDynamicProviderRange
    {
       
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
        protected static bool ms_serverInstantiate = false;
        protected static int ms_serverClassVersion = 1;
        /// <summary>
        /// The metadata map is built first because the schema node is constructed from it.
        /// </summary>
        static GTPNGRange()
        {
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGRange));
            ms_metaSchema = new SchemaNode(typeof(GTPNGRange), ms_propertyMetadataMap);
        }

        public static GTPNGRange _Create(ITransactionContext i_context)
        {
            return (GTPNGRange) i_context.CreateNewObject(typeof(GTPNGRange));
        }

        /// <summary>
        /// Passes a caller-chosen object id to the context instead of having the context create a
        /// new object.
        /// </summary>
        public static GTPNGRange _Create(ITransactionContext i_context, Guid i_objectId)
        {
            return (GTPNGRange)i_context.CreateOrGetObject(typeof(GTPNGRange), i_objectId);
        }

        protected GTPNGRange(ITransactionContext i_context, Guid i_objectId)
            : base(i_context, i_objectId)
        {
            init();
        }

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
