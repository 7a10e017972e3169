using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Utility;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;

namespace Jalvanor.SRM3006.Configuration
{
    public class CableGraphViewPresenter : Presenter<ICableGraphView>
    {
        #region Membervariables

        private ICable _actualItem = null;

        private CableViewOptionsSettings _settings;

        #endregion         

        #region Construktors

        /// <summary>
        /// Construktor
        /// </summary>
        public CableGraphViewPresenter()
        {
        }

        #endregion

        #region View

        /// <summary>
        /// Called before the view is shown
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();                       
        }

        /// <summary>
        /// Closes the view
        /// </summary>
        public void OnCloseView()
        {
            this.CloseView();           
        }

        /// <summary>
        /// Graph resized wfor new value
        /// </summary>
        public void OnGraphResize(double minX, double maxX, double minY, double maxY)
        {
            // Convert values to unit
            ICombinedSIUnit unitHz = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);

            // The zoom comes in as Hz; each limit is stored in its own unit from the settings, so
            // min and max may use different units.
            double xMin_c = SrmUnitConverter.Convert(minX, unitHz, _settings.FreqMinUnit);
            double xMax_c = SrmUnitConverter.Convert(maxX, unitHz, _settings.FreqMaxUnit);

            _settings.FreqValMin = xMin_c;
            _settings.FreqValMax = xMax_c;
            // Vertical limits are stored as given, without unit conversion.
            _settings.VerticalValMin = minY;
            _settings.VerticalValMax = maxY;

            // The presenter also subscribes to this topic, so firing it stores the same settings
            // object again and redraws the graph.
            EventTopic et = this.WorkItem.EventTopics["OnCableDataViewOptionsChanged"];
            et.Fire(this, new EventArgs<CableViewOptionsSettings>(_settings), this.WorkItem, PublicationScope.Global);
        }


        /// <summary>
        /// Set graph to default
        /// </summary>
        public void OnGraphResetToDefault()
        {
            // The settings are only passed along; the reset handler here redraws with them,
            // leaving any reset to other subscribers.
            EventTopic et = this.WorkItem.EventTopics["OnCableDataViewOptionsReset"];
            et.Fire(this, new EventArgs<CableViewOptionsSettings>(_settings), this.WorkItem, PublicationScope.Global);
        }

        #endregion

        #region Event Subscription

        /// <summary>
        /// Item selection changed
        /// </summary>
        [EventSubscription("OnCableSelectionChanged")]
        public void OnItemSelectionChanged(object sender, CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            // Kept so the handler can move from the old cable to the new one only when the
            // selection really changed.
            ICable lastItem = _actualItem;

            // Only a single selected cable is graphed; none or several clear the view. The handler
            // is removed from the previous cable in this case, and a later selection registers
            // again, since lastItem is then null.
            if (e.Items.Count > 1 || e.Items.Count <= 0)
            {
                DeRegisterItem(lastItem);
                this.View.ShowItem(null, null);
                _actualItem = null;
                return;
            }

            _actualItem = e.Items[0] as ICable;

            // Re-registering the same cable would add a second handler and refresh the graph twice
            // per change.
            if (lastItem != _actualItem)
            {
                DeRegisterItem(lastItem);
                RegisterItem(_actualItem);               
            }

            this.View.ShowItem(_actualItem, _settings);
          
        }

        /// <summary>
        /// Viewoptions Settings changed
        /// </summary>
        [EventSubscription("OnCableDataViewOptionsChanged")]
        public void OnViewOptionsChanged(object sender, EventArgs<CableViewOptionsSettings> e)
        {
            // The graph has no settings until this topic fires; an earlier zoom would fail on the
            // null settings.
            _settings = e.Data;
            this.View.ShowItem(_actualItem, _settings);
        }

        /// <summary>
        /// Viewoptions reset to default
        /// </summary>
        [EventSubscription("OnCableDataViewOptionsReset")]
        public void OnViewOptionsReset(object sender, EventArgs<CableViewOptionsSettings> e)
        {
            this.View.ShowItem(_actualItem, _settings);
        }

        /// <summary>
        /// Show Cable (from MenuView)
        /// </summary>
        [EventSubscription("OnShowCable")]
        public void OnShowCable(object sender, System.EventArgs e)
        {
            this.View.ActivateMe();
        }

        /// <summary>
        /// Regstrate at changable events
        /// </summary>
        private void RegisterItem(ICable item)
        {
            if (item == null) return;
            // The handler must be removed again on selection change, or an unselected cable keeps
            // refreshing the graph.
            item.OnItemChanged += new ItemChangedEventHandler(actualItem_OnItemChanged);                
        }

        /// <summary>
        /// Deregstrate at changable events
        /// </summary>       
        private void DeRegisterItem(ICable item)
        {
            if (item == null) return;
            // A new delegate for the same method and target removes the handler added in
            // RegisterItem.
            item.OnItemChanged -= new ItemChangedEventHandler(actualItem_OnItemChanged);         
        }

        /// <summary>
        /// Handles item changed event
        /// </summary>
        private void actualItem_OnItemChanged(object obj, ItemEventArgs args)
        {
            this.View.ShowItem(_actualItem, _settings);
        }

        /// <summary>
        /// Languageparameter have changed
        /// </summary>
        [EventSubscription("OnLanguageChanged", Thread = ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, Jalvanor.SRM3006.Infrastructure.Interface.EventArgs<string> e)
        {
            View.LocalizeView();
        }
  
        #endregion
    }
}
