/*
 * Shows database index rows in a tree list with eight columns, whose headers are rebuilt and
 * translated each time measurements are prepared for display. The first button toggles the check
 * state of the selected nodes and is enabled only while a selection exists. The second button
 * toggles every node and is enabled after preparation. The device name for a node comes from the
 * serial number of the IDatabaseIdxRow stored in its Tag.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using Microsoft.Practices.CompositeUI.WinForms;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;

using Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

using ColumnHeader = DevComponents.AdvTree.ColumnHeader;

namespace Jalvanor.SRM3006.Database.Views.ImportWizardZip
	{
	public partial class ImportItemsListZip : DatabaseListBaseControl
		{
		#region construction and initializing methods

		public ImportItemsListZip()
			{
			InitializeComponent();
			_scrollPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			}
		#endregion construction and initializing methods

		#region public methods

		/// <summary>
		/// Columns must be recreated before LocalizeThis, because SetColumnsForValidData makes new
		/// header objects and LocalizeThis sets the text on those. Reversing the order would leave
		/// the new headers without titles.
		/// </summary>
		public override void PrepareToDisplayMeasurements()
			{
			base.PrepareToDisplayMeasurements();
			SetColumnsForValidData();
			LocalizeThis();
			// This sets the first button from the selection at display time, and the selection
			// handler keeps it in step afterwards.
			this._button1.Enabled = this._itemList.SelectedNodes.Count>0;
			this._button2.Enabled = true;
			}

		#endregion public methods

		#region protected methods
		protected override void LocalizeThis()
			{
			base.LocalizeThis();

			// LocalizeThis sets no header text for the voice-comment column.
			_index.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseIndexHeaderText");
			_sub.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseSubHeaderText");
			_modus.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseModusHeaderText");
			_info.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseInfoHeaderText");
			_date.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseDateTimeHeaderText");
			_serialNumber.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseSerialNumberHeaderText");
			_comment.Text = LanguagePicker.Instance.GetValueForID("ID_DatabaseCommentHeaderText");
			}

		#endregion protected methods


		#region private methods

		/// <summary>
		/// Clears the list and re-adds all eight columns in display order. Every column except the
		/// comment column autosizes, and CalculateColumnSizes runs only once all of them are
		/// present.
		/// </summary>
		private void SetColumnsForValidData()
			{
			_itemList.Columns.Clear();

			_index = new ColumnHeader();
			_index.Width.AutoSize = true;
			_index.Name = IndexName;
			_itemList.Columns.Add(_index);

			_sub = new ColumnHeader();
			_sub.Name = SubName;
			_sub.Width.AutoSize = true;
			_itemList.Columns.Add(_sub);

			_modus = new ColumnHeader();
			_modus.Name = ModusName;
			_modus.Width.AutoSize = true;
			_itemList.Columns.Add(_modus);

			_info = new ColumnHeader();
			_info.Name = InfoName;
			_info.Width.AutoSize = true;
			_itemList.Columns.Add(_info);

			_voiceCommentAvailable = new ColumnHeader();
			_voiceCommentAvailable.Name = VoiceCommentAvailableName;
			_voiceCommentAvailable.Width.AutoSize = true;
			_itemList.Columns.Add(_voiceCommentAvailable);

			_date = new ColumnHeader();
			_date.Name = DateName;
			_date.Width.AutoSize = true;
			_itemList.Columns.Add(_date);

			_serialNumber = new ColumnHeader();
			_serialNumber.Name = SerialNumberName;
			_serialNumber.Width.AutoSize = true;
			_itemList.Columns.Add(_serialNumber);

			_comment = new ColumnHeader();
			_comment.Name = CommentName;
			_itemList.Columns.Add(_comment);

			CalculateColumnSizes();
			}

		#endregion private methods


		/// <summary>
		/// Only when the user explicitly selected a node,
		/// the button enables.
		/// </summary>
		protected override void _itemList_SelectionChanged(object sender, EventArgs e)
			{
			base._itemList_SelectionChanged(sender, e);
			this._button1.Enabled = SelectedNodes.Count > 0;
			}
		

		/// <summary>
		/// Toggles only the selected nodes, while _button2 toggles every node in the list.
		/// </summary>
		private void _button1_Click(object sender, EventArgs e)
			{
			ToggleCheck(SelectedNodes);
			}
		private void _button2_Click(object sender, EventArgs e)
			{
			ToggleCheck(_itemList.Nodes);
			}
		
		
		/// <summary>
		/// This is not used here!
		/// </summary>
		protected override void ReActivateNodeSelection() { }


		protected override string GetDeviceName(Node aNode)
			{
			// The Tag must hold an IDatabaseIdxRow. Any other type throws InvalidCastException,
			// and a null Tag throws when DevSerialNumber is read.
			var dbInfo = (IDatabaseIdxRow) aNode.Tag;
			return dbInfo.DevSerialNumber;
			}
		}
	}
