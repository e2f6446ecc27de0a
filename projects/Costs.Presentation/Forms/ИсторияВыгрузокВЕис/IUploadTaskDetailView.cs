/*
 * Detail pane contract for one UploadTask. SetTask shows the task with its Violation list, and the
 * XML events carry an UploadTaskDocumentType that picks the request or the response document.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.ИнтеграцияООС;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.ИсторияВыгрузокВЕис
{
	public interface IUploadTaskDetailView
	{
		event EntityActionHandler<UploadTaskDocumentType> ОткрытьXmlClicked;
		event EntityActionHandler<UploadTaskDocumentType> СохранитьXmlКакClicked;
		event System.EventHandler НайтиОбъектClicked;

		SaveFileDialog SaveFileDialog { get; }
		
		void SetTask(UploadTask task, IList<Violation> violations);

		IValidationFailsView GetValidationFailsView();
	}
}
