/*
 * Flat transfer objects for a contract, its payment documents and its specifications. Each class
 * has an empty constructor for filling by property setters and a constructor that copies values
 * from a domain object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Caculators.Аналитика;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Tools.Core.ИмпортОплат
{
    public class КонтрактDto
    {
        public int Id { get; set; }

        public int ЗакупкаId { get; set; }
        
        public DateTime ДатаЗаключения { get; set; }

        public ICollection<string> ИннПоставщиков { get; set; }

        public string НомерДоговора { get; set; }

        public string РеестровыйНомер { get; set; }

        public List<СпецификацияDto> Спецификации { get; set; }

        public List<ОплатаDto> Оплаты { get; set; }

        public КонтрактDto()
        {
        }

        /// <summary>
        /// Copies the contract's scalar fields and materialises the supplier INNs into an array.
        /// The payment documents reached through ИнформацияОбИсполнении are mapped one-for-one to
        /// ОплатаDto, and the specifications to СпецификацияDto. ЗакупкаId comes from the caller,
        /// not from the contract.
        /// </summary>
        public КонтрактDto(Контракт контракт, int закупкаId)
        {
            Id = контракт.Id;
            ЗакупкаId = закупкаId;
            ДатаЗаключения = контракт.ДатаЗаключения;
            НомерДоговора = контракт.НомерДоговора;
            ИннПоставщиков = контракт.Поставщики.Select(x => x.ИНН).ToArray();
            Оплаты = контракт.ИнформацияОбИсполнении.With(x => x.SelectWithMany(xx => xx.ДокументыОбОплате)).Select(x => new ОплатаDto(x)).ToList();
            РеестровыйНомер = контракт.РеестровыйНомер;
            Спецификации = контракт.Спецификации.WithEnumerable().Select(x => new СпецификацияDto(x)).ToList();
        }

        /// <summary>
        /// Produces text such as "42. Дата заключения: … . Номер договора: …". The :d format prints
        /// the date as a short date in the current culture.
        /// </summary>
        public override string ToString()
        {
            return $"{ЗакупкаId}. Дата заключения: {ДатаЗаключения:d}. Номер договора: {НомерДоговора}";
        }
    }
    
    public class ОплатаDto
    {
        public string Номер { get; set; }
        
        public DateTime? Дата { get; set; }
        
        public КБКStub КБК { get; set; }
        
        [Description("Источник финансирования")]
        public ИсточникФинансирования ИсточникФинансирования { get; set; }

        public Статья Статья { get; set; }

        public Подразделение Подразделение { get; set; }
        
        public decimal? Сумма { get; set; }

        public ОплатаDto()
        {
        }

        /// <summary>
        /// Сумма is filled from ФактическиОплачено, the actually paid amount, not from a planned
        /// one.
        /// </summary>
        public ОплатаDto(ДокументОбОплате документОбОплате)
        {
            Номер = документОбОплате.НомерДокумента;
            Дата = документОбОплате.Дата;
            Сумма = документОбОплате.ФактическиОплачено;
            КБК = документОбОплате.КБК;
            ИсточникФинансирования = документОбОплате.ИсточникФинансирования;
            Статья = документОбОплате.Статья;
            Подразделение = документОбОплате.Подразделение;
        }

        /// <summary>
        /// Copies the same seven fields as the entity-based constructor, so any field added to
        /// ОплатаDto has to be mapped in both.
        /// </summary>
        public ОплатаDto(ДокументОбОплатеDtoBase документОбОплате)
        {
            Номер = документОбОплате.НомерДокумента;
            Дата = документОбОплате.Дата;
            Сумма = документОбОплате.ФактическиОплачено;
            КБК = документОбОплате.КБК;
            ИсточникФинансирования = документОбОплате.ИсточникФинансирования;
            Статья = документОбОплате.Статья;
            Подразделение = документОбОплате.Подразделение;
        }
    }

    public class СпецификацияDto
    {
        public string Описание { get; set; }
        public СпецификацияDto()
        {
        }

        public СпецификацияDto(СпецификацияКонтракта спецификацияКонтракта)
        {
            Описание = спецификацияКонтракта.Описание;
        }
    }
}
