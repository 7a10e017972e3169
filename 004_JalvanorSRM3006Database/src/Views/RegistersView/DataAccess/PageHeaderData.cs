/*
 * Supplies the header texts of a report page from the object model service: a localized title
 * chosen by measurement type, a data source label with dataset indices, the storing date and time,
 * and the GPS position. Each property reads the service's current state on every get and caches
 * nothing, so the values follow whatever measurement is loaded at that moment.
 */
using System;

using Jalvanor.SRM3006.Infrastructure.Interface;
using Microsoft;

using SRMUserControls;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;


namespace Jalvanor.SRM3006.Database.Views.RegistersView.DataAccess
{
  public class PageHeaderData : SRMUserControls.GlobalizedObject, IPageHeaderData
  {
    private IObjectModelService _objectModelInstance;

    /// <summary>
    /// The service is kept for the object's lifetime and every property dereferences it, so it must
    /// not be null.
    /// </summary>
    public PageHeaderData(IObjectModelService aObjectModelInstance)
    {
      _objectModelInstance = aObjectModelInstance;
    }



    #region IPageHeaderData Members

    /// <summary>
    /// Liefert den Titel für den gewählten Measurement-Mode.
    /// </summary>
    public string Title
    {
      get
      {
        // Any measurement type without a case leaves this empty string, as Unknown does
        // explicitly.
        string sTitle = string.Empty;
        // Titel über Measurement-Mode festlegen
        switch (_objectModelInstance.MeasurementFrame.MeasurementFrameInfo.MeasurementType)
        {
          case MeasurementType.Spectrum: sTitle = LanguagePicker.Instance.GetValueForID("ID_SpectrumanalysisTitle"); break;
          case MeasurementType.Safety: sTitle = LanguagePicker.Instance.GetValueForID("ID_SafetyEvaluationTitle"); break;
          case MeasurementType.SafetyCon: sTitle = LanguagePicker.Instance.GetValueForID("ID_SafetyEvaluationCondensedTitle"); break;
          case MeasurementType.Umts: sTitle = LanguagePicker.Instance.GetValueForID("ID_UMTSTitle"); break;
          case MeasurementType.Lte: sTitle = LanguagePicker.Instance.GetValueForID("ID_LteTitle"); break;
          case MeasurementType.LteTDD: sTitle = LanguagePicker.Instance.GetValueForID("ID_LteTDDTitle"); break;
          case MeasurementType.N5G: sTitle = LanguagePicker.Instance.GetValueForID("ID_N5GTitle"); break;
          case MeasurementType.Scope: sTitle = LanguagePicker.Instance.GetValueForID("ID_Scope"); break;
          case MeasurementType.LevelRecorder: sTitle = LanguagePicker.Instance.GetValueForID("ID_LevelRecorderTitle"); break;
          case MeasurementType.Mixed: sTitle = LanguagePicker.Instance.GetValueForID("ID_MixedMeasurmentTitle"); break;
          case MeasurementType.Unknown: sTitle = string.Empty; break;
        }

        return sTitle;
      }
    }

    /// <summary>
    /// Liefert die Datenquelle zu der geladenen Messung (SRM- oder DB-Datenquelle)
    /// </summary>
    public string DataSource
    {
      get
      {
        // With no database base the whole label is empty and no index is appended.
        if (_objectModelInstance.DatabaseBase == null)
        {
          return string.Empty;
        }

        // Sourcetype aus dem ObjMod "Datasource" - Property holen und entsprechend dem SourceType einen Text bestimmen
        string sSourceType;
        switch (_objectModelInstance.DatabaseBase.DatabaseType)
        {
          case DatabaseType.DeviceMemory: sSourceType = LanguagePicker.Instance.GetValueForID("ID_DeviceMemoryTitle"); break;
          case DatabaseType.Database: sSourceType = LanguagePicker.Instance.GetValueForID("ID_DatabaseTitle"); break;
          // An unrecognized source type still gets the marker and indices appended below, so the
          // label then starts with them.
          default: sSourceType = string.Empty; break;
        }

        // Bei Zeitbereichsmessungen (Sonagram, PowerVsTime, RowAcquisition) die Kennung [#] bzw. [S,#] bzw. [D,#] in den Titel einbauen
        switch (_objectModelInstance.MeasurementFrame.MeasurementFrameDataType)
        {
          case MeasurementFrameDataType.DemodulationRecord:
            sSourceType += " # ";
            break;
          case MeasurementFrameDataType.DatasetViewFrameData:
            sSourceType += " # S.";
            break;
          case MeasurementFrameDataType.Unknown:
            sSourceType += " # D.";
            break;
          default:
            break;
        }
        // DatasetIndex anhängen
        sSourceType += _objectModelInstance.MeasurementFrame.MeasurementFrameInfo.DatasetId.Index;
        sSourceType += "." + _objectModelInstance.MeasurementFrame.MeasurementFrameInfo.DatasetId.SubIndex;

        // Doppelindex anhängen
        int iDoubletIndex = _objectModelInstance.MeasurementFrame.MeasurementFrameInfo.DoubletIndex;
        // A doublet index of zero or less adds nothing to the label.
        if (iDoubletIndex > 0)
        {
          sSourceType = sSourceType + " (" + iDoubletIndex + ")";
        }

        // Example: a database source whose localized title is T, with DatasetViewFrameData, index
        // 12, sub-index 3 and doublet index 2, yields "T # S.12.3 (2)".
        return sSourceType;
      }
    }

    /// <summary>
    /// Datum der Messung
    /// </summary>
    [GlobalizedProperty(DisplayName = "ID_DateText")]
    public string Date
    {
      get
      {
        // If the setting is not an IFormatProvider, the cast gives null and ToString uses the
        // current culture. "D" selects that provider's long date pattern.
        IFormatProvider FormatProvider = SRMUserSettings.Instance.SRMDateTimeFormatProvider as IFormatProvider;

        DateTime dt = _objectModelInstance.MeasurementFrame.MeasurementFrameInfo.StoringDate;
        return dt.ToString("D", FormatProvider);
      }
    }
    /// <summary>
    /// Zeit der Messung
    /// </summary>
    [GlobalizedProperty(DisplayName = "ID_TimeText")]
    public string Time
    {
      get
      {
        IFormatProvider FormatProvider = SRMUserSettings.Instance.SRMDateTimeFormatProvider as IFormatProvider;
        DateTime dt = _objectModelInstance.MeasurementFrame.MeasurementFrameInfo.StoringDate;
        // Reads the same StoringDate as Date; "T" selects the long time pattern.
        return dt.ToString("T", FormatProvider);
      }
    }

    /// <summary>
    /// Liefert die Geoposition der Messung bzw. eine leere Zeichenfolge wenn keine Position vorhanden ist
    /// </summary>
    [GlobalizedProperty(DisplayName = "ID_SiteText")]
    public string Position
    {
      get
      {
        // A missing dataset or missing GPS data gives an empty string before Latitude and
        // Longitude are read.
        if (_objectModelInstance.Dataset == null)
        {
          return string.Empty;
        }

        // Wenn keine GPS-Daten vorhanden, dann die Anzeige leer lassen
        if (!_objectModelInstance.Dataset.DatasetInfo.GpsDataAvailable)
        {
          return string.Empty;
        }

        // Kombination sus LAT und LON zusammengestetzen
        string gpsLat = Latitude;
        string gpsLon = Longitude;
        // The result is empty only when both parts are empty; if just one is empty the slash
        // remains, so "lat" and "" give "lat / ".
        if (gpsLat.Length + gpsLon.Length > 0)
        {
          return gpsLat + " / " + gpsLon;
        }

        return string.Empty;
      }
    }

    /// <summary>
    /// GPS Latitude
    /// </summary>
    public string Latitude
    {
      get
      {
        // Repeats the checks in Position so this property can be used on its own. The last
        // GpsValueToString argument is true here and false for longitude.
        if (_objectModelInstance.Dataset != null && _objectModelInstance.Dataset.DatasetInfo.GpsDataAvailable)
        {
          return GpsHelper.GpsValueToString(_objectModelInstance.Dataset.DatasetInfo.Gps.GpsLatitude, SRMUserSettings.Instance.SelectedGpsFormat, true);
        }
        return string.Empty;
      }
    }
    /// <summary>
    /// GPS Longitude
    /// </summary>
    public string Longitude
    {
      get
      {
        // Same guards as Latitude; without a dataset or GPS data the longitude text is empty.
        if (_objectModelInstance.Dataset != null && _objectModelInstance.Dataset.DatasetInfo.GpsDataAvailable)
        {
          return GpsHelper.GpsValueToString(_objectModelInstance.Dataset.DatasetInfo.Gps.GpsLongitude, SRMUserSettings.Instance.SelectedGpsFormat, false);
        }
        return string.Empty;
      }
    }

    #endregion
  }
}
