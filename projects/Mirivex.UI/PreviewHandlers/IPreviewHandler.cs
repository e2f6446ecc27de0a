/*
 * COM import of the Windows preview handler interface by its IID, declared IUnknown-based, so the
 * method order must match the native vtable.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PreviewHandlers
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("8895b1c6-b41f-4c1c-a562-0d564250836f")]
	interface IPreviewHandler
	{
		void SetWindow([In] IntPtr hwnd, [In] ref Rectangle rect);
		void SetRect([In] ref Rectangle rect);
		void DoPreview();
		void Unload();
		void SetFocus();
		void QueryFocus([Out] out IntPtr phwnd);
		/// <summary>
		/// PreserveSig returns the native HRESULT as this uint instead of turning a failure into an
		/// exception.
		/// </summary>
		[PreserveSig]
		uint TranslateAccelerator([In] ref Message pmsg);
	}
}
