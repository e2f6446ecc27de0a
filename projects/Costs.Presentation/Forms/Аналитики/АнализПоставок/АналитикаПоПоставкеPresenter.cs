/*
 * Loads supply analytics rows for one customer and year into the view. The customer id and year
 * come from delegates that are read on every fill, so they reflect whatever the caller holds at
 * that moment. Rows are fetched from the supply analytics service and added to the view one by
 * one, and then a usage statistics event is recorded.
 */
using System;
using System.Threading.Tasks;
using Costs.Presentation.Forms.Аналитики.Common;
using Costs.Presentation.Presenters;
using Mirivex.UICommon;
using Costs.Statistic;

namespace Costs.Presentation.Forms.Аналитики.АнализПоставок
{
    public class АналитикаПоПоставкеPresenter : АналитикаWithEditorPresenterBase
    {
        private readonly IАналитикаПоПоставкеView view;
        private readonly Func<int> getЗаказчикId;
        private readonly Func<int> getYear;
        private readonly Costs.Domain.Аналитики.Поставки.IАналитикаПоПоставкамService аналитикаПоПоставкамService;

        public АналитикаПоПоставкеPresenter(PresenterId id, IАналитикаПоПоставкеView view, Func<int> getЗаказчикId, Func<int> getYear, Action<int, bool> editor,
            Costs.Domain.Аналитики.Поставки.IАналитикаПоПоставкамService аналитикаПоПоставкамService) : base(id, view, editor)
        {
            this.view = view;
            this.getЗаказчикId = getЗаказчикId;
            this.getYear = getYear;

            // Resetting to defaults rebuilds the column set first and then refreshes, so the
            // reloaded rows land in the restored columns.
            this.view.ReturnToDefaultClicked += (s, a) =>
            {
                this.view.InitColumns();
                this.Refresh();
            };

            this.аналитикаПоПоставкамService = аналитикаПоПоставкамService;
        }

        protected override void FillView()
        {
            var заказчикId = getЗаказчикId();
            var year = getYear();

            // Runs the async fetch on the thread pool and blocks on Result until the rows arrive.
            var rows = Task.Run(async () => await аналитикаПоПоставкамService.GetRowsAsync(заказчикId, year)).Result;

            foreach (var item in rows)
                view.AddDto(item);

            Statistics.Event("Analytics", "Po specifikaciyam");
        }
    }
}
