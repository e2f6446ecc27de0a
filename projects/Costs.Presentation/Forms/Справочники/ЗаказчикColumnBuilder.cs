/*
 * Builds the grid columns for customers: the identifying text fields, address, head, the phone
 * read from the contact information, and that whole contact information shown as text through its
 * ToString.
 */
using Costs.Domain;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.Справочники
{
    internal static class ЗаказчикColumnBuilder
    {
        public static ColumnBuilder<Заказчик> Create()
        {
            return new ColumnBuilder<Заказчик>()
                .String("Наименование", x => x.Наименование)
                .String("ИНН", x => x.ИНН)
                .String("КПП", x => x.КПП)
                .String("Адрес", x => x.Адрес)
                .String("Руководитель", x => x.Руководитель)
                .String("Телефон", x => x.КонтактнаяИнформация.Телефон)
                .String("Контактная информация", x => x.КонтактнаяИнформация.ToString());
        }
    }
}
