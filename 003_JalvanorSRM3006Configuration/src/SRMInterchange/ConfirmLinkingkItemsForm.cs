using System.Collections.Generic;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace SRMInterchange
{
    /// <summary>
    /// Asks whether an item may change although other items are linked to it: it lists the items
    /// that lose their link and the items that are deleted with them. OK confirms.
    /// </summary>
    public partial class ConfirmLinkingkItemsForm : ALRITRA2007Form
    {
        /// <param name="itemsToBeModified">items that lose their link</param>
        /// <param name="itemsToBeDeleted">items that are deleted because of the link</param>
        public ConfirmLinkingkItemsForm(List<IItemBase> itemsToBeModified, List<IItemBase> itemsToBeDeleted)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, eOffice2007ColorScheme.Black);
            InitializeComponent();
            LocalizeView();
            foreach (IItemBase item in itemsToBeModified)
            {
                _lbItemsToBeModified.Items.Add(LibraryBaseInterchangeManager.GetItemText(item));
            }
            foreach (IItemBase item in itemsToBeDeleted)
            {
                _lbItemsToBeDeleted.Items.Add(LibraryBaseInterchangeManager.GetItemText(item));
            }
        }

        private void LocalizeView()
        {
            TitleText = LanguagePicker.Instance.GetValueForID("ID_ConfirmLinkedItemsTitle");
            _lblItemsToBeModified.Text = LanguagePicker.Instance.GetValueForID("ID_LinkedItemsToBeModified");
            _lblItemsToBeDeleted.Text = LanguagePicker.Instance.GetValueForID("ID_LinkedItemsToBeDeleted");
            _btnOk.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonOk");
            _btnCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");
        }
    }
}
