/*
 * Maps raw X values (hertz, seconds or plain indices) to a display unit for the graph's X axis.
 * The constructor picks the unit text, number format and multiplying factor once, based on the
 * scale type and span. The properties then apply that factor. Service scales also widen the axis
 * by half a unit on each side.
 */
using System;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Addins.Standards;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
  public class Xscale : IXscale
  {
    private Double _start;
    private Double _stop;
    private double _factor;
    private double _offset;
    private String _format;
    private String _displayUnit;
    private XscaleType _scaleType;

    public Xscale(double aStart, double aStop, Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces.XscaleType aScaleType)
    {
      _scaleType = aScaleType;
      _start = aStart;
      _stop = aStop;
      _factor = 1d;
      _offset = 0d;

      double span = aStop - aStart;

      switch (_scaleType)
      {
        // Spans under 3 MHz that start below 1 MHz are shown in kHz with factor 0.001. Spans over
        // 3 GHz, or over 3 MHz starting at or above 1 GHz, are shown in GHz. Everything else is
        // shown in MHz, so a 2 GHz start with a 1 MHz span stays in MHz.
        case Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces.XscaleType.Frequency:
          {
            if (span < 3000000d && aStart < 1000000d)
            {
              _displayUnit = "kHz";
              _format = "##0.#";
              _factor = 0.001d;
            }
            else if ((span > 3000000000d) || ((aStart >= 1000000000d) && (span > 3000000d)))
            {
              _displayUnit = "GHz";
              _format = "##0.### #";
              _factor = 0.000000001d;
            }
            else
            {
              _displayUnit = "MHz";
              _format = "##0.### #";
              _factor = 0.000001d;
            }
          }
          break;
        // The span picks the time unit. For example, 0.5 gives ms with factor 1000, and 120 gives
        // mn with factor 1/60.
        case Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces.XscaleType.Time:
          {
            if (span < 0.001d)
            {
              _displayUnit = "µs";
              _format = "##0.#";
              _factor = 1000000d;
            }
            else if (span < 1.0d)
            {
              _displayUnit = "ms";
              _format = "### ##0.#";
              _factor = 1000d;
            }
            else if (span < 60.0d)
            {
              _displayUnit = "s";
              _format = "### ##0.#";
              _factor = 1d;
            }
            else if (span < 3600.0d)
            {
              _displayUnit = "mn";
              _format = "### ##0.#";
              _factor = 1d / 60d;
            }
            else
            {
              _displayUnit = "h";
              _format = "### ##0.#";
              _factor = 1d / 3600d;

            }
          }
          break;
        // Service scales keep raw values and use a 0.5 offset, so points 1..10 give an axis from
        // 0.5 to 10.5.
        case Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces.XscaleType.Service:
          {
            _displayUnit = String.Empty;
            _format = "";
            _factor = 1d;
            _offset = 0.5d;
          }
          break;
        default:
          {
            _displayUnit = String.Empty;
            _format = "### ### ### ##0.### ###";
            _factor = 1d;
          }
          break;
      }
    }

    /// <summary>
    /// The scaled axis limits include the offset. With factor 0.001 and start 100000, the start is
    /// 100.
    /// </summary>
    public Double XscaleStart
    {
      get
      {
        return ((_start * _factor) - _offset);
      }
    }

    public Double XscaleStop
    {
      get
      {
        return ((_stop * _factor) + _offset);
      }
    }

    public Double XscaledValue(Double aWorldValue)
    {
      return aWorldValue * _factor;
    }

    public Double Xstart
    {
      get { return _start; }
    }

    public Double Xstop
    {
      get { return _stop; }
    }

    /// <summary>
    /// Inverse of XscaledValue. The offset is not involved, and the factor is never zero because
    /// every branch sets a non-zero one.
    /// </summary>
    public Double XworldValue(Double aScaledValue)
    {
      return aScaledValue / _factor;
    }

    public String Format
    {
      get { return _format; }
    }

    public String DisplayUnit
    {
      get { return _displayUnit; }
    }

    /// <summary>
    /// Moves the value forward or back by the offset. Without an offset, which is every type except
    /// Service, the value is returned unchanged.
    /// </summary>
    public double NextXvalue(double aXvalue)
    {
      return (aXvalue + _offset);
    }

    public double LastXvalue(double aXvalue)
    {
      return (aXvalue - _offset);
    }

    public string Title
    {
      get { return _scaleType.ToString(); }
    }

  }
}
