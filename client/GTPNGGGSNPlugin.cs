/*
 * Defines a plugin object that holds one port-group settings sub node and two ordered lists of
 * range objects, one of GGSN ranges and one of access-point ranges. init creates the lists once,
 * and getter-only properties expose them, so callers change the contents rather than replace the
 * lists. Each nested list class wraps PropertySubNodeList: it fixes the element type in the base
 * constructor and casts results back to that type. Static schema setup, _Create, the protected
 * constructor and init follow the same pattern as the range objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Metaschema;

namespace Ixlevik.Valdelin.StackManager.stubs
{
  [HelpAttribute("GGSN Plugin")]
  public class GTPNGGGSNPlugin : GTPNGPlugin
  {
    public const string k_portGroupData = "portGroupData";
    public const string k_ggsnRangeList = "ggsnRangeList";
    public const string k_apRangeList = "apRangeList";

    #region Schema
    public static readonly SchemaNode ms_metaSchema;
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
    
    protected static bool ms_serverInstantiate = false;
    protected static int ms_serverClassVersion = 1;

    internal PropertySubNode m_portGroupData;
    /// <summary>
    /// Unlike m_portGroupData, which holds a single sub node, these two fields are typed lists, so
    /// they carry any number of range objects.
    /// </summary>
    internal GTPNGGGSNPlugin.GTPNGGGSNRange_List m_ggsnRangeList;
    internal GTPNGGGSNPlugin.GTPNGAPRange_List m_apRangeList;
    
    
    static GTPNGGGSNPlugin()
    {
      ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGGGSNPlugin));
      ms_metaSchema = new SchemaNode(typeof(GTPNGGGSNPlugin), ms_propertyMetadataMap);
    }
    
    public static GTPNGGGSNPlugin _Create(
      ITransactionContext i_context)
    {
      return (GTPNGGGSNPlugin)i_context.CreateNewObject(typeof(GTPNGGGSNPlugin));
    }

    public static GTPNGGGSNPlugin _Create(
      ITransactionContext i_context,
      Guid i_objectId)
    {
      return (GTPNGGGSNPlugin)i_context.CreateOrGetObject(typeof(GTPNGGGSNPlugin), i_objectId);
    }

    protected GTPNGGGSNPlugin(
      ITransactionContext i_context,
      Guid i_objectId) : base (i_context, i_objectId)
    {
      init();
    }
   
    private void init()
    {
      // All three fields get their key constants here. The list fields are never reassigned after
      // this, which the getter-only properties below rely on.
      m_portGroupData = new PropertySubNode(this, k_portGroupData);
      m_ggsnRangeList = new GTPNGGGSNPlugin.GTPNGGGSNRange_List(this, k_ggsnRangeList);
      m_apRangeList = new GTPNGGGSNPlugin.GTPNGAPRange_List(this, k_apRangeList);
    }

    [DisplayOrder(0)]
    [RuntimeOnlyAttribute]
    [SerializableProperty]
    public GTPNGGGSNPortGroupData portGroupData
    {
      get {                       
        _Prefetch();
        // Casts to GTPNGGGSNPortGroupData. A null value passes, and any other stored type throws
        // InvalidCastException.
        return (GTPNGGGSNPortGroupData)m_portGroupData.Value;
      }
      set {
        _Prefetch();
        m_portGroupData.Value = value;
      }
    }
    
    [DisplayOrder(1)]
    [ShadowedAttribute]
    [SerializableProperty]
    [SynchronizedAttribute]
    public GTPNGGGSNPlugin.GTPNGGGSNRange_List ggsnRangeList
    {
      // There is no setter; each call returns the list instance made in init, so edits go through
      // Add, Insert, Remove, AddRange and the indexer.
      get {                       
        _Prefetch();
        return m_ggsnRangeList;
      }
    }
    
    [DisplayOrder(2)]
    [SerializableProperty]
    [SynchronizedAttribute]
    public GTPNGGGSNPlugin.GTPNGAPRange_List apRangeList
    {
      get {                       
        _Prefetch();
        return m_apRangeList;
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

    #region PropertySubNodeList
    
    /// <summary>
    /// Passing typeof(GTPNGGGSNRange) to the base gives the list its element type. The members
    /// below only add typed signatures and casts over the base operations.
    /// </summary>
    public class GTPNGGGSNRange_List : PropertySubNodeList
    {
      public GTPNGGGSNRange_List(ClientObjectBase i_container, string i_name)
        : base(i_container, i_name, typeof(GTPNGGGSNRange))
      {
      }

      /// <summary>
      /// Hides the base indexer with new. The getter casts, so an element of another type placed
      /// through the base indexer throws InvalidCastException here.
      /// </summary>
      public new GTPNGGGSNRange this[int i_index]
      {
        get { return (GTPNGGGSNRange) base[i_index]; }
        set { base[i_index] = value; }
      }
      public new GTPNGGGSNRange[] ToArray()
      {
        // The base is asked for an array of the element type, which makes the cast to
        // GTPNGGGSNRange[] line up. Changing the type argument alone would break the cast.
        return (GTPNGGGSNRange[])base.ToArray(typeof(GTPNGGGSNRange));
      }
      public void Insert(int i_index, GTPNGGGSNRange i_value)
      {
        base.Insert(i_index, i_value);
      }
      public void AddRange(IEnumerable<GTPNGGGSNRange> i_values)
      {
        // Cast upcasts each element lazily while the base enumerates. A null sequence makes Cast
        // throw ArgumentNullException before the base is reached.
        base.AddRange(i_values.Cast<ClientObjectBase>());
      }
      public int Add(GTPNGGGSNRange i_value)
      {
        return base.Add(i_value);
      }
      public bool Contains(GTPNGGGSNRange i_value)
      {
        return base.Contains(i_value);
      }
      public int IndexOf(GTPNGGGSNRange i_value)
      {
        return base.IndexOf(i_value);
      }
      public void Remove(GTPNGGGSNRange i_value)
      {
        base.Remove(i_value);
      }
      public GTPNGGGSNRange Get(int i_index)
      {
        // Same result as the typed indexer, including its cast, for callers that want a method.
        return this[i_index];
      }
    }
    
    /// <summary>
    /// Mirrors GTPNGGGSNRange_List member for member, with GTPNGAPRange as the element type, so a
    /// change to one list class usually belongs in both.
    /// </summary>
    public class GTPNGAPRange_List : PropertySubNodeList
    {
      public GTPNGAPRange_List(ClientObjectBase i_container, string i_name)
        : base(i_container, i_name, typeof(GTPNGAPRange))
      {
      }

      public new GTPNGAPRange this[int i_index]
      {
        get { return (GTPNGAPRange) base[i_index]; }
        set { base[i_index] = value; }
      }
      public new GTPNGAPRange[] ToArray()
      {
        return (GTPNGAPRange[])base.ToArray(typeof(GTPNGAPRange));
      }
      public void Insert(int i_index, GTPNGAPRange i_value)
      {
        base.Insert(i_index, i_value);
      }
      public void AddRange(IEnumerable<GTPNGAPRange> i_values)
      {
        base.AddRange(i_values.Cast<ClientObjectBase>());
      }
      public int Add(GTPNGAPRange i_value)
      {
        return base.Add(i_value);
      }
      public bool Contains(GTPNGAPRange i_value)
      {
        return base.Contains(i_value);
      }
      public int IndexOf(GTPNGAPRange i_value)
      {
        return base.IndexOf(i_value);
      }
      public void Remove(GTPNGAPRange i_value)
      {
        base.Remove(i_value);
      }
      public GTPNGAPRange Get(int i_index)
      {
        return this[i_index];
      }
    }
    
    #endregion
    
    #endregion
    #endregion

  }
}
