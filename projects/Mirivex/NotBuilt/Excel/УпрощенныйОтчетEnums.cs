/*
 * Two enums: ТипСтрокиУпрощенногоОтчета with three members and ТипСтолбцаУпрощенногоОтчета with
 * four.
 */
namespace Mirivex.Excel
{
	public enum ТипСтрокиУпрощенногоОтчета { Обычный, Группа, Итоги }
	public enum ТипСтолбцаУпрощенногоОтчета { Integer, SpaceSeparatedDecimal2, Custom, ShortDate }
}
