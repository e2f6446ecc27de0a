/*
 * Creates a procurement from a procurement-preparation model, optionally seeded with a price
 * calculation. Both methods follow the same steps. They pass the model, and either the calculation
 * or null, to the creator's InitProvider. They ask the creator for a procurement. Unless the user
 * cancelled, they open the result in a new editor from the provider. Create is CreateFromНмцк with
 * no calculation.
 */
using System;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Presentation.Presenters.Editors;
using JetBrains.Annotations;

namespace Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок
{
    public class ЗакупкаИзФормированиеЗакупкиHandler : IЗакупкаИзФормированиеЗакупкиHandler
    {
        [NotNull] private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        [NotNull] private readonly IЗакупкаИзФормированиеЗакупкиCreator _закупкаИзПланированияЗакупкиCreator;

        public ЗакупкаИзФормированиеЗакупкиHandler([NotNull] Func<IЗакупкаEditor> закупкаEditorProvider, [NotNull] IЗакупкаИзФормированиеЗакупкиCreator закупкаИзПланированияЗакупкиCreator)
        {
            _закупкаEditorProvider = закупкаEditorProvider;
            _закупкаИзПланированияЗакупкиCreator = закупкаИзПланированияЗакупкиCreator;
        }

        public void Create([NotNull] ProcurementPreparationFullDto procurementPreparationFullModel)
        {
            // InitProvider must come before CreateЗакупку, and it runs even when no editor
            // provider exists.
            _закупкаИзПланированияЗакупкиCreator.InitProvider(procurementPreparationFullModel, null);
            // With no editor provider, the creator is initialised but nothing is created.
            if (_закупкаEditorProvider == null)
                return;

            var result = _закупкаИзПланированияЗакупкиCreator.CreateЗакупку();
            // Item2 is the creation status and Item1 the procurement. Only ОтмененоПользователем
            // stops here, and any other status sends Item1 to the editor.
            if (result.Item2 == РезультатСозданияЗакупки.ОтмененоПользователем)
                return;

            // A new editor is obtained from the provider for each call.
            _закупкаEditorProvider().StartEdit(result.Item1);
        }

        public void CreateFromНмцк([NotNull] ProcurementPreparationFullDto procurementPreparationFullModel, NMCKCalculation calculation)
        {
            // Same flow as Create, but the calculation goes to InitProvider, and it may be null.
            _закупкаИзПланированияЗакупкиCreator.InitProvider(procurementPreparationFullModel, calculation);
            if (_закупкаEditorProvider == null)
                return;

            var result = _закупкаИзПланированияЗакупкиCreator.CreateЗакупку();
            if (result.Item2 == РезультатСозданияЗакупки.ОтмененоПользователем)
                return;

            _закупкаEditorProvider().StartEdit(result.Item1);
        }
    }
}
