using System.Data;
using System.Linq;

namespace App
{
	internal sealed partial class FileSyncForm
	{
		private bool IsWorking()
		{
			return MappingTable != null && MappingTable.Rows.Cast<DataRow>().Any(RowFilters.ChangedRowFilter ?? (RowFilters.ChangedRowFilter = RowFilters.Default.HasPendingChanges));
		}

		private bool HasUnsavedChanges()
		{
			return (Connection != null && Connection.IsDirty) || IsWorking() || isBusy;
		}
	}
}
