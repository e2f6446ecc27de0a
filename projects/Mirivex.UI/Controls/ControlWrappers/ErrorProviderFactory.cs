/*
 * Validation results are shown through one IErrorProvider interface, backed either by the
 * DevExpress provider or by the plain Windows Forms one. Callers choose the backing through the
 * two factory methods. Each adapter owns its provider and disposes it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Mirivex.Controls.ControlWrappers
{
	/// <summary>
	/// Создаёт провайдеры ошибок, которыми обёртки контролов показывают результат проверки.
	/// </summary>
	public static class ErrorProviderFactory
	{
		/// <summary>
		/// Провайдер DevExpress с типами значков (ошибка, предупреждение, информация).
		/// </summary>
		public static IErrorProvider Create(Control control)
		{
			// A null control, or a control not yet placed on a form, yields a provider with no
			// container.
			return new DxErrorProviderAdapter(control?.FindForm());
		}

		/// <summary>
		/// Обычный провайдер Windows Forms: один значок ошибки для любого типа.
		/// </summary>
		public static IErrorProvider CreateWin()
		{
			return new WinErrorProviderAdapter();
		}

		private sealed class DxErrorProviderAdapter : IErrorProvider
		{
			private readonly DXErrorProvider provider;

			public DxErrorProviderAdapter(ContainerControl container)
			{
				// Without a container the provider is created unattached.
				provider = container != null ? new DXErrorProvider(container) : new DXErrorProvider();
			}

			public void SetIconAlignment(Control control, ErrorIconAlignment alignment) => provider.SetIconAlignment(control, alignment);

			public void SetError(Control control, string errorText, ErrorType errorType = ErrorType.Default) => provider.SetError(control, errorText, errorType);

			public void ClearErrors() => provider.ClearErrors();

			public void Dispose() => provider.Dispose();
		}

		private sealed class WinErrorProviderAdapter : IErrorProvider
		{
			/// <summary>
			/// NeverBlink keeps the icon steady instead of flashing when an error is set.
			/// </summary>
			private readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

			public void SetIconAlignment(Control control, ErrorIconAlignment alignment) => provider.SetIconAlignment(control, alignment);

			/// <summary>
			/// The error type is dropped here, and null text becomes an empty string, which clears
			/// the control's error.
			/// </summary>
			public void SetError(Control control, string errorText, ErrorType errorType = ErrorType.Default) => provider.SetError(control, errorText ?? "");

			public void ClearErrors() => provider.Clear();

			public void Dispose() => provider.Dispose();
		}
	}
}
