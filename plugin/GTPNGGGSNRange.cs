using System;
using System.Reflection;
using System.Xml.Serialization;
using GTPNG.Common;

using Ixlevik.RpFramework.XTypes;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Client.Core;
using Ixlevik.RpFramework.Runtime;
using Ixlevik.RpFramework.Helpers;
using Ixlevik.RpFramework.Math;

using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager.QoS;
using Ixlevik.Valdelin.StackManager.Link;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.StackManager.VxLAN;

namespace Ixlevik.Valdelin.StackManager
{
    /// <summary>
    /// A GGSN range has no address fields of its own: it borrows the IP range at the same index in
    /// the parent's IP plugin, so both lists must stay aligned by position.
    /// </summary>
    public class GTPNGGGSNRange : GTPNGGGSNRangeSkeleton
    {
        ///<summary>
        /// Reference to parent plugin GTPNG GGSN.
        ///</summary>
        public GTPNGGGSNPlugin Parent
        {
            get { return ParentPlugin as GTPNGGGSNPlugin; }
        }

        ///<summary>
        /// Position of this range in parent GGSN plugin ggsnRangeList.
        ///</summary>
        public int RangeId
        {
            // Returns -1 when this range is no longer in the parent's list, which IpRange treats
            // as "no IP range".
            get { return this.Parent.ggsnRangeList.IndexOf(this); }
        }

        ///<summary>
        /// Reference to IP Range.
        ///</summary>
        public IpV4V6Range IpRange
        {
            get
            {
                // Any missing link in the chain yields null rather than an exception, so callers
                // must handle a null range.
                if (Parent == null || Parent.IpPlugin == null || RangeId == -1) return null;
                return Parent.IpPlugin.rangeList[RangeId];
            }	
        }

        ///<summary>
        /// Reference to MAC Range.
        ///</summary>
        public MacRange MacRange
        {
            get
            {
                // MAC and VLAN ranges are reached through the paired IP range and are null
                // whenever it is.
                if (IpRange == null) return null;
                return IpRange.macRange;
            }
        }

        ///<summary>
        /// Reference to VLAN Range.
        ///</summary>
        public VlanIdRange VlanRange
        {
            get 
            {
                if (IpRange == null) return null;
                return IpRange.vlanRange;
            }
        }

        ///<summary>
        /// Returns the (xml-)sum count of all (xml-) subchilds subranges.
        ///</summary>
        public override int Count
        {
            get{
                // With no paired IP range the session count is zero, so the range then contributes
                // nothing to per-port sizing.
                if (IpRange == null) return 0;
                return IpRange.Count;
            }
            
        }

        /// <summary>
		/// Computes number of GGSN Sessions per port inside this range as it is being configured on C++ side
        ///</summary>
        public override int CountForLowerLayer
        {
            get { return this.Count; }
        }

		/// <summary>
		/// Returns IP version for provided IP range
		/// </summary>
		public override PortGroupSkeleton.eProtocol IpType
		{
			// Unlike Count, this does not check for a missing IP range and throws if IpRange is
			// null.
			get { return IpRange.IpType; }
		}
        ///<summary>
        /// Reference to distribution of parent V4V6 plugin.
        ///</summary>
        public PortSubrangeList Distribution
        {
            // Looks up the cached distribution keyed by the IP range object itself, so the key is
            // the live IpV4V6Range instance.
            get { return Parent.IpPlugin.CacheDistrib[IpRange]; }
        }

        ///<summary>
        /// Parent IpV4V6Range.
        /// Must match the name of the IP Range corresponding this IpProvider
        /// Should return null if IpProvider is not based on an IP Range
        ///</summary>
        public override IpV4V6Range ipRange
        {
            get { return IpRange; }
            // The setter ignores its value: the IP range is always derived from the position in
            // the parent list.
            set { }
        }

		protected override string GetNameBase()
		{
			return "GGSN-R";
		}

        /// <summary>
        /// Ip Mac Range to be forwarded to L3Access from IP provider
        /// </summary>
        public override MacRange UserPlaneEncapMacRange
        {
            get { return this.MacRange; }
        }

        /// <summary>
        /// Called after object has been validated
        /// </summary>
        /// <param name="i_mode">
        /// Enumeration used as a flag when validating an object
        /// </param>
        protected override void OnValidate( Ixlevik.RpFramework.XProtocolObjectSkeleton.eValidateMode i_mode )
        {
            base.OnValidate(i_mode);
        }



        ///<summary>
        /// Return true if the specified property has a validation error.
        ///</summary>
        public override bool HasPropertyError(string i_property)
        {
            return base.HasPropertyError(i_property);
        }


        /// <summary>
        /// Enables/disables properties visibility.
        /// </summary>
        /// <param name="i_property">Property name.</param>
        /// <returns>True if property is in the active property list;
        ///         False if property is not in the active property list</returns>
        public override bool IsPropertyAvailable(string i_property)
        {
            switch (i_property)
            {
                case "echoInterval":
                case "echoRequestTimeout":
                case "echoRequestRetries":
                    // Echo timing fields are shown only while echo requests are enabled.
                    return this.echoRequest;
                case "restartSeed":
                    // restartCounter 1 selects a random counter from a seed, 0 a fixed value, so
                    // only the matching field is shown.
                    return this.restartCounter == 1;
                case "restartValue":
                    return this.restartCounter == 0;
            }
            return base.IsPropertyAvailable(i_property);
        }

        /// <summary>
        /// Builds the per-port command that adds this range's slice of sessions on one port.
        /// </summary>
        internal IMDirective GetIMDirective(PortSubrange portSubrange)
        {

            PortDescription pd = Parent.PortDescriptions[portSubrange.PortIndex] as PortDescription;
 

            // Defaults to the paired IP range; in inter-RAT mode the EGTP plugin supplies the
            // range for this RangeId instead.
            IpV4V6Range ipv4v6Range = IpRange;
            // The IpRange assigned to the Gtp-Ggsn stack is always the last IpRange assigned to GTPScenario or GTPUEScenario stack
            // So if the Gtpc has assigned an IpRange after the UeRange was already assigned to Ggsn
            // then we need to use the IpRange for the corresponding RangeId
            if (Parent.InterRatPGW)
                ipv4v6Range = (IpV4V6Range)Parent.EGTPPlugin.GetType().InvokeMember("GetIPRangeForGGSNRange", BindingFlags.InvokeMethod, null, Parent.EGTPPlugin, new object[] { RangeId });
    
            // The range is emitted inside a batch; the opening and closing tags below must stay
            // balanced.
            IMDirective imDir = new IMDirective(pd, "ixim-pass");
            imDir.addTagLn("protocol-id", Parent.im_ProvideIdForStacking(pd));
            imDir.addLn("<batch>");
            imDir.addLn("<add-ggsn-range>");

            imDir.addLn("<basic>");
            imDir.addTagLn("name", name);
            imDir.addTagLn("startIp", ipv4v6Range.IsIpV6? GTPNGUtils.IncrementIPv6Address(ipv4v6Range.ipAddress,(UInt128)portSubrange.startIndex * IpV6.AddressToNumber(ipv4v6Range.incrementBy)) :
                                                    GTPNGUtils.IncrementIPv4Address(ipv4v6Range.ipAddress,(UInt128)portSubrange.startIndex * IpV4.AddressToNumber(ipv4v6Range.incrementBy)));
            // Round-trips the step through its numeric form so it goes out in normalised address
            // text.
            imDir.addTagLn("incrementIp",       ipv4v6Range.IsIpV6 ? IpV6.NumberToAddress(IpV6.AddressToNumber(ipv4v6Range.incrementBy)) : 
                                                                       IpV4.NumberToAddress(IpV4.AddressToNumber(ipv4v6Range.incrementBy)));
            imDir.addTagLn("gatewayIp",         ipv4v6Range.gatewayAddress);
            // Only this port's share of the addresses is sent, not the whole range count.
            imDir.addTagLn("ipCount",           (long)portSubrange.count);
            imDir.addTagLn("enableEcho",        echoRequest);
            imDir.addTagLn("echoInterval",      echoInterval);
            imDir.addLn("<recovery>");
            imDir.addTagLn("isRandomized",      restartCounter == 1); // only counter
            // The same field carries the seed when randomised and the fixed value otherwise.
            imDir.addTagLn("counterSeedValue",  restartCounter == 1 ? restartSeed : restartValue);
            imDir.addLn("</recovery>");
            imDir.addLn("</basic>");

            imDir.addLn("<timers>");
            imDir.addLn("<echoRequest>");
            imDir.addTagLn("timeout",           echoRequestTimeout);
            imDir.addTagLn("retry_count",       echoRequestRetries);
            imDir.addLn("</echoRequest>");
            imDir.addLn("</timers>");

            imDir.addLn("</add-ggsn-range>");
            imDir.addLn("</batch>");





            return imDir.wrapRequestTag();
        }
    }
}
