using System.Collections.Generic;

namespace Talnelia.Bim360.Glue.Dto.Response.V1
{
    /// <summary>
    /// Answer of the Glue login call.
    /// </summary>
    internal sealed class LoginResponseDto_V1
    {
        public string AuthToken { get; set; }

        public string UserId { get; set; }
    }

    /// <summary>
    /// One project of the Glue project list.
    /// </summary>
    internal sealed class GlueProjectListResponseDto_V1
    {
        public string ProjectId { get; set; }

        public string ProjectName { get; set; }
    }

    /// <summary>
    /// Answer of the Glue project list call.
    /// </summary>
    internal sealed class ProjectListResponseDto_V1
    {
        public List<GlueProjectListResponseDto_V1> Projects { get; set; }
    }

    /// <summary>
    /// A folder or model in the folder tree of a Glue project.
    /// </summary>
    internal sealed class FolderNode
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public string ParentId { get; set; }

        public string ParentName { get; set; }

        public int Status { get; set; }

        public string Version { get; set; }

        public List<FolderNode> Children { get; set; }
    }

    /// <summary>
    /// Answer of the Glue project info call.
    /// </summary>
    internal sealed class ProjectInfoResponseDto_V1
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public List<FolderNode> Folders { get; set; }
    }

    /// <summary>
    /// Answer of the Glue model upload call.
    /// </summary>
    internal sealed class GlueUploadFileResponseDto_V1
    {
        public string FileId { get; set; }

        public bool Success { get; set; }

        public void SetUploaded(bool uploaded)
        {
            Success = uploaded;
        }
    }
}
