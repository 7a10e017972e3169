/*
 * Hosts a docking layout in which three left panels, three right panels and a tabbed centre area
 * each hold a workspace, and lets detail views be added to that centre area as tabs. Workspace
 * calls such as Activate, Show, Hide and Close go to a WorkspaceComposer, which calls back into
 * the On* members here; OnShow with the Document dock style turns a control into a new tab. A
 * dictionary from each detail control to its tab item is shared by the tab-change handler, the
 * scroll-size logic and OnClose, and tab items are also looked up by the name "control Name +
 * ContainerItem". Layouts are saved to and loaded from a per-user "layouts" folder, seeded from an
 * embedded default resource. Area and language broker events show or hide all dock sites and
 * retitle the panel tabs.
 */
#region Used Directives

#region Standard Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

#endregion

#region Framework Directives

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Windows.Forms.Docking;
using Microsoft.Practices.CompositeUI.WinForms;

#endregion

#endregion

namespace Jalvanor.SRM3006.Database.Views.DatabaseWorkspace.DatabaseView
{
   public partial class DatabaseTSDockingManager : UserControl, IComposableWorkspace<Control, DevComponentsDockPanelWorkspaceSmartPartInfo>
  {

    #region Private attributes

    /// <summary>
    /// Maps each control added by AddDetailView to the tab item that holds it; entries are removed
    /// only by OnClose.
    /// </summary>
    private Dictionary<Control, DockContainerItem> _detailViewDictionary = new Dictionary<Control, DockContainerItem>();
    private eDotNetBarStyle _barStyle;
    private bool _isVisible;
    /// <summary>
    /// Filled by the ServiceDependency attribute on ProjectManager and not otherwise read here.
    /// </summary>
    private IProjectManagerService _projectManager;
    /// <summary>
    /// Keeps the active smart part and the smart part list, and drives the On* callbacks of this
    /// class.
    /// </summary>
    private readonly WorkspaceComposer<Control, DevComponentsDockPanelWorkspaceSmartPartInfo> composer;

    #endregion
    /// <summary>
    /// The composer is created before InitializeComponent, so it exists before any designer-made
    /// control can raise an event.
    /// </summary>
    public DatabaseTSDockingManager()
    {
      composer = new WorkspaceComposer<Control, DevComponentsDockPanelWorkspaceSmartPartInfo>(this);


      InitializeComponent();
      // Runs after InitializeComponent so the translated titles replace the designer's fixed tab
      // texts.
      LocalizeThis();

      _generalInfoBar.AutoHideVisible = true;
      _deviceMemoryBar.AutoHideVisible = true;
      _databaseBar.AutoHideVisible = true;
      _dataViewOptions.AutoHideVisible = true;
      _dataEvaluation.AutoHideVisible = true;
      _dataInfo.AutoHideVisible = true;

      // Every panel floats at 400 x 600 when first undocked.
      this._deviceMemoryContainerItem.DefaultFloatingSize = new System.Drawing.Size(400, 600);
      this._databaseDockContainerItem.DefaultFloatingSize = new System.Drawing.Size(400, 600);
      this._GeneralInfoContainerItem.DefaultFloatingSize = new System.Drawing.Size(400, 600);
      this._dataViewOptionsDockContainerItem.DefaultFloatingSize = new System.Drawing.Size(400, 600);
      this._dataEvaluationDockContainerItem.DefaultFloatingSize = new System.Drawing.Size(400, 600);
      this._dataInfoDockContainerItem.DefaultFloatingSize = new System.Drawing.Size(400, 600);

      this._generalInfoBar.InitalFloatLocation = new System.Drawing.Point(1, 1);
      this._deviceMemoryBar.InitalFloatLocation = new System.Drawing.Point(1, 1);
      this._databaseBar.InitalFloatLocation = new System.Drawing.Point(1, 1);
      this._dataViewOptions.InitalFloatLocation = new System.Drawing.Point(1, 1);
      this._dataEvaluation.InitalFloatLocation = new System.Drawing.Point(1, 1);
      this._dataInfo.InitalFloatLocation = new System.Drawing.Point(1, 1);

      // Keeps the composer's active smart part in line with the tab the user picks in the centre
      // area.
      _detailViews.DockTabChange += _detailsView_DockTabChange;
    }


    #region Public Attributes

    /// <summary>
    /// Project manager attribute
    /// </summary>
    [ServiceDependency]
    public IProjectManagerService ProjectManager { get { return _projectManager; } set { _projectManager = value; } }

    /// <summary>
    /// Set / get the style of the dock manager.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public eDotNetBarStyle BarStyle { get { return _barStyle; } set { _barStyle = value; } }

    #endregion

    /// <summary>
    /// Finds the control whose tab item is the newly selected tab and activates it through the
    /// composer; a tab that AddDetailView did not create matches no entry and is ignored.
    /// </summary>
    void _detailsView_DockTabChange(object sender, DockTabChangeEventArgs e)
    {
      foreach (KeyValuePair<Control, DockContainerItem> dockContainerItem in _detailViewDictionary)
      {
        if (e.NewTab == dockContainerItem.Value)
        {
          Activate(dockContainerItem.Key);
          break;
        }
      }
    }

    #region Public Methods

    /// <summary>
    /// Reruns the title lookup on the UI thread when the language changes.
    /// </summary>
    [EventSubscription("OnLanguageChanged", ThreadOption.UserInterface)]
    public void OnLanguageSettingsChanged(object sender, EventArgs<string> e)
    {
      // Any exception from the lookup is swallowed; titles set before the failure keep their new
      // values and the rest keep their old ones.
      try
      {
        LocalizeThis();
      }
      catch (Exception)
      {
      }
    }


    private void LocalizeThis()
    {
      // At design time the designer's fixed texts are left in place.
      if (IDEHelper.DesignTime)
      {
        return;
      }
      _deviceMemoryContainerItem.Text = LanguagePicker.Instance.GetValueForID("ID_DeviceMemoryTitle");
      _databaseDockContainerItem.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseTitle");
      _dataViewOptionsDockContainerItem.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseDataViewOptionsTitle");
      _GeneralInfoContainerItem.Text = LanguagePicker.Instance.GetValueForID("ID_GeneralInfoTitle");
      _dataInfoDockContainerItem.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseDataInfoTitle");
      _dataEvaluationDockContainerItem.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseDataEvaluationTitle");
    }

    /// <summary>
    /// Add a detail view to the workspace.s
    /// </summary>
    /// <param name="smartPart">Control to add.</param>
    public void AddDetailView(Control smartPart)
    {
      // The item name built here is the key that OnClose, OnHide and Show later use to find the
      // tab, so the control's Name has to be unique among detail views.
      var dockContainerItem = new DockContainerItem(smartPart.Name + "ContainerItem");
      var panelDockContainer = new PanelDockContainer();
      _detailViews.Items.AddRange( new BaseItem[] { dockContainerItem });
      // The panel is named from the control's Text, not its Name.
      panelDockContainer.Name = smartPart.Text + "PanelDockContainer";
      dockContainerItem.Control = panelDockContainer;
      dockContainerItem.Name = smartPart.Name + "ContainerItem";
      dockContainerItem.Text = smartPart.Text;
      panelDockContainer.Controls.Add(smartPart);


      // TextChanged keeps the tab title in step with the control; SizeChanged keeps the panel's
      // scroll minimum up to date.
      smartPart.TextChanged += smartPart_TextChanged;
      smartPart.SizeChanged += smartPart_SizeChanged;
    
      // Dictionary.Add throws ArgumentException if the same control is added twice.
      _detailViewDictionary.Add(smartPart, dockContainerItem);
      smartPart.Dock = DockStyle.Fill;

      // Sets the panel's scroll minimum at once so scrollbars are right before any resize.
      SetAutoScrollMinSize(smartPart);
    }

    /// <summary>
    /// When nothing is active yet, the resized control is activated; the scroll minimum is then
    /// refreshed only for the active control.
    /// </summary>
    private void smartPart_SizeChanged(object sender, EventArgs e)
    {
      var control = sender as Control;
      if (control == null)
      {
        return;
      }

      if(ActiveSmartPart == null)
      {
        Activate(control);
      }

      if (control == ActiveSmartPart)
      {
        SetAutoScrollMinSize(control);
      }
    }

    /// <summary>
    /// Copies the control's new Text onto its tab item, so the tab caption follows renames.
    /// </summary>
    private void smartPart_TextChanged(object sender, EventArgs e)
    {
      var smartPart = (Control)sender;
      _detailViewDictionary[smartPart].Text = smartPart.Text;

    }

    /// <summary>
    /// Shows or hides the Data View Options panel item.
    /// </summary>
    public void SetDataViewOptionsVisible(bool visible)
    {
      BarUtilities.SetDockContainerVisible(_dataViewOptionsDockContainerItem, visible);
    }

    /// <summary>
    /// Acts on the General Info item, not on a graph item.
    /// </summary>
    public void SetGraphVisible(bool visible)
    {
      BarUtilities.SetDockContainerVisible(_GeneralInfoContainerItem, visible);
    }

    /// <summary>
    /// With exactly two controls in the right dock site the whole site is toggled; otherwise the
    /// Data View Options and General Info items are toggled one by one.
    /// </summary>
    public void SetGraphAndDataViewOptionsVisible(bool visible)
    {
      if (_rightDockSite.Controls.Count == 2)
      {
        _rightDockSite.Visible = visible;
      }
      else
      {
        SetDataViewOptionsVisible(visible);
        SetGraphVisible(visible);
      }
    }

    /// <summary>
    /// Writes the current dock layout under the given name into the per-user layouts folder, where
    /// LoadLayout looks for it.
    /// </summary>
    public void SaveLayout(string filename)
    {

      var layoutFolderPath = CheckLayoutFolder();
      _databaseManager.SaveLayout(Path.Combine(layoutFolderPath, filename));


    }
    /// <summary>
    /// Uses the folder of the per-user roaming-and-local configuration file and creates its
    /// "layouts" subfolder if missing, then returns that folder's full path.
    /// </summary>
    private string CheckLayoutFolder()
    {
      var configFile = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
      var databaseDataFolder = Path.GetDirectoryName(configFile.FilePath);

      var dirInfo = new DirectoryInfo(Path.Combine(databaseDataFolder, "layouts"));
      if (!dirInfo.Exists)
      {
        dirInfo.Create();
      }

      return dirInfo.FullName;
    }
    /// <summary>
    /// Always overwrites the user's saved file with the embedded default before loading it.
    /// </summary>
    public void LoadDefaultLayout(string filename)
    {
      LoadLayout(filename, true);
    }

    /// <summary>
    /// Layout is suspended on this control and all seven workspaces during the load, then resumed
    /// in reverse order, so they lay out once at the end instead of after each change.
    /// </summary>
    private void LoadLayout(string filename, bool loadDefault)
    {

      this.SuspendLayout();
      RegistersWorkspace.SuspendLayout();
      DeviceMemoryWorkspace.SuspendLayout();
      DatabaseWorkspace.SuspendLayout();
      GeneralInfoMainWorkspace.SuspendLayout();
      DataEvaluationMainWorkspace.SuspendLayout();
      DataInfoMainWorkspace.SuspendLayout();
      DataViewOptionsMainWorkspace.SuspendLayout();
      var layoutFolderPath = CheckLayoutFolder();
      var layoutFileInfo = new FileInfo(Path.Combine(layoutFolderPath, filename));

      // A missing file, or a request for the default, first writes the embedded default to disk,
      // so the load below always reads a file that exists.
      if (!layoutFileInfo.Exists || loadDefault)
      {
        CreateDefaultIfNecessarry(filename, layoutFileInfo);
      }

        _databaseManager.LoadLayout(Path.Combine(layoutFolderPath, filename));
        _databaseManager.LoadLayout(Path.Combine(layoutFolderPath, filename));
      

      DataViewOptionsMainWorkspace.ResumeLayout();
      DataInfoMainWorkspace.ResumeLayout();
      DataEvaluationMainWorkspace.ResumeLayout();
      GeneralInfoMainWorkspace.ResumeLayout();
      DatabaseWorkspace.ResumeLayout();
      DeviceMemoryWorkspace.ResumeLayout();
      RegistersWorkspace.ResumeLayout();

      this.ResumeLayout();
    }

    public void LoadLayout(string filename)
    {
      LoadLayout(filename, false);
    }

    /// <summary>
    /// Looks up the resource "Jalvanor.SRM3006.Database." + filename + ".default"; for
    /// "Main.layout" that is "Jalvanor.SRM3006.Database.Main.layout.default".
    /// </summary>
    private void CreateDefaultIfNecessarry(string filename, FileInfo fileInfo)
    {
      string defaultLayout = string.Empty;
      Assembly assem = Assembly.GetExecutingAssembly();
      using(
        var stream =
          assem.GetManifestResourceStream(
            "Jalvanor.SRM3006.Database." + filename + ".default")
      )
      {
          
        // If no resource has that name, the text stays empty and an empty file is written.
        if (stream != null)
        {
          using (var reader = new StreamReader(stream))
          {
            defaultLayout = reader.ReadToEnd();
          }
        }
      }

      // StreamWriter creates the file or replaces an existing one.
      using (var writer = new StreamWriter(fileInfo.FullName))
      {
        writer.Write(defaultLayout);
      }


    }

    #endregion


    public event EventHandler DatabaseSelected;
    public event EventHandler DeviceMemorySelected;



    /// <summary>
    /// Fires when focus enters the Device Memory panel; the sender passed on is this control, not
    /// the bar.
    /// </summary>
    void _deviceMemoryBar_Enter(object sender, EventArgs e)
    {
      if (DeviceMemorySelected != null)
      {
        DeviceMemorySelected(this, new EventArgs());
      }
    }

    /// <summary>
    /// Same as above for the Database panel and DatabaseSelected.
    /// </summary>
    void _DatabaseBar_Enter(object sender, EventArgs e)
    {
      if (DatabaseSelected != null)
      {
        DatabaseSelected(this, new EventArgs());
      }
    }


    #region Workspace methoden

    #region EventSubsriber

    /// <summary>
    /// Wenn nach dem Import der area gewechselt wird und man hierfür Database eingestellt
    /// hatte, dann ist der Anzeigebereich (workspace) vom oberen Bereichen (Messung, Datenbasis, Datenauswertung) verschwunden.
    /// Erst wenn er in diese Bereiche hinein wechselt, sind die Optionen usw. wieder sichtbar. Daher wird hier
    /// die folgde Methode schonmal beim Aktivieren des Database-Bereichs ausgeführt.
    /// </summary>
    [EventSubscription("OnAreaSelectionChanged", ThreadOption.UserInterface)]
    public void OnAreaSelectionChanged(object sender, EventArgs<string> e)
    {
      // Only the exact, case-sensitive string "Database" shows the docking area; every other area
      // name hides it.
      if (e.Data.Equals("Database"))
      {
        SetVisibility(true);
      }
      else
      {
        SetVisibility(false);
      }
    }

    /// <summary>
    /// Hides or shows the parent, the floating panels and all five dock sites together.
    /// </summary>
    public void SetVisibility(bool visible)
    {

      if (Parent != null)
      {
        Parent.Visible = visible;
      }

      _isVisible = visible;

      // Only panels that float, are not auto-hidden and hold items are toggled directly; docked
      // panels follow their dock site, which is toggled below.
      if (this._generalInfoBar.DockSide == DevComponents.DotNetBar.eDockSide.None &&
            this._generalInfoBar.AutoHide == false && this._generalInfoBar.Items.Count > 0)
      {
        _generalInfoBar.Visible = visible;
      }

      if (this._dataViewOptions.DockSide == DevComponents.DotNetBar.eDockSide.None &&
          this._dataViewOptions.AutoHide == false && this._dataViewOptions.Items.Count > 0)
      {
        _dataViewOptions.Visible = visible;
      }
      
      if (this._deviceMemoryBar.DockSide == DevComponents.DotNetBar.eDockSide.None &&
          this._deviceMemoryBar.AutoHide == false && this._deviceMemoryBar.Items.Count > 0)
      {
        _deviceMemoryBar.Visible = visible;
      }
      
      if (this._databaseBar.DockSide == DevComponents.DotNetBar.eDockSide.None &&
          this._databaseBar.AutoHide == false && this._databaseBar.Items.Count > 0)
      {
        _databaseBar.Visible = visible;
      }

      if (this._detailViews.DockSide == DevComponents.DotNetBar.eDockSide.None &&
          this._detailViews.AutoHide == false && this._detailViews.Items.Count > 0)
      {
        _detailViews.Visible = visible;
      }

      if (this._dataViewOptions.DockSide == DevComponents.DotNetBar.eDockSide.None &&
          this._dataViewOptions.AutoHide == false && this._dataViewOptions.Items.Count > 0)
      {
        _dataViewOptions.Visible = visible;
      }
      if (this._dataEvaluation.DockSide == DevComponents.DotNetBar.eDockSide.None &&
          this._dataEvaluation.AutoHide == false && this._dataEvaluation.Items.Count > 0)
      {
        _dataEvaluation.Visible = visible;
      }
      if (this._dataInfo.DockSide == DevComponents.DotNetBar.eDockSide.None &&
          this._dataInfo.AutoHide == false && this._dataInfo.Items.Count > 0)
      {
        _dataInfo.Visible = visible;
      }



      // Showing is done with layout suspended so the five dock sites lay out once; hiding needs no
      // relayout.
      if (visible)
      {

        this.SuspendLayout();
        RegistersWorkspace.SuspendLayout();
        
        _databaseManager.FillDockSite.Show();
        _databaseManager.RightDockSite.Show();
        _databaseManager.LeftDockSite.Show();
        _databaseManager.TopDockSite.Show();
        _databaseManager.BottomDockSite.Show();
        
        RegistersWorkspace.ResumeLayout();
        this.ResumeLayout();
      }
      else
      {
        _databaseManager.FillDockSite.Hide();
        _databaseManager.RightDockSite.Hide();
        _databaseManager.LeftDockSite.Hide();
        _databaseManager.TopDockSite.Hide();
        _databaseManager.BottomDockSite.Hide();
      }
    }

    /// <summary>
    /// Everything starts hidden until an area selection turns the Database area on.
    /// </summary>
    [EventSubscription("OnInitialSelect", ThreadOption.UserInterface)]
    public void OnInitialSelect(object sender, EventArgs e)
    {
      SetVisibility(false);
    }
    #endregion

    #region IComposableWorkspace<DevComponentsDockPanelWorkspaceSmartPartInfo> Members

    public DevComponentsDockPanelWorkspaceSmartPartInfo ConvertFrom(ISmartPartInfo source)
    {
      return null;
    }

    /// <summary>
    /// Refreshes the scroll minimum whenever the composer activates a smart part.
    /// </summary>
    public void OnActivate(Control smartPart)
    {
      SetAutoScrollMinSize(smartPart);
    }

    public void OnApplySmartPartInfo(Control smartPart, DevComponentsDockPanelWorkspaceSmartPartInfo smartPartInfo)
    {

    }

    /// <summary>
    /// Removes the tab found by its item name and forgets the control, so later scroll-size calls
    /// for it return early.
    /// </summary>
    public void OnClose(Control smartPart)
    {
      if (_detailViews.Items.Contains(smartPart.Name + "ContainerItem"))
      {
        _detailViews.Items.Remove(smartPart.Name + "ContainerItem");
      }

      _detailViewDictionary.Remove(smartPart);
    }

    /// <summary>
    /// Hides the tab but keeps the item and dictionary entry, so Show can reveal it again.
    /// </summary>
    public void OnHide(Control smartPart)
    {
      if (_detailViews != null)
      {
        if (_detailViews.Items != null && _detailViews.Items.Contains(smartPart.Name + "ContainerItem"))
        {
          _detailViews.Items[smartPart.Name + "ContainerItem"].Visible = false;
        }
      }
    }

    /// <summary>
    /// Only smart parts shown with the Document dock style become tabs; other dock styles add
    /// nothing here.
    /// </summary>
    public void OnShow(Control smartPart, DevComponentsDockPanelWorkspaceSmartPartInfo smartPartInfo)
    {
      if(smartPartInfo.DockStyle == DevComponentDockPanelWorkspaceDockStyle.Document)
      {
        AddDetailView(smartPart);
      }
    }


    /// <summary>
    /// Anything that is not a Control is ignored and SmartPartActivated is not raised for it.
    /// </summary>
    public void RaiseSmartPartActivated(WorkspaceEventArgs e)
    {
      var smartPart = e.SmartPart as Control;
      if (smartPart == null)
      {
        return;
      }

      SetAutoScrollMinSize(smartPart);

      if (SmartPartActivated != null)
      {
        SmartPartActivated(this, e);
      }
    }

    public void RaiseSmartPartClosing(WorkspaceCancelEventArgs e)
    {

    }

    /// <summary>
    /// Gives the control's panel an AutoScrollMinSize, so the panel shows scrollbars once it is
    /// smaller than that size.
    /// </summary>
    private void SetAutoScrollMinSize(Control control)
    {
      // Controls that AddDetailView never added have no panel here.
      if (!_detailViewDictionary.ContainsKey(control))
      {
        return;
      }
      var dockContainerItem = _detailViewDictionary[control];

      var panelDockContainer = dockContainerItem.Control as PanelDockContainer;
      if (panelDockContainer == null)
      {
        return;
      }

      // Only controls implementing IScrollbarMinSizeInfo provide a minimum size; others leave the
      // panel as it is.
      var scrollBarSizeInfo = control as IScrollbarMinSizeInfo;
      if (scrollBarSizeInfo == null)
      {
        return;
      }

      panelDockContainer.AutoScrollMinSize = scrollBarSizeInfo.GetMinScrollSize();
    }

    #endregion

    #region Workspace<Control, DevComponentsDockPanelWorkspaceSmartPartInfo> Members

    /// <summary>
    /// Activation goes through the composer, which then calls OnActivate and
    /// RaiseSmartPartActivated.
    /// </summary>
    public void Activate(object smartPart)
    {
      composer.Activate(smartPart);
    }

    public object ActiveSmartPart
    {
      get { return composer.ActiveSmartPart; }
    }

    public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
    {
      composer.ApplySmartPartInfo(smartPart, smartPartInfo);
    }

    public void Close(object smartPart)
    {
      composer.Close(smartPart);
    }

    public void Hide(object smartPart)
    {
      composer.Hide(smartPart);
    }

    /// <summary>
    /// A tab hidden by OnHide is made visible again before the composer shows the smart part.
    /// </summary>
    public void Show(object smartPart)
    {
      var control = smartPart as Control;
      if (control != null && _detailViews.Items.Contains(control.Name + "ContainerItem")) {
        // Make the content visible
        _detailViews.Items[control.Name + "ContainerItem"].Visible = true;
      }
      composer.Show(smartPart);
    }

    /// <summary>
    /// This overload does not unhide the tab; it only passes the call to the composer.
    /// </summary>
    public void Show(object smartPart, ISmartPartInfo smartPartInfo)
    {
      composer.Show(smartPart, smartPartInfo );
    }

    public event EventHandler<WorkspaceEventArgs> SmartPartActivated;

    public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

    private void InvokeSmartPartClosing(WorkspaceCancelEventArgs e)
    {
      var handler = SmartPartClosing;
      if (handler != null) handler(this, e);
    }

    /// <summary>
    /// The composer's list of smart parts, passed through unchanged.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<object> SmartParts
    {
      get { return composer.SmartParts; }
    }

    #endregion

    #endregion
  }
}
