/*
 * Binds НомерРасчетногоСчета, НомерЛицевогоСчета and БИК of ПлатежныеРеквизиты to an
 * IПлатежныеРеквизитыMappingView. Unlike the other mappers, it keeps the view in a field and
 * registers bindings in an AddBindings override rather than in the constructor.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain;
using Costs.Domain.Справочники;

namespace Costs.Presentation.UIMappings
{
    public class ПлатежныеРеквизитыUIMapper : UIMapper<ПлатежныеРеквизиты>
    {
        private IПлатежныеРеквизитыMappingView view;

        public ПлатежныеРеквизитыUIMapper(IПлатежныеРеквизитыMappingView view)
            : base()
        {
            this.view = view;
        }

        /// <summary>
        /// Depends on the view field that is set in the constructor body; before that assignment,
        /// view is null.
        /// </summary>
        protected override void AddBindings()
        {
            Bind(x => x.НомерРасчетногоСчета, view.НомерРасчетногоСчета);
            Bind(x => x.НомерЛицевогоСчета, view.НомерЛицевогоСчета);
            Bind(x => x.БИК, view.БИК);
        }
    }
}
