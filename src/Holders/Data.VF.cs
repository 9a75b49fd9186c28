using System;
using System.Globalization;

namespace App
{
	internal static class ProtectedSlotHolder074 { internal static void Invoke(FileItemInfo item, string value) { item.RawJsonResponse = value; } }
	internal static class Inkwell { internal static void Invoke(FileItemInfo item, string value) { item.SelfUrl = value; } }
	internal static class SingletonHolder0444 { internal static void Invoke(FileItemInfo item, string value) { item.Type = value; } }
	internal static class Holder762 { internal static string Invoke(FileItemInfo item) { return item.Type; } }
	internal static class SingletonHolder0594 { internal static void Invoke(FileItemInfo item, string value) { item.Id = value; } }
	internal static class DefaultHolder58 { internal static void Invoke(FileItemInfo item, string value) { item.ForgeType = value; } }
	internal static class SingletonHolder74 { internal static void Invoke(FileItemInfo item, string value) { item.Name = value; } }
	internal static class Cable { internal static void Invoke(FileItemInfo item, string value) { item.DisplayName = value; } }
	internal static class SharedHolder69 { internal static void Invoke(FileItemInfo item, DateTime value) { item.CreateTime = value; } }
	internal static class InstanceHolder0633 { internal static DateTime Invoke(string value) { return Convert.ToDateTime(value, CultureInfo.InvariantCulture); } }
	internal static class ValueSlot1 { internal static void Invoke(FileItemInfo item, string value) { item.CreateUserId = value; } }
	internal static class Atoll { internal static void Invoke(FileItemInfo item, string value) { item.CreateUserName = value; } }
	internal static class ValueSlot2 { internal static void Invoke(FileItemInfo item, DateTime value) { item.LastModifiedTime = value; } }
	internal static class ProtectedSlotHolder071 { internal static void Invoke(FileItemInfo item, string value) { item.LastModifiedUserId = value; } }
	internal static class ValueSlot3 { internal static void Invoke(FileItemInfo item, string value) { item.LastModifiedUserName = value; } }
	internal static class DatabaseHolder { internal static void Invoke(FileItemInfo item, int value) { item.VersionNumber = value; } }
	internal static class SharedHolder683 { internal static void Invoke(FileItemInfo item, string value) { item.FileType = value; } }
	internal static class Factory { internal static void Invoke(FileItemInfo item, string value) { item.ProcessState = value; } }
	internal static class XenonProvider { internal static void Invoke(FileItemInfo item, string value) { item.ExtractionState = value; } }
	internal static class StaticHolder85 { internal static void Invoke(FileItemInfo item, string value) { item.SplittingState = value; } }
	internal static class TunnelHolder { internal static void Invoke(FileItemInfo item, string value) { item.ReviewState = value; } }
	internal static class StaticHolder29 { internal static void Invoke(FileItemInfo item, string value) { item.RevisionDisplayLabel = value; } }
	internal static class InstanceHolder782 { internal static void Invoke(FileItemInfo item, string value) { item.ParentFolderId = value; } }
	internal static class StaticHolder40 { internal static void Invoke(FileItemInfo item, ResourceLink value) { item.Item = value; } }
	internal static class Yarrow { internal static void Invoke(FileItemInfo item, ResourceLink value) { item.Derivatives = value; } }
	internal static class InstanceHolder110 { internal static void Invoke(ResourceLink link, string value) { link.Id = value; } }
	internal static class SingletonHolder0534 { internal static void Invoke(ResourceLink link, string value) { link.Type = value; } }
	internal static class Slot96 { internal static void Invoke(ResourceLink link, string value) { link.Url = value; } }
}
