/*
 * Shows the Russian-goods share report as a filter strip above a grid, and reloads the grid when
 * the filter, the selected year or the grid's refresh button changes. Init must run first to
 * supply the data and Excel services, the message view and the purchase opener; Shown then picks a
 * default year and does the first load. Each reload builds request parameters from the filter and
 * fetches items from the service. It turns them into one row per item, or, in by-specification
 * mode, one row per detail, and keeps the user's grid filters and group states across reloads.
 */
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;
using Mirivex.Clr;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.Statistic;
using Costs.Presentation.Presenters.Editors;
using Costs.Controls;
using Costs.Domain;
using System.IO;
using Mirivex.Presentation;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров
{
    public class ДоляРоссийскихТоваровControl : UserControl
    {
        /// <summary>
        /// Both services are null until Init assigns them, so every reload and export depends on
        /// Init having run.
        /// </summary>
        private IДоляРоссийскихТоваровService доляРоссийскихТоваровService;
        private IДоляРоссийскихТоваровExcelService доляРоссийскихТоваровExcelService;

        /// <summary>
        /// Assigned in Init so the grid's open-purchase event can reach the IUIFactory passed there
        /// without the control storing the factory itself.
        /// </summary>
        private Action<СпецификацияOpenerEventArgs> openЗакупка;
        IMessageView _messageView;

        /// <summary>
        /// Active filter string and clarification flag as they stood at the last successful reload;
        /// RefreshGrid compares against them to detect that the user just cleared one of them.
        /// </summary>
        string _lastFilterString;
        bool _lastNeedsClarification;

        private System.ComponentModel.IContainer components;
        private ДоляРоссийскихТоваровFilterControl доляРоссийскихТоваровFilterControl;
        private ДоляРоссийскихТоваровGrid доляРоссийскихТоваровGrid;

        public ДоляРоссийскихТоваровControl()
        {
            InitializeComponent();

            //установка обработчиков событий
            доляРоссийскихТоваровGrid.RefreshClick += async (_, _) => await RefreshGrid();
            // Filter and year changes do a full server reload, not just a local regrid.
            доляРоссийскихТоваровFilterControl.FilterChanged += async (_, _) => await RefreshGrid();
            доляРоссийскихТоваровFilterControl.SelectedYearChanged += async (_, _) => await RefreshGrid();
            // openЗакупка is only set in Init, so this event must not fire before Init.
            доляРоссийскихТоваровGrid.OpenЗакупкаClicked += (_, e) => openЗакупка(e);
            доляРоссийскихТоваровGrid.ПечатнаяФормаClick += async (_, _) => await ExportПечатнаяФорма();
        }

        /// <summary>
        /// Shows or hides the grid's printable-form button (the 223 report has no printable form).
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool ПечатнаяФормаButtonVisible
        {
            get { return доляРоссийскихТоваровGrid.ПечатнаяФормаButtonVisible; }
            set { доляРоссийскихТоваровGrid.ПечатнаяФормаButtonVisible = value; }
        }


        async Task ExportПечатнаяФорма()
        {
            // A null result means no customer is selected; GetGoodRequestPars has already shown
            // the error.
            var pars = GetGoodRequestPars();
            if (pars == null) return;

            await ExcelReportHelper.CreateReport(
                "Идет формирование отчета ...",
                Path.Combine(DirectoryAndFileUtilities.ReportsPath, "Отчет об объеме закупок товаров российского происхождения (ПП1875).xlsx"),
                true,
                async () =>
                {
                    var r = await доляРоссийскихТоваровExcelService.GetExcelFileAsync(pars);
                    // On failure the error is shown here and the delegate returns null instead of
                    // file bytes.
                    if (!r.Success)
                    {
                        _messageView.Error("Ошибка построения отчета: " + r.ErrorMessage, "Ошибка");
                        return null;
                    }

                    return r.FileData;
                }
            );
        }

        private static class StatisticsEvents
        {
            public class ButtonClick : StatisticsEventBase
            {
                ДоляРосТоваровРежим _режим;

                public ButtonClick(ДоляРосТоваровРежим режим)
                {
                    _режим = режим;
                }

                public string value { get; set; }

                /// <summary>
                /// Any mode other than ФЗ44 falls into the 223 category, so only ФЗ44 gets the 44
                /// category name.
                /// </summary>
                public override string GetCategory() => _режим != ДоляРосТоваровРежим.ФЗ44 ? "ДоляРоссийскихТоваров223View" : "ДоляРоссийскихТоваров44View";
            }

            public static void PrintFormCkick(ДоляРосТоваровРежим режим) => SendEvent(режим, "Печатная форма");
            public static void ExportExcelClick(ДоляРосТоваровРежим режим, string fileType) => SendEvent(режим, fileType);

            static void SendEvent(ДоляРосТоваровРежим режим, string value)
            {
                Costs.Statistic.Statistics.Event(new ButtonClick(режим) { value = value });
            }
        }

        private ДоляРосТоваровRequestParameters GetGoodRequestPars()
        {
            // The tuple carries either parameters or an error text, never both.
            var (a, error) = GetRequestParameters();

            if (a == null)
            {
                _messageView.Error(error, "Не выбраны параметры отчета");
                return null;
            }

            return a;
        }

        async Task RefreshGrid()
        {
            // Stays false unless the by-specification branch finishes, so the finally block hides
            // the needs-clarification option after errors, early returns and summary loads.
            var needsClarificationVisible = false;
            try
            {
                // Grid and mode switch stay disabled for the whole load so no second reload starts
                // from them mid-request; the finally block re-enables them.
                GlobalFormObjects.WaitFormService.ShowWaitForm();
                доляРоссийскихТоваровGrid.Enabled = false;
                доляРоссийскихТоваровFilterControl.ПоСпецификациямEnabled = false;
                доляРоссийскихТоваровFilterControl.SetНуждаютсяВУточненииVisible(false);

                var pars = GetGoodRequestPars();
                // This return still runs the finally block, which closes the wait form and
                // re-enables the controls.
                if (pars == null) return;

                // Filter, column, custom-filter and group states are captured now, because
                // assigning Items below replaces the grid data.
                var savedFilter = доляРоссийскихТоваровGrid.ActiveFilterString;
                var savedColumnFilters = доляРоссийскихТоваровGrid.SaveColumnFilters();
                var savedCustomFilters = доляРоссийскихТоваровGrid.SaveCustomFiltersState();
                var savedGroupsState = доляРоссийскихТоваровGrid.SaveGroupsState();
                var hadItems = доляРоссийскихТоваровGrid.Items?.Count > 0;
                var hadCollapsedGroups = доляРоссийскихТоваровGrid.HasCollapsedGroups();
                // If the last reload ran with a non-empty filter and the grid's filter is now
                // blank, the user cleared it, and the groups are expanded below instead of
                // restored.
                var filterRemoved = !string.IsNullOrWhiteSpace(_lastFilterString) && string.IsNullOrWhiteSpace(savedFilter);
                var needsClarification = доляРоссийскихТоваровFilterControl.НуждаютсяВУточнении;
                // True only when the previous successful reload had needs-clarification on and it
                // is now off.
                var clarificationRemoved = _lastNeedsClarification && !needsClarification;
                // The open-purchase button shows only while the needs-clarification filter is on,
                // and is set before the request so it tracks the checkbox even if the load fails.
                доляРоссийскихТоваровGrid.ОткрытьОбъектЗакупкиаButtonVisible = needsClarification;

                var r = await доляРоссийскихТоваровService.GetItemsAsync(pars);
                if (!r.Success)
                {
                    // Returning here skips updating _lastFilterString and _lastNeedsClarification,
                    // so the next reload still compares against the last successful one.
                    XtraMessageBox.Show("возникла ошибка:" + r.ErrorMessage);
                    return;
                }

                // The second argument is true only for the ГражданскоПравовойДоговор mode.
                доляРоссийскихТоваровGrid.SetupMode(доляРоссийскихТоваровFilterControl.ПоСпецификациям, pars.Режим == ДоляРосТоваровРежим.ГражданскоПравовойДоговор);

                if (доляРоссийскихТоваровFilterControl.ПоСпецификациям)
                {
                    // Flattens each item into one row per detail; each row also carries its
                    // parent's totals through the two-argument ДоляРосRowModel constructor.
                    var items = r.ResultItems.SelectMany(x => x.Details, (x, d) => new ДоляРосRowModel(x, d))
                                             .OrderBy(x => x.ОКПД2)
                                             .ThenBy(x => x.ТипОбъектаЗакупкиCaption)
                                             .ToList();

                    // Keeps rows whose appendix code or appendix product name is blank; a row with
                    // both filled is dropped.
                    if (доляРоссийскихТоваровFilterControl.НуждаютсяВУточнении)
                        items = items.Where(x => string.IsNullOrWhiteSpace(x.КодОКПД2ИзПриложения) || string.IsNullOrWhiteSpace(x.НаименованиеТовараИзПриложения)).ToList();

                    доляРоссийскихТоваровGrid.Items = items;

                    needsClarificationVisible = true;
                    // Groups are expanded after a cleared filter or clarification, on the first
                    // load with data, or when no group was collapsed; otherwise the saved collapse
                    // state is reapplied.
                    if (filterRemoved || clarificationRemoved || !hadItems || !hadCollapsedGroups)
                        доляРоссийскихТоваровGrid.ExpandGroups();
                    else
                        доляРоссийскихТоваровGrid.RestoreGroupsState(savedGroupsState);
                    // Filters are restored after Items and group state, in this order, with the
                    // active filter string last.
                    доляРоссийскихТоваровGrid.RestoreCustomFiltersState(savedCustomFilters);
                    доляРоссийскихТоваровGrid.RestoreColumnFilters(savedColumnFilters);
                    доляРоссийскихТоваровGrid.SetActiveFilterString(savedFilter);
                }
                else
                {
                    // Summary mode has one row per item, sorted by appendix code, and never
                    // touches group state.
                    доляРоссийскихТоваровGrid.Items = r.ResultItems.Select(x => new ДоляРосRowModel(x))
                                                                   .OrderBy(x => x.КодОКПД2ИзПриложения)
                                                                   .ToList();
                    доляРоссийскихТоваровGrid.RestoreCustomFiltersState(savedCustomFilters);
                    доляРоссийскихТоваровGrid.RestoreColumnFilters(savedColumnFilters);
                    доляРоссийскихТоваровGrid.SetActiveFilterString(savedFilter);
                }

                // Recorded only after a successful load, for the comparisons at the top of the
                // next reload.
                _lastFilterString = savedFilter;
                _lastNeedsClarification = needsClarification;
            }
            finally
            {
                // Runs on every exit path, including early returns and exceptions.
                GlobalFormObjects.WaitFormService.CloseWaitForm();
                доляРоссийскихТоваровGrid.Enabled = true;
                доляРоссийскихТоваровFilterControl.ПоСпецификациямEnabled = true;
                доляРоссийскихТоваровFilterControl.SetНуждаютсяВУточненииVisible(needsClarificationVisible);
            }
        }

        private (ДоляРосТоваровRequestParameters, string) GetRequestParameters()
        {
            // No selected customer gives ЗаказчикId 0, which is rejected just below.
            var a = new ДоляРосТоваровRequestParameters
            {
                ЗаказчикId = доляРоссийскихТоваровFilterControl.SelectedЗаказчик?.Id ?? 0,
                Режим = доляРоссийскихТоваровFilterControl.ДоляРосТоваровРежим,
                ОтчетныйГод = доляРоссийскихТоваровFilterControl.ОтчетныйГод
            };

            if (a.ЗаказчикId == 0)
                return (null, "Требуется выбрать заказчика");

            return (a, null);
        }

        internal void Init(IUIFactory ui, IДоляРоссийскихТоваровService доляРоссийскихТоваровService, IДоляРоссийскихТоваровExcelService доляРоссийскихТоваровExcelService)
        {
            доляРоссийскихТоваровFilterControl.Init(ui);
            this.доляРоссийскихТоваровService = доляРоссийскихТоваровService;
            this.доляРоссийскихТоваровExcelService = доляРоссийскихТоваровExcelService;
            // Captures ui so the grid's event handler can open the editor later.
            openЗакупка = (СпецификацияOpenerEventArgs e) => OpenЗакупка(ui, e);
            _messageView = ui.GetMessageView();
        }

        private void OpenЗакупка(IUIFactory ui, СпецификацияOpenerEventArgs спецификацияOpenerEventArgs)
        {
            // Specification openings go through an opener that receives RefreshGrid as its
            // callback; otherwise the purchase is opened by ЗакупкаId alone.
            if (спецификацияOpenerEventArgs.ОткрытьСпецификацию)
                ui.CreateЗакупкаEditor(false)
                  .StartEditEntityAsync(new СпецификацияЗакупкиOpener(спецификацияOpenerEventArgs, async () => await RefreshGrid()));
            else
                ui.CreateЗакупкаEditor(false)
                  .StartEdit(спецификацияOpenerEventArgs.ЗакупкаId);
        }

        internal async void Shown()
        {
            var now = DateTime.Today;
            // пока годом по умолчанию берем предыдущий год, если текущая дата раньше 1 мая (до истечения срока размещения отчета)
            доляРоссийскихТоваровFilterControl.ОтчетныйГод = now.Month < 5 ? now.Year - 1 : now.Year;
            // Runs after the year is set, then the grid loads with that year.
            доляРоссийскихТоваровFilterControl.Shown();
            await RefreshGrid();
        }

        /// <summary>
        /// Returns whatever row list the last reload assigned to the grid.
        /// </summary>
        internal System.Collections.Generic.IList<ДоляРосRowModel> GetItems()
        {
            return доляРоссийскихТоваровGrid.Items;
        }

        internal Заказчик GetЗаказчик()
        {
            return доляРоссийскихТоваровFilterControl.SelectedЗаказчик;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only designer-owned components, and only for an explicit Dispose call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Fill-docked grid is added before the Top-docked filter, so the filter takes its
        /// fixed 72-pixel strip and the grid fills the rest. The designer year 2021 is overwritten
        /// in Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.доляРоссийскихТоваровGrid = new ДоляРоссийскихТоваровGrid();
            this.доляРоссийскихТоваровFilterControl = new ДоляРоссийскихТоваровFilterControl();
            this.SuspendLayout();
            // 
            // доляРоссийскихТоваровGrid
            // 
            this.доляРоссийскихТоваровGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.доляРоссийскихТоваровGrid.Location = new System.Drawing.Point(0, 72);
            this.доляРоссийскихТоваровGrid.Name = "доляРоссийскихТоваровGrid";
            this.доляРоссийскихТоваровGrid.Size = new System.Drawing.Size(886, 612);
            this.доляРоссийскихТоваровGrid.TabIndex = 1;
            // 
            // доляРоссийскихТоваровFilterControl
            // 
            this.доляРоссийскихТоваровFilterControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.доляРоссийскихТоваровFilterControl.Location = new System.Drawing.Point(0, 0);
            this.доляРоссийскихТоваровFilterControl.MaximumSize = new System.Drawing.Size(0, 72);
            this.доляРоссийскихТоваровFilterControl.MinimumSize = new System.Drawing.Size(250, 72);
            this.доляРоссийскихТоваровFilterControl.Name = "доляРоссийскихТоваровFilterControl";
            this.доляРоссийскихТоваровFilterControl.Size = new System.Drawing.Size(886, 72);
            this.доляРоссийскихТоваровFilterControl.TabIndex = 0;
            this.доляРоссийскихТоваровFilterControl.ОтчетныйГод = 2021;
            // 
            // ДоляРоссийскихТоваровControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.доляРоссийскихТоваровGrid);
            this.Controls.Add(this.доляРоссийскихТоваровFilterControl);
            this.Name = "ДоляРоссийскихТоваровControl";
            this.Size = new System.Drawing.Size(886, 684);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Flat row bound to the grid: share values are stored as percentages rounded to two places,
    /// and null shares become 0.
    /// </summary>
    public class ДоляРосRowModel
    {
        public ДоляРосRowModel()
        {
        }

        /// <summary>
        /// Chains to the summary constructor first, so each detail row keeps its parent's totals
        /// and shares. It then overwrites the appendix code and name with the detail's own values.
        /// </summary>
        public ДоляРосRowModel(ДоляРосТоваровDto x, ДоляРосТоваровDto.DetailsDto d) : this(x)
        {
            ОКПД2 = d.ОКПД2;
            ЗакупкаId = d.ЗакупкаId;
            СпецификацияId = d.СпецификацияId;
            PurchaseObjectSid = d.PurchaseObjectSid;
            НаименованиеСпецификации = d.НаименованиеСпецификации;
            НаименованиеСпособаЗакупки = d.НаименованиеСпособаЗакупки;
            КодОКПД2ИзПриложения = d.КодОКПД2ИзПриложения;
            НаименованиеТовараИзПриложения = d.НаименованиеТовараИзПриложения;
            НацРежим = d.НацРежим;
            ЗапланированоВКонтрактеAll = d.ЗапланированоВКонтрактеAll;
            ЗапланированоВКонтрактеРф = d.ЗапланированоВКонтрактеРф;
            РеестровыйНомерКонтракта = d.РеестровыйНомерКонтракта;
            НомерДоговора = d.НомерДоговора;
            ДатаЗаключенияКонтракта = d.ДатаЗаключенияКонтракта;
            СтранаПроисхождения = d.СтранаПроисхождения;
            ПоставленоВКонтрактеAll = d.ПоставленоВКонтрактеAll;
            ПоставленоВКонтрактеРф = d.ПоставленоВКонтрактеРф;

            // Example: a share of 0.12345 becomes 12.345, which rounds away from zero to 12.35; a
            // null share gives 0.
            ПлановаяДоляВКонтракте = Math.Round((d.ПлановаяДоля ?? 0) * 100, 2, MidpointRounding.AwayFromZero);
            ФактическаяДоляВКонтракте = Math.Round((d.ФактическаяДоля ?? 0) * 100, 2, MidpointRounding.AwayFromZero);

            // Any detail whose Товар flag is false is labelled as work or service.
            ТипОбъектаЗакупкиCaption = d.Товар ? "Товар" : "Работа/Услуга";
        }

        /// <summary>
        /// Fills only the item-level fields; detail fields such as ОКПД2 stay null or zero in
        /// summary mode.
        /// </summary>
        public ДоляРосRowModel(ДоляРосТоваровDto x)
        {
            ПоставленоAll = x.ПоставленоAll;
            ПоставленоРф = x.ПоставленоРф;
            НормативДоляПоЗакону = x.НормативДоляПоЗакону;
            ЗапланированоAll = x.ЗапланированоAll;
            ЗапланированоРф = x.ЗапланированоРф;

            // Same percent conversion as the detail shares: 0.5 becomes 50, and null becomes 0.
            ПлановаяДоля = Math.Round((x.ПлановаяДоля ?? 0) * 100, 2, MidpointRounding.AwayFromZero);
            ФактическаяДоля = Math.Round((x.ФактическаяДоля ?? 0) * 100, 2, MidpointRounding.AwayFromZero);

            КодОКПД2ИзПриложения = x.КодОКПД2ИзПриложения;
            НаименованиеТовараИзПриложения = x.НаименованиеТовараИзПриложения;
        }
        public string ОКПД2 { get; set; }
        public decimal ЗапланированоAll { get; set; }
        public decimal ЗапланированоРф { get; set; }
        public decimal ПоставленоAll { get; set; }
        public decimal ПоставленоРф { get; set; }
        public int НормативДоляПоЗакону { get; set; }
        public decimal? ПлановаяДоля { get; set; }
        public decimal? ФактическаяДоля { get; set; }
        public decimal? ПлановаяДоляВКонтракте { get; set; }
        public decimal? ФактическаяДоляВКонтракте { get; set; }
        public int? ЗакупкаId { get; set; }
        public int СпецификацияId { get; set; }
        public long? PurchaseObjectSid { get; set; }
        public string НаименованиеСпецификации { get; set; }
        public string НаименованиеСпособаЗакупки { get; set; }
        public string КодОКПД2ИзПриложения { get; set; }
        public string НаименованиеТовараИзПриложения { get; set; }
        public string НацРежим { get; set; }
        public string ТипОбъектаЗакупкиCaption { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public string НомерДоговора { get; set; }
        public string ДатаЗаключенияКонтракта { get; set; }
        public decimal ЗапланированоВКонтрактеAll { get; set; }
        public decimal ЗапланированоВКонтрактеРф { get; set; }
        public decimal ПоставленоВКонтрактеAll { get; set; }
        public decimal ПоставленоВКонтрактеРф { get; set; }
        public string СтранаПроисхождения { get; set; }

        /// <summary>
        /// Matches the detail sort keys, ОКПД2 then the object-type caption; in summary mode ОКПД2
        /// is null and the caption is never set, so this yields a single space.
        /// </summary>
        public override string ToString() => ОКПД2 + " " + ТипОбъектаЗакупкиCaption;
    }
}
