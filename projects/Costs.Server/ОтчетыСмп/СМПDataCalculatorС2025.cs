/*
 * A СМП data calculator variant whose ЗакупкиУСМПInternal starts from the base ЗакупкиУСМП set. It
 * removes the 44-ФЗ contract purchases with payments in the needed year that fall into one of
 * three groups.
 */
using System.Linq;
using System.Collections.Generic;
using JetBrains.Annotations;
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.Server.ОтчетыСмп
{
    // Калькулятор данных по СМП
    // Здесь вся бизнес-логика расчета показателей по отчету СМП

    // С 1 апреля 2025
    public class СМПDataCalculatorС2025 : СМПDataCalculator
    {
    #region Public

        #region Ctor
        public СМПDataCalculatorС2025([NotNull] Заказчик заказчик, int год, IList<Закупка> закупкиДляАнализа)
            : base(заказчик, год, закупкиДляАнализа)
        { }
        #endregion
        #endregion

    #region Protected
        protected override IEnumerable<Закупка> ЗакупкиУСМПInternal()
        {
            // Every purchase matching ЗакупкаСНакотическимиВеществами is excluded, with no volume
            // threshold, unlike the two groups below.
            var закупкиПоНаркотическимВеществамСОплатамиВНужныйГод =
                ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГод()
                    .Where(ЗакупкаСНакотическимиВеществами);

            // Both filtered groups share one minimum-volume field, so changing it moves both
            // thresholds.
            var закупкиПоЛПСОплатамиВНужныйГод =
                ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГодСФильтромПоМинимальномуОбъёмуЗакупок(
                    ЗакупкаСЛп,
                    _минимальныйОбъёмЗакупокДляЛпИМедИзд);

            var закупкиПоМедИзделиямСОплатамиВНужныйГод =
                ЗакупкиЗаказчикаПо44ФЗсКонтрактомСОплатамиВНужныйГодСФильтромПоМинимальномуОбъёмуЗакупок(
                    ЗакупкаСМедизделием,
                    _минимальныйОбъёмЗакупокДляЛпИМедИзд);

            var исключенияИзЗакупокУСМП =
                закупкиПоНаркотическимВеществамСОплатамиВНужныйГод
                    .Concat(закупкиПоЛПСОплатамиВНужныйГод)
                    .Concat(закупкиПоМедИзделиямСОплатамиВНужныйГод);

            // Except removes any purchase found in any group, using Закупка's equality, and drops
            // duplicates from the result. A purchase found in two groups is simply removed once.
            return ЗакупкиУСМП().Except(исключенияИзЗакупокУСМП);
        }
    #endregion
    }
}
