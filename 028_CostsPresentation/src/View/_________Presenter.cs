using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Аналитика;
using Mirivex.Presentation;
using Mirivex.Controls;
using Mirivex.Controls.Perspectives;

namespace Costs.Presentation.View
{
    public partial class АналитикаПоОплатам3View : АналитикаWithEditorView, IАналитикаПоОплатам2View
    {
        private readonly IModuleSettings moduleSettings;
        private IContainer components;
        private ГодЗаказчикFilterControl годЗаказчикFilterView1;

        /// <summary>
        /// The filter gets the UI factory before it is registered, and the perspective manager is
        /// created only after that registration.
        /// </summary>
        public АналитикаПоОплатам3View(IModuleSettings moduleSettings, IUIFactory ui)
        {
            this.moduleSettings = moduleSettings;
            InitializeComponent();
            this.годЗаказчикFilterView1.Init(ui);
            this.InitMirivexGroupList(moduleSettings);
            this.ConfigurationRegistry.Register(this.годЗаказчикFilterView1);
            // This Guid keys the screen's saved perspectives and differs from the bids screen's,
            // so the two keep them apart.
            this.ConfigPersister = new PerspectiveManager(this, Guid.Parse("2783D494-E811-472E-BBEF-9135C24A9599"));
            ShowReturnToDefaultButton();
        }

        public IГодЗаказчикFilter ГодЗаказчикFilter => ГодЗаказчикFilterView;

        public ГодЗаказчикFilterControl ГодЗаказчикFilterView => годЗаказчикFilterView1;

        /// <summary>
        /// Rebuilds the columns from the settings passed to the constructor.
        /// </summary>
        public void InitColumns() => InitMirivexGroupList(moduleSettings);

        public void AddОплатаDTO(RecordDto record) => mirivexGroupList1.AddItem(record);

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
            this.годЗаказчикFilterView1 = new ГодЗаказчикFilterControl();
            this.SuspendLayout();
            // 
            // mirivexGroupList1
            // 
            this.mirivexGroupList1.Location = new Point(0, 61);
            this.mirivexGroupList1.Margin = new Padding(0);
            this.mirivexGroupList1.Size = new Size(691, 533);
            // 
            // годЗаказчикFilterView1
            // 
            this.годЗаказчикFilterView1.Dock = DockStyle.Top;
            this.годЗаказчикFilterView1.Location = new Point(0, 31);
            this.годЗаказчикFilterView1.MaximumSize = new Size(99999, 30);
            this.годЗаказчикFilterView1.MinimumSize = new Size(0, 30);
            this.годЗаказчикFilterView1.Name = "годЗаказчикFilterView1";
            this.годЗаказчикFilterView1.Size = new Size(691, 30);
            this.годЗаказчикFilterView1.TabIndex = 0;
            // 
            // АналитикаПоОплатам3View
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(691, 594);
            this.Controls.Add(this.годЗаказчикFilterView1);
            this.Name = "АналитикаПоОплатам3View";
            this.Text = "Анализ оплат";
            this.Controls.SetChildIndex(this.годЗаказчикFilterView1, 0);
            this.Controls.SetChildIndex(this.mirivexGroupList1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
