/*
 * Connects an antenna graph view to selection, option and language events, and redraws the view
 * when the selected antenna, its contents or the view options change. Selection events decide
 * which antenna is current and move the item-change subscription to it. Each redraw goes through
 * ShowItem, which draws at once and also hands the same arguments to an event filter that later
 * redraws through its FilteredEventRaised handler. Graph resizing writes the new axis ranges into
 * the shared settings object and publishes it globally, and the presenter receives that topic
 * itself through OnViewOptionsChanged. OnGraphResize needs the settings field to have been set
 * first.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.Configuration.Views.AntennaGraphView;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration
{
    public class AntennaGraphViewPresenter : Presenter<IAntennaGraphView>
    {
        /// <summary>
        /// Currently selected antenna; null when zero, several or a non-antenna item are selected.
        /// </summary>
        private IAntenna _actualItem;
        /// <summary>
        /// Options shared with other views; set only when an options-changed event arrives, and
        /// kept, not cleared, when the selection is cleared.
        /// </summary>
        private AntennaViewOptionsSettings _settings;

        private readonly EventFilter<AntennaGraphShowItemEventArgs> _eventFilterShowItem;

        private bool doShowItem = true;

        #region Constructor

        public AntennaGraphViewPresenter()
        {
            // The filter is built with 50 and raises FilteredEventRaised, whose handler is
            // attached here for the presenter's whole lifetime.
            _eventFilterShowItem = new EventFilter<AntennaGraphShowItemEventArgs>(50);
            _eventFilterShowItem.FilteredEventRaised += _eventFilterShowItem_FilteredEventRaised;
        }

        #endregion

        private void _eventFilterShowItem_FilteredEventRaised(object sender, AntennaGraphShowItemEventArgs e)
        {
            if(doShowItem)
                View.ShowItem(e.ActualAntenna, e.Settings);
        }

        #region Private

        /// <summary>
        /// Draws immediately, then passes the same item and settings to the filter, whose handler
        /// above calls View.ShowItem again with them.
        /// </summary>
        private void ShowItem(IAntenna item, AntennaViewOptionsSettings settings)
        {
            
            View.ShowItem(item, settings);

            _eventFilterShowItem.HandleOriginalEvent(this, new AntennaGraphShowItemEventArgs(item, settings));
        }
        #endregion

        #region Public

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public void OnCloseView()
        {
            CloseView();
        }

        public void OnGraphResize(double minX, double maxX, double minY, double maxY)
        {
            // The graph reports its X range in MHz, so each bound is converted from MHz into the
            // unit the settings hold for that bound.
            ICombinedSIUnit unitFreqMin = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz);
            double valMinFreq_MHZ = SrmUnitConverter.Convert(minX, unitFreqMin, this._settings.FreqMinUnit);

            ICombinedSIUnit unitFreqMax = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz);
            double valMaxFreq_MHZ = SrmUnitConverter.Convert(maxX, unitFreqMax, this._settings.FreqMaxUnit);

            this._settings.FreqValMin = valMinFreq_MHZ;
            this._settings.FreqValMax = valMaxFreq_MHZ;

            this._settings.VerticalValMin = minY;
            this._settings.VerticalValMax = maxY;

            EventTopic eventTopic = this.WorkItem.EventTopics["OnAntennaDataViewOptionsChanged"];

            // This presenter also subscribes to this topic, so the changed settings come back into
            // OnViewOptionsChanged.
            eventTopic.Fire(this, new EventArgs<AntennaViewOptionsSettings>(this._settings), this.WorkItem, PublicationScope.Global);
        }

        public void OnGraphResetToDefault()
        {
            EventTopic eventTopic = this.WorkItem.EventTopics["OnAntennaDataViewOptionsReset"];

            // Sends the current settings; this presenter's own reset handler ignores them and
            // redraws with its field.
            eventTopic.Fire(this, new EventArgs<AntennaViewOptionsSettings>(this._settings), this.WorkItem, PublicationScope.Global);
        }

        #endregion

        #region EventSubscriptions

        [EventSubscription("OnAntennaSelectionChanged")]
        public void OnItemSelectionChanged(object sender, BaseViews.CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            IAntenna oldItem = _actualItem;

            // Zero or several selected items clear the graph with null item and settings. The old
            // item is deregistered in this case.
            if (e.Items.Count > 1 || e.Items.Count <= 0)
            {
                DeRegisterItem(oldItem);
                ShowItem(null, null);
                _actualItem = null;
                return;
            }
            // A selected item that is not an IAntenna becomes null here, and RegisterItem then
            // does nothing.
            _actualItem = e.Items[0] as IAntenna;
            // Reselecting the same antenna keeps the existing subscription, so the change handler
            // is never attached twice.
            if (oldItem != _actualItem)
            {
                DeRegisterItem(oldItem);
                RegisterItem(_actualItem);
            }

            ShowItem(_actualItem, _settings);
        }

        [EventSubscription("OnShowAntenna")]
        public void OnShowAntenna(object sender, EventArgs e)
        {
            View.ActivateMe();
        }

        [EventSubscription("OnAntennaDataViewOptionsChanged")]
        public void OnViewOptionsChanged(object sender, EventArgs<AntennaViewOptionsSettings> e)
        {
            this._settings = e.Data;

            // A changed options object replaces the field before the redraw, so later resizes edit
            // this object.
            ShowItem(_actualItem, this._settings);
        }

        [EventSubscription("OnAntennaDataViewOptionsReset")]
        public void OnViewOptionsReset(object sender, EventArgs<AntennaViewOptionsSettings> e)
        {
            ShowItem(_actualItem, this._settings);
        }

        #endregion

        #region RegistrationForEvents

        /// <summary>
        /// Only the current antenna carries the handler, so edits to it redraw the graph with the
        /// current settings.
        /// </summary>
        private void RegisterItem(IAntenna item)
        {
            if (null == item) return;
            item.OnItemChanged += actualItem_OnItemChanged;
        }

        private void DeRegisterItem(IAntenna item)
        {
            if (null == item) return;
            item.OnItemChanged -= actualItem_OnItemChanged;
        }

        private void actualItem_OnItemChanged(object obj, ItemEventArgs args)
        {
            ShowItem(_actualItem, this._settings);
        }


        #endregion

        /// <summary>
        /// ThreadOption.UserInterface makes the broker run this on the UI thread, as localizing the
        /// view requires.
        /// </summary>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, EventArgs<string> e)
        {
            View.LocalizeView();
        }
    }
}
