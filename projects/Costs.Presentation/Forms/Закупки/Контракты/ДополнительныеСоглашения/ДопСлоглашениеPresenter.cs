/*
 * Modal editor presenter for a supplementary agreement, passing its view and mapper straight to
 * the base class.
 */
using System;
using Costs.Domain.Контракты;
using Costs.Presentation.View.Editors;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.Контракты.ДополнительныеСоглашения
{
	public class ДопСлоглашениеPresenter : Mirivex.Presentation.ModalEditorPresenter<ДопСоглашение>
	{
		public ДопСлоглашениеPresenter(ДопСоглашениеEditView view, IUIMapper uiMapper) : base(view, uiMapper)
		{
		}

		/// <summary>
		/// A newly added agreement starts with today's date, with the time part zero, as its
		/// conclusion date.
		/// </summary>
		protected override ДопСоглашение CreateEntityOnAddNew()
			=> new ДопСоглашение { ДатаЗаключения = DateTime.Today };
	}
}
