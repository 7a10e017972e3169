using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Alritra.Logging;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.Configuration.Views;
using Jalvanor.SRM3006.Configuration.Views.AntennaGraphView;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Configuration
{
    /// <summary>
    /// Working controller of the configuration module: it puts the views of the module into its
    /// WorkItem, so their presenters hear the module's topics, shows the configuration library
    /// that the user settings name in the lists, and shows the views in its area.
    /// </summary>
    public class ModuleController : WorkItemController
    {
        private ItemListView _antennaListView;
        private CableListView _cableListView;
        private StandardListView _standardListView;
        private ItemListView _serviceTableListView;
        private ItemListView _measurementRoutineListView;
        private TransmitterListView _transmitterListView;

        private DevComponents.DotNetBar.ButtonItem _areaItem;
        private Control _area;
        private TabControl _categories;
        private Button _addButton;
        private Button _editButton;
        private Button _deleteButton;
        private Button _showButton;

        /// <summary>
        /// the Show topic of each category with a graph, by the type of its shown view
        /// </summary>
        private readonly Dictionary<Type, string> _showTopics = new Dictionary<Type, string>();

        public override void Run()
        {
            AddViews();
            ShowLibrary();
            AddArea();
        }

        /// <summary>
        /// Each view is kept under its class name, an item list under the name of its category's
        /// list. The options view comes before the antenna graph, so on a reset the options are
        /// back at their defaults before the graph redraws.
        /// </summary>
        private void AddViews()
        {
            Logger.WriteGeneral("Loading Configuration Module...");

            _antennaListView = AddItemListView("AntennaListView", "OnAntennaSelectionChanged");
            _cableListView = WorkItem.SmartParts.AddNew<CableListView>("CableListView");
            _standardListView = WorkItem.SmartParts.AddNew<StandardListView>("StandardListView");
            _serviceTableListView = AddItemListView("ServiceTableListView", "OnServiceSelectionChanged");
            _measurementRoutineListView = AddItemListView("MeasurementRoutineListView", "OnMeasurementRoutineSelectionChanged");
            _transmitterListView = WorkItem.SmartParts.AddNew<TransmitterListView>("TransmitterListView");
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

        private ItemListView AddItemListView(string name, string selectionChangedTopic)
        {
            ItemListView view = WorkItem.SmartParts.AddNew<ItemListView>(name);
            view.Presenter.Topic = selectionChangedTopic;
            return view;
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
            _antennaListView.FillItemListWithLongNames(libraryBase.Antennas);
            _cableListView.FillItemList(libraryBase.Cables);
            _standardListView.FillItemList(libraryBase.Standards);
            _serviceTableListView.FillItemListWithLongNames(libraryBase.ServiceTables);
            _measurementRoutineListView.FillItemListWithLongNames(libraryBase.MeasurementRoutines);
            _transmitterListView.FillItemListWithLongNames(libraryBase.TransmitterTables);
        }

        /// <summary>
        /// The area of the module, beside the Database area: its item in the main toolbar and its
        /// view in the LayoutWorkspace, with the buttons of the shown category on top, a tab per
        /// category with its list (and its view, where it has one), and below them the graphs,
        /// one in front, with the antenna options beside them. The external-device list is not
        /// shown: the library holds no external devices.
        /// </summary>
        private void AddArea()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Top;
            buttons.AutoSize = true;
            _addButton = AddButton(buttons, "ID_ButtonAdd", delegate { Fire("OnAddCategoryValue"); });
            _editButton = AddButton(buttons, "ID_ConfigurationEdit", delegate { Fire("OnEditCategoryValue"); });
            _deleteButton = AddButton(buttons, "ID_ButtonDelete", delegate { Fire("OnDeleteCategoryValue"); });
            _showButton = AddButton(buttons, "ID_ConfigurationShow", delegate { Fire(_showTopics[(Type)_categories.SelectedTab.Tag]); });

            _categories = new TabControl();
            _categories.Dock = DockStyle.Fill;
            AddCategory("ID_ConfigurationAntennas", _antennaListView, View("AntennaView"), "OnShowAntenna");
            AddCategory("ID_Cables", _cableListView, null, "OnShowCable");
            AddCategory("ID_Standards", _standardListView, null, "OnShowStandard");
            AddCategory("ID_ConfigurationServiceTables", _serviceTableListView, View("ServiceView"), null);
            AddCategory("ID_ConfigurationMeasurementRoutines", _measurementRoutineListView, View("MeasurementView"), null);
            AddCategory("ID_ConfigurationTransmitters", _transmitterListView, null, null);
            _categories.SelectedIndexChanged += delegate { ShowCategory(); };

            SplitContainer graphs = new SplitContainer();
            graphs.Dock = DockStyle.Fill;
            AddFilling(graphs.Panel1, View("AntennaGraphView"), View("CableGraphView"), View("StandardGraphView"));
            AddFilling(graphs.Panel2, View("AntennaDataViewOptionsView"));
            SplitContainer categoriesAndGraphs = new SplitContainer();
            categoriesAndGraphs.Dock = DockStyle.Fill;
            categoriesAndGraphs.Orientation = Orientation.Horizontal;
            categoriesAndGraphs.Panel1.Controls.Add(_categories);
            categoriesAndGraphs.Panel2.Controls.Add(graphs);

            _area = ShowViewInWorkspace<UserControl>("LayoutWorkspace");
            _area.Controls.Add(categoriesAndGraphs);
            _area.Controls.Add(buttons);
            ShowCategory();

            _areaItem = new DevComponents.DotNetBar.ButtonItem();
            _areaItem.Text = LanguagePicker.Instance.GetValueForID("ID_ConfigurationText");
            _areaItem.Click += _areaItem_Click;
            WorkItem.UIExtensionSites["MainToolbar"].Add(_areaItem);
        }

        private Control View(string name)
        {
            return WorkItem.SmartParts.Get<Control>(name);
        }

        private static Button AddButton(Control buttons, string textId, EventHandler click)
        {
            Button button = new Button();
            button.Text = LanguagePicker.Instance.GetValueForID(textId);
            button.Click += click;
            buttons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// A tab with the list of the category, left of its view; a category without a view shows
        /// its list alone.
        /// </summary>
        private void AddCategory(string textId, CategoryBaseListView list, Control view, string showTopic)
        {
            TabPage page = new TabPage(LanguagePicker.Instance.GetValueForID(textId));
            Control shownView = view ?? list;
            AddFilling(page, shownView);
            if (view != null)
            {
                list.Dock = DockStyle.Left;
                page.Controls.Add(list);
            }
            page.Tag = shownView.GetType();
            if (showTopic != null)
            {
                _showTopics.Add(shownView.GetType(), showTopic);
            }
            _categories.TabPages.Add(page);
        }

        private static void AddFilling(Control parent, params Control[] views)
        {
            foreach (Control view in views)
            {
                view.Dock = DockStyle.Fill;
                parent.Controls.Add(view);
            }
        }

        /// <summary>
        /// The shown category is published with the type of its view, whose presenter then
        /// enables the category buttons that apply.
        /// </summary>
        private void ShowCategory()
        {
            Type shownView = (Type)_categories.SelectedTab.Tag;
            _addButton.Enabled = _editButton.Enabled = _deleteButton.Enabled = false;
            _showButton.Enabled = _showTopics.ContainsKey(shownView);
            WorkItem.EventTopics["OnActiveCategoryChanged"].Fire(this, new EventArgs<Type>(shownView), WorkItem, PublicationScope.Global);
        }

        /// <summary>
        /// Choosing the area shows it, as the Database item does for its area.
        /// </summary>
        private void _areaItem_Click(object sender, EventArgs e)
        {
            WorkItem.EventTopics["DisableAllMenuButtons"].Fire(_areaItem, EventArgs.Empty, WorkItem, PublicationScope.Global);
            WorkItem.EventTopics["OnAreaSelectionChanged"].Fire(this, new EventArgs<string>("Configuration"), WorkItem, PublicationScope.Global);
            _area.BringToFront();
        }

        private void Fire(string topic)
        {
            WorkItem.EventTopics[topic].Fire(this, EventArgs.Empty, WorkItem, PublicationScope.Global);
        }

        [EventSubscription("EnableCategoryEdit")]
        public void OnEnableCategoryEdit(object sender, EventArgs<bool> e)
        {
            _addButton.Enabled = _editButton.Enabled = _deleteButton.Enabled = e.Data;
        }

        [EventSubscription("EnableCategoryAddButton")]
        public void OnEnableCategoryAddButton(object sender, EventArgs<bool> e)
        {
            _addButton.Enabled = e.Data;
        }

        [EventSubscription("EnableCategoryEditButton")]
        public void OnEnableCategoryEditButton(object sender, EventArgs<bool> e)
        {
            _editButton.Enabled = e.Data;
        }

        [EventSubscription("EnableCategoryDeleteButton")]
        public void OnEnableCategoryDeleteButton(object sender, EventArgs<bool> e)
        {
            _deleteButton.Enabled = e.Data;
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
