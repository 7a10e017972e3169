/*
 * Declares the main database view: access to the shell form and the wait form, and a LeaveFront
 * call. Switches enable or show button sections for selection, copy and paste, save and delete,
 * import and export, and reports. It also loads and shows communication interfaces.
 */
using System.Windows.Forms;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.Interfaces
{
    public interface IDatabaseMainView
    {
        Form GetShellForm();

        void ShowWaitForm(bool enable);

        void LeaveFront();

        /// <summary>
        /// Selection is enabled separately for single and for multiple selections.
        /// </summary>
        void EnableSelectSection(bool aEnabledSingle, bool aEnableMultiple);
        void EnableCopyPasteSection(bool enabled);
        void EnableCopyToClipboard(bool enabled);

        void EnableCopyButton(bool enable);

        void EnablePasteButton(bool enable);

        /// <summary>
        /// Per-button switches exist beside section-wide ones, so callers can combine both levels.
        /// </summary>
        void EnableAllCopyPasteButtons(bool enable);

        void ShowCopyPasteButtonsSection(bool enable);

        void EnableSaveDeleteSection(bool enabled);
        void EnableSaveButton(bool enable);

        void EnableDeleteButton(bool enable);

        void ShowSaveDeleteButtonsSection(bool enable);

        void EnableImportExportSection(bool enabled);

        void EnableExportSection(bool enabled);

        void EnableFileExportButton(bool enabled);
        void EnableFileImportButton(bool enabled);
        void ShowExportButtonsSection(bool enable);

        void ShowImportExportButtonsSection(bool enable);

        void EnableReportButtons(bool enable);

        void ShowReportButtonsSection(bool enable);

        void LoadAvailableCommunicationInterfaces(ICommunicationInterfaceSelector selector);

        void ShowSelectedCommunicationInterface(ICommunicationInterfaceSelector selector);
    }
}
