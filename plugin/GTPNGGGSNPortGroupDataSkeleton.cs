/*
 * Abstract base that declares the pcpuLogLevel property and the static schema metadata for the
 * GGSN port group data. The static constructor copies the parent's remote method table and builds
 * the property metadata and schema node. Each instance backs the property with a PropertyString
 * that is disposed with the object. The setter ignores unchanged values, raises Changing directly
 * unless events are disabled, stores the value, and then routes Changed through the current
 * execution context.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.RpFramework.Server.Core.Instruments;
using Ixlevik.RpFramework.Server.Core.Instruments.Protocols;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.XProtocolObjectSkeleton;

namespace Ixlevik.Valdelin.StackManager
{
	public abstract class GTPNGGGSNPortGroupDataSkeleton : PortGroupSpecificData
	{
		public static readonly SchemaNode ms_metaSchema;
		public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;
		protected static readonly Hashtable ms_Methods = null;

		protected PropertyString m_pcpuLogLevel;

		public event ValueChangeHandler EventPcpuLogLevelChanging;
		public event ValueChangeHandler EventPcpuLogLevelChanged;

		static GTPNGGGSNPortGroupDataSkeleton()
		{
			// A shallow copy, so methods added for this type do not change the parent class's
			// table.
			ms_Methods = (Hashtable) PortGroupSpecificDataSkeleton.ms_Methods.Clone();
	
			// Built from the attributes on this type's properties, such as the choices and default
			// on pcpuLogLevel.
			ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGGGSNPortGroupDataSkeleton));
			// The schema node names the concrete type, not this abstract one.
			ms_metaSchema = new SchemaNode(typeof(GTPNGGGSNPortGroupData), ms_propertyMetadataMap);
		}

		public GTPNGGGSNPortGroupDataSkeleton()
		{
			m_pcpuLogLevel = new PropertyString(this, "pcpuLogLevel");
		}

		protected override void Dispose(bool disposing)
		{
			// The finally block still runs base disposal if disposing the property throws.
			try
			{
				if (disposing)
				{
					m_pcpuLogLevel.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		public override SchemaNode schema
		{
			get { return ms_metaSchema; }
		}

		public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
		{
			get { return ms_propertyMetadataMap; }
		}

		/// <summary>
		/// Entries come in groups of three; the default "0" is the value listed after "Error".
		/// </summary>
		[Choices(false, new object[] { "Error", "0", "", "Warn", "1", "", "Trace", "2", "", "Info", "3", "", "Debug", "4", "" })]
		[SerializableProperty]
		[Help("PCPU log level")]
		[Description("PCPU log level")]
		[Ixlevik.RpFramework.Metaschema.DefaultValue("0")]
		[Synchronized]
		public string pcpuLogLevel
		{
			get
			{
				InitOnce();
				return m_pcpuLogLevel.Value;
			}
			set
			{
				InitOnce();
				// When the new value equals the old one, the setter returns without storing it and
				// without raising either event.
				Object i_oldValue = ((PropertyString)m_pcpuLogLevel).Value;

				// Check for old and new value equality
				if (Object.Equals(i_oldValue, value))
					return;

				// Firing event pcpuLogLevelChanging
				if (EventPcpuLogLevelChanging != null && !Ixlevik.RpFramework.Server.Core.ExecContext.CurrentContext.DisableEvents)
				{
					// Changing runs synchronously before the store and is skipped when the current
					// context disables events.
					EventPcpuLogLevelChanging(this, new ValueChangeEvent(m_pcpuLogLevel.Name, i_oldValue, value));
				}
				// Continue with the normal setter
				m_pcpuLogLevel.Value = value;
				// Firing event pcpuLogLevelChanged
				if (EventPcpuLogLevelChanged != null)
				{
					// Changed is not checked against DisableEvents here and is handed to
					// ProcessEvent instead of being called directly.
					Ixlevik.RpFramework.Server.Core.ExecContext.CurrentContext.ProcessEvent(EventPcpuLogLevelChanged, this, new ValueChangeEvent(m_pcpuLogLevel.Name, i_oldValue, value));
				}
			}
		}

		public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
		{
			// A fingerprint that is not in the table gives null.
			return (XRemoteMethod) ms_Methods[i_fingerprint];
		}
		public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
		{
			return (XRemoteMethod) ms_Methods[i_fingerprint];
		}

		public override bool EventMatcher(IRequest i_context)
		{
			return base.EventMatcher(i_context);
		}

		public static ClassInfo _classInfo
		{
			get
			{
				// An empty list, so no child types are declared.
				ArrayList XXXLocal_childTypes = new ArrayList();
				
				// Chains to the parent skeleton's class info for the concrete type.
				return new ClassInfo(
					PortGroupSpecificDataSkeleton._classInfo, 
					typeof(GTPNGGGSNPortGroupData),
					1,
					false,
					XXXLocal_childTypes,
					"");
			}
		}
	}
}
