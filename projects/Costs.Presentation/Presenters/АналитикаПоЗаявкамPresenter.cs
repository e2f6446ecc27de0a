/*
 * Fills a bid analytics tab. For each purchase the filter returns, it adds a row for every bid in
 * that purchase's conduct, then records a usage event. The base presenter clears the list and
 * calls FillView on show, on refresh clicks and on purchase changes.
 */
using System;
using Mirivex.UICommon;
using Costs.Presentation.Filters;
using Costs.Statistic;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Presenters
{

    /// <summary>
    /// Lists one row per bid across all filtered purchases.
    /// </summary>
    public class АналитикаПоЗаявкамPresenter : АналитикаWithEditorPresenterBase
    {
        /// <summary>
        /// The base keeps its view field private, so this subclass stores the same view under its
        /// own type to add rows.
        /// </summary>
        private readonly IАналитикаПоЗаявкамView view;
        private readonly IEntityFilter<Закупка> закупкаFilter;

        public АналитикаПоЗаявкамPresenter(
            PresenterId id,
            IАналитикаПоЗаявкамView view,
            IEntityFilter<Закупка> закупкаFilter,
            Action<int, bool> editor)
            : base(id, view, editor)
        {
            this.view = view;
            this.закупкаFilter = закупкаFilter;
        }

        protected override void FillView()
        {
            // The filter is queried on each fill rather than cached.
            foreach (var зaкупка in закупкаFilter.GetFiltered())
            {
                // A purchase with no bids adds no rows, so it does not appear in the list.
                foreach (var информацияОЗаявках in зaкупка.ПроведениеЗакупки.GetЗаявки())
                {
                    view.AddЗаявкаDTO(new ЗаявкаDTO(зaкупка, информацияОЗаявках));
                }
            }
            // Recorded after each fill, including refreshes caused by purchase changes.
            Statistics.Event("Analytics", "Po zayavkam");
        }
    }
}
