/*
 * Declares the editor view for a ЛекарственныйПрепарат4Контракт record. A mapping interface
 * exposes one IDataSource per field for two-way binding, and the editor interface joins it with
 * IEditorView. It adds a mode setter for records loaded from ЕИС, three user-action events and a
 * visibility setter. IЛекарственныйПрепаратEditView has the same members and takes its fields from
 * a separate mapping interface.
 */
using System;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Лп
{
	public interface IЛекарственныйПрепарат4КонтрактMappingView
	{
		IDataSource<string> ВнешнийКодМНН { get; }
		IDataSource<string> ВнешнийКодТН { get; }
		IDataSource<string> МНН { get; }
		IDataSource<string> КодМНН { get; }
		IDataSource<bool> IsЖНВЛП { get; }
		IDataSource<string> ТорговоеНаименование { get; }
		IDataSource<string> КодТН { get; }
		IDataSource<string> ЛекарственнаяФорма { get; }
		IDataSource<string> ЕдиницаИзмеренияДозировкиКодОКЕИ { get; }
		IDataSource<decimal> ЗначениеДозировки { get; }
		IDataSource<string> НомерРегУдостоверения { get; }
		IDataSource<string> ВладелецРегУдостоверения { get; }
		IDataSource<string> Производитель { get; }
		IDataSource<string> ПолнаяФормаДозировки { get; }
		/// <summary>
		/// Bound to a Страна domain object rather than to a code string.
		/// </summary>
		IDataSource<Страна> Страна { get; }
		IDataSource<string> ПервичнаяУпаповка { get; }
		IDataSource<decimal> КолвоВПервичнойУпаковке { get; }
		IDataSource<int> КолвоВоВторичнойУпаковке { get; }
		/// <summary>
		/// Nullable, unlike the other quantities, so the field can be empty; SetSumaryPQVisibility
		/// controls whether its editor is shown.
		/// </summary>
		IDataSource<decimal?> SumaryPackagingQuantity { get; }
		IDataSource<string> КомплектностьУпаковки { get; }
		IDataSource<string> ПричинаИзмененияCode { get; }
	}

	public interface IЛекарственныйПрепарат4КонтрактEditView : IEditorView, IЛекарственныйПрепарат4КонтрактMappingView
	{
		void SetЗагруженоИзЕисMode(bool загруженоИзЕис);

		event EventHandler AssignЛекарственныйПрепаратИзСправочника;

		event EventHandler Редактировать;

		event EventHandler ОбновитьИнформациюИзСправочника;

		void SetSumaryPQVisibility(bool visible);
	}
}
