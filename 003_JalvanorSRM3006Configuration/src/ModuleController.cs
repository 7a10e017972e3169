using System;
using System.IO;
using Microsoft.Practices.CompositeUI.EventBroker;
using Alritra.Logging;
using Jalvanor.SRM3006.Configuration.Views;
using Jalvanor.SRM3006.Configuration.Views.AntennaGraphView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// Working controller of the configuration module: it puts the views of the module into its
    /// WorkItem, so their presenters hear the module's topics, and shows the configuration library
    /// that the user settings name in the lists.
    /// </summary>
    public class ModuleController : WorkItemController
    {
        private CableListView _cableListView;
        private StandardListView _standardListView;

        public override void Run()
        {
            AddViews();
            ShowLibrary();
        }

        /// <summary>
        /// Each view is kept under its class name. The options view comes before the antenna
        /// graph, so on a reset the options are back at their defaults before the graph redraws.
        /// </summary>
        private void AddViews()
        {
            Logger.WriteGeneral("Loading Configuration Module...");

            _cableListView = WorkItem.SmartParts.AddNew<CableListView>("CableListView");
            _standardListView = WorkItem.SmartParts.AddNew<StandardListView>("StandardListView");
            WorkItem.SmartParts.AddNew<TransmitterListView>("TransmitterListView");
            WorkItem.SmartParts.AddNew<ExternalDeviceListView>("ExternalDeviceListView");

            WorkItem.SmartParts.AddNew<AntennaView>("AntennaView");
            WorkItem.SmartParts.AddNew<AntennaDataViewOptionsView>("AntennaDataViewOptionsView");
            WorkItem.SmartParts.AddNew<AntennaGraphView>("AntennaGraphView");
            WorkItem.SmartParts.AddNew<CableGraphView>("CableGraphView");
            WorkItem.SmartParts.AddNew<StandardGraphView>("StandardGraphView");
            WorkItem.SmartParts.AddNew<ServiceView>("ServiceView");
            WorkItem.SmartParts.AddNew<MeasurementView>("MeasurementView");

            // Cable and standard graphs have no options view: they start with the automatic scale.
            FireCableDataViewOptionsChanged(new CableViewOptionsSettings());
            FireStandardDataViewOptionsChanged(new StandardViewOptionsSettings());

            Logger.WriteGeneral("Added Configuration Views");
        }

        /// <summary>
        /// The library file of the user settings; without one the lists show an empty
        /// configuration.
        /// </summary>
        private void ShowLibrary()
        {
            string libraryFile = SRMUserSettings.Instance.SelectedConfigurationLibraryFile;
            ILibraryBase libraryBase = null;
            if (File.Exists(libraryFile))
            {
                try
                {
                    libraryBase = ObjectModel.Lib_Konfig.LibraryBase.Load(libraryFile);
                }
                catch (Exception ex)
                {
                    Logger.WriteException(ex);
                }
            }
            if (libraryBase == null)
            {
                libraryBase = new ObjectModel.Lib_Konfig.Configuration();
            }
            _cableListView.FillItemList(libraryBase.Cables);
            _standardListView.FillItemList(libraryBase.Standards);
        }

        /// <summary>
        /// A reset of the cable graph brings back its automatic scale.
        /// </summary>
        [EventSubscription("OnCableDataViewOptionsReset")]
        public void OnCableDataViewOptionsReset(object sender, EventArgs<CableViewOptionsSettings> e)
        {
            FireCableDataViewOptionsChanged(new CableViewOptionsSettings());
        }

        /// <summary>
        /// A reset of the standard graph brings back its automatic scale.
        /// </summary>
        [EventSubscription("OnStandardDataViewOptionsReset")]
        public void OnStandardDataViewOptionsReset(object sender, EventArgs<StandardViewOptionsSettings> e)
        {
            FireStandardDataViewOptionsChanged(new StandardViewOptionsSettings());
        }

        private void FireCableDataViewOptionsChanged(CableViewOptionsSettings settings)
        {
            WorkItem.EventTopics["OnCableDataViewOptionsChanged"].Fire(this, new EventArgs<CableViewOptionsSettings>(settings), WorkItem, PublicationScope.Global);
        }

        private void FireStandardDataViewOptionsChanged(StandardViewOptionsSettings settings)
        {
            WorkItem.EventTopics["OnStandardDataViewOptionsChanged"].Fire(this, new EventArgs<StandardViewOptionsSettings>(settings), WorkItem, PublicationScope.Global);
        }
    }
}
