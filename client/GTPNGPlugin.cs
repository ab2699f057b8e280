using System;
using System.ComponentModel;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Metaschema;


namespace Ixlevik.Valdelin.StackManager.stubs
{
#region GTPNGPlugin Stub

[Help("Common GTP-NG Plugin")]
public class GTPNGPlugin : IpDynamicProvider
{
    #region Constructors and initializations.
    /// <summary>
    /// This API is used by client to create a GTPNGPlugin object.
    /// </summary>
    /// <param name="i_context">Transaction context that will be associated with this 
    ///  object.</param>
    public static GTPNGPlugin _Create(ITransactionContext i_context)
    {
        return (GTPNGPlugin) i_context.CreateNewObject(typeof(GTPNGPlugin));
    }
    /// <summary>
    /// This API is used by client to create a GTPNGPlugin object.
    /// </summary>
    /// <param name="i_context">Transaction context that will be associated 
    /// with this object.</param>
    /// <param name="i_objectId">Object reference Id</param>
    public static GTPNGPlugin _Create(ITransactionContext i_context, Guid i_objectId)
    {
        // Returns the existing object for this id if the context already has it, otherwise creates
        // one.
        return (GTPNGPlugin) i_context.CreateOrGetObject(typeof(GTPNGPlugin), i_objectId);
    }

    /// <summary>
    /// Construction from the client side happens only through
    /// _Create method or ClientObjectUtils methods. Construction does not
    /// take a transaction yet. Transaction is taken when the reference is being
    /// created through _CreateReference() or when this object is being committed.
    /// </summary>
    /// <param name="i_context">Context used while constructing this object.</param>
    /// <param name="i_objectId">Unique Id of the object instance.</param>
    protected GTPNGPlugin(ITransactionContext i_context, Guid i_objectId)
           : base(i_context, i_objectId)
    {
     // Runs on every construction so the backing property exists before any accessor is used.
     init();
    }

    private void init()
    {
        // The name passed here matches k_impairConfig and the property name, which the metadata
        // map built from the type's attributes relies on.
        m_impairConfig = 
           new PropertyString(this, "impairConfig");
    }
    #endregion // Constructors or client mode initializations.
    #region Property Accessors/Mutators
    /// <summary>
    /// Impairment config received from sm_egtp. Received on OnValidate
     /// </summary>
    [DisplayOrder(0)]
    [SerializableProperty]
    [Description("Impairment config received from sm_egtp. Received on OnValidate")]
    [Synchronized]
    [RuntimeOnly]
    public string impairConfig
    {
        get
        {
            // Prefetch before reading so the value comes from the object's loaded state rather
            // than an unfetched field.
            _Prefetch();

            return m_impairConfig.Value;
        }
        set
        {
            // Prefetch before writing as well, so the assignment applies to loaded state and is
            // not overwritten by a later fetch.
            _Prefetch();
            m_impairConfig.Value = value;
        }
    }

    /// <summary>
    /// Keep equal to the property name and the string given to PropertyString in init.
    /// </summary>
    public const string k_impairConfig = "impairConfig";
    #endregion // Property Accessors/Mutators

    #region Schema/Metadata Properties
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
    #endregion // Schema.
    #region Class Metadata
    public static readonly SchemaNode ms_metaSchema;
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

    // These fields are needed only for the server side version
    // but they must be present in the client-side version also.
    protected static bool ms_serverInstantiate = false;
    protected static int ms_serverClassVersion = 1;
    static GTPNGPlugin()
    {
        // Built once per type from the attributes on the public properties, so every instance
        // shares one metadata map and schema.
        ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGPlugin));
        ms_metaSchema = new SchemaNode(typeof(GTPNGPlugin), ms_propertyMetadataMap); 
    }
    #endregion // class metadata

    #region Internal Information
    internal PropertyString m_impairConfig;

    #endregion // Internal information.
}

#endregion // GTPNGPlugin Stub.
}
