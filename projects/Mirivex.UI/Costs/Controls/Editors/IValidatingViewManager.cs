/*
 * Manages an OK/cancel view with validation. It holds the OK sign and enabled state, shows, hides,
 * fills or clears an error pane, and raises OK, cancel, revalidate and close-validations events.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Controls.Editors
{
	public interface IValidatingViewManager
	{
		OkSignEnum OkSign { get; set; }
		bool OkEnabled { get; set; }
		bool IsErrorPanelShown { get; }

		event EventHandler OkClicked;
		event EventHandler CancelClicked;
		event EventHandler RevalidateClicked;
		event EventHandler CloseValidationsClicked;

		void HideErrorsPane();
		void ShowErrorsPane();
		void SetErrors(ErrorsEventArgs errors);
		void ClearErrors();
	}
}
