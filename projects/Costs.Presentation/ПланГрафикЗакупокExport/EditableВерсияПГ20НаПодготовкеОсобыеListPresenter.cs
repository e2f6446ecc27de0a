/*
 * Shows special-purchase pairs in an editable grid, with a checkbox for sending to ЕИС and fields
 * for the change reason, change type and justification. The columns, validation and row colouring
 * are all set up in the constructor. Unlike the position grid, there is no injected editor here,
 * and "Сравнение с ЕИС" is a plain string column rather than a link.
 */
using System;
using Costs.Domain.ПГ20;
using Costs.Presentation.ПланГрафикЗакупокExport.Views;
using Mirivex.Controls.EditableDxGrid;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
	public class EditableВерсияПГ20НаПодготовкеОсобыеListPresenter : EditableObjectListPresenter<ОсобаяЗакупкаPair>
	{
		/// <summary>
		/// Rows are keyed by ТипОсобойЗакупки, so each type of special purchase identifies one row.
		/// </summary>
		public EditableВерсияПГ20НаПодготовкеОсобыеListPresenter(EditableDXGridView grid)
			: base(grid, pair=> pair.ТипОсобойЗакупки )
		{
			Check("Отметить для отправки в ЕИС", x => x.ВключитьВИзменения).Fix().NoSort().WidthByDefault(30)
				.String("№", x => x.ПорядковыйНомер).ReadOnly().WidthByDefault(50)
				.String("Название", x => x.Название).ReadOnly().WidthByDefault(300)
				.String("Сравнение с ЕИС", x => x.СравнениеСЕИС).WidthByDefault(130)
				.Enum<ПричинаВнесенияИзменений>("Причина изменений", x => x.ПричинаИзменений, null).WidthByDefault(300)
				.Enum<Domain.ПГ.ТипИзмененияПпг>("Тип изменений", x => x.ТипИзменения).WidthByDefault(150)
				.String("Обоснование внесения изменений", x => x.КомментарийКИзменению).WidthByDefault(300)
				.String("Уникальный номер позиции в плане-графике", x => x.ОсобаяПозицияЭЭ.РеестровыйНомер).ReadOnly().WidthByDefault(180)
				.ValidateObject(x => !x.ВключитьВИзменения || x.ПричинаИзменений.HasValue, "Необходимо выбрать причину изменений")
				.ValidateObject(x => !x.ВключитьВИзменения || x.ТипИзменения.HasValue, "Необходимо выбрать тип изменений")
				.ValidateObject(x => !x.ВключитьВИзменения || !string.IsNullOrWhiteSpace(x.КомментарийКИзменению), "Необходимо заполнить обоснование внесения изменений")
				.RowBackColorIf(PlanChangesColors.ИзмененнаяПозицияColor, x => x.ПозицияИзменена)
				.RowBackColorIf(PlanChangesColors.НоваяПозицияColor, x => x.НоваяПозиция);
		}
	}
}
