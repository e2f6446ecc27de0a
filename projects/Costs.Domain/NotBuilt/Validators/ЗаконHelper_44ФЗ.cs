/*
 * Decides whether anti-dumping measures apply to a winning bid under Закон.Ф44. This applies only
 * to auctions and Запрос_предложений. A winning bid qualifies when its sum is at most 75% of the
 * reference price. The first method works on a whole Закупка. It first checks law, placement type,
 * whether quantity can be determined and whether the procurement was conducted. Then it filters
 * the bids. The second method checks one bid against a given starting price.
 */
using System.Linq;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Validators
{
    public class ЗаконHelper_44ФЗ
    {
        /// <summary>
        /// Equal to 0.75. The decimal literal keeps the division exact, so it is not integer
        /// division, which would give zero.
        /// </summary>
        private static readonly decimal Процент = 75 / 100M;

        /// <summary>
        /// A null СпособЗакупки gives false at the first check. Example: НМЦК 1,000,000 gives a
        /// threshold of 750,000. A winning bid of 740,000 returns true, and one of 760,000 returns
        /// false.
        /// </summary>
        public bool IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры(Закупка закупка)
        {
            if (закупка.СпособЗакупки?.Закон != Закон.Ф44)
                return false;

            if (закупка.СпособЗакупки.ТипРазмещения != ТипРазмещения.Аукцион && закупка.СпособЗакупки.ТипРазмещения != ТипРазмещения.Запрос_предложений)
                return false;

            if (закупка.ExplicitSpecifiedПланированиеЗакупки != null && закупка.ExplicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество)
                return false;

            if (!закупка.ПроведениеЗакупки.Проведена)
                return false;

            return закупка.ПроведениеЗакупки.GetЗаявки()
                       .СоСтатусом(СтатусЗаявки.ПризнанаПобедившей)
                       .ССуммойЗаявкиНеБольшеЧем(Процент * закупка.ПланированиеЗакупки.CalculateНМЦК())
                       .Any();
        }

        public bool IsЗаявкаПобедителяККоторомуНадоПрименитьАнтидемпинговыеМеры(СпособЗакупки способЗакупки, decimal начальнаяЦена, ИнформацияОЗаявках заявка)
        {
            if (способЗакупки.Закон != Закон.Ф44)
                return false;

            if (способЗакупки.ТипРазмещения != ТипРазмещения.Аукцион && способЗакупки.ТипРазмещения != ТипРазмещения.Запрос_предложений)
                return false;

            // A bid with no Сумма never qualifies.
            return заявка.Статус == СтатусЗаявки.ПризнанаПобедившей &&
                   заявка.Сумма != null && заявка.Сумма <= Процент * начальнаяЦена;
        }
    }
}
