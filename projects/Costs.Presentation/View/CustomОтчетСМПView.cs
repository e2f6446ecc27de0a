/*
 * Builds the small and medium business (СМП) report window. It has a year and customer filter and
 * a tab control with one generated tab for each automatic indicator found in any report profile.
 * It also has four designer-built nav bar groups for manually entered indicators, and a
 * small-volume page with two opposing manual and automatic checkboxes. A profile manager tied to
 * the filter's year decides which groups and tabs are visible. The view applies that on Shown and
 * later on each profile change, and hands everything else to the presenter built at the end of the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Tools;
using Costs.Tools.Core;
using Costs.Presentation.Forms.Отчеты.СМП;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.ListControls;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Config;
using Mirivex.UICommon;
using PresenterId = Mirivex.UICommon.PresenterId;

namespace Costs.Presentation.View
{
    public partial class CustomОтчетСМПView : Mirivex.Controls.BaseView, ICustomОтчетСМПView
    {
        /// <summary>
        /// Created from the filter's year source; it answers which indicators are automatic or
        /// manual for the current profile and raises ПрофильИзменился.
        /// </summary>
        private readonly ПрофильОтчетаСмпManager _профильОтчетаСмпManager;
        
        /// <summary>
        /// Automatic indicators map to generated pages whose Tag holds the indicator's int value.
        /// The four manual indicators all map to xtraTabPageExtraParams, whose Tag is never set,
        /// which is how SetАвтоПоказателиVisible tells the two kinds apart.
        /// </summary>
        private IDictionary<ПоказательОтчетаСМП, Tab> controlMapping;
        /// <summary>
        /// Checkbox state of each manual group from navBarChecker; a false value means the
        /// indicator is excluded.
        /// </summary>
        private IDictionary<ПоказательОтчетаСМП, IObservableValueProvider<bool>> ручныеПоказателиActivators;
        /// <summary>
        /// Its keys are the only indicators that can have an activator, and so the only ones
        /// IsРучныеПоказателиExcluded can report as excluded.
        /// </summary>
        private IDictionary<ПоказательОтчетаСМП, NavBarGroup> ручныеПоказателиNavBarGroups;

        /// <summary>
        /// Pairs a tab page with the grid control shown for one indicator.
        /// </summary>
        private class Tab
        {
            public XtraTabPage TabPage { get; set; }
            public CustomОтчетСМПListControl Control { get; set; }
        }
        
        public Mirivex.UICommon.IDataSource<Costs.Domain.Заказчик> Заказчик
        {
            get { return годЗаказчикFilterView.Заказчик; }
        }

        /// <summary>
        /// Created by the filter control, defaulting to the previous year (in 2025 the default is
        /// 2024).
        /// </summary>
        public Mirivex.UICommon.IDataSource<int> Год { get; private set; }
        public Mirivex.UICommon.IDataSource<decimal?> МалыйОбъемВручнуюValue { get; private set; }
        public Mirivex.UICommon.IDataSource<decimal?> МалыйОбъемАвтоValue { get; private set; }
        public Mirivex.UICommon.IDataSource<bool> МалыйОбъемВручнуюOn { get; private set; }
        public Mirivex.UICommon.IDataSource<bool> МалыйОбъемАвтоOn { get; private set; }
        public CustomОтчетСМПPresenter Presenter { get; private set; }

        /// <summary>
        /// These two have no empty default handler, so they are raised with ?.Invoke; the other
        /// events start with one and are raised directly.
        /// </summary>
        public event EventHandler ЭкспортироватьВExcelClicked;
        public event EventHandler ОтправитьВЕИСClicked;
        public event EventHandler ИнструкцияClicked = delegate {};
        public event EventHandler ViewShown = delegate {};
        public event EventHandler UpdateClicked = delegate { };
        public event EventHandler РучнойПоказательChanged = delegate { };
        public event EventHandler TabPageSelectedChanged = delegate { };

        /// <summary>
        /// Order matters here: the filter is initialised before the year source and profile manager
        /// are taken from it. controlMapping is filled before manual grids are looked up through
        /// GetПоказательControl, and the presenter is created last, once every data source exists.
        /// </summary>
        public CustomОтчетСМПView(IUIFactory ui, PresenterId presenterId)
        {
            InitializeComponent();

            IsModal = false;

            var serviceFactory = ui.ServiceFactory;
            
            // Заказчик
            годЗаказчикFilterView.Init(ui);
            Год = годЗаказчикFilterView.CreateГодDataSource(DateTime.Now.Year - 1);
            _профильОтчетаСмпManager = new ПрофильОтчетаСмпManager(годЗаказчикFilterView.Год);
            _профильОтчетаСмпManager.ПрофильИзменился += (s, e) => ОбновитьВидПоПрофилю();
            
            // Малый объем закупок
            DecimalDataSource ручнаяСуммаDataSource;
            // The visibility lambda reads МалыйОбъемВручнуюOn only when called, so it may be set
            // up before that source is assigned below.
            МалыйОбъемВручнуюValue = ручнаяСуммаDataSource = new DecimalDataSource(decimalTextBoxРучнаяСуммаМалыйОбъем, (decimal?)0m);
            ручнаяСуммаDataSource.SetVisibilityInfo(() => МалыйОбъемВручнуюOn.Value);
            МалыйОбъемАвтоValue = new DecimalDataSource(decimalTextBoxАвтоСуммаМалыйОбъем, true, 0m);
            МалыйОбъемВручнуюOn = new CheckEditDataSource(checkEditМалыйОбъемВручную);
            МалыйОбъемАвтоOn = new CheckEditDataSource(checkEditМалыйОбъемАвто);

            // Keeps the two checkboxes opposite. Each handler writes the negation into the other
            // and fires its ValueChanged only if it really flipped. The other handler then writes
            // back an unchanged value and fires nothing, which ends the chain.
            МалыйОбъемВручнуюOn.ValueChanged += (a, b) =>
            {
                var old = МалыйОбъемАвтоOn.Value;
                МалыйОбъемАвтоOn.Value = !МалыйОбъемВручнуюOn.Value;
                if (МалыйОбъемАвтоOn.Value != old)
                    МалыйОбъемАвтоOn.FireValueChanged();
                
                // Only this handler updates the amount box; a change that starts on the automatic
                // checkbox reaches it through the chained FireValueChanged.
                UpdateМалыйОбъемFieldsEnabling();
            };

            МалыйОбъемАвтоOn.ValueChanged += (a, b) =>
            {
                var old = МалыйОбъемВручнуюOn.Value;
                МалыйОбъемВручнуюOn.Value = !МалыйОбъемАвтоOn.Value;
                if (old != МалыйОбъемВручнуюOn.Value)
                    МалыйОбъемВручнуюOn.FireValueChanged();
            };
            
            // Events
            
            okButton.Click += (sender, args) => ЭкспортироватьВExcelClicked?.Invoke(this, args);
            linkИнструкция.Click += (sender, args) => ИнструкцияClicked(this, args);
            // The presenter hears ViewShown first, then visibility and tab order are applied for
            // the current profile, and only after that is the manager's
            // ПрофильИзменилсяEventEnable flag set.
            this.Shown += (sender, args) =>
            {
                ViewShown(sender, args);

                ОбновитьВидПоПрофилю();
                _профильОтчетаСмпManager.ПрофильИзменилсяEventEnable = true;
            };
            buttonОтправитьВЕИС.Click += (a, b) => ОтправитьВЕИСClicked?.Invoke(this, EventArgs.Empty);
            tabControl.SelectedPageChanged += (sender, args) => TabPageSelectedChanged(this, EventArgs.Empty);
            
            void BindNavGroupWithSplitter(NavBarGroup navBarGroup, HSplitter hSplitter)
            {
                // Adds the splitter's offset to the group height: with Y 230 and SplitY 190 a
                // 200-pixel group grows to 240.
                hSplitter.Moving += (s, h) => navBarGroup.GroupClientHeight += h.Y - h.SplitY;
            }

            BindNavGroupWithSplitter(navBarGroupАтомнаяЭнергия, hSplitterАтомнаяЭнергия);
            BindNavGroupWithSplitter(navBarGroupОборона, hSplitterБезопасность);
            BindNavGroupWithSplitter(navBarGroupКредиты, hSplitterКредиты);
            BindNavGroupWithSplitter(navBarGroupКосмическаяДеятельность, hSplitterКосмическаяДеятельность);
            
            // Controls
            
            // Автопоказатели
            
            // Init controls
            controlMapping = new Dictionary<ПоказательОтчетаСМП, Tab>();
            // Pages are built for the automatic indicators of every profile, not just the current
            // one, so a profile change only toggles PageVisible instead of creating controls.
            foreach (var показатель in _профильОтчетаСмпManager.ВсеПрофили.SelectMany(c => c.АвтоПоказатели).Distinct().ToArray())
            {
                if (controlMapping.ContainsKey(показатель))
                    continue;

                // The page header uses the short description with its line breaks; the grid
                // caption replaces them with spaces.
                var tab = new Tab()
                {
                    TabPage = tabControl.TabPages.Add(ПоказательОтчетаСМПТекстMapping.GetShortDescription(показатель)),
                    Control = new CustomОтчетСМПListControl()
                    {
                        Name = показатель.ToString(),
                        Description = ПоказательОтчетаСМПТекстMapping.GetLongDescription(показатель),
                        Caption = ПоказательОтчетаСМПТекстMapping.GetShortDescription(показатель).Replace("\n", " "),
                        Padding = new Padding(30, 35, 30, 10)
                    },
                };
                tab.TabPage.PageVisible = true;
                // OrganizeTabs sorts by this value, and SetАвтоПоказателиVisible treats a non-null
                // Tag as a generated page.
                tab.TabPage.Tag = (int)показатель;
                controlMapping.Add(показатель, tab);

                tab.Control.InitGrid(CustomОтчетСМПColumnBuilderFactory.CreateColumnBuilder(показатель));
                tab.Control.Parent = tab.TabPage;
                tab.Control.Dock = DockStyle.Fill;

                ConfigurationRegistry.Register(tab.Control);
            }
            
            // Assigned by indexer after the loop, so these four keys always resolve to the
            // designer grids on the manual-entry page, replacing any generated entry for the same
            // indicator.
            controlMapping[ПоказательОтчетаСМП.АтомнаяЭнергия_2_4] = new Tab()
            {
                Control = customОтчетСМПListControlАтомнаяЭнергия,
                TabPage = xtraTabPageExtraParams
            };
            controlMapping[ПоказательОтчетаСМП.Кредиты_2_2] = new Tab()
            {
                Control = customОтчетСМПListControlКредиты,
                TabPage = xtraTabPageExtraParams
            };
            controlMapping[ПоказательОтчетаСМП.Оборона_2_1] = new Tab()
            {
                Control = customОтчетСМПListControlОборона,
                TabPage = xtraTabPageExtraParams
            };
            controlMapping[ПоказательОтчетаСМП.КосмическаяДеятельность_2_6_2025] = new Tab()
            {
                Control = customОтчетСМПListControlКосмическаяДеятельность,
                TabPage = xtraTabPageExtraParams
            };

            // Ручные показатели
            
            foreach (var показатель in _профильОтчетаСмпManager.GetПрофильОтчетаСмп().РучныеПоказатели)
            {
                // Only the current profile's manual indicators get columns here; each must already
                // be a key of controlMapping or the lookup throws.
                GetПоказательControl(показатель).InitGrid(CustomОтчетСМПColumnBuilderFactory.CreateColumnBuilder(показатель));
            }
            
            ручныеПоказателиNavBarGroups = new Dictionary<ПоказательОтчетаСМП, NavBarGroup>()
            {
                {
                    ПоказательОтчетаСМП.АтомнаяЭнергия_2_4,
                    navBarGroupАтомнаяЭнергия
                },
                {
                    ПоказательОтчетаСМП.Кредиты_2_2,
                    navBarGroupКредиты
                },
                {
                    ПоказательОтчетаСМП.Оборона_2_1,
                    navBarGroupОборона
                },
                {
                    ПоказательОтчетаСМП.КосмическаяДеятельность_2_6_2025,
                    navBarGroupКосмическаяДеятельность
                },
            };
            
            ручныеПоказателиActivators = ручныеПоказателиNavBarGroups
                .ToDictionary(c => c.Key, c => CreateActivator(c.Value));
            
            foreach (var activator in ручныеПоказателиActivators)
            {
                // Any group checkbox toggle is forwarded as one event without saying which;
                // listeners query IsРучныеПоказателиExcluded per indicator.
                activator.Value.ValueChanged += (a, b) => РучнойПоказательChanged(this, EventArgs.Empty);
            }

            SetРучныеПоказателиVisible();

            OrganizeTabs();
            
            ConfigurationRegistry.Register(годЗаказчикFilterView);
            
            Presenter = new CustomОтчетСМПPresenter(
                presenterId,
                this,
                new MessageView(this),
                serviceFactory.GetОтчетСМПRemoteService(),
                () => ui.CreateЗакупкаEditor(false, 
                    Domain.ServerInteraction.PredefinedЗакупкаDtoFilter.Все, false),
                ui.CreateЗаказчикEditor,
                serviceFactory.GetUploadTaskService(),
                ui.CreateИсторияВыгрузокPresenter,
                ui.CreateDemoLicenseManager(Domain.ИнтеграцияООС.ТипЗагрузки.ОтчетСМП),
                serviceFactory.GetFileService(),
                ui.НастройкиЕИС,
                ui.GetОргПравоваяФормаСправочникLookupService(),
                ui.GetOkeiService(),
                serviceFactory.GetTenderPlan20Service(),
                serviceFactory.GetЗагрузкаПланГрафикаService(),
                serviceFactory.GetСпособЗакупкиService(),
                serviceFactory.GetЗакупкаDtoService(),
                ui.GetОтчетыNpoiService(), _профильОтчетаСмпManager);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an indicator that has neither a generated page nor a
        /// designer grid.
        /// </summary>
        public Costs.Presentation.View.ListControls.ICustomОтчетСМПListControl GetПоказательControl(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return controlMapping[показательОтчетаСМП].Control;
        }
        
        /// <summary>
        /// An indicator without a nav bar group is never excluded; one with a group is excluded
        /// while its checkbox is off.
        /// </summary>
        public bool IsРучныеПоказателиExcluded(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return ручныеПоказателиActivators.ContainsKey(показательОтчетаСМП)
                   && ручныеПоказателиActivators[показательОтчетаСМП].Value == false;
        }
        
        /// <summary>
        /// Does nothing for indicators without a group; the cast expects navBarChecker to hand out
        /// NavBarGroupActivator instances.
        /// </summary>
        public void SetРучныеПоказателиActivator(bool value, ПоказательОтчетаСМП показательОтчетаСМП)
        {
            if (ручныеПоказателиActivators.ContainsKey(показательОтчетаСМП))
            {
                ((NavBarGroupActivator) ручныеПоказателиActivators[показательОтчетаСМП]).Value = value;
            }
        }

        public IОтчетСМПАвтоПоказателиView АвтоПоказателиView
        {
            get { return отчетСМПАвтоПоказателиControl1; }
        }
        
        public void CloseView()
        {
            Close();
        }

        private void OrganizeTabs()
        {
            // Null tags sort first, keeping the designer pages in their order, then generated
            // pages by indicator value. E.g. ExtraParams, Auto, МалыйОбъем, 3, 1 becomes
            // ExtraParams, Auto, МалыйОбъем, 1, 3.
            var pages = tabControl.TabPages.ToArray().OrderBy(c => (int?)c.Tag).ToArray();

            tabControl.TabPages.Clear();
            tabControl.TabPages.AddRange(pages);
            
            var count = tabControl.TabPages.Count;
            // After the moves, the example order is ExtraParams, МалыйОбъем, 1, 3, Auto: the
            // manual page first and the automatic summary last.
            tabControl.TabPages.Move(0, xtraTabPageExtraParams);
            tabControl.TabPages.Move(count, xtraTabPageAuto);

            // Every call reselects the small-volume page and resets its two-line header.
            tabControl.SelectedTabPage = xtraTabPageМалыйОбъем;
            xtraTabPageМалыйОбъем.Text = "Стр.2.3. Оплата по контрактам\nпо пп.4, 5 (за исключением ч.12), 23, 42, 44,46 ч.1 ст. 93 (руб.)";
        }
        
        
        private void UpdateМалыйОбъемFieldsEnabling()
        {
            decimalTextBoxРучнаяСуммаМалыйОбъем.Enabled = МалыйОбъемВручнуюOn.Value;
        }
        
        /// <summary>
        /// Wired to refreshButton in InitializeComponent.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            if (UpdateClicked != null)
                UpdateClicked(this, e);
        }

        private IObservableValueProvider<bool> CreateActivator(NavBarGroup navBarGroup)
        {
            return navBarChecker.GetNavBarGroupActivator(navBarGroup);
        }

        /// <summary>
        /// Visibility is set before reordering, since OrganizeTabs rebuilds the page list from the
        /// pages as they stand.
        /// </summary>
        private void ОбновитьВидПоПрофилю()
        {
            SetРучныеПоказателиVisible();
            SetАвтоПоказателиVisible();
            
            OrganizeTabs();
        }

        private void SetРучныеПоказателиVisible()
        {
            foreach (var показательСМПГруппа in ручныеПоказателиNavBarGroups)
            {
                // A group is shown only when the current profile treats its indicator as manual.
                var warnShow = _профильОтчетаСмпManager.GetПрофильОтчетаСмп().ЯвляетсяРучнымПоказателем(показательСМПГруппа.Key);
                
                показательСМПГруппа.Value.Visible = warnShow;
            }
        }
        
        private void SetАвтоПоказателиVisible()
        {
            foreach (var control in controlMapping)
            {
                var показатель = control.Key;
                var tab = control.Value;

                // Every mapped page is hidden first, including xtraTabPageExtraParams through the
                // four manual entries, which is why it is re-shown at the end.
                tab.TabPage.PageVisible = false;

                var isPage = ((int?)tab.TabPage.Tag).HasValue;
                var автомат = _профильОтчетаСмпManager.GetПрофильОтчетаСмп().Contains(показатель);

                if (isPage && автомат)
                {
                    // A generated page shows only if the current profile contains the indicator
                    // and does not treat it as manual.
                    var show = _профильОтчетаСмпManager.GetПрофильОтчетаСмп().ЯвляетсяРучнымПоказателем(показатель) == false;
                    tab.TabPage.PageVisible = show;
                }
            }

            xtraTabPageExtraParams.PageVisible = true;
            xtraTabPageAuto.PageVisible = true;
        }
    }
}
