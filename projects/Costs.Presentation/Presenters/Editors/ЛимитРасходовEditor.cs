/*
 * Opens spending-limit (ЛимитРасходов) records in a modal persisting editor and decides whether
 * their customer can be changed. New limits start with the current year, the customer supplied by
 * the default-customer delegate, and an empty list of limit elements.
 */
using System;
using System.Collections.Generic;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Лимиты;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters.Editors
{
    public class ЛимитРасходовEditor : IModalEditor<ЛимитРасходов>
    {
        private readonly IЛимитРасходовEditView view;
        private readonly Func<Заказчик> _getDefaultЗаказчик;
        private readonly ModalPersistingEntityEditor<ЛимитРасходов> modalEditor;

        public EditorMode Mode => modalEditor.Mode;

        public ЛимитРасходовEditor(IЛимитРасходовEditView view, IUIMapper uiMapper, IEntityService<ЛимитРасходов> лимитРасходовService, Func<Заказчик> getDefaultЗаказчик)
        {
            this.view = view;
            _getDefaultЗаказчик = getDefaultЗаказчик;
            modalEditor = new ModalPersistingEntityEditor<ЛимитРасходов>(view, uiMapper, лимитРасходовService);
        }

        public ЛимитРасходов? StartEdit(ЛимитРасходов entity)
        {
            // The customer can be chosen only for a null or unsaved (Id 0) limit. A saved limit
            // keeps its customer fixed.
            view.SetЗаказчикEnable(entity is null || entity.Id == 0);
            return modalEditor.StartEdit(entity);
        }

        public ЛимитРасходов? StartAdd()
        {
            var limitEntity = new ЛимитРасходов { Год = DateTime.Today.Year, Заказчик = _getDefaultЗаказчик(), Лимиты = new List<ЭлементЛимита>()};
            view.SetЗаказчикEnable(true);
            return modalEditor.StartEdit(limitEntity);
        }

    }
}
