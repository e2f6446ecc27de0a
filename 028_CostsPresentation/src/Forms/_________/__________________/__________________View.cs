using System;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Аналитики.Common;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.Perspectives;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Domain;
using Costs.Presentation.Presenters;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Аналитики.АналитикаПоОплатам
{
    public partial class АналитикаПоОплатамView : АналитикаWithEditorView, IАналитикаПоОплатамView
    {
        private readonly IModuleSettings moduleSettings;

        public АналитикаПоОплатамView(IModuleSettings moduleSettings, IUIFactory ui)
        {
            this.moduleSettings = moduleSettings;
            // The filter and grid need the designer controls, so InitializeComponent must run
            // first.
            InitializeComponent();
            годЗаказчикFilterView1.Init(ui);
            InitMirivexGroupList(moduleSettings);

            ConfigurationRegistry.Register(годЗаказчикFilterView1);
            // A fixed Guid keys the saved layout; changing it would drop the layouts users have
            // already saved.
            ConfigPersister = new PerspectiveManager(this, new Guid("2783D494-E811-472E-BBEF-9135C24A9599"));
            ShowReturnToDefaultButton();
        }

        public IГодЗаказчикFilter ГодЗаказчикFilter => годЗаказчикFilterView1;
        public Costs.Presentation.View.ГодЗаказчикFilterControl ГодЗаказчикFilterView => годЗаказчикFilterView1;

        /// <summary>
        /// Rebuilds the grid columns from the module settings, discarding any column changes made
        /// by the user.
        /// </summary>
        public void InitColumns()
        {
            InitMirivexGroupList(moduleSettings);
        }

        public void AddОплатаDTO(АналитикаПоОплатамRecordDto record)
        {
            mirivexGroupList1.AddItem(record);
        }
    }
}
