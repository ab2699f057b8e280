/*
 * Represents one entry that pairs a traffic class number with a type-of-service string and an
 * enable flag. Each public property reads and writes a backing property object that init creates
 * under one of the k_ name constants. Every get or set first calls _Prefetch, so the backing value
 * is read or written only after that call. The static constructor computes the schema and metadata
 * once per type from the attributes on these properties, and all instances share them. Objects are
 * obtained from a transaction context through _Create.
 */
using System;
using Ixlevik.RpFramework;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Client.Exceptions;
using Ixlevik.RpFramework.Common;
using Ixlevik.RpFramework.Metaschema;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ServiceModel;
using Ixlevik.Valdelin.StackManager.Client;
using DefaultValueAttribute = Ixlevik.RpFramework.Metaschema.DefaultValueAttribute;

namespace Ixlevik.Valdelin.StackManager.stubs
{
    public class GTPNGTc2TosEntry : IxLoadRestObject
    {
        
        public const string k_enable = "enable";
        public const string k_tc = "tc";
        public const string k_tos = "tos";
       
        public static readonly SchemaNode ms_metaSchema;
        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
        protected static bool ms_serverInstantiate = false;
        protected static int ms_serverClassVersion = 1;
        /// <summary>
        /// The map must exist before the schema node, which is built from it.
        /// </summary>
        static GTPNGTc2TosEntry()
        {
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGTc2TosEntry));
            ms_metaSchema = new SchemaNode(typeof(GTPNGTc2TosEntry), ms_propertyMetadataMap);
        }

        public static GTPNGTc2TosEntry _Create(ITransactionContext i_context)
        {
            return (GTPNGTc2TosEntry) i_context.CreateNewObject(typeof(GTPNGTc2TosEntry));
        }

        /// <summary>
        /// Uses a caller-supplied id through CreateOrGetObject instead of letting the context
        /// create a new object.
        /// </summary>
        public static GTPNGTc2TosEntry _Create(ITransactionContext i_context, Guid i_objectId)
        {
            return (GTPNGTc2TosEntry)i_context.CreateOrGetObject(typeof(GTPNGTc2TosEntry), i_objectId);
        }



        protected GTPNGTc2TosEntry(ITransactionContext i_context, Guid i_objectId)
            : base(i_context, i_objectId)
        {
            this.init();

        }

        /// <summary>
        /// Each backing property is bound to this object under a constant that matches its public
        /// property's name, for example k_tc is "tc".
        /// </summary>
        private void init()
        {
            m_enable = new PropertyBool (this, k_enable);
            m_tc = new PropertyInt (this, k_tc);
            m_tos = new PropertyString (this, k_tos);
        }

        #region Properties
        
        /// <summary>
        /// DisplayOrder 0, 1 and 2 place enable, tc and tos in that order.
        /// </summary>
        [SerializableProperty]
        [DisplayOrder(0)]
        [DefaultValue(true)]
        public bool enable
        {
            get {
               _Prefetch();
               return m_enable.Value;
            }
            set {
               _Prefetch();
               m_enable.Value = value;
            }

        }

        /// <summary>
        /// The validation attribute bounds tc from 0 to 5 inclusive, which covers the six numeric
        /// values in the choice list.
        /// </summary>
        [Description("Traffic class identifier")]
        [SerializableProperty]
        [DefaultValue(0L)]
        [Choices(false, new object[] { "Subscribed", 0, "Subscribed Class", "Conversational", 1, "Conversational Class", "Streaming", 2, "Streaming Class", "Interactive", 3, "Interactive Class", "Background", 4, "Background Class", "Reserved", 5, "Reserved" })]
        [ValidationMinMax(0L, 5L, null)]
        [DisplayOrder(1)]
        public long tc
        {
            get {
               _Prefetch();
               return m_tc.Value;
            }
            set {
               _Prefetch();
               m_tc.Value = value;
            }

        }

        /// <summary>
        /// The default "10" is one of the choice values, which are stored as strings rather than
        /// numbers.
        /// </summary>
        [Description("Type of service")]
        [SerializableProperty]
        [DefaultValue("10")]
        [Choices(false, new object[] { "AF11", "10", "", "AF12", "12", "", "AF13", "14", "", "AF21", "18", "", "AF22", "20", "", "AF23", "22", "", "AF31", "26", "", "AF32", "28", "", "AF33", "30", "", "AF41", "34", "", "AF42", "36", "", "AF43", "38", "", "Default", "0", "", "Network Control", "56", "", "EF", "46", "" })]
        [DisplayOrder(2)]
        public string tos
        {
            get {
               _Prefetch();
               return m_tos.Value;
            }
            set {
               _Prefetch();
               m_tos.Value = value;
            }

        }


        #endregion Properties




        
        /// <summary>
        /// These fields are assigned only in init, which the constructor calls, so they are set
        /// before any property accessor runs.
        /// </summary>
        internal PropertyBool m_enable;
        internal PropertyInt m_tc;
        internal PropertyString m_tos;



        #region Overrides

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

        #endregion Overrides

    }
}
