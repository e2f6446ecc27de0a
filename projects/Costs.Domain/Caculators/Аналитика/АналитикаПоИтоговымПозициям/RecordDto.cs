/*
 * Flattens a totals-analytics record into a serializable DTO and gives such DTOs a sort order. The
 * constructor copies the record's header fields, evaluates the contract total once, and projects
 * each (purchase, amount) pair the record enumerates into a breakdown row with contract details.
 * CompareTo sorts by year, then budget classification code, then customer Id, then position type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Mirivex.Clr;

namespace Costs.Domain.Caculators.Аналитика.АналитикаПоИтоговымПозициям
{
    public class RecordDto :IComparable<RecordDto>
    {
        public ТипИтоговойПозиции ТипИтоговойПозиции { get; set; }

        public КБКStub КБК { get; set; }

        public int Год { get; set; }

        public EntityDto<Заказчик> Заказчик { get; set; }

        public decimal ЗапланированоВПланГрафике { get; set; }

        public decimal СуммаПоКонтрактам { get; set; }

        /// <summary>
        /// Remaining budget is planned minus contracted, e.g. 1000 − 750 = 250; it goes negative
        /// when contracts exceed the plan.
        /// </summary>
        public decimal ОстатокПоКБК() => ЗапланированоВПланГрафике - СуммаПоКонтрактам;

        public IList<РасшифровкаDto> Расшифровка { get; set; }

        public RecordDto() { }

        /// <summary>
        /// Every property is filled from the record, so later changes to the record do not reach
        /// this DTO's scalar values.
        /// </summary>
        public RecordDto(Record record)
        {
            ТипИтоговойПозиции = record.ТипИтоговойПозиции;
            КБК = record.КБК;
            Год = record.Год;
            Заказчик = new EntityDto<Заказчик>(record.Заказчик);
            ЗапланированоВПланГрафике = record.ЗапланированоВПланГрафике;
            СуммаПоКонтрактам = record.СуммаПоКонтрактам();
            // Each enumerated item is a tuple: Item1 is the purchase, whose contract supplies the
            // date, number, sum, notes and paid amount; Item2 becomes the row's Сумма.
            Расшифровка = record.Select(x => new РасшифровкаDto
            {
                Сумма = x.Item2,
                Закупка = new EntityDto<Закупка>(x.Item1),
                ДатаЗаключения = x.Item1.Контракт.ДатаЗаключения,
                НомерДоговора = x.Item1.Контракт.НомерДоговора,
                СуммаДоговора = x.Item1.Контракт.GetСуммаКонтракта(),
                ОписаниеКонтракта = x.Item1.Контракт.Примечания,
                ФактическиОплачено = x.Item1.Контракт.GetОплаченнаяСумма()
            }).ToList();
        }

        /// <summary>
        /// For example, year 2020 sorts before 2021 whatever the code or customer; only equal years
        /// fall through to the next key.
        /// </summary>
        public int CompareTo(RecordDto other)
        {
            var compareїеarResult = Comparer<int>.Default.Compare(this.Год, other.Год);
            if (compareїеarResult != 0)
                return compareїеarResult;

            // A null code on this side equals another null and sorts before a non-null one;
            // otherwise the code's own CompareTo decides.
            var compareКБКResult = this.КБК == null ? other.КБК == null ? 0 : -1 : this.КБК.CompareTo(other.КБК);
            if (compareКБКResult != 0)
                return compareКБКResult;

            // When no customer Id is available, -1 is used, so such records sort ahead of
            // customers with non-negative Ids.
            var compareЗаказчикResult = Comparer<int>.Default.Compare(this.Заказчик.WithStruct(x=>x.Id)??-1, other.Заказчик.WithStruct(x=>x.Id)??-1);
            if (compareЗаказчикResult != 0)
                return compareЗаказчикResult;
            return Comparer<int>.Default.Compare((int)this.ТипИтоговойПозиции, (int)other.ТипИтоговойПозиции);
        }

        public class РасшифровкаDto
        {
            public decimal Сумма { get; set; }

            public decimal СуммаДоговора { get; set; }

            public decimal ФактическиОплачено { get; set; }

            public DateTime ДатаЗаключения { get; set; }

            public string НомерДоговора { get; set; }

            public EntityDto<Закупка> Закупка { get; set; }

            public string ОписаниеКонтракта { get; set; }
        }
    }

}
