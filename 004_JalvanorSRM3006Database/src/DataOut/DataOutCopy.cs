/*
 * Copies measurement data to the Windows clipboard in one of four forms: a stored screenshot
 * image, a formatted data string from the base formatter, a rendered graph image, or a
 * tab-separated listing of general measurement settings. For the general-info path, the code first
 * checks that the current dataset frame holds measurement and spectrum data. It then stores the
 * service's string-form model data in the _info field and picks a builder by its runtime type.
 * Each builder reads _info and emits its own block of label, tab, value rows between two shared
 * blocks. The text is placed on the clipboard with the copy flag, so it stays there after the
 * application exits.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.Model_V1._0._0;
using Jalvanor.SRM3006.ObjectModel.Model.MeasurementStrategy;
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.DataAccess;
using Jalvanor.SRM3006.Database.DataOut.Interfaces;
using System.ComponentModel;

namespace Jalvanor.SRM3006.Database.DataOut
{
  /// <summary>
  /// Implements IDataOutCopy on top of DataOutFormatter; the base receives the static separator
  /// strings declared below, while the general-info builders here write their rows with _tab and
  /// _endofline directly.
  /// </summary>
  public class DataOutCopy : DataOutFormatter, IDataOutCopy
  {
    /// <summary>
    /// Service used by every export for the dataset screenshot, the measurement frame type, the
    /// string-form model data and the common setup. The same instance is also handed to the base
    /// formatter, cast to its dataset-access interface.
    /// </summary>
    private IObjectModelService _objectmodelservice;
    /// <summary>
    /// Set by ExportGeneralInfo just before one builder runs. The builders read this field rather
    /// than taking a parameter, and it keeps its last value between calls.
    /// </summary>
    private CModelDataAsStringsBase _info;

    #region private

    /// <summary>
    /// The cast to IObjectModelServiceDatasetAccess throws InvalidCastException if the given
    /// service does not implement that interface. Static field initializers run before an instance
    /// is constructed, so the separator fields hold their assigned strings when they are passed to
    /// the base.
    /// </summary>
    public DataOutCopy(IObjectModelService objectModelService)
      : base((IObjectModelServiceDatasetAccess)objectModelService, _postfix, _prefix, _beginofline, _endofline)
    {
      _objectmodelservice = objectModelService;
    }

    #endregion

    #region Collection "SpecialAnalyzerMeasurement"

    #region members IDataOutCopySpecialAnalyzerMeasurement

    /// <see cref="IDataOutCopy.ExportToClipboardScreenshot"/>
    public void ExportToClipboardScreenshot()
    {
      // The dataset must implement IScreenshot; otherwise the cast throws InvalidCastException
      // before the clipboard is touched.
      Image im = ((IScreenshot)_objectmodelservice.DatasetComplete.Dataset).ScreenshotImage;
      // Without the copy flag, the image is placed on the clipboard but is not kept there once the
      // application exits, unlike the string exports in this class.
      Clipboard.SetDataObject(im);
    }

    /// <copydocfrom cref="DataOutFormatter.CreateDataOutString(MeasurementType)"/>
    public void ExportToClipboard(MeasurementType aMeasurementType)
    {
      // The text comes entirely from the base formatter for the requested measurement type; this
      // method only adds the clipboard step.
      String bindata = CreateDataOutString(aMeasurementType);

      // The SetDataObject method allows you to store any object to the clipboard. 
      Clipboard.SetDataObject(bindata, true);
    }

    /// <see cref="IDataOutCopy.ExportToClipboardGraph"/>
    public void ExportToClipboardGraph()
    {
      // Graph data is built from the object model service at call time, so the copied image
      // reflects the dataset that is current when the export runs.
      IGenericGraphData graphData = new GenericGraphData(_objectmodelservice);
      // Each call builds a new control with fixed 800 by 650 dimensions; no control is kept
      // between exports.
      GenericGraphControl _genericgraphcontrol = new GenericGraphControl(800, 650);
      _genericgraphcontrol.Show(graphData);
      // The data is shown in the control first, so the control already holds this call's graph
      // when it is copied as an image.
      _genericgraphcontrol.CopyAsImageToClipBoard();
    }

    /// <see cref="IDataOutCopy.ExportGeneralInfo"/>
    public void ExportGeneralInfo()
    {
      // Only a frame of type DatasetMeasurementAndSpectrum has general info to list. Any other
      // frame type puts an empty string on the clipboard, which also replaces whatever was there
      // before.
      if (_objectmodelservice.DatasetComplete.MeasurementFrame.MeasurementFrameDataType ==
                                                  MeasurementFrameDataType.DatasetMeasurementAndSpectrum)
      {
        // This must be assigned before any builder runs, because every builder reads the field
        // rather than a parameter.
        _info = _objectmodelservice.ModelDataAsStrings;

        // The checks are independent ifs, not an else-if chain. If the object matched more than
        // one of these types, each matching builder would run, and the last one to set the
        // clipboard would win. If it matches none, the clipboard is left unchanged. Each builder's
        // 'as' cast yields a non-null object because the builder only runs after the matching 'is'
        // test.
        if (_info is SpectrumGeneralInfo)
          Clipboard.SetDataObject(SpectrumParameter(), true);
        if (_info is SafetyEvaluationGeneralInfo)
          Clipboard.SetDataObject(SafetyEvaluationParameter(), true);
        if (_info is UmtsGeneralInfo)
          Clipboard.SetDataObject(UmtsGeneralParameter(), true);
        if (_info is LteTDDGeneralInfo)
          Clipboard.SetDataObject(LteTDDParameter(), true);
        if (_info is LteGeneralInfo)
          Clipboard.SetDataObject(LteParameter(), true);
        if (_info is N5GGeneralInfo)
          Clipboard.SetDataObject(N5GParameter(), true);
        if (_info is LevelGeneralInfo)
          Clipboard.SetDataObject(LevelParameter(), true);
        if (_info is ScopeGeneralInfo)
          Clipboard.SetDataObject(ScopeParameter(), true);
        if (_info is SafetyEvaluationCondensedGeneralInfo)
          Clipboard.SetDataObject(SafetyEvaluationCondensedParameter(), true);
      }
      else
      {
        Clipboard.SetDataObject(string.Empty, true);
      }
    }

    #endregion

    #endregion

    #region properties

    /// <summary>
    /// Separators passed to the base formatter through the constructor. _endofline also ends every
    /// general-info row built here, so changing it changes both outputs. _tab is used only by the
    /// builders in this class.
    /// </summary>
    static string _postfix = "";
    static string _prefix = "\t";
    static string _endofline = "\r\n";
    static string _beginofline = "";
    static string _tab = "\t";

    #endregion

    #region methods

    /// <summary>
    /// Spectrum listing: the common header block, then frequency span, bandwidth, range, unit,
    /// result and trace rows, then averaging and sweep rows, then the common trailer block. Each
    /// row is DisplayName, tab, value, CRLF. For example, a descriptor labelled Fmin with the value
    /// 100 MHz gives "Fmin\t100 MHz\r\n". A null value concatenates as empty text, leaving the
    /// label and tab followed by CRLF.
    /// </summary>
    private string SpectrumParameter()
    {
      StringBuilder sb = new StringBuilder();

      SpectrumGeneralInfo infospec = _info as SpectrumGeneralInfo;
      // The descriptors supply the row labels through DisplayName. Looking up a name that is not
      // in a PropertyDescriptorCollection returns null, so every quoted name below must exist on
      // the info type, or that row throws NullReferenceException.
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["FMin"].DisplayName + _tab + infospec.FMin + _endofline);
      sb.Append(pdc["FMax"].DisplayName + _tab + infospec.FMax + _endofline);
      sb.Append(pdc["Rbw"].DisplayName + _tab + infospec.Rbw + _endofline);
      sb.Append(pdc["Vbw"].DisplayName + _tab + infospec.Vbw + _endofline);
      sb.Append(pdc["VbwMode"].DisplayName + _tab + infospec.VbwMode + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);

      // Averaging and sweep rows. NoSAvg appears in the Spectrum, both safety evaluation and Level
      // listings, but not in the Umts, Lte, LteTDD or N5G listings.
      sb.Append(pdc["AverageMethod"].DisplayName + _tab + infospec.AverageMethod + _endofline);
      sb.Append(pdc["AverageTime"].DisplayName + _tab + infospec.AverageTime + _endofline);
      sb.Append(pdc["NumberOfAverages"].DisplayName + _tab + infospec.NumberOfAverages + _endofline);
      sb.Append(pdc["AvgProgress"].DisplayName + _tab + infospec.AvgProgress + _endofline);
      sb.Append(pdc["NoSAvg"].DisplayName + _tab + infospec.NoSAvg + _endofline);
      sb.Append(pdc["SweepTime"].DisplayName + _tab + infospec.SweepTime + _endofline);
      sb.Append(pdc["SweepCounter"].DisplayName + _tab + infospec.SweepCounter + _endofline);

      // The trailer has the same layout for every builder, so each listing ends with identical
      // setup, device, GPS and comment rows.
      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }

    /// <summary>
    /// Uses the same frame as SpectrumParameter. The measurement rows start with RbwMode and add
    /// IgnoringGaps and the KNoiseCaptFact and NoiseCap pair, in place of the FMin, FMax, Vbw and
    /// VbwMode rows. SafetyEvaluationCondensedParameter writes the same row names in the same
    /// order.
    /// </summary>
    private string SafetyEvaluationParameter()
    {
      StringBuilder sb = new StringBuilder();

      SafetyEvaluationGeneralInfo infospec = _info as SafetyEvaluationGeneralInfo;
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["RbwMode"].DisplayName + _tab + infospec.RbwMode + _endofline);
      sb.Append(pdc["Rbw"].DisplayName + _tab + infospec.Rbw + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);
      sb.Append(pdc["IgnoringGaps"].DisplayName + _tab + infospec.IgnoringGaps + _endofline);
      sb.Append(pdc["KNoiseCaptFact"].DisplayName + _tab + infospec.KNoiseCaptFact + _endofline);
      sb.Append(pdc["NoiseCap"].DisplayName + _tab + infospec.NoiseCap + _endofline);

      sb.Append(pdc["AverageMethod"].DisplayName + _tab + infospec.AverageMethod + _endofline);
      sb.Append(pdc["AverageTime"].DisplayName + _tab + infospec.AverageTime + _endofline);
      sb.Append(pdc["NumberOfAverages"].DisplayName + _tab + infospec.NumberOfAverages + _endofline);
      sb.Append(pdc["AvgProgress"].DisplayName + _tab + infospec.AvgProgress + _endofline);
      sb.Append(pdc["NoSAvg"].DisplayName + _tab + infospec.NoSAvg + _endofline);
      sb.Append(pdc["SweepTime"].DisplayName + _tab + infospec.SweepTime + _endofline);
      sb.Append(pdc["SweepCounter"].DisplayName + _tab + infospec.SweepCounter + _endofline);

      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }

    /// <summary>
    /// UmtsGeneralParameter writes one Fcent row where the span rows would be, has no bandwidth
    /// rows, and omits NoSAvg from its averaging rows.
    /// </summary>
    private string UmtsGeneralParameter()
    {
      StringBuilder sb = new StringBuilder();

      UmtsGeneralInfo infospec = _info as UmtsGeneralInfo;
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["Fcent"].DisplayName + _tab + infospec.Fcent + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);
      sb.Append(pdc["KNoiseCaptFact"].DisplayName + _tab + infospec.KNoiseCaptFact + _endofline);
      sb.Append(pdc["NoiseCap"].DisplayName + _tab + infospec.NoiseCap + _endofline);

      sb.Append(pdc["AverageMethod"].DisplayName + _tab + infospec.AverageMethod + _endofline);
      sb.Append(pdc["AverageTime"].DisplayName + _tab + infospec.AverageTime + _endofline);
      sb.Append(pdc["NumberOfAverages"].DisplayName + _tab + infospec.NumberOfAverages + _endofline);
      sb.Append(pdc["AvgProgress"].DisplayName + _tab + infospec.AvgProgress + _endofline);
      sb.Append(pdc["SweepTime"].DisplayName + _tab + infospec.SweepTime + _endofline);
      sb.Append(pdc["SweepCounter"].DisplayName + _tab + infospec.SweepCounter + _endofline);

      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }
    
    /// <summary>
    /// LteParameter writes Fcent and Rbw, then CellSync and CPLength, then the range and trace
    /// rows. The SignalsSelected row and its count follow, ahead of the noise capture pair.
    /// </summary>
    private string LteParameter()
    {
      StringBuilder sb = new StringBuilder();

      LteGeneralInfo infospec = _info as LteGeneralInfo;
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["Fcent"].DisplayName + _tab + infospec.Fcent + _endofline);
      sb.Append(pdc["Rbw"].DisplayName + _tab + infospec.Rbw + _endofline);
      sb.Append(pdc["CellSync"].DisplayName + _tab + infospec.CellSync + _endofline);
      sb.Append(pdc["CPLength"].DisplayName + _tab + infospec.CPLength + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);
      sb.Append(pdc["SignalsSelected"].DisplayName + _tab + infospec.SignalsSelected + _endofline);
      sb.Append(pdc["NoOfSignalsSelected"].DisplayName + _tab + infospec.NoOfSignalsSelected + _endofline);
      
      sb.Append(pdc["KNoiseCaptFact"].DisplayName + _tab + infospec.KNoiseCaptFact + _endofline);
      sb.Append(pdc["NoiseCap"].DisplayName + _tab + infospec.NoiseCap + _endofline);

      sb.Append(pdc["AverageMethod"].DisplayName + _tab + infospec.AverageMethod + _endofline);
      sb.Append(pdc["AverageTime"].DisplayName + _tab + infospec.AverageTime + _endofline);
      sb.Append(pdc["NumberOfAverages"].DisplayName + _tab + infospec.NumberOfAverages + _endofline);
      sb.Append(pdc["AvgProgress"].DisplayName + _tab + infospec.AvgProgress + _endofline);
      sb.Append(pdc["SweepTime"].DisplayName + _tab + infospec.SweepTime + _endofline);
      sb.Append(pdc["SweepCounter"].DisplayName + _tab + infospec.SweepCounter + _endofline);

      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }

    /// <summary>
    /// Matches LteParameter row for row except for the extra UpDownLinkConfig row after Rbw. The
    /// two methods share no code, so an edit to a shared row has to be made in both.
    /// </summary>
    private string LteTDDParameter()
    {
      StringBuilder sb = new StringBuilder();

      LteTDDGeneralInfo infospec = _info as LteTDDGeneralInfo;
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["Fcent"].DisplayName + _tab + infospec.Fcent + _endofline);
      sb.Append(pdc["Rbw"].DisplayName + _tab + infospec.Rbw + _endofline);
      sb.Append(pdc["UpDownLinkConfig"].DisplayName + _tab + infospec.UpDownLinkConfig + _endofline);
      sb.Append(pdc["CellSync"].DisplayName + _tab + infospec.CellSync + _endofline);
      sb.Append(pdc["CPLength"].DisplayName + _tab + infospec.CPLength + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);
      sb.Append(pdc["SignalsSelected"].DisplayName + _tab + infospec.SignalsSelected + _endofline);
      sb.Append(pdc["NoOfSignalsSelected"].DisplayName + _tab + infospec.NoOfSignalsSelected + _endofline);

      sb.Append(pdc["KNoiseCaptFact"].DisplayName + _tab + infospec.KNoiseCaptFact + _endofline);
      sb.Append(pdc["NoiseCap"].DisplayName + _tab + infospec.NoiseCap + _endofline);

      sb.Append(pdc["AverageMethod"].DisplayName + _tab + infospec.AverageMethod + _endofline);
      sb.Append(pdc["AverageTime"].DisplayName + _tab + infospec.AverageTime + _endofline);
      sb.Append(pdc["NumberOfAverages"].DisplayName + _tab + infospec.NumberOfAverages + _endofline);
      sb.Append(pdc["AvgProgress"].DisplayName + _tab + infospec.AvgProgress + _endofline);
      sb.Append(pdc["SweepTime"].DisplayName + _tab + infospec.SweepTime + _endofline);
      sb.Append(pdc["SweepCounter"].DisplayName + _tab + infospec.SweepCounter + _endofline);

      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }

    /// <summary>
    /// Laid out like LteParameter, except that a single Scs row takes the place of the Rbw,
    /// CellSync and CPLength rows.
    /// </summary>
    private string N5GParameter()
    {
      StringBuilder sb = new StringBuilder();

      N5GGeneralInfo infospec = _info as N5GGeneralInfo;
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["Fcent"].DisplayName + _tab + infospec.Fcent + _endofline);
      sb.Append(pdc["Scs"].DisplayName + _tab + infospec.Scs + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);
      sb.Append(pdc["SignalsSelected"].DisplayName + _tab + infospec.SignalsSelected + _endofline);
      sb.Append(pdc["NoOfSignalsSelected"].DisplayName + _tab + infospec.NoOfSignalsSelected + _endofline);

      sb.Append(pdc["KNoiseCaptFact"].DisplayName + _tab + infospec.KNoiseCaptFact + _endofline);
      sb.Append(pdc["NoiseCap"].DisplayName + _tab + infospec.NoiseCap + _endofline);

      sb.Append(pdc["AverageMethod"].DisplayName + _tab + infospec.AverageMethod + _endofline);
      sb.Append(pdc["AverageTime"].DisplayName + _tab + infospec.AverageTime + _endofline);
      sb.Append(pdc["NumberOfAverages"].DisplayName + _tab + infospec.NumberOfAverages + _endofline);
      sb.Append(pdc["AvgProgress"].DisplayName + _tab + infospec.AvgProgress + _endofline);
      sb.Append(pdc["SweepTime"].DisplayName + _tab + infospec.SweepTime + _endofline);
      sb.Append(pdc["SweepCounter"].DisplayName + _tab + infospec.SweepCounter + _endofline);

      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }

    /// <summary>
    /// LevelParameter writes Fcent with Rbw, Vbw and VbwMode, then the range, trace and noise
    /// capture rows. Its averaging section has AvgProgress, NoSAvg and RMSavgTime, but no
    /// AverageMethod, AverageTime or NumberOfAverages rows.
    /// </summary>
    private string LevelParameter()
    {
      StringBuilder sb = new StringBuilder();

      LevelGeneralInfo infospec = _info as LevelGeneralInfo;
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["Fcent"].DisplayName + _tab + infospec.Fcent + _endofline);
      sb.Append(pdc["Rbw"].DisplayName + _tab + infospec.Rbw + _endofline);
      sb.Append(pdc["Vbw"].DisplayName + _tab + infospec.Vbw + _endofline);
      sb.Append(pdc["VbwMode"].DisplayName + _tab + infospec.VbwMode + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);
      sb.Append(pdc["KNoiseCaptFact"].DisplayName + _tab + infospec.KNoiseCaptFact + _endofline);
      sb.Append(pdc["NoiseCap"].DisplayName + _tab + infospec.NoiseCap + _endofline);

      sb.Append(pdc["AvgProgress"].DisplayName + _tab + infospec.AvgProgress + _endofline);
      sb.Append(pdc["NoSAvg"].DisplayName + _tab + infospec.NoSAvg + _endofline);
      sb.Append(pdc["RMSavgTime"].DisplayName + _tab + infospec.RMSavgTime + _endofline);
      sb.Append(pdc["SweepTime"].DisplayName + _tab + infospec.SweepTime + _endofline);
      sb.Append(pdc["SweepCounter"].DisplayName + _tab + infospec.SweepCounter + _endofline);

      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }
    /// <summary>
    /// ScopeParameter writes Fcent, TimeSpan and TimeResolution, then the bandwidth rows, then
    /// seven trigger rows. Unlike the other builders, it writes no averaging, sweep or noise
    /// capture rows.
    /// </summary>
    private string ScopeParameter()
    {
      StringBuilder sb = new StringBuilder();

      ScopeGeneralInfo infospec = _info as ScopeGeneralInfo;
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["Fcent"].DisplayName + _tab + infospec.Fcent + _endofline);
      sb.Append(pdc["TimeSpan"].DisplayName + _tab + infospec.TimeSpan + _endofline);
      sb.Append(pdc["TimeResolution"].DisplayName + _tab + infospec.TimeResolution + _endofline);
      sb.Append(pdc["Rbw"].DisplayName + _tab + infospec.Rbw + _endofline);
      sb.Append(pdc["Vbw"].DisplayName + _tab + infospec.Vbw + _endofline);
      sb.Append(pdc["VbwMode"].DisplayName + _tab + infospec.VbwMode + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);
      sb.Append(pdc["TriggerMode"].DisplayName + _tab + infospec.TriggerMode + _endofline);
      sb.Append(pdc["TriggerLevel"].DisplayName + _tab + infospec.TriggerLevel + _endofline);
      sb.Append(pdc["TriggerDelay"].DisplayName + _tab + infospec.TriggerDelay + _endofline);
      sb.Append(pdc["TriggerEdge"].DisplayName + _tab + infospec.TriggerEdge + _endofline);
      sb.Append(pdc["TriggerStartDate"].DisplayName + _tab + infospec.TriggerStartDate + _endofline);
      sb.Append(pdc["TriggerStartTime"].DisplayName + _tab + infospec.TriggerStartTime + _endofline);
      sb.Append(pdc["TriggerState"].DisplayName + _tab + infospec.TriggerState + _endofline);

      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }
    /// <summary>
    /// Its rows are the same as SafetyEvaluationParameter's; only the info type cast from _info
    /// differs. The code is duplicated, so an edit to one listing does not carry over to the other.
    /// </summary>
    private string SafetyEvaluationCondensedParameter()
    {
      StringBuilder sb = new StringBuilder();

      SafetyEvaluationCondensedGeneralInfo infospec = _info as SafetyEvaluationCondensedGeneralInfo;
      PropertyDescriptorCollection pdc = _info.GetProperties();

      //Common
      sb.Append(commonblock_I(infospec, pdc));

      sb.Append(pdc["RbwMode"].DisplayName + _tab + infospec.RbwMode + _endofline);
      sb.Append(pdc["Rbw"].DisplayName + _tab + infospec.Rbw + _endofline);
      sb.Append(pdc["MeasurementRange"].DisplayName + _tab + infospec.MeasurementRange + _endofline);
      sb.Append(pdc["Unit"].DisplayName + _tab + infospec.Unit + _endofline);
      sb.Append(pdc["ResultType"].DisplayName + _tab + infospec.ResultType + _endofline);
      sb.Append(pdc["NoOfUsedTraces"].DisplayName + _tab + infospec.NoOfUsedTraces + _endofline);
      sb.Append(pdc["IgnoringGaps"].DisplayName + _tab + infospec.IgnoringGaps + _endofline);
      sb.Append(pdc["KNoiseCaptFact"].DisplayName + _tab + infospec.KNoiseCaptFact + _endofline);
      sb.Append(pdc["NoiseCap"].DisplayName + _tab + infospec.NoiseCap + _endofline);

      sb.Append(pdc["AverageMethod"].DisplayName + _tab + infospec.AverageMethod + _endofline);
      sb.Append(pdc["AverageTime"].DisplayName + _tab + infospec.AverageTime + _endofline);
      sb.Append(pdc["NumberOfAverages"].DisplayName + _tab + infospec.NumberOfAverages + _endofline);
      sb.Append(pdc["AvgProgress"].DisplayName + _tab + infospec.AvgProgress + _endofline);
      sb.Append(pdc["NoSAvg"].DisplayName + _tab + infospec.NoSAvg + _endofline);
      sb.Append(pdc["SweepTime"].DisplayName + _tab + infospec.SweepTime + _endofline);
      sb.Append(pdc["SweepCounter"].DisplayName + _tab + infospec.SweepCounter + _endofline);

      sb.Append(commonblock_II(infospec, pdc));

      return sb.ToString();
    }

    /// <summary>
    /// Header rows shared by every listing, all read from the info object passed in. The parameter
    /// is typed as the base class, so only members declared on CModelDataAsStringsBase can be used
    /// here.
    /// </summary>
    private String commonblock_I(CModelDataAsStringsBase _infospec, PropertyDescriptorCollection pdc)
    {
      ISetupCommon _set = _objectmodelservice.SubMeasurement.SetupCommon;

      StringBuilder sb = new StringBuilder();
      sb.Append(pdc["DataSetType"].DisplayName + _tab + _infospec.DataSetType + _endofline);
      sb.Append(pdc["StoreMode"].DisplayName + _tab + _infospec.StoreMode + _endofline);
      sb.Append(pdc["Date"].DisplayName + _tab + _infospec.Date + _endofline);
      sb.Append(pdc["Time"].DisplayName + _tab + _infospec.Time + _endofline);
      sb.Append(pdc["Overdriven"].DisplayName + _tab + _infospec.Overdriven + _endofline);
      return sb.ToString();
    }

    /// <summary>
    /// Trailer rows shared by every listing. The first five values come from the service's
    /// SubMeasurement.SetupCommon rather than from the info object; all rows after them read the
    /// info object.
    /// </summary>
    private String commonblock_II(CModelDataAsStringsBase _infospec, PropertyDescriptorCollection pdc)
    {
      ISetupCommon _set = _objectmodelservice.SubMeasurement.SetupCommon;

      StringBuilder sb = new StringBuilder();

      sb.Append(pdc["StandardName"].DisplayName + _tab + _set.StandardName + _endofline);
      sb.Append(pdc["ServiceTableName"].DisplayName + _tab + _set.ServiceTableName + _endofline);
      sb.Append(pdc["CableName"].DisplayName + _tab + _set.CableInfo.Name + _endofline);
      sb.Append(pdc["AntennaName"].DisplayName + _tab + _set.AntennaInfo.Name + _endofline);
      sb.Append(pdc["Axis"].DisplayName + _tab + _set.AxisDirection.ToString() + _endofline);

      // From here on, values come from the info object again, while the labels still come from the
      // same descriptor collection.
      sb.Append(pdc["DeviceSerialNumber"].DisplayName + _tab + _infospec.DeviceSerialNumber + _endofline);
      sb.Append(pdc["DeviceFirmwareVersion"].DisplayName + _tab + _infospec.DeviceFirmwareVersion + _endofline);
      sb.Append(pdc["DeviceCalibrationDate"].DisplayName + _tab + _infospec.DeviceCalibrationDate + _endofline);
      sb.Append(pdc["CableSerialNumber"].DisplayName + _tab + _infospec.CableSerialNumber + _endofline);
      // With a null or empty cable serial number, the calibration-date row is only the label and
      // CRLF, with no tab. That row therefore has one field instead of two, and no date value is
      // written.
      if (String.IsNullOrEmpty(_infospec.CableSerialNumber))
      {
        sb.Append(pdc["CableCalibrationDate"].DisplayName + _endofline);
      }
      else
      {
        sb.Append(pdc["CableCalibrationDate"].DisplayName + _tab + _infospec.CableCalibrationDate + _endofline);
      }

      sb.Append(pdc["AntennaSerialNumber"].DisplayName + _tab + _infospec.AntennaSerialNumber + _endofline);
      // This date row depends on the antenna name from the setup, not on AntennaSerialNumber. A
      // named antenna gets label, tab and date; a null or empty name gets the label alone, as in
      // the cable case above.
      if (!String.IsNullOrEmpty(_set.AntennaInfo.Name))
      {
        sb.Append(pdc["AntennaCalibrationDate"].DisplayName + _tab + _infospec.AntennaCalibrationDate + _endofline);
      }
      else
      {
        sb.Append(pdc["AntennaCalibrationDate"].DisplayName + _endofline);
      }

      // GPS rows are written from the info object whatever value GpsFlag holds, so they appear in
      // every listing.
      sb.Append(pdc["GpsFlag"].DisplayName + _tab + _infospec.GpsFlag + _endofline);
      sb.Append(pdc["GpsQuality"].DisplayName + _tab + _infospec.GpsQuality + _endofline);
      sb.Append(pdc["GpsSatellitesInUse"].DisplayName + _tab + _infospec.GpsSatellitesInUse + _endofline);
      sb.Append(pdc["GpsFix"].DisplayName + _tab + _infospec.GpsFix + _endofline);
      sb.Append(pdc["GpsAltitude"].DisplayName + _tab + _infospec.GpsAltitude + _endofline);
      sb.Append(pdc["GpsLatitude"].DisplayName + _tab + _infospec.GpsLatitude + _endofline);
      sb.Append(pdc["GpsLongitude"].DisplayName + _tab + _infospec.GpsLongitude + _endofline);

      // These are the final rows, so every listing ends with the Comment row and its CRLF.
      sb.Append(pdc["VoiceCommentAvailable"].DisplayName + _tab + _infospec.VoiceCommentAvailable + _endofline);
      sb.Append(pdc["Comment"].DisplayName + _tab + _infospec.Comment + _endofline);

      return sb.ToString();
    }

    #endregion;
  }
}
