/*
 * Keeps the one selected antenna and the antenna-factor unit from the display options, and redraws
 * the view through ShowItem when the selection, the options or the selected antenna's calibration
 * points change. On a selection change it detaches its handler from the previous antenna's
 * calibration points and attaches it to the new one, so only the shown antenna triggers redraws.
 * Requests to add a point reach the view only while the antenna category is active, as set by the
 * last category change.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;

namespace Jalvanor.SRM3006.Configuration.Views
{
    /// <summary>
    /// Presenter of the antenna category view: it shows the single selected antenna in the unit
    /// of the display options and lets the view add calibration points while the antenna category
    /// is active.
    /// </summary>
    public class AntennaViewPresenter : Presenter<IAntennaView>
    {
        private IAntenna _actualItem;
        private IUnitAntennaFactor _shownAntUnit;

        public void OnCloseView()
        {
            CloseView();
        }

        [EventSubscription("OnAntennaSelectionChanged")]
        public void OnItemSelectionChanged(object sender, CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            IAntenna oldItem = _actualItem;
            // An empty or multiple selection, or a single item that is not an IAntenna, leaves no
            // antenna, and the view then clears.
            _actualItem = e.Items.Count == 1 ? e.Items[0] as IAntenna : null;
            if (oldItem != _actualItem)
            {
                // The old antenna is detached first, so its calibration point changes no longer
                // redraw the view.
                DeRegisterItem(oldItem);
                RegisterItem(_actualItem);
            }
            View.ShowItem(_actualItem, _shownAntUnit);
        }

        /// <summary>
        /// the calibration values follow the unit of the display options
        /// </summary>
        [EventSubscription("OnAntennaDataViewOptionsChanged")]
        public void OnViewOptionsChanged(object sender, EventArgs<AntennaViewOptionsSettings> e)
        {
            // A null unit makes the view show each point in its own antenna-factor unit.
            _shownAntUnit = e.Data.SelectedUnitAntennaFactor;
            View.ShowItem(_actualItem, _shownAntUnit);
        }

        [EventSubscription("OnActiveCategoryChanged")]
        public void OnActiveCategoryChanged(object sender, EventArgs<Type> e)
        {
            // Active only when the published type is exactly the view's runtime type; a base or
            // derived type does not match.
            IsActive = View.GetType() == e.Data;
            if (IsActive)
            {
                WorkItem.EventTopics["EnableCategoryEdit"].Fire(this, new EventArgs<bool>(true), WorkItem, PublicationScope.Global);
            }
        }

        [EventSubscription("OnAddCategoryValue")]
        public void OnAddCategoryValue(object sender, EventArgs e)
        {
            if (IsActive)
            {
                View.AddNewEntryPoint();
            }
        }

        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, EventArgs<string> e)
        {
            View.LocalizeView();
        }

        internal bool IsEditAllowed()
        {
            return true;
        }

        private void RegisterItem(IAntenna item)
        {
            if (item == null)
            {
                return;
            }
            item.CalibrationPoints.OnItemChanged += actualItem_OnItemChanged;
        }

        private void DeRegisterItem(IAntenna item)
        {
            if (item == null)
            {
                return;
            }
            item.CalibrationPoints.OnItemChanged -= actualItem_OnItemChanged;
        }

        /// <summary>
        /// a new calibration point shows at once
        /// </summary>
        private void actualItem_OnItemChanged(object obj, ItemEventArgs args)
        {
            // Which item changed is not used; the whole current antenna is redrawn.
            View.ShowItem(_actualItem, _shownAntUnit);
        }
    }
}
