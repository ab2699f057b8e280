/*
 * Abstract base for the GGSN plugin that holds its two range lists (GGSN ranges and AP ranges) and
 * its class-wide metadata. The static constructor copies the base remote-method table and builds
 * the property metadata and schema once per type. The instance constructor creates both lists, and
 * Dispose releases them. The nested list classes wrap PropertyObjectList with typed indexers and
 * helpers that cast to the element type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ixlevik.RpFramework.Config;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.Valdelin.StackManager.OnionFsmLayers;
using Ixlevik.Valdelin.StackManager.Fsm;

namespace Ixlevik.Valdelin.StackManager
{
  public abstract class GTPNGGGSNPluginSkeleton : GTPNGPlugin
  {
	static GTPNGGGSNPluginSkeleton()
	{
		// Hashtable.Clone makes a shallow copy, so methods registered in this table do not appear
		// in the base table.
		ms_Methods = (System.Collections.Hashtable)GTPNGPluginSkeleton.ms_Methods.Clone();
		
		ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGGGSNPluginSkeleton));
		// Metadata is read from this skeleton type, while the schema node is tied to the concrete
		// GTPNGGGSNPlugin type.
		ms_metaSchema = new SchemaNode(typeof(GTPNGGGSNPlugin), ms_propertyMetadataMap);
	}
	public GTPNGGGSNPluginSkeleton()
	{
		m_ggsnRangeList = new MAIGTPNGGGSNRangeList(this, "ggsnRangeList");
		m_apRangeList = new MAIGTPNGAPRangeList(this, "apRangeList");
	}
	#region IDisposable
	
	/// <summary>
	/// The lists are disposed only on an explicit dispose. base.Dispose runs in the finally block
	/// even if a list's Dispose throws.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		try
		{
			if (disposing)
			{
				this.m_ggsnRangeList.Dispose();
				this.m_apRangeList.Dispose();
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}
	#endregion
	public override SchemaNode schema
	{
		get { return ms_metaSchema; }
	}
	public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
	{
		get { return ms_propertyMetadataMap; }
	} 
	protected MAIGTPNGGGSNRangeList m_ggsnRangeList;
	[Synchronized()]
	[SerializableProperty()]
	[Shadowed()]
	public MAIGTPNGGGSNRangeList ggsnRangeList
	{
	  get
	  {
	    // Reading the list triggers InitOnce first, so callers see an initialized plugin.
	    InitOnce();
	    return m_ggsnRangeList.Value;
	  }
	}
	protected MAIGTPNGAPRangeList m_apRangeList;
	[Synchronized()]
	[SerializableProperty()]
	public MAIGTPNGAPRangeList apRangeList
	{
	  get
	  {
	    InitOnce();
	    return m_apRangeList.Value;
	  }
	}
	/// <summary>
	/// Subclasses provide the storage for this runtime-only value.
	/// </summary>
	[RuntimeOnly()]
	[SerializableProperty()]
	public abstract GTPNGGGSNPortGroupData portGroupData
	{
		get;
		set;
	}
	
	/// <summary>
	/// The element type given to the base constructor is GTPNGGGSNRange; the indexer getter casts
	/// to it and throws InvalidCastException if an element of another type is stored.
	/// </summary>
	public class MAIGTPNGGGSNRangeList : PropertyObjectList 
	{
	    internal MAIGTPNGGGSNRangeList(ServerObjectBase parent, String name)
	      : base(parent, name, typeof(GTPNGGGSNRange))
	    {
	    }
	
	    /// <summary>
	    /// Returns the list itself, which lets the plugin property getters return it through Value.
	    /// </summary>
	    public virtual MAIGTPNGGGSNRangeList Value
	    {
	      get { return this; }
	    }
	
	    public new GTPNGGGSNRange this[int i_index]
	    {
	      get { return (GTPNGGGSNRange)base[i_index]; }
	      set { base[i_index] = (ServerObjectBase)value; }
	    }  
	
	    public void Insert(int i_index, GTPNGGGSNRange i_value)
	    {
	      base.Insert(i_index, i_value);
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
	}
	
	/// <summary>
	/// Same typed wrapper pattern as the GGSN list, with GTPNGAPRange as the element type.
	/// </summary>
	public class MAIGTPNGAPRangeList : PropertyObjectList 
	{
	    internal MAIGTPNGAPRangeList(ServerObjectBase parent, String name)
	      : base(parent, name, typeof(GTPNGAPRange))
	    {
	    }
	
	    public virtual MAIGTPNGAPRangeList Value
	    {
	      get { return this; }
	    }
	
	    public new GTPNGAPRange this[int i_index]
	    {
	      get { return (GTPNGAPRange)base[i_index]; }
	      set { base[i_index] = (ServerObjectBase)value; }
	    }  
	
	    public void Insert(int i_index, GTPNGAPRange i_value)
	    {
	      base.Insert(i_index, i_value);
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
	}
	
	
    public static readonly SchemaNode ms_metaSchema;
    public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
    
  
	  /// <summary>
	  /// This method returns the specified remote method if found
	  /// or null otherwise
	  /// </summary>
	  /// <param name="i_fingerprint">The fingerprint of the remote method</param>
	  public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
	  {
	    // A missing fingerprint gives null from the Hashtable indexer, so the result is null.
	    return (XRemoteMethod)ms_Methods[i_fingerprint];
	  }
	
	  /// <summary>
	  /// Reads the same static table as GetRemoteMethodStatic.
	  /// </summary>
	  public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
	  {
	    return (XRemoteMethod)ms_Methods[i_fingerprint];
	  }
	
	  public override bool EventMatcher(IRequest i_context)
	  {
	    return base.EventMatcher(i_context);
	  }

    /// <summary>
    /// The null initializer runs before the static constructor body, which then replaces it with
    /// the cloned table.
    /// </summary>
    protected static readonly Hashtable ms_Methods = null;
    public static ClassInfo _classInfo
    {
      // Builds a new ClassInfo on every read, chained to GTPNGPluginSkeleton._classInfo, with an
      // empty children list.
      get
      {
        ArrayList children = new ArrayList();
                        
        return new ClassInfo(GTPNGPluginSkeleton._classInfo, typeof(GTPNGGGSNPlugin), 1, false, children, String.Empty);
      }
    }

  }
}
