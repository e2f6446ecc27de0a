#region using

using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;

#endregion

namespace Costs.Domain.Контракты.Исполнение {
    /// <summary>
    /// Возврат сумм переплат и неустоек 
    /// </summary>
    public class ВозвратПереплаты : VersionedEntityImpl, ICopyFactory<ВозвратПереплаты> {
        /// <summary>
        /// Cумма возврата переплат и неустоек
        /// </summary>
        public virtual decimal Сумма { get; set; }

        /// <summary>
        /// Дата зачета в ЕИС 
        /// </summary>
        public virtual DateTime Дата { get; set; }

        public virtual ВозвратПереплаты CreateCopy() {
            // The clone gets no identifier, so it is stored as a new entity; amount and date are
            // set again explicitly.
            var result = (ВозвратПереплаты)this.CloneWithoutId();
            result.Сумма = Сумма;
            result.Дата = Дата;
            return result;
        }
    }
}
