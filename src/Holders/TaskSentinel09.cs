/*
 * Shares one StreamWriter through a static field, null until assigned.
 */
using System.IO;

namespace App;

internal sealed class TaskSentinel09
{
	internal static StreamWriter Writer;
}
