/*
 * Row types that carry query results about deliveries, contracts, specification positions and
 * purchases, plus computed properties that choose which stored value to use. Delivery rows pick a
 * date, and specification rows pick a classification code. Contract specification rows say whether
 * the object is goods. Purchase rows choose between the notice publication date and the contract
 * date by classifying the procurement method. Every computed property reads only the row's own
 * fields.
 */
using System;
using Costs.Domain;
using Закупки = Costs.Domain.Закупки;
using Контракты = Costs.Domain.Контракты;

namespace Costs.Server.Core.BackendServices.ДоляРосТоваров.Db
{
    internal class ДоляРосТоваровОбъемПоставкиRow
    {
        public string СпецификацияGuid { get; set; }
        public string КодСтраны { get; set; }
        public bool ЕАЭС { get; set; }

        /// <summary>
        /// Поставлено всего на сумму по данной спецификации (без НДС)
        /// </summary>
        public decimal? ПоставленоНаСумму { get; set; }

        /// <summary>
        /// Дата поставки товара
        /// </summary>
        public DateTime Дата { get; set; }

        /// <summary>
        /// Дата подписания документа, выбирается из раздела "Товар поставлен"
        /// </summary>
        public DateTime? ДатаПодписания { get; set; }

        /// <summary>
        /// Prefers the signing date when it is set; for example, a delivery dated the 3rd and
        /// signed on the 10th yields the 10th, and with no signing date it yields the 3rd.
        /// </summary>
        public DateTime НужнаяДата
        {
            get { return ДатаПодписания ?? Дата; }
        }
    }

    internal class ДоляРосТоваровСвойстваКонтракта
    {
        public int Id { get; set; }

        /// <summary>
        /// Закупка
        /// </summary>
        public int Закупкаid { get; set; }

        /// <summary>
        /// Номер
        /// </summary>
        public string Номер { get; set; }

        public string РеестровыйНомерКонтракта { get; set; }

        /// <summary>
        /// Дата заключения
        /// </summary>
        public DateTime ДатаЗаключения { get; set; }

        /// <summary>
        /// Страна происхождения (для статьи 111.2 "Поставка товара в связи с санкциями")
        /// </summary>
        public string СтранаПроисхождения { get; set; }
    }

    internal class ДоляРосТоваровСпецификацияRow
    {
        public int СпецификацияId { get; set; }

        public string Окпд2 { get; set; }
        public string УточнениеОКПД2 { get; set; }

        public string Ктру { get; set; }

        public КлассификаторКода КлассификаторКода { get; set; }

        /// <summary>
        /// Ограничение по нац. режиму в позиции спецификации
        /// </summary>
        public Закупки.ОграниченияПоНацРежиму? НацРежим { get; set; }

        /// <summary>
        /// Ограничение по нац. режиму в позиции спецификации
        /// </summary>
        public string НаименованиеПеречняНацРежим { get; set; }

        public bool ЕстьЛекарства { get; set; }

        public bool ЕстьЖНВЛП { get; set; }

        public string ЭффективныйОкпд2
        {
            get
            {
                // The refinement replaces the base code only when the classifier is ОКПД2 and the
                // refinement is non-empty. Base "26.20" with refinement "26.20.11" gives
                // "26.20.11", while an empty refinement or any other classifier value gives
                // "26.20".
                return КлассификаторКода == КлассификаторКода.ОКПД2 && !string.IsNullOrEmpty(УточнениеОКПД2) ? УточнениеОКПД2 : Окпд2;
            }
        }
    }

    internal class ДоляРосТоваровСпецификацияИзвRow : ДоляРосТоваровСпецификацияRow
    {
        public long? Sid { get; set; }

        public override string ToString()
        {
            // A null Sid formats as an empty string.
            return string.Format("{0}", Sid);
        }
    }

    internal class ДоляРосТоваровСпецификацияКонтрактаRow : ДоляРосТоваровСпецификацияRow
    {
        public int ЗакупкаId { get; set; }

        public int КонтрактId { get; set; }

        /// <summary>
        /// Статус исполнения контракта позиции
        /// </summary>
        public Закупки.СтатусИсполнения? СтатусИсполнения { get; set; }

        /// <summary>
        /// Закупка из планирования
        /// </summary>
        public int? ПланированиеId { get; set; }

        public string НомерДоговора { get; set; }

        public string РеестровыйНомерКонтракта { get; set; }

        public string СпецификацияGuid { get; set; }

        public string НаименованиеСпецификации { get; set; }

        public string НаименованиеСпособаЗакупки { get; set; }

        public bool? Еаэс { get; set; }

        /// <summary>
        /// Еаэс checked against the union's membership on the report's reference date (set by the repository)
        /// </summary>
        public bool EAЭС { get; set; }
        
        public decimal Сумма { get; set; }

        public string СтранаПроисхожденияИзСпецификации { get; set; }
        
        /// <summary>
        /// Дата заключения контракта
        /// </summary>
        public DateTime ДатаЗаключенияКонтракта { get; set; }

        /// <summary>
        /// Вид объекта закупки
        /// </summary>
        public Контракты.ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }

        public bool Товар
        {
            // True for both a single good and a set of goods; every other object type counts as
            // not goods.
            get { return ТипОбъектаЗакупки == Контракты.ТипОбъектаЗакупки.Товар || ТипОбъектаЗакупки == Контракты.ТипОбъектаЗакупки.НаборТоваров; }
        }

        public long? PurchaseObjectSid { get; set; }

        public override string ToString()
        {
            // Prints the nullable Еаэс, which shows as empty when null, rather than the
            // date-checked EAЭС.
            return string.Format("{0} {1} Еаэс:{2}", СпецификацияId, НаименованиеСпецификации, Еаэс);
        }

    }

    /// <summary>
    /// Holds the procurement-method fields that ДатаПоСпособуЗакупки classifies;
    /// ДатаЗаключенияКонтракта is non-nullable, so the non-competitive branch always returns a
    /// value.
    /// </summary>
    internal class ЗакупкаRow
    {
        public int ЗакупкаId { get; set; }

        public DateTime? ДатаПубликацииИзвещения { get; set; }

        public DateTime ДатаЗаключенияКонтракта { get; set; }

        public Mirivex.Domain.Standard_1_2.Закон СпособЗакупки_Закон { get; set; }
        public Mirivex.Domain.Standard_1_2.ТипРазмещения СпособЗакупки_ТипРазмещения { get; set; }
        public Mirivex.Domain.Standard_1_2.ПодтипРазмещения СпособЗакупки_ПодтипРазмещения { get; set; }
        public Mirivex.Domain.Standard_1_2.СлучайРазмещения СпособЗакупки_СлучайРазмещения { get; set; }
        public bool СпособЗакупки_ВЭлектроннойФорме { get; set; }
        public bool СпособЗакупки_ПоСтатье111 { get; set; }

        /// <summary>
        /// Дата, которая считается при спопсобе закупки в зависимости от статуса заявки
        /// </summary>
        public DateTime? ДатаПоСпособуЗакупки
        {
            // Competitive methods use the notice publication date, which may be null, and all
            // others use the contract date. For example, a ФЗ_44 single-supplier purchase is not
            // competitive, so the contract date is returned.
            get
            {
                if (IsКонкурентныйСпособЗакупки())
                    return ДатаПубликацииИзвещения;
                return ДатаЗаключенияКонтракта;
            }
        }

        /// <summary>
        /// Classifies by law first. Under ФЗ_223 every type except single supplier is competitive,
        /// and a single supplier counts only if it passes the narrow test below. Under ФЗ_44,
        /// single supplier and ИзвещениеОПроведенииЗакупкиУМалогоПредпринимательства are not
        /// competitive, and every other type is. Any other law is not competitive.
        /// </summary>
        private bool IsКонкурентныйСпособЗакупки()
        {
            if (СпособЗакупки_Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_223)
            {
                if (СпособЗакупки_ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик)
                {
                    return IsЕПЗакупкаТоваровПоЧ12Ст93СпособЗакупки();
                }

                return true;
            }

            if (СпособЗакупки_Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_44)
            {
                if (СпособЗакупки_ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик)
                    return false;

                if (СпособЗакупки_ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ИзвещениеОПроведенииЗакупкиУМалогоПредпринимательства)
                    return false;

                return true;
            }

            return false;
        }

        private bool IsЕПЗакупкаТоваровПоЧ12Ст93СпособЗакупки()
        {
            // All six conditions must hold. When called from the ФЗ_223 single-supplier branch,
            // the type and law checks are already true, so the result turns on subtype Нет,
            // electronic form, СпособЗакупки_ПоСтатье111 being false and case
            // ЗакупкаТоваровПоСт93. The same purchase outside electronic form is not competitive
            // and takes the contract date.
            return (СпособЗакупки_ТипРазмещения == Mirivex.Domain.Standard_1_2.ТипРазмещения.ЕдинственныйПоставщик &&
                    СпособЗакупки_ПодтипРазмещения == Mirivex.Domain.Standard_1_2.ПодтипРазмещения.Нет &&
                    СпособЗакупки_ВЭлектроннойФорме &&
                    СпособЗакупки_ПоСтатье111 == false &&
                    СпособЗакупки_СлучайРазмещения == Mirivex.Domain.Standard_1_2.СлучайРазмещения.ЗакупкаТоваровПоСт93 &&
                    СпособЗакупки_Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_223);
        }
    }
}
