/*
 * Drives a modal editor for MultiСпецификацияЗакупки, which starts empty when adding. The
 * constructor fills the view's country list and passes the ОКПД2 and КТРУ presenter factories to
 * the view, so the view creates those presenters itself when needed.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using JetBrains.Annotations;
using NLog;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Domain;
using System;
using System.Windows.Forms;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Presenters.Editors
{
   public class СпецификацияЗакупкиMultiEditor : ModalEditorPresenter<MultiСпецификацияЗакупки>
    {
        protected override MultiСпецификацияЗакупки CreateEntityOnAddNew()
        {
            return new MultiСпецификацияЗакупки();
        }

        public СпецификацияЗакупкиMultiEditor(IСпецификацияЗакупкиMultiEditView view, IUIMapper uiMapper, Func<PresenterId, КлассификаторPresenter> окпд2Creator, Func<PresenterId, КлассификаторPresenter> ктруCreator, IList<Страна> всеСтраны) : base(view, uiMapper)
        {
            // Countries are sorted by Наименование before conversion, so the list appears
            // alphabetically.
            var списокСтрантДляВыбора= всеСтраны.OrderBy(x => x.Наименование).Select(Costs.Domain.Закупки.СтранаПроизводителяТовара.FromСтрана).ToList();

            // A view without a country control gets no items, and the remaining setup still runs.
            if (view.СтраныПроизводителяControlDataSource != null)
            {
                // Наименование is used as the display member of each item.
                view.СтраныПроизводителяControlDataSource.InitItems(списокСтрантДляВыбора, nameof(Costs.Domain.Закупки.СтранаПроизводителяТовара.Наименование));
            }

            view.SetОКПДPresenterCreators(окпд2Creator, ктруCreator);
        }
    }
}
