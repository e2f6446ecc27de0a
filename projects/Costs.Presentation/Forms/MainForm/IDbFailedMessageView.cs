/*
 * View contract for a database-failure message window. It has a settable warning text and an
 * ErrorType. A confirmation toggle is reported through СогласенChanged and GetСогласен, and a
 * continue button can be enabled by the presenter.
 */
using System;
using System.Windows.Forms;
using Mirivex.UICommon;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Costs.Presentation.Forms.MainForm
{
	public interface IDbFailedMessageView : IView
	{
		event EventHandler СогласенChanged;

		event EventHandler ПродолжитьClicked;

		void ПродолжитьBtnEnabled(bool enabled);

		bool GetСогласен();

		void Close();

		string WarningText { get; set; }

		void SetType(ErrorType errType);

		void SetConfirmationVisible(bool visible);
	}
}
