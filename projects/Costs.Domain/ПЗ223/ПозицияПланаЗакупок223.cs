using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using ЕдиницаИзмерения = Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения;
using Регион = Costs.Domain.ReadonlyСправочники.Регион;

namespace Costs.Domain.ПЗ223
{
    /// <summary>
    /// Position of a 223-FZ purchase plan, holding its specifications and yearly payment plans.
    /// </summary>
    [System.ComponentModel.Description("Позиция плана закупок")]
    public class ПозицияПланаЗакупок223 : Mirivex.Domain.VersionedEntityImpl, Mirivex.Domain.IValidable, Mirivex.Domain.Standard_1_2.ICopyFactory<ПозицияПланаЗакупок223>
    {
        /// <summary>
        /// Порядковый номер позиции
        /// </summary>
        public virtual int ПорядковыйНомер { get; set; }

        /// <summary>
        /// Предмет договора по позиции
        /// </summary>
        public virtual string ПредметДоговора { get; set; }

        /// <summary>
        /// Спецификация
        /// </summary>
        public virtual ISet<СпецификацияПозицииПланаЗакупок223> Спецификации { get; set; }

        /// <summary>
        /// Начальная(максимальная) цена контракта/лота  (тыс. руб.)
        /// </summary>
        public virtual decimal? НМЦК { get; set; }

        /// <summary>
        /// Период размещения извещения
        /// </summary>
        public virtual DateTime? ПериодРазмещенияИзвещения { get; set; }

        /// <summary>
        /// Срок исполнения контракта
        /// </summary>
        public virtual DateTime? СрокИсполненияДоговора { get; set; }

        /// <summary>
        /// Способ размещения
        /// </summary>
        public virtual string СпособРазмещения { get; set; }

        /// <summary>
        /// Причина внесения изменения в запись
        /// </summary>
        public virtual string ПричинаИзменения { get; set; }

        /// <summary>
        /// Код способа размещения
        /// </summary>
        public virtual long КодСпособаРазмещения { get; set; }

        /// <summary>
        /// Закупка в электронной форме
        /// </summary>
        public virtual bool ЗакупкаВЭлектроннойФорме { get; set; }

        /// <summary>
        /// Долгосрочная позиция
        /// </summary>
        public virtual bool ДолгосрочнаяПозиция { get; set; }

        /// <summary>
        /// Закупка у СМП
        /// </summary>
        public virtual bool ЗакупкаСМП { get; set; }

        /// <summary>
        /// Минимальные требования к участнику закупки
        /// </summary>
        public virtual string МинимальныеТребования { get; set; }

        /// <summary>
        /// Планы оплат
        /// </summary>
        public virtual ISet<ПланОплатыПЗ223> ПланыОплат { get; set; }

        /// <summary>
        /// Запланированный год выплат, включая все более поздние периоды (тыс. руб.)
        /// </summary>
        public virtual decimal? GetЗапланированоВыплатитьВГоду(int year) => ПланыОплат.Where(x => x.Год == year).Sum(x => x.Сумма);

        /// <summary>
        /// Запланированный год выплат, включая все более поздние периоды (тыс. руб.)
        /// </summary>
        public virtual decimal? GetЗапланированоВыплатитьПослеГода(int year) => ПланыОплат.Where(x => x.Год > year).Sum(x => x.Сумма);

        /// <summary>
        /// Статус
        /// </summary>
        public virtual СтатусЗакупки СтатусЗакупки { get; set; }

        /// <summary>
        /// Для расчетов не учитывается
        /// </summary>
        public virtual bool НеУчитывается { get; set; }

        /// <summary>
        /// Позиция плана закупок
        /// </summary>
        public ПозицияПланаЗакупок223()
        {
        }

        /// <summary>
        /// Копирование объекта
        /// </summary>
        /// <returns></returns>
        public virtual ПозицияПланаЗакупок223 CreateCopy()
        {
            // Copy without identifier. Specifications and payment plans follow whatever
            // CloneWithoutId does.
            return (ПозицияПланаЗакупок223)this.CloneWithoutId();
        }

        /// <summary>
        /// No checks: the result is always empty.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            ValidationResult result = new ValidationResult();
            return result;
        }

        /// <summary>
        /// Рассчитанная группа ОКПД данных позиций плана закупок
        /// </summary>
        /// <returns></returns>
        public virtual string GetГруппаОКПД2()
        {
            // With null Спецификации the sequence is null and the default group is returned.
            var oKPD2s = this.Спецификации?.Select(x => x.ОКПД2);
            // A group is derived only when there is exactly one specification. Zero or several
            // specifications give the default.
            if (oKPD2s != null && oKPD2s.Count() == 1)
            {
                // The group must pass the subgroup check, otherwise the default applies.
                string подгруппаОКПД = ОКПД.GetГруппа(oKPD2s.First());
                if (ОКПД.IsValidПодгруппаОКПД(подгруппаОКПД))
                    return подгруппаОКПД;
            }
            // Default group used whenever no single valid group can be derived.
            return "00.00";
        }

        /// <summary>
        /// Shows the contract subject. It returns null when ПредметДоговора is unset.
        /// </summary>
        public override string ToString()
        {
            return this.ПредметДоговора;
        }
    }
}
