/*
 * Holds the client settings that derived connection classes share, and maps project ids, project
 * types and server locations to the strings they need. The settings are set once in the
 * constructor and read through a protected internal property; the static helpers need no instance.
 */
using Talnelia.Bim360.Forge;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace App
{
    class ForgeConnectionBase
    {
        private ClientSettings m_ForgeConnectionData;

        protected ForgeConnectionBase(ClientSettings aForgeConnectionData)
        {
            ForgeConnectionData = aForgeConnectionData;
        }

        protected internal ClientSettings ForgeConnectionData { get => m_ForgeConnectionData; private set => m_ForgeConnectionData = value; }

        /// <summary>
        /// Each read creates a new serializer, so callers never share one instance.
        /// </summary>
        internal static JavaScriptSerializer JsonSerializer { get => new JavaScriptSerializer(); }

        public static ProjectType GetForgeProjectType(string projectId)
        {
            // Only the first character decides: 'b' gives PROJECTS, 'a' gives DOCUMENT_MANAGEMENT,
            // anything else UNKNOWN; an empty id throws IndexOutOfRangeException.
            switch (projectId[0])
            {
                case 'b':
                    return ProjectType.PROJECTS;

                case 'a':
                    return ProjectType.DOCUMENT_MANAGEMENT;
                default:
                    return ProjectType.UNKNOWN;
            }
        }
        protected static string GetProjectTypeName(ProjectType aProjectType)
        {
            switch (aProjectType)
            {
                case ProjectType.PROJECTS:
                    return "bim360projects";

                case ProjectType.DOCUMENT_MANAGEMENT:
                    return "bim360docs";
            }
            // UNKNOWN and any other type get an empty name.
            return "";
        }
        protected string GetServerLabel()
        {
            switch (ForgeConnectionData.ServerLocation)
            {
                case ServerLocation.PROD:
                    return "https://developer.api.autodesk.com";
            }
            // Any location other than PROD gets an empty label.
            return "";
        }
    }
}
