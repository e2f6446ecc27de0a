/*
 * Adds ИНН, КПП, КБК and an admin flag for the customer to the shared security data, and can be
 * built from an existing security record.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Costs.Domain.Закупки.КритерииОценки;

namespace Costs.Domain.Закупки {
    /// <summary>
    /// Обеспечение заявок
    /// </summary>
    public class ОбеспечениеЗаявок : ОбеспечениеЗакупки {

        /// <summary>
        /// ИНН
        /// </summary>
        public string ИНН { get; set; }
        /// <summary>
        /// КПП
        /// </summary>
        public string КПП { get; set; }
        /// <summary>
        /// КБК
        /// </summary>
        public string КБК { get; set; }
        public bool ЗаказчикЯвляетсяАдмином { get; set; }

        public ОбеспечениеЗаявок() {
        }

        /// <summary>
        /// Copies the four base values, including its own copy of the payment details.
        /// КодПоступления and the fields added here are left at their defaults.
        /// </summary>
        public ОбеспечениеЗаявок(ОбеспечениеЗакупки baseInfo) {
            ПлатежныеРеквизиты = baseInfo.ПлатежныеРеквизиты?.CreateCopy();
            ТипРазмераОбеспечения = baseInfo.ТипРазмераОбеспечения;
            РазмерОбеспечения = baseInfo.РазмерОбеспечения;
            ПорядокВнесенияДенежныхСредств = baseInfo.ПорядокВнесенияДенежныхСредств;
        }
    }
}
