// Stand-in for the maker's licence server (--licence PORT): every request is refused, never a licence.
static class Licence
{
	internal static Task Serve(int port) => Http.Serve(port, context =>
		Http.Reply(context, 403, "{\"success\":false,\"status\":\"refused\",\"message\":\"The licence server refused the request.\"}"));
}
