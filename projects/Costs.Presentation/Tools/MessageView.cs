/*
 * Shows modal XtraMessageBox dialogs that implement Costs.Controls.IMessageView and logs each call
 * through GlobalFormObjects.Log. Info, Error and Warning pass through ShowMessage, supplying a
 * fallback caption and an icon. The Question overloads and YesNoCancelQuestion turn the dialog
 * result into a bool or a bool?. The custom-text Question passes its button labels to the Showing
 * handler through two fields.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Clr;

namespace Costs.Tools
{
	public class LinkEventArgs : EventArgs
	{
		public string Link { get; set; }

		public LinkEventArgs(string Link )
			: base()
		{
			this.Link = Link;
		}
	}

	public class MessageView : Costs.Controls.IMessageView
	{
		#region Constructors

		public MessageView()
		{
		}

		public MessageView(IWin32Window owner)
		{
			Owner = owner;
		}

		#endregion

		#region Properties and indexers

		/// <summary>
		/// The log is read from GlobalFormObjects on every use, so a logger replaced there is
		/// picked up by the next call.
		/// </summary>
		private ILog Log => Costs.Controls.GlobalFormObjects.Log;
		public IWin32Window Owner{get;set;}

		#endregion

		#region Methods

		public void Info(string text, string caption)
		{
			// A null caption falls back to a Russian default, while an empty string is kept as
			// given.
			ShowMessage(text, caption ?? "Информация", MessageBoxIcon.None);
		}

		public void Error(string text, string caption)
		{
			ShowMessage(text, caption ?? "Ошибка", MessageBoxIcon.Hand);
		}

		public void Warning(string text, string caption)
		{
			ShowMessage(text, caption ?? "Предупреждение", MessageBoxIcon.Exclamation);
		}

		private void ShowMessage(string message, string title, MessageBoxIcon messageBoxIcon)
		{
			Log.Info("ShowMessage: {0}|{1}|{2}", message, title, messageBoxIcon);
			XtraMessageBox.Show(Owner, message, title, MessageBoxButtons.OK, messageBoxIcon);
		}

		public bool Question(string text, string caption, bool defaultOk = true)
		{
			var result = XtraMessageBox.Show(Owner, text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, defaultOk ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.OK;
			Log.Info("Question: {0}|{1}|{2} -> {3}", text, caption, defaultOk, result);
			return result;
		}

		/// <summary>
		/// Set by the four-argument Question just before the dialog opens and read by Args_Showing.
		/// </summary>
		string okText;
		string cancelText;

		public bool Question(string text, string caption, string okText, string cancelText)
		{
			this.okText = okText;
			this.cancelText = cancelText;

			var xtraMessageBoxArgs = new XtraMessageBoxArgs {Text = text, Caption = caption, Owner = Owner, Buttons = new[] { DialogResult.OK, DialogResult.Cancel }};
			xtraMessageBoxArgs.Showing += Args_Showing;
			var result = XtraMessageBox.Show(xtraMessageBoxArgs) == DialogResult.OK;

			Log.Info("Question: {0}|{1}|{2}|{3} -> {4}", text, caption, okText, cancelText, result);
			return result;
		}

		private void Args_Showing(object sender, XtraMessageShowingArgs e)
		{
			SetButtonTextAndWidth(e.Buttons[DialogResult.OK], okText);
			SetButtonTextAndWidth(e.Buttons[DialogResult.Cancel], cancelText);
		}

		internal static void SetButtonTextAndWidth(SimpleButton button, string text)
		{
			var w = button.Width;
			button.Text = text;
			// The width only grows: a 75-pixel button whose text needs 120 becomes 120, and one
			// needing 50 stays 75.
			button.Width = Math.Max(w, button.CalcBestSize().Width);
		}

		public bool? YesNoCancelQuestion(string text, string caption)
		{
			var result = XtraMessageBox.Show(Owner, text, caption, MessageBoxButtons.YesNoCancel);
			Log.Info("YesNoCancelQuestion: {0}|{1} -> {2}", text, caption, result);
			// Cancel maps to null, Yes to true, and any other result, such as No, to false.
			if (result == DialogResult.Cancel)
				return null;
			return result == DialogResult.Yes;
		}

		#endregion
	}
}
