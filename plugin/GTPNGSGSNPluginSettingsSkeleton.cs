/*
 * Base class for the SGSN plugin settings, holding one string property, name, backed by a
 * PropertyString. Static construction copies the parent's remote-method table and builds the
 * property metadata and schema once for the type. Each instance creates its PropertyString and
 * disposes it along with itself. The name setter ignores unchanged values and raises a changing
 * event before the store and a changed event after it. Remote methods are looked up by fingerprint
 * in the copied table.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;

namespace Ixlevik.Valdelin.StackManager {
public abstract class GTPNGSGSNPluginSettingsSkeleton:PluginSettings
{
	// Events
	public event ValueChangeHandler EventNameChanging;
	public event ValueChangeHandler EventNameChanged;

	// Meta
	public static readonly SchemaNode ms_metaSchema;
	public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
	/// <summary>
	/// A clone of PluginSettingsSkeleton's table, so entries added here do not alter the parent's.
	/// </summary>
	protected static readonly Hashtable ms_Methods;


	protected Ixlevik.RpFramework.Server.Core.PropertyString m_name;

	// Constructors
	static GTPNGSGSNPluginSettingsSkeleton()
	{
		// Populate method hashtable
		ms_Methods = ( Hashtable ) PluginSettingsSkeleton.ms_Methods.Clone();











		ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata( typeof( GTPNGSGSNPluginSettingsSkeleton ) );
		// The metadata is read from this skeleton type, while the schema is tied to the concrete
		// GTPNGSGSNPluginSettings type.
		ms_metaSchema = new SchemaNode ( typeof( GTPNGSGSNPluginSettings ), ms_propertyMetadataMap );


	}

    public GTPNGSGSNPluginSettingsSkeleton()
	{


		 m_name = new Ixlevik.RpFramework.Server.Core.PropertyString( this, "name" ); 




	}

	// Dispose
	protected override void Dispose( bool disposing )
	{
		try
		{
			if ( disposing )
			{


				 m_name.Dispose(); 


			}
		}
		finally
		{
			// Placed in finally so the base still disposes even if disposing m_name throws.
			base.Dispose( disposing );
		}
	}

	// Meta
	public override SchemaNode schema{ get	{	return ms_metaSchema;	}	}
	public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap { get { return ms_propertyMetadataMap; } }

	// Properties


	[SerializableProperty()]
    [Ixlevik.RpFramework.Metaschema.Help("The name of the activity")]
    public string name {get	{	InitOnce();


		 return m_name.Value; 
;}
		set
		{

  InitOnce();

 


            // Skip processing if the value has not changed.
		 	object oldValueLocal = m_name.Value;
 			// object.Equals also handles nulls, so setting null over null returns here too.
 			if ( object.Equals( oldValueLocal, value ) )
 				return;

			// Fire a cancellable event and stop the value change if the event is canceled by an observer.
            		if( EventNameChanging != null && !ExecContext.CurrentContext.DisableEvents )
			{
				EventNameChanging( this, new ValueChangeEvent( m_name.Name, oldValueLocal, value ) );
			}
		


			// Change the value
			m_name.Value = value;


			// Fire a non-cancellable event to notify the change of the value.
            		if( EventNameChanged != null )
			{
                     		// Unlike the changing event, this one goes through ProcessEvent and is
                     		// not skipped when DisableEvents is set.
                     		ExecContext.CurrentContext.ProcessEvent(EventNameChanged, this, new ValueChangeEvent( m_name.Name, oldValueLocal, value )) ;
			}
		
;}
		}




	// Remote method executer
	public static XRemoteMethod GetRemoteMethodStatic( string i_fingerprint )
	{
		// An unknown fingerprint yields null, because the Hashtable indexer returns null for a
		// missing key.
		return ( XRemoteMethod ) ms_Methods[ i_fingerprint ];
	}

	public override XRemoteMethod GetRemoteMethod( string i_fingerprint )
	{
		return ( XRemoteMethod ) ms_Methods[ i_fingerprint ];
	}

	// Event filter
	public override bool EventMatcher( IRequest i_context )
	{
		return base.EventMatcher( ( IRequest )i_context );


	}

	// Meta
public new static Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo _classInfo{ get	{

		System.Collections.ArrayList children = new System.Collections.ArrayList();






		// Passes an empty children list and names PluginSettingsSkeleton's class info as the
		// parent.
		return new Ixlevik.RpFramework.Server.Core.PackageManager.ClassInfo( PluginSettingsSkeleton._classInfo, typeof( GTPNGSGSNPluginSettings ), 1, false, children, "" );

}
}
}// End class of GTPNGSGSNPluginSettingsSkeleton
}// End namespace Ixlevik.Valdelin.StackManager
