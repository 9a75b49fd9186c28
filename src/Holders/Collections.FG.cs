using System.Collections.Generic;

namespace App
{
	internal static class RosemaryHolder
	{
		internal static List<Folder2> Items;
	}
}

namespace App
{
	internal static class UserListAccessor
	{
		internal static List<UserProfile2> GetUsers(UserListResponse response) { return response.Users; }
	}
}

namespace App
{
	internal static class InstanceHolder0442
	{
		internal static void Invoke(Dictionary<string, object> dictionary, string key, object value) { dictionary.Add(key, value); }
		internal static void Execute(Dictionary<string, object> dictionary, string key, object value) { dictionary.Add(key, value); }
	}

	internal static class StateHolder48
	{
		internal static Dictionary<string, object> Call() { return new Dictionary<string, object>(); }
		internal static Dictionary<string, object> Invoke() { return new Dictionary<string, object>(); }
	}

	internal static class InstanceHolder0155
	{
		internal static List<Dictionary<string, object>> Call() { return new List<Dictionary<string, object>>(); }
		internal static List<Dictionary<string, object>> Invoke() { return new List<Dictionary<string, object>>(); }
	}

	internal static class InstanceHolder0023
	{
		internal static void Invoke(List<Dictionary<string, object>> list, Dictionary<string, object> item) { list.Add(item); }
		internal static void Execute(List<Dictionary<string, object>> list, Dictionary<string, object> item) { list.Add(item); }
	}

	internal static class SingletonHolder027
	{
		internal static List<Folder2> Invoke(FolderListResponse2 response) { return response.Folders; }
	}

	internal static class ServiceHolder007
	{
		internal static List<FileItemInfo> Invoke(VersionFeed feed) { return feed.Versions; }
		internal static List<FileItemInfo> Execute(VersionFeed feed) { return feed.Versions; }
	}
}
