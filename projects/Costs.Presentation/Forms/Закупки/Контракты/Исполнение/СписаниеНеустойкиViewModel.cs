/*
 * Builds the edit dialog for a penalty write-off document, in the same form as the termination
 * dialog. The presenter builds a mapper over its view that binds the selected execution info and
 * maps the entity through СписаниеНеустойкиUIMapper. New entities start with today's date.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    using System;
    using System.ComponentModel;
    using Costs.Domain.Контракты;
    using Costs.Domain.Контракты.Исполнение;
    using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;

    [Description("Списание неустойки")]
    internal class СписаниеНеустойкиViewModel : ИИДокументViewModelBase<СписаниеНеустойки, СписаниеНеустойкиViewModel>
    {

    }

    internal class СписаниеНеустойкиViewModelPresenter : ViewModelPresenterBase<СписаниеНеустойки, СписаниеНеустойкиViewModel>
    {
        /// <summary>
        /// Takes the concrete view type but builds the mapper against its interface, so the
        /// bindings go to the same dialog.
        /// </summary>
        public СписаниеНеустойкиViewModelPresenter(Func<(ИнформацияОбИсполнении, bool)> getИИForNewDocument, СписаниеНеустойкиViewModelView view, bool многоЭтапов, Func<ИнформацияОбИсполнении, string> getЭтапCaption)
            : base(view, CreateMapper(view), getИИForNewDocument, многоЭтапов, getЭтапCaption)
        {
        }

        private static IUIMapper CreateMapper(IСписаниеНеустойкиViewModelView view)
        {
            return new СписаниеНеустойкиViewModelUiMapper( view);
        }

        /// <summary>
        /// The document date and write-off date both come from one DateTime.Today value.
        /// </summary>
        protected override СписаниеНеустойки CreateEntityEntityOnAddNew()
        {
            var date = DateTime.Today;
            return new СписаниеНеустойки
            {
                ДатаДокумента = date,
                ДатаСписания = date
            };
        }
    }

    internal class СписаниеНеустойкиViewModelUiMapper : UIMapper<СписаниеНеустойкиViewModel>
    {
        private readonly IСписаниеНеустойкиViewModelView _view;

        public СписаниеНеустойкиViewModelUiMapper(IСписаниеНеустойкиViewModelView view)
        {
            _view = view;
        }

        /// <summary>
        /// The execution info source is reached through the shared execution document interface,
        /// and entity fields through the view's mapping view.
        /// </summary>
        protected override void AddBindings()
        {
            Bind(x => x.ИнформацияОбИсполненииComboItem, ((IИИДокументViewModelView)_view).ИнформацияОбИсполнении);
            ComponentBind(x => x.Entity, new СписаниеНеустойкиUIMapper(_view.СписаниеНеустойкиMappingView));
        }
    }
}
