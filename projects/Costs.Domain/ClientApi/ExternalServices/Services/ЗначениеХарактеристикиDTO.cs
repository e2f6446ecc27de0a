/*
 * Carries one characteristic value of a КТРУ entry as it comes from an external service: a text
 * description, a unit, optional lower and upper bounds with their boundary kinds, or an exact
 * value. ToЭлементСправочника copies all eight properties one to one into a new
 * ЗначениеХарактеристикиКТРУЭлементСправочника and applies no defaults, so any null here stays
 * null there.
 */
using System;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class ЗначениеХарактеристикиDTO
    {
        public string ТекстовоеОписание { get; set; }

        public string ТекстовоеОписаниеКакВЕис { get; set; }

        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        public МинимальнаяГраница? МинимальнаяГраница { get; set; }

        public Decimal? МинимальноеЗначение { get; set; }

        public МаксимальнаяГраница? МаксимальнаяГраница { get; set; }

        public Decimal? МаксимальноеЗначение { get; set; }

        public Decimal? КонкретноеЗначение { get; set; }

        public ЗначениеХарактеристикиКТРУЭлементСправочника ToЭлементСправочника() => new ЗначениеХарактеристикиКТРУЭлементСправочника
        {
            ЕдиницаИзмерения = this.ЕдиницаИзмерения,
            КонкретноеЗначение = this.КонкретноеЗначение,
            ТекстовоеОписание = this.ТекстовоеОписание,
            ТекстовоеОписаниеКакВЕис = this.ТекстовоеОписаниеКакВЕис,
            МаксимальноеЗначение = this.МаксимальноеЗначение,
            МинимальноеЗначение = this.МинимальноеЗначение,
            МинимальнаяГраница = this.МинимальнаяГраница,
            МаксимальнаяГраница = this.МаксимальнаяГраница
        };
    }
}
