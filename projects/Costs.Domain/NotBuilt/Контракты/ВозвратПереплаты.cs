/*
 * Holds an overpayment refund as an amount and a date; CreateCopy clones the entity without its
 * identifier through the base class, then copies both values onto the clone.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты
{
    public class ВозвратПереплаты : VersionedEntityImpl, ICopyFactory<ВозвратПереплаты>
    {
        public virtual decimal Сумма { get; set; }

        public virtual DateTime Дата { get; set; }

        public virtual ВозвратПереплаты CreateCopy()
        {
            ВозвратПереплаты copyValue = (ВозвратПереплаты) CloneWithoutId();

            copyValue.Сумма = Сумма;
            copyValue.Дата = Дата;

            return copyValue;
        }
    }
}
