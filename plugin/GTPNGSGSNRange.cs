/*
 * Describes one SGSN range of a GTPNG SGSN plugin whose addresses are not stored here but read
 * from the IP plugin's range at the same list position, and turns one port's share of it into a
 * directive. RangeId, the index in the parent's sgsnRangeList, links everything: IpRange,
 * MacRange, VlanRange, Count, Distribution and the directive all go through it.
 * IsPropertyAvailable and Is_S5S8_SGW decide which settings apply, from enable flags and from the
 * parent's stack plugins.
 */
using System;
using Ixlevik.RpFramework.Server.Framework;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Math;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.Valdelin.StackManager.Fsm;
using Ixlevik.Valdelin.ChassisManager;

using IxLog = Ixlevik.Valdelin.StackManager.Logger;
using PluginInvoker = Ixlevik.Valdelin.PluginInvoker;

namespace Ixlevik.Valdelin.StackManager
{
   public class GTPNGSGSNRange : GTPNGSGSNRangeSkeleton
   {
        /// <summary>
        /// Hides the base timezone so that setting it also updates tZ; it is declared with a 1 to
        /// 15 range and a default of 1.
        /// </summary>
        [ValidationMinMax(1, 15)]
        [DefaultValue((long)1)]
        [SerializableProperty]
        [Synchronized]
        public new long timezone
        {
            get { return base.timezone; }
            set
            {
                // If value is any but 1 (local), we have to interpret this change and change
                // the actual timezone that we use for computing the UTC/Local time diff.
                // If value = 1 we call the baseclass to handle default action.
                if (value != 1)
                {
                    this.tZ = GTPNGUtils.GetTimeZoneFromNumber((int)value);
                }
                // The raw number is always passed to the base, so the getter returns the value as
                // set, whatever tZ holds.
                base.timezone = value;
            }
        }

      /// <summary>
      /// Gets the parent Gtpng SGSN plugin.
      /// </summary>
      public GTPNGSGSNPlugin Parent
      {
          // Null when there is no parent plugin or it is of another type, because of the as cast.
          get { return this.ParentPlugin as GTPNGSGSNPlugin; }
      }

      /// <summary>
      /// Gets the id of this range in GTPNGSGSNPlugin's range list.
      /// </summary>
      public int RangeId
      {
          // Linear search on every read; -1 when this range is not in the list, and Parent must be
          // non-null.
          get { return this.Parent.sgsnRangeList.IndexOf(this); }
      }

      /// <summary>
      /// Gets the associated ip range.
      /// </summary>
      public IpV4V6Range IpRange
      {
         get
         {
            // Handle the special case when this range doesn't have any parent or parent has no ip plugin or
            // has but ip range has not been saved.
            if (this.Parent == null || this.Parent.IpPlugin == null || this.RangeId == -1)
               return null;

            // Matched by position, so SGSN range 2 maps to rangeList[2]; reordering either list
            // changes which IP range is used.
            return this.Parent.IpPlugin.rangeList[this.RangeId];
         }
      }

      /// <summary>
      /// Gets the Mac Addresses range that this range is associated to
      /// </summary>
      public MacRange MacRange
      {
          get
          {
              return this.IpRange == null ? null : this.IpRange.macRange;
          }
      }

      /// <summary>
      /// Gets the VLAN Ids range that this range is associated to
      /// </summary>
      public VlanIdRange VlanRange
      {
          get
          {
              return this.IpRange == null ? null : this.IpRange.vlanRange;
          }
      }

      public override int Count
      {
         // Zero when no IP range is linked, so a detached range contributes no addresses.
         get { return this.IpRange == null ? 0 : this.IpRange.Count; }
      }

      public override int CountForLowerLayer
      {
         get { return this.Count; }
      }

      public override PortGroup.eProtocol IpType
      {
         get { return this.IpRange.IpType; }
      }

      public PortSubrangeList Distribution
      {
         get { return this.Parent.IpPlugin.CacheDistrib[this.IpRange]; }
      }

      public override IpV4V6Range ipRange
      {
         get { return this.IpRange; }
         // Assignments are ignored; the value always comes from the parent's IP plugin through
         // IpRange.
         set { }
      }

      /// <summary>
      /// User friendly name that describes this RAT Type schema choice
      /// </summary>
      public string RatTypeName
      {
          get
          {
              // Returns the Name of the ratType schema choice whose Value equals the current
              // ratType; object.Equals on boxed values also compares types, so a choice stored as
              // a different numeric type does not match.
              foreach (Schema.Choice choice in m_ratType.schema.Choices)
              {
                  if (object.Equals(choice.Value, this.ratType))
                  {
                      return choice.Name;
                  }
              }

              return String.Empty;
          }
      }

      protected override string GetNameBase()
      {
         return "SGSN-R";
      }

        public override bool IsPropertyAvailable(string i_property)
        {
            switch (i_property)
            {
                // The charging value is offered only while charging characteristics are enabled.
                case "chargingCharacteristicsValue":
                    return this.chargingCharacteristicsEnable;

                case "echoInterval":
                case "echoRequestTimeout":
                case "echoRequestRetries":
                    return this.echoRequest;

                // User-plane echo timings need both an S5S8 SGW stack and userPlaneEchoRequest;
                // the flag itself needs only the stack check.
                case "userPlaneEchoInterval":
                case "userPlaneEchoRequestTimeout":
                case "userPlaneEchoRequestRetries":
                    return Is_S5S8_SGW() && this.userPlaneEchoRequest;

                case "userPlaneEchoRequest":
                    return Is_S5S8_SGW();
            }

            // Any other name falls to the base rule.
            return base.IsPropertyAvailable(i_property);
        }

        /// <summary>
        /// Check if the current range is on a S5S8 SGW stack
        /// </summary>
        /// <returns>True if range is on S5S8 SGW. False otherwise</returns>
        private bool Is_S5S8_SGW()
        {
            GTPNGSGSNPlugin gtpngPlugin = this.ParentPlugin as GTPNGSGSNPlugin;
            // A PPPoX plugin on the parent rules out the SGW case even when an EGTP plugin is
            // present.
            if (gtpngPlugin == null || gtpngPlugin.PppoxPlugin != null)
                return false;

            if (gtpngPlugin.EGTPPlugin == null)
                return false;

            // Compares the runtime type name exactly, so a subclass with another name returns
            // false.
            return gtpngPlugin.EGTPPlugin.GetType().Name == "EGTPPlugin_S5S8_SGW";
        }

      internal IMDirective GetIMDirective(PortSubrange portSubrange)
      {
         // The subrange's PortIndex selects the port that addresses the directive and supplies the
         // stacking protocol id.
         PortDescription portDescription = this.Parent.PortDescriptions[portSubrange.PortIndex] as PortDescription;
         IMDirective imDirective = new IMDirective(portDescription, "ixim-pass");
         imDirective.addTagLn("protocol-id", this.Parent.im_ProvideIdForStacking(portDescription));
         imDirective.addLn("<batch>");
         imDirective.addLn("<add-sgsn-range>");

         imDirective.addLn("<basic>");
         imDirective.addTagLn("rangeId", this.RangeId);
         imDirective.addTagLn("name", this.name);
         // The base address is advanced by startIndex times the increment's numeric form, computed
         // as UInt128; startIndex 3 with an increment worth 2 passes an offset of 6.
         imDirective.addTagLn("startIp", this.IpRange.IsIpV6 ? GTPNGUtils.IncrementIPv6Address(this.IpRange.ipAddress, (UInt128)portSubrange.startIndex * IpV6.AddressToNumber(this.IpRange.incrementBy)) : GTPNGUtils.IncrementIPv4Address(this.IpRange.ipAddress, (UInt128)portSubrange.startIndex * IpV4.AddressToNumber(this.IpRange.incrementBy)));
         imDirective.addTagLn("incrementIp", this.IpRange.IsIpV6 ? IpV6.NumberToAddress(IpV6.AddressToNumber(this.IpRange.incrementBy)) : IpV4.NumberToAddress(IpV4.AddressToNumber(this.IpRange.incrementBy)));
         // Only this port's share of addresses, not the whole range Count.
         imDirective.addTagLn("ipCount", portSubrange.count);
         imDirective.addLn("</basic>");

         imDirective.addLn("<options>");
         // Options carry the raw echo settings even when disabled; the timers section below sends
         // zeros instead.
         imDirective.addTagLn("echoRequest", this.echoRequest);
         imDirective.addTagLn("echoInterval", this.echoInterval);
         imDirective.addTagLn("userPlaneEchoRequest", this.userPlaneEchoRequest);
         imDirective.addTagLn("userPlaneEchoInterval", this.userPlaneEchoInterval);
         imDirective.addTagLn("ratType", this.ratType);
         imDirective.addTagLn("chargingCharacteristicsEnable", this.chargingCharacteristicsEnable);
         imDirective.addTagLn("chargingCharacteristicsValue", this.chargingCharacteristicsValue);
         imDirective.addTagLn("ggsnRestartSupported", this.ggsnRestartSupported);
         imDirective.addLn("</options>");

         imDirective.addLn("<timers>");
         imDirective.addLn("<echoRequest>");
         // With echo disabled, timeout and retries are sent as 0 whatever values are stored.
         imDirective.addTagLn("timeout", this.echoRequest ? this.echoRequestTimeout : 0);
         imDirective.addTagLn("retry_count", this.echoRequest ? this.echoRequestRetries : 0);
         imDirective.addLn("</echoRequest>");
         imDirective.addLn("<userPlaneEchoRequest>");
         imDirective.addTagLn("timeout", this.userPlaneEchoRequest ? this.userPlaneEchoRequestTimeout : 0);
         imDirective.addTagLn("retry_count", this.userPlaneEchoRequest ? this.userPlaneEchoRequestRetries : 0);
         imDirective.addLn("</userPlaneEchoRequest>");
         imDirective.addLn("<createPDPContext>");
         imDirective.addTagLn("timeout", this.createPDPContextTimeout);
         imDirective.addTagLn("retry_count", this.createPDPContextRetries);
         imDirective.addLn("</createPDPContext>");
         imDirective.addLn("<updatePDPContext>");
         imDirective.addTagLn("timeout", this.updatePDPContextTimeout);
         imDirective.addTagLn("retry_count", this.updatePDPContextRetries);
         imDirective.addLn("</updatePDPContext>");
         imDirective.addLn("<deletePDPContext>");
         imDirective.addTagLn("timeout", this.deletePDPContextTimeout);
         imDirective.addTagLn("retry_count", this.deletePDPContextRetries);
         imDirective.addLn("</deletePDPContext>");
         imDirective.addLn("</timers>");

         imDirective.addLn("</add-sgsn-range>");
         imDirective.addLn("</batch>");

         // Tags are opened and closed by hand, so every opening line needs its closing line, in
         // nested order, before the wrapper is applied.
         return imDirective.wrapRequestTag();
      }

   }
}
