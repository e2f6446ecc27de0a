/*
 * Holds one block of report values as settable strings, with no logic, validation or computation
 * of its own. Code elsewhere creates an instance, assigns each member and hands it on, so every
 * formatting choice is made before assignment.
 */
using System.Windows.Forms;

namespace Costs.Presentation.Отчеты.ПланыГрафики
{
    /// <summary>
    /// Any member left unassigned stays null, because nothing here sets a default.
    /// </summary>
    public class ПланГрафик2017ОбщаяИнформация
    {
        /// <summary>
        /// Each member is an independent auto-property, so changing one never updates another.
        /// </summary>
        public string Заказчик { get; set; }
        public string ОргПравФорма { get; set; }
        public string ПубличноПравовоеОбразование { get; set; }
        public string Адрес { get; set; }
        public string УполномоченныйОрган { get; set; }
        public string УполномоченныйОрганАдрес { get; set; }
        public string ОКПО { get; set; }
        public string ИНН { get; set; }
        public string КПП { get; set; }
        public string ОКОПФ { get; set; }
        public string ОКТМО { get; set; }
        public string УполномоченныйОрганОКТМО { get; set; }
        public string УполномоченныйОрганОКПО { get; set; }
        public string СГОЗ { get; set; }
        public string Год { get; set; }
        /// <summary>
        /// The Итого members are strings, so nothing here adds them up or checks them against other
        /// values. A writer must pass text already formatted for display.
        /// </summary>
        public string ИтогоНМЦК { get; set; }
        public string ИтогоНМЦКпоЗапросКотировок { get; set; }
        public string ИтогоПланыОплат { get; set; }
        public string ИтогоПланыОплатЗапросКотировок { get; set; }
        public string ИтогоПланыОплатФинГод { get; set; }
        public string ИтогоПланыОплат1Год { get; set; }
        public string ИтогоПланыОплат2Год { get; set; }
        public string ИтогоПланыОплатПослГода { get; set; }
        /// <summary>
        /// Each Утвердил_ and Исполнитель_ pair is two separate strings, and nothing keeps the two
        /// halves of a pair consistent.
        /// </summary>
        public string Утвердил_Должность { get; set; }
        public string Утвердил_ФИО { get; set; }
        public string Исполнитель_Должность { get; set; }
        public string Исполнитель_ФИО { get; set; }
        /// <summary>
        /// Both Дата members are plain strings, not DateTime, so their format is whatever the
        /// writer passes in.
        /// </summary>
        public string ДатаУтверждения { get; set; }
        public string ДатаФормирования { get; set; }
        public string ОКФС { get; set; }
        public string ФормаСобственности { get; set; }
    }
}
