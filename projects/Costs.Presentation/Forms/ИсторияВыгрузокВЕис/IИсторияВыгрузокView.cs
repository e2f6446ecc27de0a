/*
 * Declares UploadTaskDocumentType and the upload history list view. The presenter fills the list
 * with UploadTask items, tracks the selection and shows an IUploadTaskDetailView for it. Refresh,
 * timer and cancel events drive the updates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Domain.ИнтеграцияООС;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ИсторияВыгрузокВЕис

{
	public enum UploadTaskDocumentType
	{
		Request,
		Response
	}

	public interface IИсторияВыгрузокView : IView
	{
		event EventHandler RefreshClicked;
		event EventHandler TimerTick;
		event EventHandler XmlSenderClicked;
		event EventHandler SelectionChanged;
		event EventHandler CancelClicked;
		event EventHandler ShowAllUsersClicked;
		
		void SetCancelVisible(bool visible);
		
		UploadTask GetSelected();
		void SetSelected(UploadTask toSelect);

		IUploadTaskDetailView DetailView { get; }

		void SetDetailViewVisibility(bool visible);

		void FillList(IEnumerable<UploadTask> tasks);

		IValidationFailsView GetValidationFailsView();

		/// <summary>
		/// Set-only callback from an int key to a display name, so the list can show names without
		/// looking them up itself.
		/// </summary>
		Func<int, string> ЗаказчикNameProvider { set; }

		bool ShowAllUsers { get; }
	}
}
