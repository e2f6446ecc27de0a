/*
 * Builds an editor from three contracts and adds its own Load event and FixДатаПодписания, which
 * takes one bool.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    interface IДокументОПоставкеView : IEditorView, IEditorViewOk, IДокументОПоставкеMappingView
    {
        event EventHandler Load;

        void FixДатаПодписания(bool v);
    }
}
