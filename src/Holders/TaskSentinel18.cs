/*
 * Shares one IEnumerator through a static field, null until assigned.
 */
using System.Collections;

namespace App;

internal sealed class TaskSentinel18
{
	internal static IEnumerator Enumerator;
}
