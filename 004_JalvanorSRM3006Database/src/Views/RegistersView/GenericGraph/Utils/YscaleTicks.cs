/*
 * Builds custom value labels and minor tick positions for a TeeChart Y axis. All the work happens
 * in the constructor. It clears the axis labels, then fills them using either a logarithmic or a
 * linear layout depending on the axis. It also records the minor tick values and widens the label
 * area to fit the widest label text. During painting, DrawMinorTicks draws the stored minor values
 * as lines. The axis minimum and maximum must already be set before construction.
 */
using System;
using System.Collections.Generic;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Utils
{
  public class YscaleTicks
  {
    IList<Double> _minorTickValues;
    Axis _yAxis;
    Graphics3D _graphics3D;
    Int32 _maxLabelWidth;

    public YscaleTicks(Graphics3D aGraphics3D, Axis aYAxis)
    {
      _graphics3D = aGraphics3D;
      _yAxis = aYAxis;
      _yAxis.Labels.Items.Clear();
      _maxLabelWidth = 0;

      if (_yAxis.Logarithmic)
      {
        SetYLog();
      }
      else
      {
        SetYLin();
      }

      // The label area is the widest label text width plus the tick length plus 3, e.g. 30 + 4 + 3
      // = 37.
      _yAxis.Labels.CustomSize = _maxLabelWidth + _yAxis.Ticks.Length + 3;
    }

    public IList<Double> MinorTickValues
    {
      get { return _minorTickValues; }
    }

    /// <summary>
    /// Draws each stored minor value inside the axis range as a horizontal line. The line runs from
    /// aMinimum minus the minor tick length to aMaximum, using the minor grid's pen style and
    /// colour.
    /// </summary>
    public void DrawMinorTicks(
      Graphics3D aGraphics3D,
      Int32 aMinimum,
      Int32 aMaximum)
    {
      aGraphics3D.Pen.Style = _yAxis.MinorGrid.Style;
      aGraphics3D.Pen.Color = _yAxis.MinorGrid.Color;
      Double val;
      Double absVal;

      Double lMin = aMinimum - _yAxis.MinorTicks.Length;

      for (Int32 i = 0; i < _minorTickValues.Count; i++)
      {
        absVal = _minorTickValues[i];

        if ((absVal <= _yAxis.Maximum) && (absVal >= _yAxis.Minimum))
        {
          val = _yAxis.CalcPosValue(absVal);
          aGraphics3D.Line(lMin, val, aMaximum, val);
        }
      }
    }

    /// <summary>
    /// The log layout is used only when max/min is at least 10; narrower ratios fall back to the
    /// linear layout. Decades run from the minimum's decade to one past the maximum's. AddLabel and
    /// the range check drop values outside the axis.
    /// </summary>
    private void SetYLog()
    {
      _yAxis.MinorTicks.Visible = false;
      Int32 startDecade = GetDecade(_yAxis.Minimum);
      Int32 stopDecade = GetDecade(_yAxis.Maximum);
      _minorTickValues = new List<Double>();


      if (_yAxis.Maximum / _yAxis.Minimum >= 10)
      {
        Double absVal;
        Double[] majors;
        Double[] minors;
        SetLogTicks(_yAxis.Minimum, _yAxis.Maximum, out majors, out minors);

        for (Int32 i = startDecade; i <= (stopDecade + 1); i++)
        {
          for (Int32 j = 0; j < majors.Length; j++)
          {
            absVal = (majors[j] * Math.Pow(10, i));
            AddLabel(absVal);
          }

          for (Int32 j = 0; j < minors.Length; j++)
          {
            absVal = (minors[j] * Math.Pow(10, i));

            if ((absVal >= (_yAxis.Minimum)) && (absVal <= (_yAxis.Maximum)))
            {
              _minorTickValues.Add(absVal);
            }
          }
        }
      }
      else
      {
        SetYLin();
      }
    }

    /// <summary>
    /// The linear step is a power of ten one below the range's decade. For example, the range
    /// 0..250 gives decade 3, so the step is 100, and the labels count down from the truncated
    /// maximum: 200, 100, 0. A range of less than two steps uses a step ten times finer.
    /// </summary>
    private void SetYLin()
    {
      Int32 decade = GetDecade(_yAxis.Maximum - _yAxis.Minimum);

      if (decade > 0)
      {
        decade--;
      }
      Double step = Math.Pow(10, decade);
      _minorTickValues = new List<Double>();

      if (((_yAxis.Maximum - _yAxis.Minimum) / step) < 2)
      {
        step /= 10;
      }
      Double value = (step * Math.Truncate(_yAxis.Maximum / step));

      while (value >= (_yAxis.Minimum))
      {
        AddLabel(value);
        value -= step;
      }

      // When there are fewer than six steps, minor ticks are placed half a step between labels.
      // The first one can fall below the minimum, and DrawMinorTicks skips it. For 0..250 the
      // minor values are -50, 50, 150 and 250.
      if (((_yAxis.Maximum - _yAxis.Minimum) / step) < 6)
      {
        value += step / 2;
        while (value <= _yAxis.Maximum)
        {
          _minorTickValues.Add(value);
          value += step;
        }
      }
    }

    /// <summary>
    /// Adds only values inside the axis range, and keeps the widest formatted label width for the
    /// constructor's sizing.
    /// </summary>
    private void AddLabel(Double aLabelValue)
    {
      if (aLabelValue >= _yAxis.Minimum && aLabelValue <= _yAxis.Maximum)
      {
        _yAxis.Labels.Items.Add(aLabelValue);
        Int32 aux = Convert.ToInt32(_graphics3D.TextWidth(aLabelValue.ToString(_yAxis.Labels.ValueFormat)));

        if (aux > _maxLabelWidth)
        {
          _maxLabelWidth = aux;
        }
      }
    }

    /// <summary>
    /// Chooses label and minor mantissas for each decade from the span ratio. A ratio of at least
    /// 1000 puts labels only at powers of ten, with minors at 2 and 5. A ratio of at least 100 puts
    /// labels at 1 and 3, with minors at 2 and 4 to 8. Smaller ratios put labels at 1, 2 and 5,
    /// with minors at 3, 4 and 6 to 9.
    /// </summary>
    private void SetLogTicks(
      Double aMinimum,
      Double aMaximum,
      out Double[] aMajors,
      out Double[] aMinors)
    {
      Double spanFactor;
      spanFactor = aMaximum / aMinimum;

      if (spanFactor >= 1000)
      {
        aMajors = new Double[1];
        aMajors[0] = 0.1d;
        aMinors = new Double[2];
        aMinors[0] = 0.2d;
        aMinors[1] = 0.5d;
        return;
      }
      if (spanFactor >= 100)
      {
        aMajors = new Double[2];
        aMajors[0] = 0.1d;
        aMajors[1] = 0.3d;
        aMinors = new Double[6];
        aMinors[0] = 0.2d;
        aMinors[1] = 0.4d;
        aMinors[2] = 0.5d;
        aMinors[3] = 0.6d;
        aMinors[4] = 0.7d;
        aMinors[5] = 0.8d;
        return;
      }
      aMajors = new Double[3];
      aMajors[0] = 0.1d;
      aMajors[1] = 0.2d;
      aMajors[2] = 0.5d;
      aMinors = new Double[6];
      aMinors[0] = 0.3d;
      aMinors[1] = 0.4d;
      aMinors[2] = 0.6d;
      aMinors[3] = 0.7d;
      aMinors[4] = 0.8d;
      aMinors[5] = 0.9d;
    }

    /// <summary>
    /// For |Value| &gt;= 1, returns the number of digits before the decimal point (5 gives 1, 250
    /// gives 3). Below 1, returns minus the position of the first significant digit (0.5 gives -1,
    /// 0.05 gives -2). Zero and very small values stop at -15.
    /// </summary>
    private int GetDecade(Double Value)
    {
      Double absValue = Math.Abs(Value);
      // calculate decade of a value
      int decade = 0;

      if (absValue >= 1)
      {
        while (absValue >= 1)
        {
          absValue /= 10;
          decade++;
        }
      }
      else
      {
        while (absValue < 1 && decade > -15)
        {
          absValue *= 10;
          decade--;
        }
      }
      return decade;
    }
  }
}
