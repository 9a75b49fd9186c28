using System;
using System.Collections.Generic;
using Talnelia.Viewpoint.Items;

namespace App
{
	internal static class Parser
	{
		internal static void Invoke(ViewpointItem item, Guid value) { item.Id = value; }
	}

	internal static class InstanceHolder0883
	{
		internal static void Invoke(ViewpointItem item, string value) { item.Name = value; }
	}

	internal static class SlotHolder038
	{
		internal static void Invoke(ViewpointItem item, string value) { item.FullPath = value; }
	}

	internal static class SingletonHolder0554
	{
		internal static void Invoke(ViewpointItem item, ItemType value) { item.Type = value; }
	}

	internal static class ConstantHolder080
	{
		internal static void Invoke(ViewpointItem item, Guid value) { item.ParentId = value; }
	}

	internal static class CatalogHolder
	{
		internal static void Invoke(ViewpointItem item, ItemType value) { item.ParentType = value; }
	}

	internal static class SingletonHolder583
	{
		internal static string Invoke(Dictionary<string, string> values, string key) { return values[key]; }
	}

	internal static class SingletonHolder0342
	{
		internal static ItemType Invoke(string value) { return ItemTypeResolver.GetItemType(value); }
	}

	internal static class LexiconLocator
	{
		internal static Guid Invoke(ViewpointItem item) { return item.Id; }
		internal static Guid Call(ViewpointItem item) { return item.Id; }
	}

	internal static class PredicateHolder
	{
		internal static Predicate<ItemTreeNode> Current;
	}

	internal static class Oasis2
	{
		internal static Talnelia.Asite.Dto.User.UserProfile CurrentProfile;
	}
}
