// Stand-in server for the remote services that 360Sync calls, for runs and tests on this machine only.
// It listens on 127.0.0.1 only. Each option is one service, in the file of its name (Licence.cs, Smtp.cs, Asite.cs, ...), which says what it stands in
// for and how its folder DIR/<service> is laid out; --licence never grants a licence; --smtp keeps mails in DIR/mail.
// Usage: StandInServer --store DIR [--<service> PORT]...
var options = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) options[args[i].TrimStart('-')] = args[i + 1];
string store = options.GetValueOrDefault("store", Path.Combine(Path.GetTempPath(), "360Sync-standin"));
var services = new Dictionary<string, Func<int, string, Task>>
{
	["licence"] = Licence.Serve,
	["smtp"] = (port, folder) => Smtp.Serve(port, Path.Combine(store, "mail")),
	["asite"] = Asite.Serve,
	["field"] = Field.Serve,
	["glue"] = Glue.Serve,
	["bluebeam"] = Bluebeam.Serve,
	["procore"] = Procore.Serve,
	["viewpoint"] = Viewpoint.Serve,
	["forge"] = Forge.Serve,
};
var running = new List<Task>();
foreach (var service in services)
	if (options.TryGetValue(service.Key, out var port)) running.Add(service.Value(int.Parse(port), Path.Combine(store, service.Key)));
// A port that cannot be listened on (taken by another server) fails the start before it says it is ready.
foreach (var task in running)
	if (task.IsFaulted) throw task.Exception.InnerException;
Console.WriteLine("stand-in server ready");
await Task.WhenAll(running);
