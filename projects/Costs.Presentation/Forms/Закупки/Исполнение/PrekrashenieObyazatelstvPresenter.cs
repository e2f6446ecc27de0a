/*
 * Presenter and UI mapper for the ПрекращениеОбязательств document editor. The presenter hands the
 * base class the view, a mapper built from it, the callback that picks execution info for a new
 * document, the stage flag and the caption function. The mapper binds the execution-info combo
 * item directly. It maps Entity through a nested ПрекращениеОбязательствUIMapper over the same
 * view, so the view interface has to be usable as an IПрекращениеОбязательствMappingView.
 */
using System;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.UIMappings;
using Mirivex.Domain;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Контракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	internal class ПрекращениеОбязательствViewModelPresenter : ViewModelPresenterBase<ПрекращениеОбязательств,
		ПрекращениеОбязательствViewModel>
	{
		public ПрекращениеОбязательствViewModelPresenter(
																	Func<(ИнформацияОбИсполнении ии, bool allowSelectAnotherИнформацияОбИсполнении)> getИИForNewDocument,
																	IПрекращениеОбязательствViewModelView view, bool многоЭтапов, Func<ИнформацияОбИсполнении, string> getЭтапCaption) :
			base(view, CreateMapper(view), getИИForNewDocument, многоЭтапов, getЭтапCaption)
		{
		}

		/// <summary>
		/// Static because it runs inside the base constructor call, before the instance exists.
		/// </summary>
		static Mirivex.Presentation.Mapping.IUIMapper CreateMapper(IПрекращениеОбязательствViewModelView view)
		{
			return new ПрекращениеОбязательствViewModelUiMapper(view);
		}

		protected override ПрекращениеОбязательств CreateEntityEntityOnAddNew()
		{
			// A new document's termination date defaults to the current local date with the time
			// part zeroed.
			var today = System.DateTime.Today;
			return new ПрекращениеОбязательств { ДатаПрекращения = today};
		}
	}

	internal class ПрекращениеОбязательствViewModelUiMapper : Mirivex.Presentation.Mapping.UIMapper<ПрекращениеОбязательствViewModel>
	{
		/// <summary>
		/// Kept so that AddBindings can reach the view when the bindings are built.
		/// </summary>
		private readonly IПрекращениеОбязательствViewModelView _view;

		public ПрекращениеОбязательствViewModelUiMapper(IПрекращениеОбязательствViewModelView view) : base()
		{
			_view = view;
		}

		protected override void AddBindings()
		{
			Bind(x => x.ИнформацияОбИсполненииComboItem, _view.ИнформацияОбИсполнении);
			// Entity fields are bound through a child mapper, so the reason, date, note and files
			// use the same bindings as ПрекращениеОбязательствUIMapper.
			ComponentBind(c => c.Entity, new ПрекращениеОбязательствUIMapper(_view));
		}
	}

}
