using System.Collections.Generic;
using System.Windows.Forms;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace SRMUserControls
{
    /// <summary>
    /// DataGridViewComboboxColumn für die möglichen erlaubten Rbw-Werte 3006-spezifisch.
    /// Initialisiert alle möglichen erlaubten Values
    /// </summary>
    public class AvailableRbwComboboxColumn : DataGridViewComboBoxColumn
    {
        /// <summary>Default-Konstruktor</summary>
        public AvailableRbwComboboxColumn()
        {
            // Uses the parameterless list, so the column holds every allowed RBW value and not one
            // tied to an auto value.
            foreach (var availableRbwValue in AvailableRbwValueList.GetAvailableRbwValueList())
            {
                Items.Add(availableRbwValue);
            }
        }
    }

    public static class AvailableRbwComboboxHelper
    {
        /// <summary>
        /// Ermittlung des ausgewählten Rbw-Wertes aus der ServiceTable-Termine für Combobox-Darstellung
        /// </summary>
        public static AvailableRbwValueEntry GetSelectedRbwValue(IServiceTableEntry serviceTableEntry, double autoRbwValue, ICombinedSIUnit autoRbwUnit)
        {
            // The auto value and unit go into the list, so the offered entries depend on the
            // current auto RBW.
            List<AvailableRbwValueEntry> availablerbwValueList = AvailableRbwValueList.GetAvailableRbwValueList(autoRbwValue, autoRbwUnit);
            // Both sides are converted into hertz, so values stored in different units
            // can still match, e.g. 1 kHz and 1000 Hz.
            var destinationUnit = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            double rBWSrvEntry = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.Convert(serviceTableEntry.ServiceRBW, serviceTableEntry.UnitRBW, destinationUnit);
            foreach (var item in availablerbwValueList)
            {
                double rBWListEntry = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.Convert(item.RbwValue, item.RbwUnit, destinationUnit);
                // Exact double equality after conversion; only an entry that converts to the very
                // same number counts as selected.
                if (rBWListEntry == rBWSrvEntry)
                {
                    return item;
                }
            }
            // With no match the first entry is returned; an empty list makes this index throw.
            return availablerbwValueList[0];
        }
        /// <summary>
        /// Ermittle alle möglichen Werte der Rbw, die in der ComboList anzunehmen sind und füge diese ein
        /// </summary>
        public static void FillAvailableRbwComboList(ComboBox.ObjectCollection coll, double autoRbwValue, ICombinedSIUnit autoRbwUnit)
        {
            List<AvailableRbwValueEntry> availablerbwValueList = AvailableRbwValueList.GetAvailableRbwValueList(autoRbwValue, autoRbwUnit);
            // Cleared first so repeated calls replace the entries and do not append duplicates.
            coll.Clear();
            foreach (var item in availablerbwValueList)
            {
                coll.Add(item);
            }
        }
    }

    public static class AvailableCbwComboboxHelper
    {
        /// <summary>
        /// Ermittlung des ausgewählten Cbw-Wertes aus der TransmitterTable-Eintrag für Combobox-Darstellung
        /// </summary>
        public static AvailableCbwValueEntry GetSelectedCbwValue(ITransmitterTableEntry transmitterTableEntry, double autoCbwValue, ICombinedSIUnit autoCbwUnit)
        {
            // Same matching rule as for RBW: the transmitter CBW is converted into hertz and
            // compared exactly with each allowed entry.
            List<AvailableCbwValueEntry> availablerbwValueList = AvailableCbwValueList.GetAvailableCbwValueList(autoCbwValue, autoCbwUnit);
            var destinationUnit = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            double rBWSrvEntry = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.Convert(transmitterTableEntry.TransmitterCBW, transmitterTableEntry.UnitCBW, destinationUnit);
            foreach (var item in availablerbwValueList)
            {
                double rBWListEntry = Jalvanor.SRM3006.ObjectModel.Utilities.Units.SrmUnitConverter.Convert(item.CbwValue, item.CbwUnit, destinationUnit);
                if (rBWListEntry == rBWSrvEntry)
                {
                    return item;
                }
            }
            // With no match the first entry is returned; an empty list makes this index throw.
            return availablerbwValueList[0];
        }
        /// <summary>
        /// Ermittle alle möglichen Werte der Cbw, die in der ComboList anzunehmen sind und füge diese ein
        /// </summary>
        public static void FillAvailableCbwComboList(ComboBox.ObjectCollection coll, double autoCbwValue, ICombinedSIUnit autoCbwUnit)
        {
            List<AvailableCbwValueEntry> availableCbwValueRbwValueList = AvailableCbwValueList.GetAvailableCbwValueList(autoCbwValue, autoCbwUnit);
            coll.Clear();
            foreach (var item in availableCbwValueRbwValueList)
            {
                coll.Add(item);
            }
        }

    }

    /// <summary>
    /// DataGridViewComboboxColumn für die möglichen erlaubten Cbw-Werte 3006-spezifisch.
    /// Initialisiert alle möglichen erlaubten Values
    /// </summary>
    public class AvailableCbwComboboxColumn : DataGridViewComboBoxColumn
    {
        /// <summary>Default-Konstruktor</summary>
        public AvailableCbwComboboxColumn()
        {
            // Uses the parameterless list, so the column holds every allowed CBW value independent
            // of any auto value.
            foreach (var availableCbwValue in AvailableCbwValueList.GetAvailableCbwValueList())
            {
                Items.Add(availableCbwValue);
            }
        }
    }
}
