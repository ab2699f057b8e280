/*
 * Plugin type that adds no properties of its own to LayerPlugin: init is empty, and it only
 * supplies its own per-type schema and metadata, built once in the static constructor, plus the
 * usual _Create factories through a transaction context.
 */
namespace Ixlevik.Valdelin.StackManager.stubs {
  using System;
  using Ixlevik.RpFramework.Client;
  using Ixlevik.RpFramework.Client.Marshaller;
  using Ixlevik.RpFramework.Metaschema;
  
  
  public class GTPNGUEPlugin : LayerPlugin {
    
    public static readonly SchemaNode ms_metaSchema;
    
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
    
    protected static bool ms_serverInstantiate = false;
    
    protected static int ms_serverClassVersion = 1;
    
    static GTPNGUEPlugin() {
      ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGUEPlugin));
      ms_metaSchema = new SchemaNode(typeof(GTPNGUEPlugin), ms_propertyMetadataMap);
    }
    
    public static GTPNGUEPlugin _Create(ITransactionContext i_context) {
      return ((GTPNGUEPlugin)(i_context.CreateNewObject(typeof(GTPNGUEPlugin))));
    }
    
    public static GTPNGUEPlugin _Create(ITransactionContext i_context, System.Guid i_objectId) {
      return ((GTPNGUEPlugin)(i_context.CreateOrGetObject(typeof(GTPNGUEPlugin), i_objectId)));
    }
    
    protected GTPNGUEPlugin(ITransactionContext i_context, System.Guid i_objectId) : 
        base(i_context, i_objectId) {
      init();
    }
    
    /// <summary>
    /// Kept so the constructor follows the same shape as other classes, though there are no fields
    /// to bind.
    /// </summary>
    private void init() {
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
