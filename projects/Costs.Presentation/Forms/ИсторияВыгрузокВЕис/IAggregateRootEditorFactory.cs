/*
 * Factory contract whose only method returns an IЗакупкаEditor.
 */
using Costs.Presentation.Presenters.Editors;

namespace Costs.Presentation.Forms.ИсторияВыгрузокВЕис
{
	public interface IAggregateRootEditorFactory
	{
		IЗакупкаEditor CreateЗакупкаEditor();
	}
}
