using System;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Clr;

namespace Costs.Domain.Utilities
{
    public static class ИмпортИсполненияHelper
    {
        public static ЭтапИсполненияВКонтракте GetБлижайшийЭтап(this Закупка закупка, DateTime? датаОплаты)
        {
            // A missing procurement or contract throws; a missing payment date returns null.
            if (закупка?.Контракт == null)
                throw new ArgumentException("закупка.Контракт is null");

            if (!датаОплаты.HasValue)
                return null;

            // посколько в формате исполнения МСП нет информации об идентификаторах очередного и предыдущего этапов исполнения контракта
            // определим их по выборке этапов и дат доставки

            if (закупка.Контракт.With(x => x.ЭтапыИсполнения).WithEnumerable().Any())
            {
                // Picks the stage with the earliest end date not before the payment date; stages
                // without an end date sort as open-ended and come last.
                return закупка.Контракт.ЭтапыИсполнения.Where(x => x != null).OrderByDescending(x => x.EndDate ?? DateTime.MaxValue).LastOrDefault(x => датаОплаты.Value.Date <= (x.EndDate ?? DateTime.MaxValue));
            }

            return null;
        }
    }
}
