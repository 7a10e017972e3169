/*
 * Lists transmitters using only the behaviour inherited from its base list view. The object
 * builder injects a TransmitterListViewPresenter through the write-only Presenter property, which
 * also sets the presenter's View to this instance. Dispose removes the view from the presenter's
 * WorkItem, then disposes the presenter and the designer components. The designer's
 * InitializeComponent only sets scaling and the control name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.CategoryConfigPartsPresenter;
using Jalvanor.SRM3006.ObjectModel;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryTransmitterTable;
using Jalvanor.SRM3006.Windows.Forms.UserControls;
using Jalvanor.SRM3006.Configuration.Helper;
using Jalvanor.SRM3006.Configuration.BaseViews;
using Jalvanor.SRM3006.Infrastructure.Library;

namespace Jalvanor.SRM3006.Configuration
{
	[SmartPart]
	public class TransmitterListView : CategoryBaseListView, ITransmitterListView
    {
        #region IDspAutomaticLevelControlListView Members

        /// <summary>
        /// Injected because of [CreateNew]; the two-way link is made here, so the presenter can
        /// reach this view only after the setter has run.
        /// </summary>
        [CreateNew]
        public TransmitterListViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion


        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only when disposing. The view is detached from the WorkItem's items
            // before its presenter is disposed, and the WorkItem is looked up through that
            // presenter.
            if (disposing)
            {
                if (_presenter != null && _presenter.WorkItem != null)
                {
                    _presenter.WorkItem.Items.Remove(this);
                }
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Erforderliche Methode fï¿½r die Designerunterstï¿½tzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geï¿½ndert werden.
        /// </summary>
        private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // TransmitterListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TransmitterListView";
            this.ResumeLayout(false);

		}
		#endregion 



    }
}
