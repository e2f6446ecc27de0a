/*
 * Shows a five-step guide to the market-analysis price calculation as a fixed dialog, with a hint
 * label on top, a DevExpress image slider in the middle and Back/Next buttons below. The static
 * steps table gives each step a slider image index and a hint, and ShowStep applies one entry to
 * both controls. The click handlers move currentStep by one and recompute which buttons are
 * enabled. Closing the form records the step reached as a statistics event, and a second class
 * exposes the form as a modal dialog component.
 */
using Costs.Controls;
using Costs.Statistic;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
    public class ИнструкцияПоРасчёту : Form
    {
        private int currentStep;
        /// <summary>
        /// Keys must run from 1 to steps.Count without gaps, because navigation looks entries up by
        /// currentStep and stops at Count. The first tuple value is passed to SetCurrentImageIndex,
        /// so step 1 shows image 0 and step 5 shows image 4, the last of the five images loaded in
        /// InitializeComponent.
        /// </summary>
        private static readonly Dictionary<int, (int imageCount, string hint)> steps = new Dictionary<int, (int, string)>
        {
            [1] = (0, @"Назовите отчет и добавьте позицию"),
            [2] = (1, @"Подберите код ОКПД2"),
            [3] = (2, @"Найдите цены в ЕИС или введите цены из КП"),
            [4] = (3, @"Укажите количество. НМЦК будет рассчитана"),
            [5] = (4, $@"Добавьте новою позицию или сформируйте печатную форму{Environment.NewLine}Проверьте совместимость кодов по нац. режиму или создайте закупку прямо из расчета НМЦК")
        };

        private IContainer components;
        private Panel topPanel;
        private Panel centerPanel;
        private Panel bottomPanel;
        private Label hintLabel;
        private Button nextButton;
        private ImageSlider screenImageSlider;
        private Button prevButton;

        public ИнструкцияПоРасчёту()
        {
            InitializeComponent();

            // Starts on step 1 with Back disabled, matching what the click handlers would compute;
            // they only recalculate after a click.
            currentStep = 1;
            prevButton.Enabled = false;
            nextButton.Enabled = true;
            hintLabel.Text = steps[currentStep].hint;
            screenImageSlider.SetCurrentImageIndex(steps[currentStep].imageCount);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Records the step showing at close, e.g. 3 if the user left after two Next clicks.
            Statistics.Event(new ForStatistics.НМЦКАнализРынка.ЗакрытаИнструкцияПоРасчёту() { Шаг = currentStep });
            base.OnClosed(e);
        }

        private void ShowStep(int step)
        {
            hintLabel.Text = steps[step].hint;
            screenImageSlider.SetCurrentImageIndex(steps[step].imageCount);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            currentStep++;
            ShowStep(currentStep);
            prevButton.Enabled = currentStep > 1;
            // With five steps, Next on step 4 moves to 5 and disables Next because 5 < 5 is false,
            // so currentStep never passes the last key.
            nextButton.Enabled = currentStep < steps.Count;
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            currentStep--;
            ShowStep(currentStep);
            prevButton.Enabled = currentStep > 1;
            nextButton.Enabled = currentStep < steps.Count;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ИнструкцияПоРасчёту));
            this.topPanel = new Panel();
            this.hintLabel = new Label();
            this.centerPanel = new Panel();
            this.screenImageSlider = new ImageSlider();
            this.bottomPanel = new Panel();
            this.prevButton = new Button();
            this.nextButton = new Button();
            this.topPanel.SuspendLayout();
            this.centerPanel.SuspendLayout();
            ((ISupportInitialize)this.screenImageSlider).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.hintLabel);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(904, 60);
            this.topPanel.TabIndex = 0;
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.hintLabel.Location = new Point(12, 9);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new Size(0, 20);
            this.hintLabel.TabIndex = 0;
            // 
            // centerPanel
            // 
            this.centerPanel.Controls.Add(this.screenImageSlider);
            this.centerPanel.Dock = DockStyle.Fill;
            this.centerPanel.Location = new Point(0, 60);
            this.centerPanel.Name = "centerPanel";
            this.centerPanel.Size = new Size(904, 571);
            this.centerPanel.TabIndex = 1;
            // 
            // screenImageSlider
            // 
            this.screenImageSlider.Appearance.BackColor = Color.FromArgb(206, 234, 244);
            this.screenImageSlider.Appearance.Options.UseBackColor = true;
            this.screenImageSlider.BorderStyle = BorderStyles.NoBorder;
            this.screenImageSlider.CurrentImageIndex = 0;
            this.screenImageSlider.Dock = DockStyle.Fill;
            this.screenImageSlider.Images.Add((Image)resources.GetObject("screenImageSlider.Images"));
            this.screenImageSlider.Images.Add((Image)resources.GetObject("screenImageSlider.Images1"));
            this.screenImageSlider.Images.Add((Image)resources.GetObject("screenImageSlider.Images2"));
            this.screenImageSlider.Images.Add((Image)resources.GetObject("screenImageSlider.Images3"));
            this.screenImageSlider.Images.Add((Image)resources.GetObject("screenImageSlider.Images4"));
            this.screenImageSlider.LayoutMode = (DevExpress.Utils.Drawing.ImageLayoutMode)1;
            this.screenImageSlider.Location = new Point(0, 0);
            this.screenImageSlider.Name = "screenImageSlider";
            this.screenImageSlider.ScrollButtonVisibility = DevExpress.Utils.DefaultBoolean.False;
            this.screenImageSlider.Size = new Size(904, 571);
            this.screenImageSlider.TabIndex = 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.prevButton);
            this.bottomPanel.Controls.Add(this.nextButton);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new Point(0, 586);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(904, 45);
            this.bottomPanel.TabIndex = 2;
            // 
            // prevButton
            // 
            this.prevButton.Location = new Point(736, 10);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new Size(75, 23);
            this.prevButton.TabIndex = 1;
            this.prevButton.Text = "Назад";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new EventHandler(this.prevButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new Point(817, 10);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new Size(75, 23);
            this.nextButton.TabIndex = 0;
            this.nextButton.Text = "Далее";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new EventHandler(this.nextButton_Click);
            // 
            // ИнструкцияПоРасчёту
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(206, 234, 244);
            this.ClientSize = new Size(904, 631);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.centerPanel);
            this.Controls.Add(this.topPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ИнструкцияПоРасчёту";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Инструкция по расчёту";
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.centerPanel.ResumeLayout(false);
            ((ISupportInitialize)this.screenImageSlider).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public static class ForStatistics
        {
            public static class НМЦКАнализРынка
            {
                public class ЗакрытаИнструкцияПоРасчёту : StatisticsEventBase
                {
                    public int Шаг { get; set; }
                }
            }
        }
    }

    public class ИнструкцияПоРасчётуКомпонент : OnFormShownDisposableModalDialog<ИнструкцияПоРасчёту>
    {
        private IContainer components;

        public ИнструкцияПоРасчётуКомпонент()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
