/*
 * Sets up the modal editor for a ПереплатаИВозвратПереплатыCollections document.
 * ПереплатаViewModel adds nothing to its generic base. The presenter builds its mapper from the
 * view and supplies an empty entity for new documents. The UI mapper binds the entity and the
 * selected execution-info combo item to the view's data sources.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.UIMappings;
using Mirivex.Clr.Standard;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	internal class ПереплатаViewModel : ИИДокументViewModelBase<ПереплатаИВозвратПереплатыCollections, ПереплатаViewModel>
	{
	}

	internal class ПереплатаViewModelPresenter : ViewModelPresenterBase<ПереплатаИВозвратПереплатыCollections, ПереплатаViewModel>
	{
		public ПереплатаViewModelPresenter(ПереплатаViewModelView view,
																	Func<(ИнформацияОбИсполнении ии, bool allowSelectAnotherИнформацияОбИсполнении)> getИИForNewDocument, bool многоЭтапов, Func<ИнформацияОбИсполнении, string> getЭтапCaption) :
			base(view, CreateMapper(view), getИИForNewDocument, многоЭтапов, getЭтапCaption)
		{
		}

		/// <summary>
		/// Static because it is called inside the base constructor call, before the instance
		/// exists.
		/// </summary>
		private static Mirivex.Presentation.Mapping.IUIMapper CreateMapper(ПереплатаViewModelView view)
		{
			return new ПереплатаViewModelUiMapper(view);
		}

		protected override ПереплатаИВозвратПереплатыCollections CreateEntityEntityOnAddNew()
		{
			// New documents start with empty collections; the user fills them through the list
			// control.
			return new ПереплатаИВозвратПереплатыCollections();
		}
	}

	internal class ПереплатаViewModelUiMapper : Mirivex.Presentation.Mapping.UIMapper<ПереплатаViewModel>
	{
		public ПереплатаViewModelUiMapper(ПереплатаViewModelView view) : base()
		{
			Bind(c => c.Entity, view.ПереплатаИВозвратПереплатыCollections);
			// The cast is needed because the view implements ИнформацияОбИсполнении explicitly, so
			// the member is not visible through the class type.
			Bind(x => x.ИнформацияОбИсполненииComboItem, ((IИИДокументViewModelView)view).ИнформацияОбИсполнении);
		}
	}
}
