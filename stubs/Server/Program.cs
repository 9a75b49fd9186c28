// Stand-in server for the remote services that 360Sync calls, for runs and tests on this machine only.
// It listens on 127.0.0.1 only; each service is one option and one file, over its own folder under --store DIR:
//   --licence PORT   the maker's licence server (Licence.cs): it never grants a licence;
//   --smtp PORT      the mail server (Smtp.cs): mails are kept in DIR/mail;
//   --forge PORT     Autodesk Forge, BIM 360 HQ and the OAuth SOAP service (Forge.cs), over DIR/forge.
// Usage: StandInServer --store DIR [--licence PORT] [--smtp PORT] [--forge PORT]
var options = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) options[args[i].TrimStart('-')] = args[i + 1];
string store = options.GetValueOrDefault("store", Path.Combine(Path.GetTempPath(), "360Sync-standin"));
var services = new Dictionary<string, Func<int, string, Task>>
{
	["licence"] = (port, folder) => Licence.Serve(port),
	["smtp"] = (port, folder) => Smtp.Serve(port, Path.Combine(store, "mail")),
	["forge"] = Forge.Serve,
};
var running = new List<Task>();
foreach (var service in services)
	if (options.TryGetValue(service.Key, out var port)) running.Add(service.Value(int.Parse(port), Path.Combine(store, service.Key)));
Console.WriteLine("stand-in server ready");
await Task.WhenAll(running);
