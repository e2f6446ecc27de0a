/*
 * Drives the Контроль44 tab. It picks an initial customer and year, loads indicator values and
 * their breakdowns from the remote service, and answers drill-down requests by filling the
 * matching table. Run selects the lowest-Id customer and the current year. The first ViewShown
 * fills the view and only then subscribes to year and customer changes, each of which reloads
 * everything. The loaded значенияИРасшифровки is the state shared between loading and drill-down,
 * and drill-downs show no data while it is null. Choosing a breakdown row opens the purchase or
 * plan-schedule form by its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Контроль44;
using Costs.Domain;
using Costs.Domain.Caculators;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ20;
using Costs.Domain.Interfaces;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Editors;
using Costs.Statistic;
using JetBrains.Annotations;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Tuple = System.Tuple;
using Costs.ClientApi.Interfaces;

namespace Costs.Presentation.Контроль44 {
    public class Контроль44Presenter : BasePresenter, IКонтроль44Presenter {
        private readonly IКонтроль44View view;

        /// <summary>
        /// Invoked on every edit click; the editor it returns is not kept.
        /// </summary>
        private readonly Func<IЗаказчикEditor> заказчикEditorProvider;
        private readonly IКонтроль44RemoteService контроль44RemoteService;
        private readonly IEntityIdFormOpener formRouter;
        private readonly IЗаказчикService заказчикService;

        /// <summary>
        /// Last result of контроль44RemoteService.Get for the chosen customer, year and БезУчетаКБК
        /// flag. It is null until the first load and replaced on every refresh.
        /// </summary>
        private Контроль44ЗначенияИРасшифровки значенияИРасшифровки;

        public Контроль44Presenter([NotNull] PresenterId id, [NotNull] IКонтроль44View view,
            IЗаказчикService заказчикService,
            Func<IЗаказчикEditor> заказчикEditorProvider, IКонтроль44RemoteService контроль44RemoteService,
            IEntityIdFormOpener formRouter) : base(id, view) {
            this.view = view;
            this.заказчикEditorProvider = заказчикEditorProvider;
            this.контроль44RemoteService = контроль44RemoteService;
            this.formRouter = formRouter;
            this.заказчикService = заказчикService;

            // Only handlers that don't react to value changes are attached here. Year and customer
            // handlers are added in view_Shown, so the initial values set in InitView cause no
            // load.
            view.ViewShown += view_Shown;
            view.EditЗаказчикClicked += view_EditЗаказчикClicked;
            view.RefreshClicked += (sender, args) => Refresh();
            view.DrillDownClicked += view_DrillDownClicked;
            view.CloseDrillDownClicked += view_CloseDrillDownClicked;
            view.OpenРасшифровка += view_OpenРасшифровка;
        }

        /// <summary>
        /// Does nothing without a customer. Otherwise it reloads the data, closes any open
        /// drill-down that was built from the previous result, fills the indicators and the
        /// purchase-volume pair, and records a usage event.
        /// </summary>
        private void RefreshAllInfo() {
            if (view.Заказчик.Value == null) {
                return;
            }
            значенияИРасшифровки = контроль44RemoteService.Get(view.Заказчик.Value, view.Год.Value, view.БезУчетаКБК);
            view.HideDrillDown();
            view.Fill(значенияИРасшифровки.ЗначенияПоказателей);
            // The first figure is computed locally from the customer object for the year; the
            // second comes from the server result.
            view.SetОбъемЗакупок(view.Заказчик.Value.GetОбъемЗакупокЗаГод(view.Год.Value), значенияИРасшифровки.СуммаЗакупокСУчётомЭкономии);
            Statistics.Event("Tools", "Kontrol po 44 fz");
        }

        /// <summary>
        /// The selector may implement either interface. A missing interface or an id of zero means
        /// there is nothing to open. A purchase id takes precedence; for example, ЗакупкаId 0 with
        /// ПгId 15 opens the ПланГрафикЗакупок with id 15.
        /// </summary>
        private void view_OpenРасшифровка(object sender, DrilledDownObjectEventArgs e) {
            var закупкаSelector = e.ObjectSelector as IЗакупкаSelector;
            var пгSelector = e.ObjectSelector as IПгSelector;
            
            if ((закупкаSelector?.ЗакупкаId ?? 0) != 0) {
                formRouter.TryOpen(new EntityIdOpenArgs(закупкаSelector.ЗакупкаId, typeof (Закупка)));
                return;
            }

            if ((пгSelector?.ПгId ?? 0) != 0) {
                formRouter.TryOpen(new EntityIdOpenArgs(пгSelector.ПгId, typeof (ПланГрафикЗакупок)));
                return;
            }
            
        }

        private void view_CloseDrillDownClicked(object sender, EventArgs e) {
            view.HideDrillDown();
        }

        private void view_DrillDownClicked(object sender, DrillDownEventArgs e) {
            // A click without a specific parameter opens the СмпЕПКромеМалогоОбъема breakdown.
            if (e.ТипПараметра == DrillDownType.None) {
                e.ТипПараметра = DrillDownType.СмпЕПКромеМалогоОбъема;
            }

            var table = view.SwitchToDrillDown(e.ТипПараметра);
            // The view returns null when it has no table for this type, and the handler stops
            // there.
            if (table == null) {
                return;
            }

            string header;
            // TryGetValue leaves header null for pairs not listed, such as (МалыйОбъемДо600,
            // Проводится), so the table gets no header text.
            drilldownHeaders.TryGetValue(Tuple.Create(e.РазделКонтроля, e.ТипПараметра), out header);

            table.TableHeader = header;

            // The header is set even before any data is loaded; without a result no rows are
            // shown.
            if (значенияИРасшифровки == null) {
                return;
            }

            // Formula types are valid only in the СМПиСОНО section, and any other section throws.
            // Their table is cast to IDrillDownTableСмп, so the view must return that kind of
            // table for these types.
            if (смпФормулаDrillDowns.Contains(e.ТипПараметра)) {
                if (e.РазделКонтроля != ТипКонтроляПо44фз.СМПиСОНО) {
                    throw new InvalidOperationException();
                }

                view.ShowDrillDownPositionСмп(e.ТипПараметра);
                view.HideHint();

                var смпTable = (IDrillDownTableСмп) table;
                // The formula is shown for every formula type. СмпСгоз and the two totals then
                // hide the table and show a hint, УчитываемыйОбъемСмп hides it without a hint, and
                // the three remaining types list their rows.
                смпTable.ShowФормула(значенияИРасшифровки.Расшифровки.ФормулаСмп.УчитываемыйОбъемСмпФормула);
                switch (e.ТипПараметра) {
                    case DrillDownType.СмпСгоз:
                    case DrillDownType.СмпВсего300:
                    case DrillDownType.СмпВсего600: 
                        смпTable.HideTable();
                        view.ShowHint(e.ТипПараметра);
                        break;
                    case DrillDownType.УчитываемыйОбъемСмп:
                        смпTable.HideTable();
                        break;
                    case DrillDownType.СмпЕПКромеМалогоОбъема:
                        смпTable.ShowData(значенияИРасшифровки.Расшифровки.ФормулаСмп.СмпЕп);
                        break;
                    case DrillDownType.СмпЗакрытыйСпособ:
                        смпTable.ShowData(значенияИРасшифровки.Расшифровки.ФормулаСмп.СмпЗакрытыйСпособ);
                        break;
                    case DrillDownType.СмпНесостоявшиесяЗаключенныеСЕдинственнымПоставщиком:
                        смпTable.ShowData(значенияИРасшифровки.Расшифровки.ФормулаСмп.СмпНесостоявшиеся);
                        break;
                    default:
                        throw new InvalidOperationException();
                }

                return;
            }

            // Other types use the section table. The ShowData overload is chosen at compile time
            // by the declared type of each subsection.
            view.ShowDrillDownPosition(e.РазделКонтроля, e.ТипПараметра);
            var разделTable = (IDrillDownTableРаздел) table;
            var расшифровки = значенияИРасшифровки.Расшифровки;
            switch (e.РазделКонтроля) {
                case ТипКонтроляПо44фз.МалыйОбъемДо600ЕП:
                    ShowData(разделTable, расшифровки.МалыйОбъемДо100, e.ТипПараметра);
                    break;
                case ТипКонтроляПо44фз.МалыйОбъемДо600:
                    ShowData(разделTable, расшифровки.МалыйОбъемДо600, e.ТипПараметра);
                    break;
                case ТипКонтроляПо44фз.ЗапросКотировок:
                    ShowData(разделTable, расшифровки.ЗапросКотировок, e.ТипПараметра);
                    break;
                case ТипКонтроляПо44фз.СМПиСОНО: 
                    ShowData(разделTable, расшифровки.СМПиСОНО, e.ТипПараметра);
                    break;
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Maps a parameter to the matching list, and payment lists also get a summary column.
        /// Formula types and any other value reach the default and throw.
        /// </summary>
        private void ShowData(IDrillDownTableРаздел разделTable, Контроль44РасшифровкиПодраздел расшифровки, DrillDownType drillDownType) {
            switch (drillDownType) {
                case DrillDownType.ВПланеГрафике: разделTable.ShowData(расшифровки.ВПланеГрафике); break;
                case DrillDownType.Проводится: разделTable.ShowData(расшифровки.Проводится); break;
                case DrillDownType.ОсталосьОплатить: разделTable.ShowData(расшифровки.ОсталосьОплатить, DrillDownTableSummaryColumn.ОсталосьОплатить); break;
                case DrillDownType.Оплачено: разделTable.ShowData(расшифровки.Оплаты, DrillDownTableSummaryColumn.Оплачено); break;
                default: throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Small-volume variant: Проводится is not valid here and throws. The plan-schedule list
        /// also receives the view's БезУчетаКБК flag.
        /// </summary>
        private void ShowData(IDrillDownTableРаздел разделTable, Контроль44РасшифровкиПодразделМалыйОбъем расшифровки, DrillDownType drillDownType) {
            switch (drillDownType) {
                case DrillDownType.ВПланеГрафике: разделTable.ShowData(расшифровки.ВПланеГрафикеМалыйОбъем, view.БезУчетаКБК); break;
                case DrillDownType.Проводится: throw new InvalidOperationException();
                case DrillDownType.ОсталосьОплатить: разделTable.ShowData(расшифровки.ОсталосьОплатить, DrillDownTableSummaryColumn.ОсталосьОплатить); break;
                case DrillDownType.Оплачено: разделTable.ShowData(расшифровки.Оплаты, DrillDownTableSummaryColumn.Оплачено); break;
                default: throw new InvalidOperationException();
            }
        }


        /// <summary>
        /// The Refresh button and the year and customer change events all go through here.
        /// </summary>
        private void Refresh() {
            FillView();
        }

        private void view_EditЗаказчикClicked(object sender, EventArgs e) {
            // Needs a valid, non-null customer. The editor opens modally on the СГОЗ tab, and no
            // reload follows in this method.
            if (!view.Заказчик.IsValid || view.Заказчик.Value == null) {
                return;
            }
            заказчикEditorProvider().ModalEdit(view.Заказчик.Value.Id, ЗаказчикEditViewTab.СГОЗ);
        }

        private void view_Shown(object sender, EventArgs e) {
            // Loads first and subscribes afterwards; from then on each year or customer change
            // reloads the data.
            FillView();
            view.Год.ValueChanged += (x, args) => Refresh();
            view.Заказчик.ValueChanged += (a, b) => Refresh();
            view.Заказчик.ValueSet += (a, b) => Refresh();
        }

        public void Run() {
            // OnOpening from the base presenter can stop the tab from opening; the initial values
            // are set before the tab is shown.
            if (!OnOpening()) {
                return;
            }
            InitView();
            view.ShowInTab();
        }

        private void InitView() {
            var allЗаказчики = заказчикService.GetAll();
            // Ordering by Id makes the lowest id the default. With no customers the value is null,
            // and RefreshAllInfo then loads nothing.
            view.Заказчик.Value = allЗаказчики.OrderBy(x => x.Id).FirstOrDefault();
            view.Год.Value = DateTime.Now.Year;
        }

        private void FillView() {
            // Each BeginUpdate is closed by EndUpdate on both paths: directly when validation
            // fails, or inside the progress callback after loading.
            view.BeginUpdate();
            // These flags depend only on the year. For 2018 both are visible, for 2019 only
            // ОстатокВПгЗкИСмпVisible, and from 2020 on neither; an invalid year hides both.
            view.СмпWarningVisible = view.Год.IsValid && view.Год.Value < 2019;
            view.ОстатокВПгЗкИСмпVisible = view.Год.IsValid && view.Год.Value < 2020;
            // Editing needs a valid customer and a valid year, while changing
            // СовокупныйГодовойОбъем needs only a customer value.
            view.SetEditЗаказчикEnabled(view.Заказчик.IsValid && view.Год.IsValid);
            view.AllowChangeСовокупныйГодовойОбъем(view.Заказчик.Value != null);
            if (!view.ValidateBeforeRefresh()) {
                view.EndUpdate();
                return;
            }
            // The load runs under the progress form, and EndUpdate follows it inside the same
            // callback.
            ProgressForm.Wait(() => {
                RefreshAllInfo();
                view.EndUpdate();
            });
        }

        /// <summary>
        /// Header text for each (section, parameter) pair, read in view_DrillDownClicked. Pairs not
        /// listed, such as small-volume Проводится, give a null header, and both small-volume
        /// sections share the same texts.
        /// </summary>
        private static Dictionary<Tuple<ТипКонтроляПо44фз, DrillDownType>, string> drilldownHeaders =
            new Dictionary<Tuple<ТипКонтроляПо44фз, DrillDownType>, string> {
                {Tuple.Create(ТипКонтроляПо44фз.МалыйОбъемДо600ЕП, DrillDownType.ВПланеГрафике),  "Закупки до 600 тыс.р. из плана-графика"},
                {Tuple.Create(ТипКонтроляПо44фз.МалыйОбъемДо600ЕП, DrillDownType.ОсталосьОплатить),  "Закупки до 600 тыс.р. осталось оплатить"},
                {Tuple.Create(ТипКонтроляПо44фз.МалыйОбъемДо600ЕП, DrillDownType.Оплачено),  "Закупки до 600 тыс.р. с оплатами"},
                
                {Tuple.Create(ТипКонтроляПо44фз.МалыйОбъемДо600, DrillDownType.ВПланеГрафике),  "Закупки до 600 тыс.р. из плана-графика"},
                {Tuple.Create(ТипКонтроляПо44фз.МалыйОбъемДо600, DrillDownType.ОсталосьОплатить),  "Закупки до 600 тыс.р. осталось оплатить"},
                {Tuple.Create(ТипКонтроляПо44фз.МалыйОбъемДо600, DrillDownType.Оплачено),  "Закупки до 600 тыс.р. с оплатами"},

                {Tuple.Create(ТипКонтроляПо44фз.ЗапросКотировок, DrillDownType.ВПланеГрафике),  "Закупки запрос котировок из плана-графика, планируемые к проведению"},
                {Tuple.Create(ТипКонтроляПо44фз.ЗапросКотировок, DrillDownType.ОсталосьОплатить),  "Закупки запрос котировок осталось оплатить"},
                {Tuple.Create(ТипКонтроляПо44фз.ЗапросКотировок, DrillDownType.Проводится),  "Закупки запрос котировок на этапе проведения"},
                {Tuple.Create(ТипКонтроляПо44фз.ЗапросКотировок, DrillDownType.Оплачено),  "Закупки запрос котировок с оплатами"},

                {Tuple.Create(ТипКонтроляПо44фз.СМПиСОНО, DrillDownType.ВПланеГрафике),  "Закупки у СМП и СОНО из плана-графика, планируемые к проведению"},
                {Tuple.Create(ТипКонтроляПо44фз.СМПиСОНО, DrillDownType.ОсталосьОплатить),  "Закупки у СМП и СОНО осталось оплатить"},
                {Tuple.Create(ТипКонтроляПо44фз.СМПиСОНО, DrillDownType.Проводится),  "Закупки у СМП и СОНО на этапе проведения"},
                {Tuple.Create(ТипКонтроляПо44фз.СМПиСОНО, DrillDownType.Оплачено),  "Закупки у СМП и СОНО с оплатами"},
                {Tuple.Create(ТипКонтроляПо44фз.СМПиСОНО, DrillDownType.СмпЕПКромеМалогоОбъема),  "Закупки у единственного поставщика, не включая закупки до 600 тыс. р., и не включая несостоявшиеся процедуры"},
                {Tuple.Create(ТипКонтроляПо44фз.СМПиСОНО, DrillDownType.СмпЗакрытыйСпособ),  "Закупки закрытым способом"},
                {Tuple.Create(ТипКонтроляПо44фз.СМПиСОНО, DrillDownType.СмпНесостоявшиесяЗаключенныеСЕдинственнымПоставщиком),  "Несостоявшиеся конкурентные процедуры"},
            };

        /// <summary>
        /// Parameter types sent to the formula branch of view_DrillDownClicked. All seven have a
        /// case in its switch, and a type added here without a case would throw there.
        /// </summary>
        private static DrillDownType[] смпФормулаDrillDowns = {
            DrillDownType.СмпВсего300, 
            DrillDownType.СмпВсего600, 
            DrillDownType.СмпЕПКромеМалогоОбъема, 
            DrillDownType.СмпЗакрытыйСпособ, 
            DrillDownType.СмпНесостоявшиесяЗаключенныеСЕдинственнымПоставщиком,
            DrillDownType.СмпСгоз,
            DrillDownType.УчитываемыйОбъемСмп
        };
    }
}
