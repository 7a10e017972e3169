using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Jalvanor.SRM3006.Windows.Forms.Controls
{
    /// <summary>
    /// Shows a small wait window over the owner form at once and keeps it animated while the
    /// caller's thread is busy: the window runs its own message loop on a thread of its own.
    /// WaitFormClose closes it.
    /// </summary>
    public class WaitFormHelper
    {
        private static readonly Size WaitFormSize = new Size(220, 60);

        private readonly ManualResetEvent _shown = new ManualResetEvent(false);
        private readonly Rectangle _bounds;
        private Form _waitForm;

        /// <param name="owner">The form to center the window over; null centers it on the screen.</param>
        public WaitFormHelper(Form owner)
        {
            Rectangle area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            _bounds = new Rectangle(area.Left + (area.Width - WaitFormSize.Width) / 2,
                                    area.Top + (area.Height - WaitFormSize.Height) / 2,
                                    WaitFormSize.Width, WaitFormSize.Height);

            Thread thread = new Thread(RunWaitForm);
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Name = "WaitForm";
            thread.Start();
            _shown.WaitOne();
        }

        /// <summary>
        /// Closes the wait window; a second call does nothing.
        /// </summary>
        public void WaitFormClose()
        {
            Form waitForm = Interlocked.Exchange(ref _waitForm, null);
            if (waitForm == null)
            {
                return;
            }
            try
            {
                waitForm.BeginInvoke((MethodInvoker)waitForm.Close);
            }
            catch (InvalidOperationException)
            {
                // The window is already gone.
            }
        }

        private void RunWaitForm()
        {
            try
            {
                Form waitForm = new Form();
                waitForm.FormBorderStyle = FormBorderStyle.FixedSingle;
                waitForm.ControlBox = false;
                waitForm.ShowInTaskbar = false;
                waitForm.TopMost = true;
                waitForm.StartPosition = FormStartPosition.Manual;
                waitForm.Bounds = _bounds;
                waitForm.Padding = new Padding(12, 16, 12, 16);

                ProgressBar progressBar = new ProgressBar();
                progressBar.Style = ProgressBarStyle.Marquee;
                progressBar.MarqueeAnimationSpeed = 30;
                progressBar.Dock = DockStyle.Fill;
                waitForm.Controls.Add(progressBar);

                waitForm.Shown += delegate { _shown.Set(); };
                _waitForm = waitForm;
                Application.Run(waitForm);
            }
            finally
            {
                // Also when the window could not be shown, so that the constructor returns.
                _shown.Set();
            }
        }
    }
}
