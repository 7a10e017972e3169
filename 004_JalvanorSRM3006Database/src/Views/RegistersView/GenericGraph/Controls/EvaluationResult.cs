/*
 * Shows one evaluation result as a two-row table with a title, up to four name/value pairs and a
 * large result label. SetEvaluationResult copies the data's strings into the labels, lays out the
 * table and sizes the control to fit it; Clear and unavailable data collapse the height to zero.
 */
using System.Windows.Forms;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls
{
	public partial class EvaluationResult : UserControl
	{

		private IEvaluationResultData _evaluationResultData;

		public EvaluationResult()
		{
			InitializeComponent();
			// Starts collapsed so the control takes no space until a result is set.
			Clear();
		}

		public void Clear()
		{
			this.SetBounds(this.Bounds.X, this.Bounds.Y, this.Width, 0);
		}

		public void SetEvaluationResult(IEvaluationResultData aEvaluationResultData)
		{
			_evaluationResultData = aEvaluationResultData;
			int vHeight = 0;
			// When unavailable, the labels keep their old text and vHeight stays 0.
			if (_evaluationResultData.Available)
			{
				this._labelXTitle.Text = _evaluationResultData.EvaluationResultTitle;

				this._labelXParam1.Text = _evaluationResultData.EvaluationParam1Name;
				this._labelXValue1.Text = _evaluationResultData.EvaluationParam1;

				this._labelXParam2.Text = _evaluationResultData.EvaluationParam2Name;
				this._labelXValue2.Text = _evaluationResultData.EvaluationParam2;

				// The separator shows only when a third or fourth name is non-empty.
				_pictureBoxSeparator.Visible = _evaluationResultData.EvaluationParam3Name.Length > 0
												||
												_evaluationResultData.EvaluationParam4Name.Length > 0;

				this._labelXParam3.Text = _evaluationResultData.EvaluationParam3Name;
				this._labelXValue3.Text = _evaluationResultData.EvaluationParam3;

				this._labelXParam4.Text = _evaluationResultData.EvaluationParam4Name;
				this._labelXValue4.Text = _evaluationResultData.EvaluationParam4;

				this._labelXResult.Text = _evaluationResultData.EvaluationResult;

				// Layout must run first so Height reflects the new texts; with the table's zero
				// margins, a 42-pixel table gives vHeight 0 + 42 + 0 = 42.
				tableLayoutPanel1.PerformLayout();
				vHeight = tableLayoutPanel1.Margin.Top + tableLayoutPanel1.Height + tableLayoutPanel1.Margin.Bottom;
			}
			this.SetBounds(this.Bounds.X, this.Bounds.Y, this.Width, vHeight);
		}

	}
}
