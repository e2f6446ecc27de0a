/*
 * Editor view for ЛекарственныйПрепарат that combines IEditorView with
 * IЛекарственныйПрепаратMappingView field bindings and has the same mode, event and visibility
 * members as the 4Контракт variant.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Лп
{
	public interface IЛекарственныйПрепаратEditView : IEditorView, global::Costs.Presentation.UIMappings.IЛекарственныйПрепаратMappingView
	{
		void SetЗагруженоИзЕисMode(bool загруженоИзЕис);

		event EventHandler AssignЛекарственныйПрепаратИзСправочника;

		event EventHandler Редактировать;

		event EventHandler ОбновитьИнформациюИзСправочника;

		void SetSumaryPQVisibility(bool visible);
	}
}
