/*
 * Holds the settings objects for three external service connections, for the plugin and
 * configuration directories, for notification email and for pruning log files. Most classes are
 * field-backed property bags whose constructors set defaults. Only EmailSettings has behaviour.
 * Its SendEmail builds an SmtpClient through CreateClient and a MailMessage through CreateEmail,
 * sends the message and disposes both. It then reports any failure either as a false result or as
 * a rethrown exception, depending on its flags.
 */
using System;
using System.Net;
using System.Net.Mail;
using Talnelia.Util.Logging;

namespace Talnelia._360Sync.Platform
{
	public class ProcoreConnectionSettings
	{
		private string _clientId;

		private string _clientSecret;

		private string _callbackUrl;

		private string _email;

		private bool _useCustomApplicationCredentials;
		
		/// <summary>
		/// All strings start as empty rather than null, and custom credentials start off. The
		/// setters store whatever is assigned, null included.
		/// </summary>
		public ProcoreConnectionSettings()
		{
			_clientId = "";
			_clientSecret = "";
			_callbackUrl = "";
			_email = "";
			_useCustomApplicationCredentials = false;
		}

		public string ClientId
		{
			get
			{
				return _clientId;
			}
			set
			{
				_clientId = value;
			}
		}

		public string ClientSecret 
		{
			get
			{
				return _clientSecret;
			}
			set
			{
				_clientSecret = value;
			}
		}

		public string CallbackUrl
		{
			get
			{
				return _callbackUrl;
			}
			set
			{
				_callbackUrl = value;
			}
		}

		public string Email
		{
			get
			{
				return _email;
			}
			set
			{
				_email = value;
			}
		}

		public bool UseCustomApplicationCredentials
		{
			get
			{
				return _useCustomApplicationCredentials;
			}
			set
			{
				_useCustomApplicationCredentials = value;
			}
		}
	}

	public class BluebeamConnectionSettings
	{
		private string _clientId;

		private string _clientSecret;

		private string _callbackUrl;

		private string _email;

		private bool _useCustomApplicationCredentials;

		public BluebeamConnectionSettings()
		{
			_clientId = "";
			_clientSecret = "";
			_callbackUrl = "";
			_email = "";
			_useCustomApplicationCredentials = false;
		}

		public string ClientId
		{
			get
			{
				return _clientId;
			}
			set
			{
				_clientId = value;
			}
		}

		public string ClientSecret
		{
			get
			{
				return _clientSecret;
			}
			set
			{
				_clientSecret = value;
			}
		}

		public string CallbackUrl
		{
			get
			{
				return _callbackUrl;
			}
			set
			{
				_callbackUrl = value;
			}
		}

		public string Email
		{
			get
			{
				return _email;
			}
			set
			{
				_email = value;
			}
		}

		public bool UseCustomApplicationCredentials
		{
			get
			{
				return _useCustomApplicationCredentials;
			}
			set
			{
				_useCustomApplicationCredentials = value;
			}
		}
	}

	public class AsiteConnectionSettings
	{
		private string _username;

		private string _password;

		public AsiteConnectionSettings()
		{
			_username = string.Empty;
			_password = string.Empty;
		}

		public string Username
		{
			get
			{
				return _username;
			}
			set
			{
				_username = value;
			}
		}

		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				_password = value;
			}
		}
	}

	public class DirectorySettings
	{
		private string _plugins;

		private string _configurations;

		public DirectorySettings()
		{
			_plugins = "";
			// The default is read from the process's working directory when the object is built,
			// so it depends on where the process was started. Plugins defaults to an empty path.
			_configurations = Environment.CurrentDirectory;
		}

		public string Plugins
		{
			get
			{
				return _plugins;
			}
			set
			{
				_plugins = value;
			}
		}

		public string Configurations
		{
			get
			{
				return _configurations;
			}
			set
			{
				_configurations = value;
			}
		}
	}

	public class EmailSettings : IEmailSettings
	{
		private string _server;

		private int _port;

		private string _fromEmail;

		private string _toEmail;

		private string _username;

		private string _password;

		private bool _useSSL;

		private bool _sendOnSuccess;

		private bool _sendOnError;

		private bool _includeLogs;
		
		// KEEP this parameterless CTOR as *internal*.
		internal EmailSettings()
		{
			Server = "";
			// The defaults are port 587 with SSL off and empty addresses and credentials. The
			// three send and log flags keep their false defaults.
			Port = 587;
			UseSSL = false;
			FromEmail = "";
			ToEmail = "";
			UserName = "";
			Password = "";
		}

		/// <summary>
		/// Null strings become empty strings. ToEmail is not set here and stays null, but SendEmail
		/// and CreateEmail take the recipient as a parameter, so they do not read it.
		/// </summary>
		public EmailSettings(string server, int port, bool useSSL, string fromEmail,
		                     string username, string password)
		{
			Server = server ?? "";
			Port = port;
			UseSSL = useSSL;
			FromEmail = fromEmail ?? "";
			UserName = username ?? "";
			Password = password ?? "";
		}

		public string Server
		{
			get => _server;
			set => _server = value;
		}

		public int Port
		{
			get => _port;
			set => _port = value;
		}

		public string MailType { get; set; }

		public bool UseOwa { get; set; }

		public bool UseImap { get; set; }

		public bool UsePop3 { get; set; }

		public string FromEmail
		{
			get => _fromEmail;
			set => _fromEmail = value;
		}

		public string ToEmail
		{
			get => _toEmail;
			set => _toEmail = value;
		}

		public string UserName
		{
			get => _username;
			set => _username = value;
		}

		public string Password
		{
			get => _password;
			set => _password = value;
		}

		public bool UseSSL
		{
			get => _useSSL;
			set => _useSSL = value;
		}

		public bool SendOnSuccess
		{
			get => _sendOnSuccess;
			set => _sendOnSuccess = value;
		}

		public bool SendOnError
		{
			get => _sendOnError;
			set => _sendOnError = value;
		}

		public bool IncludeLogs
		{
			get => _includeLogs;
			set => _includeLogs = value;
		}

		public SmtpClient CreateClient()
		{
			SmtpClient smtpClient = new SmtpClient
				{
					Host = Server,
					Port = Port,
					EnableSsl = UseSSL,
					DeliveryMethod = SmtpDeliveryMethod.Network
				};

			// Credentials are attached only when a user name is present. Otherwise the client
			// keeps its default credential settings. The caller owns the returned client and must
			// dispose it.
			if (!string.IsNullOrEmpty(UserName))
			{
				smtpClient.UseDefaultCredentials = false;
				smtpClient.Credentials = new NetworkCredential(UserName, Password);
			}

			return smtpClient;
		}

		public MailMessage CreateEmail(string toEmail, string subject, string body, string cc = null,
		                               string bcc = null, string[] attachments = null, Logger log = null,
		                               bool throwErrorWhenAttachmentNotFound = false)
		{
			// When no logger is given, a no-op delegate stands in, so the error paths below need
			// no null checks.
			Action<string, Exception> logError = (_, __) => { };
			if (log != null)
			{
				logError = log.Error;
			}

			toEmail = (toEmail ?? "").Trim().Replace(';', ',');
			cc = (cc ?? "").Trim().Replace(';', ',');
			bcc = (bcc ?? "").Trim().Replace(';', ',');

			subject = subject ?? "";
			body = body ?? "";

			// This constructor throws on an empty or malformed FromEmail or toEmail. CreateEmail
			// does not catch that, so the exception reaches the caller.
			MailMessage mailMsg = new MailMessage(FromEmail, toEmail, subject, body);

			// CC and BCC are added only when non-empty, because adding an empty address string to
			// the collection throws.
			if (!string.IsNullOrEmpty(cc))
			{
				mailMsg.CC.Add(cc);
			}

			if (!string.IsNullOrEmpty(bcc))
			{
				mailMsg.Bcc.Add(bcc);
			}

			// A missing file is skipped silently unless the flag is set. When it is set, the
			// FileNotFoundException thrown below is caught, logged and rethrown. Errors from the
			// Attachment constructor are logged, and they are swallowed when the flag is false.
			foreach (var file in attachments ?? Array.Empty<string>())
			{
				try
				{
					if (System.IO.File.Exists(file))
					{
						mailMsg.Attachments.Add(new Attachment(file));
					}
					else if (throwErrorWhenAttachmentNotFound)
					{
						throw new System.IO.FileNotFoundException($"Attachment file '{file}' was not found.", file);
					}
				}
				catch (Exception ex)
				{
					logError($"Error creating email attachment for file '{file}'.", ex);

					// error out if we need to worry about attachments being missing
					if (throwErrorWhenAttachmentNotFound)
					{
						throw;
					}
				}
			}

			return mailMsg;
		}

		public bool SendEmail(string toEmail, string subject, string body, string cc = null, string bcc = null,
		                      string[] attachments = null, Logger log = null,
		                      bool throwErrorOnSendFailure = false, bool throwErrorWhenAttachmentNotFound = false)
		{
			Action<string> logInfo = (_) => { };
			Action<string, Exception> logError = (_, __) => { };
			if (log != null)
			{
				logInfo = log.Info;
				logError = log.Error;
			}

			// The tripled braces in the interpolated string emit literal braces around this
			// object's ToString() text.
			logInfo($"Sending Email To: '{toEmail}' From: '{FromEmail}' with Subject: '{subject}' using the following settings: {{{this}}}");

			try
			{
				// The using blocks dispose the message, which releases its attachment file
				// handles, and the client, even when Send throws. Exceptions from CreateClient and
				// CreateEmail land in the catch below as well. For example, with
				// throwErrorWhenAttachmentNotFound true and throwErrorOnSendFailure false, a
				// missing attachment makes this method return false instead of throwing.
				using (SmtpClient client = CreateClient())
				using (MailMessage message = CreateEmail(toEmail, subject, body, cc, bcc, attachments, log, throwErrorWhenAttachmentNotFound))
				{
					client.Send(message);
				}

				logInfo("Email Sent Successfully");
			}
			catch (Exception sendEx)
			{
				logError("Error Sending Email", sendEx);
				if (throwErrorOnSendFailure)
				{
					throw;
				}
				// Any failure while building or sending ends here. The result is false, unless
				// throwErrorOnSendFailure rethrows the original exception.
				return false;
			}

			return true;
		}
	}

	public class LogFileDeletionSettings
	{
		private int _daysToKeep;

		private bool _enabled;

		public LogFileDeletionSettings()
		{
			// By default files are kept for 30 days and deletion is disabled. The setter accepts
			// any integer without checking it.
			_daysToKeep = 30;
			_enabled = false;
		}

		public int DaysToKeep
		{
			get
			{
				return _daysToKeep;
			}
			set
			{
				_daysToKeep = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled = value;
			}
		}
	}
}
