/*
 * Holds one row of a report as 33 settable string properties, with no behaviour of its own. A
 * caller builds one instance per row and fills it, so numeric and date values arrive already
 * formatted as text.
 */
using System.Windows.Forms;

namespace Costs.Presentation.Отчеты.ПланыГрафики
{
    /// <summary>
    /// Any property left unassigned stays null, because no constructor or initializer sets a
    /// default.
    /// </summary>
    public class ПозицияПланаГрафика2017СтрокаОтчета
    {
        public string Номер { get; set; }
        public string ИКЗ { get; set; }
        public string Наименование { get; set; }
        public string Описание { get; set; }
        /// <summary>
        /// НМЦК and Аванс are strings, so the class does no arithmetic or range checking on them.
        /// </summary>
        public string НМЦК { get; set; }
        public string Аванс { get; set; }
        /// <summary>
        /// ПланОплатыВсего is stored as given and is not computed from the four ПланОплаты members
        /// that follow. Any agreement between them depends on whoever fills the row.
        /// </summary>
        public string ПланОплатыВсего { get; set; }
        public string ПланОплатыФинГод { get; set; }
        public string ПланОплаты1йГод { get; set; }
        public string ПланОплаты2йГод { get; set; }
        public string ПланОплатыПослГода { get; set; }
        public string ОКЕИКод { get; set; }
        public string ОКЕИНаименование { get; set; }
        /// <summary>
        /// КоличествоВсего is likewise independent of the four Количество members that follow.
        /// Nothing here sums them.
        /// </summary>
        public string КоличествоВсего { get; set; }
        public string КоличествоФинГод { get; set; }
        public string Количество1йГод { get; set; }
        public string Количество2йГод { get; set; }
        public string КоличествоПослГода { get; set; }
        public string Сроки { get; set; }
        public string РазмерОбеспеченияЗаявки { get; set; }
        public string РазмерОбеспеченияИсполненияКонтракта { get; set; }
        /// <summary>
        /// НачалоЗакупки and ОкончаниеЗакупки are strings, so no ordering between them is enforced.
        /// </summary>
        public string НачалоЗакупки { get; set; }
        public string ОкончаниеЗакупки { get; set; }
        public string СпособЗакупки { get; set; }
        public string ПреимуществаСт28и29 { get; set; }
        public string СМП { get; set; }
        public string ЗапретНаДопускИностранныхТРУ { get; set; }
        public string ДополнительныеТребования { get; set; }
        public string ОбщественноеОбсуждение { get; set; }
        public string ИнформацияОБанковскомСопровожденииКонтрактов { get; set; }
        /// <summary>
        /// ПричинаИзменения has no default, so a row built without it keeps null.
        /// </summary>
        public string ПричинаИзменения { get; set; }
        public string УполномоченныйОрган { get; set; }
        public string ОрганизаторТоргов { get; set; }
    }
}
