/*
 * Connects the penalty document view model to its view. The selected execution-information item
 * binds to the view's selector, and the wrapped penalty entity is passed to the penalty mapper
 * over the nested penalty view.
 */
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Неустойки;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Неустойки
{
    internal class НеустойкаViewModelUiMapper : UIMapper<НеустойкаViewModel>
    {
        readonly IНеустойкаViewModelView _view;



        public НеустойкаViewModelUiMapper( IНеустойкаViewModelView view )
            : base()
        {
            _view = view;
        }



        protected override void AddBindings()
        {
            Bind( x => x.ИнформацияОбИсполненииComboItem, _view.ИнформацияОбИсполнении );
            ComponentBind( x => x.Entity, new НеустойкаUIMapper( _view.НеустойкаView ) );
        }
    }
}
