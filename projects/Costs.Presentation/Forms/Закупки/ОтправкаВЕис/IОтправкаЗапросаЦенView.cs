/*
 * Dialog contract for choosing ПрикрепленныйФайлВЗакупке attachments before sending. It returns a
 * WinForms DialogResult, and afterwards the caller reads back the selected files and a reason and
 * version number.
 */
using System;
using System.Windows.Forms;
using Costs.Domain;

namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис
{
	public interface IОтправкаЗапросаЦенView
	{
		event EventHandler OnAddFile;
		event Action OkClicked;

		DialogResult ShowDialogView(System.Collections.Generic.IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles);
		
		/// <summary>
		/// The flag decides whether the modification reason input is shown.
		/// </summary>
		DialogResult ShowDialogView(System.Collections.Generic.IEnumerable<ПрикрепленныйФайлВЗакупке> allFiles,bool showModificationReason);

		void AddFileItem(ПрикрепленныйФайлВЗакупке file);
		System.Collections.Generic.ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles();

		string GetModificationReason();

		string GetModificationVersionNumber();
		
		void CloseDialogView();
	}
}
