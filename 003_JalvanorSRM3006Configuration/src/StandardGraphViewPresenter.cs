using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Library;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using EventArgs = System.EventArgs;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// Presenter class for the standard graph view
    /// </summary>
    public class StandardGraphViewPresenter : Presenter<IStandardGraphView>
    {
        IStandard _actualItem;
        StandardViewOptionsSettings _settings; 
        public StandardGraphViewPresenter()
        {
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        #region CALLbacks from the View

        /// <summary>
        /// Callback from the view if the view will be closed
        /// </summary>
        public void OnCloseView()
        {
            base.CloseView();
        }

        /// <summary>
        /// Callback if the user has resized the graph
        /// </summary>
        /// <param name="minX">minimum value of the x axis</param>
        /// <param name="maxX">maximum value of the x axis</param>
        /// <param name="minY">minimum value of the y axis</param>
        /// <param name="maxY">maximum value of the y axis</param>
        public void OnGraphResize(double minX, double maxX, double minY, double maxY)
        {
            // The chart reports its axes in hertz, so each bound is converted back into the unit
            // the settings store it in; min and max may use different units.
            ICombinedSIUnit hertz = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            double minXhz = SrmUnitConverter.Convert(minX, hertz,  _settings.FreqMinUnit);
            double maxXhz = SrmUnitConverter.Convert(maxX, hertz,  _settings.FreqMaxUnit);
            // The stored settings are changed in place before the event is fired, so every
            // subscriber, this presenter included, receives the same updated object.
            _settings.FreqValMin = minXhz;
            _settings.FreqValMax = maxXhz;
            _settings.VerticalValMin = minY;
            _settings.VerticalValMax = maxY;
            // The topic is fired globally, and this presenter also subscribes to it, so
            // OnViewOptionsChanged runs as a result and redraws the chart.
            Microsoft.Practices.CompositeUI.EventBroker.EventTopic eventTopic = base.WorkItem.EventTopics["OnStandardDataViewOptionsChanged"];
            eventTopic.Fire(this, new Jalvanor.SRM3006.Infrastructure.Interface.EventArgs<StandardViewOptionsSettings>(_settings), base.WorkItem, Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global);
        }

        /// <summary>
        /// Callcabzk if the x,y - scale should be reseted
        /// </summary>
        public void OnGraphResetToDefault()
        {
            // The settings are not reset here; the subscribers of the reset topic are left to
            // restore the defaults.
            Microsoft.Practices.CompositeUI.EventBroker.EventTopic eventTopic = base.WorkItem.EventTopics["OnStandardDataViewOptionsReset"];
            eventTopic.Fire(this, new Jalvanor.SRM3006.Infrastructure.Interface.EventArgs<StandardViewOptionsSettings>(_settings), base.WorkItem, Microsoft.Practices.CompositeUI.EventBroker.PublicationScope.Global);
        }

        #endregion

        #region Event Bloker Interface 

        /// <summary>
        /// Eventbroker event if the user has selected another standard
        /// </summary>
        /// <param name="sender">callback from the selection changed event</param>
        /// <param name="e">the new standard to be shown</param>
        [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("OnStandardSelectionChanged")]
        public void OnItemSelectionChanged(object sender, BaseViews.CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            // The previous item is kept so its change handler can be detached when the selection
            // moves to another standard.
            IStandard lastItem = _actualItem;
            // Only a single selection is plotted; an empty or multiple selection clears the chart
            // and stops listening to the previous item.
            if (e.Items.Count > 1 || e.Items.Count <= 0)
            {
                base.View.ShowItem(null, null);
                if (_actualItem != null)
                {
                    this.DeRegisterItem(_actualItem);
                }
                _actualItem = null; 
                return;
            }
            // A selected item that is not an IStandard becomes null here, and the chart is then
            // cleared through ShowItem.
            _actualItem = e.Items[0] as IStandard;
            // Handlers are swapped only when the item really changes, so reselecting the same
            // standard never attaches a second handler.
            if (lastItem != _actualItem)
            {
                this.DeRegisterItem(lastItem);
                this.RegisterItem(_actualItem);
            }
            base.View.ShowItem(_actualItem, _settings);
        }

        /// <summary>
        /// Eventbroker event of the user changed the view options of the chart
        /// </summary>
        /// <param name="sender">callback from the change event of the listview</param>
        /// <param name="e">new view options</param>
        [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("OnStandardDataViewOptionsChanged")]
        public void OnViewOptionsChanged(object sender,Jalvanor.SRM3006.Infrastructure.Interface.EventArgs<StandardViewOptionsSettings> e)
        {
            // The received settings replace the stored reference, which later graph resizes will
            // then modify.
            _settings = e.Data;
            base.View.ShowItem(_actualItem, _settings);
        }
        
        /// <summary>
        /// Eventbroker event of the user has reset the view settings
        /// </summary>
        /// <param name="sender">callback from the click event in the listview</param>
        /// <param name="e">unneeded arguments</param>
        [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("OnStandardDataViewOptionsReset")]
        public void OnViewOptionsReset(object sender,Jalvanor.SRM3006.Infrastructure.Interface.EventArgs<StandardViewOptionsSettings> e)
        {
            base.View.ShowItem(_actualItem, _settings);
        }

        /// <summary>
        /// Eventbroker event to activate the view
        /// </summary>
        /// <param name="sender">callback from the click event in the mainform</param>
        /// <param name="e">unneeded arguments</param>
        [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("OnShowStandard")]
        public void OnShowStandard(object sender, EventArgs e)
        {
            base.View.ActivateMe();
        }

        #endregion

        #region ItemChanged Callbacks

        private void RegisterItem(IStandard item)
        {
            if (item == null)
            {
                return;
            }
            // Each registration adds one more handler, so it must be paired with exactly one
            // DeRegisterItem or the view redraws several times per change.
            item.OnItemChanged+=new ItemChangedEventHandler(actualItem_OnItemChanged);
        }

        private void DeRegisterItem(IStandard item)
        {
            if (item == null)
            {
                return;
            }
            // Removing works with a new delegate because delegates on the same target and method
            // compare equal.
            item.OnItemChanged-=new ItemChangedEventHandler(actualItem_OnItemChanged);
        }

        /// <summary>
        /// Callback from the item changed event to refresh the view
        /// </summary>
        /// <param name="obj">the changed standard</param>
        /// <param name="args">unneeded arguments</param>
        private void actualItem_OnItemChanged(object obj, Jalvanor.SRM3006.ObjectModel.Common.ItemEventArgs args)
        {
            // The current item is redrawn rather than the sender, since only the registered
            // current item raises this event.
            base.View.ShowItem(_actualItem, _settings);
        }

        #endregion
        #region Language 

        /// <summary>
        /// Eventbroker event if the user has selected another language
        /// </summary>
        /// <param name="sender">callback from the setup configuration mainview</param>
        /// <param name="e">new language</param>
        [Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("OnLanguageChanged", ThreadOption = Microsoft.Practices.CompositeUI.EventBroker.ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, Jalvanor.SRM3006.Infrastructure.Interface.EventArgs<String> e)
        {
            base.View.LocalizeView();
        }
        #endregion

    }
}
