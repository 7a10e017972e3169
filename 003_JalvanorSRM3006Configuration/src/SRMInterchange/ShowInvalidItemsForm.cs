using System.Collections.Generic;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Jalvanor.SRM3006.Infrastructure.Interface;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace SRMInterchange
{
    /// <summary>
    /// Lists items that are no longer valid, e.g. measurement routines left without a sequence
    /// entry, and asks whether they may be removed. OK confirms.
    /// </summary>
    public partial class ShowInvalidItemsForm : ALRITRA2007Form
    {
        /// <param name="items">the invalid items</param>
        public ShowInvalidItemsForm(List<IItemBase> items)
        {
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, eOffice2007ColorScheme.Black);
            InitializeComponent();
            LocalizeView();
            foreach (IItemBase item in items)
            {
                _lbInvalidItems.Items.Add(LibraryBaseInterchangeManager.GetItemText(item));
            }
        }

        private void LocalizeView()
        {
            TitleText = LanguagePicker.Instance.GetValueForID("ID_InvalidItemsTitle");
            _lblInvalidItems.Text = LanguagePicker.Instance.GetValueForID("ID_InvalidItemsRemove");
            _btnOk.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonOk");
            _btnCancel.Text = LanguagePicker.Instance.GetValueForID("ID_ButtonCancel");
        }
    }
}
