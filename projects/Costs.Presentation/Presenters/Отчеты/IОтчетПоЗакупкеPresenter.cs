/*
 * Declares a purchase report presenter. It runs for one purchase or several, validates a purchase
 * for the report, filters the purchases it shows, and exposes a window title.
 */
using Costs.Domain.Закупки;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using System;

namespace Costs.Presentation.Presenters.Отчеты
{
    public interface IОтчетПоЗакупкеPresenter
    {
        void Run([NotNull] Func<Закупка> getЗакупкаFunc);

        void Run([NotNull] Func<Закупка[]> getЗакупкиFunc);

        ValidationResult ВалидироватьЗакупкуДляОтчета([NotNull] Закупка закупка);

        bool ПоказыватьДляОтчета(ЗакупкаDto Закупка);

        string ЗаголовокОкна { get; }
    }
}
