/*
 * Supplier dictionary presenter that adds bulk import from Excel to the base modal-editor list
 * presenter. When the view raises ImportFromExcel, it runs an import presenter from the provider.
 * It then saves every loaded supplier under a progress form and gathers validation failures into
 * one report, which it shows together. Finally it refreshes the list and sends a statistics event
 * with the totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Controls;
using Costs.Controls;
using Costs.Decree;
using Mirivex.Clr;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Domain;
using Mirivex.Presentation.ListPresenters;
using Costs.Presentation.View.Editors;
using Mirivex.UICommon;
using JetBrains.Annotations;
using Costs.Tools.CustomizableImportFromExcel;
using Costs.Statistic;

namespace Costs.Presentation.View.Dictionary {

    public class ПоставщикDictionaryPresenter : ModalItemEditorDictionaryPresenter<Поставщик> 
    {
        /// <summary>
        /// The base receives a factory that builds a new ПоставщикEditView each time it is called.
        /// The subscription ties the view's import button to this presenter.
        /// </summary>
        public ПоставщикDictionaryPresenter(
            IUIFactory ui, Mirivex.UICommon.PresenterId id, IПоставщикDictionaryView dictionaryView, IEntityService<Поставщик> entityService,
            [NotNull] Func<ICustomizableImportFromExcelPresenter<Поставщик>> importFromExcelPresenterProvider
        )
            : base(id, dictionaryView, entityService, () => new ПоставщикEditView(ui)) {
            _поставщикEntityService = entityService;
            _importFromExcelPresenterProvider = importFromExcelPresenterProvider;
            dictionaryView.ImportFromExcel += DictionaryViewOnImportFromExcel;
        }

        private void DictionaryViewOnImportFromExcel(object sender, EventArgs eventArgs)
        {
            // The provider is called on every import. A null or empty result returns before
            // anything is saved.
            var loaded = _importFromExcelPresenterProvider().Run();
            if ((loaded?.Count ?? 0) == 0)
                return;
            ProgressForm.Wait(
                () => { SaveList(loaded); },
                "Сохраняем...");
        }

        private void SaveList(IList<Поставщик> loaded)
        {
            var validationResult = new ValidationFailsResult();

            foreach (var l in loaded)
            {
                // Every entity is added even after earlier failures, so an import can be partly
                // saved.
                var result = _поставщикEntityService.Add(l, true);
                if(result.GetValidationResult() != null)
                    validationResult.AddFromAnotherValidationResult(l, result.GetValidationResult(), "");
            }

            // Problems are shown once, after the whole list has been processed.
            if (validationResult.HasErrorsOrWarnings())
                GlobalFormObjects.ShowErrors(validationResult.ToValidationResult());

            this.RefreshList();

            SendSaveListStatstics(loaded, validationResult);
        }

        private static void SendSaveListStatstics([NotNull] IList<Поставщик> loaded,
            [NotNull] ValidationFailsResult validationFailsResult)
        {
            // Any exception while building or sending the statistics is swallowed, so it cannot
            // undo or interrupt the completed save.
            try
            {
                // Errors and warnings are counted per entity, so an entity with both is counted in
                // each. For example, 10 loaded with 2 erroring and 1 warning gives 10, 2, 1.
                var d = new
                {
                    Всего = loaded.Count,
                    Ошибок = validationFailsResult.EntitiesValidationResults.WithEnumerable()
                        .Count(x => x.ValidationResult?.HasErrors() ?? false),
                    Предупреждений = validationFailsResult.EntitiesValidationResults.WithEnumerable()
                        .Count(x => x.ValidationResult?.HasWarnings() ?? false),
                };
                Statistics.Event("Импорт поставщиков из файла", "Итоги", d);
            }
            catch
            {
                // ignored
            }
        }

        private readonly Func<ICustomizableImportFromExcelPresenter<Поставщик>> _importFromExcelPresenterProvider;
        private readonly IEntityService<Поставщик> _поставщикEntityService;
    }
}
