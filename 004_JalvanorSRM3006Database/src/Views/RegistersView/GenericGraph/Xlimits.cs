/*
 * Marks an x range on a TeeChart chart with two cursor tools and draws an Area series as a curtain
 * around it. SetLimits places both cursors and rebuilds the curtain. When a user drags either
 * cursor, its handler keeps the range at least the minimum width, moves the curtain's inner points
 * and raises Change. SetLimits must run before the cursors are shown, because UpdateCurtain
 * indexes curtain points 1 to 4.
 */
using System;


namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
  /// <summary>
  /// Class to show x range limits within chart 
  /// </summary>
  internal class Xlimits
  {
    #region private fields

    private Steema.TeeChart.Tools.CursorTool _lowerLimit;
    private Steema.TeeChart.Tools.CursorTool _upperLimit;
    private Steema.TeeChart.Styles.Area _curtainArea;
    /// <summary>
    /// This is the smallest allowed upper minus lower distance. Only the drag handlers enforce it;
    /// SetLimits stores it without checking its own arguments against it.
    /// </summary>
    private double _minWidth;
    /// <summary>
    /// This flag is true while this class moves a cursor itself. Both Change handlers skip all work
    /// while it is set, so programmatic moves and corrections are never treated as drags.
    /// </summary>
    private bool _changedByCode;

    #endregion

    #region events

    public event EventHandler Change;

    #endregion

    #region construction and initialization

    public Xlimits(
      Steema.TeeChart.Tools.CursorTool aLowerLimit, 
      Steema.TeeChart.Tools.CursorTool aUpperLimit, 
      Steema.TeeChart.Styles.Area aCurtainArea)
    {
      _lowerLimit = aLowerLimit;
      _upperLimit = aUpperLimit;
      _curtainArea = aCurtainArea;
      _changedByCode = true;
      _lowerLimit.XValue = 1;
      _upperLimit.XValue = 1;
      _changedByCode = false;
      // Starting hidden also deactivates both cursors, so they cannot be dragged before Visible is
      // set to true.
      Visible = false;
      _lowerLimit.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(_lowerLimit_Change);
      _upperLimit.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(_upperLimit_Change);
    }

    #endregion

    #region public functions

    public bool Visible
    {
      get
      {
        return _curtainArea.Visible;
      }
      set
      {
        _curtainArea.Visible = value;
        _lowerLimit.Active = value;
        _upperLimit.Active = value;
      }
    }

    public double LowerValue
    {
      get
      {
        return _lowerLimit.XValue;
      }
    }

    public double UpperValue
    {
      get
      {
        return _upperLimit.XValue;
      }
    }

    public void SetLimits(
      double aLowerLimitValue, 
      double aUpperLimitValue, 
      double aMinWidth)
    {
      _minWidth = aMinWidth;
      _changedByCode = true;
      _lowerLimit.XValue = aLowerLimitValue;
      _upperLimit.XValue = aUpperLimitValue;
      _changedByCode = false;
      // Six points in order: far left high, lower cursor high, lower cursor low, upper cursor low,
      // upper cursor high, far right high. Indices 1 to 4 are the cursor points that UpdateCurtain
      // moves.
      _curtainArea.Clear();
      _curtainArea.Add(-10000000000.0, +100000000000.0);
      _curtainArea.Add(_lowerLimit.XValue,   +100000000000.0);
      _curtainArea.Add(_lowerLimit.XValue,   -100000000000.0);
      _curtainArea.Add(_upperLimit.XValue,   -100000000000.0);
      _curtainArea.Add(_upperLimit.XValue,   +100000000000.0);
      _curtainArea.Add(+100000000000.0, +100000000000.0);
      _curtainArea.CheckDataSource();
    }

    #endregion

    #region private functions

    private void UpdateCurtain()
    {
      _curtainArea[1].X = _lowerLimit.XValue;
      _curtainArea[2].X = _lowerLimit.XValue;
      _curtainArea[3].X = _upperLimit.XValue;
      _curtainArea[4].X = _upperLimit.XValue;
    }

    private void _upperLimit_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
    {
      if (!_changedByCode)
      {
        // Example with _minWidth 10: with lower at 50, dragging upper to 55 pushes lower to 45. If
        // the axis minimum is 48, lower is clamped to 48 and upper is pushed back to 58.
        if (_upperLimit.XValue - _lowerLimit.XValue < _minWidth)
        {
          _changedByCode = true;
          double lowerValue = _upperLimit.XValue - _minWidth;
          if (lowerValue < _lowerLimit.GetHorizAxis.Minimum)
          {
            lowerValue = _lowerLimit.GetHorizAxis.Minimum;
            _upperLimit.XValue = lowerValue + _minWidth;
          }
          _lowerLimit.XValue = lowerValue;
          _changedByCode = false;
        }

        UpdateCurtain();
        if (Change != null)
        {
          Change(this, new EventArgs());
        }
      }
    }

    private void _lowerLimit_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
    {
      if (!_changedByCode)
      {
        // This mirrors the upper handler. With upper at 60, dragging lower to 55 pushes upper to
        // 65; with an axis maximum of 62, upper becomes 62 and lower is pulled back to 52.
        if (_upperLimit.XValue - _lowerLimit.XValue < _minWidth)
        {
          _changedByCode = true;
          double upperValue = _lowerLimit.XValue + _minWidth;
          if (upperValue > _upperLimit.GetHorizAxis.Maximum)
          {
            upperValue = _upperLimit.GetHorizAxis.Maximum;
            _lowerLimit.XValue = upperValue - _minWidth;
          }
          _upperLimit.XValue = upperValue;
          _changedByCode = false;
        }

        UpdateCurtain();
        if (Change != null)
        {
          Change(this, new EventArgs());
        }
      }
    }
    #endregion

  }
}
