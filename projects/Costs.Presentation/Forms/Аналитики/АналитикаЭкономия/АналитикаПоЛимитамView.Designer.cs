namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
  partial class АналитикаПоЛимитамView
  {
    private System.ComponentModel.IContainer components = null;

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
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
      DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
      DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
      DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView3 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
      DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel4 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
      DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView4 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
      DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
      DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
      DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
      DevExpress.XtraCharts.SimpleDiagram simpleDiagram1 = new DevExpress.XtraCharts.SimpleDiagram();
      DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
      DevExpress.XtraCharts.DoughnutSeriesLabel doughnutSeriesLabel1 = new DevExpress.XtraCharts.DoughnutSeriesLabel();
      DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView1 = new DevExpress.XtraCharts.DoughnutSeriesView();
      DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView2 = new DevExpress.XtraCharts.DoughnutSeriesView();
      DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
      this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
      this.chartDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
      this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
      this.selectorControl = new АналитикаПоЛимитамKeyControl();
      this.chartSplitContainer = new System.Windows.Forms.SplitContainer();
      this.chartФактическаяОплата = new DevExpress.XtraCharts.ChartControl();
      this.chartЭкономия = new DevExpress.XtraCharts.ChartControl();
      this.годЗаказчикFilterView1 = new Costs.Presentation.View.ГодЗаказчикFilterControl();
      ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
      this.chartDockPanel.SuspendLayout();
      this.dockPanel1_Container.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chartSplitContainer)).BeginInit();
      this.chartSplitContainer.Panel1.SuspendLayout();
      this.chartSplitContainer.Panel2.SuspendLayout();
      this.chartSplitContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chartФактическаяОплата)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chartЭкономия)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView2)).BeginInit();
      this.SuspendLayout();
      // 
      // mirivexGroupList1
      // 
      this.mirivexGroupList1.Location = new System.Drawing.Point(0, 61);
      this.mirivexGroupList1.Margin = new System.Windows.Forms.Padding(0);
      this.mirivexGroupList1.Size = new System.Drawing.Size(822, 272);
      // 
      // dockManager1
      // 
      this.dockManager1.Form = this;
      this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.chartDockPanel});
      this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
      // 
      // chartDockPanel
      // 
      this.chartDockPanel.Controls.Add(this.dockPanel1_Container);
      this.chartDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
      this.chartDockPanel.ID = new System.Guid("ea21aeb8-9450-41f4-8f21-c5a9cac0fe4c");
      this.chartDockPanel.Location = new System.Drawing.Point(0, 333);
      this.chartDockPanel.Name = "chartDockPanel";
      this.chartDockPanel.Options.ShowCloseButton = false;
      this.chartDockPanel.OriginalSize = new System.Drawing.Size(200, 250);
      this.chartDockPanel.Size = new System.Drawing.Size(822, 250);
      this.chartDockPanel.Text = "График";
      // 
      // dockPanel1_Container
      // 
      this.dockPanel1_Container.BackColor = System.Drawing.Color.White;
      this.dockPanel1_Container.Controls.Add(this.selectorControl);
      this.dockPanel1_Container.Controls.Add(this.chartSplitContainer);
      this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
      this.dockPanel1_Container.Name = "dockPanel1_Container";
      this.dockPanel1_Container.Size = new System.Drawing.Size(814, 223);
      this.dockPanel1_Container.TabIndex = 0;
      // 
      // selectorControl
      // 
      this.selectorControl.BackColor = System.Drawing.Color.FromArgb(200, 230, 240);
      this.selectorControl.DisplayЗаказчик = true;
      this.selectorControl.Dock = System.Windows.Forms.DockStyle.Top;
      this.selectorControl.Location = new System.Drawing.Point(0, 0);
      this.selectorControl.Margin = new System.Windows.Forms.Padding(0);
      this.selectorControl.Name = "selectorControl";
      this.selectorControl.Size = new System.Drawing.Size(814, 43);
      this.selectorControl.TabIndex = 0;
      // 
      // chartSplitContainer
      // 
      this.chartSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.chartSplitContainer.Location = new System.Drawing.Point(0, 43);
      this.chartSplitContainer.Margin = new System.Windows.Forms.Padding(0);
      this.chartSplitContainer.Name = "chartSplitContainer";
      this.chartSplitContainer.Panel1.Controls.Add(this.chartФактическаяОплата);
      this.chartSplitContainer.Panel2.Controls.Add(this.chartЭкономия);
      this.chartSplitContainer.Size = new System.Drawing.Size(814, 180);
      this.chartSplitContainer.SplitterDistance = 407;
      this.chartSplitContainer.TabIndex = 2;
      // 
      // chartФактическаяОплата
      // 
      this.chartФактическаяОплата.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
      this.chartФактическаяОплата.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
      this.chartФактическаяОплата.CrosshairOptions.ShowCrosshairLabels = false;
      xyDiagram1.AxisX.Visible = false;
      xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
      xyDiagram1.AxisX.VisualRange.Auto = false;
      xyDiagram1.AxisX.VisualRange.MaxValueSerializable = "1";
      xyDiagram1.AxisX.VisualRange.MinValueSerializable = "1";
      xyDiagram1.AxisX.WholeRange.Auto = false;
      xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
      xyDiagram1.AxisX.WholeRange.MaxValueSerializable = "2";
      xyDiagram1.AxisX.WholeRange.MinValueSerializable = "0";
      xyDiagram1.AxisX.WholeRange.SideMarginsValue = 0D;
      xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
      this.chartФактическаяОплата.Diagram = xyDiagram1;
      this.chartФактическаяОплата.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chartФактическаяОплата.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.chartФактическаяОплата.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.chartФактическаяОплата.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      this.chartФактическаяОплата.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
      this.chartФактическаяОплата.Legend.EquallySpacedItems = false;
      this.chartФактическаяОплата.Location = new System.Drawing.Point(0, 0);
      this.chartФактическаяОплата.Name = "chartФактическаяОплата";
      this.chartФактическаяОплата.PaletteName = "Concourse";
      sideBySideBarSeriesLabel1.Antialiasing = true;
      sideBySideBarSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
      sideBySideBarSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      sideBySideBarSeriesLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      sideBySideBarSeriesLabel1.LineVisibility = DevExpress.Utils.DefaultBoolean.False;
      sideBySideBarSeriesLabel1.TextPattern = "{V:#,#.00}";
      series1.Label = sideBySideBarSeriesLabel1;
      series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
      series1.Name = "План оплаты по плану-графику";
      sideBySideBarSeriesView1.Color = System.Drawing.Color.FromArgb(255, 128, 128);
      sideBySideBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      series1.View = sideBySideBarSeriesView1;
      sideBySideBarSeriesLabel2.Antialiasing = true;
      sideBySideBarSeriesLabel2.BackColor = System.Drawing.Color.Transparent;
      sideBySideBarSeriesLabel2.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      sideBySideBarSeriesLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      sideBySideBarSeriesLabel2.LineVisibility = DevExpress.Utils.DefaultBoolean.False;
      sideBySideBarSeriesLabel2.TextPattern = "{V:#,#.00}";
      series2.Label = sideBySideBarSeriesLabel2;
      series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
      series2.Name = "План оплаты по извещениям";
      sideBySideBarSeriesView2.Color = System.Drawing.Color.FromArgb(255, 128, 255);
      sideBySideBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      series2.View = sideBySideBarSeriesView2;
      sideBySideBarSeriesLabel3.Antialiasing = true;
      sideBySideBarSeriesLabel3.BackColor = System.Drawing.Color.Transparent;
      sideBySideBarSeriesLabel3.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      sideBySideBarSeriesLabel3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      sideBySideBarSeriesLabel3.LineVisibility = DevExpress.Utils.DefaultBoolean.False;
      sideBySideBarSeriesLabel3.TextPattern = "{V:#,#.00}";
      series3.Label = sideBySideBarSeriesLabel3;
      series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
      series3.Name = "План оплаты по контрактам";
      sideBySideBarSeriesView3.Color = System.Drawing.Color.FromArgb(0, 128, 128);
      sideBySideBarSeriesView3.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      series3.View = sideBySideBarSeriesView3;
      sideBySideBarSeriesLabel4.Antialiasing = true;
      sideBySideBarSeriesLabel4.BackColor = System.Drawing.Color.Transparent;
      sideBySideBarSeriesLabel4.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      sideBySideBarSeriesLabel4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      sideBySideBarSeriesLabel4.LineVisibility = DevExpress.Utils.DefaultBoolean.False;
      sideBySideBarSeriesLabel4.TextPattern = "{V:#,#.00}";
      series4.Label = sideBySideBarSeriesLabel4;
      series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
      series4.Name = "Фактически оплачено";
      sideBySideBarSeriesView4.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
      series4.View = sideBySideBarSeriesView4;
      pointSeriesLabel1.Angle = 10;
      pointSeriesLabel1.Antialiasing = true;
      pointSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
      pointSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.True;
      pointSeriesLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      pointSeriesLabel1.LineLength = 75;
      pointSeriesLabel1.TextAlignment = System.Drawing.StringAlignment.Near;
      pointSeriesLabel1.TextPattern = "{S}: {V:#,#.00}";
      series5.Label = pointSeriesLabel1;
      series5.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
      series5.Name = "Лимит";
      series5.ShowInLegend = false;
      lineSeriesView1.Color = System.Drawing.Color.FromArgb(255, 0, 0);
      lineSeriesView1.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
      lineSeriesView1.LineStyle.Thickness = 3;
      series5.View = lineSeriesView1;
      this.chartФактическаяОплата.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2,
            series3,
            series4,
            series5};
      this.chartФактическаяОплата.Size = new System.Drawing.Size(407, 180);
      this.chartФактическаяОплата.TabIndex = 0;
      chartTitle1.Font = new System.Drawing.Font("Tahoma", 12F);
      chartTitle1.Text = "Сравнение с лимитом";
      this.chartФактическаяОплата.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
      // 
      // chartЭкономия
      // 
      this.chartЭкономия.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
      simpleDiagram1.EqualPieSize = false;
      this.chartЭкономия.Diagram = simpleDiagram1;
      this.chartЭкономия.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chartЭкономия.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
      this.chartЭкономия.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
      this.chartЭкономия.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      this.chartЭкономия.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
      this.chartЭкономия.Legend.EquallySpacedItems = false;
      this.chartЭкономия.Legend.Visible = false;
      this.chartЭкономия.Location = new System.Drawing.Point(0, 0);
      this.chartЭкономия.Name = "chartЭкономия";
      this.chartЭкономия.PaletteName = "Flow";
      doughnutSeriesLabel1.Antialiasing = true;
      doughnutSeriesLabel1.BackColor = System.Drawing.Color.Transparent;
      doughnutSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
      doughnutSeriesLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      doughnutSeriesLabel1.TextPattern = "{A}: {V:#,#.00} ({VP:0.00%})";
      series6.Label = doughnutSeriesLabel1;
      series6.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
      series6.Name = "Общая экономия";
      doughnutSeriesView1.RuntimeExploding = false;
      doughnutSeriesView1.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
      series6.View = doughnutSeriesView1;
      this.chartЭкономия.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series6};
      doughnutSeriesView2.RuntimeExploding = false;
      doughnutSeriesView2.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
      this.chartЭкономия.SeriesTemplate.View = doughnutSeriesView2;
      this.chartЭкономия.Size = new System.Drawing.Size(403, 180);
      this.chartЭкономия.TabIndex = 0;
      chartTitle2.Font = new System.Drawing.Font("Tahoma", 12F);
      chartTitle2.Text = "Общая экономия";
      this.chartЭкономия.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
      // 
      // годЗаказчикFilterView1
      // 
      this.годЗаказчикFilterView1.Dock = System.Windows.Forms.DockStyle.Top;
      this.годЗаказчикFilterView1.Location = new System.Drawing.Point(0, 31);
      this.годЗаказчикFilterView1.MaximumSize = new System.Drawing.Size(99999, 30);
      this.годЗаказчикFilterView1.MinimumSize = new System.Drawing.Size(0, 30);
      this.годЗаказчикFilterView1.Name = "годЗаказчикFilterView1";
      this.годЗаказчикFilterView1.Size = new System.Drawing.Size(822, 30);
      this.годЗаказчикFilterView1.TabIndex = 9;
      // 
      // АналитикаПоЛимитамView
      // 
      this.Appearance.Options.UseTextOptions = true;
      this.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
      this.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(822, 583);
      this.Controls.Add(this.годЗаказчикFilterView1);
      this.Controls.Add(this.chartDockPanel);
      this.MinimumSize = new System.Drawing.Size(451, 314);
      this.Name = "АналитикаПоЛимитам2View";
      this.Text = "Анализ экономии";
      this.Controls.SetChildIndex(this.chartDockPanel, 0);
      this.Controls.SetChildIndex(this.годЗаказчикFilterView1, 0);
      this.Controls.SetChildIndex(this.mirivexGroupList1, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
      this.chartDockPanel.ResumeLayout(false);
      this.dockPanel1_Container.ResumeLayout(false);
      this.chartSplitContainer.Panel1.ResumeLayout(false);
      this.chartSplitContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chartSplitContainer)).EndInit();
      this.chartSplitContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chartФактическаяОплата)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(simpleDiagram1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chartЭкономия)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel chartDockPanel;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraCharts.ChartControl chartФактическаяОплата;
    private DevExpress.XtraCharts.ChartControl chartЭкономия;
    private System.Windows.Forms.SplitContainer chartSplitContainer;
    private АналитикаПоЛимитамKeyControl selectorControl;
    private Costs.Presentation.View.ГодЗаказчикFilterControl годЗаказчикFilterView1;
  }
}
