/*
 * Holds a single AntennaViewOptionsSettings object with the antenna graph's display options: the
 * unit list, the selected unit, the vertical and frequency zoom limits, and the line colour and
 * width. It shows that object in the view for the antenna that is currently selected. A selection
 * change subscribes to that antenna's calibration-point changes, and every show request passes
 * through an EventFilter. The filtered handler rebuilds the unit list, applies defaults when the
 * antenna is new, widens the zoom to take in a changed calibration point, and snapshots the result
 * as reset values. Setters called by the view publish the settings globally on
 * OnAntennaDataViewOptionsChanged. When the same topic comes from AntennaGraphViewPresenter, its
 * zoom limits are copied back in.
 */
using System;
using System.Drawing;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.Configuration.ViewHelper;
using Jalvanor.SRM3006.Configuration.Views;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Logging;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter;

namespace Jalvanor.SRM3006.Configuration
{
    public class AntennaDataViewOptionsViewPresenter : Presenter<IAntennaDataViewOptionsView>
    {
        /// <summary>
        /// Both ShowItem overloads go through this filter; View.ShowItem is called only from its
        /// FilteredEventRaised handler.
        /// </summary>
        private readonly EventFilter<Views.AntennaDataViewOptionsView.AntennaDVOShowItemEventArgs> _eventFilterShowItem;

        /// <summary>
        /// The one settings instance is changed in place, handed to the view and passed in every
        /// published event.
        /// </summary>
        private AntennaViewOptionsSettings _settings; // Display-Settings
        /// <summary>
        /// Compared by reference to detect a newly shown antenna, and used to unsubscribe its
        /// calibration events when the selection changes.
        /// </summary>
        private IAntenna _shownAntenna; // last shown item

        /// <summary>
        /// The _default* fields are captured by SetResetValues after each non-null show and written
        /// back by SetDefaultSettings.
        /// </summary>
        private string _defaultSelectedUnit;
        private double _defaultVertValueMin;
        private double _defaultVertValueMax;
        private double _defaultFreqValMin;
        private ICombinedSIUnit _defaultFreqUnitMin;
        private double _defaultFreqValMax;
        private ICombinedSIUnit _defaultFreqUnitMax;

        /// <summary>
        /// The handler is attached here, before any show request can reach the filter.
        /// </summary>
        public AntennaDataViewOptionsViewPresenter()
        {
            _settings = new AntennaViewOptionsSettings();

            _eventFilterShowItem =
                new EventFilter<Views.AntennaDataViewOptionsView.AntennaDVOShowItemEventArgs>();

            _eventFilterShowItem.FilteredEventRaised +=
                _eventFilterShowItem_FilteredEventRaised;
        }

        /// <summary>
        /// Runs once the filter passes a show request; it prepares _settings for the antenna and
        /// then gives the item and settings to the view.
        /// </summary>
        private void _eventFilterShowItem_FilteredEventRaised(object sender,
                                                              Views.AntennaDataViewOptionsView.
                                                                  AntennaDVOShowItemEventArgs e)
        {
            // This must be evaluated before _shownAntenna is overwritten. Showing the same antenna
            // again after a calibration edit keeps the current zoom instead of going back to the
            // defaults.
            bool newAntenna = _shownAntenna != e.Item;
            _shownAntenna = e.Item;

            if (_shownAntenna != null)
            {
                // set required Datas for _settingsData
                _settings.UnitList.Clear();
                // The list was cleared just above, so repeated shows of the same antenna do not
                // pile up duplicate unit entries.
                foreach (AntennaFactorUnitKeys key in Enum.GetValues(typeof (AntennaFactorUnitKeys)))
                {
                    // TE400_Shutdown antennas list every unit except dBi and dB/m; all other
                    // antennas list every unit except dBOhms.
                    if (_shownAntenna.Property == FieldType.TE400_Shutdown)
                    {
                        if (key != AntennaFactorUnitKeys.DezibelIsotropic &&
                            key != AntennaFactorUnitKeys.DezibelPerMeter)
                            _settings.UnitList.Add(
                                UnitFlyweightFactory.Instance.GetAntennaFactorUnit(key).ToString());
                    } else
                    {
                        if (key != AntennaFactorUnitKeys.DezibelOhms) //filter out dBOhms Unit
                            _settings.UnitList.Add(
                                UnitFlyweightFactory.Instance.GetAntennaFactorUnit(key).ToString());
                    }
                }
                // get all unit-list-entries in a list

                if (newAntenna)
                {
                    // Only a newly selected antenna gets the field-type defaults; the current zoom
                    // serves as the base for any range widening that follows.
                    SetDummySettings(_shownAntenna.Property);
                }

                // With no calibration points this applies the defaults again; with a changed entry
                // it can only widen the current limits.
                SetGraphicalZoomValues(e.Item, e.ChangedEntry);
                // If the selected unit's name differs from the cached string, the vertical limits
                // are reset for that unit. Example: leaving a TE400_Shutdown antenna changes the
                // unit from dBOhms to dB/m, so the string no longer matches and the limits become
                // 20..80.
                SetSelectedUnit(_settings.SelectedUnitAntennaFactor.ToString());
                // Taken last, so a later reset restores exactly the state shown now.
                SetResetValues(); // set Reset Values
            }
            // Also runs when the item is null, so the view is cleared.
            View.ShowItem(e.Item, _settings);
        }

        public void OnCloseView()
        {
            CloseView();
        }

        [EventSubscription("OnAntennaSelectionChanged")]
        public void OnItemSelectionChanged(object sender,
                                           CategoryBaseListView.ItemSelectionChangedEventArgs e)
        {
            // The previous antenna is unsubscribed before the new selection is checked, even when
            // nothing new will be shown.
            DeRegisterItemEvents(_shownAntenna);
            // Only a single selection is displayed; an empty selection or a multi-selection clears
            // the view through ShowItem(null).
            if (e.Items.Count > 1 || e.Items.Count <= 0)
            {
                ShowItem(null);
                return;
            }

            IAntenna item = e.Items[0] as IAntenna;
            // A single item that is not an IAntenna returns here, after the previous antenna has
            // already been unsubscribed.
            if (item == null) return;
            RegisterItemEvents(item);
            ShowItem(item);
        }

        [EventSubscription("OnAntennaDataViewOptionsChanged")]
        public void OnViewOptionsChanged(object sender,
                                         EventArgs<AntennaViewOptionsSettings> e)
        {
            // Only the graph presenter's changes are mirrored here; this presenter's own
            // publications on the same topic are ignored because their sender is this.
            if (sender is AntennaGraphViewPresenter)
            {
                var tmp = e.Data;
                double bufferVertValMin = tmp.VerticalValMin;
                double bufferVertValMax = tmp.VerticalValMax;

                double bufferFreqValMin = tmp.FreqValMin;
                ICombinedSIUnit bufferFreqMinUnit = tmp.FreqMinUnit;
                double bufferFreqValMax = tmp.FreqValMax;
                ICombinedSIUnit bufferFreqMaxUnit = tmp.FreqMaxUnit;

                // Only the zoom limits and frequency units are copied; the selected unit, line
                // colour and width are left as they are.
                SetNewSettingValues(bufferVertValMin, bufferVertValMax, bufferFreqValMin,
                                    bufferFreqMinUnit, bufferFreqValMax, bufferFreqMaxUnit);

                (View as AntennaDataViewOptionsView).GraphicalZoomOption.FillDatas(_settings);
            }
        }

        [EventSubscription("OnAntennaDataViewOptionsReset")]
        public void OnViewOptionsReset(object sender,
                                       EventArgs<AntennaViewOptionsSettings> e)
        {
            if (sender is AntennaGraphViewPresenter)
            {
                // A reset from the graph goes back to the field-type defaults, not to the snapshot
                // from SetResetValues, and it needs an antenna to be shown.
                SetDummySettings(_shownAntenna.Property);

                (View as AntennaDataViewOptionsView).GraphicalZoomOption.FillDatas(_settings);
            }
        }

        private void ShowItem(IAntenna item, IAntennaCalibrationPointEntry changedEntry)
        {
            _eventFilterShowItem.HandleOriginalEvent(this,
                                                     new Views.AntennaDataViewOptionsView.
                                                         AntennaDVOShowItemEventArgs(
                                                         item, changedEntry));
        }

        private void ShowItem(IAntenna item)
        {
            ShowItem(item, null);
        }

        private void RegisterItemEvents(IAntenna antenna)
        {
            if (antenna == null) return;
            // Paired with DeRegisterItemEvents; because every selection change unsubscribes the
            // previous antenna first, the handler is not attached twice.
            antenna.CalibrationPoints.OnItemChanged += CalibrationPoints_OnItemChanged;
        }

        private void DeRegisterItemEvents(IAntenna antenna)
        {
            if (antenna == null) return;

            antenna.CalibrationPoints.OnItemChanged -= CalibrationPoints_OnItemChanged;
        }

        /// <summary>
        /// A calibration-point edit shows the same antenna again with that entry, so the zoom range
        /// can grow to include the new point.
        /// </summary>
        private void CalibrationPoints_OnItemChanged(object obj, ItemEventArgs args)
        {
            var changedEntry = args.Item as IAntennaCalibrationPointEntry;

            ShowItem(_shownAntenna, changedEntry);
        }

        #region used Eventsubscriptions

        [EventSubscription("OnShowAntenna")]
        public void OnShowAntenna(object sender, EventArgs e)
        {
            // Syncs the cached unit string with the unit object before the view is activated.
            _settings.SelectedUnit = _settings.SelectedUnitAntennaFactor.ToString();

            View.ActivateMe();
        }

        #endregion // used Eventsubscriptions

        #region publish EventTopics

        private void OnViewOptionsChanged()
        {
            EventTopic eventTopic = WorkItem.EventTopics["OnAntennaDataViewOptionsChanged"];
            // Publishes the shared settings instance globally, with this presenter as the sender.
            eventTopic.Fire(this,
                            new EventArgs<AntennaViewOptionsSettings>(_settings),
                            WorkItem,
                            PublicationScope.Global);
        }

        #endregion // publish EventTopics

        internal void SetResetValues()
        {
            _defaultSelectedUnit = _settings.SelectedUnit;

            _defaultVertValueMin = _settings.VerticalValMin;
            _defaultVertValueMax = _settings.VerticalValMax;

            _defaultFreqValMin = _settings.FreqValMin;
            _defaultFreqUnitMin = _settings.FreqMinUnit;
            _defaultFreqValMax = _settings.FreqValMax;
            _defaultFreqUnitMax = _settings.FreqMaxUnit;
        }

        /// <summary>
        /// The line colour and width come back as fixed values (red, width 1), since they are not
        /// part of the snapshot; the rest comes from the snapshot, then the change is published.
        /// </summary>
        internal void SetDefaultSettings()
        {
            _settings.LineColor1Argb = Color.Red.ToArgb();

            _settings.LineWidth1 = 1;

            _settings.SelectedUnit = _defaultSelectedUnit;

            _settings.VerticalValMin = _defaultVertValueMin;
            _settings.VerticalValMax = _defaultVertValueMax;

            _settings.FreqValMin = _defaultFreqValMin;
            _settings.FreqMinUnit = _defaultFreqUnitMin;
            _settings.FreqValMax = _defaultFreqValMax;
            _settings.FreqMaxUnit = _defaultFreqUnitMax;

            OnViewOptionsChanged();
        }

        /// <summary>
        /// Nothing is changed here; the zoom values are assumed to be already in _settings, and
        /// this only publishes them.
        /// </summary>
        internal void SetChangedZoomPointValue()
        {
            OnViewOptionsChanged();
        }

        /// <summary>
        /// Returns false only for a null item. With no calibration points it applies the defaults
        /// for the antenna's field type. Otherwise it reads the current limits, widens them for a
        /// changed entry if there is one, and writes them back.
        /// </summary>
        internal bool SetGraphicalZoomValues(IAntenna item,
                                             IAntennaCalibrationPointEntry changedEntry)
        {
            if (item == null) return false;

            if (item.CalibrationPoints.Count <= 0)
            {
                SetDummySettings(item.Property);
                return true;
            }

            double bufferMinCalValue;
            IUnitAntennaFactor bufferMinCalUnit;
            double bufferMaxCalValue;
            IUnitAntennaFactor bufferMaxCalUnit;
            double bufferMinFreqValue;
            ICombinedSIUnit bufferMinFreqUnit;
            double bufferMaxFreqValue;
            ICombinedSIUnit bufferMaxFreqUnit;
            GetActualSettingValues(out bufferMinCalValue, out bufferMinCalUnit,
                                   out bufferMaxCalValue, out bufferMaxCalUnit,
                                   out bufferMinFreqValue, out bufferMinFreqUnit,
                                   out bufferMaxFreqValue, out bufferMaxFreqUnit);

            if (changedEntry != null)
            {
                // Only widens the range; a point that lies inside the current limits changes
                // nothing.
                ModifySettingValuesIfChangedOutsideRange(changedEntry, ref bufferMinCalValue,
                                                         bufferMinCalUnit, ref bufferMaxCalValue,
                                                         bufferMaxCalUnit, ref bufferMinFreqValue,
                                                         ref bufferMinFreqUnit,
                                                         ref bufferMaxFreqValue,
                                                         ref bufferMaxFreqUnit);
            }

            SetNewSettingValues(bufferMinCalValue, bufferMaxCalValue, bufferMinFreqValue,
                                bufferMinFreqUnit, bufferMaxFreqValue, bufferMaxFreqUnit);
            return true;
        }

        /// <summary>
        /// Frequencies are compared in MHz, and a widened frequency limit is stored in MHz.
        /// Example: with limits of 9 kHz..6 GHz, a point at 7 GHz becomes 7000 MHz, which is more
        /// than 6000, so the maximum becomes 7000 MHz. The calibration value is converted into each
        /// limit's antenna-factor unit at the point's frequency in Hz.
        /// </summary>
        private void ModifySettingValuesIfChangedOutsideRange(IAntennaCalibrationPointEntry entry,
                                                              ref double minCalVal,
                                                              IUnitAntennaFactor minCalUnit,
                                                              ref double maxCalVal,
                                                              IUnitAntennaFactor maxCalUnit,
                                                              ref double minFreqVal,
                                                              ref ICombinedSIUnit minFreqUnit,
                                                              ref double maxFreqVal,
                                                              ref ICombinedSIUnit maxFreqUnit)
        {
            if (entry == null) return;

            ICombinedSIUnit inputUnit =
                UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz);
            // Convert takes the value from its source unit to the target unit.
            double frequency = entry.Frequency.Convert(entry.FrequencyUnit, inputUnit);

            double minFrequency = minFreqVal.Convert(minFreqUnit, inputUnit);
            if (frequency < minFrequency)
            {
                minFreqVal = frequency;
                minFreqUnit = inputUnit;
            }
            double maxFrequency = maxFreqVal.Convert(maxFreqUnit, inputUnit);
            if (frequency > maxFrequency)
            {
                maxFreqVal = frequency;
                maxFreqUnit = inputUnit;
            }

            // The antenna-factor conversion below takes the point's frequency in Hz.
            inputUnit =
                UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            frequency = entry.Frequency.Convert(entry.FrequencyUnit, inputUnit);

            // Both limit units are the selected unit (see GetActualSettingValues), so the min and
            // max checks use the same converted value.
            double vertVal = ((double)entry.CalValue).Convert(frequency, entry.AntennaFactorUnit, minCalUnit);
            if (vertVal < minCalVal)
            {
                minCalVal = vertVal;
            }
            vertVal = ((double)entry.CalValue).Convert(frequency, entry.AntennaFactorUnit, maxCalUnit);
            if (vertVal > maxCalVal)
            {
                maxCalVal = vertVal;
            }
        }

        private void GetActualSettingValues(out double minCalVal,
                                            out IUnitAntennaFactor minCalUnit,
                                            out double maxCalVal,
                                            out IUnitAntennaFactor maxCalUnit,
                                            out double minFreqVal,
                                            out ICombinedSIUnit minFreqUnit,
                                            out double maxFreqVal,
                                            out ICombinedSIUnit maxFreqUnit)
        {
            minCalVal = _settings.VerticalValMin;
            // Vertical limits are taken to be expressed in the selected antenna-factor unit, so
            // both the min and max units are that unit.
            minCalUnit = _settings.SelectedUnitAntennaFactor;
            maxCalVal = _settings.VerticalValMax;
            maxCalUnit = _settings.SelectedUnitAntennaFactor;

            minFreqVal = _settings.FreqValMin;
            minFreqUnit = _settings.FreqMinUnit;
            maxFreqVal = _settings.FreqValMax;
            maxFreqUnit = _settings.FreqMaxUnit;
        }

        /// <summary>
        /// No antenna-factor unit is stored; the vertical limits are kept as values in the selected
        /// unit.
        /// </summary>
        private void SetNewSettingValues(double minCalVal, double maxCalVal, double minFreqVal,
                                         ICombinedSIUnit minFreqUnit, double maxFreqVal,
                                         ICombinedSIUnit maxFreqUnit)
        {
            _settings.VerticalValMin = minCalVal;
            _settings.VerticalValMax = maxCalVal;

            _settings.FreqValMin = minFreqVal;
            _settings.FreqMinUnit = minFreqUnit;
            _settings.FreqValMax = maxFreqVal;
            _settings.FreqMaxUnit = maxFreqUnit;
        }

        /// <summary>
        /// Picks the selected unit for the field type, sets the vertical limits for that unit, and
        /// sets the frequency span to 9 kHz..6 GHz.
        /// </summary>
        private void SetDummySettings(FieldType aProperty)
        {
            if (aProperty == FieldType.TE400_Shutdown)
            {
                // Only TE400_Shutdown forces dBOhms; other antennas keep whatever unit is already
                // selected unless it is dBOhms, which they do not list.
                _settings.SelectedUnitAntennaFactor = new UnitDezibelOhms();
            }
            else if (_settings.SelectedUnitAntennaFactor.ToString() ==
                     UnitFlyweightFactory.Instance.GetAntennaFactorUnit(
                             AntennaFactorUnitKeys.DezibelOhms).ToString())
            {
                _settings.SelectedUnitAntennaFactor =
                        UnitFlyweightFactory.Instance.GetAntennaFactorUnit(
                                AntennaFactorUnitKeys.DezibelPerMeter);
            }
            SetVerticalSettings(_settings.SelectedUnitAntennaFactor);
            _settings.FreqValMin = 9;
            _settings.FreqMinUnit =
                    UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.KiloHertz);
            _settings.FreqValMax = 6;
            _settings.FreqMaxUnit =
                    UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.GigaHertz);
        }

        /// <summary>
        /// Units are matched by ToString. dBi and dBOhms give -60..20 and dB/m gives 20..80; any
        /// other unit leaves the vertical limits unchanged.
        /// </summary>
        private void SetVerticalSettings(IUnitAntennaFactor unit)
        {
            IUnitAntennaFactor voltPerMeterUnit =
                    UnitFlyweightFactory.Instance.GetAntennaFactorUnit(
                            AntennaFactorUnitKeys.DezibelIsotropic);
            IUnitAntennaFactor dBMicroVoltPerMeterUnit =
                    UnitFlyweightFactory.Instance.GetAntennaFactorUnit(
                            AntennaFactorUnitKeys.DezibelPerMeter);
            IUnitAntennaFactor dBOhmsUnit =
                    UnitFlyweightFactory.Instance.GetAntennaFactorUnit(
                            AntennaFactorUnitKeys.DezibelOhms);
            if (unit.ToString() == voltPerMeterUnit.ToString())
            {
                _settings.VerticalValMin = -60;
                _settings.VerticalValMax = 20;
            }
            else if (unit.ToString() == dBMicroVoltPerMeterUnit.ToString())
            {
                _settings.VerticalValMin = 20;
                _settings.VerticalValMax = 80;
            }
            else if (unit.ToString() == dBOhmsUnit.ToString())
            {
                _settings.VerticalValMin = -60;
                _settings.VerticalValMax = 20;
            }
        }

        /// <summary>
        /// A null unit is ignored. An unchanged name keeps the current, possibly widened, vertical
        /// limits; a different name resets them.
        /// </summary>
        internal void SetSelectedUnit(string unit)
        {
            if (unit == null) return;
            if (_settings.SelectedUnit == unit)
            {
                return;
            }
            _settings.SelectedUnit = unit;
            RecalculateVerticalLimits(unit);
        }

        private void RecalculateVerticalLimits(string unit)
        {
            IUnitAntennaFactor selectedUnit =
                    UnitFlyweightFactory.Instance.GetAntennaFactorUnitFromString(unit);
            // An unrecognised name is still stored as SelectedUnit, but the limits are left
            // unchanged.
            if (selectedUnit == null)
            {
                return;
            }
            SetVerticalSettings(selectedUnit);
        }

        /// <summary>
        /// The item is only checked for null before the settings are published.
        /// </summary>
        internal void GraphicalZoomUnitChanged(IAntenna actualItem)
        {
            if (actualItem == null)
            {
                return;
            }
            OnViewOptionsChanged();
        }

        /// <summary>
        /// Each line-style setter stores its value and publishes the full settings.
        /// </summary>
        internal void SetLineColor1(int argb)
        {
            _settings.LineColor1Argb = argb;
            OnViewOptionsChanged();
        }

        internal void SetLineWidth1(byte width)
        {
            _settings.LineWidth1 = width;
            OnViewOptionsChanged();
        }

        /// <summary>
        /// Runs on the publisher's thread. Any category other than the antenna view turns off the
        /// view's minimum size; nothing here turns it back on.
        /// </summary>
        [EventSubscription("OnActiveCategoryChanged", ThreadOption.Publisher)]
        public void OnActiveCategoryChanged(object sender, EventArgs<Type> e)
        {
            Type viewType = e.Data;

            //check for category-type
            if (viewType != typeof(Views.AntennaView))
            {
                View.DisableMinimumSize();
            }
        }
        
        /// <summary>
        /// Runs on the UI thread because it relocalises controls.
        /// </summary>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, EventArgs<string> e)
        {
            View.LocalizeView();
        }

        /// <summary>
        /// Passes the flag on to the global EnableCopyToClipboardButton topic.
        /// </summary>
        internal void EnableCopyToClipboardButton(bool p)
        {
                WorkItem.EventTopics["EnableCopyToClipboardButton"].Fire(this,
                                                                   new EventArgs<bool>(p),
                                                                   WorkItem,
                                                                   PublicationScope.Global);
        }
    }
}
