using System.Collections.Generic;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.View
{
    /// <summary>
    /// Editor for a user account and the customers available to it.
    /// </summary>
    public interface IUserEditView : IEditorView, IEditorViewOk
    {
        void FillList(IList<Domain.Заказчик> всеЗаказчики);

        /// <summary>
        /// Происходит при установке и сбросе флага "пользователь из ОРГАНИЗАЦИИ (для настроек, касающихся ОРГАНИЗАЦИЙ)"
        /// </summary>
        event EntityActionHandler<bool> AdminGroupCheckedChanged;

        /// <summary>
        /// Turns editing of the customer list on or off, driven by the admin-group flag event.
        /// </summary>
        void SetЗаказчикиDataSourceEnabled(bool enabled);
    }
}
