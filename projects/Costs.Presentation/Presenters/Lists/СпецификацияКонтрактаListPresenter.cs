/*
 * Manages the rows of a contract specification list: single-row edits use the editor handed to the
 * base class, rows can be imported from Excel, and checked rows can be edited together. Import
 * runs the import presenter, converts each light row, fills fields via МедИзделиеFiller, validates
 * every row and shows any errors and warnings in one report. Multi-edit opens an editor on a new
 * MultiСпецификацияКонтракта and applies the fields it marks as modified to each checked row in
 * place, then refreshes the view and raises the value change. The ActivityState enum is declared
 * alongside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.Закупки.Shared;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using Costs.Tools.CustomizableImportFromExcel;
using Costs.Domain;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Presenters.Lists
{
    public class СпецификацияКонтрактаListPresenter : ValueObjectImportedListPresenter<СпецификацияКонтракта>
    {
        /// <summary>
        /// Called at each import rather than at construction, so the current неколичество flag
        /// applies.
        /// </summary>
        private readonly Func<bool> _неколичествоFunc;
        private readonly IПоискКТРУService _поискКтруService;
        private readonly IОкпд2Service _окпд2Service;

        /// <summary>
        /// Set by the contract card's navigator when its step for the items list runs (PendingActivation).
        /// </summary>
        public ActivityState EditsObjectActivity { get; set; }
        private readonly ISimpleFillValueObjectImportedListView<СпецификацияКонтракта> спецификацияListView;
        private Func<IModalExtendedEditor<MultiСпецификацияКонтракта>> multiEditorProvider;
        private readonly Func<ICustomizableImportFromExcelPresenter<СпецификацияКонтрактаLight>> _importFromExcelPresenterProvider;
        public СпецификацияКонтрактаListPresenter(ISimpleFillValueObjectImportedListView<СпецификацияКонтракта> спецификацияListView,
                                                Func<IModalExtendedEditor<MultiСпецификацияКонтракта>> multiEditorProvider, 
                                                Func<IModalExtendedEditor<СпецификацияКонтракта>> editorProvider,
                                                Func<ICustomizableImportFromExcelPresenter<СпецификацияКонтрактаLight>> importFromExcelPresenterProvider,
                                                Func<bool> неколичествоFunc,
                                                IПоискКТРУService поискКтруService,
                                                IОкпд2Service окпд2Service
            )
            : base(спецификацияListView,  editorProvider)
        {
            this.multiEditorProvider = multiEditorProvider;
            _importFromExcelPresenterProvider = importFromExcelPresenterProvider;
            this.спецификацияListView = спецификацияListView;
            this._неколичествоFunc = неколичествоFunc;
            _поискКтруService = поискКтруService;
            _окпд2Service = окпд2Service;
        }

        protected override IList<СпецификацияКонтракта> ImportFromExcelFunc()
        {
            return Import(_importFromExcelPresenterProvider, _неколичествоFunc(), _поискКтруService, _окпд2Service);
        }

        protected sealed override bool OpenForMultiEdit()
        {
            // The indexes refer to positions in the source list, so each value is paired with its
            // position before filtering; with rows 0 and 2 of 3 checked, only those two are
            // edited.
            var checkedIndexes = спецификацияListView.GetCheckedItemsSourceIndexes();
            var попавшиеВМульти = GetValue().WithEnumerable()
                .Select((x, i) => new ListElement<СпецификацияКонтракта>(i, x))
                .Where(x => checkedIndexes.Contains(x.Index));
            var multiEditor = multiEditorProvider();
            var multiSpec = new MultiСпецификацияКонтракта();
            // Both res and multiSpec receive the editor's result, so the Modified flags read later
            // come from the returned object; null skips all changes.
            var res = multiSpec = multiEditor.StartEdit(multiSpec);
            if (res != null)
            {
                // ToList forces the deferred query so ModifySpecification runs; the produced list
                // is dropped because each row is changed in place.
                попавшиеВМульти
                    .Select(x => new ListElement<СпецификацияКонтракта>(x.Index, ModifySpecification(x.Element, multiSpec)))
                    .ToList();
                // The refresh and value-change notice run only when the editor returned a result;
                // the method returns true either way.
                спецификацияListView.RefreshList();
                FireValueChanged();
            }
            return true;
        }

        /// <summary>
        /// Copies onto spec only the fields whose Modified flag is set, leaves the others as they
        /// were, and returns the same instance.
        /// </summary>
        СпецификацияКонтракта ModifySpecification(СпецификацияКонтракта spec, MultiСпецификацияКонтракта multiSpec)
        {
            if (multiSpec.EдиницаИзмеренияModified)
            {
                spec.ЕдиницаИзмерения = multiSpec.ЕдиницаИзмерения;
            }
            if (multiSpec.СтавкаНдсModified)
            {
                spec.СтавкаНДС = multiSpec.СтавкаНДС;
                // The amount is recomputed right after the VAT rate changes, so it reflects the
                // new rate.
                spec.ReCalculateСумма();
            }
            if (multiSpec.ТипОбъектаЗакупкиModified)
            {
                spec.ТипОбъектаЗакупки = multiSpec.ТипОбъектаЗакупки;
            }
            // ОКПД2 and КТРУ exclude each other: each branch sets the classifier and clears the
            // other code. If both flags are set, the КТРУ branch runs last and wins.
            if (multiSpec.Окпд2Modified)
            {
                spec.КлассификаторКода = КлассификаторКода.ОКПД2;
                spec.ОКПД = multiSpec.ОКПД2;
                spec.КТРУ = null;
            }
            if (multiSpec.КтруModified)
            {
                spec.КлассификаторКода = КлассификаторКода.КТРУ;
                spec.КТРУ = multiSpec.КТРУ;
                spec.ОКПД = null;
            }
            if (multiSpec.СтраныПроизводителяТовараModified)
            {
                // Each row gets its own new list built from CreateCopy results, not the multi-edit
                // list itself.
                spec.СтраныПроизводителяТовара = multiSpec.СтраныПроизводителяТовара
                    .Select(c => c.CreateCopy())
                    .ToList();
            }
            if (multiSpec.КатегорияРасходовModified)
            {
                spec.КатегорияРасходов = multiSpec.КатегорияРасходов;
            }
            if (multiSpec.ПодразделениеModified)
            {
                spec.Подразделение = multiSpec.Подразделение;
            }
            return spec;
        }

        static IList<СпецификацияКонтракта> Import(Func<ICustomizableImportFromExcelPresenter<СпецификацияКонтрактаLight>> importFromExcelPresenterProvider, bool неколичество, IПоискКТРУService поискКтруService, IОкпд2Service окпд2Service)
        {
            // The неколичество flag decides how each light row becomes a СпецификацияКонтракта.
            var specs = importFromExcelPresenterProvider()
                .Run()
                .WithEnumerable()
                .Select(x => x.ToСпецификацияКонтракта(неколичество))
                .ToList();
            FillМедИзделиеAndНкми(specs, поискКтруService, окпд2Service);
            var validationInfoRows = new ValidationFailsResult();
            var сpecifications = specs.WithEnumerable();
            // Validation only reports: rows with errors or warnings are gathered into one result
            // and shown, yet every row is still returned.
            foreach (var spec in сpecifications)
            {
                var validationResult = spec.Validate();
                if (validationResult.HasErrorsOrWarnings())
                {
                    validationInfoRows.AddFromAnotherValidationResult(spec, validationResult, "");
                }
            }
            if (validationInfoRows.HasErrorsOrWarnings())
            {
                GlobalFormObjects.ShowErrors(validationInfoRows.ToValidationResult());
            }
            return сpecifications.ToList();
        }

        static void FillМедИзделиеAndНкми(List<СпецификацияКонтракта> specs, IПоискКТРУService поискКтруService, IОкпд2Service окпд2Service)
        {
            var медИзделиеFiller = new МедИзделиеFiller(поискКтруService, окпд2Service);
            // One filler instance serves all rows and fills each row in place.
            foreach (var завкл in specs)
            {
                медИзделиеFiller.FillNkmiAndMedProduct(завкл);
            }
        }
    }

    public enum ActivityState
    {
        Inactive,
        PendingActivation,
        Active
    }
}
