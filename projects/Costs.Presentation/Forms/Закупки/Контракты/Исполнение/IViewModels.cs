/*
 * Declares view contracts for execution documents. IИИДокументViewModelView supplies a bindable
 * ИнформацияОбИсполнении combo source. Each derived interface adds one nested view or mapping view
 * for its document kind, and most of them also inherit IEditorView. The data sources here use
 * nullable dates and a nullable enum, so those fields can hold no value.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	internal interface IИИДокументViewModelView
	{
		IDataSource<common.ИИComboItem> ИнформацияОбИсполнении { get; }
	}

	internal interface IПоставкаViewModelView : IИИДокументViewModelView, IEditorView

	{
		IДокументОПоставкеView ДокументОПоставкеView { get; }

	}

	internal interface IОплатаViewModelView : IИИДокументViewModelView
	{
		IДокументОбОплатеView ДокументОбОплатеView { get; }
	}

	internal interface IНеустойкаViewModelView : IИИДокументViewModelView
	{
		Costs.Presentation.UIMappings.IНеустойкаMappingView НеустойкаView { get; }
	}

	internal interface IРасторжениеViewModelView : IИИДокументViewModelView, IEditorView
	{
		Costs.Presentation.UIMappings.IРасторжениеMappingView РасторжениеMappingView { get; }
	}

	internal interface IСписаниеНеустойкиMappingView
	{
		IDataSource<decimal> Сумма { get; }
		IDataSource<System.DateTime?> ДатаДокумента { get; }
		IDataSource<System.DateTime?> ДатаСписания { get; }
		IDataSource<string> НомерДокумента { get; }
		/// <summary>
		/// Nullable enum, so the source can hold null as well as any
		/// ОснованияСписанияНеустойкиШтрафаПени member.
		/// </summary>
		IDataSource<Domain.Контракты.Исполнение.ОснованияСписанияНеустойкиШтрафаПени?> ОснованиеСписания { get; }
	}

	internal interface IСписаниеНеустойкиViewModelView : IИИДокументViewModelView, IEditorView
	{
		IСписаниеНеустойкиMappingView СписаниеНеустойкиMappingView { get; }
	}
}
