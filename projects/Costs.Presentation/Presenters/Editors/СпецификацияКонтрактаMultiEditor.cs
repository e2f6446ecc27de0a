/*
 * Prepares the modal editor for a contract specification with multiple items. The country list is
 * sorted by name, each entry is converted to a producer-country item, and the list is loaded into
 * the view's data source when the view provides one. The OKPD2 and KTRU classifier presenter
 * factories are passed to the view.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Presenters.Editors
{
    public class СпецификацияКонтрактаMultiEditor : ModalEditorPresenter<MultiСпецификацияКонтракта>
    {
        public СпецификацияКонтрактаMultiEditor(
            IСпецификацияКонтрактаMultiEditView view, IUIMapper uiMapper,
            Func<Mirivex.UICommon.PresenterId, КлассификаторPresenter> окпд2Creator,
            Func<Mirivex.UICommon.PresenterId, КлассификаторPresenter> ктруCreator,
            IList<Страна> всеСтраны)
            : base(view, uiMapper)
        {
            // The list is sorted by Наименование before conversion, so the control shows countries
            // alphabetically.
            var страны = всеСтраны.OrderBy(x => x.Наименование).Select(Domain.Закупки.СтранаПроизводителяТовара.FromСтрана).ToList();
            // If the view has no country data source, the list is skipped and nothing fails.
            if (view.СтраныПроизводителяControlDataSource != null)
                view.СтраныПроизводителяControlDataSource.InitItems(страны, "Наименование");
            // The view receives factories rather than presenters, so classifier presenters can be
            // created later for a given PresenterId.
            view.SetОКПДPresenterCreators(окпд2Creator, ктруCreator);
        }

        protected override MultiСпецификацияКонтракта CreateEntityOnAddNew() => new MultiСпецификацияКонтракта();
    }
}
