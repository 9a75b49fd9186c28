using Talnelia.Util.Logging;

namespace Talnelia._360Sync.Platform
{
	/// <summary>
	/// Sends an e-mail through SMTP (System.Net.Mail.SmtpClient) with the server, port, SSL and credentials of the settings passed.
	/// </summary>
	internal static class EmailSender
	{
		public static bool SendEmail(EmailSettings settings, string toEmail, string subject, string body, string cc = null,
		                             string bcc = null, string[] attachments = null, Logger log = null,
		                             bool throwErrorOnSendFailure = false, bool throwErrorWhenAttachmentNotFound = false)
		{
			return settings.SendEmail(toEmail, subject, body, cc, bcc, attachments, log, throwErrorOnSendFailure, throwErrorWhenAttachmentNotFound);
		}
	}
}
