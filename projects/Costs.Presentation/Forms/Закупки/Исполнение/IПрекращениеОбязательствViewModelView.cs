using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	/// <summary>
	/// Editor of an end-of-obligations document: the execution information it belongs to and the document's own
	/// fields, which the view maps itself.
	/// </summary>
	internal interface IПрекращениеОбязательствViewModelView : IИИДокументViewModelView, IEditorView, IПрекращениеОбязательствMappingView
	{
	}
}
