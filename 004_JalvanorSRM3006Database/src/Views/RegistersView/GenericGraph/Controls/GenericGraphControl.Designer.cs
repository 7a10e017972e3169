using System.Drawing;
using System.Windows.Forms;

using Steema.TeeChart;
using Styles = Steema.TeeChart.Styles;
using Tools = Steema.TeeChart.Tools;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls
{
    partial class GenericGraphControl
    {
        private System.ComponentModel.IContainer components;
        private Steema.TeeChart.TChart tChart1;
        private Styles.Bar _barMax;
        private Styles.Bar _barMxA;
        private Styles.Bar _barAvg;
        private Styles.Bar _barMnA;
        private Styles.Bar _barSpA;
        private Styles.Bar _barMin;
        private Styles.Bar _barAct;
        private Styles.Bar _barStd;
        private Styles.Points customXaxis;
        private Styles.Points customYaxis;
        private Styles.FastLine _lineStd;
        private Styles.FastLine _lineAct;
        private Styles.FastLine _lineMax;
        private Styles.FastLine _lineMxA;
        private Styles.FastLine _lineAvg;
        private Styles.FastLine _lineMnA;
        private Styles.FastLine _lineSpA;
        private Styles.FastLine _lineMin;
        private Tools.CursorTool _cursorA;
        private Tools.CursorTool _cursorB;
        private Styles.Points _markerDecoA;
        private Styles.Points _markerDecoB;
        private Styles.Area _integrationLimits;
        private Tools.CursorTool _limitMin;
        private Tools.CursorTool _limitMax;
        private Steema.TeeChart.Axis _axisSecondaryX;
        private Styles.Bar _bar2ndStd;
        private Styles.Bar _bar2ndMax;
        private Styles.Bar _bar2ndMxA;
        private Styles.Bar _bar2ndAvg;
        private Styles.Bar _bar2ndMnA;
        private Styles.Bar _bar2ndSpA;
        private Styles.Bar _bar2ndMin;
        private Styles.Bar _bar2ndAct;
        private Tools.Annotation _annotationExtrapolation;
        private Steema.TeeChart.Axis _axisSecondaryY;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tChart1 = new Steema.TeeChart.TChart();
            _axisSecondaryX = new Steema.TeeChart.Axis(components);
            _axisSecondaryY = new Steema.TeeChart.Axis(components);
            _lineAct = new Styles.FastLine();
            _lineMax = new Styles.FastLine();
            _lineMxA = new Styles.FastLine();
            _lineAvg = new Styles.FastLine();
            _lineSpA = new Styles.FastLine();
            _lineMnA = new Styles.FastLine();
            _lineMin = new Styles.FastLine();
            _lineStd = new Styles.FastLine();
            _barStd = new Styles.Bar();
            _barMax = new Styles.Bar();
            _barMxA = new Styles.Bar();
            _barAvg = new Styles.Bar();
            _barMnA = new Styles.Bar();
            _barSpA = new Styles.Bar();
            _barMin = new Styles.Bar();
            _barAct = new Styles.Bar();
            customXaxis = new Styles.Points();
            customYaxis = new Styles.Points();
            _integrationLimits = new Styles.Area();
            _bar2ndStd = new Styles.Bar();
            _bar2ndMax = new Styles.Bar();
            _bar2ndMxA = new Styles.Bar();
            _bar2ndAvg = new Styles.Bar();
            _bar2ndMnA = new Styles.Bar();
            _bar2ndSpA = new Styles.Bar();
            _bar2ndMin = new Styles.Bar();
            _bar2ndAct = new Styles.Bar();
            _markerDecoA = new Styles.Points();
            _markerDecoB = new Styles.Points();
            _cursorA = new Tools.CursorTool();
            _cursorB = new Tools.CursorTool();
            _limitMin = new Tools.CursorTool();
            _limitMax = new Tools.CursorTool();
            _annotationExtrapolation = new Tools.Annotation();
            SuspendLayout();
            // 
            // tChart1
            // 
            tChart1.Aspect.View3D = false;
            tChart1.Aspect.ZOffset = 0D;
            tChart1.Axes.Bottom.Labels.Separation = 80;
            tChart1.Axes.Bottom.MaximumOffset = 20;
            tChart1.Axes.Bottom.MinimumOffset = 20;
            tChart1.Axes.Bottom.MinorGrid.Color = Color.FromArgb(224, 224, 224);
            tChart1.Axes.Bottom.MinorGrid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            tChart1.Axes.Bottom.MinorGrid.Visible = true;
            tChart1.Axes.Bottom.MinorTickCount = 0;
            tChart1.Axes.Bottom.TickOnLabelsOnly = false;
            tChart1.Axes.Bottom.Title.Caption = " ";
            tChart1.Axes.Bottom.Title.Font.Bold = true;
            tChart1.Axes.Bottom.Title.Lines = new string[] { " " };
            tChart1.Axes.Custom.Add(_axisSecondaryX);
            tChart1.Axes.Custom.Add(_axisSecondaryY);
            tChart1.Axes.Left.Increment = 1D;
            tChart1.Axes.Left.MinorGrid.Color = Color.FromArgb(192, 192, 192);
            tChart1.Axes.Left.MinorGrid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            tChart1.Axes.Left.MinorTickCount = 0;
            tChart1.Axes.Left.MinorTicks.Color = Color.FromArgb(192, 192, 192);
            tChart1.Axes.Left.MinorTicks.Length = 3;
            tChart1.Axes.Left.Title.Caption = " ";
            tChart1.Axes.Left.Title.Font.Bold = true;
            tChart1.Axes.Left.Title.Lines = new string[] { " " };
            tChart1.Axes.Right.MaximumOffset = 37;
            tChart1.Axes.Right.Visible = false;
            tChart1.Axes.Top.Visible = false;
            tChart1.BackColor = Color.Transparent;
            tChart1.Cursor = Cursors.Default;
            tChart1.Dock = DockStyle.Fill;
            tChart1.Footer.AdjustFrame = false;
            tChart1.Footer.Bottom = 487;
            tChart1.Footer.Brush.Color = Color.FromArgb(255, 255, 255);
            tChart1.Footer.CustomPosition = true;
            tChart1.Footer.Font.Bold = true;
            tChart1.Footer.Font.Size = 9;
            tChart1.Footer.Font.SizeFloat = 9F;
            tChart1.Footer.Left = 150;
            tChart1.Footer.Lines = new string[] { "OVERDRIVEN" };
            tChart1.Footer.Right = 644;
            tChart1.Footer.Top = 470;
            tChart1.Header.Bottom = 14;
            tChart1.Header.Brush.Color = Color.FromArgb(255, 219, 0);
            tChart1.Header.CustomPosition = true;
            tChart1.Header.Font.Bold = true;
            tChart1.Header.Font.Brush.Color = Color.Black;
            tChart1.Header.Left = 280;
            tChart1.Header.Lines = new string[] { "Zoomed/Scrolled" };
            tChart1.Header.Pen.Visible = false;
            tChart1.Header.Right = 390;
            tChart1.Header.TextAlign = StringAlignment.Center;
            tChart1.Header.Top = 0;
            tChart1.Header.Transparent = false;
            tChart1.Header.Visible = false;
            tChart1.Legend.Brush.Color = Color.FromArgb(0, 255, 255, 255);
            tChart1.Legend.Brush.Gradient.Transparency = 100;
            tChart1.Legend.Font.Bold = true;
            tChart1.Legend.Font.Brush.Color = Color.FromArgb(132, 0, 132);
            tChart1.Legend.Font.Size = 9;
            tChart1.Legend.Font.SizeFloat = 9F;
            tChart1.Legend.FontSeriesColor = true;
            tChart1.Legend.HorizMargin = -1;
            tChart1.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            tChart1.Legend.Pen.Visible = false;
            tChart1.Legend.Shadow.Brush.Color = Color.FromArgb(0, 0, 0, 0);
            tChart1.Legend.Shadow.Brush.Gradient.Transparency = 100;
            tChart1.Legend.Shadow.Visible = false;
            tChart1.Legend.Symbol.Visible = false;
            tChart1.Legend.Symbol.Width = 0;
            tChart1.Legend.TopLeftPos = 0;
            tChart1.Legend.VertSpacing = 2;
            tChart1.Location = new Point(0, 0);
            tChart1.Margin = new System.Windows.Forms.Padding(0);
            tChart1.Name = "tChart1";
            tChart1.Page.MaxPointsPerPage = 10;
            tChart1.Page.ScaleLastPage = false;
            tChart1.Panel.Brush.Color = Color.FromArgb(0, 255, 255, 255);
            tChart1.Panel.MarginLeft = 1D;
            tChart1.Panel.MarginRight = 1D;
            tChart1.Series.Add(_lineAct);
            tChart1.Series.Add(_lineMax);
            tChart1.Series.Add(_lineMxA);
            tChart1.Series.Add(_lineAvg);
            tChart1.Series.Add(_lineMnA);
            tChart1.Series.Add(_lineSpA);
            tChart1.Series.Add(_lineMin);
            tChart1.Series.Add(_lineStd);
            tChart1.Series.Add(_barStd);
            tChart1.Series.Add(_barMax);
            tChart1.Series.Add(_barMxA);
            tChart1.Series.Add(_barAvg);
            tChart1.Series.Add(_barMnA);
            tChart1.Series.Add(_barSpA);
            tChart1.Series.Add(_barMin);
            tChart1.Series.Add(_barAct);
            tChart1.Series.Add(customXaxis);
            tChart1.Series.Add(customYaxis);
            tChart1.Series.Add(_integrationLimits);
            tChart1.Series.Add(_bar2ndStd);
            tChart1.Series.Add(_bar2ndMax);
            tChart1.Series.Add(_bar2ndMxA);
            tChart1.Series.Add(_bar2ndAvg);
            tChart1.Series.Add(_bar2ndMnA);
            tChart1.Series.Add(_bar2ndSpA);
            tChart1.Series.Add(_bar2ndMin);
            tChart1.Series.Add(_bar2ndAct);
            tChart1.Series.Add(_markerDecoA);
            tChart1.Series.Add(_markerDecoB);
            tChart1.Size = new Size(436, 302);
            tChart1.SubFooter.AdjustFrame = false;
            tChart1.SubFooter.Bottom = 503;
            tChart1.SubFooter.CustomPosition = true;
            tChart1.SubFooter.Font.Brush.Color = Color.Black;
            tChart1.SubFooter.Font.Size = 9;
            tChart1.SubFooter.Font.SizeFloat = 9F;
            tChart1.SubFooter.Left = 0;
            tChart1.SubFooter.Lines = new string[] { "", "Isotropic" };
            tChart1.SubFooter.Right = 74;
            tChart1.SubFooter.Top = 470;
            tChart1.SubFooter.Visible = true;
            tChart1.TabIndex = 1;
            tChart1.Tools.Add(_cursorA);
            tChart1.Tools.Add(_cursorB);
            tChart1.Tools.Add(_limitMin);
            tChart1.Tools.Add(_limitMax);
            tChart1.Tools.Add(_annotationExtrapolation);
            tChart1.BeforeDrawAxes += new Steema.TeeChart.PaintChartEventHandler(tChart1_BeforeDrawAxes);
            tChart1.Scroll += new System.EventHandler(tChart1_Scroll);
            tChart1.MouseClick += new MouseEventHandler(tChart1_MouseClick);
            tChart1.MouseUp += new MouseEventHandler(tChart1_MouseUp);
            tChart1.MouseMove += new MouseEventHandler(tChart1_MouseMove);
            tChart1.MouseDown += new MouseEventHandler(tChart1_MouseDown);
            tChart1.UndoneZoom += new System.EventHandler(tChart1_UndoneZoom);
            tChart1.Zoomed += new System.EventHandler(tChart1_Zoomed);
            // 
            // _axisSecondaryX
            // 
            _axisSecondaryX.Horizontal = true;
            _axisSecondaryX.MaximumOffset = 2;
            _axisSecondaryX.MinimumOffset = 2;
            _axisSecondaryX.MinorTickCount = 0;
            _axisSecondaryX.OtherSide = false;
            _axisSecondaryX.StartPosition = 90D;
            _axisSecondaryX.Visible = false;
            // 
            // _axisSecondaryY
            // 
            _axisSecondaryY.Automatic = false;
            _axisSecondaryY.AutomaticMaximum = false;
            _axisSecondaryY.AutomaticMinimum = false;
            _axisSecondaryY.Horizontal = false;
            _axisSecondaryY.Maximum = 0D;
            _axisSecondaryY.Minimum = 0D;
            _axisSecondaryY.OtherSide = true;
            _axisSecondaryY.Visible = false;
            _axisSecondaryY.ZPosition = 0D;
            // 
            // _lineAct
            // 
            _lineAct.Color = Color.FromArgb(0, 0, 0);
            _lineAct.ColorEach = false;
            _lineAct.HorizAxis = Styles.HorizontalAxis.Top;
            _lineAct.LinePen.Color = Color.FromArgb(68, 102, 163);
            _lineAct.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _lineAct.Marks.Callout.ArrowHeadSize = 8;
            _lineAct.Marks.Callout.Distance = 0;
            _lineAct.Marks.Callout.Draw3D = false;
            _lineAct.Marks.Callout.Length = 10;
            _lineAct.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _lineAct.Marks.Callout.Visible = false;
            _lineAct.Title = "Act";
            _lineAct.TreatNulls = Styles.TreatNullsStyle.Ignore;
            _lineAct.VertAxis = Styles.VerticalAxis.Right;
            _lineAct.XValues.DataMember = "X";
            _lineAct.XValues.Order = Styles.ValueListOrder.Ascending;
            _lineAct.YValues.DataMember = "Y";
            // 
            // _lineMax
            // 
            _lineMax.Color = Color.FromArgb(132, 0, 0);
            _lineMax.ColorEach = false;
            _lineMax.HorizAxis = Styles.HorizontalAxis.Top;
            _lineMax.LinePen.Color = Color.FromArgb(132, 0, 0);
            _lineMax.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _lineMax.Marks.Callout.ArrowHeadSize = 8;
            _lineMax.Marks.Callout.Brush.Color = Color.Black;
            _lineMax.Marks.Callout.Distance = 0;
            _lineMax.Marks.Callout.Draw3D = false;
            _lineMax.Marks.Callout.Length = 10;
            _lineMax.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _lineMax.Marks.Callout.Visible = false;
            _lineMax.Title = "Max";
            _lineMax.TreatNulls = Styles.TreatNullsStyle.Ignore;
            _lineMax.VertAxis = Styles.VerticalAxis.Right;
            _lineMax.XValues.DataMember = "X";
            _lineMax.XValues.Order = Styles.ValueListOrder.Ascending;
            _lineMax.YValues.DataMember = "Y";
            // 
            // _lineMxA
            // 
            _lineMxA.Color = Color.FromArgb(255, 0, 0);
            _lineMxA.ColorEach = false;
            _lineMxA.HorizAxis = Styles.HorizontalAxis.Top;
            _lineMxA.LinePen.Color = Color.FromArgb(255, 0, 0);
            _lineMxA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _lineMxA.Marks.Callout.ArrowHeadSize = 8;
            _lineMxA.Marks.Callout.Brush.Color = Color.Black;
            _lineMxA.Marks.Callout.Distance = 0;
            _lineMxA.Marks.Callout.Draw3D = false;
            _lineMxA.Marks.Callout.Length = 10;
            _lineMxA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _lineMxA.Marks.Callout.Visible = false;
            _lineMxA.Title = "MxA";
            _lineMxA.TreatNulls = Styles.TreatNullsStyle.Ignore;
            _lineMxA.VertAxis = Styles.VerticalAxis.Right;
            _lineMxA.XValues.DataMember = "X";
            _lineMxA.XValues.Order = Styles.ValueListOrder.Ascending;
            _lineMxA.YValues.DataMember = "Y";
            // 
            // _lineAvg
            // 
            _lineAvg.Color = Color.FromArgb(0, 128, 0);
            _lineAvg.ColorEach = false;
            _lineAvg.HorizAxis = Styles.HorizontalAxis.Top;
            _lineAvg.LinePen.Color = Color.FromArgb(0, 128, 0);
            _lineAvg.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _lineAvg.Marks.Callout.ArrowHeadSize = 8;
            _lineAvg.Marks.Callout.Brush.Color = Color.Black;
            _lineAvg.Marks.Callout.Distance = 0;
            _lineAvg.Marks.Callout.Draw3D = false;
            _lineAvg.Marks.Callout.Length = 10;
            _lineAvg.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _lineAvg.Marks.Callout.Visible = false;
            _lineAvg.Title = "Avg";
            _lineAvg.TreatNulls = Styles.TreatNullsStyle.Ignore;
            _lineAvg.VertAxis = Styles.VerticalAxis.Right;
            _lineAvg.XValues.DataMember = "X";
            _lineAvg.XValues.Order = Styles.ValueListOrder.Ascending;
            _lineAvg.YValues.DataMember = "Y";
            // 
            // _lineMnA
            // 
            _lineMnA.Color = Color.FromArgb(0, 0, 255);
            _lineMnA.ColorEach = false;
            _lineMnA.HorizAxis = Styles.HorizontalAxis.Top;
            _lineMnA.LinePen.Color = Color.FromArgb(0, 0, 255);
            _lineMnA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _lineMnA.Marks.Callout.ArrowHeadSize = 8;
            _lineMnA.Marks.Callout.Brush.Color = Color.Black;
            _lineMnA.Marks.Callout.Distance = 0;
            _lineMnA.Marks.Callout.Draw3D = false;
            _lineMnA.Marks.Callout.Length = 10;
            _lineMnA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _lineMnA.Marks.Callout.Visible = false;
            _lineMnA.Title = "MnA";
            _lineMnA.TreatNulls = Styles.TreatNullsStyle.Ignore;
            _lineMnA.VertAxis = Styles.VerticalAxis.Right;
            _lineMnA.XValues.DataMember = "X";
            _lineMnA.XValues.Order = Styles.ValueListOrder.Ascending;
            _lineMnA.YValues.DataMember = "Y";
            // 
            // _lineSpA
            // 
            _lineSpA.Color = Color.FromArgb(0, 0, 255);
            _lineSpA.ColorEach = false;
            _lineSpA.HorizAxis = Styles.HorizontalAxis.Top;
            _lineSpA.LinePen.Color = Color.FromArgb(0, 0, 255);
            _lineSpA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _lineSpA.Marks.Callout.ArrowHeadSize = 8;
            _lineSpA.Marks.Callout.Brush.Color = Color.Black;
            _lineSpA.Marks.Callout.Distance = 0;
            _lineSpA.Marks.Callout.Draw3D = false;
            _lineSpA.Marks.Callout.Length = 10;
            _lineSpA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _lineSpA.Marks.Callout.Visible = false;
            _lineSpA.Title = "SpA";
            _lineSpA.TreatNulls = Styles.TreatNullsStyle.Ignore;
            _lineSpA.VertAxis = Styles.VerticalAxis.Right;
            _lineSpA.XValues.DataMember = "X";
            _lineSpA.XValues.Order = Styles.ValueListOrder.Ascending;
            _lineSpA.YValues.DataMember = "Y";
            // 
            // _lineMin
            // 
            _lineMin.Color = Color.FromArgb(0, 0, 132);
            _lineMin.ColorEach = false;
            _lineMin.HorizAxis = Styles.HorizontalAxis.Top;
            _lineMin.LinePen.Color = Color.FromArgb(0, 0, 132);
            _lineMin.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _lineMin.Marks.Callout.ArrowHeadSize = 8;
            _lineMin.Marks.Callout.Brush.Color = Color.Black;
            _lineMin.Marks.Callout.Distance = 0;
            _lineMin.Marks.Callout.Draw3D = false;
            _lineMin.Marks.Callout.Length = 10;
            _lineMin.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _lineMin.Marks.Callout.Visible = false;
            _lineMin.Title = "Min";
            _lineMin.TreatNulls = Styles.TreatNullsStyle.Ignore;
            _lineMin.VertAxis = Styles.VerticalAxis.Right;
            _lineMin.XValues.DataMember = "X";
            _lineMin.XValues.Order = Styles.ValueListOrder.Ascending;
            _lineMin.YValues.DataMember = "Y";
            // 
            // _lineStd
            // 
            _lineStd.Color = Color.FromArgb(132, 0, 132);
            _lineStd.ColorEach = false;
            _lineStd.CustomVertAxis = _axisSecondaryY;
            _lineStd.HorizAxis = Styles.HorizontalAxis.Top;
            _lineStd.LinePen.Color = Color.FromArgb(132, 0, 132);
            _lineStd.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _lineStd.Marks.Callout.ArrowHeadSize = 8;
            _lineStd.Marks.Callout.Brush.Color = Color.Black;
            _lineStd.Marks.Callout.Distance = 0;
            _lineStd.Marks.Callout.Draw3D = false;
            _lineStd.Marks.Callout.Length = 10;
            _lineStd.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _lineStd.Marks.Callout.Visible = false;
            _lineStd.Title = "Std";
            _lineStd.TreatNulls = Styles.TreatNullsStyle.Ignore;
            _lineStd.VertAxis = Styles.VerticalAxis.Custom;
            _lineStd.XValues.DataMember = "X";
            _lineStd.XValues.Order = Styles.ValueListOrder.Ascending;
            _lineStd.YValues.DataMember = "Y";
            // 
            // _barStd
            // 
            _barStd.Brush.Color = Color.FromArgb(127, 128, 255, 128);
            _barStd.Color = Color.FromArgb(127, 255, 192, 255);
            _barStd.ColorEach = false;
            _barStd.CustomVertAxis = _axisSecondaryY;
            _barStd.HorizAxis = Styles.HorizontalAxis.Top;
            _barStd.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _barStd.Marks.Callout.ArrowHeadSize = 8;
            _barStd.Marks.Callout.Brush.Color = Color.Black;
            _barStd.Marks.Callout.Distance = 0;
            _barStd.Marks.Callout.Draw3D = false;
            _barStd.Marks.Callout.Length = 20;
            _barStd.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _barStd.Marks.Callout.Visible = false;
            _barStd.Marks.Visible = false;
            _barStd.MultiBar = Styles.MultiBars.None;
            _barStd.Pen.Color = Color.FromArgb(102, 255, 255, 192);
            _barStd.Pen.Transparency = 60;
            _barStd.Pen.Visible = false;
            _barStd.Title = "Std";
            _barStd.UseOrigin = false;
            _barStd.VertAxis = Styles.VerticalAxis.Custom;
            _barStd.Visible = false;
            _barStd.XValues.DataMember = "X";
            _barStd.XValues.Order = Styles.ValueListOrder.Ascending;
            _barStd.YValues.DataMember = "Bar";
            _barStd.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _barStd.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _barMax
            // 
            _barMax.Brush.Color = Color.FromArgb(192, 0, 0);
            _barMax.Color = Color.FromArgb(192, 0, 0);
            _barMax.ColorEach = false;
            _barMax.HorizAxis = Styles.HorizontalAxis.Top;
            _barMax.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _barMax.Marks.Callout.ArrowHeadSize = 8;
            _barMax.Marks.Callout.Brush.Color = Color.Black;
            _barMax.Marks.Callout.Distance = 0;
            _barMax.Marks.Callout.Draw3D = false;
            _barMax.Marks.Callout.Length = 20;
            _barMax.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _barMax.Marks.Callout.Visible = false;
            _barMax.Marks.Visible = false;
            _barMax.MultiBar = Styles.MultiBars.None;
            _barMax.Pen.Color = Color.FromArgb(145, 115, 56);
            _barMax.Pen.Visible = false;
            _barMax.Title = "Max";
            _barMax.UseOrigin = false;
            _barMax.VertAxis = Styles.VerticalAxis.Right;
            _barMax.Visible = false;
            _barMax.XValues.DataMember = "X";
            _barMax.XValues.Order = Styles.ValueListOrder.Ascending;
            _barMax.YValues.DataMember = "Bar";
            _barMax.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _barMax.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _barMxA
            // 
            _barMxA.Brush.Color = Color.FromArgb(255, 0, 0);
            _barMxA.Color = Color.FromArgb(255, 0, 0);
            _barMxA.ColorEach = false;
            _barMxA.HorizAxis = Styles.HorizontalAxis.Top;
            _barMxA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _barMxA.Marks.Callout.ArrowHeadSize = 8;
            _barMxA.Marks.Callout.Brush.Color = Color.Black;
            _barMxA.Marks.Callout.Distance = 0;
            _barMxA.Marks.Callout.Draw3D = false;
            _barMxA.Marks.Callout.Length = 20;
            _barMxA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _barMxA.Marks.Callout.Visible = false;
            _barMxA.Marks.Visible = false;
            _barMxA.MultiBar = Styles.MultiBars.None;
            _barMxA.Pen.Color = Color.FromArgb(56, 110, 95);
            _barMxA.Pen.Visible = false;
            _barMxA.Title = "MxA";
            _barMxA.UseOrigin = false;
            _barMxA.VertAxis = Styles.VerticalAxis.Right;
            _barMxA.Visible = false;
            _barMxA.XValues.DataMember = "X";
            _barMxA.XValues.Order = Styles.ValueListOrder.Ascending;
            _barMxA.YValues.DataMember = "Bar";
            _barMxA.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _barMxA.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _barAvg
            // 
            _barAvg.Brush.Color = Color.FromArgb(0, 128, 0);
            _barAvg.Color = Color.FromArgb(0, 128, 0);
            _barAvg.ColorEach = false;
            _barAvg.HorizAxis = Styles.HorizontalAxis.Top;
            _barAvg.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _barAvg.Marks.Callout.ArrowHeadSize = 8;
            _barAvg.Marks.Callout.Brush.Color = Color.Black;
            _barAvg.Marks.Callout.Distance = 0;
            _barAvg.Marks.Callout.Draw3D = false;
            _barAvg.Marks.Callout.Length = 20;
            _barAvg.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _barAvg.Marks.Callout.Visible = false;
            _barAvg.Marks.Visible = false;
            _barAvg.MultiBar = Styles.MultiBars.None;
            _barAvg.Pen.Color = Color.FromArgb(67, 67, 67);
            _barAvg.Pen.Visible = false;
            _barAvg.Title = "Avg";
            _barAvg.UseOrigin = false;
            _barAvg.VertAxis = Styles.VerticalAxis.Right;
            _barAvg.Visible = false;
            _barAvg.XValues.DataMember = "X";
            _barAvg.XValues.Order = Styles.ValueListOrder.Ascending;
            _barAvg.YValues.DataMember = "Bar";
            _barAvg.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _barAvg.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _barMnA
            // 
            _barMnA.Brush.Color = Color.FromArgb(62, 62, 255);
            _barMnA.Color = Color.FromArgb(0, 0, 255);
            _barMnA.ColorEach = false;
            _barMnA.HorizAxis = Styles.HorizontalAxis.Top;
            _barMnA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _barMnA.Marks.Callout.ArrowHeadSize = 8;
            _barMnA.Marks.Callout.Brush.Color = Color.Black;
            _barMnA.Marks.Callout.Distance = 0;
            _barMnA.Marks.Callout.Draw3D = false;
            _barMnA.Marks.Callout.Length = 20;
            _barMnA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _barMnA.Marks.Callout.Visible = false;
            _barMnA.Marks.Visible = false;
            _barMnA.MultiBar = Styles.MultiBars.None;
            _barMnA.Pen.Color = Color.FromArgb(146, 140, 85);
            _barMnA.Pen.Visible = false;
            _barMnA.Title = "MnA";
            _barMnA.UseOrigin = false;
            _barMnA.VertAxis = Styles.VerticalAxis.Right;
            _barMnA.Visible = false;
            _barMnA.XValues.DataMember = "X";
            _barMnA.XValues.Order = Styles.ValueListOrder.Ascending;
            _barMnA.YValues.DataMember = "Bar";
            _barMnA.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _barMnA.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _barSpA
            // 
            _barSpA.Brush.Color = Color.FromArgb(62, 62, 255);
            _barSpA.Color = Color.FromArgb(0, 0, 255);
            _barSpA.ColorEach = false;
            _barSpA.HorizAxis = Styles.HorizontalAxis.Top;
            _barSpA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _barSpA.Marks.Callout.ArrowHeadSize = 8;
            _barSpA.Marks.Callout.Brush.Color = Color.Black;
            _barSpA.Marks.Callout.Distance = 0;
            _barSpA.Marks.Callout.Draw3D = false;
            _barSpA.Marks.Callout.Length = 20;
            _barSpA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _barSpA.Marks.Callout.Visible = false;
            _barSpA.Marks.Visible = false;
            _barSpA.MultiBar = Styles.MultiBars.None;
            _barSpA.Pen.Color = Color.FromArgb(146, 140, 85);
            _barSpA.Pen.Visible = false;
            _barSpA.Title = "SpA";
            _barSpA.UseOrigin = false;
            _barSpA.VertAxis = Styles.VerticalAxis.Right;
            _barSpA.Visible = false;
            _barSpA.XValues.DataMember = "X";
            _barSpA.XValues.Order = Styles.ValueListOrder.Ascending;
            _barSpA.YValues.DataMember = "Bar";
            _barSpA.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _barSpA.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _barMin
            // 
            _barMin.Brush.Color = Color.FromArgb(0, 0, 128);
            _barMin.Color = Color.FromArgb(0, 0, 128);
            _barMin.ColorEach = false;
            _barMin.HorizAxis = Styles.HorizontalAxis.Top;
            _barMin.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _barMin.Marks.Callout.ArrowHeadSize = 8;
            _barMin.Marks.Callout.Brush.Color = Color.Black;
            _barMin.Marks.Callout.Distance = 0;
            _barMin.Marks.Callout.Draw3D = false;
            _barMin.Marks.Callout.Length = 20;
            _barMin.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _barMin.Marks.Callout.Visible = false;
            _barMin.Marks.Visible = false;
            _barMin.MultiBar = Styles.MultiBars.None;
            _barMin.Pen.Color = Color.FromArgb(108, 108, 108);
            _barMin.Pen.Visible = false;
            _barMin.Title = "Min";
            _barMin.UseOrigin = false;
            _barMin.VertAxis = Styles.VerticalAxis.Right;
            _barMin.Visible = false;
            _barMin.XValues.DataMember = "X";
            _barMin.XValues.Order = Styles.ValueListOrder.Ascending;
            _barMin.YValues.DataMember = "Bar";
            _barMin.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _barMin.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _barAct
            // 
            _barAct.Brush.Color = Color.FromArgb(68, 102, 163);
            _barAct.Color = Color.FromArgb(0, 0, 0);
            _barAct.ColorEach = false;
            _barAct.HorizAxis = Styles.HorizontalAxis.Top;
            _barAct.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _barAct.Marks.Callout.ArrowHeadSize = 8;
            _barAct.Marks.Callout.Brush.Color = Color.Black;
            _barAct.Marks.Callout.Distance = 0;
            _barAct.Marks.Callout.Draw3D = false;
            _barAct.Marks.Callout.Length = 20;
            _barAct.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _barAct.Marks.Callout.Visible = false;
            _barAct.Marks.Visible = false;
            _barAct.MultiBar = Styles.MultiBars.None;
            _barAct.Pen.Color = Color.FromArgb(41, 61, 98);
            _barAct.Pen.Visible = false;
            _barAct.Title = "Act";
            _barAct.UseOrigin = false;
            _barAct.VertAxis = Styles.VerticalAxis.Right;
            _barAct.Visible = false;
            _barAct.XValues.DataMember = "X";
            _barAct.XValues.Order = Styles.ValueListOrder.Ascending;
            _barAct.YValues.DataMember = "Bar";
            _barAct.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _barAct.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // customXaxis
            // 
            customXaxis.Color = Color.FromArgb(0, 68, 102, 163);
            customXaxis.ColorEach = false;
            customXaxis.LinePen.Color = Color.FromArgb(41, 61, 98);
            customXaxis.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            customXaxis.Marks.Callout.ArrowHeadSize = 8;
            customXaxis.Marks.Callout.Brush.Color = Color.Black;
            customXaxis.Marks.Callout.Distance = 0;
            customXaxis.Marks.Callout.Draw3D = false;
            customXaxis.Marks.Callout.Length = 0;
            customXaxis.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            customXaxis.Marks.Callout.Visible = false;
            customXaxis.Pointer.Brush.Color = Color.FromArgb(0, 68, 102, 163);
            customXaxis.Pointer.Brush.Gradient.StartColor = Color.FromArgb(68, 102, 163);
            customXaxis.Pointer.Brush.Gradient.Transparency = 100;
            customXaxis.Pointer.Dark3D = false;
            customXaxis.Pointer.Draw3D = false;
            customXaxis.Pointer.HorizSize = 1;
            customXaxis.Pointer.InflateMargins = false;
            customXaxis.Pointer.Pen.Color = Color.FromArgb(41, 61, 98);
            customXaxis.Pointer.Style = Styles.PointerStyles.Cross;
            customXaxis.Pointer.VertSize = 1;
            customXaxis.ShowInLegend = false;
            customXaxis.Title = "CustomXaxis";
            customXaxis.VertAxis = Styles.VerticalAxis.Right;
            customXaxis.XValues.DataMember = "X";
            customXaxis.XValues.Order = Styles.ValueListOrder.Ascending;
            customXaxis.YValues.DataMember = "Y";
            // 
            // customYaxis
            // 
            customYaxis.Color = Color.FromArgb(68, 102, 163);
            customYaxis.ColorEach = false;
            customYaxis.HorizAxis = Styles.HorizontalAxis.Top;
            customYaxis.LinePen.Color = Color.FromArgb(41, 61, 98);
            customYaxis.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            customYaxis.Marks.Callout.ArrowHeadSize = 8;
            customYaxis.Marks.Callout.Brush.Color = Color.Black;
            customYaxis.Marks.Callout.Distance = 0;
            customYaxis.Marks.Callout.Draw3D = false;
            customYaxis.Marks.Callout.Length = 0;
            customYaxis.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            customYaxis.Marks.Callout.Visible = false;
            customYaxis.Pointer.Brush.Color = Color.FromArgb(68, 102, 163);
            customYaxis.Pointer.Brush.Gradient.StartColor = Color.FromArgb(68, 102, 163);
            customYaxis.Pointer.Dark3D = false;
            customYaxis.Pointer.Draw3D = false;
            customYaxis.Pointer.HorizSize = 1;
            customYaxis.Pointer.InflateMargins = false;
            customYaxis.Pointer.Pen.Color = Color.FromArgb(41, 61, 98);
            customYaxis.Pointer.Pen.Visible = false;
            customYaxis.Pointer.Style = Styles.PointerStyles.Rectangle;
            customYaxis.Pointer.VertSize = 1;
            customYaxis.ShowInLegend = false;
            customYaxis.Title = "CustomYaxis";
            customYaxis.XValues.DataMember = "X";
            customYaxis.XValues.Order = Styles.ValueListOrder.Ascending;
            customYaxis.YValues.DataMember = "Y";
            // 
            // _integrationLimits
            // 
            _integrationLimits.AreaBrush.Color = Color.FromArgb(51, 255, 128, 128);
            _integrationLimits.AreaBrush.ForegroundColor = Color.Red;
            _integrationLimits.Gradient.StartColor = Color.FromArgb(78, 151, 168);
            _integrationLimits.Gradient.Transparency = 80;
            _integrationLimits.AreaLines.Color = Color.FromArgb(255, 128, 128);
            _integrationLimits.AreaLines.Visible = false;
            _integrationLimits.Brush.Color = Color.FromArgb(51, 255, 128, 128);
            _integrationLimits.Brush.ForegroundColor = Color.Red;
            _integrationLimits.TopGradient.Transparency = 80;
            _integrationLimits.Color = Color.FromArgb(51, 255, 128, 128);
            _integrationLimits.ColorEach = false;
            _integrationLimits.LinePen.Color = Color.Red;
            _integrationLimits.LinePen.Width = 3;
            _integrationLimits.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _integrationLimits.Marks.Callout.ArrowHeadSize = 8;
            _integrationLimits.Marks.Callout.Brush.Color = Color.Black;
            _integrationLimits.Marks.Callout.Distance = 0;
            _integrationLimits.Marks.Callout.Draw3D = false;
            _integrationLimits.Marks.Callout.Length = 10;
            _integrationLimits.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _integrationLimits.Marks.Callout.Visible = false;
            _integrationLimits.Pointer.Brush.Gradient.Transparency = 80;
            _integrationLimits.Pointer.Brush.Visible = false;
            _integrationLimits.Pointer.Pen.Color = Color.FromArgb(204, 0, 0, 0);
            _integrationLimits.Pointer.Pen.Visible = false;
            _integrationLimits.Pointer.Style = Styles.PointerStyles.Rectangle;
            _integrationLimits.ShowInLegend = false;
            _integrationLimits.Title = "area1";
            _integrationLimits.VertAxis = Styles.VerticalAxis.Right;
            _integrationLimits.Visible = false;
            _integrationLimits.XValues.DataMember = "X";
            _integrationLimits.XValues.Order = Styles.ValueListOrder.Ascending;
            _integrationLimits.YValues.DataMember = "Y";
            // 
            // _bar2ndStd
            // 
            _bar2ndStd.Brush.Color = Color.FromArgb(78, 151, 168);
            _bar2ndStd.Color = Color.FromArgb(78, 151, 168);
            _bar2ndStd.ColorEach = false;
            _bar2ndStd.CustomHorizAxis = _axisSecondaryX;
            _bar2ndStd.CustomVertAxis = _axisSecondaryY;
            _bar2ndStd.HorizAxis = Styles.HorizontalAxis.Custom;
            _bar2ndStd.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _bar2ndStd.Marks.Callout.ArrowHeadSize = 8;
            _bar2ndStd.Marks.Callout.Brush.Color = Color.Black;
            _bar2ndStd.Marks.Callout.Distance = 0;
            _bar2ndStd.Marks.Callout.Draw3D = false;
            _bar2ndStd.Marks.Callout.Length = 20;
            _bar2ndStd.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _bar2ndStd.Marks.Callout.Visible = false;
            _bar2ndStd.Marks.Visible = false;
            _bar2ndStd.MultiBar = Styles.MultiBars.None;
            _bar2ndStd.Pen.Color = Color.FromArgb(47, 91, 101);
            _bar2ndStd.ShowInLegend = false;
            _bar2ndStd.Title = "Std";
            _bar2ndStd.UseOrigin = false;
            _bar2ndStd.VertAxis = Styles.VerticalAxis.Custom;
            _bar2ndStd.Visible = false;
            _bar2ndStd.XValues.DataMember = "X";
            _bar2ndStd.XValues.Order = Styles.ValueListOrder.Ascending;
            _bar2ndStd.YValues.DataMember = "Bar";
            _bar2ndStd.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _bar2ndStd.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _bar2ndMax
            // 
            _bar2ndMax.Brush.Color = Color.FromArgb(43, 64, 107);
            _bar2ndMax.Color = Color.FromArgb(43, 64, 107);
            _bar2ndMax.ColorEach = false;
            _bar2ndMax.CustomHorizAxis = _axisSecondaryX;
            _bar2ndMax.HorizAxis = Styles.HorizontalAxis.Custom;
            _bar2ndMax.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _bar2ndMax.Marks.Callout.ArrowHeadSize = 8;
            _bar2ndMax.Marks.Callout.Brush.Color = Color.Black;
            _bar2ndMax.Marks.Callout.Distance = 0;
            _bar2ndMax.Marks.Callout.Draw3D = false;
            _bar2ndMax.Marks.Callout.Length = 20;
            _bar2ndMax.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _bar2ndMax.Marks.Callout.Visible = false;
            _bar2ndMax.Marks.Visible = false;
            _bar2ndMax.MultiBar = Styles.MultiBars.None;
            _bar2ndMax.Pen.Color = Color.FromArgb(26, 38, 64);
            _bar2ndMax.ShowInLegend = false;
            _bar2ndMax.Title = "Max";
            _bar2ndMax.UseOrigin = false;
            _bar2ndMax.VertAxis = Styles.VerticalAxis.Right;
            _bar2ndMax.Visible = false;
            _bar2ndMax.XValues.DataMember = "X";
            _bar2ndMax.XValues.Order = Styles.ValueListOrder.Ascending;
            _bar2ndMax.YValues.DataMember = "Bar";
            _bar2ndMax.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _bar2ndMax.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _bar2ndMxA
            // 
            _bar2ndMxA.Brush.Color = Color.FromArgb(29, 123, 99);
            _bar2ndMxA.Color = Color.FromArgb(29, 123, 99);
            _bar2ndMxA.ColorEach = false;
            _bar2ndMxA.CustomHorizAxis = _axisSecondaryX;
            _bar2ndMxA.HorizAxis = Styles.HorizontalAxis.Custom;
            _bar2ndMxA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _bar2ndMxA.Marks.Callout.ArrowHeadSize = 8;
            _bar2ndMxA.Marks.Callout.Brush.Color = Color.Black;
            _bar2ndMxA.Marks.Callout.Distance = 0;
            _bar2ndMxA.Marks.Callout.Draw3D = false;
            _bar2ndMxA.Marks.Callout.Length = 20;
            _bar2ndMxA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _bar2ndMxA.Marks.Callout.Visible = false;
            _bar2ndMxA.Marks.Visible = false;
            _bar2ndMxA.MultiBar = Styles.MultiBars.None;
            _bar2ndMxA.Pen.Color = Color.FromArgb(17, 74, 59);
            _bar2ndMxA.ShowInLegend = false;
            _bar2ndMxA.Title = "MxA";
            _bar2ndMxA.UseOrigin = false;
            _bar2ndMxA.VertAxis = Styles.VerticalAxis.Right;
            _bar2ndMxA.Visible = false;
            _bar2ndMxA.XValues.DataMember = "X";
            _bar2ndMxA.XValues.Order = Styles.ValueListOrder.Ascending;
            _bar2ndMxA.YValues.DataMember = "Bar";
            _bar2ndMxA.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _bar2ndMxA.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _bar2ndAvg
            // 
            _bar2ndAvg.Brush.Color = Color.FromArgb(179, 8, 14);
            _bar2ndAvg.Color = Color.FromArgb(179, 8, 14);
            _bar2ndAvg.ColorEach = false;
            _bar2ndAvg.CustomHorizAxis = _axisSecondaryX;
            _bar2ndAvg.HorizAxis = Styles.HorizontalAxis.Custom;
            _bar2ndAvg.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _bar2ndAvg.Marks.Callout.ArrowHeadSize = 8;
            _bar2ndAvg.Marks.Callout.Brush.Color = Color.Black;
            _bar2ndAvg.Marks.Callout.Distance = 0;
            _bar2ndAvg.Marks.Callout.Draw3D = false;
            _bar2ndAvg.Marks.Callout.Length = 20;
            _bar2ndAvg.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _bar2ndAvg.Marks.Callout.Visible = false;
            _bar2ndAvg.Marks.Visible = false;
            _bar2ndAvg.MultiBar = Styles.MultiBars.None;
            _bar2ndAvg.Pen.Color = Color.FromArgb(107, 5, 8);
            _bar2ndAvg.ShowInLegend = false;
            _bar2ndAvg.Title = "Avg";
            _bar2ndAvg.UseOrigin = false;
            _bar2ndAvg.VertAxis = Styles.VerticalAxis.Right;
            _bar2ndAvg.Visible = false;
            _bar2ndAvg.XValues.DataMember = "X";
            _bar2ndAvg.XValues.Order = Styles.ValueListOrder.Ascending;
            _bar2ndAvg.YValues.DataMember = "Bar";
            _bar2ndAvg.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _bar2ndAvg.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _bar2ndMnA
            // 
            _bar2ndMnA.Brush.Color = Color.FromArgb(242, 192, 93);
            _bar2ndMnA.Color = Color.FromArgb(242, 192, 93);
            _bar2ndMnA.ColorEach = false;
            _bar2ndMnA.CustomHorizAxis = _axisSecondaryX;
            _bar2ndMnA.HorizAxis = Styles.HorizontalAxis.Custom;
            _bar2ndMnA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _bar2ndMnA.Marks.Callout.ArrowHeadSize = 8;
            _bar2ndMnA.Marks.Callout.Brush.Color = Color.Black;
            _bar2ndMnA.Marks.Callout.Distance = 0;
            _bar2ndMnA.Marks.Callout.Draw3D = false;
            _bar2ndMnA.Marks.Callout.Length = 20;
            _bar2ndMnA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _bar2ndMnA.Marks.Callout.Visible = false;
            _bar2ndMnA.Marks.Visible = false;
            _bar2ndMnA.MultiBar = Styles.MultiBars.None;
            _bar2ndMnA.Pen.Color = Color.FromArgb(145, 115, 56);
            _bar2ndMnA.ShowInLegend = false;
            _bar2ndMnA.Title = "MnA";
            _bar2ndMnA.UseOrigin = false;
            _bar2ndMnA.VertAxis = Styles.VerticalAxis.Right;
            _bar2ndMnA.Visible = false;
            _bar2ndMnA.XValues.DataMember = "X";
            _bar2ndMnA.XValues.Order = Styles.ValueListOrder.Ascending;
            _bar2ndMnA.YValues.DataMember = "Bar";
            _bar2ndMnA.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _bar2ndMnA.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _bar2ndSpA
            // 
            _bar2ndSpA.Brush.Color = Color.FromArgb(242, 192, 93);
            _bar2ndSpA.Color = Color.FromArgb(242, 192, 93);
            _bar2ndSpA.ColorEach = false;
            _bar2ndSpA.CustomHorizAxis = _axisSecondaryX;
            _bar2ndSpA.HorizAxis = Styles.HorizontalAxis.Custom;
            _bar2ndSpA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _bar2ndSpA.Marks.Callout.ArrowHeadSize = 8;
            _bar2ndSpA.Marks.Callout.Brush.Color = Color.Black;
            _bar2ndSpA.Marks.Callout.Distance = 0;
            _bar2ndSpA.Marks.Callout.Draw3D = false;
            _bar2ndSpA.Marks.Callout.Length = 20;
            _bar2ndSpA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _bar2ndSpA.Marks.Callout.Visible = false;
            _bar2ndSpA.Marks.Visible = false;
            _bar2ndSpA.MultiBar = Styles.MultiBars.None;
            _bar2ndSpA.Pen.Color = Color.FromArgb(145, 115, 56);
            _bar2ndSpA.ShowInLegend = false;
            _bar2ndSpA.Title = "SpA";
            _bar2ndSpA.UseOrigin = false;
            _bar2ndSpA.VertAxis = Styles.VerticalAxis.Right;
            _bar2ndSpA.Visible = false;
            _bar2ndSpA.XValues.DataMember = "X";
            _bar2ndSpA.XValues.Order = Styles.ValueListOrder.Ascending;
            _bar2ndSpA.YValues.DataMember = "Bar";
            _bar2ndSpA.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _bar2ndSpA.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _bar2ndMin
            // 
            _bar2ndMin.Brush.Color = Color.FromArgb(93, 183, 158);
            _bar2ndMin.Color = Color.FromArgb(93, 183, 158);
            _bar2ndMin.ColorEach = false;
            _bar2ndMin.CustomHorizAxis = _axisSecondaryX;
            _bar2ndMin.HorizAxis = Styles.HorizontalAxis.Custom;
            _bar2ndMin.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _bar2ndMin.Marks.Callout.ArrowHeadSize = 8;
            _bar2ndMin.Marks.Callout.Brush.Color = Color.Black;
            _bar2ndMin.Marks.Callout.Distance = 0;
            _bar2ndMin.Marks.Callout.Draw3D = false;
            _bar2ndMin.Marks.Callout.Length = 20;
            _bar2ndMin.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _bar2ndMin.Marks.Callout.Visible = false;
            _bar2ndMin.Marks.Visible = false;
            _bar2ndMin.MultiBar = Styles.MultiBars.None;
            _bar2ndMin.Pen.Color = Color.FromArgb(56, 110, 95);
            _bar2ndMin.ShowInLegend = false;
            _bar2ndMin.Title = "Min";
            _bar2ndMin.UseOrigin = false;
            _bar2ndMin.VertAxis = Styles.VerticalAxis.Right;
            _bar2ndMin.Visible = false;
            _bar2ndMin.XValues.DataMember = "X";
            _bar2ndMin.XValues.Order = Styles.ValueListOrder.Ascending;
            _bar2ndMin.YValues.DataMember = "Bar";
            _bar2ndMin.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _bar2ndMin.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _bar2ndAct
            // 
            _bar2ndAct.Brush.Color = Color.FromArgb(112, 112, 112);
            _bar2ndAct.Color = Color.FromArgb(112, 112, 112);
            _bar2ndAct.ColorEach = false;
            _bar2ndAct.CustomHorizAxis = _axisSecondaryX;
            _bar2ndAct.HorizAxis = Styles.HorizontalAxis.Custom;
            _bar2ndAct.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _bar2ndAct.Marks.Callout.ArrowHeadSize = 8;
            _bar2ndAct.Marks.Callout.Brush.Color = Color.Black;
            _bar2ndAct.Marks.Callout.Distance = 0;
            _bar2ndAct.Marks.Callout.Draw3D = false;
            _bar2ndAct.Marks.Callout.Length = 20;
            _bar2ndAct.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _bar2ndAct.Marks.Callout.Visible = false;
            _bar2ndAct.Marks.Visible = false;
            _bar2ndAct.MultiBar = Styles.MultiBars.None;
            _bar2ndAct.Pen.Color = Color.FromArgb(67, 67, 67);
            _bar2ndAct.ShowInLegend = false;
            _bar2ndAct.Title = "Act";
            _bar2ndAct.UseOrigin = false;
            _bar2ndAct.VertAxis = Styles.VerticalAxis.Right;
            _bar2ndAct.Visible = false;
            _bar2ndAct.XValues.DataMember = "X";
            _bar2ndAct.XValues.Order = Styles.ValueListOrder.Ascending;
            _bar2ndAct.YValues.DataMember = "Bar";
            _bar2ndAct.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_BeforeDrawValues);
            _bar2ndAct.AfterDrawValues += new Steema.TeeChart.PaintChartEventHandler(bars_AfterDrawValues);
            // 
            // _markerDecoA
            // 
            _markerDecoA.Color = Color.FromArgb(178, 255, 255, 255);
            _markerDecoA.ColorEach = false;
            _markerDecoA.HorizAxis = Styles.HorizontalAxis.Top;
            _markerDecoA.LinePen.Color = Color.FromArgb(146, 94, 32);
            _markerDecoA.Marks.Arrow.Visible = false;
            _markerDecoA.Marks.Brush.Color = Color.White;
            _markerDecoA.Marks.Brush.Visible = false;
            _markerDecoA.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _markerDecoA.Marks.Callout.ArrowHeadSize = 8;
            _markerDecoA.Marks.Callout.Brush.Color = Color.Black;
            _markerDecoA.Marks.Callout.Distance = 0;
            _markerDecoA.Marks.Callout.Draw3D = false;
            _markerDecoA.Marks.Callout.Length = 0;
            _markerDecoA.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _markerDecoA.Marks.Callout.Visible = false;
            _markerDecoA.Marks.ClipText = false;
            _markerDecoA.Marks.DrawEvery = 100;
            _markerDecoA.Marks.Shadow.Visible = false;
            _markerDecoA.Marks.Transparent = true;
            _markerDecoA.Marks.Visible = true;
            _markerDecoA.Pointer.Brush.Color = Color.FromArgb(178, 255, 255, 255);
            _markerDecoA.Pointer.Brush.Gradient.StartColor = Color.FromArgb(243, 156, 53);
            _markerDecoA.Pointer.Brush.Gradient.Transparency = 30;
            _markerDecoA.Pointer.Dark3D = false;
            _markerDecoA.Pointer.Draw3D = false;
            _markerDecoA.Pointer.HorizSize = 6;
            _markerDecoA.Pointer.InflateMargins = false;
            _markerDecoA.Pointer.Pen.Width = 2;
            _markerDecoA.Pointer.Style = Styles.PointerStyles.Diamond;
            _markerDecoA.Pointer.VertSize = 6;
            _markerDecoA.ShowInLegend = false;
            _markerDecoA.Title = "markerA";
            _markerDecoA.VertAxis = Styles.VerticalAxis.Right;
            _markerDecoA.Visible = false;
            _markerDecoA.XValues.DataMember = "X";
            _markerDecoA.XValues.Order = Styles.ValueListOrder.Ascending;
            _markerDecoA.YValues.DataMember = "Y";
            _markerDecoA.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(_markerDeco_BeforeDrawValues);
            // 
            // _markerDecoB
            // 
            _markerDecoB.Color = Color.FromArgb(178, 255, 255, 255);
            _markerDecoB.ColorEach = false;
            _markerDecoB.HorizAxis = Styles.HorizontalAxis.Top;
            _markerDecoB.LinePen.Color = Color.FromArgb(145, 46, 12);
            _markerDecoB.Marks.Brush.Color = Color.White;
            _markerDecoB.Marks.Brush.Visible = false;
            _markerDecoB.Marks.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _markerDecoB.Marks.Callout.ArrowHeadSize = 8;
            _markerDecoB.Marks.Callout.Brush.Color = Color.Black;
            _markerDecoB.Marks.Callout.Distance = 0;
            _markerDecoB.Marks.Callout.Draw3D = false;
            _markerDecoB.Marks.Callout.Length = 0;
            _markerDecoB.Marks.Callout.Style = Styles.PointerStyles.Rectangle;
            _markerDecoB.Marks.Callout.Visible = false;
            _markerDecoB.Marks.DrawEvery = 100;
            _markerDecoB.Marks.Transparent = true;
            _markerDecoB.Marks.Visible = true;
            _markerDecoB.Pointer.Brush.Color = Color.FromArgb(178, 255, 255, 255);
            _markerDecoB.Pointer.Brush.Gradient.StartColor = Color.FromArgb(241, 76, 20);
            _markerDecoB.Pointer.Brush.Gradient.Transparency = 30;
            _markerDecoB.Pointer.Dark3D = false;
            _markerDecoB.Pointer.Draw3D = false;
            _markerDecoB.Pointer.HorizSize = 6;
            _markerDecoB.Pointer.InflateMargins = false;
            _markerDecoB.Pointer.Pen.Width = 2;
            _markerDecoB.Pointer.Style = Styles.PointerStyles.Diamond;
            _markerDecoB.Pointer.VertSize = 6;
            _markerDecoB.ShowInLegend = false;
            _markerDecoB.Title = "markerB";
            _markerDecoB.VertAxis = Styles.VerticalAxis.Right;
            _markerDecoB.Visible = false;
            _markerDecoB.XValues.DataMember = "X";
            _markerDecoB.XValues.Order = Styles.ValueListOrder.Ascending;
            _markerDecoB.YValues.DataMember = "Y";
            _markerDecoB.BeforeDrawValues += new Steema.TeeChart.PaintChartEventHandler(_markerDeco_BeforeDrawValues);
            // 
            // _cursorA
            // 
            _cursorA.Active = false;
            _cursorA.SnapStyle = Tools.SnapStyle.Vertical;
            _cursorA.UseChartRect = true;
            // 
            // _cursorB
            // 
            _cursorB.Active = false;
            _cursorB.SnapStyle = Tools.SnapStyle.Vertical;
            _cursorB.UseChartRect = true;
            // 
            // _limitMin
            // 
            _limitMin.Active = false;
            _limitMin.Pen.Color = Color.FromArgb(255, 0, 0);
            _limitMin.Pen.Transparency = 100;
            _limitMin.Pen.Width = 3;
            _limitMin.Style = Tools.CursorToolStyles.Vertical;
            // 
            // _limitMax
            // 
            _limitMax.Active = false;
            _limitMax.Pen.Color = Color.FromArgb(255, 0, 0);
            _limitMax.Pen.Transparency = 100;
            _limitMax.Pen.Width = 3;
            _limitMax.Style = Tools.CursorToolStyles.Vertical;
            _limitMax.UseChartRect = true;
            // 
            // _annotationExtrapolation
            // 
            _annotationExtrapolation.Active = false;
            _annotationExtrapolation.AutoSize = true;
            _annotationExtrapolation.Callout.ArrowHead = Styles.ArrowHeadStyles.None;
            _annotationExtrapolation.Callout.ArrowHeadSize = 8;
            _annotationExtrapolation.Callout.Brush.Color = Color.Black;
            _annotationExtrapolation.Callout.Distance = 0;
            _annotationExtrapolation.Callout.Draw3D = false;
            _annotationExtrapolation.Callout.Style = Styles.PointerStyles.Rectangle;
            _annotationExtrapolation.Callout.XPosition = 0;
            _annotationExtrapolation.Callout.YPosition = 0;
            _annotationExtrapolation.Callout.ZPosition = 0;
            _annotationExtrapolation.ClipText = false;
            _annotationExtrapolation.Cursor = Cursors.Default;
            _annotationExtrapolation.Position = Tools.AnnotationPositions.RightBottom;
            _annotationExtrapolation.Shape.Brush.Color = Color.FromArgb(255, 219, 0);
            _annotationExtrapolation.Shape.Font.Bold = true;
            _annotationExtrapolation.Shape.Lines = new string[] { "Extrapolation" };
            _annotationExtrapolation.Shape.Pen.Color = Color.FromArgb(255, 255, 255);
            _annotationExtrapolation.Shape.Pen.Visible = false;
            _annotationExtrapolation.Shape.Shadow.Brush.Color = Color.FromArgb(0, 255, 255, 255);
            _annotationExtrapolation.Shape.Shadow.Brush.Gradient.Transparency = 100;
            _annotationExtrapolation.Shape.Shadow.Visible = true;
            _annotationExtrapolation.Text = "Extrapolation";
            // 
            // GenericGraphControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Control;
            Controls.Add(tChart1);
            Name = "GenericGraphControl";
            Size = new Size(436, 302);
            ResumeLayout(false);
        }
    }
}
