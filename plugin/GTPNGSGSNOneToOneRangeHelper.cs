namespace Ixlevik.Valdelin.StackManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Ixlevik.Valdelin.StackManager.Utils;

    /// <summary>
    /// The class that keeps the RNC ranges linked one to one with their MAC and IP ranges
    /// </summary>
    public class GTPNGSGSNOneToOneRangeHelper : OneToOneRangeHelper
    {
        #region Constructor & members

        /// <summary>
        /// The constructor of the helper class
        /// </summary>
        /// <param name="i_provider">The list that provides the model</param>
        public GTPNGSGSNOneToOneRangeHelper(IOneToOneRangeProvider i_provider)
            : base(i_provider)
        {
        }

        /// <summary>
        /// Gets the target object
        /// </summary>
        public GTPNGSGSNPlugin TargetPlugin 
        {
            get { return m_provider as GTPNGSGSNPlugin; }
        }
        #endregion

        #region Overwrites

        /// <summary>
        /// Initializes the helper once
        /// </summary>
        public override void OnInitOnce()
        {
            base.OnInitOnce();
            // Public and silent list changes both end in the same handler; the public path is
            // dropped while one-to-one events are disabled.
            TargetPlugin.rncRangeList.ListChanged += new ListChangedEventHandler(OnRNCRangeListChanged);
            base.SilentRangeListChanged += new ListChangedEventHandler(OnRNCSilentRangeListChanged);
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        public override void Dispose()
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in OnInitOnce.
            TargetPlugin.rncRangeList.ListChanged -= new ListChangedEventHandler(OnRNCRangeListChanged);
            base.SilentRangeListChanged -= new ListChangedEventHandler(OnRNCSilentRangeListChanged);
            RemoveMacHandlers();
            base.Dispose();
        }

        #endregion

        #region RNC Eventhandlers

        /// <summary>
        /// Handles the rnc range list changed event
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event</param>
        private void OnRNCRangeListChanged(object sender, ListChangedEventArgs e)
        {
            //If events are already disabled then return
            if (OneToOneRangeHelper.DisabledEvents)
            {
                // Skipped while a helper is already editing linked lists, so its own adds and
                // removes do not trigger another round.
                return;
            }

            OnRNCSilentRangeListChanged(sender, e);
        }

        /// <summary>
        /// Links the range with the lower ranges
        /// </summary>
        /// <param name="index">The index to link the lower range in</param>
        private void LinkRNCRange(int index)
        {
            GTPNGRNCRange rncRange = TargetPlugin.rncRangeList[index];
            // The RNC's IP range is wired to the MAC and VLAN ranges at the same index, keeping
            // the one-to-one pairing.
            rncRange.ipRange.macRange = TargetPlugin.macPluginForRNC.macRangeList[index];
            rncRange.ipRange.vlanRange = TargetPlugin.macPluginForRNC.vlanRangeList[index];
        }

        /// <summary>
        /// Handles the RNC Silent Range List Changed
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        private void OnRNCSilentRangeListChanged(object sender, ListChangedEventArgs e)
        {
            //If it is not add or delete let it go down the chain
            if (e.ListChangedType != ListChangedType.ItemAdded && e.ListChangedType != ListChangedType.ItemDeleted)
            {
                return;
            }

            //Disable the events 
            bool eventsDisabled, silentEventsDisabled;
            // The previous flags are kept so the restore on exit does not re-enable events turned
            // off by an outer caller.
            OneToOneRangeHelper.DisableOneToOneEvents(out silentEventsDisabled, out eventsDisabled);

            //Find out which list was changed
            if (sender is GTPNGSGSNPluginSkeleton.MAIGTPNGRNCRangeList)
            {
                //We need to disable the one to one helper recurse chain
                List<IOneToOneRangeProvider> providers = new List<IOneToOneRangeProvider>();
                providers.Add(TargetPlugin.macPluginForRNC);
                providers.Add(TargetPlugin.IpPluginForRNC);
                // Silences the MAC and IP helpers so their list edits below do not echo back as
                // RNC changes.
                DisableSilentEvents(providers);

                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    // Lower ranges must exist at the new index before LinkRanges and LinkRNCRange
                    // read them there.
                    this.AddRanges(providers, e.NewIndex, sender);
                    this.LinkRanges(e.NewIndex, providers);
                    this.LinkRNCRange(e.NewIndex);
                }
                else
                {
                    // For ItemDeleted, NewIndex is the position of the removed item, so the lower
                    // ranges at that same position are removed.
                    this.RemoveRanges(providers, e.NewIndex, sender);
                }

                //We need to enable the one to one helper recurse chain
                EnableSilentEvents(providers);
            }

            OneToOneRangeHelper.EnableOneToOneEvents(silentEventsDisabled, eventsDisabled);
        }

        #endregion

        #region Mac EventHandlers

        /// <summary>
        /// Removes the hadnlers from the mac range
        /// </summary>
        internal void RemoveMacHandlers()
        {
            L2EthernetPlugin macPlugin = TargetPlugin.macPluginForRNC;
            macPlugin.macRangeList.ListChanged -= new ListChangedEventHandler(OnMacRangeListChanged);
            macPlugin.OneToOneRangeHelper.SilentRangeListChanged -= new ListChangedEventHandler(OnMacSilentRangeListChanged);
            macPlugin.OneToOneRangeHelper.RangeStatusChanged -= new EventHandler<RangeStatusChangedEventArgs>(OnMacRangeStatusChanged);
        }

        /// <summary>
        /// Adds the hadnlers from the mac range
        /// </summary>
        internal void AddMacHandlers()
        {
            L2EthernetPlugin macPlugin = TargetPlugin.macPluginForRNC;
            macPlugin.macRangeList.ListChanged += new ListChangedEventHandler(OnMacRangeListChanged);
            macPlugin.OneToOneRangeHelper.SilentRangeListChanged += new ListChangedEventHandler(OnMacSilentRangeListChanged);
            macPlugin.OneToOneRangeHelper.RangeStatusChanged += new EventHandler<RangeStatusChangedEventArgs>(OnMacRangeStatusChanged);
        }

        /// <summary>
        /// Handles the mac silent list changed
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event data</param>
        private void OnMacSilentRangeListChanged(object sender, ListChangedEventArgs e)
        {
            // Ignore changes of the vlan id list
            if (sender is L2EthernetPluginSkeleton.MAIVlanIdRangeList)
            {
                // Only the MAC list drives RNC adds and removes; VLAN list changes are ignored.
                return;
            }

            //If it is not add or delete let it go down the chain
            if (e.ListChangedType != ListChangedType.ItemAdded && e.ListChangedType != ListChangedType.ItemDeleted)
            {
                return;
            }
               
            //Disable the events 
            bool eventsDisabled, silentEventsDisabled;
            OneToOneRangeHelper.DisableOneToOneEvents(out silentEventsDisabled, out eventsDisabled);

            List<IOneToOneRangeProvider> providers = new List<IOneToOneRangeProvider>();
            providers.Add(m_provider);

            //////macRangeList 
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // Adds a new RNC range for the added MAC range and links it at the MAC range's
                // index.
                this.TargetPlugin.rncRangeList.Insert(e.NewIndex, new GTPNGRNCRange());
                LinkRNCRange(e.NewIndex);
            }
            else
            {
                // Removes the RNC range at the deleted MAC range's index, so the lists stay the
                // same length.
                TargetPlugin.rncRangeList.RemoveAt(e.NewIndex);
            }

            OneToOneRangeHelper.EnableOneToOneEvents(silentEventsDisabled, eventsDisabled);
       }

        #endregion

        #region Mac EventHandlers - New



        /// <summary>
        /// Handles the event when the Mac Range list changed
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        private void OnMacRangeListChanged(object sender, ListChangedEventArgs e)
        {
            if (OneToOneRangeHelper.DisabledEvents)
            {
                return;
            }

            OnMacSilentRangeListChanged(sender, e);
        }

        /// <summary>
        /// Handles the event of the mac range status changed
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event</param>
        private void OnMacRangeStatusChanged(object sender, RangeStatusChangedEventArgs e)
        {
            // Status is mirrored only when the reporting MAC range is the one linked to this RNC's
            // IP range.
            if (sender == TargetPlugin.rncRangeList[e.Index].ipRange.macRange)
            {
                TargetPlugin.rncRangeList[e.Index].enabled = e.Enabled;
            }
        }
        #region Utils

        /// <summary>
        /// Disables silent range list changed of all giver providers
        /// </summary>
        /// <param name="providers">The providers to disabe the silent events on</param>
        private void DisableSilentEvents(List<IOneToOneRangeProvider> providers)
        {
            foreach (IOneToOneRangeProvider provider in providers)
            {
                // The flag is set on each provider's own helper, so EnableSilentEvents must be
                // called with the same list.
                provider.OneToOneRangeHelper.SilentRangeListChangedDisabled = true;
            }
        }

        /// <summary>
        /// Enables silent range list changed of all giver providers
        /// </summary>
        /// <param name="providers">The providers to enable the silent events on</param>
        private void EnableSilentEvents(List<IOneToOneRangeProvider> providers)
        {
            foreach (IOneToOneRangeProvider provider in providers)
            {
                provider.OneToOneRangeHelper.SilentRangeListChangedDisabled = false;
            }
        }
        #endregion

        #endregion
    }
}
