// Stand-in for the mail server (--smtp PORT): each mail it receives is kept as a .eml file in --store DIR/mail.
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Smtp
{
	internal static async Task Serve(int port, string folder)
	{
		Directory.CreateDirectory(folder);
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		while (true)
		{
			var client = await listener.AcceptTcpClientAsync();
			_ = Task.Run(() => Session(client, folder));
		}
	}

	static async Task Session(TcpClient client, string folder)
	{
		using (client)
		using (var stream = client.GetStream())
		using (var reader = new StreamReader(stream, Encoding.ASCII))
		using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
		{
			await writer.WriteLineAsync("220 localhost stand-in SMTP");
			string from = "", line;
			var to = new List<string>();
			while ((line = await reader.ReadLineAsync()) != null)
			{
				string verb = line.Split(' ')[0].ToUpperInvariant();
				if (verb == "EHLO" || verb == "HELO") await writer.WriteLineAsync("250 localhost");
				else if (verb == "MAIL") { from = line.Substring(line.IndexOf(':') + 1).Trim(); to.Clear(); await writer.WriteLineAsync("250 OK"); }
				else if (verb == "RCPT") { to.Add(line.Substring(line.IndexOf(':') + 1).Trim()); await writer.WriteLineAsync("250 OK"); }
				else if (verb == "DATA")
				{
					await writer.WriteLineAsync("354 End data with <CR><LF>.<CR><LF>");
					var message = new StringBuilder();
					message.Append("X-Envelope-From: ").Append(from).Append("\r\n");
					message.Append("X-Envelope-To: ").Append(string.Join(", ", to)).Append("\r\n");
					while ((line = await reader.ReadLineAsync()) != null && line != ".")
						message.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
					string file = Path.Combine(folder, DateTime.UtcNow.ToString("yyyyMMdd-HHmmss-fffffff") + ".eml");
					await File.WriteAllTextAsync(file, message.ToString());
					await writer.WriteLineAsync("250 OK stored");
				}
				else if (verb == "QUIT") { await writer.WriteLineAsync("221 Bye"); break; }
				else await writer.WriteLineAsync("250 OK");
			}
		}
	}
}
