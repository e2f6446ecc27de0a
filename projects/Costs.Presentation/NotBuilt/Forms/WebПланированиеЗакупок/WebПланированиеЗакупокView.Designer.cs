using Costs.Presentation.Controls;
using CefSharp;
using DevExpress.XtraBars;
using Mirivex.Controls;
using Mirivex.UICommon;
using Costs.Presentation.Properties;

namespace Costs.Presentation.Forms.WebПланированиеЗакупок
{
    partial class WebПланированиеЗакупокView
    {
        private System.ComponentModel.IContainer components = null;
        private Bar toolBar;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem homeButton;
        private BarButtonItem barButtonItemBackward;
        private BarButtonItem refreshButton;
        private CefBrowserControl cefBrowserControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            barManager1 = new BarManager(components);
            toolBar = new Bar();
            homeButton = new BarButtonItem();
            barButtonItemBackward = new BarButtonItem();
            refreshButton = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            cefBrowserControl = new CefBrowserControl();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new Bar[] { toolBar });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { homeButton, barButtonItemBackward, refreshButton });
            barManager1.MainMenu = toolBar;
            barManager1.MaxItemId = 3;
            // 
            // toolBar
            // 
            toolBar.BarName = "Tools";
            toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            toolBar.DockCol = 0;
            toolBar.DockRow = 0;
            toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;

            toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(homeButton), new LinkPersistInfo(barButtonItemBackward), new LinkPersistInfo(refreshButton) });

            toolBar.OptionsBar.AllowQuickCustomization = false;
            toolBar.OptionsBar.AutoPopupMode = BarAutoPopupMode.OnlyMenu;
            toolBar.OptionsBar.DisableClose = true;
            toolBar.OptionsBar.DisableCustomization = true;
            toolBar.OptionsBar.DrawBorder = false;
            toolBar.OptionsBar.DrawDragBorder = false;
            toolBar.OptionsBar.MultiLine = true;
            toolBar.OptionsBar.RotateWhenVertical = false;
            toolBar.OptionsBar.UseWholeRow = true;
            toolBar.Text = "Tools";
            // 
            // homeButton
            // 
            homeButton.Caption = "Домашняя страница";
            homeButton.Id = 0;
            homeButton.ImageOptions.Image = Resources.homeButton_;
            homeButton.Name = "homeButton";
            homeButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            homeButton.ItemClick += new ItemClickEventHandler(homeButton_Click);
            // 
            // barButtonItemBackward
            // 
            barButtonItemBackward.Caption = "Назад";
            barButtonItemBackward.Id = 1;
            barButtonItemBackward.ImageOptions.Image = Resources.Backward;
            barButtonItemBackward.Name = "barButtonItemBackward";
            barButtonItemBackward.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // refreshButton
            // 
            refreshButton.Caption = "Обновить";
            refreshButton.Id = 2;
            refreshButton.ImageOptions.Image = Resources.refreshButton;
            refreshButton.Name = "refreshButton";
            refreshButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            refreshButton.ItemClick += new ItemClickEventHandler(refreshButton_Click);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(958, 24);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 385);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(958, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 361);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(958, 24);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 361);
            // 
            // cefBrowserControl
            // 
            cefBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            cefBrowserControl.Location = new System.Drawing.Point(0, 24);
            cefBrowserControl.Name = "cefBrowserControl";
            cefBrowserControl.Size = new System.Drawing.Size(958, 361);
            cefBrowserControl.TabIndex = 4;
            // 
            // WebПланированиеЗакупкиView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(958, 385);
            Controls.Add(cefBrowserControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "WebПланированиеЗакупкиView";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Планирование закупки";
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
