/*
 * Describes one entry in a mobility path as two stored sub-objects, a next SGSN range and a next
 * range, each held in a PropertySubNode bound to its key in init. Objects are made through
 * _Create, and each accessor calls _Prefetch before touching the sub-node; the getters cast the
 * stored value back to its declared type.
 */
namespace Ixlevik.Valdelin.StackManager.stubs {
  using System;
  using Ixlevik.RpFramework.Client;
  using Ixlevik.RpFramework.Client.Marshaller;
  using Ixlevik.RpFramework.Metaschema;
  
  
  public class GTPNGUEMobilityPathEntry : IxLoadRestObject {
    
    public const string k_nextSgsn = "nextSgsn";
    
    public const string k_next = "next";
    
    public static readonly SchemaNode ms_metaSchema;
    
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
    
    protected static bool ms_serverInstantiate = false;
    
    protected static int ms_serverClassVersion = 1;
    
    static GTPNGUEMobilityPathEntry() {
      ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGUEMobilityPathEntry));
      ms_metaSchema = new SchemaNode(typeof(GTPNGUEMobilityPathEntry), ms_propertyMetadataMap);
    }
    
    public static GTPNGUEMobilityPathEntry _Create(ITransactionContext i_context) {
      return ((GTPNGUEMobilityPathEntry)(i_context.CreateNewObject(typeof(GTPNGUEMobilityPathEntry))));
    }
    
    public static GTPNGUEMobilityPathEntry _Create(ITransactionContext i_context, System.Guid i_objectId) {
      return ((GTPNGUEMobilityPathEntry)(i_context.CreateOrGetObject(typeof(GTPNGUEMobilityPathEntry), i_objectId)));
    }
    
    protected GTPNGUEMobilityPathEntry(ITransactionContext i_context, System.Guid i_objectId) : 
        base(i_context, i_objectId) {
      init();
    }
    
    /// <summary>
    /// Hold the two sub-objects untyped; the public properties supply the types through casts.
    /// </summary>
    internal PropertySubNode m_nextSgsn;

    internal PropertySubNode m_next;

    private void init() {
      this.m_nextSgsn = new PropertySubNode(this, k_nextSgsn);
      this.m_next = new PropertySubNode(this, k_next);
    }

    /// <summary>
    /// Marked polymorphic, so the stored object may be a subclass of GTPNGSGSNRange; the getter
    /// cast still succeeds for any such subclass.
    /// </summary>
    [SerializableProperty]
    [PolymorphicAttribute()]
    [DisplayOrderAttribute(0)]
    public GTPNGSGSNRange nextSgsn {
      get {
        this._Prefetch();
        return ((GTPNGSGSNRange)(this.m_nextSgsn.Value));
      }
      set {
        this._Prefetch();
        this.m_nextSgsn.Value = value;
      }
    }

    /// <summary>
    /// Same pattern as nextSgsn, cast to GTPNGRange.
    /// </summary>
    [SerializableProperty]
    [PolymorphicAttribute()]
    [DisplayOrderAttribute(1)]
    public GTPNGRange next {
      get {
        this._Prefetch();
        return ((GTPNGRange)(this.m_next.Value));
      }
      set {
        this._Prefetch();
        this.m_next.Value = value;
      }
    }
    
    public override SchemaNode _Schema {
      get {
        return ms_metaSchema;
      }
    }
    
    public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap {
      get {
        return ms_propertyMetadataMap;
      }
    }
  }
}
