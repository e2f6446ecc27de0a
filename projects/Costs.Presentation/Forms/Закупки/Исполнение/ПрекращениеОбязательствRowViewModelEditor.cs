/*
 * Edits rows for obligation-termination documents by reusing the generic document-row editor with
 * the ПрекращениеОбязательств view model and entity. Only the row construction differs from the
 * base class.
 */
namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	/// <summary>
	///     Базовый редактор создания "Прекращение обязательств"
	/// </summary>
	internal class ПрекращениеОбязательствRowViewModelEditor
		: Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументRowViewModelEditor<ПрекращениеОбязательствViewModel,
			Costs.Domain.Контракты.ПрекращениеОбязательств>
	{
		#region Конструктор

		/// <summary>
		/// The arguments go to the base constructor in a different order than they are received:
		/// the flag, then the presenter, then the factory, then the caption function.
		/// </summary>
		public ПрекращениеОбязательствRowViewModelEditor(
			System.Func<Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common.ИИComboItem,
				Costs.Domain.Контракты.ИнформацияОбИсполнении> информацияОбИсполненииFactory,
			bool многоЭтапов,
			Mirivex.Presentation.ModalEditorPresenter<ПрекращениеОбязательствViewModel> modalEditorPresenter,
			System.Func<Costs.Domain.Контракты.ИнформацияОбИсполнении, string> getЭтапCaption)
			: base(многоЭтапов, modalEditorPresenter, информацияОбИсполненииFactory, getЭтапCaption)
		{
		}

		#endregion

		#region Методы

		/// <summary>
		/// Builds the grid row from the chosen execution-info record and the entity held by the
		/// view model. The stage caption comes from the inherited GetЭтапCaptionByИИ for that same
		/// record, so the row and its caption always refer to one stage.
		/// </summary>
		protected override Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументИсполненияRowViewModel
			CreateVmRow(ПрекращениеОбязательствViewModel vm, bool многоЭтапов,
				Costs.Domain.Контракты.ИнформацияОбИсполнении ии)
		{
			return new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ПрекращениеОбязательствRowViewModel(ии,
				vm.Entity, многоЭтапов,
				GetЭтапCaptionByИИ(ии));
		}

		#endregion
	}
}
