/*
 * Keeps a configuration view's category and library toolbar buttons in step with which grid has
 * focus, what is selected and whether editing is allowed. Register hooks handlers onto up to two
 * value grids and a header grid, and DeRegister removes the same handlers. Each handler checks the
 * presenter's exact runtime type and its IsEditAllowed answer. It then fires named event topics on
 * the presenter's WorkItem at global scope with a bool payload; it never touches buttons directly.
 * VisibleChanged works out the state again when the view reappears by focusing the top grid and
 * replaying TableEnter for whichever grid is active.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Configuration.GridHelper;
using Jalvanor.SRM3006.Infrastructure.Interface;
using DevComponents.DotNetBar;

namespace Jalvanor.SRM3006.Configuration.Views
{
  /// <summary>
  /// P must derive from Presenter&lt;T&gt;; in this class T appears only in that constraint.
  /// </summary>
  public class CategoryHelper<P, T>
    where P : Presenter<T>
  {
    /// <summary>
    /// Either value grid may be null and is checked before use, but _header is used without a check
    /// in Register, DeRegister and the header handlers, so it must be supplied.
    /// </summary>
    private readonly DataGridView _valuesTop, _valuesBottom, _header;
    private readonly P _presenter;

    public CategoryHelper(P presenter, DataGridView header, DataGridView valuesTop, DataGridView valuesBottom)
    {
      _presenter = presenter;
      _header = header;
      _valuesTop = valuesTop;
      _valuesBottom = valuesBottom;
    }

    /// <summary>
    /// Event += accumulates, so calling Register twice without DeRegister makes each handler run
    /// twice per event.
    /// </summary>
    public void Register()
    {
      if (_valuesTop != null)
      {
        _valuesTop.Enter += TableEnter;
        _valuesTop.ColumnHeaderMouseClick += TableColumnHeaderMouseClick;
        _valuesTop.SelectionChanged += TableSelectionChanged;
        _valuesTop.EditingControlShowing += TableEditingControlShowing;
      }
      if (_valuesBottom != null)
      {
        _valuesBottom.Enter += TableEnter;
        _valuesBottom.SelectionChanged += TableSelectionChanged;
        _valuesBottom.ColumnHeaderMouseClick += TableColumnHeaderMouseClick;
        _valuesBottom.EditingControlShowing += TableEditingControlShowing;
      }
      _header.Enter += HeaderTableEnter;
      _header.EditingControlShowing += HeaderEditingControlShowing;
    }

    /// <summary>
    /// Handles selection only for DataGridViewX senders. It decides the Edit button from the
    /// selection, e.g. one selected row enables Edit and two disable it.
    /// </summary>
    private void TableSelectionChanged(object sender, EventArgs e)
    {
      var dataGrid = sender as DevComponents.DotNetBar.Controls.DataGridViewX;
      if (dataGrid == null)
        return;

      // Exact GetType equality is used, so a subclass of one of these presenters matches none of
      // the blocks and reaches the row-count fallback.
      if (_presenter.GetType() == typeof(SetupViewPresenter))
      {
        var p = _presenter as SetupViewPresenter;
        if (p != null)
        {
          if (p.IsEditAllowed())
          {
            EnableCategoryButton(CategoryButton.Edit,
                                 dataGrid.SelectedRows.Count == 1);
          }
          // Returning here skips the fallback even when editing is not allowed, so in that case
          // selection changes publish nothing at all.
          return;
        }
      }

      if (_presenter.GetType() == typeof(StandardViewPresenter))
      {
        var p = _presenter as StandardViewPresenter;
        if (p != null)
        {
          if (p.IsEditAllowed())
          {
            EnableCategoryButton(CategoryButton.Edit,
                                 dataGrid.SelectedRows.Count == 1);
          }
          return;
        }
      }

      // For antenna views a selection change can only disable buttons, never enable them; the same
      // holds for cable views below.
      if (_presenter.GetType() == typeof(AntennaViewPresenter))
      {
        var p = _presenter as AntennaViewPresenter;
        if (p != null)
        {
          if (!p.IsEditAllowed())
            EnableCategoryButton(CategoryButton.All, false);
          return;
        }
      }

      if (_presenter.GetType() == typeof(CableViewPresenter))
      {
        var p = _presenter as CableViewPresenter;
        if (p != null)
        {
          if (!p.IsEditAllowed())
            EnableCategoryButton(CategoryButton.All, false);
          return;
        }
      }

      if (_presenter.GetType() == typeof(ServiceViewPresenter))
      {
        var p = _presenter as ServiceViewPresenter;
        if (p != null)
        {
          if (p.IsEditAllowed())
          {
            EnableCategoryButton(CategoryButton.Edit,
                                 dataGrid.SelectedRows.Count == 1);
          }
          return;
        }
      }

      // Presenters not matched above, such as the measurement presenter, get button state from
      // whether the grid has any rows: one row or more gives 1 (all enabled), none gives 0 (Add
      // only).
      SetCategoryButton(dataGrid.RowCount > 0 ? 1 : 0);
    }

    /// <summary>
    /// Mirrors Register handler for handler; removing a handler that was never added is a no-op for
    /// .NET events.
    /// </summary>
    public void DeRegister()
    {
      if (_valuesTop != null)
      {
        _valuesTop.Enter -= TableEnter;
        _valuesTop.SelectionChanged -= TableSelectionChanged;
        _valuesTop.ColumnHeaderMouseClick -= TableColumnHeaderMouseClick;
        _valuesTop.EditingControlShowing -= TableEditingControlShowing;
      }
      if (_valuesBottom != null)
      {
        _valuesBottom.Enter -= TableEnter;
        _valuesBottom.SelectionChanged -= TableSelectionChanged;
        _valuesBottom.ColumnHeaderMouseClick -= TableColumnHeaderMouseClick;
        _valuesBottom.EditingControlShowing -= TableEditingControlShowing;
      }
      _header.Enter -= HeaderTableEnter;
      _header.EditingControlShowing -= HeaderEditingControlShowing;
    }

    /// <summary>
    /// Starting a cell edit in a value grid enables category editing, except for antenna and cable
    /// presenters, whose state is left as TableEnter set it.
    /// </summary>
    private void TableEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if (_presenter.GetType() == typeof(AntennaViewPresenter) ||
          _presenter.GetType() == typeof(CableViewPresenter))
        return;

      EnableCategoryEditButtons();
    }

    /// <summary>
    /// Editing a header cell always turns category editing off, whatever the presenter.
    /// </summary>
    private void HeaderEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      DisableCategoryEditButtons();
    }

    private void HeaderTableEnter(object sender, EventArgs e)
    {
      DisableLibraryButtons();
      EnableCategoryButton(CategoryButton.All, false);
    }

    /// <summary>
    /// Library buttons are disabled before the sender check, so even a non-DataGridViewX sender
    /// turns them off. Because GetType equals only one type, at most one of the blocks below runs.
    /// </summary>
    private void TableEnter(object sender, EventArgs e)
    {
      DisableLibraryButtons();
      var dataGrid = sender as DevComponents.DotNetBar.Controls.DataGridViewX;
      if (dataGrid == null)
        return;
      if (_presenter.GetType() == typeof(SetupViewPresenter))
      {
        var p = _presenter as SetupViewPresenter;
        if (p != null)
        {
          if (!p.IsEditAllowed())
            EnableCategoryButton(CategoryButton.All, false);
          else
            EnableCategoryButton(CategoryButton.All, true);
        }
      }

      // The row-count state is published first. When editing is allowed, SetCategoryButton(1) then
      // publishes every button as enabled; otherwise EnableCategoryEdit is sent as false.
      if (_presenter.GetType() == typeof(StandardViewPresenter))
      {
        SetCategoryButton(dataGrid.RowCount > 0 ? 1 : 0);

        var p = _presenter as StandardViewPresenter;
        if (p != null)
        {
          if (!p.IsEditAllowed())
            EnableCategoryButton(CategoryButton.All, false);
          else
            SetCategoryButton(1);
        }
      }

      if (_presenter.GetType() == typeof(AntennaViewPresenter))
      {
        var p = _presenter as AntennaViewPresenter;
        if (p != null)
        {
          if (!p.IsEditAllowed())
            EnableCategoryButton(CategoryButton.All, false);
          else
            EnableCategoryButton(CategoryButton.All, true);
        }
      }

      if (_presenter.GetType() == typeof(CableViewPresenter))
      {
        var p = _presenter as CableViewPresenter;
        if (p != null)
        {
          if (!p.IsEditAllowed())
            EnableCategoryButton(CategoryButton.All, false);
          else
            EnableCategoryButton(CategoryButton.All, true);
        }
      }

      if (_presenter.GetType() == typeof(MeasurementViewPresenter))
      {
        var p = _presenter as MeasurementViewPresenter;
        if (p != null)
        {
          if (!p.IsEditAllowed())
            EnableCategoryButton(CategoryButton.All, false);
          else
            EnableCategoryButton(CategoryButton.All, true);
        }
      }

      if (_presenter.GetType() == typeof(ServiceViewPresenter))
      {
        var p = _presenter as ServiceViewPresenter;
        if (p != null)
        {
          if (!p.IsEditAllowed())
            EnableCategoryButton(CategoryButton.All, false);
          else
            EnableCategoryButton(CategoryButton.All, true);
          return;
        }
      }
    }

    public void DisableLibraryButtons()
    {
      // Also used from VisibleChanged when the view has no value grids.
      _presenter.WorkItem.EventTopics["EnableLibraryEditButtons"].Fire(this, new EventArgs<bool>(false), _presenter.WorkItem, PublicationScope.Global);
    }

    private void EnableCategoryEditButtons()
    {
      _presenter.WorkItem.EventTopics["EnableCategoryEdit"].Fire(this, new EventArgs<bool>(true), _presenter.WorkItem, PublicationScope.Global);
    }

    /// <summary>
    /// Fires the same topic and payload as EnableCategoryButton(All, false).
    /// </summary>
    public void DisableCategoryEditButtons()
    {
      _presenter.WorkItem.EventTopics["EnableCategoryEdit"].Fire(this, new EventArgs<bool>(false), _presenter.WorkItem, PublicationScope.Global);
    }

    /// <summary>
    /// Sends EnableCategoryEdit and EnableCategoryAddButton as false, one after the other.
    /// </summary>
    public void DisableAllCategoryEditButtons()
    {
      _presenter.WorkItem.EventTopics["EnableCategoryEdit"].Fire(this, new EventArgs<bool>(false), _presenter.WorkItem, PublicationScope.Global);
      _presenter.WorkItem.EventTopics["EnableCategoryAddButton"].Fire(this, new EventArgs<bool>(false), _presenter.WorkItem, PublicationScope.Global);
    }

    /// <summary>
    /// All has no topic of its own; it maps to EnableCategoryEdit, the same topic the edit-enable
    /// and disable helpers fire.
    /// </summary>
    private enum CategoryButton
    {
      All,
      Add,
      Edit,
      Delete
    }

    /// <summary>
    /// Maps each button to its topic name and fires it with the enable flag. Renaming a topic here
    /// must match its subscribers' names.
    /// </summary>
    private void EnableCategoryButton(CategoryButton button, bool enable)
    {
      EventTopic et = null;
      switch (button)
      {
        case CategoryButton.All:
          et = _presenter.WorkItem.EventTopics["EnableCategoryEdit"];
          et.Fire(this, new EventArgs<bool>(enable), _presenter.WorkItem, PublicationScope.Global);
          break;
        case CategoryButton.Add:
          et = _presenter.WorkItem.EventTopics["EnableCategoryAddButton"];
          et.Fire(this, new EventArgs<bool>(enable), _presenter.WorkItem, PublicationScope.Global);
          break;
        case CategoryButton.Edit:
          et = _presenter.WorkItem.EventTopics["EnableCategoryEditButton"];
          et.Fire(this, new EventArgs<bool>(enable), _presenter.WorkItem, PublicationScope.Global);
          break;
        case CategoryButton.Delete:
          et = _presenter.WorkItem.EventTopics["EnableCategoryDeleteButton"];
          et.Fire(this, new EventArgs<bool>(enable), _presenter.WorkItem, PublicationScope.Global);
          break;
      }
    }

    /// <summary>
    /// Maps a count to button states: 0 enables only Add, 1 enables all through EnableCategoryEdit,
    /// and any other value such as 2 enables Add and Delete but disables Edit.
    /// </summary>
    private void SetCategoryButton(Int32 rowCount)
    {
      switch (rowCount)
      {
        case 0:
          EnableCategoryButton(CategoryButton.Edit, false);
          EnableCategoryButton(CategoryButton.Delete, false);
          EnableCategoryButton(CategoryButton.Add, true);
          break;
        case 1:
          EnableCategoryButton(CategoryButton.All, true);
          break;
        default:
          EnableCategoryButton(CategoryButton.Edit, false);
          EnableCategoryButton(CategoryButton.Delete, true);
          EnableCategoryButton(CategoryButton.Add, true);
          break;
      }
    }

    /// <summary>
    /// A header click counts as entering the table, so button state is applied again even if the
    /// grid already had focus.
    /// </summary>
    private void TableColumnHeaderMouseClick(object sender,
                                             DataGridViewCellMouseEventArgs e)
    {
      TableEnter(sender, e);
    }

    /// <summary>
    /// The create-user-standard button is shown only when the presenter's exact type is
    /// StandardViewPresenter.
    /// </summary>
    public void VisibleChanged()
    {
      if (_presenter.GetType() != typeof(StandardViewPresenter))
        ShowCreateNewStandardButton(false);
      else
        ShowCreateNewStandardButton(true);

      // A view with no value grids has nothing to edit, so library buttons and every category
      // button are turned off.
      if (_valuesBottom == null && _valuesTop == null)
      {
        DisableLibraryButtons();
        EnableCategoryButton(CategoryButton.All, false);
        return;
      }

      // A grid that is not a DataGridViewX becomes null here and is passed to IsTableActive as
      // null.
      var header = _header as DevComponents.DotNetBar.Controls.DataGridViewX;
      var valuesTop = _valuesTop as DevComponents.DotNetBar.Controls.DataGridViewX;
      var valuesBottom = _valuesBottom as DevComponents.DotNetBar.Controls.DataGridViewX;

      // Focusing the top grid can itself raise its Enter event and run TableEnter before the
      // checks below.
      if (valuesTop != null) 
        valuesTop.Focus();

      // The header is checked first, so an active header wins over either value grid and leaves
      // category buttons off.
      if (TableGridHelper.IsTableActive(header))
      {
        EnableCategoryButton(CategoryButton.All, false);
        return;
      }

      if (TableGridHelper.IsTableActive(valuesTop))
      {
        // TableEnter is called directly with null event args because it only reads the sender.
        TableEnter(valuesTop, null);
        return;
      }

      if (TableGridHelper.IsTableActive(valuesBottom))
      {
        TableEnter(valuesBottom, null);
        return;
      }

      // When no grid is active, every category button stays disabled.
      EnableCategoryButton(CategoryButton.All, false);
    }

    /// <summary>
    /// p is the visibility flag published as the topic payload.
    /// </summary>
    private void ShowCreateNewStandardButton(bool p)
    {
      _presenter.WorkItem.EventTopics["ShowCreateUserStandardBasedOnStandardButton"].Fire(this, new EventArgs<bool>(p), _presenter.WorkItem, PublicationScope.Global);
    }
  }
}
