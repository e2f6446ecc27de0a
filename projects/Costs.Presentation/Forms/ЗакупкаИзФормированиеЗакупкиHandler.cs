/*
 * Turns a procurement preparation model into a new закупка and opens it in an editor. Both entry
 * points prime the creator with InitProvider, passing either null or an NMCK calculation. If no
 * editor factory was injected they stop there; otherwise they ask the creator for the закупка and
 * its result, and open a freshly obtained editor unless the user cancelled. CreateЗакупку takes no
 * arguments, so it depends on the state InitProvider set beforehand.
 */
using Costs.Domain.Закупки;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Presentation.Presenters.Editors;
using System;

namespace Costs.Presentation.Forms
{
	public class ЗакупкаИзФормированиеЗакупкиHandler : IЗакупкаИзФормированиеЗакупкиHandler
	{
		private readonly IЗакупкаИзФормированиеЗакупкиCreator _закупкаИзПланированияЗакупкиCreator;
		/// <summary>
		/// Factory for the editor, called once for each закупка that gets opened; it may be null,
		/// and both methods check that.
		/// </summary>
		private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;

		public ЗакупкаИзФормированиеЗакупкиHandler(
			Func<IЗакупкаEditor> закупкаEditorProvider,
			IЗакупкаИзФормированиеЗакупкиCreator закупкаИзПланированияЗакупкиCreator)
		{
			_закупкаEditorProvider = закупкаEditorProvider;
			_закупкаИзПланированияЗакупкиCreator = закупкаИзПланированияЗакупкиCreator;
		}

		public void Create(ProcurementPreparationFullModel procurementPreparationFullModel)
		{
			// The null calculation is what separates this path from CreateFromНмцк. InitProvider
			// runs even when no editor factory exists.
			_закупкаИзПланированияЗакупкиCreator.InitProvider(procurementPreparationFullModel, null);

			//Так как _закупкаEditorProvider может не быть (его может не быть на форме ППГ)

			if(_закупкаEditorProvider is null) return;

			var (закупка, результатСозданияЗакупки) = _закупкаИзПланированияЗакупкиCreator.CreateЗакупку();

			// Only a user cancel stops here; any other result still opens the editor with whatever
			// закупка came back.
			if(результатСозданияЗакупки == РезультатСозданияЗакупки.ОтмененоПользователем)
				return;

			_закупкаEditorProvider()
				.StartEdit(закупка);
		}

		public void CreateFromНмцк(ProcurementPreparationFullModel procurementPreparationFullModel, NMCKCalculation calculation)
		{
			// Same sequence as Create, except that the NMCK calculation is handed to the creator.
			_закупкаИзПланированияЗакупкиCreator.InitProvider(procurementPreparationFullModel, calculation);

			//Так как _закупкаEditorProvider может не быть (его может не быть на форме ППГ)
			if(_закупкаEditorProvider is null) return;

			var (закупка, результатСозданияЗакупки) = _закупкаИзПланированияЗакупкиCreator.CreateЗакупку();

			if(результатСозданияЗакупки == РезультатСозданияЗакупки.ОтмененоПользователем)
				return;

			// A new editor is requested from the factory at this point instead of being kept in a
			// field.
			_закупкаEditorProvider().StartEdit(закупка);
		}
	}
}
