/*
 * Describes the graph's Y axis. It stores the measured range in the result unit and uses
 * JalvanorConverter to convert it into the chosen display unit, with an optional SI prefix. The
 * constructor fixes the number format, prefix and scaling factor once. DisplayStart, DisplayStop
 * and DisplayValue then apply both the conversion and the scaling. StdStart and StdStop convert
 * without changing the unit or adding a prefix.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
  public class Yscale : IYscale
  {
    private float _start;
    private float _stop;
    private SRMUnit _displayUnit;
    private SRMUnit _resultUnit;
    private float _extrapolationFactor;
    private String _format;
    private String _unitPrefix;
    private float _scalingFactor;

    public Yscale(float aResultStart, float aResultStop, SRMUnit aResultUnit, SRMUnit aDisplayUnit, float aExtrapolationFactor)
    {
      _start = aResultStart;
      _stop = aResultStop;
      _resultUnit = aResultUnit;
      _displayUnit = aDisplayUnit;
      _extrapolationFactor = aExtrapolationFactor;

      // A prefix is chosen only when IsLog holds for the display unit and that unit is not
      // Percent. All other units keep factor 1 and no prefix.
      if (IsLogDisplay)
      {
        // Factor 1 must be set before DisplayStart and DisplayStop are read below, because both
        // multiply by it.
        _scalingFactor = 1.0f;
        _unitPrefix = String.Empty;
        _format = "### ##0.### ###";

        if (aDisplayUnit != SRMUnit.Percent)
        {
          float displayStart = DisplayStart;
          double divider = Math.Log10(DisplayStop / displayStart);
          // aux is the geometric mean of the display range, start * 10^(log10(stop/start)/2). For
          // example, 0.001..1 gives about 0.0316, which selects "m" and factor 1000.
          float aux = displayStart * (float)Math.Pow(10, (divider / 2));

          if (aux > 100.0f)
          {
            _unitPrefix = "k";
            _scalingFactor = 0.001f;
          }
          else if (aux > 0.1f)
          {
            _unitPrefix = String.Empty;
            _scalingFactor = 1.0f;
          }
          else if (aux > 0.0001f)
          {
            _unitPrefix = "m";
            _scalingFactor = 1000.0f;
          }
          else if (aux > 0.0000001f)
          {
            _unitPrefix = "µ";
            _scalingFactor = 1000000.0f;
          }
          else if (aux > 0.0000000001f)
          {
            _unitPrefix = "n";
            _scalingFactor = 1000000000.0f;
          }
          else
          {
            _unitPrefix = "p";
            _scalingFactor = 1000000000000.0f;
          }
        }
        else
        {
          _format = "G4";
          _scalingFactor = 1.0f;
        }
      }
      else
      {
        _format = "##0.#";
        _scalingFactor = 1.0f;
        _unitPrefix = String.Empty;
      }
    }

    public Single Ystart
    {
      get { return _start; }
    }

    public Single Ystop
    {
      get { return _stop; }
    }

    public float Yvalue(float aMeasuredValue)
    {
      return aMeasuredValue;
    }

    public String Format
    {
      get { return _format; }
    }

    public float DisplayStop
    {
      get
      {
        return _scalingFactor * JalvanorConverter.ToFloat(_stop, _extrapolationFactor, _resultUnit, _displayUnit);
      }
    }

    public float DisplayStart
    {
      get
      {
        return _scalingFactor * JalvanorConverter.ToFloat(_start, _extrapolationFactor, _resultUnit, _displayUnit);
      }
    }

    public float StdStop
    {
      get { return JalvanorConverter.ToFloat(_stop, _extrapolationFactor, _resultUnit, _resultUnit); }
    }

    public float StdStart
    {
      get { return JalvanorConverter.ToFloat(_start, _extrapolationFactor, _resultUnit, _resultUnit); }
    }

    public float DisplayValue(float aMeasuredValue)
    {
      return _scalingFactor * JalvanorConverter.ToFloat(aMeasuredValue, _extrapolationFactor, _resultUnit, _displayUnit);
    }

    public bool IsLogDisplay
    {
      get { return IsLog(_displayUnit); }
    }

    public bool IsLogResult
    {
      get { return IsLog(_resultUnit); }
    }

    /// <summary>
    /// True for Percent, V_per_m, A_per_m, mW_per_m2, µW_per_cm2 and Ampere. False for the dB units
    /// and any other unit.
    /// </summary>
    private bool IsLog(SRMUnit aScaleUnit)
    {
      switch (aScaleUnit)
      {
        case SRMUnit.dBm:
        case SRMUnit.dBV:
        case SRMUnit.dBmV:
        case SRMUnit.dBµV:
        case SRMUnit.dBV_per_m:
        case SRMUnit.dBmV_per_m:
        case SRMUnit.dBµV_per_m:
        case SRMUnit.dBA_per_m:
        case SRMUnit.dBAmpere:
          return false;

        case SRMUnit.Percent:
          return true;

        case SRMUnit.V_per_m:
        case SRMUnit.A_per_m:
        case SRMUnit.mW_per_m2:
          return true;

        case SRMUnit.µW_per_cm2:
        case SRMUnit.Ampere:
          return true;

        default:
          return false;
      }
    }

    /// <summary>
    /// Joins the unit's descriptor and the prefixed unit symbol with " / ".
    /// </summary>
    public String Title
    {
      get
      {
        String title = JalvanorConverter.ToDescriptor(_displayUnit);
        title += " / ";
        title += _unitPrefix + JalvanorConverter.ToString(_displayUnit);
        return title;
      }
    }

    /// <summary>
    /// Returns the units JalvanorConverter allows for the result unit.
    /// </summary>
    public SRMUnit[] AllowedUnits
    {
      get
      {
        return JalvanorConverter.AllowedUnits(_resultUnit);
      }
    }

  }
}
