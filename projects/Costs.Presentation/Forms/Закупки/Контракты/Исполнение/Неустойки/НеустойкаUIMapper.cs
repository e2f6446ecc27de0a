/*
 * Maps a penalty entity onto its editing view. The payment field and the files list bind directly,
 * while the accrual and refund parts each get their own nested mapper and view.
 */
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Неустойки
{
    public class НеустойкаUIMapper : UIMapper<Неустойка>
    {
        readonly IНеустойкаMappingView view;

        public НеустойкаUIMapper( IНеустойкаMappingView view )
            : base()
        {
            this.view = view;
        }

        protected override void AddBindings()
        {
            Bind( x => x.ОплатаНеустойки, view.ОплатаНеустойкиНачисление );
            ComponentBind( x => x.Начисление, new НачислениеНеустойкиUIMapper( view.НачислениеView ) );
            // Only the refund mapper is also tied to the view's ВозвратActivator.
            ComponentBind( x => x.Возврат, new
                ВозвратИзлишнеУплаченнойНеустойкиUIMapper( view.ВозвратView ) ).Activator( view.ВозвратActivator );
            Bind( z => z.Файлы, view.Файлы );
        }
    }
}
