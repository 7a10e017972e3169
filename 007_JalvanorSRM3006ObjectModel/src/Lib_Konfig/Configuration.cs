using System;
using System.Collections.Generic;
using System.Text;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategorySetup.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryServiceTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig
{
    /// <summary>
    /// The configuration consist of all items which are used in measuring.
    /// Standards, Setups, ServicePowerTables, Antennas, Cables, MeasuementRoutines
    /// </summary>
    [Serializable]
    public class Configuration : LibraryBase, IConfiguration
    {
        /// <summary>
        /// Error text builds up across checks and is cleared only after a message has been shown.
        /// If no message is shown, entries carry over to the next call.
        /// </summary>
        private readonly StringBuilder itemsWithError = new StringBuilder();

        /// <summary>
        /// Invalid items gathered by FilterConfiguration. The list is cleared at the start of
        /// each call.
        /// </summary>
        List<IItemLongNameBase> _errorItems = new List<IItemLongNameBase>();

        /// <summary>
        /// gibt gefiltertete Konfig zurück
        /// </summary>
        /// <returns></returns>
        public ILibraryBase getFilteredConfiguration
        {
            // Each read builds a new filtered clone.
            get { return this.FilterConfiguration(this); }
        }

        /// <summary>
        /// Prüft alle Elemente in der Konfig ob die Mindestanzahl erfüllt wird
        /// falls die Mindestanzahl unterschritten wird werden alle mit Min-Attribut im
        /// failedItems zurückgegeben.
        /// </summary>
        /// <param name="failedItems"></param>
        /// <returns></returns>
        public bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems)
        {
            // Every collection is checked even after one fails, so failedItems lists all failures
            // together.
            bool result = true; //ist True wenn für alles geprüft wird
            failedItems = new List<IMinCheckDto>();
            List<IMinCheckDto> items;

            //Prüft alle Elemente ob Mindesteintrag zutrifft
            if (!ItemBaseCollectionMinEntriesForTransferChecker<IAntenna>.CheckItemsInCollection(this.Antennas, out items))
            {
                result = false;
                failedItems.AddRange(items);
            }

            if (!ItemBaseCollectionMinEntriesForTransferChecker<ICable>.CheckItemsInCollection(this.Cables, out items))
            {
                result = false;
                failedItems.AddRange(items);
            }

            if (!ItemBaseCollectionMinEntriesForTransferChecker<IMeasurementRoutine>.CheckItemsInCollection(this.MeasurementRoutines, out items))
            {
                result = false;
                failedItems.AddRange(items);
            }

            if (!ItemBaseCollectionMinEntriesForTransferChecker<IServiceTable>.CheckItemsInCollection(this.ServiceTables, out items))
            {
                result = false;
                failedItems.AddRange(items);
            }

            if (!ItemBaseCollectionMinEntriesForTransferChecker<IStandard>.CheckItemsInCollection(this.Standards, out items))
            {
                result = false;
                failedItems.AddRange(items);
            }

            //Error Liste leeren falls keine Fehler vorhanden sind
            if (result)
                failedItems = null;

            // failedItems is null on success and non-null only when the result is false.
            return result;
        }

        /// <summary>
        /// Überprüft ob in der Config alle gerichteten Antennen eine eindeutige Codierung haben
        /// </summary>
        /// <returns></returns>
        public bool CheckCoding()
        {
            // Only the exact type JalvanorDirectionalAntenna is compared; subclasses are left out.
            List<IAntenna> jalvanorAntennas = new List<IAntenna>();

            foreach (IAntenna antenna in this.Antennas)
            {
                if (antenna.GetType() == typeof(JalvanorDirectionalAntenna))
                    jalvanorAntennas.Add(antenna);
            }

            foreach (IAntenna currentAntenna in jalvanorAntennas)
            {
                int count = 0;

                int codeCurrentAntenna = currentAntenna.Coding;

                for (int i = 0; i < jalvanorAntennas.Count; ++i)
                {
                    // The count includes the antenna itself, so a unique coding gives 1 and a
                    // count above 1 means a duplicate.
                    if (codeCurrentAntenna == jalvanorAntennas[i].Coding)
                    {
                        count++;
                    }
                }

                if (count > 1)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Prüft ob die Werte in folgender Reihenfolge stehen: Antennen-, Kabelgruppen-, PowerTableName, auf jalvanor oder IsDataValid prüfen
        /// ist zu teuer, deswegen extra Methode geschrieben 
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public bool CheckAllSetupsforErrorItemsWithoutAuto(ILibraryBase configuration)
        {
            foreach (ISetup changeSetup in configuration.Setups)
            {
                DetectErrorItemsWithNoAuto(changeSetup, configuration);
            }

            // Shows one message for all setups together, then returns whether none had an error.
            return this.ErrorItemMessage();
        }

        /// <summary>
        /// Überprüft die Richtigkeit des mitgegebenen Setups
        /// </summary>
        /// <param name="aSetup"></param>
        /// <param name="aConfiguration"></param>
        private void DetectErrorItemsWithNoAuto(ISetup aSetup, ILibraryBase aConfiguration)
        {
            bool existAnt = false;
            bool existCable = false;
            bool existTable = false;

            // An empty name or a Jalvanor antenna needs no entry in the configuration.
            if (string.IsNullOrEmpty(aSetup.AntennaName) || (aSetup.IsJalvanorAntenna == true))
            {
                existAnt = true;
            }
            else
            {
                foreach (IAntenna antenna in aConfiguration.Antennas)
                {
                    // The first antenna with the same name decides the result: Jalvanor antennas
                    // pass, others pass only if their data is valid. If no name matches, the
                    // result is false.
                    if (antenna.LongName.Equals(aSetup.AntennaName))
                    {
                        if (antenna.GetType() == typeof(JalvanorAntenna))
                        {
                            existAnt = true;
                            break;
                        }
                        else if (antenna.IsDataValid)
                        {
                            existAnt = true;
                            break;
                        }
                        else
                        {
                            existAnt = false;
                            break;
                        }
                    }
                    else
                        existAnt = false;
                }
            }

            if (existAnt == false)
                this.itemsWithError.Append(aSetup.LongName).Append("\t").Append(aSetup.AntennaName).AppendLine();

            // The cable check follows the same rules as the antenna check.
            if (string.IsNullOrEmpty(aSetup.CableName) || (aSetup.IsJalvanorCable == true))
            {
                existCable = true;
            }
            else
            {
                foreach (ICable cable in aConfiguration.Cables)
                {
                    if (cable.LongName.Equals(aSetup.CableName))
                    {
                        if (cable.GetType() == typeof(JalvanorCable))
                        {
                            existCable = true;
                            break;
                        }
                        else if (cable.IsDataValid)
                        {
                            existCable = true;
                            break;
                        }
                        else
                        {
                            existCable = false;
                            break;
                        }
                    }
                    else
                        existCable = false;
                }
            }

            if (existCable == false)
                this.itemsWithError.Append(aSetup.LongName).Append("\t").Append(aSetup.CableName).AppendLine();

            // Service tables have no Jalvanor exemption. A match needs both valid data and the
            // same name.
            if (string.IsNullOrEmpty(aSetup.ServiceTableName))
            {
                existTable = true;
            }
            else
            {
                foreach (IServiceTable serviceTable in aConfiguration.ServiceTables)
                {
                    if (serviceTable.IsDataValid && serviceTable.LongName.Equals(aSetup.ServiceTableName))
                    {
                        existTable = true;
                        break;
                    }
                    else
                        existTable = false;
                }
            }

            if (existTable == false)
                this.itemsWithError.Append(aSetup.LongName).Append("\t").Append(aSetup.ServiceTableName).AppendLine();
        }

        /// <summary>
        /// Gibt die Meldung über die fehlerhaften Setups aus
        /// </summary>
        /// <returns></returns>
        private bool ErrorItemMessage()
        {
            // Clearing the builder after the dialog keeps errors from being shown again on the
            // next check.
            if (!string.IsNullOrEmpty(this.itemsWithError.ToString()))
            {               
                var messageYesNo = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_SetupError") + Environment.NewLine + Environment.NewLine + this.itemsWithError,
                    LanguagePicker.Instance.GetValueForID("ID_SetupErrorTitle"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                messageYesNo.ShowDialog();
                this.itemsWithError.Length = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Filtert alle inValid items aus der Konfig
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns>Konfig wo alle inValid-Items aus den Listen entfernt wurden</returns>
        public ILibraryBase FilterConfiguration(ILibraryBase configuration)
        {
            // Items are removed from the clone only, so the configuration passed in is not
            // changed.
            ILibraryBase clone = (ILibraryBase)configuration.Clone();
            this._errorItems.Clear();

            foreach (IAntenna item in configuration.Antennas)
            {
                this.clearConfigFromErrorItems(item);
            }

            foreach (ICable item in configuration.Cables)
            {
                this.clearConfigFromErrorItems(item);
            }

            foreach (IServiceTable item in configuration.ServiceTables)
            {
                this.clearConfigFromErrorItems(item);
            }

            foreach (ISetup item in configuration.Setups)
            {
                this.clearConfigFromErrorItems(item);
            }

            foreach (IStandard item in configuration.Standards)
            {
                this.clearConfigFromErrorItems(item);
            }

            foreach (IMeasurementRoutine item in configuration.MeasurementRoutines)
            {
                this.clearConfigFromErrorItems(item);
            }

            foreach (IItemLongNameBase item in this._errorItems)
                clone.RemoveItem(item);

            return clone;
        }

        /// <summary>
        /// Überprüft Daten auf Korrektheit und entfernt alle fehlerhafte Items
        /// </summary>
        /// <param name="aItem"></param>
        private void clearConfigFromErrorItems(IItemLongNameBase aItem)
        {
            if (aItem.IsDataValid == false)
            {
                this._errorItems.Add(aItem);
            }
        }

        /// <summary>
        /// Überprüft die Konfiguration und prüft alle Items auf Richtigkeit
        /// </summary>
        /// <param name="aConfiguration"></param>
        /// <returns>Gibt eine Fehlermeldung mit den fehlerhaften Items aus</returns>
        public void CheckForInvalidItems(ILibraryBase aConfiguration)
        {
            foreach (IAntenna item in aConfiguration.Antennas)
            {
                if (item.IsDataValid == false)
                {
                    this.itemsWithError.Append(item.LongName).AppendLine();
                }
            }

            foreach (ICable item in aConfiguration.Cables)
            {
                if (item.IsDataValid == false)
                {
                    this.itemsWithError.Append(item.LongName).AppendLine();
                }
            }

            foreach (IServiceTable item in aConfiguration.ServiceTables)
            {
                if (item.IsDataValid == false)
                {
                    this.itemsWithError.Append(item.LongName).AppendLine();
                }
            }

            foreach (ISetup item in aConfiguration.Setups)
            {
                if (item.IsDataValid == false)
                {
                    this.itemsWithError.Append(item.LongName).AppendLine();
                }
            }

            foreach (IStandard item in aConfiguration.Standards)
            {
                if (item.IsDataValid == false)
                {
                    this.itemsWithError.Append(item.LongName).AppendLine();
                }
            }

            foreach (IMeasurementRoutine item in aConfiguration.MeasurementRoutines)
            {
                if (item.IsDataValid == false)
                {
                    this.itemsWithError.Append(item.LongName).AppendLine();
                }
            }

            // Shows every invalid item in one dialog, then clears the text for the next check.
            if (!string.IsNullOrEmpty(this.itemsWithError.ToString()))
            {
                var messageYesNo = new MessageBoxView(LanguagePicker.Instance.GetValueForID("ID_InvalidConfigItem") + Environment.NewLine + Environment.NewLine + this.itemsWithError,
                    LanguagePicker.Instance.GetValueForID("ID_InvalidConfigItemTitle"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                messageYesNo.ShowDialog();
                this.itemsWithError.Length = 0;
            }
        }
    }
}
