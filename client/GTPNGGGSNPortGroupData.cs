/*
 * Defines port-group settings holding one string setting, a PCPU log level, and the plugin reaches
 * it as its portGroupData sub node. It is built the same way as the other stub objects: a static
 * schema and metadata map, _Create overloads on a transaction context, and a protected constructor
 * that runs init.
 */
using System;
using System.Diagnostics;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Metaschema;

namespace Ixlevik.Valdelin.StackManager.stubs
{
  [HelpAttribute("Port group settings for GGSN")]
  public class GTPNGGGSNPortGroupData : PortGroupSpecificData
  {
    /// <summary>
    /// Equals the property name pcpuLogLevel, and init binds the backing field through it.
    /// </summary>
    public const string k_pcpuLogLevel = "pcpuLogLevel";

    #region Schema
    public static readonly SchemaNode ms_metaSchema;
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
    
    protected static bool ms_serverInstantiate = false;
    protected static int ms_serverClassVersion = 1;

    internal PropertyString m_pcpuLogLevel;
    
    
    static GTPNGGGSNPortGroupData()
    {
      // The map must exist before the schema, because SchemaNode takes it as its second argument.
      ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGGGSNPortGroupData));
      ms_metaSchema = new SchemaNode(typeof(GTPNGGGSNPortGroupData), ms_propertyMetadataMap);
    }
    
    public static GTPNGGGSNPortGroupData _Create(
      ITransactionContext i_context)
    {
      return (GTPNGGGSNPortGroupData)i_context.CreateNewObject(typeof(GTPNGGGSNPortGroupData));
    }

    public static GTPNGGGSNPortGroupData _Create(
      ITransactionContext i_context,
      Guid i_objectId)
    {
      return (GTPNGGGSNPortGroupData)i_context.CreateOrGetObject(typeof(GTPNGGGSNPortGroupData), i_objectId);
    }

    protected GTPNGGGSNPortGroupData(
      ITransactionContext i_context,
      Guid i_objectId) : base (i_context, i_objectId)
    {
      init();
    }
   
    private void init()
    {
      m_pcpuLogLevel = new PropertyString(this, k_pcpuLogLevel);
    }

    /// <summary>
    /// The choices pair each label with a stored value, from Error as "0" up to Debug as "4", so
    /// the default "0" is the value for Error. The setter itself accepts any string and does not
    /// check it against these choices.
    /// </summary>
    [System.ComponentModel.Description("PCPU log level")]
    [DefaultValueAttribute("0")]
    [DisplayOrder(0)]
    [ChoicesAttribute(false, new Object[] {"Error", "0", "","Warn", "1", "","Trace", "2", "","Info", "3", "","Debug", "4", ""})]
    [HelpAttribute("PCPU log level")]
    [SerializableProperty]
    [SynchronizedAttribute]
    public string pcpuLogLevel
    {
      get {                       
        _Prefetch();
        return m_pcpuLogLevel.Value;
      }
      set {
        _Prefetch();
        m_pcpuLogLevel.Value = value;
      }
    }

    #region ClientObjectBase Overrides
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

    
    #endregion
    #endregion

  }
}
