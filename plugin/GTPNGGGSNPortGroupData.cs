/*
 * Holds the GGSN settings attached to a port group and turns them into "ixim-pass" IM directive
 * requests. The static constructor registers this type as the port-group data for the GGSN plugin.
 * GetIMDirective builds one port's global-config batch (spec version, external mode, socket buffer
 * size). SetPCPULogLevel builds a logger-config batch for every port description of the plugin and
 * applies them together through the port group's IMExec. The pcpuLogLevel setter stores the value
 * through the base class and pushes it at once while the plugin's state rank is above 41000.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;
using Ixlevik.RpFramework.Server.Core.Instruments;
using Ixlevik.RpFramework.Server.Core.Instruments.Protocols;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.XProtocolObjectSkeleton;
using Ixlevik.Valdelin.ChassisManager;

namespace Ixlevik.Valdelin.StackManager
{
	/// <summary>
	/// GTPNGGGSNPortGroupData class implementation.
	/// </summary>
	public class GTPNGGGSNPortGroupData : GTPNGGGSNPortGroupDataSkeleton
	{
		public static bool StaticInitOnce;

		/// <summary>
		/// Static ctor
		/// </summary>
		static GTPNGGGSNPortGroupData()
		{
			// Runs once, before the type is first used, so the port group can link this data type
			// to the GGSN plugin type.
			PortGroup.RegisterPortGroupSpecificDataType(typeof(GTPNGGGSNPlugin), typeof(GTPNGGGSNPortGroupData));
		}

		/// <summary>
		/// Gets the port group
		/// </summary>
		public PortGroup PortGroup
		{
			// Null when no PortGroup ancestor is found.
			get { return GetAncestor(typeof(PortGroup)) as PortGroup; }
		}

		[SerializableProperty]
		public string pcpuLogLevel
		{
			get { return base.pcpuLogLevel; }
			set
			{
				base.pcpuLogLevel = value;
				// The plugin is looked up again on every assignment; with no plugin the value is
				// only stored.
				GTPNGGGSNPlugin plugin = ParentPlugin;
				if (plugin != null)
				{
					try
					{
						// At or below this rank the new level is only stored and is not sent.
						if (plugin.StateMachine.CurrentState.Rank > 41000)
						{
							SetPCPULogLevel(plugin);
							Session.ClientLogInfo("GGSN PCPU log level set to " + pcpuLogLevel);
						}
					}
					catch
					{
						// Any exception from the push is swallowed and only logged; the stored
						// value keeps the new level.
						Session.ClientLogInfo("GGSN failed to set PCPU log level to " + pcpuLogLevel);
					}
				}
				
			}
		}

		/// <summary>
		/// Gets the parent stackable.
		/// </summary>
		public GTPNGGGSNPlugin ParentPlugin
		{
			get
			{
				// The first GTPNGGGSNPlugin found under the port group is returned, and null if
				// there is none.
				IEnumerable  allGGSNPlugins = StackPluginCollector.GetElements(PortGroup, typeof(GTPNGGGSNPlugin));
				foreach (object o in allGGSNPlugins)
				{
					if (o is GTPNGGGSNPlugin)
						return (o as GTPNGGGSNPlugin);
				}
				return null;
			}
		}

		public override Type TargetType
		{
			get
			{
				return typeof(GTPNGGGSNPlugin);
			}
		}

		public override string GetVisualName()
		{
			return "GGSN Port Group Data";
		}

		/// <summary>
		/// Called when [property changed].
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected override void OnPropertyChanged(string propertyName)
		{
			// pcpuLogLevel changes skip the base handling and never set Dirty, because the setter
			// applies them live.
			if(propertyName == "pcpuLogLevel")
				return;

			base.OnPropertyChanged(propertyName);
			Dirty = true;
		}

		/// <summary>
		/// OnValidate
		/// </summary>
		/// <param name="i_mode">Validate mode.</param>
		protected override void OnValidate(Ixlevik.RpFramework.XProtocolObjectSkeleton.eValidateMode i_mode)
		{
			base.OnValidate(i_mode);
		}

		public IMDirective GetIMDirective(PortDescription portDescription, GTPNGGGSNPlugin instance, int portCount, int portIndex)
		{
			// Start the IM directive.
			IMDirective imDirective = new IMDirective(portDescription, "ixim-pass");

			// Setup the IM directive protocol id.
			imDirective.addTagLn("protocol-id", instance.im_ProvideIdForStacking(portDescription));

			// Everything after the protocol id, up to the closing tag, is sent as one batch.
			imDirective.addLn("<batch>");

			// In inter-RAT PGW mode the IP plugin above the EGTP plugin becomes the parent layer,
			// but only when such an ancestor exists.
			if (instance.InterRatPGW)
			{
				IpV4V6Plugin pgwIpPlugin = instance.EGTPPlugin.GetAncestor(typeof(IpV4V6Plugin)) as IpV4V6Plugin;
				if (pgwIpPlugin != null)
				{
					imDirective.addTagLn("add-parent-layer", pgwIpPlugin.im_ProvideIdForStacking(portDescription));
				}
			}

			imDirective.addLn("<global-config>");
			instance.GGSNSessionData.AddIMDirective(imDirective, instance);

			imDirective.addLn("<generalOptions>");
            // The tsVersion of the session data is mapped to a spec release number and sent as a
            // long.
            imDirective.addTagLn("tsRelease", (long) GTPNGUtils.GetSpecVersion(instance.GGSNSessionData.tsVersion));
            imDirective.addTagLn("externalMode", instance.InterRatPGW);
            imDirective.addTagLn("defaultSocketBufferSize", (long) GTPNGUtils.GetMinSocketBufferSize(null, portDescription));
		    
			imDirective.addLn("</generalOptions>");

			imDirective.addLn("</global-config>");

			imDirective.addLn("</batch>");

			// Wraps the batch as a request for the caller to apply.
			return imDirective.wrapRequestTag();
		}

		public void SetPCPULogLevel(GTPNGGGSNPlugin instance)
		{
			// Collects one request per port description so that all of them go out in the single
			// call at the end.
			ArrayList requestArray = new ArrayList();
			foreach (PortDescription desc in instance.PortDescriptions)
			{

				IMDirective imDirective = new IMDirective(desc, "ixim-pass");
				imDirective.addTagLn("protocol-id", instance.im_ProvideIdForStacking(desc));
				imDirective.addLn("<batch>");
				imDirective.addLn("<logger-config>");
				imDirective.addTagLn("level", this.pcpuLogLevel);
				imDirective.addLn("</logger-config>");
				imDirective.addLn("</batch>");
				requestArray.Add(imDirective.wrapRequestTag());
			}
			PortGroup.IMExec.ApplyIMDirectives(requestArray);
		}
	}
}
