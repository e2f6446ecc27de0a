/*
 * Sources of incoming funds for payment plans, each pairing a display text with a two-letter
 * EisCode.
 */
using System.ComponentModel;
using Costs.Domain.EisMappings;

namespace Costs.Domain.ПланыОплат
{
    public enum КодПоступленияСредств
    {
        [Description("Средства обязательного медицинского страхования")]
        [EisCode("МС")]
        МедСтрах,
        
        [Description("Средства бюджетного (автономного) учреждения от приносящей доход деятельности и иные средства")]
        [EisCode("ПД")]
        Доход,
        
        [Description("Средства, поступившие в рамках обеспечения заявок, исполнения контракта (договора), гарантийных обязательства")]
        [EisCode("ОБ")]
        Обеспечение,
        
        [Description("Субсидии на финансовое обеспечение выполнения государственного (муниципального) задания")]
        [EisCode("ГЗ")]
        Госзаказ,
        
        [Description("Гранты в форме субсидий")]
        [EisCode("ГР")]
        Гранты,
        
        /// <summary>
        /// Its description covers subsidies for other purposes as well as real estate.
        /// </summary>
        [Description("Субсидии на иные цели и недвижимость")]
        [EisCode("ЦС")]
        Недвижимость,

    }
}
