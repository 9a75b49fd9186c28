/*
 * Holds one static list of Glue project responses; null until assigned.
 */
using System.Collections.Generic;
using Talnelia.Bim360.Glue.Dto.Response.V1;

namespace App
{
    internal sealed class ProjectListHolder
    {
        internal static List<GlueProjectListResponseDto_V1> Projects;
    }
}
