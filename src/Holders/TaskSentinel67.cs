/*
 * Shares one OperationResult array through a static field, null until assigned.
 */
using Talnelia.Viewpoint.Soap.RevisionService;

namespace App;

internal sealed class TaskSentinel67
{
	internal static OperationResult[] Results;
}
