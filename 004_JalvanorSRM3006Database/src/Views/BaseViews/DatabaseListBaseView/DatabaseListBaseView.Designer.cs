using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalvanor.SRM3006.Database.Views.Interfaces;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
namespace Jalvanor.SRM3006.Database.Views.BaseViews.DatabaseListBaseView
{
    partial class DatabaseListBaseView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private readonly Timer _tooltipTimer = new Timer();

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseListBaseView));
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).BeginInit();
            this.SuspendLayout();
            // 
            // _itemList
            // 
            this._itemList.AllowDrop = false;
            // 
            // 
            // 
            this._itemList.BackgroundStyle.Class = "";
            this._itemList.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Triangle;
            this._itemList.Size = new System.Drawing.Size(276, 432);
            this._itemList.BeforeExpand += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this._itemList_BeforeExpand);
            this._itemList.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this._itemList_AfterExpand);
            // 
            // _basePanel
            // 
            this._basePanel.Size = new System.Drawing.Size(282, 470);
            // 
            // 
            // 
            this._basePanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this._basePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this._basePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this._basePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this._basePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this._basePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this._basePanel.Style.GradientAngle = 90;

            // 
            // _button1
            // 
            this._button1.Icon = ((System.Drawing.Icon)(resources.GetObject("_button1.Icon")));
            this._button1.Click += new System.EventHandler(this._button1_Click);
            // 
            // _button2
            // 
            this._button2.Enabled = false;
            this._button2.Icon = ((System.Drawing.Icon)(resources.GetObject("_button2.Icon")));
            this._button2.Click += new System.EventHandler(this._button2_Click);
            // 
            // DatabaseListBaseView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "DatabaseListBaseView";
            this.Size = new System.Drawing.Size(282, 470);
            this.VisibleChanged += new System.EventHandler(this.DatabaseListBaseView_VisibleChanged);
            this.Controls.SetChildIndex(this._basePanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._itemList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
