/*
 * Sources of incoming funds for payment plans. Each maps to a two-letter ЕИС code through EisCode
 * and has a display text. Here Description comes from System.ComponentModel, not
 * Mirivex.Clr.Standard.
 */
using System.ComponentModel;
using Costs.Domain.EisMappings;

namespace Costs.Domain.ПланыОплат
{
    /// <summary>
    /// Values are implicit, from 0 for МедСтрах to 5 for Недвижимость, so МедСтрах is the default
    /// and inserting a member shifts every later value.
    /// </summary>
    public enum КодПоступленияСредств
    {
        [EisCode("МС")]
        [Description("Средства обязательного медицинского страхования")]
        МедСтрах,

        [EisCode("ПД")]
        [Description("Средства бюджетного (автономного) учреждения от приносящей доход деятельности и иные средства")]
        Доход,

        [EisCode("ОБ")]
        [Description("Средства, поступившие в рамках обеспечения заявок, исполнения контракта (договора), гарантийных обязательства")]
        Обеспечение,

        [EisCode("ГЗ")]
        [Description("Субсидии на финансовое обеспечение выполнения государственного (муниципального) задания")]
        Госзаказ,

        [EisCode("ГР")]
        [Description("Гранты в форме субсидий")]
        Гранты,

        [EisCode("ЦС")]
        [Description("Субсидии на иные цели и недвижимость")]
        Недвижимость,
    }
}
