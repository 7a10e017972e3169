/*
 * Presenter for the view that shows and edits one measurement routine. Routine-selection events
 * from the list arrive through the event broker and are passed into one EventFilter; its
 * FilteredEventRaised updates _actualItem and the view. The shown routine's OnItemChanged events
 * go through a second filter and make the view redraw it. The view's edit calls check that a
 * routine is selected, hand the change to its SetupSequences, and on failure return that
 * collection's last error. Add, edit and delete commands reach the view only while this view's
 * type is the active category.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.Configuration.BaseViews;


namespace Jalvanor.SRM3006.Configuration.Views
{
    public class MeasurementViewPresenter : Presenter<IMeasurementView>
    {
        #region private Variablen
        /// <summary>
        /// The routine on display. It is null unless the last selection held exactly one routine,
        /// and it is the only routine subscribed to OnItemChanged.
        /// </summary>
        private ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.IMeasurementRoutine _actualItem;
        /// <summary>
        /// Library base from the last selection that held exactly one item; it is kept when the
        /// selection is later cleared.
        /// </summary>
        private ILibraryBase _libraryBase;
        /// <summary>
        /// Selection events enter through HandleOriginalEvent and reach
        /// MeasurementRoutineSelectionChanged through FilteredEventRaised.
        /// </summary>
        private EventFilter<CategoryBaseListView.ItemSelectionChangedEventArgs> _eventFilterCab;
        private EventFilter<ObjectModel.Common.ItemEventArgs> _eventFilterObjectModel;

        #endregion

        #region Konstruktoren
        public MeasurementViewPresenter()
        {
            _eventFilterCab = new EventFilter<CategoryBaseListView.ItemSelectionChangedEventArgs>();
            _eventFilterObjectModel = new EventFilter<ObjectModel.Common.ItemEventArgs>();
            // The filters are wired in the constructor, so their handlers are already in place
            // when the first event is passed on.
            _eventFilterCab.FilteredEventRaised += eventFilterCab_FilteredEventRaised;
            _eventFilterObjectModel.FilteredEventRaised += eventFilterObjectModel_FilteredEventRaised;
        }

        #endregion

        #region EventFilter

        void eventFilterObjectModel_FilteredEventRaised(object sender, ObjectModel.Common.ItemEventArgs e)
        {
            // Redraws the current _actualItem instead of using the event's sender or arguments.
            View.ShowItem(_actualItem);
        }

        void eventFilterCab_FilteredEventRaised(object sender, CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            MeasurementRoutineSelectionChanged(e);
        }
        #endregion

        #region base Ã¼berschriebene Methoden
        public override void OnViewReady()
        {
            base.OnViewReady();
            // Uses the stored library base, or empty text if there has not yet been a single
            // selection.
            LocalizeStorageInformation();
        }
        #endregion

        #region CAB-Eventhandler
        public void OnCloseView()
        {
            base.CloseView();
        }

        [EventSubscription("OnEndEditModeInViews")]
        public void OnEndEditModeInViews(object sender, EventArgs e)
        {
            View.EndEditMode();
        }

        /// <summary>
        /// Eventhandler for measurement routine selection changed
        /// </summary>
        [EventSubscription("OnMeasurementRoutineSelectionChanged")]
        public void OnMeasurementRoutineSelectionChanged(object sender, CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            _eventFilterCab.HandleOriginalEvent(sender, e);
        }

        private void MeasurementRoutineSelectionChanged(CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.IMeasurementRoutine oldItem = _actualItem;

            // Anything other than exactly one selected item, including zero or a multi-selection,
            // clears the view and the current routine. The old routine is unsubscribed from
            // OnItemChanged here.
            if (e.Items.Count != 1)
            {
                DeRegisterItem(oldItem);
                View.ShowItem(null);
                _actualItem = null;
                return;
            }
            
            // The as-cast gives null when the item is not a routine, so the view then shows null
            // and RegisterItem does nothing.
            _actualItem = e.Items[0] as ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.IMeasurementRoutine;

            // Example: select A, then B. A is unsubscribed and B subscribed. Selecting B again
            // skips this step, so the handler is never attached to B twice.
            if (oldItem != _actualItem)
            {
                DeRegisterItem(oldItem);
                RegisterItem(_actualItem);
            }


            View.ShowItem(_actualItem);

            // Storage text and the stored library base are updated only when exactly one item is
            // selected.
            LocalizeStorageInformation(e.SelectedLibraryBase);
            OnSelectionLibraryOrConfiguration(e.SelectedLibraryBase);
        }

        private void LocalizeStorageInformation(ILibraryBase libraryBase)
        {
            string str = LibraryBaseHelper.CategoryPresenterHelper.GetStorageInformationString(libraryBase);

            View.SetStorageInformation(str);
        }

        private void OnSelectionLibraryOrConfiguration(ILibraryBase libraryBase)
        {
            _libraryBase = libraryBase;            
        }

        private void RegisterItem(ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.IMeasurementRoutine item)
        {
            if (item == null)
            {
                return;
            }
            item.OnItemChanged += actualItem_OnItemChanged;
        }

        private void DeRegisterItem(ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.IMeasurementRoutine item)
        {
            if (item == null)
            {
                return;
            }
            item.OnItemChanged -= actualItem_OnItemChanged;
        }

        private void actualItem_OnItemChanged(object obj, ObjectModel.Common.ItemEventArgs args)
        {
            _eventFilterObjectModel.HandleOriginalEvent(obj, args);
        }

        #endregion

        #region public Methoden
        /// <summary>
        /// dr starts as OK and errorText as empty. The method returns false if there is no library
        /// base, if IsLongnameGiven rejects the name (its error text is passed on), or if the
        /// rename fails (error taken from the library base, dr from the rename helper).
        /// </summary>
        internal bool ChangeLongName(string value, out string errorText, out System.Windows.Forms.DialogResult dr)
        {
            dr = System.Windows.Forms.DialogResult.OK;
            errorText = string.Empty;

            ILibraryBase libraryBase = Jalvanor.SRM3006.Configuration.LibraryBaseHelper.CategoryPresenterHelper.GetLibraryBase<ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.IMeasurementRoutine>(_actualItem);
            if (libraryBase == null)
            {
                return false;
            }
            // IsLongnameGiven returns true when the name is acceptable; when it fails, its error
            // text is passed on.
            if (!Jalvanor.SRM3006.Configuration.LibraryBaseHelper.CategoryPresenterHelper.IsLongnameGiven(value, out errorText))
            {
                return false;
            }
            if (Jalvanor.SRM3006.Configuration.LibraryBaseHelper.LibraryBaseRenameHelper.RenameItem(libraryBase, _actualItem, value, out dr))
            {
                return true;
            }
            errorText = libraryBase.GetLastError();

            return false;
        }

        /// <summary>
        /// Requires a selected routine, because _actualItem is dereferenced directly without a null
        /// check.
        /// </summary>
        internal ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.ISetupSequenceEntry AddNewSetupSequence()
        {
            return _actualItem.SetupSequences.AddNew();
        }


        /// <summary>
        /// Same pattern as the other Change methods: check for a selected routine, try the change,
        /// and on failure read the error from SetupSequences.
        /// </summary>
        internal bool ChangeAutoNextStep(ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.AutoNextSteps value,
                    ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.ISetupSequenceEntry entry,
                    out string errorText)
        {
            if (!Jalvanor.SRM3006.Configuration.LibraryBaseHelper.CategoryPresenterHelper.CheckForNullItemToChange(_actualItem, out errorText))
            {
                return false;
            }

            if (_actualItem.SetupSequences.TryChangeAutoNextStep(entry, value)) {
                return true;
            }

            errorText = _actualItem.SetupSequences.GetLastError();
            return false;
        }

        internal bool ChangeSetupName(string value, ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.ISetupSequenceEntry entry, out string errorText)
        {
            if (!Jalvanor.SRM3006.Configuration.LibraryBaseHelper.CategoryPresenterHelper.CheckForNullItemToChange(_actualItem, out errorText))
            {
                return false;
            }
            if (_actualItem.SetupSequences.TryChangeSetupName(entry, value))
            {
                return true;
            }

            errorText = _actualItem.SetupSequences.GetLastError();
            return false;
        }

        /// <summary>
        /// The storing condition, measure time and number of runs are passed on together, so the
        /// collection checks them as one change.
        /// </summary>
        internal bool ChangeStoringCondition(ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.StoringConditions storingCondition,
            ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.ISetupSequenceEntry entry, long measureTime, long numberOfRuns, out string errorText)
        {
            if (!Jalvanor.SRM3006.Configuration.LibraryBaseHelper.CategoryPresenterHelper.CheckForNullItemToChange(_actualItem, out errorText))
            {
                return false;
            }

            if (_actualItem.SetupSequences.TryChangeStoringCondition(entry, storingCondition, measureTime, numberOfRuns))
            {
                return true;
            }
            errorText = _actualItem.SetupSequences.GetLastError();
            return false;
        }

        /// <summary>
        /// Same as ChangeStoringCondition, except that it calls ForceChangeStoringCondition instead
        /// of the Try variant.
        /// </summary>
        internal bool ForceStoringConditionChange(ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.StoringConditions condition, ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.ISetupSequenceEntry entry, long measureTime, long numberOfRuns, out string errorText)
        {
            if (!Jalvanor.SRM3006.Configuration.LibraryBaseHelper.CategoryPresenterHelper.CheckForNullItemToChange(_actualItem, out errorText))
            {
                return false;
            }
            if (_actualItem.SetupSequences.ForceChangeStoringCondition(entry,condition, measureTime, numberOfRuns))       
            {
                return true;
            }
            errorText = _actualItem.SetupSequences.GetLastError();
            return false;
        }

        internal bool ChangeInfoText(string InfoText, ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.ISetupSequenceEntry entry,
                                        out string errorText)
        {
            if (!Jalvanor.SRM3006.Configuration.LibraryBaseHelper.CategoryPresenterHelper.CheckForNullItemToChange(_actualItem, out errorText))
            {
                return false;
            }

            if (_actualItem.SetupSequences.TryChangeText(entry,InfoText))
            {
                return true;
            }
            errorText = _actualItem.SetupSequences.GetLastError();
            return false;
        }

        /// <summary>
        /// Both move methods require a selected routine and give no result; the collection decides
        /// what happens at either end of the list.
        /// </summary>
        internal void MoveEntryUp(ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.ISetupSequenceEntry entry)
        {
            _actualItem.SetupSequences.MoveUp(entry);
        }

        internal void MoveEntryDown(ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces.ISetupSequenceEntry entry)
        {
            _actualItem.SetupSequences.MoveDown(entry);
        }

        #endregion

        #region CAB-Eventhandler
        [EventSubscription("OnActiveCategoryChanged")]
        public void OnActiveCategoryChanged(object sender, EventArgs<Type> e)
        {
            Type activeType = e.Data;
            // Active only when the view's runtime type equals the type carried by the event; every
            // other category clears IsActive.
            IsActive = View.GetType() == activeType;
            if (IsActive)
            {
                // Stores the same library base again and then fires the global EnableCategoryEdit
                // topic with true.
                OnSelectionLibraryOrConfiguration(_libraryBase);
                WorkItem.EventTopics["EnableCategoryEdit"].Fire(this, new EventArgs<bool>(true), WorkItem, PublicationScope.Global);
            }
        }

        [EventSubscription("OnEditCategoryValue")]
        public void OnEditCategoryValue(object sender, EventArgs e)
        {
            // The edit, add and delete commands are broadcast, so the IsActive check keeps views
            // of other categories from reacting.
            if (IsActive)
            {
                View.EditEntryPoint();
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

        [EventSubscription("OnDeleteCategoryValue")]
        public void OnDeleteCategoryValue(object sender, EventArgs e)
        {
            if (IsActive)
            {
                View.DeleteEntryPoint();
            }
        }

        #endregion

        /// <summary>
        /// Shows the storage text for the stored library base, or empty text when there is none.
        /// </summary>
        public void LocalizeStorageInformation()
        {
            if (_libraryBase != null)
            {
                LocalizeStorageInformation(_libraryBase);
                return;
            }
            View.SetStorageInformation(string.Empty);
        }

        internal void RemoveSetupSequence(List<object> items)
        {

            // Items that are not IItemBase are dropped; the rest are removed in one RemoveEntries
            // call, which requires a selected routine.
            List<IItemBase> _removeItems = new List<IItemBase>();
            IItemBase entry = null;
            foreach (var item in items)
            {
                entry = (item as IItemBase);
                if (entry != null)
                {
                    _removeItems.Add(entry);
                }
            }
            _actualItem.SetupSequences.RemoveEntries(_removeItems);
        }


        /// <summary>
        /// Delivered on the user-interface thread, because the view relocalizes its controls.
        /// </summary>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, EventArgs<string> e)
        {
            View.LocalizeView();
        }

        /// <summary>
        /// Always allows editing; no state is checked.
        /// </summary>
        internal bool IsEditAllowed()
        {
            return true;
        }

    }
}
