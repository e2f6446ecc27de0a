/*
 * Holds a non-price tender evaluation criterion: its code, weight value, extra info and a
 * collection of indicators. CreateCopy builds a deep copy by cloning the weight and calling
 * CreateCopy on each indicator. UpdateShallowFrom refreshes only the extra info and the weight
 * contents and leaves the code and the indicators alone. Validate accepts any state.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки.КритерииОценки
{
    public class НестоимостнойКритерийОценкиКонкурс : VersionedEntityImpl, ICopyFactory<НестоимостнойКритерийОценкиКонкурс>, IValidable
    {
        public virtual НестоимостнойКритерийОценкиКонкурс CreateCopy()
        {
            var retval = new НестоимостнойКритерийОценкиКонкурс
            {
                ДопИнфо = ДопИнфо,
                КодКритерия = КодКритерия,
                ЗначимостьКритерия = (ЗначениеКритерия) ЗначимостьКритерия?.Clone()
            };

            // A null or empty source collection gives an empty list, never null, so callers can
            // iterate the copy's Показатели without a check.
            var showCases = new List<ПоказательНестоимостногоКритерияОценкиКонкурс>();
            if (Показатели?.Any() ?? false)
                showCases.AddRange(Показатели.Select(x => x.CreateCopy()));

            retval.Показатели = showCases;
            return retval;
        }

        public virtual void UpdateShallowFrom(НестоимостнойКритерийОценкиКонкурс src)
        {
            ДопИнфо = src.ДопИнфо;
            (ЗначимостьКритерия ?? (ЗначимостьКритерия = new ЗначениеКритерия())).CopyFrom(src.ЗначимостьКритерия);
        }

        public virtual ICollection<ПоказательНестоимостногоКритерияОценкиКонкурс> Показатели { get; set; } = new System.Collections.ObjectModel.Collection<ПоказательНестоимостногоКритерияОценкиКонкурс>();

        public virtual КачественныеКритерииОценкиЗаявокУчастников КодКритерия { get; set; }
        public virtual ЗначениеКритерия ЗначимостьКритерия { get; set; }
        public virtual string ДопИнфо { get; set; }

        #region IValidable Members

        public virtual Mirivex.Clr.Standard.ValidationResult Validate()
        {
            return Mirivex.Clr.Standard.ValidationResult.Ok;
        }

        #endregion
    }
}
