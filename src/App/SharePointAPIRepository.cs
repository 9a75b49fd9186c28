/*
 * Queries a sync web service hosted under each item's site URL for workspaces, folder contents and
 * folder details, and returns the raw response text. Each public call runs inside ExecuteLogged so
 * it is timed, and ends in the base class's SendRequest with form-encoded content. The folder
 * calls go through PostFolderRequest, which packs their parameters into a JSON string sent as the
 * single jsonString form field. The token passed to the constructor is stored in the base class's
 * shared token field.
 */
using Talnelia.Asite.Dto.Folder;
using Talnelia.Asite.Dto.Workspace;
using Talnelia.IntegratedPlatform.Managers.LogFile;
using Talnelia.IntegratedPlatform.Utilities;
using Talnelia.Util.Logging;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Script.Serialization;
namespace App
{
    internal sealed class AsiteDocumentClient : ApiClientBase
    {
        private Logger _serviceLogger = new Logger(LogHelper.ReturnCurrentClassFullName());
        public AsiteDocumentClient(string token) : base(token)
        {
        }

        protected override Logger ServiceLogger { get => _serviceLogger; set => _serviceLogger = value; }

        public string FetchWorkspace(AsiteWorkspace workspace, bool includeHidden)
        {
            return ExecuteLogged(() =>
            {
                // The site URL is normalized by GetSharePointSiteUrl, and the service path is
                // appended directly with no separator added here.
                string sourceWorkspaceUrl = UtilityFunctions.GetSharePointSiteUrl(workspace.AsiteDBConnectionDetails.SiteURL);
                string accessPath = $"{sourceWorkspaceUrl}projsite_syncapi/_api/ProjSiteSyncWA/GetProjectSites";
                Dictionary<string, string> dicContent = new Dictionary<string, string>();

                // bool.ToString gives True or False, so the value is lower-cased to true or false
                // for the form.
                dicContent.Add("isTopFolder", includeHidden.ToString().ToLower());

                FormUrlEncodedContent content = new FormUrlEncodedContent(dicContent);                
                return SendRequest(EmbeddedStringReader.ReadString(140704), accessPath, content);                
            });
        }

        public string FetchFolder(AsiteFolder folder, string name)
        {
            return ExecuteLogged(() =>
            {
                string sourceFolderUrl = UtilityFunctions.GetSharePointSiteUrl(folder.AsiteDBConnectionDetails.SiteURL);
                string accessPath = $"{sourceFolderUrl}projsite_syncapi/_api/ProjSiteSyncWA/GetContentsFromFolder";
                return PostFolderRequest(accessPath, name);
            });
        }

        public string FetchFolderDetails(AsiteFolder folder)
        {
            return ExecuteLogged(() =>
            {
                // Extra parameters are nested under an embedded key; PostFolderRequest adds the
                // name entry beside them before serializing.
                Dictionary<string, object> dicDetails = new Dictionary<string, object>
                {
                    {
                        EmbeddedStringReader.ReadString(290201),
                        new Dictionary<string, string>
                        {
                            { EmbeddedStringReader.ReadString(290218), EmbeddedStringReader.ReadString(11112) }
                        }
                    }
                };

                string sourceFolderUrl = UtilityFunctions.GetSharePointSiteUrl(folder.AsiteDBConnectionDetails.SiteURL);
                string accessPath = sourceFolderUrl + EmbeddedStringReader.ReadString(290243);
                // SyncFolderPath is sent as the name entry of the JSON.
                return PostFolderRequest(accessPath, folder.SyncFolderPath, dicDetails);
            });
        }

        private string PostFolderRequest(string accessPath, string name, Dictionary<string, object> dicDetails = null)
        {
            // A new dictionary is made when none is given; a dictionary that is passed in is
            // modified in place.
            dicDetails = dicDetails ?? new Dictionary<string, object>();

            // Dictionary.Add throws if this key is already present, so callers must not put it
            // into dicDetails.
            dicDetails.Add(EmbeddedStringReader.ReadString(140656), name);

            string jsonString = new JavaScriptSerializer().Serialize(dicDetails);
            Dictionary<string, string> dicContent = new Dictionary<string, string>();

            // The whole JSON document travels as one form field rather than as the request body
            // itself.
            dicContent.Add("jsonString", jsonString);

            FormUrlEncodedContent content = new FormUrlEncodedContent(dicContent);
            return SendRequest(EmbeddedStringReader.ReadString(140704), accessPath, content);
        }
    }
}
