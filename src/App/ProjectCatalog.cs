/*
 * Fetches a page of projects or one project's details and keeps the parsed result on the instance.
 * Each method builds a request, signs its URL with embedded values and sends it through
 * FileUploader.UploadFile. On an OK response with a non-empty body, it deserializes the body into
 * the stored field. The raw response is returned in every case, so callers can check the status
 * and body whatever was stored.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Talnelia.Util.Logging;
using Talnelia.Bim360.Glue.Dto.Response.V1;

namespace App
{
    /// <summary>      
    /// ProjectList flujo.
    /// </summary>
    internal sealed class ProjectCatalog : FileUploader, ProjectService, IFlowService
    {
        private List<GlueProjectListResponseDto_V1> _projectList;
        private ProjectInfoResponseDto_V1 _projectInfo;
        
        public ProjectCatalog(Logger logger) : base(logger)
        {
            
        }
		
		public List<GlueProjectListResponseDto_V1> ProjectList
        {
            get { return _projectList; }
            set { _projectList = value; }
        }

        /// <summary>
        /// Second name for _projectList: setting either property replaces the list that both of
        /// them return.
        /// </summary>
        public List<GlueProjectListResponseDto_V1> Projects
        {
            get { return _projectList; }
            set { _projectList = value; }
        }

        public ProjectInfoResponseDto_V1 ProjectInfo
        {
            get { return _projectInfo; }
            set { _projectInfo = value; }
        }
        /// <summary>
        /// With store false, a page that has projects replaces the list. With store true, the page
        /// is appended, but only when a list already exists, so ProjectList must be set before the
        /// first stored page. A page whose Projects is null leaves the list as it was.
        /// </summary>
        public ApiResponse GetProjectList(IApiCredentials credentials, int page, int pageSize, string filter = "", bool store = false)
        {
            PaginatedRequest request = new PaginatedRequest(credentials, pageSize, page, filter);
            request.BuildSignedUrl(EmbeddedStringReader.ReadString(277642), "", EmbeddedStringReader.ReadString(140649), false, false);

            ApiResponse response = FileUploader.UploadFile(request, EmbeddedDataReader.ReadInt32(73964), EmbeddedDataReader.ReadInt32(73968));

            if (response.StatusCode == HttpStatusCode.OK)
            {
                if (!string.IsNullOrEmpty(response.ResponseData))
                {
                    ProjectListResponseDto_V1 project = ApiClient.CreateJsonSerializer().Deserialize<ProjectListResponseDto_V1>(response.ResponseData);
                    
                    if (project.Projects != null)
                    {                       
                        if (store)  //para migracion. se usa ProjectCatalog.ProjectList
                        {
                            if (_projectList != null)
                            {
                                _projectList.AddRange(project.Projects);
                            }
                        }
                        else
                        {
                            this.ProjectList = project.Projects;
                        }
                    }
                }
            }                       

            return response;
        }

        public ApiResponse GetProjectInfo(IApiCredentials credentials, string projectId, bool getResponseData = false, int retries = 0, bool addHeaders = true, bool encodeUrl = true)
        {
            ProjectInfoRequest request = new ProjectInfoRequest(credentials, projectId);
            request.BuildSignedUrl(EmbeddedStringReader.ReadString(277673), "", EmbeddedStringReader.ReadString(140649), getResponseData, retries, addHeaders, encodeUrl);
            
            ApiResponse response = FileUploader.UploadFile(request, EmbeddedDataReader.ReadInt32(73976), EmbeddedDataReader.ReadInt32(73980));
                       
            if (response.StatusCode == HttpStatusCode.OK)
            {
                if (!string.IsNullOrEmpty(response.ResponseData))
                {
                    // The test is > 0, so only a match for the fixed host name after the first
                    // character skips parsing. When parsing is skipped, ProjectInfo is left
                    // untouched.
                    if (!(response.ResponseData.IndexOf("designteam.autodesk.com", StringComparison.Ordinal) > 0))
                    {
                        // ProjectInfo first takes the shared holder's value and keeps it when the
                        // body deserializes to null.
                        this.ProjectInfo = ProjectInfoHolder.Current;
                        ProjectInfoResponseDto_V1 projectInfo = ApiClient.CreateJsonSerializer().Deserialize<ProjectInfoResponseDto_V1>(response.ResponseData);

                        if (projectInfo != null)
                        {
                            this.ProjectInfo = projectInfo;
                        }
                    }
                }
            }
            return response;
        }


    }
}
