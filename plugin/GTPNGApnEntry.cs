/*
 * Represents one APN entry beneath an SGSN port group and turns it into an add-apn-entry request.
 * Each new entry takes a generated name from a shared static counter on first initialization. Any
 * property change marks the ancestor port group dirty, and validation is passed to the qosv1
 * object. GetIMDirective writes a batch holding the numeric IP type, name, selection mode,
 * restriction and the qosv1 tags, then wraps it as a request.
 */
using Ixlevik.Valdelin.ChassisManager;
using System;
using Ixlevik.RpFramework.Interop;
using Ixlevik.RpFramework.OpticsFramework;
using Ixlevik.RpFramework.Server.Core;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGApnEntry : GTPNGApnEntrySkeleton
    {
        internal GTPNGSGSNPortGroupData Parent
        {
            get
            {
                // Found by walking up the ancestor chain; callers check for null, as
                // OnPropertyChanged does.
                return (GTPNGSGSNPortGroupData)this.GetAncestor(typeof(GTPNGSGSNPortGroupData));
            }
        }

        public new string qosLabel
        {
            get
            {
                return base.qosLabel;
            }
            set
            {
                base.qosLabel = value;
            }
        }

        /// <summary>
        /// Static, so it is shared by every entry in the process: the first entry is named
        /// apn-1.example, the next apn-2.example, regardless of which port group it joins.
        /// </summary>
        private static int ms_apnNameCounter = 1;

        private const byte IPTypeIPv4 = 1;
        private const byte IPTypeIPv6 = 2;
        private const byte IPTypeIPv4v6 = 3;
        private const string ApnNameTemplate = "apn-{0}.example";

        protected override void OnInitOnce()
        {
            base.OnInitOnce();

            //Set the Apn Name when OnInitOnce() is triggered on add-ApnEntry.
            //This is workaround. RpFramework provides a mechanism
            //which calls class constructor only on port group start up.
            this.name = String.Format(ApnNameTemplate, ms_apnNameCounter++);
        }

        protected override void OnPropertyChanged(string i_propertyName)
        {
            base.OnPropertyChanged(i_propertyName);

            //cache dirty flag
            if(Parent != null && !Parent.Dirty)
                Parent.Dirty = true;
        }

        internal void OnValidate(PortGroup portGroup)
        {
            this.qosv1.OnValidate(name);
        }

        internal IMDirective GetIMDirective(PortDescription portDescription, GTPNGSGSNPlugin instance, int id)
        {
            IMDirective directive = new IMDirective(portDescription, "ixim-pass");
            directive.addTagLn("protocol-id", instance.im_ProvideIdForStacking(portDescription));
            directive.addLn("<batch>");
            directive.addLn("<add-apn-entry>");
            directive.addTagLn("id", id);
            // An ipType other than these three strings writes no ipType tag at all.
            switch (ipType)
            {
                case "IPv4":
                    directive.addTagLn("ipType", IPTypeIPv4);
                    break;
                case "IPv6":
                    directive.addTagLn("ipType", IPTypeIPv6);
                    break;
                case "IPv4v6":
                    directive.addTagLn("ipType", IPTypeIPv4v6);
                    break;
            }
            directive.addTagLn("name", name);
            directive.addTagLn("selectionMode", selectionMode);
            directive.addTagLn("restriction", restriction);
            directive.addLn("<qosv1>");
            // The qosv1 tags must land between the opening and closing qosv1 lines written around
            // this call.
            this.qosv1.AddIMDirectiveTags(directive);
            directive.addLn("</qosv1>");
            directive.addLn("</add-apn-entry>");
            directive.addLn("</batch>");
            return directive.wrapRequestTag();
        }


    }
}
