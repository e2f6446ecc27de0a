using System;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// Works out the total annual purchase volume (СГОЗ) of a customer for a year: from the
    /// plan-schedule published in EIS (the total for the current plan year), or from what was paid on its
    /// purchases in the year. A plan lookup that finds nothing reports why through
    /// ОпределениеСГОЗException.
    /// </summary>
    public class ОпределениеСГОЗПоXmlPresenter : IОпределениеСГОЗPresenter
    {
        private readonly Func<IОпределениеСГОЗПоXmlView> _viewProvider;
        private readonly OkeiService _okeiService;
        private readonly ITenderPlan20Service _tenderPlan20Service;
        private readonly IЗагрузкаПланГрафикаService _загрузкаПланГрафикаService;
        private readonly IСпособЗакупкиService _способЗакупкиService;
        private readonly IЗакупкаDtoService _закупкаDtoService;

        public ОпределениеСГОЗПоXmlPresenter(
            Func<IОпределениеСГОЗПоXmlView> viewProvider,
            OkeiService okeiService,
            ITenderPlan20Service tenderPlan20Service,
            IЗагрузкаПланГрафикаService загрузкаПланГрафикаService,
            IСпособЗакупкиService способЗакупкиService,
            IЗакупкаDtoService закупкаDtoService)
        {
            _viewProvider = viewProvider;
            _okeiService = okeiService;
            _tenderPlan20Service = tenderPlan20Service;
            _загрузкаПланГрафикаService = загрузкаПланГрафикаService;
            _способЗакупкиService = способЗакупкиService;
            _закупкаDtoService = закупкаDtoService;
        }

        /// <summary>
        /// With dialogs allowed, the user first confirms or changes the year (the chosen year is
        /// written back into the params); cancelling gives null. The latest published version of
        /// the plan-schedule for that year is taken.
        /// </summary>
        public decimal? ExtractИзПГ(ОпределениеСГОЗParams @params, bool showDialog)
        {
            if (string.IsNullOrWhiteSpace(@params.РеестровыйНомерВСПЗ))
                throw new ОпределениеСГОЗException("Для определения СГОЗ нужен код по СПЗ");

            if (showDialog)
            {
                using (var view = _viewProvider())
                {
                    view.Год.Value = @params.Год;
                    if (view.ShowView() != DialogResult.OK)
                        return null;
                    @params.Год = view.Год.Value;
                }
            }

            var планы = _tenderPlan20Service.GetEISTenderPlans(@params.Год, @params.РеестровыйНомерВСПЗ);
            var план = планы?
                .Where(x => x != null && x.Год == @params.Год)
                .OrderByDescending(x => x.ВерсияЕИС)
                .FirstOrDefault();
            if (план == null)
                throw new ОпределениеСГОЗException($"План-график на {@params.Год} год не найден в ЕИС");

            var сумма = план.ИтоговыеПоказатели.ИтогоДляОсуществленияЗакупок?.СуммаНаТекущийПлановыйГод;
            if (сумма == null)
                throw new ОпределениеСГОЗException($"В плане-графике на {@params.Год} год не указан объем финансового обеспечения");
            return сумма;
        }

        /// <summary>
        /// Sums what was actually paid in the year of the params (by payment document date) over
        /// the customer's purchases active in that year.
        /// </summary>
        public decimal? ExtractИзОплатКонтрактов(ОпределениеСГОЗParams @params)
        {
            var закупки = _закупкаDtoService.GetDtoAll(
                new ЗакупкаDtoFilter { ЗаказчикId = @params.ЗаказчикId, ГодАктивности = @params.Год },
                ЗакупкаDtoProperties.All,
                @params.Год);
            return закупки.Sum(x => x.Оплачено_в_году_по_дате_документа ?? 0m);
        }
    }
}
