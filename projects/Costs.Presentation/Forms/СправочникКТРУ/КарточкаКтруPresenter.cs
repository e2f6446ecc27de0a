/*
 * Drives the card view for one КТРУ entry. Run maps the entry, asks the async decree checker which
 * decrees apply, filters them by a list of outdated decrees and by the configured law, collects
 * model contracts, saves that data for a report and shows the view. The constructor subscribes to
 * two view events. The export handler reuses the data saved by the latest Run, and the decree
 * handler opens a recommendation presenter for the clicked decree code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Decree;
using Costs.Decree.Dictionary;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.ПостановленияHelper;
using Costs.Presentation.Forms.СправочникКТРУ.Reporting;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Tools;
using Costs.Tools.Mappers;
using Costs.ПостановленияValidators.Standard;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;


namespace Costs.Presentation.Forms.СправочникКТРУ
{
    public class КарточкаКтруPresenter
    {
        private readonly ILog logger;
        private readonly IОкпд2Service _окпд2Service;
        private readonly IОтчетыNpoiService _отчетыNpoiService;
        private readonly IDecreeCheckerServiceAsync _decreeCheckerService;
        private readonly IТиповойКонтрактAggregator _типовойКонтрактAggregator;

        private readonly IКарточкаКтруView view;
        private readonly Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider;
        private readonly IModuleSettings moduleSettings;
        /// <summary>
        /// Assigned only at the end of Run; until then it is null.
        /// </summary>
        private KtruReportArgs argsForReport;

        public КарточкаКтруPresenter(
            Object id,
            IКарточкаКтруView view,
            Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider,
            IModuleSettings moduleSettings,
            ILog logger, 
            IDecreeCheckerServiceAsync decreeCheckerService,
            IТиповойКонтрактAggregator типовойКонтрактAggregator,
            IОкпд2Service окпд2Service,
            IОтчетыNpoiService отчетыNpoiService)
        {
            this.view = view;
            this.рекомендацияPresenterProvider = рекомендацияPresenterProvider;
            this.moduleSettings = moduleSettings;
            this.logger = logger;
            _окпд2Service = окпд2Service;
            _отчетыNpoiService = отчетыNpoiService;
            _decreeCheckerService = decreeCheckerService;
            _типовойКонтрактAggregator = типовойКонтрактAggregator;
            view.ПостановлениеClicked +=  View_ПостановлениеClicked;
            view.ExportToExcelClicked += View_ExportToExcelClicked;
        }

        private void View_ExportToExcelClicked(object sender, EventArgs e)
        {
            // An export click before any Run has no data to report, so it is ignored.
            if (argsForReport == null)
            {
                return;
            }
            var reporter = new KtruReporter(logger);
            // The report is built through the delegate and handed to the service together with the
            // reporter's template file name.
            _отчетыNpoiService.СформироватьИСохранитьОтчетВExcel(() => reporter.СформироватьОтчет(argsForReport), reporter.TemplateFileName);
        }

        private void View_ПостановлениеClicked(object sender, КодПостановления e)
        {
            // Each click gets a new presenter from the provider and runs it for the clicked decree
            // code.
            рекомендацияPresenterProvider.Invoke().Run(e, false);
        }

        public void Run(КТРУ parentKtru, Control controlParent)
        {
            var checker = new DecreeCheckersCollection();
            // The checker receives this copy, mapped with the full ОКПД2 list from the service.
            // The view and the report receive parentKtru itself.
            var ktru = parentKtru.Map(_окпд2Service.All);

            // Waits on the async check through Result, with no cancellation. It keeps only results
            // where the entry falls under a decree, drops codes found in the outdated-decrees
            // list, and maps the rest.
            var decrees =
                 
                _decreeCheckerService.CheckDecrees(ktru, ktru.OriginalCode, System.Threading.CancellationToken.None)
                .Result.ToList()
                .Where(x => x.CheckResult.UnderDecree)
                .Where(x => !НеактуальныеПостановленияHelper.НеактуальныеПостановленияC01012025List.Contains(x.CheckResult.DecreeInfo.УсловныйКод))
                .Select(x => КодСПостановлениемMapper.Map(x.CheckResult))
                .ToList();

            var используемыйЗакон = moduleSettings.ИспользуемыйЗакон;
            // When a law is configured, a decree stays if its checker, found by Guid, has no law
            // assigned or has the configured law. For example, with one law set, decrees tied only
            // to the other law are dropped.
            if (используемыйЗакон != Закон.НеУказан)
            {
                decrees = decrees.Where(x =>
                {
                    return checker.Items.First(y => y.DecreeChecker.Guid == x.Guid).DecreeChecker.Закон ==
                           Закон.НеУказан.Map() || checker.Items.First(y => y.DecreeChecker.Guid == x.Guid).DecreeChecker.Закон == используемыйЗакон.Map();
                }).ToList();
            }

            List<ТиповойКонтракт> базы;
            // With both laws selected, no model contracts are looked up and the list stays empty.
            if (используемыйЗакон == Закон.Оба)
            {
                базы = new List<ТиповойКонтракт>();
            }
            else
            {
                // Merges the contracts found by the КТРУ code with those found by its ОКПД code.
                // Distinct by Number keeps one item per contract number, so a contract found under
                // both codes appears once.
                базы = _типовойКонтрактAggregator.FindItems(parentKtru.Код).Concat(_типовойКонтрактAggregator.FindItems(parentKtru.КодОКПД)).Distinct(x => x.Number).ToList();

            }
 
            // Characteristics are copied into a list now, and a later export uses this copy.
            argsForReport = new KtruReportArgs(parentKtru, decrees, базы, parentKtru.Характеристики.ToList() );

            // The view receives the same decrees and contracts that the report uses.
            view.InitAndShow(parentKtru, decrees, базы, controlParent);
        }
    }
}
