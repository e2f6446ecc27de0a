/*
 * Binds a responsible person's name parts, position, comment and contact details to the members of
 * the responsible-person view.
 */
using Costs.Domain;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Маппинг интерфейса:
    /// Ответственное лицо
    /// </summary>
    public class ОтветственноеЛицоUIMapper : UIMapper<ОтветственноеЛицо>
    {
        public ОтветственноеЛицоUIMapper(IОтветственноеЛицоMappingView view)
        {
            // Surname, first name and patronymic are bound to three separate view members, and no
            // combined full name is built here.
            Bind(x => x.Фамилия, view.Фамилия);
            Bind(x => x.Имя, view.Имя);
            Bind(x => x.Отчество, view.Отчество);
            Bind(x => x.Должность, view.Должность);
            Bind(x => x.Комментарий, view.Комментарий);
            Bind(x => x.Телефон, view.Телефон);
            Bind(x => x.Факс, view.Факс);
            Bind(x => x.ЭлектроннаяПочта, view.ЭлектроннаяПочта);
        }
    }
}
