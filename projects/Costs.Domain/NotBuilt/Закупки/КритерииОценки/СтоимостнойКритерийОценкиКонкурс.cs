/*
 * Cost evaluation criterion of a конкурс. It has a criterion code, expense indicators, a
 * significance value and additional text. Validate always succeeds. UpdateShallowFrom copies only
 * ДопИнфо and the significance contents, creating the target significance if it is missing. It
 * leaves the code and indicators untouched. CreateCopy builds an independent instance: it copies
 * each indicator through its own CreateCopy and clones the significance.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки.КритерииОценки
{
    public class СтоимостнойКритерийОценкиКонкурс : VersionedEntityImpl, ICopyFactory<СтоимостнойКритерийОценкиКонкурс>, IValidable
    {
        public virtual ValidationResult Validate()
        {
            return ValidationResult.Ok;
        }

        public virtual ЦеновыеКритерииОценкиЗаявокУчастников КодКритерия { get; set; }

        public virtual ICollection<ПоказательКритерияОценкиРасходов> ПоказателиРасходов { get; set; } = new Collection<ПоказательКритерияОценкиРасходов>();

        public virtual ЗначениеКритерия ЗначимостьКритерия { get; set; }

        public virtual string ДопИнфо { get; set; }

        public virtual void UpdateShallowFrom(СтоимостнойКритерийОценкиКонкурс src)
        {
            ДопИнфо = src.ДопИнфо;
            (ЗначимостьКритерия ?? (ЗначимостьКритерия = new ЗначениеКритерия())).CopyFrom(src.ЗначимостьКритерия);
        }

        public virtual СтоимостнойКритерийОценкиКонкурс CreateCopy()
        {
            return new СтоимостнойКритерийОценкиКонкурс
            {
                ДопИнфо = ДопИнфо,
                КодКритерия = КодКритерия,
                ПоказателиРасходов = ПоказателиРасходов?.Any() == true ? new List<ПоказательКритерияОценкиРасходов>(ПоказателиРасходов.Select(x => x.CreateCopy())) : new List<ПоказательКритерияОценкиРасходов>(),
                ЗначимостьКритерия = (ЗначениеКритерия)ЗначимостьКритерия?.Clone()
            };
        }
    }
}
