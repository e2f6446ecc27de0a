/*
 * Decides whether anti-dumping measures apply to a winner. They apply under ФЗ_44, for an auction
 * or tender, when a bid with status ПризнанаПобедившей has a sum of at most 75% of the initial
 * price. One method evaluates a whole Закупка, and the other tests a single bid against an initial
 * price the caller supplies.
 */
namespace Costs.Domain.Validators
{
    using Costs.Domain;
    using Costs.Domain.Закупки;
    using Mirivex.Domain.Standard_1_2;
    using System.Linq;

    public class ЗаконHelper_44ФЗ
    {
        /// <summary>
        /// The share of the initial price used as the threshold. For example, with НМЦК 2,000,000
        /// any winning bid of 1,500,000 or less qualifies.
        /// </summary>
        private const decimal Процент = 0.75M;

        public bool IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры(Закупка закупка)
        {
            // A null СпособЗакупки makes the law comparison unequal, so the method returns false
            // before dereferencing it again.
            if ((закупка.СпособЗакупки?.Закон != Закон.ФЗ_44) || ((закупка.СпособЗакупки.ТипРазмещения != ТипРазмещения.Аукцион) && (закупка.СпособЗакупки.ТипРазмещения != ТипРазмещения.Конкурс)))
            {
                return false;
            }
            ПланированиеЗакупки explicitSpecifiedПланированиеЗакупки = закупка.ExplicitSpecifiedПланированиеЗакупки;
            // Purchases whose quantity cannot be determined are excluded. A missing explicit
            // planning record does not exclude the purchase.
            if ((explicitSpecifiedПланированиеЗакупки != null) && explicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество)
            {
                return false;
            }
            if (!закупка.ПроведениеЗакупки.Проведена)
            {
                return false;
            }
            // Here НМЦК is taken from ПланированиеЗакупки, not from the explicit planning record
            // checked above.
            return закупка.ПроведениеЗакупки.GetЗаявки().СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).ССуммойЗаявкиНеБольшеЧем(Процент * закупка.ПланированиеЗакупки.CalculateНМЦК()).Any<ИнформацияОЗаявках>();
        }

        public bool IsЗаявкаПобедителяККоторомуНадоПрименитьАнтидемпинговыеМеры(СпособЗакупки способЗакупки, decimal начальнаяЦена, ИнформацияОЗаявках заявка)
        {
            if (способЗакупки.Закон != Закон.ФЗ_44)
            {
                return false;
            }
            return ((способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион) || (способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс)) && ((заявка.Статус == СтатусЗаявки.ПризнанаПобедившей) && (заявка.Сумма <= (Процент * начальнаяЦена)));
        }
    }
}
