// Stand-in for DotNetBar's Wizard, WizardPage and WizardPageCollection: a header with the page title,
// one page at a time, and Back/Next/Finish/Cancel/Help buttons (ButtonX in a PanelControl strip) that
// raise cancellable events and page through the pages.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eWizardButtonState { Auto, True, False }

    public enum eWizardStyle { Default, Office2007 }

    public enum eWizardTitleImageAlignment { Left }

    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    /// <summary>Cancelling keeps the wizard on the page it shows.</summary>
    public class WizardCancelPageChangeEventArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// A page of a Wizard, with its header texts and the states of the wizard buttons while it shows.
    /// </summary>
    public class WizardPage : PanelControl
    {
        private string _pageTitle = "";
        private string _pageDescription = "";
        private eWizardButtonState _backButtonVisible;
        private eWizardButtonState _nextButtonVisible;
        private eWizardButtonState _nextButtonEnabled;
        private eWizardButtonState _finishButtonEnabled;
        private eWizardButtonState _helpButtonVisible;
        public event WizardCancelPageChangeEventHandler BeforePageDisplayed;

        public string PageTitle
        {
            get { return _pageTitle; }
            set { _pageTitle = value ?? ""; Changed(); }
        }

        public string PageDescription
        {
            get { return _pageDescription; }
            set { _pageDescription = value ?? ""; Changed(); }
        }

        public bool AntiAlias { get; set; }

        public eWizardButtonState BackButtonVisible
        {
            get { return _backButtonVisible; }
            set { _backButtonVisible = value; Changed(); }
        }

        public eWizardButtonState NextButtonVisible
        {
            get { return _nextButtonVisible; }
            set { _nextButtonVisible = value; Changed(); }
        }

        public eWizardButtonState NextButtonEnabled
        {
            get { return _nextButtonEnabled; }
            set { _nextButtonEnabled = value; Changed(); }
        }

        public eWizardButtonState FinishButtonEnabled
        {
            get { return _finishButtonEnabled; }
            set { _finishButtonEnabled = value; Changed(); }
        }

        public eWizardButtonState HelpButtonVisible
        {
            get { return _helpButtonVisible; }
            set { _helpButtonVisible = value; Changed(); }
        }

        /// <summary>Raises BeforePageDisplayed; false when a handler cancelled it.</summary>
        internal bool RaiseBeforePageDisplayed()
        {
            WizardCancelPageChangeEventArgs e = new WizardCancelPageChangeEventArgs();
            BeforePageDisplayed?.Invoke(this, e);
            return !e.Cancel;
        }

        private void Changed()
        {
            Wizard wizard = Parent as Wizard;
            if (wizard != null)
            {
                wizard.PageChanged(this);
            }
        }
    }

    public class WizardPageCollection : CollectionBase
    {
        private readonly Wizard _wizard;

        internal WizardPageCollection(Wizard wizard)
        {
            _wizard = wizard;
        }

        public WizardPage this[int index] => (WizardPage)List[index];

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
            {
                List.Add(page);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            _wizard.PageAdded((WizardPage)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            _wizard.PageRemoved((WizardPage)value);
        }
    }

    /// <summary>
    /// Shows one page at a time under a header. Back and Next raise their events and, unless a
    /// handler cancels, move to the neighbouring page if its BeforePageDisplayed is not cancelled.
    /// Finish raises FinishButtonClick; Cancel ends the form with DialogResult.Cancel. The header
    /// image stands at the left.
    /// </summary>
    public class Wizard : Control
    {
        private const int FooterHeight = 46;
        private const int PageMargin = 7;
        private readonly PanelControl _footer = new PanelControl();
        private readonly ButtonX _backButton = new ButtonX();
        private readonly ButtonX _nextButton = new ButtonX();
        private readonly ButtonX _finishButton = new ButtonX();
        private readonly ButtonX _cancelButton = new ButtonX();
        private readonly ButtonX _helpButton = new ButtonX();
        private int _pageIndex = -1;
        private int _headerHeight = 60;
        private Font _headerCaptionFont;
        private bool _helpButtonVisible = true;
        private bool _headerDescriptionVisible = true;
        private bool _headerImageVisible = true;
        private Image _headerImage;

        public Wizard()
        {
            SetStyle(ControlStyles.ContainerControl | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            WizardPages = new WizardPageCollection(this);
            _footer.Dock = DockStyle.Bottom;
            _footer.Height = FooterHeight;
            _footer.Paint += (s, e) => e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, _footer.Width, 0);
            InitButton(_backButton, "< Back", 1, (s, e) => StepPage(-1, BackButtonClick));
            InitButton(_nextButton, "Next >", 2, (s, e) => StepPage(1, NextButtonClick));
            InitButton(_finishButton, "Finish", 3, (s, e) => FinishButtonClick?.Invoke(this, new CancelEventArgs()));
            InitButton(_cancelButton, "Cancel", 4, (s, e) => CancelWizard());
            InitButton(_helpButton, "Help", 5, null);
            _footer.Layout += (s, e) => ArrangeButtons();
            Controls.Add(_footer);
        }

        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public WizardPageCollection WizardPages { get; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public eWizardStyle ButtonStyle { get; set; }
        public string LicenseKey { get; set; }
        public int HeaderTitleIndent { get; set; } = 10;
        public Size HeaderImageSize { get; set; } = Size.Empty;

        public int HeaderHeight
        {
            get { return _headerHeight; }
            set { _headerHeight = value; PerformLayout(); Invalidate(); }
        }

        public Font HeaderCaptionFont
        {
            get { return _headerCaptionFont ?? (_headerCaptionFont = new Font(Font, FontStyle.Bold)); }
            set { _headerCaptionFont = value; Invalidate(); }
        }

        public bool HelpButtonVisible
        {
            get { return _helpButtonVisible; }
            set { _helpButtonVisible = value; UpdateButtons(); }
        }

        public bool HeaderDescriptionVisible
        {
            get { return _headerDescriptionVisible; }
            set { _headerDescriptionVisible = value; Invalidate(); }
        }

        public bool HeaderImageVisible
        {
            get { return _headerImageVisible; }
            set { _headerImageVisible = value; Invalidate(); }
        }

        public Image HeaderImage
        {
            get { return _headerImage; }
            set { _headerImage = value; Invalidate(); }
        }

        /// <summary>Always Left; setting it redraws the wizard.</summary>
        public eWizardTitleImageAlignment HeaderImageAlignment
        {
            get { return eWizardTitleImageAlignment.Left; }
            set { Invalidate(); }
        }

        public string BackButtonText
        {
            get { return _backButton.Text; }
            set { _backButton.Text = value; }
        }

        public string NextButtonText
        {
            get { return _nextButton.Text; }
            set { _nextButton.Text = value; }
        }

        public string FinishButtonText
        {
            get { return _finishButton.Text; }
            set { _finishButton.Text = value; }
        }

        public string CancelButtonText
        {
            get { return _cancelButton.Text; }
            set { _cancelButton.Text = value; }
        }

        public int FinishButtonTabIndex
        {
            get { return _finishButton.TabIndex; }
            set { _finishButton.TabIndex = value; }
        }

        private WizardPage CurrentPage => _pageIndex >= 0 && _pageIndex < WizardPages.Count ? WizardPages[_pageIndex] : null;

        private void InitButton(ButtonX button, string text, int tabIndex, EventHandler click)
        {
            button.Text = text;
            button.TabIndex = tabIndex;
            button.Size = new Size(75, 23);
            if (click != null)
            {
                button.Click += click;
            }
            _footer.Controls.Add(button);
        }

        internal void PageAdded(WizardPage page)
        {
            page.Visible = false;
            Controls.Add(page);
            if (_pageIndex < 0)
            {
                _pageIndex = 0;
            }
            ShowCurrentPage();
        }

        internal void PageRemoved(WizardPage page)
        {
            Controls.Remove(page);
            _pageIndex = Math.Min(_pageIndex, WizardPages.Count - 1);
            ShowCurrentPage();
        }

        internal void PageChanged(WizardPage page)
        {
            if (page == CurrentPage)
            {
                UpdateButtons();
                Invalidate(new Rectangle(0, 0, Width, _headerHeight));
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The first page is displayed now: its BeforePageDisplayed can still set the buttons.
            WizardPage page = CurrentPage;
            if (page != null)
            {
                page.RaiseBeforePageDisplayed();
                UpdateButtons();
            }
        }

        private void StepPage(int step, CancelEventHandler handler)
        {
            CancelEventArgs e = new CancelEventArgs();
            handler?.Invoke(this, e);
            int target = _pageIndex + step;
            if (e.Cancel || target < 0 || target >= WizardPages.Count)
            {
                return;
            }
            if (!WizardPages[target].RaiseBeforePageDisplayed())
            {
                return;
            }
            _pageIndex = target;
            ShowCurrentPage();
        }

        private void CancelWizard()
        {
            Form form = FindForm();
            if (form == null)
            {
                return;
            }
            form.DialogResult = DialogResult.Cancel;
            if (!form.Modal)
            {
                form.Close();
            }
        }

        private void ShowCurrentPage()
        {
            WizardPage current = CurrentPage;
            foreach (WizardPage page in WizardPages)
            {
                page.Visible = page == current;
            }
            UpdateButtons();
            PerformLayout();
            Invalidate();
        }

        private void UpdateButtons()
        {
            WizardPage page = CurrentPage;
            int last = WizardPages.Count - 1;
            eWizardButtonState back = page != null ? page.BackButtonVisible : eWizardButtonState.Auto;
            eWizardButtonState nextVisible = page != null ? page.NextButtonVisible : eWizardButtonState.Auto;
            eWizardButtonState nextEnabled = page != null ? page.NextButtonEnabled : eWizardButtonState.Auto;
            eWizardButtonState finish = page != null ? page.FinishButtonEnabled : eWizardButtonState.Auto;
            eWizardButtonState help = page != null ? page.HelpButtonVisible : eWizardButtonState.Auto;
            _backButton.Visible = back != eWizardButtonState.False;
            _backButton.Enabled = _pageIndex > 0;
            _nextButton.Visible = nextVisible != eWizardButtonState.False;
            _nextButton.Enabled = nextEnabled == eWizardButtonState.True || (nextEnabled == eWizardButtonState.Auto && _pageIndex < last);
            _finishButton.Enabled = finish != eWizardButtonState.False;
            _helpButton.Visible = help == eWizardButtonState.True || (help == eWizardButtonState.Auto && _helpButtonVisible);
            ArrangeButtons();
        }

        private void ArrangeButtons()
        {
            int y = (FooterHeight - 23) / 2;
            int x = _footer.Width - 8;
            foreach (ButtonX button in new[] { _cancelButton, _finishButton, _nextButton, _backButton })
            {
                if (!button.Visible && button != _finishButton && button != _cancelButton)
                {
                    continue;
                }
                x -= button.Width;
                button.Location = new Point(x, y);
                x -= button == _finishButton ? 12 : 4;
            }
            _helpButton.Location = new Point(8, y);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle pageBounds = new Rectangle(PageMargin, _headerHeight + 2 * PageMargin - 2, Width - 2 * PageMargin,
                _footer.Top - _headerHeight - 4 * PageMargin + 4);
            foreach (WizardPage page in WizardPages)
            {
                page.Bounds = pageBounds;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle header = new Rectangle(0, 0, Width, _headerHeight);
            Color back = HeaderStyle.BackColor.IsEmpty || HeaderStyle.BackColor.A == 0 ? SystemColors.Window : HeaderStyle.BackColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, header);
            }
            Color line = HeaderStyle.BorderBottomColor.IsEmpty ? SystemColors.ControlDark : HeaderStyle.BorderBottomColor;
            using (Pen pen = new Pen(line))
            {
                g.DrawLine(pen, 0, _headerHeight - 1, Width, _headerHeight - 1);
            }
            int textLeft = HeaderTitleIndent;
            int textRight = Width - 8;
            if (_headerImageVisible && _headerImage != null)
            {
                Size size = HeaderImageSize.IsEmpty ? _headerImage.Size : HeaderImageSize;
                size = new Size(Math.Min(size.Width, Width / 2), Math.Min(size.Height, _headerHeight - 4));
                g.DrawImage(_headerImage, new Rectangle(4, (_headerHeight - size.Height) / 2, size.Width, size.Height));
                textLeft += 4 + size.Width;
            }
            WizardPage page = CurrentPage;
            if (page == null)
            {
                return;
            }
            Font caption = HeaderCaptionFont;
            int captionHeight = caption.Height;
            int top = _headerDescriptionVisible ? 8 : (_headerHeight - captionHeight) / 2;
            TextRenderer.DrawText(g, page.PageTitle, caption, new Rectangle(textLeft, top, textRight - textLeft, captionHeight), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (_headerDescriptionVisible)
            {
                TextRenderer.DrawText(g, page.PageDescription, Font,
                    new Rectangle(textLeft + 8, top + captionHeight + 4, textRight - textLeft - 8, _headerHeight - top - captionHeight - 6),
                    ForeColor, TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
