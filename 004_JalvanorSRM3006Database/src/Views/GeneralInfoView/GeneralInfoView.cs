/*
 * Shows the general information of one measurement data set as a two-column parameter/value list
 * in a tree control, and lets the user copy that list to the clipboard. The injected presenter
 * gets this view as its back-reference. It then calls one of the Show methods. Each Show method
 * first resets the tree to two localized columns and stores the info object's property descriptors
 * in _pdc. It then appends rows through AddGeneralInfoNode, AddContextNodes and AddGpsNodes, all
 * of which take their row labels from _pdc, so _pdc must be set before any row is added. When
 * nothing is shown, Clear leaves a single placeholder row in one untitled column, and Ctrl+C in
 * the tree turns whatever rows are present into a clipboard table.
 */
using System;
using System.Windows.Forms;
using Jalvanor.Infrastructure.Interface;
using Jalvanor.SRM3006.Database.Modules;
using Jalvanor.SRM3006.Database.Services.Interfaces;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using Jalvanor.SRM3006.Database.Views.Interfaces.Constants;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.Database.Views.Interfaces.PresenterConstants;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using DevComponents.AdvTree;
using System.ComponentModel;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRMConstants;
using SRMInterchange.Helper;





namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
	[SmartPart]
	public partial class GeneralInfoView : UserControl, IGeneralInfoView, IManagedFocus, SRMInterchange.IProvideCopyToClipboardData
	{
		#region members

		/// <summary>
		/// Assigned only through the Presenter setter. OnLoad, LocalizeView,
		/// IsClipboardDataAvailable and the visibility handler all dereference it, so they rely on
		/// injection having happened first. Dispose in the designer part removes this view from the
		/// presenter's WorkItem before disposing the presenter.
		/// </summary>
		GeneralInfoViewPresenter _presenter;
		/// <summary>
		/// Property descriptors of the info object currently shown, used to turn a property name
		/// into the label of a row. It keeps the last assigned collection until the next Show call.
		/// A name that is missing from it makes the indexer return null, and reading DisplayName
		/// then throws.
		/// </summary>
		private PropertyDescriptorCollection _pdc;
		/// <summary>
		/// Scratch node and cell that every row-adding helper overwrites, so after a rebuild they
		/// refer only to the last row appended.
		/// </summary>
		private Node _node;
		private Cell _cell;

		#endregion

		#region properties

		/// <summary>
		/// The ObjectBuilder attribute makes the framework build a new presenter and pass it to
		/// this setter when the view is created. The setter immediately points the presenter back
		/// at this view so it can call the Show methods.
		/// </summary>
		[CreateNew]
		public GeneralInfoViewPresenter Presenter
		{
			set
			{
				_presenter = value;
				_presenter.View = this;
			}
		}

		#endregion

		#region construction and initialization

		public GeneralInfoView()
		{
			InitializeComponent();
		}

		#endregion

		/// <summary>
		/// The presenter is notified first. Clear then puts the placeholder row in place, and only
		/// after that does base.OnLoad raise the Load event to subscribers.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			_presenter.OnViewReady();
			
			Clear();
			base.OnLoad(e);
		}
		
		/// <summary>
		/// Rebuilds the column layout for real data: any existing columns and rows are removed and
		/// replaced with a parameter column and a value column. Every Show method calls it first,
		/// because the rows are appended and would otherwise pile up under the previous data set.
		/// </summary>
		private void PrepareList()
		{
			_generalInfo.Columns.Clear();
			_generalInfo.Nodes.Clear();
			_generalInfo.RefreshItems();
			
			//Definition der Spalten
			DevComponents.AdvTree.ColumnHeader columnHeader = new DevComponents.AdvTree.ColumnHeader();
			// Header texts come from LanguagePicker each time the list is prepared, so a later
			// LocalizeView run picks up the current language.
			columnHeader.Text = LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_ParameterHeader");
			columnHeader.Visible = true;
			_generalInfo.Columns.Add(columnHeader);

			DevComponents.AdvTree.ColumnHeader columnHeader2 = new DevComponents.AdvTree.ColumnHeader();
			columnHeader2.Text = LanguagePicker.Instance.GetValueForID("ID_GeneralInfo_ValueHeader");
			columnHeader2.Visible = true;
			_generalInfo.Columns.Add(columnHeader2);
			// Grid lines are turned on only for real data. Clear switches them off because its
			// single placeholder row has no table to outline.
			SetLineVisibility(true);
		}

		/// <summary>
		/// Column widths depend on the control's width, so they are recomputed on every resize. The
		/// same helper also runs at the end of each rebuild.
		/// </summary>
		void GeneralInfoView_SizeChanged(object sender, EventArgs e)
		{
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

		/// <summary>
		/// Resets the tree to its empty state: one visible column with no header text and one row
		/// holding the localized "no data sets" text. Selected nodes are cleared as well, so
		/// nothing stays selected from the previous data. GetClipboardData on this state yields a
		/// one-column table named "0" with the placeholder text as its only row.
		/// </summary>
		public void Clear()
		{
			_generalInfo.Columns.Clear();
			_generalInfo.Nodes.Clear();
			_generalInfo.SelectedNodes.Clear();

			DevComponents.AdvTree.ColumnHeader columnHeader = new DevComponents.AdvTree.ColumnHeader();
			columnHeader.Visible = true;
			SetLineVisibility(false);
			_generalInfo.Columns.Add(columnHeader);
			Node node = new Node();
			node.Text = LanguagePicker.Instance.GetValueForID("ID_NoDataSetsAvailable");
			_generalInfo.Nodes.Add(node);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

		
		/// <summary>
		/// Set visibility of horizontal and vertical lines
		/// </summary>
		/// <param name="visible">determines visibility</param>
		private void SetLineVisibility(bool visible)
		{
			_generalInfo.GridColumnLines = visible;
			_generalInfo.GridRowLines = visible;
		}


		/// <summary>
		/// Answered entirely by the presenter; the rows currently in the tree are not consulted.
		/// </summary>
		public bool IsClipboardDataAvailable
		{
			get { return _presenter.IsCliboardDataAvailable(); }
		}

		/// <summary>
		/// Copies the top-level rows of the tree into a single table called "GeneralInfo" that has
		/// one column per tree column, and returns null when the tree has no columns at all. Child
		/// nodes are not visited.
		/// </summary>
		public SRMInterchange.CopyToClipboardData GetClipboardData()
		{
			if (_generalInfo.Columns.Count <= 0) return null;
			SRMInterchange.CopyToClipboardData clipboardData = new SRMInterchange.CopyToClipboardData();
			SRMInterchange.CopyToClipboardDataTable dataTable = new SRMInterchange.CopyToClipboardDataTable("GeneralInfo", _generalInfo.Columns.Count);

			// A column with an empty header is named by its index. After Clear the only column has
			// no header and becomes "0"; after a Show call the two columns carry the localized
			// parameter and value headers.
			for (int i = 0; i < _generalInfo.Columns.Count; i++)
				if (string.IsNullOrEmpty(_generalInfo.Columns[i].Text))
					dataTable.RenameColumn(i, i.ToString());
				else dataTable.RenameColumn(i, _generalInfo.Columns[i].Text);

			foreach (Node node in _generalInfo.Nodes)
			{
				// The row length comes from the node's own cell count. A row built by
				// AddGeneralInfoNode has two cells: the node text, which is the parameter label,
				// and the added value cell.
				string[] row = new string[node.Cells.Count];
				for (int i = 0; i < node.Cells.Count; i++)
					row[i] = node.Cells[i].Text;
				dataTable.Rows.Add(row);
			}

			clipboardData.Tables.Add(dataTable);
			return clipboardData;
		}

		#region IGeneralInfoView Members

		/// <summary>
		/// Re-renders in the current language. Clear re-reads the placeholder text, and the
		/// presenter's ShowGeneralInfo call leads back into a Show method, which re-reads the
		/// column headers.
		/// </summary>
		public void LocalizeView()
		{
			Clear();
			_presenter.ShowGeneralInfo();
		}

		/// <summary>
		/// Hilfsfunktion, um die übergebenen Werte in einem Node des GeneralInfo Tree einzutragen.
		/// In der linken Spalte wird der Deskriptor des Übergebenen Objekts eingetragen.
		/// in der rechten Spalte der TextWert des Objekts aus dem übergebenen MemberArray.
		/// </summary>
		/// <param name="aValueAsString">Objectparameter der im Deskriptor gesucht wird</param>
		/// <param name="aMemberName">Parameterwert als Text</param>
		private void AddGeneralInfoNode(string aValueAsString, string aMemberName)
		{
			// The row label is the DisplayName of the property whose name is passed first, looked
			// up in _pdc. The cell text is the second argument taken verbatim, so an empty string
			// gives a labelled row with a blank value. Rows are appended at the end, so the order
			// of calls is the order on screen.
			_node = new Node();
			_cell = new Cell();
			_node.Text = _pdc[aValueAsString].DisplayName;
			_cell.Text = aMemberName;
			_node.Cells.Add(_cell);
			_generalInfo.Nodes.Add(_node);
		}

		/// <summary>
		/// Handles the tree's KeyPress event. In WinForms, Ctrl+C arrives as the control character
		/// 3. Passing this view hands the copy manager an IProvideCopyToClipboardData provider
		/// whose GetClipboardData builds the table. Every other key is ignored.
		/// </summary>
		private void _generalInfo_KeyPress(object sender, KeyPressEventArgs e)
		{
			int key = (int)e.KeyChar;
			switch(key)
			{
				case 3: // Ctrl+C
					SRMInterchange.CopyToClipboardManager.CopyDataToClipboard(this);
					break;
			}
		}

		/// <summary>
		/// Hilfsfunktion, um die GPS Werte als Nodes im Tree aufzubereiten
		/// </summary>
		/// <param name="info">CModelDataAsString Element mit den GPS Informationen</param>
		private void AddGpsNodes(CModelDataAsStrings info)
		{
			// Appends seven GPS rows in a fixed order, from flag and quality down to latitude and
			// longitude, each built the same way as AddGeneralInfoNode builds a row. The object
			// behind _pdc therefore must expose properties with these exact Gps names.
			_node = new Node();
			_cell = new Cell();
			_node.Text = _pdc["GpsFlag"].DisplayName; ;
			_cell.Text = info.GpsFlag;
			_node.Cells.Add(_cell);
			_generalInfo.Nodes.Add(_node);

			_node = new Node();
			_cell = new Cell();
			_node.Text = _pdc["GpsQuality"].DisplayName; ;
			_cell.Text = info.GpsQuality;
			_node.Cells.Add(_cell);
			_generalInfo.Nodes.Add(_node);

			_node = new Node();
			_cell = new Cell();
			_node.Text = _pdc["GpsSatellitesInUse"].DisplayName; ;
			_cell.Text = info.GpsSatellitesInUse;
			_node.Cells.Add(_cell);
			_generalInfo.Nodes.Add(_node);

			_node = new Node();
			_cell = new Cell();
			_node.Text = _pdc["GpsFix"].DisplayName; ;
			_cell.Text = info.GpsFix;
			_node.Cells.Add(_cell);
			_generalInfo.Nodes.Add(_node);

			_node = new Node();
			_cell = new Cell();
			_node.Text = _pdc["GpsAltitude"].DisplayName; ;
			_cell.Text = info.GpsAltitude;
			_node.Cells.Add(_cell);
			_generalInfo.Nodes.Add(_node);

			_node = new Node();
			_cell = new Cell();
			_node.Text = _pdc["GpsLatitude"].DisplayName; ;
			_cell.Text = info.GpsLatitude;
			_node.Cells.Add(_cell);
			_generalInfo.Nodes.Add(_node);

			_node = new Node();
			_cell = new Cell();
			_node.Text = _pdc["GpsLongitude"].DisplayName; ;
			_cell.Text = info.GpsLongitude;
			_node.Cells.Add(_cell);
			_generalInfo.Nodes.Add(_node);
		}

		/// <summary>
		/// Adds the context nodes.
		/// </summary>
		/// <param name="info">The info.</param>

		private void AddContextNodes(CModelDataAsStrings info)
		{
			// Appends the rows shared by most data-set types: eight standard, device and accessory
			// rows, then cable and antenna serial and calibration rows. Every Show method except
			// the condensed safety evaluation one passes its info here. Those rows are inlined
			// there instead, in the same order.
			AddGeneralInfoNode("StandardName", info.StandardName);
			AddGeneralInfoNode("ServiceTableName", info.ServiceTableName);
			AddGeneralInfoNode("CableName", info.CableName);
			AddGeneralInfoNode("AntennaName", info.AntennaName);
			AddGeneralInfoNode("Axis",info.Axis);
			AddGeneralInfoNode("DeviceSerialNumber", info.DeviceSerialNumber);
			AddGeneralInfoNode("DeviceFirmwareVersion", info.DeviceFirmwareVersion);
			AddGeneralInfoNode("DeviceCalibrationDate", info.DeviceCalibrationDate);

			//if there is no cable or antenna, leave the rows for serial number and calibration date empty
			if (!String.IsNullOrEmpty(info.CableName))
			{
				AddGeneralInfoNode("CableSerialNumber", info.CableSerialNumber);
				AddGeneralInfoNode("CableCalibrationDate", info.CableCalibrationDate);
			}
			else
			{
				AddGeneralInfoNode("CableSerialNumber", string.Empty);
				AddGeneralInfoNode("CableCalibrationDate", string.Empty);
			}
			
			if (!String.IsNullOrEmpty(info.AntennaName))
			{
				AddGeneralInfoNode("AntennaSerialNumber", info.AntennaSerialNumber);
				AddGeneralInfoNode("AntennaCalibrationDate", info.AntennaCalibrationDate);
			}
			else
			{
				AddGeneralInfoNode("AntennaSerialNumber", string.Empty);
				AddGeneralInfoNode("AntennaCalibrationDate", string.Empty);
			}
		}

		/// <summary>
		/// Anzeige von allgemeinen Informationen der SafetyEvaluation oder des SpectrumCursor.
		/// Die Informationen werden von der entsprechenden Methode in der Serviceklasse abgefragt, 
		/// in String Format umgewandelt und mit der Methode <see cref="GeneralInfoView.AddGeneralInfoNode"/> im
		/// Tree der DataSetView angezeigt.
		/// </summary>
		/// <param name="info">Alle verfügbaren Generalinfos</param>
		public void ShowSafetyEvaluationGeneralInfo(SafetyEvaluationGeneralInfo info)
		{
			// PrepareList must come first because it clears the previous rows. _pdc must be set
			// before the first row is added because every label is looked up in it.
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("RbwMode", info.RbwMode);
			AddGeneralInfoNode("Rbw", info.Rbw);
			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
            AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);
            AddGeneralInfoNode("IgnoringGaps", info.IgnoringGaps);
            AddGeneralInfoNode("KNoiseCaptFact", info.KNoiseCaptFact);
			AddGeneralInfoNode("NoiseCap",  info.NoiseCap);
			AddGeneralInfoNode("AverageMethod", info.AverageMethod);
			AddGeneralInfoNode("AverageTime", info.AverageTime);
			AddGeneralInfoNode("NumberOfAverages", info.NumberOfAverages);
			AddGeneralInfoNode("AvgProgress", info.AvgProgress);
			AddGeneralInfoNode("NoSAvg", info.NoSAvg);
			AddGeneralInfoNode("SweepTime", info.SweepTime);
			AddGeneralInfoNode("SweepCounter", info.SweepCounter);
			// Context and GPS rows sit between the measurement settings and the comment rows. In
			// total this method adds 21 + 12 + 7 + 2 = 42 rows.
			AddContextNodes(info);
			AddGpsNodes(info);
			AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			// Widths are computed only after the last row is in, since they depend on the row
			// contents.
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

        /// <summary>
        /// Anzeige von allgemeinen Informationen eines Spektrums.
		/// Die Informationen werden von der entsprechenden Methode in der Serviceklasse abgefragt, 
		/// in String Format umgewandelt und mit der Methode <see cref="GeneralInfoView.AddGeneralInfoNode"/> im
		/// Tree der DataSetView angezeigt.
        /// </summary>
        /// <param name="info">Alle allgemeinen Informationen</param>
		public void ShowSpectrumGeneralInfo(SpectrumGeneralInfo info)
		{
			// Same rebuild sequence as the safety evaluation view, with frequency-span and
			// video-bandwidth rows instead of the RBW mode, gap and noise rows.
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("FMin", info.FMin);
			AddGeneralInfoNode("FMax", info.FMax);
			AddGeneralInfoNode("Rbw", info.Rbw);
			AddGeneralInfoNode("Vbw", info.Vbw);
			AddGeneralInfoNode("VbwMode", info.VbwMode);

			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
			AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);

			AddGeneralInfoNode("AverageMethod", info.AverageMethod);
			AddGeneralInfoNode("AverageTime", info.AverageTime);
			AddGeneralInfoNode("NumberOfAverages", info.NumberOfAverages);
			AddGeneralInfoNode("AvgProgress", info.AvgProgress);
			AddGeneralInfoNode("NoSAvg", info.NoSAvg);
			AddGeneralInfoNode("SweepTime", info.SweepTime);
			AddGeneralInfoNode("SweepCounter", info.SweepCounter);
			AddContextNodes(info);
			AddGpsNodes(info);
			AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
			// Only this Show method brings the control to the top of its parent's z-order after
			// filling it.
			BringToFront();
		}

		public void ShowUmtsGeneralInfo(UmtsGeneralInfo info)
		{
			// Rebuild for a centre-frequency based data set. It has no RBW or NoSAvg row but
			// includes the noise-capture rows.
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("Fcent", info.Fcent);
			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
            AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);
            AddGeneralInfoNode("KNoiseCaptFact", info.KNoiseCaptFact);

			AddGeneralInfoNode("NoiseCap", info.NoiseCap);
			AddGeneralInfoNode("AverageMethod", info.AverageMethod);
			AddGeneralInfoNode("AverageTime", info.AverageTime);
			AddGeneralInfoNode("NumberOfAverages", info.NumberOfAverages);
			AddGeneralInfoNode("AvgProgress", info.AvgProgress);
			AddGeneralInfoNode("SweepTime", info.SweepTime);
			AddGeneralInfoNode("SweepCounter", info.SweepCounter);
			AddContextNodes(info); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGpsNodes(info);
            AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

		public void ShowLteGeneralInfo(LteGeneralInfo info)
		{
			// Like the UMTS rebuild, plus RBW, cell sync, cyclic prefix length and the
			// selected-signal rows.
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("Fcent", info.Fcent);
			AddGeneralInfoNode("Rbw", info.Rbw);
			AddGeneralInfoNode("CellSync", info.CellSync);
            AddGeneralInfoNode("CPLength", info.CPLength);
			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
            AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);
            AddGeneralInfoNode("SignalsSelected", info.SignalsSelected);
            AddGeneralInfoNode("NoOfSignalsSelected", info.NoOfSignalsSelected);
            AddGeneralInfoNode("KNoiseCaptFact", info.KNoiseCaptFact);
			AddGeneralInfoNode("NoiseCap", info.NoiseCap);
			AddGeneralInfoNode("AverageMethod", info.AverageMethod);
			AddGeneralInfoNode("AverageTime", info.AverageTime);
			AddGeneralInfoNode("NumberOfAverages", info.NumberOfAverages);
			AddGeneralInfoNode("AvgProgress", info.AvgProgress);
			AddGeneralInfoNode("SweepTime", info.SweepTime);
			AddGeneralInfoNode("SweepCounter", info.SweepCounter);
			AddContextNodes(info); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGpsNodes(info);
            AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

		public void ShowLteTDDGeneralInfo(LteTDDGeneralInfo info)
		{
			// Identical to the LTE rebuild except for the extra UpDownLinkConfig row after Rbw.
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("Fcent", info.Fcent);
			AddGeneralInfoNode("Rbw", info.Rbw);
			AddGeneralInfoNode("UpDownLinkConfig", info.UpDownLinkConfig);
			AddGeneralInfoNode("CellSync", info.CellSync);
            AddGeneralInfoNode("CPLength", info.CPLength);
			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
            AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);
            AddGeneralInfoNode("SignalsSelected", info.SignalsSelected);
            AddGeneralInfoNode("NoOfSignalsSelected", info.NoOfSignalsSelected);
            AddGeneralInfoNode("KNoiseCaptFact", info.KNoiseCaptFact);
			AddGeneralInfoNode("NoiseCap", info.NoiseCap);
			AddGeneralInfoNode("AverageMethod", info.AverageMethod);
			AddGeneralInfoNode("AverageTime", info.AverageTime);
			AddGeneralInfoNode("NumberOfAverages", info.NumberOfAverages);
			AddGeneralInfoNode("AvgProgress", info.AvgProgress);
			AddGeneralInfoNode("SweepTime", info.SweepTime);
			AddGeneralInfoNode("SweepCounter", info.SweepCounter);
			AddContextNodes(info);//_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGpsNodes(info);
            AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

		public void ShowN5GGeneralInfo(N5GGeneralInfo info)
		{
			// Any exception raised while rebuilding is caught and discarded. The tree then keeps
			// the rows appended up to the failing step, and the column widths are not recalculated
			// for that call.
			try
			{
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("Fcent", info.Fcent);
			AddGeneralInfoNode("Scs", info.Scs);
			AddGeneralInfoNode("Sensitivity", info.Sensitivity);
			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
            AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);
            AddGeneralInfoNode("SignalsSelected", info.SignalsSelected);
            AddGeneralInfoNode("NoOfSignalsSelected", info.NoOfSignalsSelected);
            AddGeneralInfoNode("KNoiseCaptFact", info.KNoiseCaptFact);
			AddGeneralInfoNode("NoiseCap", info.NoiseCap);
			AddGeneralInfoNode("AverageMethod", info.AverageMethod);
			AddGeneralInfoNode("AverageTime", info.AverageTime);
			AddGeneralInfoNode("NumberOfAverages", info.NumberOfAverages);
			AddGeneralInfoNode("AvgProgress", info.AvgProgress);
			AddGeneralInfoNode("SweepTime", info.SweepTime);
			AddGeneralInfoNode("SweepCounter", info.SweepCounter);
			AddContextNodes(info);//_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGpsNodes(info);
            AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
			}
            catch (Exception)
            {
            }
		}

		public void ShowScopeGeneralInfo(ScopeGeneralInfo info)
		{
			// Rebuild for a time-domain data set. Time span and resolution follow the centre
			// frequency, and seven trigger rows follow the trace count.
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("Fcent", info.Fcent);
			AddGeneralInfoNode("TimeSpan", info.TimeSpan);
			AddGeneralInfoNode("TimeResolution", info.TimeResolution);
			AddGeneralInfoNode("Rbw", info.Rbw);
			AddGeneralInfoNode("Vbw", info.Vbw);
			AddGeneralInfoNode("VbwMode", info.VbwMode);
			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
            AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);
			AddGeneralInfoNode("TriggerMode", info.TriggerMode);
			AddGeneralInfoNode("TriggerLevel", info.TriggerLevel);
			AddGeneralInfoNode("TriggerDelay", info.TriggerDelay);
			AddGeneralInfoNode("TriggerEdge", info.TriggerEdge);
			AddGeneralInfoNode("TriggerStartDate", info.TriggerStartDate);
			AddGeneralInfoNode("TriggerStartTime", info.TriggerStartTime);
			AddGeneralInfoNode("TriggerState", info.TriggerState);
			AddContextNodes(info);
			AddGpsNodes(info);
            AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

		public void ShowLevelGeneralInfo(LevelGeneralInfo info)
		{
			// Rebuild for a level data set. It has no AverageMethod, AverageTime or
			// NumberOfAverages rows, adds RMSavgTime, and lists SweepCounter before SweepTime.
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("Fcent", info.Fcent);
			AddGeneralInfoNode("Rbw", info.Rbw);
			AddGeneralInfoNode("Vbw", info.Vbw);
			AddGeneralInfoNode("VbwMode", info.VbwMode);
			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
            AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);
			AddGeneralInfoNode("KNoiseCaptFact", info.KNoiseCaptFact);
			AddGeneralInfoNode("NoiseCap", info.NoiseCap);
			AddGeneralInfoNode("AvgProgress", info.AvgProgress);
			AddGeneralInfoNode("NoSAvg", info.NoSAvg);
			AddGeneralInfoNode("RMSavgTime", info.RMSavgTime);
			AddGeneralInfoNode("SweepCounter", info.SweepCounter);
			AddGeneralInfoNode("SweepTime", info.SweepTime);
			AddContextNodes(info);
			AddGpsNodes(info);
            AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

		/// <summary>
		/// Same measurement rows as the full safety evaluation view, but the context rows are
		/// written out here instead of going through AddContextNodes. The order and the empty-value
		/// rule for missing cable or antenna must be kept in step with that method by hand.
		/// </summary>
		public void ShowSafetyEvaluationCondensedGeneralInfo(SafetyEvaluationCondensedGeneralInfo info)
		{
			PrepareList();
			_pdc = info.GetProperties(); //_pdc wird in der Methode AddGeneralInfoNode verwendet
			AddGeneralInfoNode("DataSetType", info.DataSetType);
			AddGeneralInfoNode("StoreMode", info.StoreMode);
			AddGeneralInfoNode("Date", info.Date);
			AddGeneralInfoNode("Time", info.Time);
			AddGeneralInfoNode("Overdriven", info.Overdriven);
			AddGeneralInfoNode("RbwMode", info.RbwMode);
			AddGeneralInfoNode("Rbw", info.Rbw);
			AddGeneralInfoNode("MeasurementRange", info.MeasurementRange);
			AddGeneralInfoNode("Unit", info.Unit);
            AddGeneralInfoNode("ResultType", info.ResultType);
            AddGeneralInfoNode("NoOfUsedTraces", info.NoOfUsedTraces);
            AddGeneralInfoNode("IgnoringGaps", info.IgnoringGaps);
            AddGeneralInfoNode("KNoiseCaptFact", info.KNoiseCaptFact);
			AddGeneralInfoNode("NoiseCap",  info.NoiseCap);
			AddGeneralInfoNode("AverageMethod", info.AverageMethod);
			AddGeneralInfoNode("AverageTime", info.AverageTime);
			AddGeneralInfoNode("NumberOfAverages", info.NumberOfAverages);
			AddGeneralInfoNode("AvgProgress", info.AvgProgress);
			AddGeneralInfoNode("NoSAvg", info.NoSAvg);
			AddGeneralInfoNode("SweepTime", info.SweepTime);
			AddGeneralInfoNode("SweepCounter", info.SweepCounter);
			AddGeneralInfoNode("StandardName", info.StandardName);
			AddGeneralInfoNode("ServiceTableName", info.ServiceTableName);
			AddGeneralInfoNode("CableName", info.CableName);
			AddGeneralInfoNode("AntennaName", info.AntennaName);
			AddGeneralInfoNode("Axis", info.Axis);
			AddGeneralInfoNode("DeviceSerialNumber", info.DeviceSerialNumber);
			AddGeneralInfoNode("DeviceFirmwareVersion", info.DeviceFirmwareVersion);
			AddGeneralInfoNode("DeviceCalibrationDate", info.DeviceCalibrationDate);

			//if there is no cable or antenna, leave the rows for serial number and calibration date empty
			if (!String.IsNullOrEmpty(info.CableName))
			{
				AddGeneralInfoNode("CableSerialNumber", info.CableSerialNumber);
				AddGeneralInfoNode("CableCalibrationDate", info.CableCalibrationDate);
			}
			else
			{
				AddGeneralInfoNode("CableSerialNumber", String.Empty);
				AddGeneralInfoNode("CableCalibrationDate", String.Empty);
			}

			if (!String.IsNullOrEmpty(info.AntennaName))
			{
				AddGeneralInfoNode("AntennaSerialNumber", info.AntennaSerialNumber);
				AddGeneralInfoNode("AntennaCalibrationDate", info.AntennaCalibrationDate);
			}
			else
			{
				AddGeneralInfoNode("AntennaSerialNumber", String.Empty);
				AddGeneralInfoNode("AntennaCalibrationDate", String.Empty);
			}
			AddGpsNodes(info);
            AddGeneralInfoNode("VoiceCommentAvailable", info.VoiceCommentAvailable);
			AddGeneralInfoNode("Comment", info.Comment);
			AdvTreeSizeHelper.CalculateColumnSizesGeneralInfo(_generalInfo);
		}

		#endregion

		#region IManagedFocus Members

		/// <summary>
		/// Selects the control and then gives keyboard focus to the tree, so that a following
		/// Ctrl+C reaches the tree's KeyPress handler.
		/// </summary>
		public void SetFocus(bool aFocus)
		{
			Select();
			_generalInfo.Focus();
		}

		#endregion

		/// <summary>
		/// Handles the control's VisibleChanged event and forwards the new Visible value to the
		/// presenter. In WinForms this event also fires when a parent's visibility change alters
		/// this control's effective visibility.
		/// </summary>
		private void GeneralInfoView_VisibleChanged(object sender, EventArgs e)
		{
			_presenter.VisibilityChanged(this.Visible);
		}
	}
}
