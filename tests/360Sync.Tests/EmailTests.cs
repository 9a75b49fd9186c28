using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Talnelia._360Sync.Platform;
using Xunit;

namespace Talnelia._360Sync.Tests
{
	public class EmailTests
	{
		/// <summary>Answers one SMTP session on a free local port and keeps what the client sent.</summary>
		private static string ReceiveOneMail(TcpListener listener)
		{
			var received = new StringBuilder();
			using (TcpClient client = listener.AcceptTcpClient())
			using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
			using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
			{
				writer.WriteLine("220 localhost");
				bool data = false;
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					received.AppendLine(line);
					if (data)
					{
						if (line == ".") { data = false; writer.WriteLine("250 OK"); }
						continue;
					}
					string verb = line.Split(' ')[0].ToUpperInvariant();
					if (verb == "DATA") { data = true; writer.WriteLine("354 go on"); }
					else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
					else writer.WriteLine("250 OK");
				}
			}
			return received.ToString();
		}

		[Fact]
		public void ATestMailReachesTheServerOfTheSettings()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			string received = null;
			var server = new Thread(() => received = ReceiveOneMail(listener));
			server.Start();

			var settings = new EmailSettings("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false, "sync@example.com", "", "");
			bool sent = EmailSender.SendEmail(settings, "bob@example.com", "360Sync test", "body text");

			server.Join(10000);
			listener.Stop();
			Assert.True(sent);
			Assert.Contains("RCPT TO:<bob@example.com>", received);
			Assert.Contains("Subject: 360Sync test", received);
		}

		[Fact]
		public void AMailToTwoRecipientsSeparatedByACommaReachesBoth()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			string received = null;
			var server = new Thread(() => received = ReceiveOneMail(listener)) { IsBackground = true };
			server.Start();

			var settings = new EmailSettings("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false, "sync@example.com", "", "");
			bool sent = EmailSender.SendEmail(settings, "bob@example.com, carol@example.com", "360Sync test", "body text");

			Assert.True(sent);
			server.Join(10000);
			listener.Stop();
			Assert.Contains("RCPT TO:<bob@example.com>", received);
			Assert.Contains("RCPT TO:<carol@example.com>", received);
		}
	}
}
