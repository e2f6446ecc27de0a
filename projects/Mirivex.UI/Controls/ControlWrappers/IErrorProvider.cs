/*
 * Disposable error-indicator contract for controls. It places the icon, sets error text with a
 * DevExpress ErrorType that defaults to Default, and clears all errors.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using JetBrains.Annotations;

namespace Mirivex.Controls.ControlWrappers
{
	public interface IErrorProvider : IDisposable
	{
		[NotNull] void SetIconAlignment(Control control, ErrorIconAlignment alignment);

		void SetError(Control control, string errorText, ErrorType errorType = ErrorType.Default);

		void ClearErrors();
	}
}
