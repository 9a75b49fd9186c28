/*
 * Shares one FileEntry list through a static field, null until assigned.
 */
using System.Collections.Generic;

namespace App;

internal sealed class TaskSentinel87
{
	internal static List<FileEntry> Items;
}
