/*
 * Drill-down kinds that IКонтроль44View uses to switch tables, show positions and show hints; None
 * is also a member.
 */
namespace Costs.Presentation.Контроль44
{
    public enum DrillDownType
    {
        УчитываемыйОбъемСмп,
        ВПланеГрафике,
        Проводится,
        ОсталосьОплатить,
        Оплачено,
        СмпСгоз,
        СмпВсего300,
        СмпВсего600,
        СмпЕПКромеМалогоОбъема,
        СмпЗакрытыйСпособ,
        СмпНесостоявшиесяЗаключенныеСЕдинственнымПоставщиком,
        None
    }
}
