namespace Jalvanor.SRM3006.Database.Views.RegistersView.Controls
{
    partial class ParameterFooter
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.labelDatasetFooterParam12 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue12 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam21 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam22 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue21 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue22 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam31 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam32 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue31 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue32 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam41 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam42 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue42 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam11 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue11 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue41 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam23 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue23 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam33 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue33 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam43 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue43 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParam13 = new System.Windows.Forms.Label();
            this.labelDatasetFooterParamValue13 = new System.Windows.Forms.Label();
            this.labelPlaceHolder = new System.Windows.Forms.Label();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 12;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Controls.Add(this.pictureBox4, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox5, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox6, 8, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam12, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue12, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam21, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam22, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue21, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue22, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam31, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam32, 6, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue31, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue32, 7, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam41, 9, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam42, 9, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue42, 10, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam11, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue11, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue41, 11, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam23, 3, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue23, 4, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam33, 6, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue33, 7, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam43, 9, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue43, 11, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParam13, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelDatasetFooterParamValue13, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelPlaceHolder, 0, 3);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.MinimumSize = new System.Drawing.Size(300, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(532, 58);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.separator;
            this.pictureBox4.Location = new System.Drawing.Point(139, 4);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.pictureBox4.Name = "pictureBox4";
            this.tableLayoutPanel4.SetRowSpan(this.pictureBox4, 4);
            this.pictureBox4.Size = new System.Drawing.Size(3, 25);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.separator;
            this.pictureBox5.Location = new System.Drawing.Point(284, 4);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.pictureBox5.Name = "pictureBox5";
            this.tableLayoutPanel4.SetRowSpan(this.pictureBox5, 4);
            this.pictureBox5.Size = new System.Drawing.Size(3, 25);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 1;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::Jalvanor.SRM3006.Database.Properties.Resources.separator;
            this.pictureBox6.Location = new System.Drawing.Point(415, 4);
            this.pictureBox6.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.pictureBox6.Name = "pictureBox6";
            this.tableLayoutPanel4.SetRowSpan(this.pictureBox6, 4);
            this.pictureBox6.Size = new System.Drawing.Size(3, 25);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 2;
            this.pictureBox6.TabStop = false;
            // 
            // labelDatasetFooterParam12
            // 
            this.labelDatasetFooterParam12.AutoSize = true;
            this.labelDatasetFooterParam12.Location = new System.Drawing.Point(0, 19);
            this.labelDatasetFooterParam12.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam12.MinimumSize = new System.Drawing.Size(0, 19);
            this.labelDatasetFooterParam12.Name = "labelDatasetFooterParam12";
            this.labelDatasetFooterParam12.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam12.Size = new System.Drawing.Size(40, 19);
            this.labelDatasetFooterParam12.TabIndex = 4;
            this.labelDatasetFooterParam12.Text = "Param.";
            // 
            // labelDatasetFooterParamValue12
            // 
            this.labelDatasetFooterParamValue12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue12.AutoSize = true;
            this.labelDatasetFooterParamValue12.Location = new System.Drawing.Point(104, 19);
            this.labelDatasetFooterParamValue12.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue12.Name = "labelDatasetFooterParamValue12";
            this.labelDatasetFooterParamValue12.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue12.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue12.TabIndex = 6;
            this.labelDatasetFooterParamValue12.Text = "value";
            this.labelDatasetFooterParamValue12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParam21
            // 
            this.labelDatasetFooterParam21.AutoSize = true;
            this.labelDatasetFooterParam21.Location = new System.Drawing.Point(145, 0);
            this.labelDatasetFooterParam21.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam21.Name = "labelDatasetFooterParam21";
            this.labelDatasetFooterParam21.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam21.Size = new System.Drawing.Size(40, 15);
            this.labelDatasetFooterParam21.TabIndex = 7;
            this.labelDatasetFooterParam21.Text = "Param.";
            // 
            // labelDatasetFooterParam22
            // 
            this.labelDatasetFooterParam22.AutoSize = true;
            this.labelDatasetFooterParam22.Location = new System.Drawing.Point(145, 19);
            this.labelDatasetFooterParam22.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam22.Name = "labelDatasetFooterParam22";
            this.labelDatasetFooterParam22.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam22.Size = new System.Drawing.Size(40, 15);
            this.labelDatasetFooterParam22.TabIndex = 8;
            this.labelDatasetFooterParam22.Text = "Param.";
            // 
            // labelDatasetFooterParamValue21
            // 
            this.labelDatasetFooterParamValue21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue21.AutoSize = true;
            this.labelDatasetFooterParamValue21.Location = new System.Drawing.Point(249, 0);
            this.labelDatasetFooterParamValue21.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue21.Name = "labelDatasetFooterParamValue21";
            this.labelDatasetFooterParamValue21.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue21.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue21.TabIndex = 9;
            this.labelDatasetFooterParamValue21.Text = "value";
            this.labelDatasetFooterParamValue21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParamValue22
            // 
            this.labelDatasetFooterParamValue22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue22.AutoSize = true;
            this.labelDatasetFooterParamValue22.Location = new System.Drawing.Point(249, 19);
            this.labelDatasetFooterParamValue22.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue22.Name = "labelDatasetFooterParamValue22";
            this.labelDatasetFooterParamValue22.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue22.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue22.TabIndex = 10;
            this.labelDatasetFooterParamValue22.Text = "value";
            this.labelDatasetFooterParamValue22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParam31
            // 
            this.labelDatasetFooterParam31.AutoSize = true;
            this.labelDatasetFooterParam31.Location = new System.Drawing.Point(290, 0);
            this.labelDatasetFooterParam31.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam31.Name = "labelDatasetFooterParam31";
            this.labelDatasetFooterParam31.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam31.Size = new System.Drawing.Size(40, 15);
            this.labelDatasetFooterParam31.TabIndex = 11;
            this.labelDatasetFooterParam31.Text = "Param.";
            // 
            // labelDatasetFooterParam32
            // 
            this.labelDatasetFooterParam32.AutoSize = true;
            this.labelDatasetFooterParam32.Location = new System.Drawing.Point(290, 19);
            this.labelDatasetFooterParam32.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam32.Name = "labelDatasetFooterParam32";
            this.labelDatasetFooterParam32.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam32.Size = new System.Drawing.Size(40, 15);
            this.labelDatasetFooterParam32.TabIndex = 12;
            this.labelDatasetFooterParam32.Text = "Param.";
            // 
            // labelDatasetFooterParamValue31
            // 
            this.labelDatasetFooterParamValue31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue31.AutoSize = true;
            this.labelDatasetFooterParamValue31.Location = new System.Drawing.Point(380, 0);
            this.labelDatasetFooterParamValue31.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue31.Name = "labelDatasetFooterParamValue31";
            this.labelDatasetFooterParamValue31.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue31.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue31.TabIndex = 13;
            this.labelDatasetFooterParamValue31.Text = "value";
            this.labelDatasetFooterParamValue31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParamValue32
            // 
            this.labelDatasetFooterParamValue32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue32.AutoSize = true;
            this.labelDatasetFooterParamValue32.Location = new System.Drawing.Point(380, 19);
            this.labelDatasetFooterParamValue32.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue32.Name = "labelDatasetFooterParamValue32";
            this.labelDatasetFooterParamValue32.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue32.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue32.TabIndex = 14;
            this.labelDatasetFooterParamValue32.Text = "value";
            this.labelDatasetFooterParamValue32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParam41
            // 
            this.labelDatasetFooterParam41.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.labelDatasetFooterParam41, 2);
            this.labelDatasetFooterParam41.Location = new System.Drawing.Point(421, 0);
            this.labelDatasetFooterParam41.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam41.Name = "labelDatasetFooterParam41";
            this.labelDatasetFooterParam41.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam41.Size = new System.Drawing.Size(40, 15);
            this.labelDatasetFooterParam41.TabIndex = 15;
            this.labelDatasetFooterParam41.Text = "Param.";
            // 
            // labelDatasetFooterParam42
            // 
            this.labelDatasetFooterParam42.AutoSize = true;
            this.labelDatasetFooterParam42.Location = new System.Drawing.Point(421, 19);
            this.labelDatasetFooterParam42.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam42.Name = "labelDatasetFooterParam42";
            this.labelDatasetFooterParam42.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam42.Size = new System.Drawing.Size(40, 15);
            this.labelDatasetFooterParam42.TabIndex = 16;
            this.labelDatasetFooterParam42.Text = "Param.";
            // 
            // labelDatasetFooterParamValue42
            // 
            this.labelDatasetFooterParamValue42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue42.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.labelDatasetFooterParamValue42, 2);
            this.labelDatasetFooterParamValue42.Location = new System.Drawing.Point(499, 19);
            this.labelDatasetFooterParamValue42.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue42.Name = "labelDatasetFooterParamValue42";
            this.labelDatasetFooterParamValue42.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue42.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue42.TabIndex = 18;
            this.labelDatasetFooterParamValue42.Text = "value";
            this.labelDatasetFooterParamValue42.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParam11
            // 
            this.labelDatasetFooterParam11.AutoSize = true;
            this.labelDatasetFooterParam11.Location = new System.Drawing.Point(0, 0);
            this.labelDatasetFooterParam11.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam11.MinimumSize = new System.Drawing.Size(0, 19);
            this.labelDatasetFooterParam11.Name = "labelDatasetFooterParam11";
            this.labelDatasetFooterParam11.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam11.Size = new System.Drawing.Size(40, 19);
            this.labelDatasetFooterParam11.TabIndex = 3;
            this.labelDatasetFooterParam11.Text = "Param.";
            // 
            // labelDatasetFooterParamValue11
            // 
            this.labelDatasetFooterParamValue11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue11.AutoSize = true;
            this.labelDatasetFooterParamValue11.Location = new System.Drawing.Point(104, 0);
            this.labelDatasetFooterParamValue11.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue11.Name = "labelDatasetFooterParamValue11";
            this.labelDatasetFooterParamValue11.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue11.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue11.TabIndex = 5;
            this.labelDatasetFooterParamValue11.Text = "value";
            this.labelDatasetFooterParamValue11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParamValue41
            // 
            this.labelDatasetFooterParamValue41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue41.AutoSize = true;
            this.labelDatasetFooterParamValue41.Location = new System.Drawing.Point(499, 0);
            this.labelDatasetFooterParamValue41.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue41.Name = "labelDatasetFooterParamValue41";
            this.labelDatasetFooterParamValue41.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue41.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue41.TabIndex = 17;
            this.labelDatasetFooterParamValue41.Text = "value";
            this.labelDatasetFooterParamValue41.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParam23
            // 
            this.labelDatasetFooterParam23.AutoSize = true;
            this.labelDatasetFooterParam23.Location = new System.Drawing.Point(145, 38);
            this.labelDatasetFooterParam23.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam23.Name = "labelDatasetFooterParam23";
            this.labelDatasetFooterParam23.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam23.Size = new System.Drawing.Size(37, 15);
            this.labelDatasetFooterParam23.TabIndex = 19;
            this.labelDatasetFooterParam23.Text = "Param";
            // 
            // labelDatasetFooterParamValue23
            // 
            this.labelDatasetFooterParamValue23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue23.AutoSize = true;
            this.labelDatasetFooterParamValue23.Location = new System.Drawing.Point(249, 38);
            this.labelDatasetFooterParamValue23.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue23.Name = "labelDatasetFooterParamValue23";
            this.labelDatasetFooterParamValue23.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue23.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue23.TabIndex = 10;
            this.labelDatasetFooterParamValue23.Text = "value";
            this.labelDatasetFooterParamValue23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParam33
            // 
            this.labelDatasetFooterParam33.AutoSize = true;
            this.labelDatasetFooterParam33.Location = new System.Drawing.Point(290, 38);
            this.labelDatasetFooterParam33.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam33.Name = "labelDatasetFooterParam33";
            this.labelDatasetFooterParam33.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam33.Size = new System.Drawing.Size(40, 15);
            this.labelDatasetFooterParam33.TabIndex = 12;
            this.labelDatasetFooterParam33.Text = "Param.";
            // 
            // labelDatasetFooterParamValue33
            // 
            this.labelDatasetFooterParamValue33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue33.AutoSize = true;
            this.labelDatasetFooterParamValue33.Location = new System.Drawing.Point(380, 38);
            this.labelDatasetFooterParamValue33.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue33.Name = "labelDatasetFooterParamValue33";
            this.labelDatasetFooterParamValue33.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue33.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue33.TabIndex = 14;
            this.labelDatasetFooterParamValue33.Text = "value";
            this.labelDatasetFooterParamValue33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParam43
            // 
            this.labelDatasetFooterParam43.AutoSize = true;
            this.labelDatasetFooterParam43.Location = new System.Drawing.Point(421, 38);
            this.labelDatasetFooterParam43.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam43.Name = "labelDatasetFooterParam43";
            this.labelDatasetFooterParam43.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam43.Size = new System.Drawing.Size(40, 15);
            this.labelDatasetFooterParam43.TabIndex = 16;
            this.labelDatasetFooterParam43.Text = "Param.";
            // 
            // labelDatasetFooterParamValue43
            // 
            this.labelDatasetFooterParamValue43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue43.AutoSize = true;
            this.labelDatasetFooterParamValue43.Location = new System.Drawing.Point(499, 38);
            this.labelDatasetFooterParamValue43.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue43.Name = "labelDatasetFooterParamValue43";
            this.labelDatasetFooterParamValue43.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue43.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue43.TabIndex = 18;
            this.labelDatasetFooterParamValue43.Text = "value";
            this.labelDatasetFooterParamValue43.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDatasetFooterParam13
            // 
            this.labelDatasetFooterParam13.AutoSize = true;
            this.labelDatasetFooterParam13.Location = new System.Drawing.Point(0, 38);
            this.labelDatasetFooterParam13.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParam13.MinimumSize = new System.Drawing.Size(0, 19);
            this.labelDatasetFooterParam13.Name = "labelDatasetFooterParam13";
            this.labelDatasetFooterParam13.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParam13.Size = new System.Drawing.Size(40, 19);
            this.labelDatasetFooterParam13.TabIndex = 4;
            this.labelDatasetFooterParam13.Text = "Param.";
            // 
            // labelDatasetFooterParamValue13
            // 
            this.labelDatasetFooterParamValue13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDatasetFooterParamValue13.AutoSize = true;
            this.labelDatasetFooterParamValue13.Location = new System.Drawing.Point(104, 38);
            this.labelDatasetFooterParamValue13.Margin = new System.Windows.Forms.Padding(0);
            this.labelDatasetFooterParamValue13.Name = "labelDatasetFooterParamValue13";
            this.labelDatasetFooterParamValue13.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelDatasetFooterParamValue13.Size = new System.Drawing.Size(33, 15);
            this.labelDatasetFooterParamValue13.TabIndex = 6;
            this.labelDatasetFooterParamValue13.Text = "value";
            this.labelDatasetFooterParamValue13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPlaceHolder
            // 
            this.labelPlaceHolder.Location = new System.Drawing.Point(0, 57);
            this.labelPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.labelPlaceHolder.Name = "labelPlaceHolder";
            this.labelPlaceHolder.Size = new System.Drawing.Size(1, 1);
            this.labelPlaceHolder.TabIndex = 20;
            // 
            // ParameterFooter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel4);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(400, 0);
            this.Name = "ParameterFooter";
            this.Size = new System.Drawing.Size(532, 69);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label labelDatasetFooterParam12;
        private System.Windows.Forms.Label labelDatasetFooterParamValue12;
        private System.Windows.Forms.Label labelDatasetFooterParam21;
        private System.Windows.Forms.Label labelDatasetFooterParam22;
        private System.Windows.Forms.Label labelDatasetFooterParamValue21;
        private System.Windows.Forms.Label labelDatasetFooterParamValue22;
        private System.Windows.Forms.Label labelDatasetFooterParam31;
        private System.Windows.Forms.Label labelDatasetFooterParam32;
        private System.Windows.Forms.Label labelDatasetFooterParamValue31;
        private System.Windows.Forms.Label labelDatasetFooterParamValue32;
        private System.Windows.Forms.Label labelDatasetFooterParam41;
        private System.Windows.Forms.Label labelDatasetFooterParam42;
        private System.Windows.Forms.Label labelDatasetFooterParamValue42;
        private System.Windows.Forms.Label labelDatasetFooterParam11;
        private System.Windows.Forms.Label labelDatasetFooterParamValue11;
        private System.Windows.Forms.Label labelDatasetFooterParamValue41;
        private System.Windows.Forms.Label labelDatasetFooterParam23;
        private System.Windows.Forms.Label labelDatasetFooterParamValue23;
        private System.Windows.Forms.Label labelDatasetFooterParam33;
        private System.Windows.Forms.Label labelDatasetFooterParamValue33;
        private System.Windows.Forms.Label labelDatasetFooterParam43;
        private System.Windows.Forms.Label labelDatasetFooterParamValue43;
        private System.Windows.Forms.Label labelDatasetFooterParam13;
        private System.Windows.Forms.Label labelDatasetFooterParamValue13;
        private System.Windows.Forms.Label labelPlaceHolder;
    }
}
