using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Talnelia._360Sync.WindowsSync;

namespace App
{
	internal static class TaskSlot115
	{
		internal static DataColumnCollection Invoke(DataTable table) { return table.Columns; }
	}

	internal static class TaskSlot126
	{
		internal static DataRowCollection Invoke(DataTable table) { return table.Rows; }
	}

	internal static class SharedHolder43
	{
		internal static DataColumn Invoke(DataColumnCollection columns, string columnName, Type type) { return columns.Add(columnName, type); }
	}

	internal static class SingletonHolder144
	{
		internal static IEnumerator Invoke(DataColumnCollection columns) { return columns.GetEnumerator(); }
	}

	internal static class DataColumnCast
	{
		internal static DataColumn CastTo(object value) { return (DataColumn)value; }
	}

	internal static class SingletonHolder1010
	{
		internal static string Invoke(DataColumn column) { return column.ColumnName; }
	}

	internal static class DefaultHolder019
	{
		internal static DataRow Invoke(DataTable table) { return table.NewRow(); }
	}

	internal static class Holder52
	{
		internal static void Invoke(DataRowCollection rows, DataRow row) { rows.Add(row); }
	}

	internal static class DefaultHolder1192
	{
		internal static ConfigFileSync Invoke(SyncContext context) { return context.Configuration; }
		internal static ConfigFileSync GetConfig(SyncContext context) { return context.Configuration; }
	}

	internal static class UplandHolder
	{
		internal static bool Invoke(ConfigFileSync config) { return config.KeepDestinationFiles; }
	}

	internal static class ProtectedSlot
	{
		internal static bool Invoke(ConfigFileSync config) { return config.ShowStatistics; }
	}

	internal static class SharedHolder68
	{
		internal static bool Invoke(ConfigFileSync config) { return config.RetryFailedTransfers; }
	}

	internal static class TaskSentinel58
	{
		internal static bool Invoke(ConfigFileSync config) { return config.NormalizeFileNames; }
	}

	internal static class InstanceHolder0122
	{
		internal static bool Invoke(ConfigFileSync config) { return config.StoreWindowsMetadataLocally; }
	}

	internal static class ProtectedSlotHolder064
	{
		internal static bool Invoke(ConfigFileSync config) { return config.SetMetadataForExistingFiles; }
	}

	internal static class Updater
	{
		internal static List<ConfigFileSyncMapping> Invoke(ConfigFileSync config) { return config.Mappings; }
	}

	internal static class DefaultHolder112
	{
		internal static int Invoke(List<ConfigFileSyncMapping> mappings) { return mappings.Count; }
	}

	internal static class Slot40
	{
		internal static List<ConfigFileSyncMapping>.Enumerator Invoke(List<ConfigFileSyncMapping> mappings) { return mappings.GetEnumerator(); }
	}

	internal static class MapperHolder
	{
		internal static bool Invoke(ref List<ConfigFileSyncMapping>.Enumerator enumerator) { return enumerator.MoveNext(); }
		internal static bool Call(ref List<ConfigFileSyncMapping>.Enumerator enumerator) { return enumerator.MoveNext(); }
	}

	internal static class MappingEnumeratorCurrent
	{
		internal static ConfigFileSyncMapping Invoke(ref List<ConfigFileSyncMapping>.Enumerator enumerator) { return enumerator.Current; }
	}

	internal static class MappingNames
	{
		internal static string Invoke(ConfigFileSyncMapping mapping) { return mapping.Name; }
	}

	internal static class SingletonHolder1127
	{
		internal static bool Invoke(ConfigFileSyncMapping mapping) { return mapping.Enabled; }
	}

	internal static class FirstEndPointHolder
	{
		internal static ConfigFileSyncMappingEndPoint Invoke(ConfigFileSyncMapping mapping) { return mapping.Source; }
	}

	internal static class InstanceHolder953
	{
		internal static ConfigFileSyncMappingEndPoint Invoke(ConfigFileSyncMapping mapping) { return mapping.Destination; }
	}

	internal static class EndPointTextHolder
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.Name; }
	}

	internal static class NickelHolder
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.ProjectId; }
	}

	internal static class DefaultHolder027
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.FolderId; }
	}

	internal static class SingletonHolder603
	{
		internal static string Invoke(ConfigFileSyncMappingEndPoint endPoint) { return endPoint.AdditionalData; }
	}
}
