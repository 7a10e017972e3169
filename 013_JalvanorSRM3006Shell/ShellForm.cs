using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Jalvanor.SRM3006.Extras.Views.ActivateOptionsForm;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.Infrastructure.Interface.Services;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalvanor.SRM3006.Shell
{
    /// <summary>
    /// The main window: the main toolbar whose items the modules extend, the LayoutWorkspace in
    /// which the modules show their areas, and a status bar for their status texts.
    /// </summary>
    public partial class ShellForm : Form
    {
        public ShellForm()
        {
            InitializeComponent();
            LocalizeView();
        }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        [ServiceDependency]
        public ICommunicationManagerService CommunicationManager { get; set; }

        /// <summary>
        /// The UI extension site "MainToolbar": the modules' area buttons.
        /// </summary>
        public Bar MainToolbar
        {
            get { return _mainToolbar; }
        }

        /// <summary>
        /// The UI extension site "MainToolbarOpenItemX".
        /// </summary>
        public ButtonItem OpenItem
        {
            get { return _openItem; }
        }

        /// <summary>
        /// The UI extension site "MainToolbarNewItemX".
        /// </summary>
        public ButtonItem NewItem
        {
            get { return _newItem; }
        }

        /// <summary>
        /// The UI extension site "MainToolbarBackRestore".
        /// </summary>
        public ButtonItem BackupRestoreItem
        {
            get { return _backupRestoreItem; }
        }

        [EventSubscription("StatusUpdate", ThreadOption.UserInterface)]
        public void OnStatusUpdate(object sender, EventArgs<string> e)
        {
            _statusLabel.ForeColor = SystemColors.ControlText;
            _statusLabel.Text = e.Data;
        }

        [EventSubscription("StatusUpdateError", ThreadOption.UserInterface)]
        public void OnStatusUpdateError(object sender, EventArgs<string> e)
        {
            _statusLabel.ForeColor = Color.Red;
            _statusLabel.Text = e.Data;
        }

        private void LocalizeView()
        {
            _openItem.Text = LanguagePicker.Instance.GetValueForID("ID_MainOpenItem");
            _newItem.Text = LanguagePicker.Instance.GetValueForID("ID_MainNewItem");
            _backupRestoreItem.Text = LanguagePicker.Instance.GetValueForID("ID_MainBackupRestoreItem");
            _settingsItem.Text = LanguagePicker.Instance.GetValueForID("ID_DefaultSettingsTitle");
            _optionsItem.Text = LanguagePicker.Instance.GetValueForID("ID_ActivateOptionsTitle");
        }

        /// <summary>
        /// The modules save their state while the window is still there.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
            {
                WorkItem.EventTopics["OnClosingApplication"].Fire(this, EventArgs.Empty, WorkItem, PublicationScope.Global);
            }
        }

        /// <summary>
        /// The user settings chosen while the program ran (the device interface) are kept for the
        /// next start.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WorkItem.EventTopics["OnCloseApplication"].Fire(this, EventArgs.Empty, WorkItem, PublicationScope.Global);
            SRMUserSettings.Instance.SaveSettings();
            base.OnFormClosed(e);
        }

        private void _settingsItem_Click(object sender, EventArgs e)
        {
            using (DefaultSettingsForm settings = new DefaultSettingsForm())
            {
                settings.ShowDialog(this);
            }
        }

        private void _optionsItem_Click(object sender, EventArgs e)
        {
            using (ActivateOptionsForm options = new ActivateOptionsForm(CommunicationManager))
            {
                options.ShowDialog(this);
            }
        }
    }
}
