/*
 * Maps a ЗапросЦен onto an IЗапросЦенMappingView by pairing each entity property with the view
 * member of the same name. The constructor stores the view in a field for AddBindings to read and
 * passes null to the base constructor. AddBindings binds the top-level dates, registry number,
 * responsible person and contract-condition texts directly. It then binds the nested
 * СведенияОбОбъектеЗакупки component through a separate nested set of bindings.
 */
using System.Linq.Expressions;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public class ЗапросЦенUIMapper : UIMapper<ЗапросЦен>
    {
        private IЗапросЦенMappingView view;

        public ЗапросЦенUIMapper(IЗапросЦенMappingView view)
            : base(null)
        {
            this.view = view;
        }

        protected override void AddBindings()
        {
            Bind(x => x.ДатаСоздания, view.ДатаСоздания);
            Bind(x => x.RegistryNum, view.RegistryNum);
            Bind(x => x.НаименованиеОбъектаЗакупки, view.НаименованиеОбъектаЗакупки);
            Bind(x => x.RequestStartDate, view.RequestStartDate);
            Bind(x => x.RequestEndDate, view.RequestEndDate);
            Bind(x => x.PurchaseStartDate, view.PurchaseStartDate);
            Bind(x => x.PurchaseEndDate, view.PurchaseEndDate);
            Bind(x => x.МестоПредоставленияЦеновойИнформации, view.МестоПредоставленияЦеновойИнформации);
            Bind(x => x.ОтветственноеЛицо, view.ОтветственноеЛицо);
            Bind(x => x.МестоПредоставленияЦеновойИнформацииДопИнфо, view.МестоПредоставленияЦеновойИнформацииДопИнфо);
            Bind(x => x.ОсновныеУсловияИсполненияКонтракта, view.ОсновныеУсловияИсполненияКонтракта);
            Bind(x => x.ПорядокОплаты, view.ПорядокОплаты);
            Bind(x => x.РазмерОбеспеченияИсполненияКонтракта, view.РазмерОбеспеченияИсполненияКонтракта);
            Bind(x => x.ТребованияКГарантийномуСрокуТРУ, view.ТребованияКГарантийномуСрокуТРУ);
            Bind(x => x.ТребованияКПорядкуПоставкиТРУ, view.ТребованияКПорядкуПоставкиТРУ);
            Bind(x => x.ТребованияКУсловиямИсполненияКонтрактаДопИнфо, view.ТребованияКУсловиямИсполненияКонтрактаДопИнфо);

            // The nested component's own properties bind to separate view controls, so its
            // description, identity information and purchase-object list are shown and edited as
            // individual fields rather than as one value.
            this.ComponentBind(x => x.СведенияОбОбъектеЗакупки, z =>
            {
                z.Bind(x => x.ОписаниеОбъектаЗакупки, view.ОписаниеОбъектаЗакупки);
                z.Bind(x => x.СведенияОпределяющиеИдентичностьИлиОднородностьТРУ, view.СведенияОпределяющиеИдентичностьИлиОднородностьТРУ);
                // This is the collection that ЗапросЦенEditor fills from purchase specifications
                // when synchronising, so the synchronised objects reach the view through this
                // binding.
                z.Bind(x => x.ОбъектыЗакупки, view.ОбъектыЗакупки);
            });
        }
    }
}
