/*
 * Maps a Контракт into transfer objects. КонтрактDto keeps the identifiers, conclusion date,
 * number, ИннПоставщиков, specifications and recorded ДокументыОбОплате. Each payment becomes an
 * ОплатаDto, built either from a stored ДокументОбОплате or from a ДокументОбОплатеDtoBase, so
 * both sources end up in one shape. СпецификацияDto keeps only Описание.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Caculators.Аналитика;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Tools.Core.ИмпортОплат
{
    public class КонтрактDto
    {
        public DateTime ДатаЗаключения { get; set; }
        public ICollection<string> ИннПоставщиков { get; set; }
        public string НомерДоговора { get; set; }
        public int Id { get; set; }
        public int ЗакупкаId { get; set; }
        public string РеестровыйНомерКонтракта { get; set; }
        public List<СпецификацияDto> Спецификации { get; set; }
        public List<ОплатаDto> Оплаты { get; set; }

        public КонтрактDto() { }

        /// <summary>
        /// закупкаId comes from the caller, not from the contract, and ToString prints it first.
        /// </summary>
        public КонтрактDto(Контракт контракт, int закупкаId)
        {
            Id = контракт.Id;
            ЗакупкаId = закупкаId;
            ДатаЗаключения = контракт.ДатаЗаключения;
            НомерДоговора = контракт.НомерДоговора;
            // ToArray copies the INNs at construction time, so later changes to Поставщики do not
            // show up here.
            ИннПоставщиков = контракт.Поставщики.Select(x => x.ИНН).ToArray();
            // Gathers ДокументыОбОплате through the Mirivex helpers With and SelectWithMany and
            // maps each result to an ОплатаДто.
            Оплаты = контракт.ИнформацияОбИсполнении.With(x => x.SelectWithMany(xx => xx.ДокументыОбОплате))
                             .Select(x => new ОплатаDto(x))
                             .ToList();
            РеестровыйНомерКонтракта = контракт.РеестровыйНомерКонтракта;
            Спецификации = контракт.Спецификации.WithEnumerable().Select(x => new СпецификацияDto(x)).ToList();
        }

        #region Override members

        public override string ToString()
        {
            return $"{ЗакупкаId}. Дата заключения: {ДатаЗаключения:d}. Номер договора: {НомерДоговора}";
        }

        #endregion
    }

    public class ОплатаDto
    {
        #region Constructors

        public ОплатаDto() { }

        public ОплатаDto(ДокументОбОплате документОбОплате)
        {
            Номер = документОбОплате.НомерДокумента;
            Дата = документОбОплате.Дата;
            Сумма = документОбОплате.ФактическиОплачено;

            // Each classifier keeps only the first value the document returns. With two КБК codes
            // the second is dropped, and with none the property stays null.
            string[] КБКs = документОбОплате.GetКБКs();
            if (КБКs.Any()) КБК = new КБКStub(КБКs.First());

            string[] Статьяs = документОбОплате.GetСтатьяs();
            if (Статьяs.Any()) Статья = new Статья(Статьяs.First());

            var подразделения = документОбОплате.GetПодразделениеs();
            if (подразделения.Any())
                Подразделение = подразделения.First();

            var источникиФинансирования = документОбОплате.GetИсточникФинансированияs();
            if (источникиФинансирования.Any())
                ИсточникФинансирования = источникиФинансирования.First();
        }

        public ОплатаDto(ДокументОбОплатеDtoBase документОбОплате)
        {
            Номер = документОбОплате.НомерДокумента;
            Дата = документОбОплате.Дата;
            Сумма = документОбОплате.ФактическиОплачено;
            // Unlike the entity constructor, this one copies the classifier objects as they are
            // and converts КБК to КБКStub with an explicit cast.
            КБК = (КБКStub)документОбОплате.КБК;
            ИсточникФинансирования = документОбОплате.ИсточникФинансирования;
            Статья = документОбОплате.Статья;
            Подразделение = документОбОплате.Подразделение;
        }

        #endregion

        #region Public members

        public string Номер { get; set; }
        public DateTime? Дата { get; set; }
        public КБКStub КБК { get; set; }

        [Description("Источник финансирования")]
        public ИсточникФинансирования ИсточникФинансирования { get; set; }

        public Статья Статья { get; set; }
        public Costs.Domain.Справочники.Подразделение Подразделение { get; set; }
        public decimal? Сумма { get; set; }

        #endregion
    }

    public class СпецификацияDto
    {
        public СпецификацияDto() { }

        /// <summary>
        /// Only Описание is copied.
        /// </summary>
        public СпецификацияDto(СпецификацияКонтракта спецификацияКонтракта)
        {
            Описание = спецификацияКонтракта.Описание;
        }

        #region Public members

        public string Описание { get; set; }

        #endregion
    }
}
