/*
 * Shares one FolderNode list through a static field, null until assigned.
 */
using System.Collections.Generic;
using Talnelia.Bim360.Glue.Dto.Response.V1;

namespace App;

internal sealed class TaskSentinel51
{
	internal static List<FolderNode> Nodes;
}
