/*
 * Adds modal editing of a Заказчик, by id or by instance, on a chosen tab, and exposes the
 * nullable edited id.
 */
using Costs.Domain;
using Costs.Presentation.View.Editors;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IЗаказчикEditor : IModalEditor<Заказчик>
    {
        int? EditedEntityId { get; }

        Заказчик ModalEdit(int id, ЗаказчикEditViewTab tab);

        Заказчик ModalEdit(Заказчик заказчик, ЗаказчикEditViewTab tab);
    }
}
