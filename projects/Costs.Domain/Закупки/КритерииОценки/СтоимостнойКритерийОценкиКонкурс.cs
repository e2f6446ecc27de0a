/*
 * Holds the price tender evaluation criterion: its code, weight value, extra info and a collection
 * of ПоказательКритерияОценкиРасходов. CreateCopy makes a deep copy, calling CreateCopy on each
 * cost indicator and cloning the weight. UpdateShallowFrom refreshes only the extra info and the
 * weight contents, so the code and the indicators stay as they are. Validate accepts any state.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки.КритерииОценки
{
    public class СтоимостнойКритерийОценкиКонкурс : VersionedEntityImpl, ICopyFactory<СтоимостнойКритерийОценкиКонкурс>, IValidable
    {
        #region Properties
        public virtual ICollection<ПоказательКритерияОценкиРасходов> ПоказателиРасходов { get; set; } = new System.Collections.ObjectModel.Collection<ПоказательКритерияОценкиРасходов>();
        public virtual ЦеновыеКритерииОценкиЗаявокУчастников КодКритерия { get; set; }
        public virtual ЗначениеКритерия ЗначимостьКритерия { get; set; }
        public virtual string ДопИнфо { get; set; }
        #endregion

        #region ICopyFactory<СтоимостнойКритерийОценкиКонкурс> Members

        public virtual void UpdateShallowFrom(СтоимостнойКритерийОценкиКонкурс src)
        {
            ДопИнфо = src.ДопИнфо;
            (ЗначимостьКритерия ?? (ЗначимостьКритерия = new ЗначениеКритерия())).CopyFrom(src.ЗначимостьКритерия);
        }

        public virtual СтоимостнойКритерийОценкиКонкурс CreateCopy()
        {
            var retval = new СтоимостнойКритерийОценкиКонкурс
            {
                ДопИнфо = ДопИнфо,
                КодКритерия = КодКритерия
            };

            // A null or empty source collection still gives an empty list on the copy.
            var showCases = new List<ПоказательКритерияОценкиРасходов>();
            if (ПоказателиРасходов?.Any() ?? false)
                showCases.AddRange(ПоказателиРасходов.Select(x => x.CreateCopy()));

            retval.ПоказателиРасходов = showCases;
            // The ?. keeps a null weight null instead of throwing.
            retval.ЗначимостьКритерия = (ЗначениеКритерия) ЗначимостьКритерия?.Clone();
            return retval;
        }

        #endregion

        #region IValidable Members

        public virtual Mirivex.Clr.Standard.ValidationResult Validate()
        {
            return Mirivex.Clr.Standard.ValidationResult.Ok;
        }

        #endregion
    }
}
