using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Costs.Presentation.View.Уведомления
{
    partial class УведомленияViewControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private IContainer components = null;

        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator;
        private LayoutControlItem layoutControlItem2;
        private CheckedComboBoxEdit checkedComboBoxEditТипыУведомлений;
        private LayoutControlItem layoutControlItem3;
        private SplitterItem splitterItem;
        private SimpleButton simpleButtonRefresh;
        private LayoutControlItem layoutControlItemRefresh;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private LayoutControlItem layoutControlItemRefreshProgress;
        private УведомленияDetailsControl уведомленияDetailsControl;
        private LayoutControlItem layoutControlItemПодробно;
        

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.уведомленияDetailsControl = new Costs.Presentation.View.Уведомления.УведомленияDetailsControl();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.simpleButtonRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.checkedComboBoxEditТипыУведомлений = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.dateNavigator = new DevExpress.XtraScheduler.DateNavigator();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItemRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemRefreshProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПодробно = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditТипыУведомлений.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRefreshProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПодробно)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.уведомленияDetailsControl);
            this.layoutControl1.Controls.Add(this.marqueeProgressBarControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonRefresh);
            this.layoutControl1.Controls.Add(this.checkedComboBoxEditТипыУведомлений);
            this.layoutControl1.Controls.Add(this.dateNavigator);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(796, 483, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(447, 765);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // уведомленияDetailsControl
            // 
            this.уведомленияDetailsControl.Location = new System.Drawing.Point(12, 514);
            this.уведомленияDetailsControl.Name = "уведомленияDetailsControl";
            this.уведомленияDetailsControl.Size = new System.Drawing.Size(423, 210);
            this.уведомленияDetailsControl.TabIndex = 9;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(121, 731);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(314, 18);
            this.marqueeProgressBarControl1.StyleController = this.layoutControl1;
            this.marqueeProgressBarControl1.TabIndex = 8;
            // 
            // simpleButtonRefresh
            // 
            this.simpleButtonRefresh.AutoWidthInLayoutControl = true;
            this.simpleButtonRefresh.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.refresh_16_1;
            this.simpleButtonRefresh.Location = new System.Drawing.Point(12, 728);
            this.simpleButtonRefresh.MinimumSize = new System.Drawing.Size(100, 25);
            this.simpleButtonRefresh.Name = "simpleButtonRefresh";
            this.simpleButtonRefresh.Size = new System.Drawing.Size(100, 25);
            this.simpleButtonRefresh.StyleController = this.layoutControl1;
            this.simpleButtonRefresh.TabIndex = 7;
            this.simpleButtonRefresh.Text = "Обновить";
            // 
            // checkedComboBoxEditТипыУведомлений
            // 
            this.checkedComboBoxEditТипыУведомлений.EditValue = "";
            this.checkedComboBoxEditТипыУведомлений.Location = new System.Drawing.Point(117, 12);
            this.checkedComboBoxEditТипыУведомлений.Name = "checkedComboBoxEditТипыУведомлений";
            this.checkedComboBoxEditТипыУведомлений.Properties.AllowMultiSelect = true;
            this.checkedComboBoxEditТипыУведомлений.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditТипыУведомлений.Size = new System.Drawing.Size(318, 20);
            this.checkedComboBoxEditТипыУведомлений.StyleController = this.layoutControl1;
            this.checkedComboBoxEditТипыУведомлений.TabIndex = 6;
            // 
            // dateNavigator
            // 
            this.dateNavigator.CalendarAppearance.DayCellSpecial.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.dateNavigator.CalendarAppearance.DayCellSpecial.Options.UseFont = true;
            this.dateNavigator.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateNavigator.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.dateNavigator.InactiveDaysVisibility = DevExpress.XtraEditors.Controls.CalendarInactiveDaysVisibility.Visible;
            this.dateNavigator.Location = new System.Drawing.Point(12, 36);
            this.dateNavigator.Name = "dateNavigator";
            this.dateNavigator.SelectionMode = DevExpress.XtraEditors.Repository.CalendarSelectionMode.Single;
            this.dateNavigator.ShowMonthNavigationButtons = DevExpress.Utils.DefaultBoolean.True;
            this.dateNavigator.ShowTodayButton = false;
            this.dateNavigator.ShowWeekNumbers = false;
            this.dateNavigator.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.False;
            this.dateNavigator.Size = new System.Drawing.Size(423, 448);
            this.dateNavigator.StyleController = this.layoutControl1;
            this.dateNavigator.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.splitterItem,
            this.layoutControlItemRefresh,
            this.layoutControlItemRefreshProgress,
            this.layoutControlItemПодробно});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(447, 765);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dateNavigator;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(427, 452);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkedComboBoxEditТипыУведомлений;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(427, 24);
            this.layoutControlItem3.Text = "Типы уведомлений:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(100, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // splitterItem
            // 
            this.splitterItem.AllowHotTrack = true;
            this.splitterItem.Location = new System.Drawing.Point(0, 476);
            this.splitterItem.Name = "splitterItem";
            this.splitterItem.Size = new System.Drawing.Size(427, 5);
            // 
            // layoutControlItemRefresh
            // 
            this.layoutControlItemRefresh.Control = this.simpleButtonRefresh;
            this.layoutControlItemRefresh.Location = new System.Drawing.Point(0, 716);
            this.layoutControlItemRefresh.Name = "layoutControlItemRefresh";
            this.layoutControlItemRefresh.Size = new System.Drawing.Size(104, 29);
            this.layoutControlItemRefresh.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRefresh.TextVisible = false;
            // 
            // layoutControlItemRefreshProgress
            // 
            this.layoutControlItemRefreshProgress.Control = this.marqueeProgressBarControl1;
            this.layoutControlItemRefreshProgress.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemRefreshProgress.Location = new System.Drawing.Point(104, 716);
            this.layoutControlItemRefreshProgress.Name = "layoutControlItemRefreshProgress";
            this.layoutControlItemRefreshProgress.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 2, 2, 2);
            this.layoutControlItemRefreshProgress.Size = new System.Drawing.Size(323, 29);
            this.layoutControlItemRefreshProgress.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemRefreshProgress.TextVisible = false;
            this.layoutControlItemRefreshProgress.TrimClientAreaToControl = false;
            this.layoutControlItemRefreshProgress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemПодробно
            // 
            this.layoutControlItemПодробно.AllowHtmlStringInCaption = true;
            this.layoutControlItemПодробно.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemПодробно.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItemПодробно.Control = this.уведомленияDetailsControl;
            this.layoutControlItemПодробно.Location = new System.Drawing.Point(0, 481);
            this.layoutControlItemПодробно.Name = "layoutControlItemПодробно";
            this.layoutControlItemПодробно.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItemПодробно.Size = new System.Drawing.Size(427, 235);
            this.layoutControlItemПодробно.Text = "События на <b>28 марта 1987";
            this.layoutControlItemПодробно.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemПодробно.TextSize = new System.Drawing.Size(147, 13);
            // 
            // УведомленияViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "УведомленияViewControl";
            this.Size = new System.Drawing.Size(447, 765);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditТипыУведомлений.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemRefreshProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПодробно)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
