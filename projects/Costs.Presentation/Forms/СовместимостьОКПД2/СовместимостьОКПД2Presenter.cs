/*
 * Checks a list of procurement specifications against national-regime decrees, splits them into
 * groups that can be bought together, and turns those groups into price (НМЦК) calculations or an
 * Excel report. Changes to the specifications, the national-project flag or the list presenter's
 * rows all lead to ОбновитьРезультатыРазделенияЗакупки. That method asks the facade to split the
 * specifications, numbers each resulting group, and shows annotated copies in the view. The
 * calculate button reruns the same split and builds one calculation per group. Dispose detaches
 * the handlers attached in Subscribe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.CompatibilityOkpd2;
using Costs.CompatibilityOkpd2.Models;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Statistic;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    public class СовместимостьОКПД2Presenter : BasePresenter, IСовместимостьОКПД2Presenter, IDisposable
    {
        private readonly Func<IDictionaryPresenter<РасчетНМЦКАнализРынка>> нмцкDictionaryPresenterProvider;
        private readonly Func<IAggregateRootEditor<РасчетНМЦКАнализРынка>> нмцкEditorProvider;
        private readonly IEntityService<РасчетНМЦКАнализРынка> нмцкEntityService;
        private readonly IОтчетыXlsService _отчетыXlsService;
        private readonly IСовместимостьОКПД2View view;
        private readonly IСовместимостьFacade совместимость;
        private readonly СпецификацияПозицииНацРежимListPresenter                 listPresenter;
        private Action refreshУжеОткрытыйСписокНмцк;
        /// <summary>
        /// Re-entrancy guard for ОбновитьРезультатыРазделенияЗакупки. While an update is running,
        /// any change event that reaches it returns at once instead of starting a nested recompute.
        /// </summary>
        private bool inUpdateResultProcess = false;

        public СовместимостьОКПД2Presenter(
            PresenterId id,
            СпецификацияПозицииНацРежимListPresenter listPresenter,
            IСовместимостьОКПД2View view,
            IСовместимостьFacade совместимость,
            Func<IDictionaryPresenter<РасчетНМЦКАнализРынка>> нмцкDictionaryPresenterProvider,
            Func<IAggregateRootEditor<РасчетНМЦКАнализРынка>> нмцкEditorProvider,
            Action refreshУжеОткрытыйСписокНмцк,
            IEntityService<РасчетНМЦКАнализРынка> нмцкEntityService,
            IОтчетыXlsService отчетыXlsService)
            :
            base(id, view)
        {
            this.view = view;
            view.Load += _view_Load;
            view.РассчитатьНмцкClicked += View_РассчитатьНмцкClicked;
            this.совместимость = совместимость;
            this.listPresenter = listPresenter;
            this.нмцкDictionaryPresenterProvider = нмцкDictionaryPresenterProvider;
            this.нмцкEditorProvider = нмцкEditorProvider;
            this.нмцкEntityService = нмцкEntityService;
            this._отчетыXlsService = отчетыXlsService;
            this.refreshУжеОткрытыйСписокНмцк = refreshУжеОткрытыйСписокНмцк;

            Subscribe();
        }

        private void _view_Load(object sender, EventArgs e)
        {
            // The tooltip receives every decree name the facade knows for the national regime, not
            // only those that match the current specifications.
            view.SetПереченьПостановленийToolTip(совместимость.ВсеИменаПостановленийПоНацРежиму());
            view.SetРасчетНмцкЗаголовокКнопки("Рассчитать НМЦК");
        }

        private void Subscribe()
        {
            view.СформироватьОтчетClicked += OnView_СформироватьОтчетClicked;
            view.Спецификации.ValueChanged += OnСпецификацииChanged;
            view.ПоНацПроекту.ValueChanged += OnПоНацПроектуChanged;
            listPresenter.окпдВСтрокеChanged += OnListPresenterChanged;
            listPresenter.загруженоИзExcel += OnListPresenterChanged;
        }

        private void Unsubsribe()
        {
            view.СформироватьОтчетClicked -= OnView_СформироватьОтчетClicked;

            view.Спецификации.ValueChanged -= OnСпецификацииChanged;
            view.ПоНацПроекту.ValueChanged -= OnПоНацПроектуChanged;
            listPresenter.окпдВСтрокеChanged -= OnListPresenterChanged;
            listPresenter.загруженоИзExcel -= OnListPresenterChanged;
        }

        private void OnСпецификацииChanged(object s, ValueEventArgs<IList<СпецификацияПозицииНацРежим>> a)
        {
            ОбновитьРезультатыРазделенияЗакупки();
        }

        private void OnПоНацПроектуChanged(object s, ValueEventArgs<bool> a)
        {
            ОбновитьРезультатыРазделенияЗакупки();
        }

        private void OnListPresenterChanged(object s, EventArgs a)
        {
            ОбновитьРезультатыРазделенияЗакупки();
        }

        /// <summary>
        /// Recomputes the split from the view's current specifications. The grouped result is
        /// flattened into a numbered list for the grid, and the calculate button's state and
        /// caption follow the number of groups.
        /// </summary>
        private void ОбновитьРезультатыРазделенияЗакупки()
        {
            if (inUpdateResultProcess)
            {
                return;
            }
            inUpdateResultProcess = true;

            var result = ПолучитьРезультатыРазделенияСпецификаций();
            var result2 = new List<СпецификацияПозицииНацРежим>();
            // Fills result2 with copies of the matching view rows, each tagged with its decree
            // text and group number.
            ЗаполнитьРезультатыКакВРазделении(result, result2);

            // A copy is null when no view row matched, so those entries are dropped rather than
            // shown as empty rows.
            result2 = result2.Where(x => x != null).ToList();

            view.SetРезультатыПроверки(result2);
            // With no groups, for example an empty specification list, the calculate button is
            // disabled.
            view.SetРасчетНмцкEnabled(result.SpecsGroupedByCheckResults.Any());

            var numberOfDivisions = result.SpecsGroupedByCheckResults.Count();
            // For example, three groups give "Поделить закупку и рассчитать НМЦК", while one group
            // keeps the plain caption.
            view.SetРасчетНмцкЗаголовокКнопки(numberOfDivisions > 1 ? "Поделить закупку и рассчитать НМЦК" : "Рассчитать НМЦК");

            inUpdateResultProcess = false;
        }

        private CompatibilityCheckResult<СпецификацияПозицииНацРежим> ПолучитьРезультатыРазделенияСпецификаций()
        {
            var specifications = view.Спецификации.Value;
            // This changes the view's own specification objects in place before the code is chosen
            // below.
            SpecificationCorrection(specifications);
            // Each specification is classified by a single code: the КТРУ when ИспользуетсяКТРУ is
            // set, otherwise the ОКПД.
            var compSpecs = specifications.Select(x =>
                        new CompSpec<СпецификацияПозицииНацРежим>
                        {
                            Code = x.ИспользуетсяКТРУ ? x.КТРУ : x.ОКПД,
                            Item = x
                        })
                    .ToList();

            var result1 = совместимость.РазделитьСпецификации(compSpecs, view.ПоНацПроекту.Value);
            return result1;
        }

        /// <summary>
        /// Sets ИспользуетсяКТРУ to true exactly when ОКПД is null or empty. An item that has both
        /// codes is therefore classified by its ОКПД.
        /// </summary>
        private void SpecificationCorrection(IList<СпецификацияПозицииНацРежим> specifications)
        {
            foreach (var specification in specifications)
            {
                specification.ИспользуетсяКТРУ = string.IsNullOrEmpty(specification.ОКПД);
            }
        }

        private void ЗаполнитьРезультатыКакВРазделении(CompatibilityCheckResult<СпецификацияПозицииНацРежим> checkResult,
            List<СпецификацияПозицииНацРежим> result)
        {
            // Groups are numbered from 1 in the order the facade returns them. For example, groups
            // of 2 and 1 specifications give the numbers 1, 1, 2.
            int numberOfDivision = 0;


            foreach (var checkResultBySpecsGroup in checkResult.SpecsGroupedByCheckResults)
            {
                numberOfDivision++;
                foreach (var r in checkResultBySpecsGroup.Specs)
                {
                    // Joins the short names of only those decrees flagged IsNationalDecree,
                    // separated by "; ". With no such decree the text is an empty string.
                    var result1 = string.Join("; ", r.NationalDecreeCheckResults.Where(x => x.IsNationalDecree).Select(cr => cr.CheckResult.DecreeInfo.ИмяПостановленияКороткое));

                    result.Add(СоздатьСпецификацииПоКомментариям(r.Spec.Item, result1, numberOfDivision));
                }
            }
        }

        private СпецификацияПозицииНацРежим СоздатьСпецификацииПоКомментариям(СпецификацияПозицииНацРежим спецификацияСКомментами,  string результатПроверкиТекстом, int номерЗакупки)
        {
            // Finds the first view row whose КТРУ and ОКПД match and whose Описание equals the
            // item's Наименование. Duplicate rows all map to that first match. The result is null
            // when the view value is null or nothing matches.
            var спецификация = view.Спецификации.Value?.FirstOrDefault(x => x.КТРУ == спецификацияСКомментами.КТРУ && x.ОКПД == спецификацияСКомментами.ОКПД && x.Описание == спецификацияСКомментами.Наименование);
            if (спецификация == null)
            {
                return null;
            }

            // The result fields are written on a copy, so the view's source rows keep no check
            // results.
            var result = спецификация.CreateCopy();

            result.РезультатПроверки = результатПроверкиТекстом;
            result.НомерЗакупкиВРезультатеПроверки = номерЗакупки;
            return result;
        }

        /// <summary>
        /// Unlike the refresh path, this does not call SpecificationCorrection. It uses whatever
        /// ИспользуетсяКТРУ flags the rows already carry.
        /// </summary>
        public void OnView_СформироватьОтчетClicked()
        {
            var specifications = view.Спецификации.Value.ToList();
            var compSpecs = view.Спецификации.Value
                .Select(x =>
                    new CompSpec<СпецификацияПозицииНацРежим>
                    {
                        Code = x.ИспользуетсяКТРУ ? x.КТРУ : x.ОКПД,
                        Item = x
                    })
                .ToList();
            var checkResult = совместимость.РазделитьСпецификации(compSpecs, view.ПоНацПроекту.Value);

            GenerateReport(specifications, checkResult);
        }

        private void GenerateReport(List<СпецификацияПозицииНацРежим> specifications, CompatibilityCheckResult<СпецификацияПозицииНацРежим> compatibilityCheckResult)
        {
            // The report is built inside the delegate handed to the service and saved under the
            // given relative path.
            _отчетыXlsService.СформироватьИСохранитьОтчетВExcel(
                        () =>
                        {
                            var builder = new СовместимостьОКПД2ReportBuilder(this.совместимость, compatibilityCheckResult, specifications);
                            return builder.BuildReport();
                        },
                                         @"Отчеты\ПроверкаПоНацРежиму.xls");
        }

        private void View_РассчитатьНмцкClicked(object sender, EventArgs args)
        {
            // An invalid or null specification list does nothing.
            if (!view.Спецификации.IsValid || view.Спецификации.Value == null)
            {
                return;
            }

            var result1 = ПолучитьРезультатыРазделенияСпецификаций();

            var nmcks = new List<РасчетНМЦКАнализРынка>();

            foreach (var specsGroup in result1.SpecsGroupedByCheckResults)
            {
                nmcks.Add(СоздатьРасчетНмцкСоСпецификациями(specsGroup));
            }

            // One calculation opens in the editor as a new, unsaved entity. Several calculations
            // are each saved through the entity service, then the list form is opened and the
            // already-open list is refreshed. Zero groups do nothing.
            if (nmcks.Count == 1)
            {
                нмцкEditorProvider().StartAddOnBase(nmcks.Single());
            }
            else if (nmcks.Count > 1)
            {
                foreach (РасчетНМЦКАнализРынка nmck in nmcks)
                {
                    нмцкEntityService.Add(nmck, true);
                }

                нмцкDictionaryPresenterProvider().RunAsDictionary(false);
                refreshУжеОткрытыйСписокНмцк();
            }
        }

        private РасчетНМЦКАнализРынка СоздатьРасчетНмцкСоСпецификациями(SpecsGroup<СпецификацияПозицииНацРежим> specsGroup)
        {
            // The name combines today's date with the description of the group's first
            // specification. For an empty group, the null-conditional leaves that part blank.
            var result = new РасчетНМЦКАнализРынка
            {
                Название = $"Расчет от {DateTime.Today:dd.MM.yyyy} - {specsGroup.Specs.FirstOrDefault()?.Spec.Item.Описание}",
                ДатаРасчета = DateTime.Today,
                СпособРасчетаЦены = НМЦКАнализРынкаСпособРасчетаЦены.Среднее
            };
            var СтрокаРасчетаНМЦКАнализРынкаs = new List<СтрокаРасчетаНМЦКАнализРынка>();
            // Rows are numbered from 1 within each calculation, in group order, because of the
            // pre-increment below.
            var порядковыйНомер = 0;
            foreach (var spec in specsGroup.Specs)
            {
                СтрокаРасчетаНМЦКАнализРынкаs.Add(new СтрокаРасчетаНМЦКАнализРынка
                {
                    ПорядковыйНомер = ++порядковыйНомер,
                    НаименованиеТРУ = spec.Spec.Item.Наименование,
                    ОКПД2 = spec.Spec.Item.ОКПД,
                    КТРУ = spec.Spec.Item.КТРУ
                });
            }
            result.СтрокиРасчета = СтрокаРасчетаНМЦКАнализРынкаs;
            return result;
        }

        /// <summary>
        /// Opens the form with no preset specifications. If OnOpening returns false, nothing is
        /// shown and no statistics event is sent.
        /// </summary>
        public void Run()
        {
            if (!OnOpening())
            {
                return;
            }
            Statistics.Event("Report", "CheckNationalMode");
            view.ShowInTab();
        }

        public void Run(List<СпецификацияПозицииНацРежим> спецификации, bool isModal)
        {
            if (!OnOpening())
            {
                return;
            }

            Statistics.Event("Report", "CheckNationalMode");
            view.SetModal(isModal);
            // ToList hands the view a new list, so later additions or removals do not reach the
            // caller's list. The item objects are still shared with the caller.
            view.Спецификации.Value = спецификации.ToList();
            // The results are computed before showing, so the tab opens already filled for the
            // given specifications.
            ОбновитьРезультатыРазделенияЗакупки();
            view.ShowInTab();
        }

        /// <summary>
        /// Removes only the handlers attached in Subscribe.
        /// </summary>
        public void Dispose()
        {
            Unsubsribe();
        }
    }
}
