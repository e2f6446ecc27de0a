/*
 * Supplies the list presenter with ОКПД2 values read from Excel. When the base class asks for an
 * import, a new import presenter is taken from the provider and run, and the Окпд2 of each
 * returned handle is collected into a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Controls;
using Costs.Domain.ПГ20;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Presenters.Lists;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.CustomizableImportFromExcel;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    public class ОКПД2ППГ20ImportedListPresenter : ValueObjectImportedListPresenter<ОКПД2ППГ20>
    {
        private readonly ISimpleFillValueObjectImportedListView<ОКПД2ППГ20> _view;
        /// <summary>
        /// Stored as a factory rather than an instance, so each import gets its own presenter.
        /// </summary>
        private readonly Func<ICustomizableImportFromExcelPresenter<ОКПД2ППГ20Handle>> _importFromExcelPresenterProvider;

        public ОКПД2ППГ20ImportedListPresenter(
            ISimpleFillValueObjectImportedListView<ОКПД2ППГ20> view,
            Func<IModalExtendedEditor<ОКПД2ППГ20>> editorProvider,
            Func<ICustomizableImportFromExcelPresenter<ОКПД2ППГ20Handle>> importFromExcelPresenterProvider)
            : base(view, editorProvider)
        {
            _view = view;
            _importFromExcelPresenterProvider = importFromExcelPresenterProvider;
        }

        protected override IList<ОКПД2ППГ20> ImportFromExcelFunc()
        {
            return Import(_importFromExcelPresenterProvider);
        }

        /// <summary>
        /// Run yields the filled handles; only their Окпд2 values become the imported list.
        /// </summary>
        private static IList<ОКПД2ППГ20> Import(Func<ICustomizableImportFromExcelPresenter<ОКПД2ППГ20Handle>> importFromExcelPresenterProvider)
        {
            return importFromExcelPresenterProvider().Run().WithEnumerable().SelectWith(x => x.Окпд2).ToList();
        }
    }
}
