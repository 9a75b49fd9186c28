/*
 * Shares one ResultProvider through a static field, null until assigned.
 */
namespace App;

internal sealed class TaskSentinel45
{
	internal static ResultProvider Handler;
}
