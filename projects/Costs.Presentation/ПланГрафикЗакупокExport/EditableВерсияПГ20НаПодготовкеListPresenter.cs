/*
 * Shows purchase-plan position pairs in an editable grid, where each row can be marked for sending
 * to ЕИС together with a change reason, change type and justification. The constructor builds the
 * columns, row colouring and row validation in one fluent chain. The comparison link opens the
 * injected pair editor on a copy of the row, and the row is updated only when that editor
 * confirms.
 */
using System;
using Costs.Domain.ПГ20;
using Costs.Presentation.ПланГрафикЗакупокExport.Views;
using Mirivex.Controls.EditableDxGrid;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
	public class EditableВерсияПГ20НаПодготовкеListPresenter: EditableObjectListPresenter<ПозицияПланаГрафикаЗакупокPair>
	{
		private readonly IПозицияПланаГрафикаЗакупокPairEditor позицияПланаГрафикаPairEditor;

		/// <summary>
		/// Rows are keyed by ПозицияЭЭ.Id, the same value shown in the read-only "Идентификатор
		/// позиции" column.
		/// </summary>
		public EditableВерсияПГ20НаПодготовкеListPresenter(EditableDXGridView grid,
			IПозицияПланаГрафикаЗакупокPairEditor позицияПланаГрафикаPairEditor)
			: base(grid, pair=>pair.ПозицияЭЭ.Id)
		{
			this.позицияПланаГрафикаPairEditor = позицияПланаГрафикаPairEditor;

			Check("Отметить для отправки в ЕИС", x => x.ВключитьВИзменения).Fix().NoSort().WidthByDefault(30)
				.String("Название", x => x.ПозицияЭЭ.НаименованиеОбъектаЗакупки).ReadOnly().WidthByDefault(300)
				.Link("Сравнение с ЕИС", x => x.СравнениеСЕИС, x => ListPresenterOnLinkClick(x)).WidthByDefault(130)
				.Enum<ПричинаВнесенияИзменений>("Причина изменений", x => x.ПричинаИзменений, null).WidthByDefault(180)
				.Enum<Domain.ПГ.ТипИзмененияПпг>("Тип изменений", x => x.ТипИзменения)
				.Int("Идентификатор позиции", x => x.ПозицияЭЭ.Id).Fix().ReadOnly().WidthByDefault(140)
				.String("Обоснование внесения изменений", x => x.КомментарийКИзменению).DisableIf(ПричинаИзмененийНеактивна)
				.String("Уникальный номер позиции в плане-графике", x => x.ПозицияЭЭ.РеестровыйНомер).ReadOnly().WidthByDefault(180)
				.RowBackColorIf(PlanChangesColors.НоваяПозицияColor, x => x.НоваяПозиция)
				.RowBackColorIf(PlanChangesColors.ОтмененнаяПозицияColor, x => x.Отменена)
				.RowBackColorIf(PlanChangesColors.ИзмененнаяПозицияColor, x => x.ПозицияИзменена)
				.ValidateObject(x => !x.ВключитьВИзменения || ПричинаИзмененийНеактивна(x) || x.ПричинаИзменений.HasValue, "Необходимо выбрать причину изменений")
				.ValidateObject(x => !x.ВключитьВИзменения || ПричинаИзмененийНеактивна(x) || x.ТипИзменения.HasValue, "Необходимо выбрать тип изменений")
				.ValidateObject(x => !x.ВключитьВИзменения || ПричинаИзмененийНеактивна(x) || !string.IsNullOrWhiteSpace(x.КомментарийКИзменению), "Необходимо заполнить обоснование внесения изменений");
		}

		/// <summary>
		/// Rows flagged as new positions skip the reason, type and justification requirements.
		/// </summary>
		private bool ПричинаИзмененийНеактивна(ПозицияПланаГрафикаЗакупокPair pair)
			=> pair.НоваяПозиция;

		private void ListPresenterOnLinkClick(ПозицияПланаГрафикаЗакупокPair pair)
		{
			// Editing a copy leaves the grid row untouched when the editor returns false. Only a
			// confirmed edit replaces the record through UpdateRecord.
			var pairCopy = pair.CreateCopy();
			if(позицияПланаГрафикаPairEditor.Edit(pairCopy))
				UpdateRecord(pairCopy);
		}
	}
}
