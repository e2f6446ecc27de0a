/*
 * Message dialogs: info, error and warning notices, yes/no questions with a default choice or
 * custom button texts, and a three-way question returning bool?.
 */
namespace Costs.Controls
{
	public interface IMessageView
	{
		void Info(string text, string caption = null);
		void Error(string text, string caption = null);
		void Warning(string text, string caption = null);
		bool Question(string text, string caption = null, bool defaultOk = true);
		bool Question(string text, string caption, string okText, string cancelText);
		bool? YesNoCancelQuestion(string text, string caption = null);
	}
}
