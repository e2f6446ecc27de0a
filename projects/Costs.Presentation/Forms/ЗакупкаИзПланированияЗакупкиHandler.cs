/*
 * Opens a purchase editor for a purchase built from a procurement preparation model, with or
 * without an NMCKCalculation. Both methods follow the same order: initialise the creator's
 * providers, return if no editor factory was given, ask the creator for the purchase together with
 * a dialog result, return if the user cancelled, and otherwise get an editor and start editing the
 * purchase. InitProvider is always called before CreateЗакупку, and it runs even when the editor
 * factory is missing.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Presentation;
using Costs.Domain.Закупки;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Presentation.Presenters.Editors;

namespace Costs.Presentation.Forms
{
    public class ЗакупкаИзПланированияЗакупкиHandler : IЗакупкаИзПланированияЗакупкиHandler
    {
        /// <summary>
        /// Optional factory; when it is null, both methods still call InitProvider but never call
        /// CreateЗакупку or open an editor.
        /// </summary>
        [CanBeNull]
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;

        [NotNull]
        private readonly IЗакупкаИзПланированияЗакупкиCreator _закупкаИзПланированияЗакупкиCreator;

        public ЗакупкаИзПланированияЗакупкиHandler([CanBeNull] Func<IЗакупкаEditor> закупкаEditorProvider,
            IЗакупкаИзПланированияЗакупкиCreator закупкаИзПланированияЗакупкиCreator)
        {
            _закупкаEditorProvider = закупкаEditorProvider;
            _закупкаИзПланированияЗакупкиCreator = закупкаИзПланированияЗакупкиCreator;
        }

        /// <summary>
        /// Same flow as CreateFromНмцк, except that null is passed as the calculation to
        /// InitProvider.
        /// </summary>
        public void Create(ProcurementPreparationFullModel procurementPreparationFullModel)
        {
            _закупкаИзПланированияЗакупкиCreator.InitProvider(procurementPreparationFullModel, null);
            if (_закупкаEditorProvider == null)
            {
                return;
            }

            (Закупка закупка, РезультатСозданияЗакупки результатСозданияЗакупки) = _закупкаИзПланированияЗакупкиCreator.CreateЗакупку();
            // Only the cancel result stops here; any other result goes on to open the editor with
            // the returned purchase.
            if (результатСозданияЗакупки == РезультатСозданияЗакупки.ОтмененоПользователем)
            {
                return;
            }

            // A new editor is requested from the factory on every call that reaches this point.
            var закупкаEditor = _закупкаEditorProvider();
            закупкаEditor.StartEdit(закупка);
        }
        
        /// <summary>
        /// Создание закупки из НМЦК-модуля, предзаполняет некоторые поля на основании расчета
        /// </summary>
        /// <param name="procurementPreparationFullModel"></param>
        /// <param name="calculation"></param>
        public void CreateFromНмцк(
            ProcurementPreparationFullModel procurementPreparationFullModel,
            NMCKCalculation calculation)
        {
            _закупкаИзПланированияЗакупкиCreator.InitProvider(procurementPreparationFullModel, calculation);
            if (_закупкаEditorProvider == null)
            {
                return;
            }
            
            (Закупка закупка, РезультатСозданияЗакупки результатСозданияЗакупки) = _закупкаИзПланированияЗакупкиCreator.CreateЗакупку();
            if (результатСозданияЗакупки == РезультатСозданияЗакупки.ОтмененоПользователем)
            {
                return;
            }

            var закупкаEditor = _закупкаEditorProvider();
            закупкаEditor.StartEdit(закупка);
        }
    }
}
