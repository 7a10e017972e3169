using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous
{
    /// <summary>
    /// Modal progress dialog of an output run (save, export, report, backup ...). The run itself
    /// is the OnStart handler: it is called once the dialog is shown, reports each dataset through
    /// Setprogress and closes the dialog when done. ButtonCancel only raises Click; the run decides
    /// when to stop.
    /// </summary>
    public class ProgressDialogDataset : Form
    {
        private readonly int _total;
        private readonly Label _itemLabel;
        private readonly Label _countLabel;
        private readonly ProgressBar _progressBar;
        private readonly Button _buttonCancel;
        private bool _started;

        /// <summary>
        /// Raised once, when the dialog has been shown.
        /// </summary>
        public event EventHandler OnStart;

        /// <param name="total">The number of datasets the run will report.</param>
        public ProgressDialogDataset(int total)
        {
            _total = Math.Max(total, 0);

            SuspendLayout();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(400, 120);

            _itemLabel = new Label();
            _itemLabel.AutoEllipsis = true;
            _itemLabel.UseMnemonic = false;
            _itemLabel.SetBounds(12, 12, 376, 20);

            _progressBar = new ProgressBar();
            _progressBar.Minimum = 0;
            _progressBar.Maximum = _total;
            _progressBar.SetBounds(12, 36, 376, 20);

            _countLabel = new Label();
            _countLabel.TextAlign = ContentAlignment.MiddleRight;
            _countLabel.SetBounds(12, 60, 376, 20);
            _countLabel.Text = "0 / " + _total;

            _buttonCancel = new Button();
            _buttonCancel.SetBounds(308, 86, 80, 25);

            Controls.Add(_itemLabel);
            Controls.Add(_progressBar);
            Controls.Add(_countLabel);
            Controls.Add(_buttonCancel);
            ResumeLayout(false);
        }

        public Button ButtonCancel
        {
            get { return _buttonCancel; }
        }

        /// <summary>
        /// Shows the dataset being handled and how many of the total are done, and lets the dialog
        /// repaint and take a click on ButtonCancel while the run goes on.
        /// </summary>
        /// <param name="item">Name of the dataset.</param>
        /// <param name="count">Number of datasets done, counting this one.</param>
        public void Setprogress(string item, int count)
        {
            _itemLabel.Text = item;
            _progressBar.Value = Math.Max(0, Math.Min(count, _total));
            _countLabel.Text = count + " / " + _total;
            Application.DoEvents();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (_started)
            {
                return;
            }
            _started = true;
            Refresh();
            EventHandler handler = OnStart;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
