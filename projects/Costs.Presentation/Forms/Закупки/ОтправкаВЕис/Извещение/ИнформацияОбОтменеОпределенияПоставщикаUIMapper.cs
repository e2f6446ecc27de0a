/*
 * Builds a mapper that connects cancellation info to its view. The free-text description is bound
 * to a view control, and the change reason is handed to a nested mapper for the reason's sub-view.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Извещение
{
    using Costs.Eis.FZ44.Export.XmlGenerators.Извещения;
    using Costs.Presentation.View.Controls;
    using Costs.Presentation.View;
    using Mirivex.Presentation.Mapping;

    public class ИнформацияОбОтменеОпределенияПоставщикаUIMapper : UIMapper<ИнформацияОбОтменеОпределенияПоставщика>
    {
        public ИнформацияОбОтменеОпределенияПоставщикаUIMapper(IИнформацияОбОтменеОпределенияПоставщикаView view)
            : base()
        {
            this.Bind(x => x.ДополнительнаяИнформация, view.Описание);

            // The reason is mapped as a nested component, so all of its fields come from the
            // separate reason control, not from this view.
            this.ComponentBind(x => x.ПричинаИзменения, new ОснованиеВнесенияИзмененийИзвещенияUIMapper(view.ОснованиеВнесенияИзмененийView));
        }
    }
}
