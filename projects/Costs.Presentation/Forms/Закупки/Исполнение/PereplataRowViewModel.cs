/*
 * Defines the grid row for a ПереплатаИВозвратПереплатыCollections entity and the editor that
 * builds such rows from an edited ПереплатаViewModel. The row passes its execution info, stage
 * flag and stage caption to ДокументИсполненияRowViewModel with a null last argument, and reads
 * its entity back by casting the base Entity. The editor's CreateVmRow takes the caption from
 * GetЭтапCaptionByИИ for the chosen ИнформацияОбИсполнении, so rows built after an edit get their
 * caption the same way the base editor does.
 */
using System;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Mirivex.Domain;

namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	internal class ПереплатаRowViewModel : ДокументИсполненияRowViewModel
	{
		/// <summary>
		/// The cast holds as long as the base keeps the entity passed by the constructor, which
		/// only accepts a ПереплатаИВозвратПереплатыCollections.
		/// </summary>
		ПереплатаИВозвратПереплатыCollections ПереплатаИВозвратПереплаты => (ПереплатаИВозвратПереплатыCollections)Entity;

		public ПереплатаRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении,
															ПереплатаИВозвратПереплатыCollections entity, bool многоЭтапов, string этапCaption) : base(информацияОбИсполнении, entity, многоЭтапов, этапCaption, null)
		{
		}

		public override string ТипИсполнения => "Переплата/Возврат";
		public override string НазваниеДокумента => "Документ о переплате/возврате";


		public override ДокументИсполненияRowViewModel CreateCopy()
		{
			// Only the entity is copied; the same ИнформацияОбИсполнении reference, stage flag and
			// caption are passed to the new row as they are.
			var result = new ПереплатаRowViewModel(ИнформацияОбИсполнении, ПереплатаИВозвратПереплаты.CreateCopy(), МногоЭтапов, ЭтапCaption);
			return result;
		}
	}

	internal class ПереплатаRowViewModelEditor : ДокументRowViewModelEditor<ПереплатаViewModel, ПереплатаИВозвратПереплатыCollections>
	{
		public ПереплатаRowViewModelEditor(Func<ИИComboItem, ИнформацияОбИсполнении> информацияОбИсполненииFactory, bool многоЭтапов, Mirivex.Presentation.ModalEditorPresenter<ПереплатаViewModel> modalEditorPresenter,
			Func<ИнформацияОбИсполнении, string> getЭтапCaption) : base(многоЭтапов, modalEditorPresenter, информацияОбИсполненииFactory, getЭтапCaption)
		{
		}

		protected override ДокументИсполненияRowViewModel CreateVmRow(ПереплатаViewModel vm, bool многоЭтапов, ИнформацияОбИсполнении ии) 
		{
			return new ПереплатаRowViewModel(ии, vm.Entity, многоЭтапов, GetЭтапCaptionByИИ(ии));
		}
	}
}
