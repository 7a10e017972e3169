/*
 * Presents one service table at a time in a view, tracks which table is selected and turns the
 * view's edit requests into changes on that table. Selection events are routed through one event
 * filter and the table's change events through a second. Each filtered event ends in a redraw of
 * the view. The selected table's change event stays hooked only while it is shown. Edit, add and
 * delete commands reach the view only while this presenter's view type is the active category.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using static Jalvanor.SRM3006.Configuration.BaseViews.CategoryBaseListView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.Configuration.LibraryBaseHelper;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Constants;

namespace Jalvanor.SRM3006.Configuration {

    public class ServiceViewPresenter : Presenter<IServiceView> {
        /// <summary>
        /// The table currently shown. Every edit method that has no item parameter acts on it, so
        /// those methods assume a selection has already arrived.
        /// </summary>
        private IServiceTable _actualItem;
        private ILibraryBase _libraryBase;
        private EventFilter<ItemSelectionChangedEventArgs> _eventFilterCab;
        private EventFilter<ObjectModel.Common.ItemEventArgs> _eventFilterObjectModel;

        public ServiceViewPresenter()
        {
            // Both filters are created and hooked once here. Every raw event is passed into a
            // filter through HandleOriginalEvent and comes back on FilteredEventRaised.
            _eventFilterCab = new EventFilter<ItemSelectionChangedEventArgs>();
            _eventFilterObjectModel = new EventFilter<ObjectModel.Common.ItemEventArgs>();

            _eventFilterCab.FilteredEventRaised += eventFilterCab_FilteredEventRaised;
            _eventFilterObjectModel.FilteredEventRaised += eventFilterObjectModel_FilteredEventRaised;
        }

        /// <summary>
        /// Redraws the stored _actualItem, not the item named in the event arguments.
        /// </summary>
        void eventFilterObjectModel_FilteredEventRaised(object sender, ObjectModel.Common.ItemEventArgs e) {
            View.ShowItem(_actualItem);
        }

        private void eventFilterCab_FilteredEventRaised(object sender, ItemSelectionChangedEventArgs e) {
            ServiceSelectionChanged(e);
        }

        public override void OnViewReady() {
            base.OnViewReady();
            // The parameterless overload shows an empty string if no library base has been set
            // yet.
            LocalizeStorageInformation();
        }

        public void OnCloseView()
        {
            CloseView();
        }

        [EventSubscription("OnEndEditModeInViews")]
        public void OnEndEditModeInViews(object sender, EventArgs e) {
            View.EndEditMode();
        }

        [EventSubscription("OnServiceSelectionChanged")]
        public void OnItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e) {

            if (e.Items.Count != 0)
            {
                DeRegisterItem(_actualItem);
                _actualItem = (IServiceTable)e.Items[0];
            }
            // _actualItem is set before the event goes through the filter, so the table shown
            // before is unhooked here and the filtered handler unhooks the new one. When the
            // selection is empty, _actualItem keeps the previous table.
            _eventFilterCab.HandleOriginalEvent(sender, e);
        }

        private void ServiceSelectionChanged(ItemSelectionChangedEventArgs e) {
            DeRegisterItem(_actualItem);
            // Any count other than one clears the view, for example two selected tables or zero.
            // Because the table was already unhooked above, no table stays subscribed.
            if (e.Items.Count > 1 || e.Items.Count <= 0) {
                View.ShowItem(null);
                return;
            }

            IServiceTable item = e.Items[0] as IServiceTable;
            // A single item that is not an IServiceTable leaves the view as it was and hooks
            // nothing.
            if (item == null)
            {
                return;
            }

            RegisterItem(item);
            View.ShowItem(item);

        }

        void OnSelectionLibraryOrConfiguration(ILibraryBase libraryBase) {
            _libraryBase = libraryBase;
        }

        private void LocalizeStorageInformation(ILibraryBase libraryBase) {
            string storageInformation =
                CategoryPresenterHelper.GetStorageInformationString(libraryBase);
            View.SetStorageInformation(storageInformation);
        }

        /// <summary>
        /// Register and deregister are always paired around a selection change, so one table holds
        /// at most one subscription to this handler.
        /// </summary>
        void RegisterItem(IServiceTable item) {
            if (item == null) {
                return;
            }
            item.OnItemChanged += actualItem_OnItemChanged;
        }

        void DeRegisterItem(IServiceTable item) {
            if (item == null) {
                return;
            }
            item.OnItemChanged -= actualItem_OnItemChanged;
        }

        void actualItem_OnItemChanged(object obj, ObjectModel.Common.ItemEventArgs args) {
            _eventFilterObjectModel.HandleOriginalEvent(obj, args);
        }

        /// <summary>
        /// Checks run in a fixed order: the library base of the current table, then the long name,
        /// then the rename. The first failure returns false. dr stays OK unless the rename helper
        /// sets it. Only a failed rename reads errorText from the library base's last error.
        /// </summary>
        internal bool ChangeLongName(string value, out string errorText, out System.Windows.Forms.DialogResult dr) {

            dr = System.Windows.Forms.DialogResult.OK;
            errorText = string.Empty;

            var libraryBase = CategoryPresenterHelper.GetLibraryBase<IServiceTable>(_actualItem);
            if (libraryBase == null)
            {
                return false;
            }

            if (!CategoryPresenterHelper.IsLongnameGiven(value, out errorText))
            {
                return false;
            }

            if (!LibraryBaseRenameHelper.RenameItem(libraryBase, _actualItem, value, out dr))
            {
                errorText = libraryBase.GetLastError();
                return false;
            }
            return true;
        }

        internal bool ChangeShortName(string value, out string errorText)
        {

            // Fails with a helper-made message when no table is selected. Otherwise the short name
            // is checked before the table is asked to take it.
            if (!CategoryPresenterHelper.CheckForNullItemToChange(_actualItem, out errorText))
            {
                return false;
            }

            if (!CategoryPresenterHelper.IsShortnameGiven(value, out errorText))
                return false;

            if (!_actualItem.TrySetShortName(value))
            {
                // On rejection the table's own last error becomes the message.
                errorText = _actualItem.GetLastError();
                return false;
            }
            return true;
        }

        internal void RemoveServiceTableEntry(IServiceTableEntry item) {
            // A null entry is ignored. Otherwise the entry is removed from the current table's
            // Services.
            if (item == null) {
                return;
            }
            _actualItem.Services.RemoveAlritra(item);
        }

        internal IServiceTableEntry AddNewServiceTableEntry()
        {
            // Returns the entry created by the Services collection of the current table, so a
            // table must be selected first.
            return _actualItem.Services.AddNew();
        }
        
        [EventSubscription("OnActiveCategoryChanged")]
        public void OnActiveCategoryChanged(object sender, Infrastructure.Interface.EventArgs<Type> e) {
            Type activeCategory = e.Data;
            // Only the presenter whose view's runtime type equals the event's type becomes active.
            // The others turn inactive and ignore the edit, add and delete topics below.
            IsActive = (View.GetType() == activeCategory);

            if (IsActive) {
                OnSelectionLibraryOrConfiguration(_libraryBase);
                // Tells all subscribers, at global scope, that category editing is enabled.
                WorkItem.EventTopics["EnableCategoryEdit"].Fire(this, new Jalvanor.SRM3006.Infrastructure.Interface.EventArgs<bool>(true), WorkItem, PublicationScope.Global);
            }
        }

        [EventSubscription("OnEditCategoryValue")]
        public void OnEditCategoryValue(object sender, EventArgs e) {
            if (IsActive) {
                View.EditEntryPoint();
            }
        }

        [EventSubscription("OnAddCategoryValue")]
        public void OnAddCategoryValue(object sender, EventArgs e) {
            if (IsActive) {
                View.AddNewEntryPoint();
            }
        }

        [EventSubscription("OnDeleteCategoryValue")]
        public void OnDeleteCategoryValue(object sender, EventArgs e) {
            if (IsActive) {
                View.DeleteEntryPoint();
            }
        }

        /// <summary>
        /// Uses the stored library base when one exists, otherwise clears the text.
        /// </summary>
        public void LocalizeStorageInformation() {
            if (_libraryBase != null) {
                LocalizeStorageInformation(_libraryBase);
            } else {
                View.SetStorageInformation(string.Empty);
            }
        }


        /// <summary>
        /// Redraws from the model, for example after the view has been edited.
        /// </summary>
        internal void RefreshDataFilling() {
            View.ShowItem(_actualItem);
        }

        public bool ChangeServicePointFrequencyRange(IServiceTableEntry entry, IServiceTable item, double lowFrequency, ICombinedSIUnit lowFrequencyUnit, double upperFrequeny, ICombinedSIUnit upperFrequencyUnit, out string errorText) {
            errorText = string.Empty;

            // Checks run in order: the table, then the entry. Only the null-entry case is logged,
            // and it returns false with errorText still empty.
            if (!CategoryPresenterHelper.CheckForNullItemToChange(item, out errorText)) {
                return false;
            }

            if (entry == null) {
                Alritra.Logging.Logger.WriteError(
                "Error during change an servicetable entry", Alritra.Logging.Category.UI);
                return false;
            }

            if (!item.Services.TryChangeFrequencyRange(entry, lowFrequency, lowFrequencyUnit, upperFrequeny, upperFrequencyUnit)) {
                // The Services collection of the table that was passed in supplies the failure
                // text, not _actualItem.
                errorText = item.Services.GetLastError();
                return false;
            }

            return true;
        }

        internal bool PerformChangeRbwValueForEntry(IServiceTableEntry entry, IServiceTable item, 
            double rbwValue, ICombinedSIUnit rbwUnit, 
            bool isAutoSetMode, out string errorText) {
            
            // The table is checked first and then the collection is asked to change the entry. On
            // failure errorText is taken from that collection's last error.
            if (!CategoryPresenterHelper.CheckForNullItemToChange(item, out errorText)) {
                return false;
            }


            if (!item.Services.TryChangeServiceRBW(entry, rbwValue, rbwUnit, RbwSetMode.BothManual)) {
                errorText = item.Services.GetLastError();
                return false;
            }

            return true;
        }

        internal void SetColorTeeChartBar(string cell) {
            // Publishes the cell text at global scope so that chart subscribers can react to the
            // selected service.
            var eventTopic = WorkItem.EventTopics["OnServiceSelectionChangedForTeeChart"];
            eventTopic.Fire(this, new Infrastructure.Interface.EventArgs<System.String>(cell), WorkItem, PublicationScope.Global);
        }

        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, Infrastructure.Interface.EventArgs<System.String> e) {
            // Subscribed with ThreadOption.UserInterface, so the view is relocalized on the UI
            // thread.
            View.LocalizeView();
        }

        /// <summary>
        /// errorText stays empty on success. Otherwise it holds the Services collection's last
        /// error after the name change is refused.
        /// </summary>
        public bool ChangeServiceNameForEntry(IServiceTableEntry entry, IServiceTable item, string serviceName, out string errorText) {
            errorText = string.Empty;

            if (!item.Services.TryChangeServiceName(entry,serviceName)) {
                errorText = item.Services.GetLastError();
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Always returns true, so callers never block an edit on this check.
        /// </summary>
        internal bool IsEditAllowed() {

            return true;
        }
    }

}
