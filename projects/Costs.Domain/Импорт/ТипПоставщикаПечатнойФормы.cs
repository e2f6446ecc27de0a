/*
 * Enum with two members numbered implicitly: ЮридическоеЛицо is 0, ФизическоеЛицо is 1.
 */
namespace Costs.Domain.Импорт;

public enum ТипПоставщикаПечатнойФормы
{
    ЮридическоеЛицо,
    ФизическоеЛицо,
}
