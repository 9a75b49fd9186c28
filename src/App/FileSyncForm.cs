/*
 * Builds a form that shows the host's sync mappings in an editable grid. The constructor wires
 * menu items to values read from the host, then defines a fifteen-column table and marks which
 * columns are editable. It binds the grid to a sorted view of that table and sizes its columns. It
 * then adds one row per mapping, reporting progress through the caller's delegate. A mapping that
 * fails to load shows an error dialog and is skipped, while the rest still load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace App
{
	internal sealed partial class FileSyncForm : Form
	{
        public FileSyncForm(Talnelia._360Sync.WindowsSync.FileSync sync, Action<String> progress)
		{
			// The pending-item dictionary starts empty and is keyed by string.
			PendingItems = new Dictionary<String, IProjectConnection>();
			InitializeComponent();
			Sync = sync;
			// The logo box takes the sync object's thumbnail image, so Sync must be assigned
			// before this call.
			SingletonHolder962.Invoke(logoBox, Sync.ThumbnailImage);
			// UpdateStatusLabel is attached to SaveItem as an EventHandler.
			MenuClickHook.Invoke(SaveItem, new EventHandler(UpdateStatusLabel));
			// Each menu item in this group gets a value read from the host object through its own
			// accessor.
			DefaultHolder078.Invoke(SaveItem, UplandHolder.Invoke(DefaultHolder1192.Invoke(Sync.Host)));
			DefaultHolder078.Invoke(addRowItem, ProtectedSlot.Invoke(DefaultHolder1192.Invoke(Sync.Host)));
			DefaultHolder078.Invoke(removeMenuItem, SharedHolder68.Invoke(DefaultHolder1192.Invoke(Sync.Host)));
			DefaultHolder078.Invoke(closeMenuItem, TaskSentinel58.Invoke(DefaultHolder1192.Invoke(Sync.Host)));
			DefaultHolder078.Invoke(clearItem, InstanceHolder0122.Invoke(DefaultHolder1192.Invoke(Sync.Host)));
			DefaultHolder078.Invoke(exitItem, ProtectedSlotHolder064.Invoke(DefaultHolder1192.Invoke(Sync.Host)));
			MappingTable = new DataTable();
			// Fifteen columns are added, each with its name key and type. The first is an int, the
			// third a bool and the rest strings. Later code looks columns up by these same keys,
			// so a renamed key must change everywhere.
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(28915), Sentinel054.FromGuid(IntTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(26210), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(26404), Sentinel054.FromGuid(BoolTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(6609), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(29028), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(30790), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(29059), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(30842), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(28983), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(6622), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(29139), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(30869), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(29180), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(30908), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			SharedHolder43.Invoke(TaskSlot115.Invoke(MappingTable), EmbeddedStringReader.ReadString(29084), Sentinel054.FromGuid(StringTypeHandle.GetTypeHandle()));
			// The loop sets one flag per column. The second and third columns read it from one
			// embedded slot, and every other column reads it from another.
			IEnumerator columnEnumerator = SingletonHolder144.Invoke(TaskSlot115.Invoke(MappingTable));
			try
			{
				while (columnEnumerator.MoveNext())
				{
					DataColumn column = DataColumnCast.CastTo(columnEnumerator.Current);
					// When the key matches neither the second nor the third column, the loop
					// applies the other flag and skips the shared assignment below.
					if (!StringMatcher.Equals2(SingletonHolder1010.Invoke(column), EmbeddedStringReader.ReadString(26210)))
					{
						if (!StringMatcher.Equals2(SingletonHolder1010.Invoke(column), EmbeddedStringReader.ReadString(26404)))
						{
							int otherFlag = EmbeddedDataReader.ReadInt32(10924);
							InstanceHolder483.Invoke(column, otherFlag != 0);
							continue;
						}
					}
					int editableFlag = EmbeddedDataReader.ReadInt32(10928);
					InstanceHolder483.Invoke(column, editableFlag != 0);
				}
			}
			finally
			{
				// The enumerator is disposed only if it implements IDisposable, which is the same
				// pattern a foreach loop produces.
				IDisposable disposable = columnEnumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			SingletonHolder0733.Invoke(mappingGrid, EmbeddedDataReader.ReadInt32(10932) != 0);
			// The grid is bound to a DataView with an empty row filter. Its sort string is built
			// from an embedded prefix plus the first int column's key, and an embedded row-state
			// filter decides which rows the view shows.
			SharedHolder782.Invoke(mappingGrid, new DataView(MappingTable, "", InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(26722), EmbeddedStringReader.ReadString(28915)), (DataViewRowState)EmbeddedDataReader.ReadInt32(10936)));
			TaskSlot040.Invoke(mappingGrid, EmbeddedDataReader.ReadInt32(10940));
			// One column gets a boolean setting. Seven columns then get integer values, and the
			// last column gets an auto-size mode cast from an embedded integer. Columns not named
			// here keep their defaults.
			SharedHolder141.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(6609)), EmbeddedDataReader.ReadInt32(10944) != 0);
			ColumnSizeHolder.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(28915)), EmbeddedDataReader.ReadInt32(10948));
			ColumnSizeHolder.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(26210)), EmbeddedDataReader.ReadInt32(10952));
			ColumnSizeHolder.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(26404)), EmbeddedDataReader.ReadInt32(10956));
			ColumnSizeHolder.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(30790)), EmbeddedDataReader.ReadInt32(10960));
			ColumnSizeHolder.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(30842)), EmbeddedDataReader.ReadInt32(10964));
			ColumnSizeHolder.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(6622)), EmbeddedDataReader.ReadInt32(10968));
			ColumnSizeHolder.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(30869)), EmbeddedDataReader.ReadInt32(10972));
			CouplingHolder.Invoke(SharedHolder47.Invoke(SharedHolder08.Invoke(mappingGrid), EmbeddedStringReader.ReadString(30908)), (DataGridViewAutoSizeColumnMode)EmbeddedDataReader.ReadInt32(10976));
			// The starting index comes from embedded data. It fills the first column and drives
			// the progress figure.
			int index = EmbeddedDataReader.ReadInt32(10980);
			// List<T>.Enumerator is a struct, so it is advanced and read by ref. Passing a copy
			// would lose the position.
			List<Talnelia._360Sync.WindowsSync.ConfigFileSyncMapping>.Enumerator mappingEnumerator = Slot40.Invoke(Updater.Invoke(DefaultHolder1192.Invoke(Sync.Host)));
			try
			{
				while (MapperHolder.Invoke(ref mappingEnumerator))
				{
					Talnelia._360Sync.WindowsSync.ConfigFileSyncMapping mapping = MappingEnumeratorCurrent.Invoke(ref mappingEnumerator);
					try
					{
						// A new row is created from the table's schema but stays detached until it
						// is added below.
						DataRow row = DefaultHolder019.Invoke(MappingTable);
						// Each end point of the mapping is resolved to a project connection, and
						// SetRowValues writes it into its own pair of columns.
						IProjectConnection firstConnection = GetMapping(FirstEndPointHolder.Invoke(mapping));
						SetRowValues(row, firstConnection, EmbeddedStringReader.ReadString(30790), EmbeddedStringReader.ReadString(30842));
						IProjectConnection secondConnection = GetMapping(InstanceHolder953.Invoke(mapping));
						SetRowValues(row, secondConnection, EmbeddedStringReader.ReadString(30869), EmbeddedStringReader.ReadString(30908));
						// The remaining cells take the index, the mapping's own fields, and four
						// values from each end point. The first end point's values go into the
						// first group of columns and the second end point's into the second group.
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(28915), (object)index);
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(26210), MappingNames.Invoke(mapping));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(26404), (object)SingletonHolder1127.Invoke(mapping));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(6609), EndPointTextHolder.Invoke(FirstEndPointHolder.Invoke(mapping)));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(29028), NickelHolder.Invoke(FirstEndPointHolder.Invoke(mapping)));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(29059), DefaultHolder027.Invoke(FirstEndPointHolder.Invoke(mapping)));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(28983), SingletonHolder603.Invoke(FirstEndPointHolder.Invoke(mapping)));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(6622), EndPointTextHolder.Invoke(InstanceHolder953.Invoke(mapping)));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(29139), NickelHolder.Invoke(InstanceHolder953.Invoke(mapping)));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(29180), DefaultHolder027.Invoke(InstanceHolder953.Invoke(mapping)));
						InstanceHolder13.Invoke(row, EmbeddedStringReader.ReadString(29084), SingletonHolder603.Invoke(InstanceHolder953.Invoke(mapping)));
						// The row joins the table only here, so a failure before this line leaves
						// no partial row behind. A failure after this line keeps the row.
						Holder52.Invoke(TaskSlot126.Invoke(MappingTable), row);
						Action<String> reportProgress = progress;
						// The progress figure is computed from the current index and a count taken
						// from the host's mapping list. It is formatted with an embedded format
						// string before it is sent to the progress delegate.
						decimal percent = SingletonHolder413.Invoke(StaticHolder1072.Invoke(index), StaticHolder1072.Invoke(DefaultHolder112.Invoke(Updater.Invoke(DefaultHolder1192.Invoke(Sync.Host)))));
						SingletonHolder402.Invoke(reportProgress, SingletonHolder0872.Invoke(ref percent, EmbeddedStringReader.ReadString(28132)));
					}
					catch (Exception ex)
					{
						// The error dialog names the failing index and includes text from the
						// exception. The loop then continues with the next mapping.
						MessageDialogs.ShowError(Peak.Invoke(EmbeddedStringReader.ReadString(28137), (object)index, WrenchHolder.Invoke(ex)), EmbeddedStringReader.ReadString(14260));
					}
					// The index advances whether or not the row loaded, so a failed mapping still
					// uses up its index.
					index += EmbeddedDataReader.ReadInt32(10984);
				}
			}
			finally
			{
				// The list enumerator is disposed even when the loop exits through an exception.
				mappingEnumerator.Dispose();
			}
			// One final call runs on the table after all rows are loaded.
			InstanceHolder582.Invoke(MappingTable);
		}
	}
}
