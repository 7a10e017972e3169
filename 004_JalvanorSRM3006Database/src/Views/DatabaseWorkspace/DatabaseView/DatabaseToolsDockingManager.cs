/*
 * Hosts the database view's docking layout as a CAB workspace. Each smart part shown with the
 * Document dock style gets its own new tab item in the _detailViews bar. _detailViewDictionary
 * maps each part to its tab, so tab selection, caption changes and resizes can be routed between
 * them. IWorkspace calls are forwarded to a WorkspaceComposer, which calls back into the
 * IComposableWorkspace On* methods. Visibility follows area-selection events, and dock layouts are
 * saved and loaded as files in a per-user "layouts" folder, seeded from an embedded resource when
 * the file is absent or a default load is requested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Windows.Forms.Docking;
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView {
    public partial class DatabaseToolsDockingManager : UserControl, IComposableWorkspace<Control, DevComponentsDockPanelWorkspaceSmartPartInfo>, IWorkspace {
        #region fields

        /// <summary>
        /// Maps each hosted smart part to the DockContainerItem that AddDetailView created for it.
        /// OnClose removes the entry. It is used to sync tab captions, to find the panel whose
        /// scroll size must change, and to map a selected tab back to its part.
        /// </summary>
        private Dictionary<Control, DockContainerItem> _detailViewDictionary = new Dictionary<Control, DockContainerItem>();
        private eDotNetBarStyle _barStyle;
        private bool _isVisible;
        private IProjectManagerService _projectManager;
        /// <summary>
        /// Every IWorkspace member below forwards to this composer, which in turn invokes this
        /// control's IComposableWorkspace callbacks.
        /// </summary>
        private WorkspaceComposer<Control, DevComponentsDockPanelWorkspaceSmartPartInfo> _composer;

        #endregion

        #region properties

        /// <summary>
        ///    The IProjectManagerService services used in this object. 
        /// </summary>
        [ServiceDependency]
        public IProjectManagerService ProjectManager {
            get { return _projectManager; }
            set { _projectManager = value; }
        }

        // ReSharper disable MemberCanBePrivate.Global
        [System.ComponentModel.Browsable(true)]
        public eDotNetBarStyle BarStyle {
            get { return _barStyle; }
            set { _barStyle = value; }
        }
        // ReSharper restore MemberCanBePrivate.Global

        #endregion

        public event EventHandler DeviceMemorySelected;

        #region eventHandling

        /// <summary>
        /// Finds the newly selected tab by reference among the registered items. A tab with no
        /// dictionary entry leaves the active smart part unchanged.
        /// </summary>
        private void _detailsView_DockTabChange(object sender, DockTabChangeEventArgs e) {
            foreach (KeyValuePair<Control, DockContainerItem> pair in _detailViewDictionary)
                if (ReferenceEquals(e.NewTab, pair.Value)) {
                    Activate(pair.Key);
                    break;
                }
        }

        /// <summary>
        ///    Called, when the language is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Contains the culture of the language</param>
        [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
        public void OnLanguageSettingsChanged(object sender, EventArgs<string> e) {
            LocalizeThis();
        }

        /// <summary>
        /// At design time the captions set by the designer stay. Otherwise only the two left-side
        /// tab captions are localized; detail tabs take their caption from the smart part's Text.
        /// </summary>
        private void LocalizeThis() {
            if (IDEHelper.DesignTime)
                return;
            _deviceMemoryContainerItem.Text = LanguagePicker.Instance.GetValueForID("ID_DeviceMemoryTitle");
            _GeneralInfoContainerItem.Text = LanguagePicker.Instance.GetValueForID("ID_GeneralInfoTitle");
        }

        #endregion

        /// <summary>
        /// After the designer builds the controls, this sets the captions, lets both left bars show
        /// when auto-hidden, and gives them a 400x600 floating size at (1,1). It also wires
        /// DockTabChange so that picking a detail tab activates its smart part.
        /// </summary>
        public DatabaseToolsDockingManager() {
            _composer =
                new WorkspaceComposer<Control, DevComponentsDockPanelWorkspaceSmartPartInfo>(this);
            InitializeComponent();
            LocalizeThis();
            _generalInfoBar.AutoHideVisible = true;
            _deviceMemoryBar.AutoHideVisible = true;

            _deviceMemoryContainerItem.DefaultFloatingSize = new Size(400, 600);
            _GeneralInfoContainerItem.DefaultFloatingSize = new Size(400, 600);
            _generalInfoBar.InitalFloatLocation = new Point(1, 1);
            _deviceMemoryBar.InitalFloatLocation = new Point(1, 1);
            _detailViews.DockTabChange += new DotNetBarManager.DockTabChangeEventHandler(_detailsView_DockTabChange);
        }

        /// <summary>
        /// Raised when focus enters the device memory bar, with this control as sender.
        /// </summary>
        private void _deviceMemoryBar_Enter(object sender, EventArgs e) {
            if (DeviceMemorySelected != null)
                DeviceMemorySelected(this, new EventArgs());
        }

        /// <summary>
        ///    Called, when the are selection is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Contains the current selected area</param>
        [EventSubscription("OnAreaSelectionChanged", ThreadOption.UserInterface)]
        public void OnAreaSelectionChanged(object sender, EventArgs<string> e) {
            // The comparison is exact and case-sensitive; any area name other than "Database"
            // hides the view.
            if (e.Data.Equals("Database"))
                SetVisibility(true);
            else
                SetVisibility(false);
        }

        /// <summary>
        /// If the view shall be shown or not
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisibility(bool visible) {
            // The host container is toggled too, so the whole view appears or disappears with the
            // dock sites.
            if (Parent != null)
                Parent.Visible = visible;
            _isVisible = visible;
            // A bar is switched directly only when it is docked to no side, not auto-hidden, and
            // holds at least one item. Docked bars follow their dock site's Show or Hide below.
            if (_generalInfoBar.DockSide == eDockSide.None && !_generalInfoBar.AutoHide &&
                _generalInfoBar.Items.Count != 0)
                _generalInfoBar.Visible = visible;
            if (_deviceMemoryBar.DockSide == eDockSide.None && !_deviceMemoryBar.AutoHide &&
                _deviceMemoryBar.Items.Count != 0)
                _deviceMemoryBar.Visible = visible;
            if (_detailViews.DockSide == eDockSide.None && !_detailViews.AutoHide && _detailViews.Items.Count != 0)
                _detailViews.Visible = visible;

            if (visible) {
                // Layout is suspended while the five dock sites are shown, so they are laid out
                // together on resume.
                SuspendLayout();
                RegistersWorkspace.SuspendLayout();

                // FillDockSite must be made visible so that these view are shown as document views.
                _databaseManager.FillDockSite.Show();
                _databaseManager.RightDockSite.Show();
                _databaseManager.LeftDockSite.Show();
                _databaseManager.TopDockSite.Show();
                _databaseManager.BottomDockSite.Show();
                RegistersWorkspace.ResumeLayout();
                ResumeLayout();
            } else {
                _databaseManager.FillDockSite.Hide();
                _databaseManager.RightDockSite.Hide();
                _databaseManager.LeftDockSite.Hide();
                _databaseManager.TopDockSite.Hide();
                _databaseManager.BottomDockSite.Hide();
            }
        }

        /// <summary>
        ///    Called, when the area selection is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Contains the current selected area</param>
        [EventSubscription("OnAreaSelectionChanged", ThreadOption.UserInterface)]
        public void OnAreaSelectionChangeded(object sender, EventArgs<string> e) {
            SetVisibility(e.Data.Equals("Database"));
        }

        /// <summary>
        ///    Called, before first menu item is clicked. Initially no view shall be visible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("OnInitialSelect", ThreadOption.UserInterface)]
        public void OnInitialSelect(object sender, EventArgs e) {
            SetVisibility(false);
        }

        #region IComposableWorkspace Member

        public DevComponentsDockPanelWorkspaceSmartPartInfo ConvertFrom(ISmartPartInfo source) {
            return null;
        }

        /// <summary>
        /// The composer calls this when a part becomes active, so its panel's scroll minimum
        /// matches the part's current needs.
        /// </summary>
        public void OnActivate(Control smartPart) {
            SetAutoScrollMinSize(smartPart);
        }

        public void OnApplySmartPartInfo(Control smartPart, DevComponentsDockPanelWorkspaceSmartPartInfo smartPartInfo) { }

        /// <summary>
        /// The tab is found by the name "&lt;Name&gt;ContainerItem", the same key AddDetailView
        /// assigns. The dictionary entry is removed even when no such tab exists.
        /// </summary>
        public void OnClose(Control smartPart) {
            if (_detailViews.Items.Contains(smartPart.Name + "ContainerItem"))
                _detailViews.Items.Remove(smartPart.Name + "ContainerItem");
            _detailViewDictionary.Remove(smartPart);
        }

        /// <summary>
        /// Hiding only makes the tab item invisible. The part stays registered, and Show(object)
        /// makes the tab visible again.
        /// </summary>
        public void OnHide(Control smartPart) {
            if (_detailViews != null && _detailViews.Items != null && _detailViews.Items.Contains(smartPart.Name + "ContainerItem"))
                _detailViews.Items[smartPart.Name + "ContainerItem"].Visible = false;
        }

        /// <summary>
        /// Only the Document dock style creates a tab here; for any other style this method adds
        /// nothing.
        /// </summary>
        public void OnShow(Control smartPart, DevComponentsDockPanelWorkspaceSmartPartInfo smartPartInfo) {
            if (smartPartInfo.DockStyle == DevComponentDockPanelWorkspaceDockStyle.Document)
                AddDetailView(smartPart);
        }

        #endregion
        /// <summary>
        /// A smart part that is not a Control is ignored, and SmartPartActivated is not raised for
        /// it.
        /// </summary>
        public void RaiseSmartPartActivated(WorkspaceEventArgs e) {
            Control smartPart = e.SmartPart as Control;
            if (smartPart == null) return;
            SetAutoScrollMinSize(smartPart);

            if (SmartPartActivated != null)
                SmartPartActivated(this, e);
        }
    
        public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e) {
            // Not used
        }

        /// <summary>
        /// There are three guards: the part must be registered, its tab must host a
        /// PanelDockContainer, and the part must implement IScrollbarMinSizeInfo; otherwise nothing
        /// changes. For example, if a part reports 800x600 and its panel is only 474 wide,
        /// ScrollableControl shows a horizontal scrollbar.
        /// </summary>
        private void SetAutoScrollMinSize(Control control) {
            if (!_detailViewDictionary.ContainsKey(control))
                return;
            DockContainerItem item = _detailViewDictionary[control];
            if (!(item.Control is PanelDockContainer panelDockContainer))
                return;
            if (!(control is IScrollbarMinSizeInfo minSizeInfo))
                return;

            panelDockContainer.AutoScrollMinSize = minSizeInfo.GetMinScrollSize();
        }

        /// <summary>
        /// The item name "&lt;smartPart.Name&gt;ContainerItem" is the key that OnClose, OnHide and
        /// Show use, so a part named "Registers" is found as "RegistersContainerItem". The panel
        /// name is built from Text, not Name. Adding the same part twice makes Dictionary.Add
        /// throw.
        /// </summary>
        public void AddDetailView(Control smartPart) {
            DockContainerItem dockContainer = new DockContainerItem(smartPart.Name + "ContainerItem");
            PanelDockContainer panelDocContainer = new PanelDockContainer();
            _detailViews.Items.AddRange(new BaseItem[] {dockContainer});
            panelDocContainer.Name = smartPart.Text + "PanelDockContainer";
            dockContainer.Control = panelDocContainer;
            dockContainer.Name = smartPart.Name + "ContainerItem";
            dockContainer.Text = smartPart.Text;
            panelDocContainer.Controls.Add(smartPart);
            // TextChanged keeps the tab caption in step with the part, and SizeChanged recomputes
            // the scroll minimum.
            smartPart.TextChanged += smartPart_TextChanged;
            smartPart.SizeChanged += smartPart_SizeChanged;
            _detailViewDictionary.Add(smartPart, dockContainer);
            smartPart.Dock = DockStyle.Fill;
            SetAutoScrollMinSize(smartPart);
        }

        /// <summary>
        /// The first resize of any hosted part while nothing is active makes that part active.
        /// After that, only the active part's panel is updated.
        /// </summary>
        private void smartPart_SizeChanged(object sender, EventArgs e) {
            if (!(sender is Control control)) return;
            if (ActiveSmartPart == null) Activate(control);
            if (ReferenceEquals(control, ActiveSmartPart))
                SetAutoScrollMinSize(control);
        }

        /// <summary>
        /// Only AddDetailView subscribes this handler, so the sender is a Control whose tab is
        /// looked up in the dictionary.
        /// </summary>
        private void smartPart_TextChanged(object sender, EventArgs e) {
            Control smartPart = (Control) sender;
            _detailViewDictionary[smartPart].Text = smartPart.Text;
        }

        /// <summary>
        /// The filename is relative to the per-user layouts folder returned by CheckLayoutFolder.
        /// </summary>
        public void SaveLayout(string filename) {
            string layoutPath = CheckLayoutFolder();
            _databaseManager.SaveLayout(Path.Combine(layoutPath, filename));
        }

        /// <summary>
        /// Places a "layouts" folder beside the per-user roaming-and-local exe configuration file
        /// and creates it if absent. Saving and loading both resolve paths through this method, so
        /// they use the same folder.
        /// </summary>
        private string CheckLayoutFolder() {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            string userPath = Path.GetDirectoryName(config.FilePath);
            DirectoryInfo layoutPath = new DirectoryInfo(Path.Combine(userPath, "layouts"));
            if (!layoutPath.Exists)
                layoutPath.Create();
            return layoutPath.FullName;
        }

        /// <summary>
        /// Forces the embedded default to overwrite any layout the user has saved under this name.
        /// </summary>
        public void LoadDefaultLayout(string filename) {
            LoadLayout(filename, true);
        }

        /// <summary>
        /// The control and its three workspaces are suspended during the load and resumed in
        /// reverse order afterwards.
        /// </summary>
        private void LoadLayout(string filename, bool loadDefault) {
            SuspendLayout();
            RegistersWorkspace.SuspendLayout();
            DeviceMemoryWorkspace.SuspendLayout();
            GeneralInfoMainWorkspace.SuspendLayout();
            string layoutPath = CheckLayoutFolder();
            FileInfo fileInfo = new FileInfo(Path.Combine(layoutPath, filename));
            // A forced default load overwrites the user's saved file with the embedded default.
            // For filename "db.xml" the resource looked up is
            // "Jalvanor.SRM3006.Database.db.xml.default".
            if (!fileInfo.Exists || loadDefault)
                CreateDefaultIfNecessarry(filename, fileInfo);
            // The path is resolved through the same folder that SaveLayout writes to.
            _databaseManager.LoadLayout(Path.Combine(layoutPath, filename));
            _databaseManager.LoadLayout(Path.Combine(layoutPath, filename));
            GeneralInfoMainWorkspace.ResumeLayout();
            DeviceMemoryWorkspace.ResumeLayout();
            RegistersWorkspace.ResumeLayout();
            ResumeLayout();
        }

        public void LoadLayout(string filename) {
            LoadLayout(filename, false);
        }

        /// <summary>
        /// If no resource matches, content stays empty. In either case the file is created or
        /// overwritten with content.
        /// </summary>
        private void CreateDefaultIfNecessarry(string filename, FileInfo fileInfo) {
            string content = string.Empty;
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (Stream manifestResourceStream =
                    assembly.GetManifestResourceStream("Jalvanor.SRM3006.Database." + filename + ".default"))
                if (manifestResourceStream != null)
                    using (StreamReader reader = new StreamReader(manifestResourceStream))
                        content = reader.ReadToEnd();
            using (StreamWriter writer = new StreamWriter(fileInfo.FullName)) writer.Write(content);
        }

        #region IWorkspace implemenation

        /// <summary>
        /// These IWorkspace members delegate to the composer, which in turn invokes OnActivate,
        /// OnShow, OnHide and OnClose on this control.
        /// </summary>
        public void Activate(object smartPart) {
            _composer.Activate(smartPart);
        }

        public object ActiveSmartPart {
            get { return _composer.ActiveSmartPart; }
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo) {
            _composer.ApplySmartPartInfo(smartPart, smartPartInfo);
        }

        public void Close(object smartPart) {
            _composer.Close(smartPart);
        }

        public void Hide(object smartPart) {
            _composer.Hide(smartPart);
        }

        /// <summary>
        /// Before delegating, this makes visible any tab that OnHide hid for this part, so Show
        /// undoes Hide. The two-argument overload below does not do this.
        /// </summary>
        public void Show(object smartPart) {
            if (smartPart is Control control && _detailViews.Items.Contains(control.Name + "ContainerItem"))
                _detailViews.Items[control.Name + "ContainerItem"].Visible = true;
            _composer.Show(smartPart);
        }

        public void Show(object smartPart, ISmartPartInfo smartPartInfo) {
            _composer.Show(smartPart, smartPartInfo);
        }

        public event EventHandler<WorkspaceEventArgs> SmartPartActivated;
        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        private void InvokeSmartPartClosing(WorkspaceCancelEventArgs e) {
            EventHandler<WorkspaceCancelEventArgs> handler = SmartPartClosing;
            if (handler != null) handler(this, e);
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<object> SmartParts {
            get { return _composer.SmartParts; }
        }

        #endregion
    }
}
