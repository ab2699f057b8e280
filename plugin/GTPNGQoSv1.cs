/*
 * Holds one QoS profile and keeps its fields consistent. A value-change handler resolves the clash
 * between interactive traffic, a handling priority above 1 and a set signaling indication. A
 * name-keyed table decides which fields apply for the current traffic class and extended rates.
 * The per-field checks in HasPropertyError and the bulk check in OnValidate both consult that
 * table, so hidden fields are skipped. Any property change marks the enclosing range dirty, and
 * AddIMDirectiveTags writes every field as a tag, substituting the schema maximum for a plain rate
 * whenever its extended counterpart is set.
 */
using System;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.ChassisManager;

namespace Ixlevik.Valdelin.StackManager
{
   public class GTPNGQoSv1 : GTPNGQoSv1Skeleton
   {
       /// <summary>
       /// Looked up through GetParent on every access, so it is null when no RangeBase sits above
       /// this object, and callers must check.
       /// </summary>
       private RangeBase parentRange
       {
           get { return GetParent(typeof(RangeBase)) as RangeBase; }
       }

        protected override void OnInitOnce()
        {
            base.OnInitOnce();
            // Subscribed once, after base initialisation, so OnValueChanged sees every later
            // property change of this object.
            this.ValueChanged += new ValueChangeHandler(OnValueChanged);
        }

        /// <summary>
        /// Lets the property just changed win the conflict. Example: with interactive class and
        /// signaling indication 1, setting priority to 3 clears signaling to 0, while setting
        /// signaling to 1 with priority 3 forces priority to 1. After either assignment the
        /// condition is false, so a change event raised by it does not loop. A corrected object is
        /// passed to AddChangedObject on the current context.
        /// </summary>
        private void OnValueChanged(object i_sender, ValueChangeEvent i_event)
        {
            bool addObject = false;
            if (i_event.PropertyName == "trafficClass" ||
                i_event.PropertyName == "trafficHandlingPriority")
            {
                if (trafficClass == (long)eTrafficClass.kInteractive && trafficHandlingPriority > 1 && signalingIndication == 1)
                {
                    signalingIndication = 0;
                    addObject = true;
                }
            }
            else if (i_event.PropertyName == "signalingIndication")
            {
                if (trafficClass == (long)eTrafficClass.kInteractive && signalingIndication == 1 && trafficHandlingPriority > 1)
                {
                    trafficHandlingPriority = 1;
                    addObject = true;
                }
            }
            if (addObject)
            {
                ExecContext.CurrentContext.AddChangedObject(this);
            }
        }

        /// <summary>
        /// Returns true for any name not listed. Plain max rates apply only while their extended
        /// value is 0. Plain guaranteed rates also need the extended guaranteed value at 0, and
        /// both guaranteed forms need a class other than interactive or background plus a nonzero
        /// max rate in the same direction. Example: conversational class with maxBitRateUL and
        /// maxBitRateULEx both 0 hides both guaranteed uplink fields.
        /// </summary>
        private bool IsPropertyAvailable(String property)
        {
            bool available = true;
            switch (property)
            {
                case "maxBitRateDL":
                    available = maxBitRateDLEx == 0;
                    break;
                case "maxBitRateUL":
                    available = maxBitRateULEx == 0;
                    break;
                case "signalingIndication":
                    available = trafficClass != (long)eTrafficClass.kConversational
                        && trafficClass != (long)eTrafficClass.kStreaming
                        && trafficClass != (long)eTrafficClass.kBackground;
                    break;
                case "sourceStatisticsDescriptor":
                    available = trafficClass != (long)eTrafficClass.kInteractive
                        && trafficClass != (long)eTrafficClass.kBackground;
                    break;
                case "guaranteedBitRateDL":
                case "guaranteedBitRateDLEx":
                    available = (property == "guaranteedBitRateDLEx" || guaranteedBitRateDLEx == 0)
                        && trafficClass != (long)eTrafficClass.kInteractive
                        && trafficClass != (long)eTrafficClass.kBackground
                        && (maxBitRateDL != 0 || maxBitRateDLEx != 0);
                    break;
                case "guaranteedBitRateUL":
                case "guaranteedBitRateULEx":
                    available = (property == "guaranteedBitRateULEx" || guaranteedBitRateULEx == 0)
                        && trafficClass != (long)eTrafficClass.kInteractive
                        && trafficClass != (long)eTrafficClass.kBackground
                        && (maxBitRateUL != 0 || maxBitRateULEx != 0);
                    break;
                case "transferDelay":
                    available = trafficClass != (long)eTrafficClass.kInteractive
                        && trafficClass != (long)eTrafficClass.kBackground;
                    break;
                case "trafficHandlingPriority":
                    available = trafficClass != (long)eTrafficClass.kConversational
                        && trafficClass != (long)eTrafficClass.kStreaming
                        && trafficClass != (long)eTrafficClass.kBackground;
                    break;

            }
            return available;
        }

        /// <summary>
        /// Goes through the virtual override by the property's name, so an override in a subclass
        /// also governs the availability checks in validation.
        /// </summary>
        private bool IsPropertyAvailable(IProperty property)
        {
            bool isAvailable;
            IsPropertyAvailable(property.Name,out isAvailable);
            return isAvailable;
        }

        /// <summary>
        /// Reads the stored values of both plain max rates and throws only when both are available
        /// and both are 0, so a hidden rate never triggers it.
        /// </summary>
        private void CheckMaxBitrates()
        {
            if (IsPropertyAvailable(m_maxBitRateUL) && IsPropertyAvailable(m_maxBitRateDL) && m_maxBitRateUL.Value == 0 && m_maxBitRateDL.Value == 0)
            {
                throw new ValidationException("'" + this.m_maxBitRateUL.schema.Help + "' and '" + this.m_maxBitRateDL.schema.Help + "' cannot be both 0.");
            }
        }

        public override void IsPropertyAvailable(string i_property, out bool o_result)
        {
            o_result = IsPropertyAvailable(i_property);    
        }
        /// <summary>
        /// Checks one textual value for a single property. A failing check throws, and names not
        /// listed pass. Plain rates are parsed as Int16 and extended rates as Int32, so Convert
        /// throws on text that is not a number or lies outside that range. The field's schema Help
        /// text labels the error.
        /// </summary>
        public override void HasPropertyError(string i_property, string i_value)
        {
            switch (i_property)
            {
                case "maxBitRateUL":
                    GTPNG.BitRate.IsValid(
                        Convert.ToInt16(i_value),
                        this.m_maxBitRateUL.schema.Help);
                    // Runs after the range check, so a max rate of 0 is also tested against its
                    // partner rate.
                    CheckMaxBitrates();
                    break;
                case "maxBitRateDL":
                    GTPNG.BitRate.IsValid(
                        Convert.ToInt16(i_value),
                        this.m_maxBitRateDL.schema.Help);
                    CheckMaxBitrates();
                    break;
                case "maxBitRateDLEx":
                    GTPNG.BitRateEx.IsValid(
                        Convert.ToInt32(i_value),
                        this.m_maxBitRateDLEx.schema.Help);
                    break;
                case "maxBitRateULEx":
                    GTPNG.BitRateEx.IsValid(
                        Convert.ToInt32(i_value),
                        this.m_maxBitRateULEx.schema.Help);
                    break;
                case "guaranteedBitRateUL":
                    GTPNG.BitRate.IsValid(Convert.ToInt16(
                        i_value),
                        this.m_guaranteedBitRateUL.schema.Help);
                    break;
                case "guaranteedBitRateDL":
                    GTPNG.BitRate.IsValid(Convert.ToInt16(
                        i_value),
                        this.m_guaranteedBitRateDL.schema.Help);
                    break;
                case "guaranteedBitRateDLEx":
                    GTPNG.BitRateEx.IsValid(Convert.ToInt32(
                        i_value),
                        this.m_guaranteedBitRateDLEx.schema.Help);
                    break;
                case "guaranteedBitRateULEx":
                    GTPNG.BitRateEx.IsValid(Convert.ToInt32(
                        i_value),
                        this.m_guaranteedBitRateULEx.schema.Help);
                    break;
                case "transferDelay":
                    GTPNG.TransferDelay.IsValid(Convert.ToInt16(
                        i_value));
                    break;
                case "maxSDUSize":
                    // A value strictly between 153 and 255 (154 through 254) is rejected, as in OnValidate.
                    long sduSize = Convert.ToInt64(i_value);
                    GTPNGUtils.ValidateQoS(sduSize > 153 && sduSize < 255, sduSize, "Max SDU Size", "");
                    break;
            }
        }

        /// <summary>
        /// Checks the whole object: maxSDUSize always, every other field only while it is
        /// available. Any exception is rethrown as a ValidationException prefixed with the parent
        /// name and, when a PortGroup ancestor exists, '@' and its name. For example, parent 'r1'
        /// in group 'g' gives "r1@g: Validation error for AP range 'r1'. " followed by the original
        /// message.
        /// </summary>
        public void OnValidate(string parentName)
        {
            var portGrp = GetAncestor(typeof(PortGroup)) as PortGroup;
            try
            {
                GTPNGUtils.ValidateQoS(maxSDUSize > 153 && maxSDUSize < 255, maxSDUSize, "Max SDU Size", "");
                if (IsPropertyAvailable(m_maxBitRateDL))
                {
                    GTPNG.BitRate.IsValid(m_maxBitRateDL);
                }
                if (IsPropertyAvailable(m_maxBitRateUL))
                {
                    GTPNG.BitRate.IsValid(m_maxBitRateUL);
                }
                if (IsPropertyAvailable(m_guaranteedBitRateUL))
                {
                    GTPNG.BitRate.IsValid(m_guaranteedBitRateUL);
                }
                if (IsPropertyAvailable(m_guaranteedBitRateDL))
                {
                    GTPNG.BitRate.IsValid(m_guaranteedBitRateDL);
                }
                if (IsPropertyAvailable(m_transferDelay))
                {
                    GTPNG.TransferDelay.IsValid(Convert.ToInt16(transferDelay));
                }
                if (IsPropertyAvailable(m_maxBitRateDLEx))
                {
                    GTPNG.BitRateEx.IsValid(m_maxBitRateDLEx);
                }
                if (IsPropertyAvailable(m_guaranteedBitRateDLEx))
                {
                    GTPNG.BitRateEx.IsValid(m_guaranteedBitRateDLEx);
                }
                if (IsPropertyAvailable(m_maxBitRateULEx))
                {
                    GTPNG.BitRateEx.IsValid(m_maxBitRateULEx);
                }
                if (IsPropertyAvailable(m_guaranteedBitRateULEx))
                {
                    GTPNG.BitRateEx.IsValid(m_guaranteedBitRateULEx);
                }
            }
            catch (Exception except)
            {
                throw new ValidationException(parentName + (portGrp != null ? "@" + portGrp.name : "") + ": Validation error for AP range '" + parentName + "'. " + except.Message);
            }
        }

        /// <summary>
        /// Marks the enclosing range dirty after the base handling, so the range picks up every
        /// property edit. With no RangeBase parent nothing more happens.
        /// </summary>
        protected override void OnPropertyChanged(string i_propertyName)
        {
            base.OnPropertyChanged(i_propertyName);
            if (this.parentRange != null)
            {
                this.parentRange.SetDirty();
            }
        }

        /// <summary>
        /// Tags are written in the order of the calls below. The ext tags always carry the
        /// converted extended rates, even when those are 0.
        /// </summary>
        public void AddIMDirectiveTags(IMDirective directive)
        {
            directive.addTagLn("arp", this.allocationRetentionPriority);
            directive.addTagLn("delayClass", this.delayClass);
            directive.addTagLn("reliabilityClass", this.reliabilityClass);
            directive.addTagLn("peakThroughput", this.peakThroughput);
            directive.addTagLn("precedenceClass", this.precedenceClass);
            directive.addTagLn("meanThroughput", this.meanThroughput);
            directive.addTagLn("trafficClass", this.trafficClass);
            directive.addTagLn("deliveryOrder", this.deliveryOrder);
            directive.addTagLn("deliveryOfErroneousSDU", this.deliveryOfErroneousSDU);
            directive.addTagLn("maxSDUSize", this.maxSDUSize);
            // When the extended rate is nonzero, the plain tag carries the plain field's schema
            // maximum rather than its stored value, which IsPropertyAvailable hides in that case.
            directive.addTagLn("maxUplinkRate", this.maxBitRateULEx == 0 ? 
                (long)GTPNG.BitRate.ToOctet((short)this.maxBitRateUL) : 
                (long)GTPNG.BitRate.ToOctet((int)((SchemaInt)this.m_maxBitRateUL.schema).Max));
            directive.addTagLn("maxDownlinkRate", this.maxBitRateDLEx == 0 ? 
                (long)GTPNG.BitRate.ToOctet((short)this.maxBitRateDL) : 
                (long)GTPNG.BitRate.ToOctet((int)((SchemaInt)this.m_maxBitRateDL.schema).Max));
            directive.addTagLn("residualBER", this.residualBER);
            directive.addTagLn("sduErrorRatio", this.sduErrorRatio);
            // transferDelay is converted and written even when IsPropertyAvailable hides it for
            // interactive or background traffic.
            directive.addTagLn("transferDelay", (long)GTPNG.TransferDelay.ToOctet((short)this.transferDelay));
            directive.addTagLn("trafficHandlingPriority", this.trafficHandlingPriority);
            directive.addTagLn("guaranteedUplinkRate", this.guaranteedBitRateULEx == 0 ?
                (long)GTPNG.BitRate.ToOctet((short)this.guaranteedBitRateUL) :
                (long)GTPNG.BitRate.ToOctet((int)((SchemaInt)this.m_guaranteedBitRateUL.schema).Max));
            directive.addTagLn("guaranteedDownlinkRate", this.guaranteedBitRateDLEx == 0 ? 
                (long)GTPNG.BitRate.ToOctet((short)this.guaranteedBitRateDL) : 
                (long)GTPNG.BitRate.ToOctet((int)((SchemaInt)this.m_guaranteedBitRateDL.schema).Max));
            directive.addTagLn("signallingIndication", this.signalingIndication);
            directive.addTagLn("sourceStatisticsDescriptor", this.sourceStatisticsDescriptor);
            directive.addTagLn("extMaxDownlinkRate", (long)GTPNG.BitRateEx.ToOctet((int)this.maxBitRateDLEx));
            directive.addTagLn("extGuaranteedDownlinkRate", (long)GTPNG.BitRateEx.ToOctet((int)this.guaranteedBitRateDLEx));
            directive.addTagLn("extMaxUplinkRate", (long)GTPNG.BitRateEx.ToOctet((int)this.maxBitRateULEx));
            directive.addTagLn("extGuaranteedUplinkRate", (long)GTPNG.BitRateEx.ToOctet((int)this.guaranteedBitRateULEx));
        }
    }
}
