/*
 * Limit breakdown window with one tab per value of the Fact enum. Each tab holds a grid whose
 * columns come from the column builder factory for that fact. Tabs are built once in the
 * constructor. Setup then splits a record's details by fact into the tabs, marks tabs that have
 * rows in bold with a count, and selects the first such tab. Purchase-open requests from any tab
 * are re-raised by the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using DevExpress.XtraTab;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
    public partial class РасшифровкаЛимитаView : BaseView, РасшифровкаЛимитаPresenter.IView
    {
        private readonly Dictionary<Fact, Tab> tabs = new Dictionary<Fact, Tab>();
        /// <summary>
        /// Tab order follows enum declaration order, both when building the tabs and when filling
        /// them.
        /// </summary>
        private readonly Fact[] tabTypes = (Fact[])Enum.GetValues(typeof(Fact));

        public РасшифровкаЛимитаView()
        {
            InitializeComponent();
            // This call must follow InitializeComponent, which creates tabControl and the
            // components container used below.
            InitTabs();
        }

        private void InitTabs()
        {
            foreach (var type in tabTypes)
            {
                var tab = new Tab
                {
                    TabPage = tabControl.TabPages.Add(type.GetDescription()),
                    Control = new АналитикаЛимитовInfoWithЗакупкаControl { Name = type.ToString() }
                };
                tab.Control.Parent = tab.TabPage;
                tab.Control.Dock = DockStyle.Fill;
                tab.Control.SetColumnBuilder(РасшифровкаЛимитаColumnBuilderFactory.CreateColumnBuilder(type));
                tab.Control.Fact = type;
                tab.Control.ЗакупкаOpenning += ControlOnЗакупкаOpenning;
                // Adding the grid to components ties its disposal to the form's Dispose.
                components.Add(tab.Control);
                tabs.Add(type, tab);
                ConfigurationRegistry.Register(tab.Control);
            }
        }

        private void ControlOnЗакупкаOpenning(object sender, EntityEventArgs<АналитикаЭкономияRecordDetailDto> args)
        {
            if (ЗакупкаOpenning != null)
                ЗакупкаOpenning(this, args);
        }

        public event EntityActionHandler<АналитикаЭкономияRecordDetailDto> ЗакупкаOpenning;

        public void Setup(АналитикаЭкономияRecordDto record)
        {
            selectorControl.Setup(new АналитикаПоЛимитамKeyControl.Key(record));

            XtraTabPage firstWithRows = null;
            foreach (var type in tabTypes)
            {
                var tab = tabs[type];
                var records = record.Details.Where(x => x.Fact == type).ToList();
                bool noData = records.Count == 0;
                tab.TabPage.Appearance.Header.Font = new Font(tab.TabPage.Appearance.Header.Font, noData ? FontStyle.Regular : FontStyle.Bold);
                tab.Control.Setup(records);
                // Example: a fact with three rows shows as its description followed by " (3)",
                // while an empty one shows the bare description.
                tab.TabPage.Text = noData ? type.GetDescription() : string.Format("{0} ({1})", type.GetDescription(), records.Count);
                if (!noData && firstWithRows == null)
                    firstWithRows = tab.TabPage;
            }
            // When no fact has rows, the current selection is kept.
            if (firstWithRows != null)
            {
                tabControl.SelectedTabPage = firstWithRows;
            }
        }

        private class Tab
        {
            public XtraTabPage TabPage;
            public АналитикаЛимитовInfoWithЗакупкаControl Control;
        }
    }
}
