/*
 * Declares the contracts for a plan-schedule, its ordinary positions and its special positions,
 * all of which are entities. A plan-schedule holds a year, a customer and one list of each
 * position kind. Each position kind carries its own set of payment plans and resolves the
 * department for a single payment plan of that set. Ordinary positions also expose the purchase
 * method, the cancellation flag, the flag for exclusion from totals and the НМЦК calculation.
 */
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.ПГ;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System.Collections.Generic;

namespace Costs.Domain
{
    public interface IПланГрафик : IEntity
    {
        int Год { get; set; }

        Заказчик Заказчик { get; set; }

        List<IПозицияПланГрафика> ПозицииList { get; }

        List<IОсобаяПозицияПланГрафика> ОсобыеПозицииList { get; }
    }

    public interface IПозицияПланГрафика : IEntity
    {
        ISet<ПланОплатыПГ> ПланыОплаты { get; set; }

        /// <summary>
        /// Реестровый номер в ЕИС из выгрузки
        /// </summary> 
        string РеестровыйНомер { get; set; }

        bool ИгнорируетсяВИтоговыхПоказателях { get; }
        /// <summary>
        /// The payment plan passed in is expected to be one from this position's ПланыОплаты.
        /// </summary>
        Подразделение GetПодразделениеДляПланаОплаты(ПланОплатыПГ планОплаты);

        decimal CalculateНМЦК();

        СпособЗакупки СпособЗакупки { get; }

        /// <summary>
        /// Закупка отменена
        /// </summary>
        bool ЗакупкаОтменена { get; }
    }

    public interface IОсобаяПозицияПланГрафика : IEntity
    {
        /// <summary>
        /// Суммы оплат по контрактам
        /// </summary>
        ISet<ПланОплатыОсобойППГ> ПланыОплаты { get; set; }

        /// <summary>
        /// Nullable, so a special position may have no single-supplier basis.
        /// </summary>
        ОснованиеЗаключенияКонтрактаЕП? GetОснованиеЗаключенияКонтрактаЕП();

        Подразделение GetПодразделениеДляПланаОплатыОсобой(ПланОплатыОсобойППГ планОплаты);
    }
}
