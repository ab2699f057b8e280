/*
 * Declares the metadata side and the behaviour side of an abstract range type. The skeleton's
 * static constructor copies the base method table, reads property metadata from the skeleton type
 * and builds a schema node for GTPNGRange from it. Every instance returns these shared static
 * objects. GTPNGRange adds views of the IP type and of the MAC range peer, plus a helper that
 * tests two address ranges for shared addresses. It also builds a static state machine whose
 * states run by numeric id from Unconfigured to Activated, with each forward step paired with a
 * step back.
 */
using System.Collections;
using System.Collections.Generic;
using Ixlevik.Valdelin.StackManager.Address;
using Ixlevik.RpFramework.Math;
using Ixlevik.RpFramework.Metaschema;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.RpFramework.Server.Core.PackageManager;

namespace Ixlevik.Valdelin.StackManager
{
    #region GTPNGRangeSkeleton
    /// <summary>
    /// This is skeleton RU class, intended to be inherited - please, do not modify this file
    /// </summary> 
    public abstract class GTPNGRangeSkeleton : IpDynamicProviderRange
    {
        #region Constructors

        //contains a map of the supported operations of this object
        protected static readonly Hashtable ms_Methods;

        /// <summary>
        /// Runs once before the type is first used; the metadata map must exist before the schema
        /// node is built from it.
        /// </summary>
        static GTPNGRangeSkeleton()
        {
            // set up methods
            ms_Methods = null; 
            // Cloning gives this type its own table, so entries added here leave the base
            // skeleton's table unchanged.
            ms_Methods = (Hashtable)IpDynamicProviderRangeSkeleton.ms_Methods.Clone();
            ms_propertyMetadataMap = PropertyMetadata.GetPropertiesMetadata(typeof(GTPNGRangeSkeleton));
            // The schema is keyed to the concrete GTPNGRange type, while the metadata comes from
            // the skeleton type.
            ms_metaSchema = new SchemaNode(typeof(GTPNGRange), ms_propertyMetadataMap);
        }

        public GTPNGRangeSkeleton()
        {
        }

        #endregion

        #region IDynamicObject Members
        #endregion

        /// <summary>
        /// Set once by the skeleton's static constructor and shared by all instances.
        /// </summary>
        public static readonly SchemaNode ms_metaSchema;

        #region PropertyMap

        public static readonly ReadOnlyDictionary<string, PropertyMetadata> ms_propertyMetadataMap;

        #endregion
        #region Schema

        public override SchemaNode schema
        {
            get { return ms_metaSchema; }
        }

        #endregion

        /// <summary>
        /// Gets the metadata map (it is an object not a model element).
        /// </summary>
        public override ReadOnlyDictionary<string, PropertyMetadata> _MetadataMap
        {
            get { return ms_propertyMetadataMap; }
        }

        #region IDynamicObject Members
        #region Remote Methods

        //Get remote method
        public static XRemoteMethod GetRemoteMethodStatic(string i_fingerprint)
        {
            // The Hashtable indexer yields null for an unknown fingerprint, so this returns null
            // rather than throwing.
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }

        public override XRemoteMethod GetRemoteMethod(string i_fingerprint)
        {
            // Same lookup as GetRemoteMethodStatic, reached through an instance.
            return (XRemoteMethod)ms_Methods[i_fingerprint];
        }
        #region Objects Recognized By Remote Methods (Events)

        /// <summary>
        /// Adds no matching of its own and defers to the base rule.
        /// </summary>
        public override bool EventMatcher(IRequest i_context)
        {
            return base.EventMatcher(i_context);
        }

        #endregion

        #endregion
        #endregion

        #region PackageManager

        public static new ClassInfo _classInfo
        {
            // A new ClassInfo with an empty object list is built on each read and linked to the
            // base skeleton's class info.
            get
            {
                ArrayList objects = new ArrayList();
                return new ClassInfo(IpDynamicProviderRangeSkeleton._classInfo,
                                     typeof (GTPNGRange), 1, false, objects, "");
            }
        }

        #endregion
    }
    #endregion

    #region GTPNGRange

    /// <summary>
    /// This is specific class. It contains all the user functionalities for the class.
    /// </summary>
    public abstract class GTPNGRange : GTPNGRangeSkeleton
    {
        /// <summary>
        /// Built once in the static constructor of GTPNGRange and shared by all instances.
        /// </summary>
        protected static readonly Fsm.FsmModel ms_fsmModel;

        public virtual PortGroupSkeleton.eProtocol UserPlaneEncapIpType
        {
            // Reports the range's own IpType unchanged.
            get { return IpType; }
        }

        public virtual MacRange UserPlaneEncapMacRange
        {
            // Yields null when the peer found is null or is not a MacRange.
            get { return GetLeftPeer(typeof(MacRange)) as MacRange; }
        }

        /// <summary>
        /// Both base addresses become UInt128 values and are passed with their counts to
        /// FindDuplicateValue; any returned position other than 0 counts as an overlap.
        /// </summary>
        protected static bool IpRangesOverlap(string address1, UInt128 count1, string address2, UInt128 count2)
        {
            UInt128 ipBase1 = IpFactory.CreateAddress(address1);
            UInt128 ipBase2 = IpFactory.CreateAddress(address2);

            UInt128 rangeDuplicationPosition = ValidateUtils.Range.FindDuplicateValue(
                                                ipBase1, 1, count1,
                                                ipBase2, 1, count2);
            return (rangeDuplicationPosition != 0);
        }

        #region Constructors
        protected GTPNGRange()
        {

        }

        #endregion

        /// <summary>
        /// States are held in a dictionary keyed by the same number as each state's id, so the
        /// lookups below read by id; the ids rise from 0 to 110000 along the forward path.
        /// </summary>
        static GTPNGRange()
        {
            Dictionary<int, Fsm.FsmState> stateDictionary = new Dictionary<int, Fsm.FsmState>();

            stateDictionary[0] = new Fsm.FsmState("Unconfigured", 0);
            stateDictionary[1000] = new Fsm.FsmState("License Checked", 1000);
            stateDictionary[20000] = new Fsm.FsmState("DoD Done", 20000);
            stateDictionary[40000] = new Fsm.FsmState("Validated", 40000);

            stateDictionary[41000] = new Fsm.FsmState("Pre-pre-loaded ports", 41000);
            stateDictionary[42000] = new Fsm.FsmState("Pre-loaded ports", 42000);
            stateDictionary[43000] = new Fsm.FsmState("Loaded ports", 43000);
            stateDictionary[44000] = new Fsm.FsmState("Initialized ports", 44000);
            stateDictionary[45000] = new Fsm.FsmState("Configured ports", 45000);
            stateDictionary[46000] = new Fsm.FsmState("Partially configured statistics", 46000);
            stateDictionary[60000] = new Fsm.FsmState("Configured statistics", 60000);

            stateDictionary[61000] = new Fsm.FsmState("Started", 61000);
            stateDictionary[62000] = new Fsm.FsmState("Negotiated", 62000);
            stateDictionary[110000] = new Fsm.FsmState("Activated", 110000);

            // Transitions:
            new Fsm.FsmTransition(stateDictionary[0],
                                  stateDictionary[1000],
                                  "Configuring");

            // Each forward transition has a reverse one to the state before it, so the machine is
            // a single chain walked up and down one step at a time.
            new Fsm.FsmTransition(stateDictionary[1000],
                                  stateDictionary[0],
                                  "Deconfiguring");

            new Fsm.FsmTransition(stateDictionary[1000],
                                  stateDictionary[20000],
                                  "Package loading");

            new Fsm.FsmTransition(stateDictionary[20000],
                                  stateDictionary[1000],
                                  "Package unloading");

            // This transition and the Deconfiguring one after it are the only ones given
            // callbacks, RangeBase.OnValidate and RangeBase.OnStopShadowing, each with a false
            // flag.
            new Fsm.FsmTransition(stateDictionary[20000],
                                  stateDictionary[40000],
                                  "Validating",
                                  RangeBase.OnValidate,
                                  false);

            // This shares the name Deconfiguring with the 1000 to 0 transition, so a name alone
            // does not identify one transition.
            new Fsm.FsmTransition(stateDictionary[40000],
                                  stateDictionary[20000],
                                  "Deconfiguring",
                                  RangeBase.OnStopShadowing,
                                  false);

            new Fsm.FsmTransition(stateDictionary[40000],
                                  stateDictionary[41000],
                                  "Pre-pre-loading ports");
            new Fsm.FsmTransition(stateDictionary[41000],
                                  stateDictionary[40000],
                                  "Post-post-unloading ports");

            new Fsm.FsmTransition(stateDictionary[41000],
                                  stateDictionary[42000],
                                  "Pre-loading ports");
            new Fsm.FsmTransition(stateDictionary[42000],
                                  stateDictionary[41000],
                                  "Post-unloading ports");

            new Fsm.FsmTransition(stateDictionary[42000],
                                  stateDictionary[43000],
                                  "Loading ports");
            new Fsm.FsmTransition(stateDictionary[43000],
                                  stateDictionary[42000],
                                  "Unloading ports");

            new Fsm.FsmTransition(stateDictionary[43000],
                                  stateDictionary[44000],
                                  "Initializing ports");
            new Fsm.FsmTransition(stateDictionary[44000],
                                  stateDictionary[43000],
                                  "Deinitializing ports");

            new Fsm.FsmTransition(stateDictionary[44000],
                                  stateDictionary[45000],
                                  "Configuring ports");
            new Fsm.FsmTransition(stateDictionary[45000],
                                  stateDictionary[44000],
                                  "Deconfiguring ports");

            new Fsm.FsmTransition(stateDictionary[45000],
                                  stateDictionary[46000],
                                  "Starting stats configuration");
            new Fsm.FsmTransition(stateDictionary[46000],
                                  stateDictionary[45000],
                                  "Completing stats deconfiguration");

            new Fsm.FsmTransition(stateDictionary[46000],
                                  stateDictionary[60000],
                                  "Completing stats configuration");
            new Fsm.FsmTransition(stateDictionary[60000],
                                  stateDictionary[46000],
                                  "Starting stats deconfiguration");

            // Starting plug-in leads on from Configured statistics, so the statistics steps come
            // before the start.
            new Fsm.FsmTransition(stateDictionary[60000],
                                  stateDictionary[61000],
                                  "Starting plug-in");
            new Fsm.FsmTransition(stateDictionary[61000],
                                  stateDictionary[60000],
                                  "Stopping plug-in");

            new Fsm.FsmTransition(stateDictionary[61000],
                                  stateDictionary[62000],
                                  "Negotiating");
            new Fsm.FsmTransition(stateDictionary[62000],
                                  stateDictionary[61000],
                                  "Stopping sessions");

            // Activated at 110000 is the top of the chain and can only step back to Negotiated.
            new Fsm.FsmTransition(stateDictionary[62000],
                                  stateDictionary[110000],
                                  "Activating");
            new Fsm.FsmTransition(stateDictionary[110000],
                                  stateDictionary[62000],
                                  "Deactivating");

            // The model is named after GTPNGRange and starts from Unconfigured; it is built after
            // every transition above has been created.
            ms_fsmModel = new Fsm.FsmModel(typeof(GTPNGRange).Name, stateDictionary[0]);
        }
    }
    #endregion
}
