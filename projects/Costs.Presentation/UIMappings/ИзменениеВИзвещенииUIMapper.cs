/*
 * Maps a change in a notice onto the notice-sending view. Number and description are bound
 * directly, and the change reason goes through a nested mapper over the view's reason sub-view.
 */
using Costs.Domain.Изменения;
using Costs.Presentation.View;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	public class ИзменениеВИзвещенииUIMapper : UIMapper<ИзменениеВИзвещении>
	{
		/// <summary>
		///     Конструктор
		/// </summary>
		public ИзменениеВИзвещенииUIMapper(IОтправкаИзвещенияView view)
		{
			Bind(x => x.Number, view.Number);
			Bind(x => x.Описание, view.Описание);
			ComponentBind(x => x.ПричинаИзменения, new Forms.Закупки.ОтправкаВЕис.Извещение.ОснованиеВнесенияИзмененийИзвещенияUIMapper(view.ОснованиеВнесенияИзмененийView));
		}
	}
}
