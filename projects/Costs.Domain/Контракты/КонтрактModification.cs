/*
 * Plain holder for one contract change, with public fields for document date, reason, description,
 * number, optional amount and a modification description, and no logic.
 */
using System;
using System.Security;
using Mirivex.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;
using Mirivex.Skp.Standard;

namespace Costs.Domain.Контракты
{
    public class КонтрактModification
    {
        public DateTime? ДатаДокумента;
        public ПричинаИзмененияУсловийКонтракта ПричинаИзмененияКонтракта;
        public String Описание;
        public String Номер;
        public decimal? Сумма;
        public String ModificationDescription;
    }
}
