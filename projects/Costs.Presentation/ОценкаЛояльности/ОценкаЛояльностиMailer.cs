/*
 * Sends the loyalty feedback mail through MailerBase, passing the product name, subject and body
 * on to it. The subclass supplies the sender address, the recipient list parsed from a
 * comma-separated string, and the sender password.
 */
using Mirivex.Clr;
using Mirivex.Presentation;
using System.Linq;
using System.Net.Mail;


namespace Costs.Presentation.ОценкаЛояльности
{
	/// <summary>
	///   Произведет сборку и отправку письма при создании!
	/// </summary>
	internal class ОценкаЛояльностиMailer : MailerBase
	{
		private string mailTo;

		public ОценкаЛояльностиMailer ( string productName, string title, string body, string mailTo )
			: base (productName, title, body)
		{
			this.mailTo = mailTo;
		}

		protected override MailAddress FromAddress
		{
			get { return new MailAddress ("bugreporter@feedback.example", this.ProductName); }
		}

		protected override MailAddress[] ToAddress
		{
			get
			{
				// Every comma-separated part becomes one recipient. An empty part, such as one
				// left by a trailing comma, makes the MailAddress constructor throw.
				return mailTo.Split (',').Select (x=> new MailAddress (x)).ToArray ();
			}
		}

		protected override string FromPassword
		{
			get { return "<password>";}
		}
	}
}
