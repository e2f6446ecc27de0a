using System;
using Costs.Domain.ReadonlyСправочники;


namespace Costs.Domain.РасчетНМЦК
{
    /// <summary>
    /// Filter для получения спецификаций контрактов
    /// </summary>
    public class СпецификацииРасчетаНМЦКFilter
    {
        /// <summary>
        /// Идентификатор закупки для фильтра
        /// </summary>
        public int? IdЗакупки { get; set; }

        /// <summary>
        /// ИД заказчика
        /// </summary>
        public int Customer { get; set; }

        /// <summary>
        /// Наименование объекта закупки
        /// </summary>
        /// <remarks>
        ///<para>
        ///Передавать наименование не в качестве фильтра по прямому вхождению, а самостоятельно составить нечеткий
        ///запрос с заменами, и добавить к нему в начало и в конец звездочку, если она уже не заполнена вводящим до этого.
        ///</para>
        ///<para>
        ///Например: Бумага офисная
        ///запрос будет выглядеть как: *бумаг*офисн*
        ///</para>
        ///<para>
        ///Убирать слова: Для (Для сверхтонкой керамики)
        ///синонимы: сломан-разбит, сбили-сбит-ударить-нанести удар-сделать вмятину, сводить-снимать
        ///</para>
        ///</remarks>
        public string Name { get; set; }

        /// <summary>
        /// Лимит выборки
        /// </summary>
        public int? Limit { get; set; }

        /// <summary>
        /// Дата начала срока исполнения договора
        /// </summary>
        public DateTime? СрокИсполненияMinDate { get; set; }

        /// <summary>
        /// Дата окончания срока исполнения договора
        /// </summary>
        public DateTime? СрокИсполненияMaxDate { get; set; }

        /// <summary>
        /// OKEI
        /// </summary>
        public string Okei { get; set; }

        /// <summary>
        /// ОКПД 2  
        /// </summary>
        public string Okpd2 { get; set; }

        /// <summary>
        /// Выбирать только лекарственные средства
        /// </summary>
        public bool? DrugsOnly { get; set; }
    }
}
