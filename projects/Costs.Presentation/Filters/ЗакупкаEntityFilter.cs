/*
 * Supplies purchase lists for the year and customer chosen in the IГодЗаказчикFilter view.
 * GetFiltered turns the view's current selection into a ЗакупкаGetAllFilter and passes it to the
 * purchase service. The two static helpers read the same two selections into the two filter types,
 * for callers needing either one.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Costs.Presentation.Presenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Filters
{
    public class ЗакупкаEntityFilter : IEntityFilter<Закупка>
    {
        private readonly IЗакупкаService закупкаService;
        private readonly IГодЗаказчикFilter view;

        public ЗакупкаEntityFilter(
            IЗакупкаService закупкаService,
            IГодЗаказчикFilter view)
        {
            this.закупкаService = закупкаService;
            this.view = view;
        }

        public IList<Закупка> GetFiltered()
        {
            // The filter is rebuilt on every call, so results follow the view's selection at that
            // moment.
            var filter = CreateFilterFromView(view);
            var calculations = закупкаService.GetAll(filter);
            return calculations;
        }

        public static ЗакупкаGetAllFilter CreateFilterFromView(IГодЗаказчикFilter view)
        {
            // ЗаказчикId is null when no customer is selected, which leaves that criterion empty.
            var filter = new ЗакупкаGetAllFilter
            {
                ЗаказчикId = view.Заказчик.Value?.Id,
                ГодАктивности = view.Год.ValueOrNull2()
            };
            return filter;
        }

        public static ЗакупкаDtoFilter CreateЗакупкаDtoFilterFromView(IГодЗаказчикFilter view)
        {
            var filter = new ЗакупкаDtoFilter
            {
                ГодАктивности = view.Год.ValueOrNull2(),
                ЗаказчикId = view.Заказчик.Value?.Id,
            };
            return filter;
        }
    }
}
