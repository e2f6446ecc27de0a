using System;
using System.Net;
using System.Net.Mail;

namespace Mirivex.Presentation
{
	/// <summary>
	/// A letter from the program: the subclass names the sender, the recipients and the sender's
	/// password; TrySendEmail sends it over SMTP and reports failure instead of throwing.
	/// </summary>
	public abstract class MailerBase
	{
		/// <summary>The SMTP host; this machine unless the subclass names another.</summary>
		protected virtual string SmtpHost
		{
			get { return "localhost"; }
		}

		protected MailerBase(string productName, string title, string body)
		{
			ProductName = productName;
			Title = title;
			Body = body;
		}

		public string ProductName { get; private set; }

		public string Title { get; private set; }

		public string Body { get; private set; }

		protected abstract MailAddress FromAddress { get; }

		protected abstract MailAddress[] ToAddress { get; }

		protected abstract string FromPassword { get; }

		/// <summary>
		/// Sends the letter; false when it could not be built or sent.
		/// </summary>
		public bool TrySendEmail()
		{
			try
			{
				var from = FromAddress;
				using (var message = new MailMessage { From = from, Subject = Title, Body = Body })
				using (var client = new SmtpClient(SmtpHost) { Credentials = new NetworkCredential(from.Address, FromPassword) })
				{
					foreach (var to in ToAddress)
					{
						message.To.Add(to);
					}
					client.Send(message);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
